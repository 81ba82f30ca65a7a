/*
 * Window mode of the decryptor. The user picks an encrypted file or a folder, an optional
 * destination and a password, and the form hands the job list from Decryptor.FindFiles to a
 * Decryptor running on its own thread. The worker's log, progress and file-number callbacks come
 * back through BeginInvoke, so every control and the _fileIndex/_fileCount pair are touched only
 * on the UI thread. A non-null _worker is the busy state: it turns the Decrypt button into Stop
 * and makes closing a request that waits for the thread. _worker is cleared only in OnFinished,
 * which the thread posts last.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace SelnorenBakDecrypt
{
	//------------------------------------------------------------------------------
	// Window mode: choice of the source, the destination folder and the password;
	// the decryption runs on a background thread.
	//------------------------------------------------------------------------------
	internal class DecryptForm : Form
	{
		/// <summary>
		/// The progress bar counts in thousandths of the total byte count, so the percent shown is
		/// value / 10; for example, 250 of 1000 bytes gives 250, shown as 25%.
		/// </summary>
		private const int PROGRESS_MAX = 1000;

		private TextBox _tbSource;
		private Button _btnSourceFolder;
		private Button _btnSourceFile;
		private CheckBox _cbRecursive;
		private TextBox _tbOutput;
		private Button _btnOutput;
		private TextBox _tbPassword;
		private CheckBox _cbShowPassword;
		private CheckBox _cbDelete;
		private Label _lblFound;
		private ProgressBar _progress;
		private TextBox _tbLog;
		private Button _btnStart;
		private Button _btnClose;

		/// <summary>
		/// Non-null from StartDecryption until OnFinished runs on the UI thread; every busy-state
		/// check in the form tests this field.
		/// </summary>
		private Thread _worker;
		/// <summary>
		/// The UI thread writes this flag and the worker reads it through IsCancelled; volatile so
		/// the worker sees the change without a lock.
		/// </summary>
		private volatile bool _cancel;
		/// <summary>
		/// Set when the window is closed during work; OnFinished then calls Close again once
		/// _worker is null, so OnFormClosing lets it through.
		/// </summary>
		private bool _closeRequested;
		/// <summary>
		/// Current file number and file count for the progress label, updated on the UI thread by
		/// the FileStarted callback.
		/// </summary>
		private int _fileIndex;
		private int _fileCount;

		public DecryptForm()
		{
			BuildForm();
		}

		//----------------------------------------------------------------------
		// Layout
		//----------------------------------------------------------------------
		private void BuildForm()
		{
			SuspendLayout();
			Text = Texts.L("SelnorenBakDecrypt - decryption of backup files", "SelnorenBakDecrypt - расшифровка файлов архивных копий");
			ClientSize = new Size(640, 470);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			StartPosition = FormStartPosition.CenterScreen;
			Font = SystemFonts.MessageBoxFont;
			try
			{
				Icon = Icon.ExtractAssociatedIcon(Application.ExecutablePath);
			}
			catch (Exception)
			{
				// The window works without an icon.
			}

			Controls.Add(new Label
			{
				Text = Texts.L("What to decrypt:", "Что расшифровать:"),
				Location = new Point(12, 15),
				AutoSize = true
			});
			_tbSource = new TextBox { Location = new Point(150, 12), Size = new Size(310, 23) };
			// Leaving the field after typing a path refreshes the default destination and the
			// found-files line, as the browse buttons do.
			_tbSource.Leave += delegate { PrefillOutput(); RefreshFound(); };
			Controls.Add(_tbSource);
			_btnSourceFolder = new Button
			{
				Text = Texts.L("Folder...", "Папка…"),
				Location = new Point(466, 10),
				Size = new Size(80, 25)
			};
			_btnSourceFolder.Click += btnSourceFolder_Click;
			Controls.Add(_btnSourceFolder);
			_btnSourceFile = new Button
			{
				Text = Texts.L("File...", "Файл…"),
				Location = new Point(552, 10),
				Size = new Size(76, 25)
			};
			_btnSourceFile.Click += btnSourceFile_Click;
			Controls.Add(_btnSourceFile);
			_cbRecursive = new CheckBox
			{
				Text = Texts.L("including subfolders", "включая подпапки"),
				Location = new Point(150, 40),
				AutoSize = true,
				Checked = true
			};
			_cbRecursive.CheckedChanged += delegate { RefreshFound(); };
			Controls.Add(_cbRecursive);

			Controls.Add(new Label
			{
				Text = Texts.L("Save to:", "Куда сохранить:"),
				Location = new Point(12, 69),
				AutoSize = true
			});
			_tbOutput = new TextBox { Location = new Point(150, 66), Size = new Size(390, 23) };
			Controls.Add(_tbOutput);
			_btnOutput = new Button
			{
				Text = "...",
				Location = new Point(546, 64),
				Size = new Size(82, 25)
			};
			_btnOutput.Click += btnOutput_Click;
			Controls.Add(_btnOutput);
			Controls.Add(new Label
			{
				Text = Texts.L("By default the source folder; the subfolder structure is preserved.", "По умолчанию папка источника; структура подпапок сохраняется."),
				Location = new Point(150, 92),
				Size = new Size(478, 18),
				ForeColor = SystemColors.GrayText
			});

			Controls.Add(new Label
			{
				Text = Texts.L("Password:", "Пароль:"),
				Location = new Point(12, 121),
				AutoSize = true
			});
			_tbPassword = new TextBox
			{
				Location = new Point(150, 118),
				Size = new Size(250, 23),
				UseSystemPasswordChar = true
			};
			Controls.Add(_tbPassword);
			_cbShowPassword = new CheckBox
			{
				Text = Texts.L("show", "показать"),
				Location = new Point(410, 120),
				AutoSize = true
			};
			_cbShowPassword.CheckedChanged += delegate { _tbPassword.UseSystemPasswordChar = !_cbShowPassword.Checked; };
			Controls.Add(_cbShowPassword);
			_cbDelete = new CheckBox
			{
				Text = Texts.L("delete encrypted files after successful decryption", "удалять зашифрованные файлы после успешной расшифровки"),
				Location = new Point(150, 148),
				AutoSize = true
			};
			Controls.Add(_cbDelete);

			// Empty until RefreshFound fills it; during work ShowProgress replaces it with
			// per-file progress.
			_lblFound = new Label { Text = "", Location = new Point(12, 180), Size = new Size(616, 18) };
			Controls.Add(_lblFound);
			_progress = new ProgressBar
			{
				Location = new Point(12, 202),
				Size = new Size(616, 18),
				Minimum = 0,
				Maximum = PROGRESS_MAX
			};
			Controls.Add(_progress);
			_tbLog = new TextBox
			{
				Location = new Point(12, 228),
				Size = new Size(616, 188),
				Multiline = true,
				ReadOnly = true,
				ScrollBars = ScrollBars.Vertical,
				WordWrap = false,
				BackColor = SystemColors.Window
			};
			Controls.Add(_tbLog);

			_btnStart = new Button
			{
				Text = Texts.L("Decrypt", "Расшифровать"),
				Location = new Point(422, 430),
				Size = new Size(110, 27)
			};
			_btnStart.Click += btnStart_Click;
			Controls.Add(_btnStart);
			// Enter triggers the Start button and Escape the Close button; while working, both go
			// through the Stop and closing logic below.
			AcceptButton = _btnStart;
			_btnClose = new Button
			{
				Text = Texts.L("Close", "Закрыть"),
				Location = new Point(538, 430),
				Size = new Size(90, 27),
				DialogResult = DialogResult.Cancel
			};
			_btnClose.Click += delegate { Close(); };
			Controls.Add(_btnClose);
			CancelButton = _btnClose;

			// The coordinates above are in 96-DPI pixels; with Dpi scaling the form scales them to
			// the screen's DPI at layout time.
			AutoScaleMode = AutoScaleMode.Dpi;
			AutoScaleDimensions = new SizeF(96f, 96f);
			ResumeLayout(false);
			PerformLayout();
		}

		//----------------------------------------------------------------------
		// Event handlers
		//----------------------------------------------------------------------
		private void btnSourceFolder_Click(object sender, EventArgs e)
		{
			using (var dialog = new FolderBrowserDialog
			{
				Description = Texts.L("Folder with encrypted files", "Папка с зашифрованными файлами"),
				ShowNewFolderButton = false
			})
			{
				// The browser starts at the typed folder only if that folder exists; otherwise the
				// dialog uses its default location.
				if (Directory.Exists(_tbSource.Text.Trim()))
					dialog.SelectedPath = _tbSource.Text.Trim();
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					_tbSource.Text = dialog.SelectedPath;
					PrefillOutput();
					RefreshFound();
				}
			}
		}

		private void btnSourceFile_Click(object sender, EventArgs e)
		{
			using (var dialog = new OpenFileDialog
			{
				Title = Texts.L("Encrypted file", "Зашифрованный файл"),
				Filter = Texts.L("Encrypted files (*.enc)|*.enc|All files (*.*)|*.*", "Зашифрованные файлы (*.enc)|*.enc|Все файлы (*.*)|*.*"),
				CheckFileExists = true
			})
			{
				if (dialog.ShowDialog(this) == DialogResult.OK)
				{
					_tbSource.Text = dialog.FileName;
					PrefillOutput();
					RefreshFound();
				}
			}
		}

		private void btnOutput_Click(object sender, EventArgs e)
		{
			using (var dialog = new FolderBrowserDialog
			{
				Description = Texts.L("Folder for decrypted files", "Папка для расшифрованных файлов"),
				ShowNewFolderButton = true
			})
			{
				if (Directory.Exists(_tbOutput.Text.Trim()))
					dialog.SelectedPath = _tbOutput.Text.Trim();
				if (dialog.ShowDialog(this) == DialogResult.OK)
					_tbOutput.Text = dialog.SelectedPath;
			}
		}

		private void btnStart_Click(object sender, EventArgs e)
		{
			// While working the button stops the decryption.
			if (_worker != null)
			{
				// The worker notices the flag between files or inside the decryption; the button
				// stays disabled until SetWorking(false) in OnFinished re-enables it.
				_cancel = true;
				_btnStart.Enabled = false;
				return;
			}
			StartDecryption();
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			// The window is closed only after the background thread has stopped.
			if (_worker != null)
			{
				_cancel = true;
				_closeRequested = true;
				_btnStart.Enabled = false;
				_btnClose.Enabled = false;
				// Closing is refused now and repeated by OnFinished after the thread has posted
				// its end, so no callback is posted to a disposed form.
				e.Cancel = true;
				return;
			}
			base.OnFormClosing(e);
		}

		//----------------------------------------------------------------------
		// Source and destination
		//----------------------------------------------------------------------
		private void PrefillOutput()
		{
			// A destination the user already entered is never overwritten. A folder source becomes
			// its own destination, a file source gives its containing folder, and a path that does
			// not exist leaves the field empty.
			if (_tbOutput.Text.Trim().Length > 0)
				return;
			string source = _tbSource.Text.Trim();
			if (Directory.Exists(source))
			{
				_tbOutput.Text = source;
				return;
			}
			if (File.Exists(source))
				_tbOutput.Text = Path.GetDirectoryName(source);
		}

		private void RefreshFound()
		{
			string source = _tbSource.Text.Trim();
			if (source.Length == 0)
			{
				_lblFound.Text = "";
				return;
			}
			string error;
			// A null output folder is passed because only the count and the total size are needed
			// here, not the targets. On an unusable path FindFiles returns null, and its message
			// is shown in the label instead.
			List<DecryptJob> jobs = Decryptor.FindFiles(source, _cbRecursive.Checked, null, out error);
			if (jobs == null)
			{
				_lblFound.Text = error;
				return;
			}
			_lblFound.Text = string.Format(Texts.L("Found {0} file(s) *{1}, {2}", "Найдено файлов *{1}: {0}, {2}"),
				jobs.Count, ".enc", Texts.FormatBytes(Decryptor.GetTotalSize(jobs)));
		}

		//----------------------------------------------------------------------
		// Decryption
		//----------------------------------------------------------------------
		private void StartDecryption()
		{
			string source = _tbSource.Text.Trim();
			if (source.Length == 0)
			{
				ShowWarning(Texts.L("Specify a file or a folder to decrypt.", "Укажите файл или папку для расшифровки."));
				_tbSource.Focus();
				return;
			}
			string listError;
			// The list is built again at start so that it reflects the current disk and
			// destination. The checks run in the order path, list, count, password, and the first
			// that fails shows a warning and leaves the form idle.
			List<DecryptJob> jobs = Decryptor.FindFiles(source, _cbRecursive.Checked, _tbOutput.Text, out listError);
			if (jobs == null)
			{
				ShowWarning(listError);
				return;
			}
			if (jobs.Count == 0)
			{
				ShowWarning(string.Format(Texts.L("No *{0} files found in {1}", "Файлы *{0} не найдены в {1}"), ".enc", source));
				return;
			}
			// The password is checked untrimmed, so a password made only of spaces is accepted and
			// passed as is.
			if (_tbPassword.Text.Length == 0)
			{
				ShowWarning(Texts.L("Enter the password.", "Введите пароль."));
				_tbPassword.Focus();
				return;
			}

			// The label shows the fresh count until the first progress report replaces it.
			RefreshFound();
			_tbLog.Clear();
			_progress.Value = 0;
			_cancel = false;
			SetWorking(true);
			_fileIndex = 0;
			_fileCount = jobs.Count;

			// The callbacks are called on the background thread and are passed to the UI thread.
			var decryptor = new Decryptor
			{
				Password = _tbPassword.Text,
				DeleteSource = _cbDelete.Checked,
				IsCancelled = delegate { return _cancel; },
				Log = delegate(string line)
				{
					BeginInvoke(new MethodInvoker(delegate { AppendLog(line); }));
				},
				Progress = delegate(long done, long total)
				{
					BeginInvoke(new MethodInvoker(delegate { ShowProgress(done, total); }));
				},
				FileStarted = delegate(int index, int count)
				{
					// BeginInvoke does not wait, so the worker is never blocked by the UI. Posts
					// are handled in posting order, so a file's FileStarted update is applied
					// before the progress report that follows it.
					BeginInvoke(new MethodInvoker(delegate
					{
						_fileIndex = index;
						_fileCount = count;
					}));
				}
			};

			_worker = new Thread(delegate()
			{
				int failed;
				try
				{
					// Run returns the number of failed files; an exception escaping Run counts as
					// one failure and its message is logged.
					failed = decryptor.Run(jobs);
				}
				catch (Exception ex)
				{
					failed = 1;
					BeginInvoke(new MethodInvoker(delegate { AppendLog(Texts.L("ERROR: ", "ОШИБКА: ") + ex.Message); }));
				}
				// Posted last, so it runs after every log and progress message this thread has
				// already queued.
				BeginInvoke(new MethodInvoker(delegate { OnFinished(failed); }));
			});
			// A background thread does not keep the process alive after the message loop ends.
			_worker.IsBackground = true;
			_worker.Start();
		}

		private void OnFinished(int failed)
		{
			// Clearing _worker first lets the Close call below pass OnFormClosing.
			_worker = null;
			SetWorking(false);
			if (_closeRequested)
			{
				Close();
				return;
			}
			// After Stop the bar keeps its partial position. After a full run the bar is filled
			// only when no file failed, and the label goes back to the found-files summary.
			if (!_cancel)
			{
				_progress.Value = (failed == 0 ? PROGRESS_MAX : _progress.Value);
				RefreshFound();
			}
		}

		private void SetWorking(bool working)
		{
			_tbSource.Enabled = !working;
			_btnSourceFolder.Enabled = !working;
			_btnSourceFile.Enabled = !working;
			_cbRecursive.Enabled = !working;
			_tbOutput.Enabled = !working;
			_btnOutput.Enabled = !working;
			_tbPassword.Enabled = !working;
			_cbShowPassword.Enabled = !working;
			_cbDelete.Enabled = !working;
			// Both buttons are re-enabled in either state, because Stop and closing disable them
			// until the worker finishes.
			_btnClose.Enabled = true;
			_btnStart.Enabled = true;
			_btnStart.Text = (working ? Texts.L("Stop", "Остановить") : Texts.L("Decrypt", "Расшифровать"));
			UseWaitCursor = working;
		}

		//----------------------------------------------------------------------
		// Helpers
		//----------------------------------------------------------------------
		private void AppendLog(string line)
		{
			_tbLog.AppendText(line + Environment.NewLine);
		}

		private void ShowProgress(long done, long total)
		{
			// For example, done 3 of total 4 bytes gives 3 * 1000 / 4 = 750, shown as 75%. A zero
			// total, as with only empty files, shows a full bar. The clamping keeps out-of-range
			// reports from throwing in the ProgressBar setter.
			int value = (total > 0 ? (int)(done * PROGRESS_MAX / total) : PROGRESS_MAX);
			if (value < 0)
				value = 0;
			if (value > PROGRESS_MAX)
				value = PROGRESS_MAX;
			// Setting a larger value first makes the progress bar skip its animation.
			if (value < PROGRESS_MAX)
				_progress.Value = value + 1;
			_progress.Value = value;
			// Per-file progress goes to the label only while the worker runs.
			if (_worker != null)
			{
				_lblFound.Text = string.Format(Texts.L("Decrypting: file {0} of {1}, {2}% in total", "Расшифровка: файл {0} из {1}, всего {2}%"),
					_fileIndex, _fileCount, value / 10);
			}
		}

		private void ShowWarning(string text)
		{
			// The window title is used as the message box caption.
			MessageBox.Show(this, text, Text, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}
	}
}
