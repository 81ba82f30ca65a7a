/*
 * Builds part of the task edit form: a menu of servers for choosing a source database, a check of
 * the restoration-plan page, and three Upload 1C pages created in code instead of the designer.
 * InitUpload1CPage creates the pages and the check button, hooks resizing to up1cPageSizeChanged,
 * runs the first layout on Shown and disposes the pages with the form. ShowUpload1CPages passes
 * the pages to ShowTab at positions 0 to 2, selects the first and lays them out again, while
 * HideUpload1CPages passes them with false. Every design coordinate is scaled through
 * SMUtils.GetWithRatio, and the StretchToRight, PinToRight and PlaceBefore helpers anchor controls
 * to the page edges.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.ScenarioPropsForm
{
	internal partial class TaskEditForm : RadForm
	{
		#region Создание плана восстановлены

		/// <summary>
		/// Each server from GetServerList becomes one menu item whose Tag holds its ServerInfo, so
		/// ChooseSrcDatabase_Click can read the chosen server from the clicked item; items are
		/// added to whatever is already in the button.
		/// </summary>
		private void FillChooseDatabaseButtonWithServers()
		{
			ServerInfo[] serverInfos;
			Singleton<ServerWrapper>.Instance.Server.GetServerList(out serverInfos);

			// A null list leaves the menu unchanged; without this guard the foreach would throw
			// NullReferenceException.
			if(serverInfos != null)
			foreach (ServerInfo serverInfo in serverInfos)
			{
				var radMenuItem = new RadMenuItem {Text = serverInfo.Name };

				radMenuItem.Click += ChooseSrcDatabase_Click;
				radMenuItem.Tag = serverInfo;

				btnCRP_ChooseSrcDatabase.Items.Add(radMenuItem);
			}
		}

		/// <summary>
		/// Checks stop at the first failure, in this order: source database text, connection, plan
		/// file name; only that one message is shown. Example: database "db1" with connection index
		/// 0 gives TaskForm_ErrorNoFolderSpecified and false, and the file name is never looked at.
		/// </summary>
		private bool ValidateCreateRestorationPlanPage()
		{
			string error = null;

			// Trim makes a database entry of only spaces count as empty.
			bool isOk = tbCRP_SrcDatabases.Text.Trim().Length > 0;

			if (isOk == false)
				error = strings.Error_NoDatabaseSpecified;
			else
			{
				// Index 0 fails as well as -1, so the first entry of the connection list is never
				// accepted.
				isOk = ddCRP_Connections.SelectedIndex > 0;

				if (isOk == false)
					error = strings.TaskForm_ErrorNoFolderSpecified;
				else
				{
					// Unlike the database text, the file name is not trimmed, so a name of only
					// spaces passes.
					isOk = !string.IsNullOrEmpty(tbCRP_PlanFileName.Text);

					if (isOk == false)
						error = strings.TaskForm_ErrorNoRestorationPlanFilenameSpecified;
				}
			}

			// The box appears only when a failure set a non-empty message, and it is modal over
			// this form.
			if (isOk == false && string.IsNullOrEmpty(error) == false)
				RadMessageBox.Show(this, error, strings.WarningWord, MessageBoxButtons.OK, RadMessageIcon.Exclamation); 

			return isOk;
		}

		#endregion

		#region Автоопределение формата и процессоров 1С

		/// <summary>
		/// _up1cBuilding stays true for the whole construction of the pages and the check button,
		/// and is reset at the end.
		/// </summary>
		private void InitUpload1CPage()
		{
			_up1cBuilding = true;

			pageUpload1CInfobase = CreateUpload1CInfobasePage();
			pageUpload1CFile = CreateUpload1CFilePage();
			pageUpload1CDisconnect = CreateUpload1CDisconnectPage();

			// Перекладка: при ресайзе вкладки переставляем её контролы.
			pageUpload1CInfobase.SizeChanged += up1cPageSizeChanged;
			pageUpload1CFile.SizeChanged += up1cPageSizeChanged;
			pageUpload1CDisconnect.SizeChanged += up1cPageSizeChanged;

			CreateUpload1CCheckButton();

			// Первую верстку выполняем по событию Shown.
			Shown += (sender, args) => ApplyUpload1CLayout();

			// The pages and the check button are kept in fields and disposed explicitly with the
			// form; the null checks cover fields that were never assigned.
			Disposed += (sender, args) =>
			{
				if (pageUpload1CInfobase != null)
					pageUpload1CInfobase.Dispose();

				if (pageUpload1CFile != null)
					pageUpload1CFile.Dispose();

				if (pageUpload1CDisconnect != null)
					pageUpload1CDisconnect.Dispose();

				if (_up1cBtnCheck != null)
					_up1cBtnCheck.Dispose();
			};

			_up1cBuilding = false;
		}

		private void ShowUpload1CPages()
		{
			// The position arguments 0, 1 and 2 set the tab order: infobase, file, disconnect.
			ShowTab(pageUpload1CInfobase, true, 0);
			ShowTab(pageUpload1CFile, true, 1);
			ShowTab(pageUpload1CDisconnect, true, 2);

			radPageView.SelectedPage = pageUpload1CInfobase;

			// Layout runs again here because the pages are only now in the page view, not just on
			// Shown.
			ApplyUpload1CLayout();

			// Заполняем вкладки значениями по умолчанию один раз за сеанс окна.
			if (!_up1cFilled)
				UpdateUpload1CPage(false);
		}

		private void HideUpload1CPages()
		{
			ShowTab(pageUpload1CInfobase, false, 0);
			ShowTab(pageUpload1CFile, false, 0);
			ShowTab(pageUpload1CDisconnect, false, 0);
		}

		/// <summary>
		/// Both coordinates pass through SMUtils.GetWithRatio, so the values written in this file
		/// are design values, converted before use; Up1cSize does the same for width and height.
		/// </summary>
		private static Point Up1cPoint(int x, int y)
		{
			return new Point(SMUtils.GetWithRatio(x), SMUtils.GetWithRatio(y));
		}

		private static Size Up1cSize(int width, int height)
		{
			return new Size(SMUtils.GetWithRatio(width), SMUtils.GetWithRatio(height));
		}

		#region Создание вкладок

		/// <summary>
		/// The server and file groups share the location (UP1C_X, 40), one over the other, below
		/// the two kind radio buttons; user, password and platform rows follow at fixed heights.
		/// </summary>
		private RadPageViewPage CreateUpload1CInfobasePage()
		{
			var page = new RadPageViewPage { Text = strings.Upload1C_TabInfobase };

			// IsChecked is set in the initializer, before the handler is attached, so building the
			// page raises no up1c_ControlsChanged for it.
			_up1cRbServer = new RadRadioButton
			{
				Text = strings.Upload1C_KindServer,
				Location = Up1cPoint(UP1C_X, UP1C_X),
				Size = Up1cSize(150, 20),
				IsChecked = true,
			};
			_up1cRbServer.ToggleStateChanged += up1c_ControlsChanged;
			page.Controls.Add(_up1cRbServer);

			_up1cRbFile = new RadRadioButton
			{
				Text = strings.Upload1C_KindFile,
				Location = Up1cPoint(176, UP1C_X),
				Size = Up1cSize(120, 20),
			};
			_up1cRbFile.ToggleStateChanged += up1c_ControlsChanged;
			page.Controls.Add(_up1cRbFile);

			// группа: серверная база
			_up1cGrpServer = new RadGroupBox
			{
				Text = strings.Upload1C_KindServer,
				Location = Up1cPoint(UP1C_X, 40),
				Size = Up1cSize(UP1C_WIDTH, 90),
			};
			page.Controls.Add(_up1cGrpServer);
			StretchToRight(_up1cGrpServer);

			_up1cGrpServer.Controls.Add(new RadLabel { Text = strings.Upload1C_Server, Location = Up1cPoint(UP1C_X, 26), AutoSize = true });
			_up1cTbServer = new RadTextBoxControl
			{
				Location = Up1cPoint(130, 23),
				Size = Up1cSize(200, 24),
				NullText = strings.Upload1C_HintServer,
			};
			// Server text and port both notify up1cClusterAddress_Changed; the infobase name box
			// has no such handler.
			_up1cTbServer.TextChanged += up1cClusterAddress_Changed;
			_up1cGrpServer.Controls.Add(_up1cTbServer);

			_up1cGrpServer.Controls.Add(new RadLabel { Text = strings.Upload1C_Port, Location = Up1cPoint(350, 26), AutoSize = true });
			// 0 to 65535 is the whole TCP port range; the start value is DEFAULT_1C_SERVER_PORT.
			_up1cSpinPort = new RadSpinEditor
			{
				Location = Up1cPoint(400, 23),
				Size = Up1cSize(UP1C_MIN_WIDTH, 24),
				Minimum = 0,
				Maximum = 65535,
				Value = DEFAULT_1C_SERVER_PORT,
			};
			_up1cSpinPort.ValueChanged += up1cClusterAddress_Changed;
			_up1cGrpServer.Controls.Add(_up1cSpinPort);

			_up1cGrpServer.Controls.Add(new RadLabel { Text = strings.Upload1C_InfobaseName, Location = Up1cPoint(UP1C_X, 56), AutoSize = true });
			_up1cTbInfobase = new RadTextBoxControl
			{
				Location = Up1cPoint(130, 53),
				Size = Up1cSize(200, 24),
				NullText = strings.Upload1C_HintInfobase,
			};
			_up1cGrpServer.Controls.Add(_up1cTbInfobase);

			// группа: файловая база
			_up1cGrpFile = new RadGroupBox
			{
				Text = strings.Upload1C_KindFile,
				Location = Up1cPoint(UP1C_X, 40),
				Size = Up1cSize(UP1C_WIDTH, 60),
			};
			page.Controls.Add(_up1cGrpFile);
			StretchToRight(_up1cGrpFile);

			_up1cGrpFile.Controls.Add(new RadLabel { Text = strings.Upload1C_BaseFolder, Location = Up1cPoint(UP1C_X, 26), AutoSize = true });
			_up1cTbBaseFolder = new RadTextBoxControl
			{
				Location = Up1cPoint(130, 23),
				Size = Up1cSize(400, 24),
				NullText = strings.Upload1C_HintBaseFolder,
			};
			_up1cGrpFile.Controls.Add(_up1cTbBaseFolder);
			// 400 - только стартовое значение для русского текста.
			StretchToRight(_up1cTbBaseFolder);

			// --- пользователь / пароль 1С ---
			page.Controls.Add(new RadLabel { Text = strings.Upload1C_User, Location = Up1cPoint(UP1C_X, 150), AutoSize = true });
			_up1cTbUser = new RadTextBoxControl { Location = Up1cPoint(142, 147), Size = Up1cSize(200, 24) };
			page.Controls.Add(_up1cTbUser);

			page.Controls.Add(new RadLabel { Text = strings.Upload1C_Password, Location = Up1cPoint(362, 150), AutoSize = true });
			// PasswordChar masks the typed text on screen only; Text still holds the plain value.
			_up1cTbPassword = new RadTextBoxControl { Location = Up1cPoint(428, 147), Size = Up1cSize(164, 24), PasswordChar = '*' };
			page.Controls.Add(_up1cTbPassword);
			StretchToRight(_up1cTbPassword);

			// --- платформа ---
			page.Controls.Add(new RadLabel { Text = strings.Upload1C_Platform, Location = Up1cPoint(UP1C_X, 186), AutoSize = true });
			// DropDownList style allows only entries already in the list, so the platform cannot
			// be typed by hand.
			_up1cDdPlatform = new RadDropDownList
			{
				Location = Up1cPoint(142, 183),
				Size = Up1cSize(350, 24),
				DropDownStyle = RadDropDownStyle.DropDownList,
				AutoCompleteMode = AutoCompleteMode.None,
			};
			page.Controls.Add(_up1cDdPlatform);

			_up1cBtnRefresh = new RadButton { Text = strings.Upload1C_Refresh, Location = Up1cPoint(502, 183), Size = Up1cSize(100, 24) };
			_up1cBtnRefresh.Click += up1cRefreshPlatforms_Click;
			page.Controls.Add(_up1cBtnRefresh);
			// The refresh button is pinned to the right edge, and the platform list is then
			// stretched up to the button, so the list grows with the page while the button keeps
			// its place.
			PinToRight(_up1cBtnRefresh);
			StretchToControl(_up1cDdPlatform, _up1cBtnRefresh);

			page.Controls.Add(new RadLabel { Text = strings.Upload1C_PlatformNote, Location = Up1cPoint(142, 213), AutoSize = true });

			RadLabel noteLabel = new RadLabel
			{
				Text = strings.Upload1C_PathsNote,
				Location = Up1cPoint(34, 243),
				AutoSize = true,
			};
			page.Controls.Add(noteLabel);

			// The icon is first put at UP1C_X and then moved by PlaceBefore to sit just ahead of
			// the note label, which starts at 34.
			_up1cPicPathsNote = new PictureBox
			{
				Image = Resources.info16,
				SizeMode = PictureBoxSizeMode.AutoSize,
				Location = Up1cPoint(UP1C_X, 243),
				BackColor = Color.Transparent,
			};
			page.Controls.Add(_up1cPicPathsNote);
			// Иконку ставим перед текстом примечания.
			PlaceBefore(_up1cPicPathsNote, noteLabel);

			return page;
		}

		/// <summary>
		/// The file page holds the dump folder and file name, a note about macros, the 1C service
		/// access group and the timeout.
		/// </summary>
		private RadPageViewPage CreateUpload1CFilePage()
		{
			var page = new RadPageViewPage { Text = strings.Upload1C_TabFile };

			page.Controls.Add(new RadLabel { Text = strings.Upload1C_DtFolder, Location = Up1cPoint(UP1C_X, 16), AutoSize = true });
			_up1cTbDtFolder = new RadTextBoxControl
			{
				Location = Up1cPoint(142, 13),
				Size = Up1cSize(460, 24),
				NullText = strings.Upload1C_HintDtFolder,
			};
			page.Controls.Add(_up1cTbDtFolder);
			StretchToRight(_up1cTbDtFolder);

			page.Controls.Add(new RadLabel { Text = strings.Upload1C_DtFileName, Location = Up1cPoint(UP1C_X, 46), AutoSize = true });
			_up1cTbDtFileName = new RadTextBoxControl
			{
				Location = Up1cPoint(142, 43),
				Size = Up1cSize(300, 24),
				NullText = strings.Upload1C_HintDtFileName,
			};
			page.Controls.Add(_up1cTbDtFileName);

			// AutoSize is off so the label keeps its fixed 40-unit height while StretchToRight
			// changes only its width.
			RadLabel macrosNote = new RadLabel
			{
				Text = strings.Upload1C_MacrosNote,
				Location = Up1cPoint(UP1C_X, 74),
				Size = Up1cSize(591, 40),
				AutoSize = false,
			};
			page.Controls.Add(macrosNote);
			StretchToRight(macrosNote);

			// --- группа доступа к службе 1С ---
			_up1cGrpAccess = new RadGroupBox
			{
				Text = strings.Upload1C_AccessGroup,
				Location = Up1cPoint(UP1C_X, 118),
				Size = Up1cSize(UP1C_WIDTH, 90),
			};
			page.Controls.Add(_up1cGrpAccess);
			StretchToRight(_up1cGrpAccess);

			// Service access is checked by default, before its handler is attached.
			_up1cRbAccessService = new RadRadioButton
			{
				Text = strings.Upload1C_AccessService,
				Location = Up1cPoint(UP1C_X, 26),
				Size = Up1cSize(400, 20),
				IsChecked = true,
			};
			_up1cRbAccessService.ToggleStateChanged += up1c_ControlsChanged;
			_up1cGrpAccess.Controls.Add(_up1cRbAccessService);

			_up1cRbAccessSpecified = new RadRadioButton
			{
				Text = strings.Upload1C_AccessSpecified,
				Location = Up1cPoint(UP1C_X, 54),
				Size = Up1cSize(190, 20),
			};
			_up1cRbAccessSpecified.ToggleStateChanged += up1c_ControlsChanged;
			_up1cGrpAccess.Controls.Add(_up1cRbAccessSpecified);

			// This user box has no label of its own; the "specified" radio button ending at x 206
			// stands in front of it.
			_up1cTbAccessUser = new RadTextBoxControl { Location = Up1cPoint(206, 51), Size = Up1cSize(150, 24) };
			_up1cGrpAccess.Controls.Add(_up1cTbAccessUser);

			_up1cGrpAccess.Controls.Add(new RadLabel { Text = strings.Upload1C_Password, Location = Up1cPoint(368, 54), AutoSize = true });
			_up1cTbAccessPassword = new RadTextBoxControl
			{
				Location = Up1cPoint(434, 51),
				Size = Up1cSize(134, 24),
				PasswordChar = '*',
			};
			_up1cGrpAccess.Controls.Add(_up1cTbAccessPassword);
			StretchToRight(_up1cTbAccessPassword);

			page.Controls.Add(new RadLabel { Text = strings.Upload1C_Timeout, Location = Up1cPoint(UP1C_X, 224), AutoSize = true });
			// The spinner accepts 0 to 10080; 10080 = 7 × 24 × 60, one week when counted in
			// minutes.
			_up1cSpinTimeout = new RadSpinEditor
			{
				Location = Up1cPoint(240, 221),
				Size = Up1cSize(UP1C_MIN_WIDTH, 24),
				Minimum = 0,
				Maximum = 10080,
				Value = DEFAULT_1C_TIMEOUT_MINUTES,
			};
			page.Controls.Add(_up1cSpinTimeout);
			page.Controls.Add(new RadLabel { Text = strings.Upload1C_TimeoutNote, Location = Up1cPoint(330, 224), AutoSize = true });

			// Like the macros note, this hint has a fixed 58-unit height and takes its width from
			// StretchToRight.
			RadLabel noteLabel = new RadLabel
			{
				Text = strings.Upload1C_TimeoutHint,
				Location = Up1cPoint(UP1C_X, 252),
				Size = Up1cSize(591, 58),
				AutoSize = false,
			};
			page.Controls.Add(noteLabel);
			StretchToRight(noteLabel);

			return page;
		}
		#endregion
		#endregion
	}
}
