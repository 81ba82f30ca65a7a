/*
 * Runs an OAuth device-authorization dialog: once the form is shown it fetches a device code on a
 * thread-pool thread, then displays the user code and the verification address. A one-second timer
 * then counts down the code's lifetime and asks for tokens. Background work never touches
 * controls; its results reach the UI thread through SafeInvoke, which drops them once the form is
 * closed or has no handle. The timer and those callbacks share _code, _expiresAt, _lastPoll and
 * _polling, and _code being null stops polling. Success stores Tokens and closes the dialog with
 * OK, while expiry or denial stops the timer and offers a new code, which restarts the whole
 * sequence.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ScriptManager.Properties;
using Telerik.WinControls.UI;
using Timer = System.Windows.Forms.Timer;

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard.ConnectionForms
{
	/// <summary>
	/// Окно авторизации в Яндекс.Диске по OAuth 2.0 (Device Flow).
	/// Пользователь видит короткий код, вводит его на странице
	/// https://oauth.yandex.ru/device и разрешает доступ приложению.
	/// При OK в свойстве Tokens находятся полученные токены.
	/// </summary>
	public class YandexAuthForm : RadForm
	{
		private RadTextBox _tbUrl;
		private RadButton _btnOpen;
		private RadLabel _lblCode;
		private RadButton _btnCopy;
		private RadLabel _lblStatus;
		private RadButton _btnNewCode;
		private RadButton _btnCancel;

		/// <summary>
		/// A Windows Forms timer, so Tick runs on the UI thread. It ticks every second to refresh
		/// the countdown, but token requests are spaced by _code.Interval.
		/// </summary>
		private Timer _timer;

		/// <summary>
		/// Null means no code is active, and then timer_Tick does nothing.
		/// </summary>
		private YandexOAuthClient.DeviceCodeInfo _code;
		private DateTime _expiresAt;
		/// <summary>
		/// Holds the time of the last token request, or of the code's arrival, and is compared with
		/// _code.Interval.
		/// </summary>
		private DateTime _lastPoll;
		/// <summary>
		/// Makes ticks skip while a PollToken call is still outstanding, so requests do not
		/// overlap.
		/// </summary>
		private bool _polling;
		/// <summary>
		/// Set on close so that late background results are not posted to a dying form.
		/// </summary>
		private bool _closed;

		/// <summary>
		/// Полученные токены (при возврате DialogResult.OK).
		/// </summary>
		public YandexOAuthClient.TokenInfo Tokens { get; private set; }

		public YandexAuthForm()
		{
			BuildForm();
		}

		protected override void OnShown(EventArgs e)
		{
			base.OnShown(e);
			// The code is requested here rather than in the constructor because SafeInvoke needs
			// the window handle; without it the result would be dropped and the form would stay at
			// the requesting status.
			RequestCode();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// Stopping the timer first means no new poll starts after the form is gone.
			_timer.Stop();
			_closed = true;
			base.OnFormClosed(e);
		}

		private void BuildForm()
		{
			SuspendLayout();

			Text = strings.YandexAuth_Title;
			StartPosition = FormStartPosition.CenterParent;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			ClientSize = new Size(460, 330);

			Icon appIcon = ConnectionFormsHelper.GetApplicationIcon();
			if (appIcon != null)
			{
				Icon = appIcon;
			}

			var lblStep1 = new RadLabel
			{
				Text = strings.YandexAuth_Step1,
				Location = new Point(12, 12),
				Size = new Size(436, 34),
				AutoSize = false
			};
			Controls.Add(lblStep1);

			_tbUrl = new RadTextBox
			{
				Location = new Point(12, 50),
				Size = new Size(300, 24),
				ReadOnly = true,
				Text = "https://oauth.yandex.ru/device"
			};
			Controls.Add(_tbUrl);

			// Open and copy stay disabled until a code arrives, because there is nothing to open
			// or copy before then.
			_btnOpen = new RadButton
			{
				Text = strings.YandexAuth_OpenBrowser,
				Location = new Point(318, 49),
				Size = new Size(130, 26),
				Enabled = false
			};
			_btnOpen.Click += btnOpen_Click;
			Controls.Add(_btnOpen);

			var lblStep2 = new RadLabel
			{
				Text = strings.YandexAuth_Step2,
				Location = new Point(12, 86),
				Size = new Size(436, 20),
				AutoSize = false
			};
			Controls.Add(lblStep2);

			_lblCode = new RadLabel
			{
				Text = "",
				Location = new Point(12, 112),
				Size = new Size(300, 44),
				AutoSize = false,
				TextAlignment = ContentAlignment.MiddleCenter,
				Font = new Font("Consolas", 22F, FontStyle.Bold)
			};
			Controls.Add(_lblCode);

			_btnCopy = new RadButton
			{
				Text = strings.YandexAuth_Copy,
				Location = new Point(318, 121),
				Size = new Size(130, 26),
				Enabled = false
			};
			_btnCopy.Click += btnCopy_Click;
			Controls.Add(_btnCopy);

			var lblHint = new RadLabel
			{
				Text = strings.YandexAuth_Hint,
				Location = new Point(12, 162),
				Size = new Size(436, 20),
				AutoSize = false
			};
			Controls.Add(lblHint);

			_lblStatus = new RadLabel
			{
				Text = "",
				Location = new Point(12, 196),
				Size = new Size(436, 60),
				AutoSize = false
			};
			Controls.Add(_lblStatus);

			_btnNewCode = new RadButton
			{
				Text = strings.YandexAuth_NewCode,
				Location = new Point(12, 290),
				Size = new Size(170, 26),
				Visible = false
			};
			_btnNewCode.Click += btnNewCode_Click;
			Controls.Add(_btnNewCode);

			_btnCancel = new RadButton
			{
				Text = strings.CancelWord,
				Location = new Point(358, 290),
				Size = new Size(90, 26),
				DialogResult = DialogResult.Cancel
			};
			Controls.Add(_btnCancel);
			CancelButton = _btnCancel;

			_timer = new Timer { Interval = 1000 };
			_timer.Tick += timer_Tick;

			ConnectionFormsHelper.FinishBuild(this);
		}

		// --- Запрос кода ---

		private void RequestCode()
		{
			// Returns the form to a no-code state so that an old code can neither be polled nor
			// copied while the new request runs.
			_timer.Stop();
			_code = null;
			_btnNewCode.Visible = false;
			_btnOpen.Enabled = false;
			_btnCopy.Enabled = false;
			_lblCode.Text = "";
			SetStatus(strings.YandexAuth_Requesting, isError: false);

			ThreadPool.QueueUserWorkItem(sync =>
			{
				YandexOAuthClient.DeviceCodeInfo info = null;
				string error = null;
				try
				{
					info = YandexOAuthClient.RequestDeviceCode();
				}
				catch (Exception exception)
				{
					error = exception.Message;
				}

				// Both outcomes run on the UI thread. A null info means RequestDeviceCode threw,
				// and error then holds the message.
				SafeInvoke(() =>
				{
					if (info != null)
					{
						OnCodeReceived(info);
					}
					else
					{
						SetStatus(string.Format(strings.YandexAuth_Error, error), isError: true);
						_btnNewCode.Visible = true;
					}
				});
			});
		}

		private void OnCodeReceived(YandexOAuthClient.DeviceCodeInfo info)
		{
			_code = info;
			// The expiry time is computed locally; for example, ExpiresIn of 300 starts the
			// countdown at 5:00.
			_expiresAt = DateTime.Now.AddSeconds(info.ExpiresIn);
			// Because this is set to now, the first poll waits one full Interval.
			_lastPoll = DateTime.Now;

			_tbUrl.Text = info.VerificationUrl;
			_lblCode.Text = info.UserCode;
			_btnOpen.Enabled = true;
			_btnCopy.Enabled = true;

			UpdateWaitingStatus();
			_timer.Start();
		}

		// --- Опрос по таймеру ---

		private void timer_Tick(object sender, EventArgs e)
		{
			if (_code == null || _polling)
			{
				return;
			}

			// Expiry is checked locally on every tick, so it fires even when the server never
			// reports it.
			if (DateTime.Now >= _expiresAt)
			{
				OnExpired(strings.YandexAuth_Expired);
				return;
			}

			UpdateWaitingStatus();

			// For example, with Interval 5 the ticks at 1–4 s only refresh the countdown, and the
			// tick at 5 s or later sends a poll.
			if ((DateTime.Now - _lastPoll).TotalSeconds < _code.Interval)
			{
				return;
			}

			_polling = true;
			_lastPoll = DateTime.Now;
			// The device code is copied into a local so the background work does not read _code,
			// which OnExpired or RequestCode may clear meanwhile.
			string deviceCode = _code.DeviceCode;

			ThreadPool.QueueUserWorkItem(sync =>
			{
				YandexOAuthClient.TokenInfo tokens;
				string error;
				YandexOAuthClient.PollResult result = YandexOAuthClient.PollToken(
					deviceCode, out tokens, out error);

				SafeInvoke(() =>
				{
					// Cleared before handling the result so that the next tick can poll again.
					_polling = false;
					OnPollResult(result, tokens, error);
				});
			});
		}

		private void OnPollResult(YandexOAuthClient.PollResult result,
			YandexOAuthClient.TokenInfo tokens, string error)
		{
			switch (result)
			{
				case YandexOAuthClient.PollResult.Success:
					_timer.Stop();
					Tokens = tokens;
					SetStatus(strings.YandexAuth_Success, isError: false);
					// DialogResult is set before Close, so the caller of ShowDialog receives OK.
					DialogResult = DialogResult.OK;
					Close();
					break;
				case YandexOAuthClient.PollResult.Pending:
					// Пользователь ещё не ввёл код — продолжаем ждать.
					break;
				case YandexOAuthClient.PollResult.Expired:
					OnExpired(strings.YandexAuth_Expired);
					break;
				case YandexOAuthClient.PollResult.Denied:
					_timer.Stop();
					SetStatus(string.Format(strings.YandexAuth_Denied, error), isError: true);
					_btnNewCode.Visible = true;
					break;
				// Any other result shows the error but leaves the timer running, so polling
				// carries on.
				default:
					SetStatus(string.Format(strings.YandexAuth_Error, error), isError: true);
					break;
			}
		}

		private void OnExpired(string text)
		{
			_timer.Stop();
			// Clearing _code makes any further ticks return at once.
			_code = null;
			_btnOpen.Enabled = false;
			_btnCopy.Enabled = false;
			SetStatus(text, isError: true);
			_btnNewCode.Visible = true;
		}

		private void UpdateWaitingStatus()
		{
			// Clamped so the countdown never shows a negative time.
			TimeSpan left = _expiresAt - DateTime.Now;
			if (left < TimeSpan.Zero)
			{
				left = TimeSpan.Zero;
			}

			// For example, 125 s left gives TotalMinutes 2.08, which truncates to 2, plus Seconds
			// 5, shown as "2:05".
			string leftText = string.Format("{0}:{1:00}", (int)left.TotalMinutes, left.Seconds);
			SetStatus(string.Format(strings.YandexAuth_Waiting, leftText), isError: false);
		}

		private void SetStatus(string text, bool isError)
		{
			_lblStatus.Text = text;
			_lblStatus.ForeColor = isError ? Color.Red : SystemColors.ControlText;
		}

		/// <summary>
		/// Вызов из фонового потока в поток UI только если форма ещё жива.
		/// </summary>
		private void SafeInvoke(MethodInvoker action)
		{
			// BeginInvoke needs a live handle. If the form closes between this check and the call,
			// the exception is caught below.
			if (_closed || IsDisposed || !IsHandleCreated)
			{
				return;
			}

			try
			{
				// BeginInvoke posts the action without waiting, so the worker thread never blocks
				// on the UI thread.
				BeginInvoke(action);
			}
			catch (Exception)
			{
				// Форма уже уничтожается — обновлять её состояние не нужно.
			}
		}

		// --- Кнопки ---

		private void btnOpen_Click(object sender, EventArgs e)
		{
			try
			{
				// Opens whatever the text box holds, which OnCodeReceived replaces with the
				// verification address returned by the server.
				Process.Start(_tbUrl.Text);
			}
			catch (Exception exception)
			{
				SetStatus(exception.Message, isError: true);
			}
		}

		private void btnCopy_Click(object sender, EventArgs e)
		{
			try
			{
				Clipboard.SetText(_lblCode.Text);
			}
			catch (Exception)
			{
				// Буфер обмена может быть занят другой программой — игнорируем.
			}
		}

		private void btnNewCode_Click(object sender, EventArgs e)
		{
			// Also used after expiry, denial or a failed request; RequestCode resets the form
			// itself.
			RequestCode();
		}
	}
}
