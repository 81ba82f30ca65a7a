/*
 * Drives a multi-page RadWizard that creates a maintenance policy from a server-side template or
 * from scratch, or edits an existing one, for a single SQL server. The form works on
 * _maintenancePolicyInfo, which starts as the server's CloneMaintenancePolicyInfo result and is
 * replaced whenever another template row is clicked. Page events move data both ways:
 * radWizard_SelectedPageChanged loads controls from the policy, and radWizard_SelectedPageChanging
 * or radWizard_Next write them back, with the backup page validated first. On Finish,
 * SaveMaintenancePolicyToDB adds or updates the policy through the ServerWrapper singleton, then
 * saves each scenario row. Shared flags (FromEmptyTemplate, the backup-page init flags,
 * _hasCopyDestinations) and the lazily created copying form tie the steps together, so their reset
 * points matter when pages are reordered.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ScriptManager.GUI.Custom;
using ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManagerServer;
using ScriptManagerServer.Core;
using ScriptManagerServerCore = ScriptManagerServer.Core.ScriptManagerServerCore;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls.UI;
using Sync = Telerik.WinControls;
using RadMessageBox = Telerik.WinControls.RadMessageBox;
using RadMessageIcon = Telerik.WinControls.RadMessageIcon;

namespace ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard
{
	public partial class MP_WizardForm : RadForm
	{
		#region Fields & Properties

		/// <summary>
		/// Tags of the two comboBackupStrategy items; the selected tag is stored in
		/// FullBackupStrategy, and a "D" strategy is what adds the Days unit to
		/// comboBackupExpUnits.
		/// </summary>
		private const string FBS_WEEKLY = "W";
		private const string FBS_DAILY = "D";

		/// <summary>
		/// Tags of the comboBackupExpUnits items, stored in UnitMeasureOfPeriod;
		/// GetStoragePeriodInWeek converts a count in these units into weeks.
		/// </summary>
		public const string UM_DAILY = "D";
		public const string UM_WEEKLY = "W";
		public const string UM_MONTHLY = "M";

		/// <summary>
		/// Holds wizard pages taken out by CopyWizardPages so that BackWizardPages can add them
		/// back to radWizard.
		/// </summary>
		private List<WizardPage> _wizardPagesCopies = new List<WizardPage>();

		// Backup Page
		private bool _backupPageChangeableParamsInitialized = false;
		/// <summary>
		/// The persistent flag guards items that must be added to the combos only once; the
		/// changeable flag (declared above) is cleared by MaintenancePolicyTemplChanged so the
		/// backup controls reload from a newly chosen template.
		/// </summary>
		private bool _backupPagePersistentParamsInitialized = false;
		/// <summary>
		/// True when the last copy-destination summary was non-empty; checking cbCopyBackupFiles
		/// while this is false opens the destinations dialog.
		/// </summary>
		bool _hasCopyDestinations = false;

		/// <summary>
		/// Created on first use in ChangeCopyBackupParams and then reused, so later dialogs keep
		/// earlier edits; SavePolicyInternal and UpdatePolicy persist its changes on Finish.
		/// </summary>
		private BackupCopyingDestinationsForm _backupCopyingSettingsForm;

		// Dictionary for connect templates with help topics in help
		//  for simplier left here, without init in function
		private Dictionary<int, string> _dictTemplatesHelpPages = new Dictionary<int, string>
			{
				{ 7, SelnorenShowHelp.MP_WIZARD_TEMPL_SMALL_DB_FULLMODEL },   
				{ 8, SelnorenShowHelp.MP_WIZARD_TEMPL_LARGE_DB_FULLMODEL },   
				{ 9, SelnorenShowHelp.MP_WIZARD_TEMPL_LARGE_DB_SIMPLEMODEL },   
				{ 10, SelnorenShowHelp.MP_WIZARD_TEMPL_LARGEARC_DB_SIMPLEMODEL },   
				{ 19, SelnorenShowHelp.MP_WIZARD_TEMPL_SMALL_DB_FULLMODELOLA },   
				{ 20, SelnorenShowHelp.MP_WIZARD_TEMPL_LARGE_DB_FULLMODELOLA },   
				{ 22, SelnorenShowHelp.MP_WIZARD_TEMPL_LARGE_DB_SIMPLEMODELOLA }   
			};

		/// <summary>
		/// Rebuilt by SetDbSelectionPageControls on every check change, holding the names of the
		/// checked databases in list order.
		/// </summary>
		public List<string> SelectedDbList;
		/// <summary>
		/// Set by CreateEmptyMaintenancePolicy and cleared when a real template row is picked;
		/// while true, Next from the backup page skips to the general info page and the recovery
		/// model stays editable.
		/// </summary>
		public bool FromEmptyTemplate = false;
		private readonly EMPWizardMode _wizardMode;
		/// <summary>
		/// May be replaced by the ServerInfo that PleaseWaitForm returns after fetching database
		/// names.
		/// </summary>
		private ServerInfo _serverInfo;
		/// <summary>
		/// The policy being built or edited; every page reads and writes this object, and a
		/// template click swaps it for the template's object.
		/// </summary>
		private MaintenancePolicyInfo _maintenancePolicyInfo;
		/// <summary>
		/// Polls for visibility before the first database fetch; null when no wait is pending.
		/// </summary>
		private Timer _pauseTimer;

		// Controls
		private IContainer components;
		private RadWizard radWizard;
		private WizardCompletionPage wizardCompletionPage1;
		private Panel panel3;
		private Panel panelTemplateSelection;
		private WizardPage pageTemplateSelection;
		private RadLabel radLabel1;
		private RadGridView gridTemplates;
		private Panel panelDbSelection;
		private WizardPage pageDbSelection;
		private RadLabel lblSelectedText;
		private RadListView listViewDatabases;
		private ImageList imageListDatabase;
		private RadLabel radLabel2;
		private Panel panelScenarios;
		private RadLabel radLabel6;
		private RadLabel radLabel5;
		private RadGridView gridPolicyScenarios;
		private RadLabel lblDatabases;
		private RadLabel radLabel4;
		private WizardPage pageScenarios;
		private RadLabel lblScenariosCount;
		private RadLabel radLabel7;
		private Panel panelBackupSettings;
		private RadPanel panelBackupsExpirationBlock;
		private RadSpinEditor spinUnitsCount;
		private RadDropDownList comboBackupExpUnits;
		private RadLabel radLabel11;
		private RadDropDownList comboBackupStrategy;
		private RadLabel radLabel10;
		private RadCheckBox cbDeleteOldFiles;
		private RadDropDownList comboBackupNamingTempl;
		private RadLabel lblNamingOfBackups;
		private RadButton btnSetBackupFolder;
		private RadTextBox tbBackupFolder;
		private RadLabel radLabel8;
		private WizardPage pageBackupSettings;
		private OpenFileDialog openFileDialog1;
		private RadButton btnDeselectAllDatabases;
		public RadButton btnSelectAllDatabases;
		private Sync.RootRadElement object_8fe570f8_7936_4332_9c0d_28dce88867da;
		private ImageList imageListStatuses;
		private Panel panel4;
		private WizardCompletionPage wizardCompletionPage;
		private Panel panel5;
		private WizardPage pageGeneralInfo;
		private RadLabel lblPolicyComment;
		private RadLabel radLabel3;
		private RadTextBox tbPolicyName;
		private RadTextBox tbPolicyComment;
		private RadLabel lblMaintainedDatabases;
		private RadCheckBox cbCopyBackupFiles;
		private SelnorenLinkText lblCopyBackupForDatabases;
		private RadLabel radLabel13;
		private RadDropDownList dropDownRecoveryModel;
		private RadLabel lblBackupCopyingOnFinishPage;
		private RadLabel lblBackupFolderOnFinishPage;
		private RadLabel lblRecoveryModelOnFinishPage;
		private RadLabel lblPolicyNameOnFinishPage;
		private RadLabel radLabel18;
		private RadLabel radLabel17;
		private RadLabel radLabel16;
		private RadLabel radLabel15;
		private RadLabel radLabel12;
		private RadTextBox tbRestorationPlanFileName;
		private RadTextBox tbSubfolderTemplate;
		private RadCheckBox cbCreateSubFolders;
		private RadCheckBox cbCreateRestorationPlan;
		private RadButton btnAddMacrosToTemplate;
		private PictureBox pictureStopXmlPlan;
		private PictureBox pictureStopCopyBackups;

		#endregion

		#region 'Next' & 'Previous' button behavior

		/// <summary>
		/// InitBackupPage must run first so the combos have items before UpdateData selects among
		/// them; FillScenariosList does nothing if the scenario grid already has rows.
		/// </summary>
		private void onBackupSettingsPageSelected()
		{
			InitBackupPage();
			FillScenariosList();

			SetVisibleControlsForOlaPolicy();
		}

		#region Event handlers(on backup settings page)

		private void btnSetBackupFolder_Click(object sender, EventArgs e)
		{
			// Browses folders on the remote server, starting from the current text; only an OK
			// result changes the path.
			using (var dlg = new OpenFileFolderOnRemoteServerForm(_serverInfo, tbBackupFolder.Text, null, true, false))
			{
				DialogResult result = dlg.ShowDialog(this);
				if (result == DialogResult.OK)
				{
					tbBackupFolder.Text = dlg.SelectedPath;
				}
			}
		}

		private void cbDeleteOldFiles_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			// Retention count and unit can only be edited while deletion of old files is on.
			panelBackupsExpirationBlock.Enabled = cbDeleteOldFiles.IsChecked;
		}

		private void cbCopyBackupFiles_CheckStateChnaging(object sender, CheckStateChangingEventArgs args)
		{
			// Runs before the check state changes. While the backup page is still loading (the
			// flag is false), only the label is filled from the destinations stored for the
			// policy; after loading, the work is queued with BeginInvoke so it runs once the new
			// state has been applied.
			MethodInvoker Delegate_ChangeCopyBackupParams = null;
			lblCopyBackupForDatabases.Enabled = (args.NewValue == CheckState.Checked);
			if (!_backupPageChangeableParamsInitialized)
			{
				SetCopyBackupForDatabasesLabelText(BackupCopyingDestinationsForm.GetSummaryForPolicy(_maintenancePolicyInfo.Id));
			}
			else
			{
				if (Delegate_ChangeCopyBackupParams == null)
					Delegate_ChangeCopyBackupParams = delegate
					{
						// Turning copying on with no destinations opens the dialog; the checkbox
						// then stays checked only if the user confirmed with OK, so cancelling
						// turns copying back off.
						if (args.NewValue == CheckState.Checked && !_hasCopyDestinations)
						{
							cbCopyBackupFiles.Checked = ChangeCopyBackupParams();
						}
						lblCopyBackupForDatabases.Enabled = cbCopyBackupFiles.Checked;
						// The policy follows the final checkbox state, not args.NewValue, because
						// the dialog may have reverted it.
						_maintenancePolicyInfo.CopyBakFiles = cbCopyBackupFiles.Checked;
					};

				BeginInvoke(Delegate_ChangeCopyBackupParams);
			}
		}

		private void lblCopyBackupForDatabases_Click(object sender, EventArgs e)
		{
			ChangeCopyBackupParams();
		}

		private void cbCreateSubFolders_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			// The subfolder template box and its macro button share the checkbox state.
			tbSubfolderTemplate.Enabled = btnAddMacrosToTemplate.Enabled = cbCreateSubFolders.IsChecked;
		}

		private void btnAddMacrosToTemplate_Click(object sender, EventArgs e)
		{
			// Определение всех макросов
			List<string> macrosList = ScriptManagerServerCore.MacrosNames.GetAllMacros();
			// When no macro list is returned, no menu is shown.
			if (macrosList != null)
			{
				// One menu item per macro, shown at the cursor; a click appends that macro through
				// OnSelectServerMenuItem.
				var rmc = new RadContextMenu();
				foreach (string macros in macrosList)
				{
					var item = new RadMenuItem(macros);
					item.Click += OnSelectServerMenuItem;
					rmc.Items.Add(item);
				}
				rmc.Show(Cursor.Position);
			} 
		}

		private void cbCreateRestorationPlan_ToggleStateChanged(object sender, StateChangedEventArgs args)
		{
			tbRestorationPlanFileName.Enabled = cbCreateRestorationPlan.IsChecked;
		}

		private void cbCreateRestorationPlan_ToggleStateChanging(object sender, StateChangingEventArgs args)
		{
			// Any toggle hides the stop picture, clears the tooltip and moves the checkbox to
			// cbDeleteOldFiles' X position, keeping its own Y.
			pictureStopXmlPlan.Visible = false;
			cbCreateRestorationPlan.ButtonElement.ToolTipText = String.Empty;
			cbCreateRestorationPlan.Location = new Point(cbDeleteOldFiles.Location.X, cbCreateRestorationPlan.Location.Y);
		}

		void OnSelectServerMenuItem(object sender, EventArgs eventArgs)
		{
			RadMenuItem item = sender as RadMenuItem;
			if (item != null)
			{
				// A backslash separator is added only after non-blank text, so choosing
				// "%instance%" then "%database%" gives "%instance%\%database%"; the caret is then
				// moved to the end.
				if (tbSubfolderTemplate.Text.Trim().Length > 0)
				{
					tbSubfolderTemplate.Text += @"\";
				}
				tbSubfolderTemplate.Text += item.Text;
				tbSubfolderTemplate.SelectionStart = tbSubfolderTemplate.Text.Length;
			}
		}

		/// <summary>
		/// Displays window for changing copy backup parameters
		/// </summary>
		private bool ChangeCopyBackupParams()
		{
			// Returns true only when the dialog closes with OK, and only then refreshes the label.
			// The weeks and backup folder reach the form only when it is first created, so later
			// openings keep those first values.
			bool isChanged = false;
			int weeksCountForStorage = GetStoragePeriodInWeek();

			if (_backupCopyingSettingsForm == null)
			{
				_backupCopyingSettingsForm = new BackupCopyingDestinationsForm(_serverInfo, _maintenancePolicyInfo, weeksCountForStorage, tbBackupFolder.Text);
			}



			isChanged = _backupCopyingSettingsForm.ShowDialog(this) == DialogResult.OK;
			if (isChanged)
			{
				SetCopyBackupForDatabasesLabelText(_backupCopyingSettingsForm.Summary);
			}
			return isChanged;
		}

		private void SetCopyBackupForDatabasesLabelText(string summary)
		{
			// A null or empty summary counts as no destinations and shows the "not set" text; the
			// tooltip repeats whatever the label shows.
			_hasCopyDestinations = !String.IsNullOrEmpty(summary);
			lblCopyBackupForDatabases.Text = _hasCopyDestinations ? summary : strings.Destinations_NotSet;
			lblCopyBackupForDatabases.LabelElement.ToolTipText = lblCopyBackupForDatabases.Text;
		}

		/// <summary>
		/// Просчитываем срок хранения бэкак-копий.
		/// </summary>
		private int GetStoragePeriodInWeek()
		{
			// Weeks stay as entered; months count as four weeks plus one, so 3 months gives 13;
			// days below 7 give 1, otherwise days / 7 + 1, so 10 days gives 2 and 14 days gives 3.
			int weeksCountForStorage = (int)spinUnitsCount.Value;
			if ((string)comboBackupExpUnits.SelectedItem.Tag == UM_MONTHLY)
			{
				weeksCountForStorage = ((int)spinUnitsCount.Value) * 4 + 1;	// Считаем, что в месяце 4 недели
			}
			else if ((string)comboBackupExpUnits.SelectedItem.Tag == UM_DAILY)
			{
				if (spinUnitsCount.Value < 7)
				{
					weeksCountForStorage = 1;
				}
				else
				{
					weeksCountForStorage = ((int)spinUnitsCount.Value) / 7 + 1;
				}
			}
			return weeksCountForStorage;
		}

		private void InitBackupPage()
		{
			// Items are added only once; a second pass would duplicate both combos' entries.
			if (!_backupPagePersistentParamsInitialized)
			{
				InitCopyBackupCheckbox();

				comboBackupStrategy.Items.Add(new RadListDataItem(strings.EveryWeekWord) { Tag = FBS_WEEKLY });
				comboBackupStrategy.Items.Add(new RadListDataItem(strings.EveryDayWord) { Tag = FBS_DAILY });

				dropDownRecoveryModel.Items.Add(new RadListDataItem(strings.RecoveryModelName_Simple));
				dropDownRecoveryModel.Items.Add(new RadListDataItem(strings.RecoveryModelName_Full));

				_backupPagePersistentParamsInitialized = true;
			}

			if (!_backupPageChangeableParamsInitialized)
			{
				// The recovery model is editable only for an empty template or in EditPolicy mode;
				// other template-based policies keep the template's model.
				dropDownRecoveryModel.Enabled = FromEmptyTemplate || (_wizardMode == EMPWizardMode.EditPolicy);
				// A starting value that UpdateData then overwrites through
				// SetPanelBackupsExpirationBlockValue.
				spinUnitsCount.Value = 2;

				// The flag is set only after UpdateData, so check-state changes raised while
				// loading take the label-only path in cbCopyBackupFiles_CheckStateChnaging.
				UpdateData(false);
				_backupPageChangeableParamsInitialized = true;
			}
		}

		private void InitCopyBackupCheckbox()
		{
			// Resets the link label before the policy values are loaded; it is enabled only while
			// copying is checked.
			lblCopyBackupForDatabases.Init();
			lblCopyBackupForDatabases.Text = String.Empty;
			lblCopyBackupForDatabases.Enabled = cbCopyBackupFiles.Checked;
		}

		/// <summary>
		/// Exchanges the backup settings between the policy and the page controls.
		/// </summary>
		private void UpdateData(bool fromControls)
		{
			// true copies the controls into the policy (called only after validation by
			// LeavePage); false loads the policy into the controls, filling in defaults first.
			if (fromControls)
			{
				_maintenancePolicyInfo.BackupPath = tbBackupFolder.Text;
				_maintenancePolicyInfo.BackupFileNameTemplate = comboBackupNamingTempl.Text;
				_maintenancePolicyInfo.NeedCreateSubfolder = cbCreateSubFolders.IsChecked;
				_maintenancePolicyInfo.SubfolderTemplate = tbSubfolderTemplate.Text;
				_maintenancePolicyInfo.NeedCreateRestorationPlan = cbCreateRestorationPlan.IsChecked;
				// The file name is stored after passing through ProcessXmlRestorationPlanFilename,
				// not as typed.
				_maintenancePolicyInfo.RestorationPlanFileName = tbRestorationPlanFileName.Text.ProcessXmlRestorationPlanFilename();
				// With deletion off, 0 is stored whatever the spinner shows; on reload a 0
				// unchecks deletion and the spinner returns to 2.
				_maintenancePolicyInfo.PeriodOfStorage = 0;
				if (cbDeleteOldFiles.IsChecked)
				{
					_maintenancePolicyInfo.PeriodOfStorage = (int)spinUnitsCount.Value;
				}
				// Both combos must have a selection here; their tags hold the one-letter codes
				// defined at the top.
				_maintenancePolicyInfo.FullBackupStrategy = comboBackupStrategy.SelectedItem.Tag as String;
				_maintenancePolicyInfo.UnitMeasureOfPeriod = comboBackupExpUnits.SelectedItem.Tag as String;
				_maintenancePolicyInfo.CopyBakFiles = cbCopyBackupFiles.Checked;
				// Any text other than the localized Full name is saved as Simple.
				if (dropDownRecoveryModel.Text.Equals(strings.RecoveryModelName_Full))
				{
					_maintenancePolicyInfo.RecoveryModelTemplate = SelnorenRecoveryModel.Full;
				}
				else
				{
					_maintenancePolicyInfo.RecoveryModelTemplate = SelnorenRecoveryModel.Simple;
				}
			}
			else
			{
				// Defaults are filled into the policy first so that the next lines read non-null
				// subfolder and plan values.
				SetBackupPath();
				SetNamingTemplate();
				SetSubFoldersTemplate_And_XmlRestorationPlanFileName();

				cbCreateSubFolders.IsChecked = _maintenancePolicyInfo.NeedCreateSubfolder;
				tbSubfolderTemplate.Text = _maintenancePolicyInfo.SubfolderTemplate;

				cbCreateRestorationPlan.IsChecked = _maintenancePolicyInfo.NeedCreateRestorationPlan;
				tbRestorationPlanFileName.Text = _maintenancePolicyInfo.RestorationPlanFileName;

				SetPanelBackupsExpirationBlockValue();
				// Called directly to sync the expiration panel with the checkbox just set; the
				// handler does not use its arguments.
				cbDeleteOldFiles_ToggleStateChanged(cbDeleteOldFiles, null);
				// A null CopyBakFiles counts as false.
				cbCopyBackupFiles.Checked = _maintenancePolicyInfo.CopyBakFiles != null && (bool)_maintenancePolicyInfo.CopyBakFiles;
				dropDownRecoveryModel.Text = MP_WizardHelpers.GetRecoveryModelName(_maintenancePolicyInfo.RecoveryModelTemplate);
			}
		}

		private bool LeavePage()
		{
			// A false result cancels the page change in radWizard_SelectedPageChanging, so invalid
			// settings keep the user on the backup page.
			bool isValid = ValidateBackupPage();
			if (isValid)
			{
				UpdateData(true);
			}
			return isValid;
		}

		// Form validation
		//
		private bool ValidateBackupPage()
		{
			bool isValid = false;

			try
			{
				// Check backup path
				tbBackupFolder.Text = tbBackupFolder.Text.Trim();
				// A bare drive such as "D:" becomes "D:\", which, at three characters, passes the
				// length check below.
				if (tbBackupFolder.Text.EndsWith(":") && tbBackupFolder.Text.Length == 2)
				{
					tbBackupFolder.Text = tbBackupFolder.Text = tbBackupFolder.Text + "\\";
				}
				// Paths of two characters or fewer after trimming, such as "" or "ab", are
				// rejected.
				isValid = tbBackupFolder.Text.Trim().Length > 2; // Empty path check
				if (isValid)
				{
					isValid = (tbBackupFolder.Text.IndexOfAny(Path.GetInvalidPathChars()) == -1);// Invalid characters in the path
				}
				if (isValid)
				{
					// Used only for its exceptions: a path it cannot parse throws, and the catch
					// turns that into invalid.
					Path.GetFullPath(tbBackupFolder.Text);
				}
			}
			catch (Exception)
			{
				isValid = false;
			}

			if (!isValid)
			{
				// Each check shows its own warning and stops at the first failure.
				RadMessageBox.Show(this, strings.MP_Wizard_InvalidBackupPath, strings.WarningWord, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
				return false;
			}

			// Сheck backup naimg templ
			isValid = comboBackupNamingTempl.Text.Trim().Length >= "%date%".Length;
			// The naming template must have at least six non-blank characters, the length of
			// "%date%"; a template without any macro passes if long enough.
			if (!isValid)
			{
				RadMessageBox.Show(this, strings.MP_Wizard_BackupNaimgTemplInvalid, strings.WarningWord, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
				return false;
			}

			// Check backup retension
			isValid = (cbDeleteOldFiles.IsChecked && (spinUnitsCount.Value > 0) || (!cbDeleteOldFiles.IsChecked));
			// Fails only when deletion is on and the count is zero or less; with deletion off, any
			// count is accepted.
			if (!isValid)
			{
				RadMessageBox.Show(this, strings.MP_Wizard_BackupRetensionInvalid, strings.WarningWord, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
				return false;
			}


			// Check subfolder template
			if (cbCreateSubFolders.IsChecked)
			{
				// The same six-character minimum applies to the subfolder template, but only when
				// subfolders are enabled.
				isValid = tbSubfolderTemplate.Text.Trim().Length >= "%date%".Length; // Subfolder template min length
				if (!isValid)
				{
					RadMessageBox.Show(this, strings.MP_Wizard_Error_SubFoldresTemplateIsEmpty, strings.WarningWord, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
					return false;
				}
			}

			// Check restoration plan file name
			if (cbCreateRestorationPlan.IsChecked)
			{
				// The plan file name needs at least two characters, and only when plan creation is
				// on.
				isValid = tbRestorationPlanFileName.Text.Trim().Length >= 2;
				if (!isValid)
				{
					RadMessageBox.Show(this, strings.MP_Wizard_Error_RestorationPlanFileNameIsEmpy, strings.WarningWord, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
					return false;
				}
			}

			// Every failed check has already returned false, so reaching this line means the page
			// is valid.
			return isValid;
		}

		private void SetVisibleControlsForOlaPolicy()
		{
			// OLA templates hide the naming and subfolder controls; UpdateData(true) still saves
			// their values.
			bool isVisible = _maintenancePolicyInfo.TemplateType != MaintenancePolicyInfo.ETemplateType.Ola;
			cbCreateSubFolders.Visible = tbSubfolderTemplate.Visible = btnAddMacrosToTemplate.Visible = comboBackupNamingTempl.Visible = lblNamingOfBackups.Visible = isVisible;
		}

		private void SetNamingTemplate()
		{
			// An empty template in the policy selects the first naming entry instead.
			comboBackupNamingTempl.Text = _maintenancePolicyInfo.BackupFileNameTemplate;
			if (string.IsNullOrEmpty(_maintenancePolicyInfo.BackupFileNameTemplate))
			{
				comboBackupNamingTempl.SelectedIndex = 0;
			}
		}

		private void SetBackupPath()
		{
			// An empty policy path falls back to the server's default backup path.
			tbBackupFolder.Text = _maintenancePolicyInfo.BackupPath;
			if (string.IsNullOrEmpty(_maintenancePolicyInfo.BackupPath))
			{
				tbBackupFolder.Text = _serverInfo.BackupPath;
			}
		}
		/// <summary>
		/// Инициализируем параметры блока срока хранения бэкапов
		///  и выбираем значения в комбобоксах
		/// </summary>
		private void SetPanelBackupsExpirationBlockValue()
		{
			// Deletion is on only for a stored period above zero; null or 0 means off.
			cbDeleteOldFiles.IsChecked = (_maintenancePolicyInfo.PeriodOfStorage != null)
							  && (_maintenancePolicyInfo.PeriodOfStorage > 0);

			// Strategy is chosen before units because a strategy change rebuilds the unit list in
			// comboBackupFreqUnitCreation_SelectedIndexChanged. "W" selects weekly and any other
			// non-empty value selects daily; units map null to weeks, "M" to index 0, "W" to 1 and
			// "D" to 2.
			if (!String.IsNullOrEmpty(_maintenancePolicyInfo.FullBackupStrategy))
			{
				if (FBS_WEEKLY.Equals(_maintenancePolicyInfo.FullBackupStrategy, StringComparison.CurrentCultureIgnoreCase))
				{
					comboBackupStrategy.SelectedIndex = 0;
				}
				else
				{
					comboBackupStrategy.SelectedIndex = 1;
				}
				if (_maintenancePolicyInfo.UnitMeasureOfPeriod == null)
				{
					comboBackupExpUnits.SelectedIndex = 1;
				}
				else if (UM_MONTHLY.Equals(_maintenancePolicyInfo.UnitMeasureOfPeriod, StringComparison.CurrentCultureIgnoreCase))
				{
					comboBackupExpUnits.SelectedIndex = 0;
				}
				else if (UM_WEEKLY.Equals(_maintenancePolicyInfo.UnitMeasureOfPeriod, StringComparison.CurrentCultureIgnoreCase))
				{
					comboBackupExpUnits.SelectedIndex = 1;
				}
				else if (UM_DAILY.Equals(_maintenancePolicyInfo.UnitMeasureOfPeriod, StringComparison.CurrentCultureIgnoreCase))
				{
					comboBackupExpUnits.SelectedIndex = 2;
				}
			}
			else
			{
				// A policy without a strategy gets weekly full backups kept in weeks.
				comboBackupStrategy.SelectedIndex = 0;
				comboBackupExpUnits.SelectedIndex = 1;
			}

			// No stored period shows 2 as the default count.
			spinUnitsCount.Value = (_maintenancePolicyInfo.PeriodOfStorage == null || _maintenancePolicyInfo.PeriodOfStorage == 0) ? 2 : (decimal)_maintenancePolicyInfo.PeriodOfStorage.Value;
		}


		private void comboBackupFreqUnitCreation_SelectedIndexChanged(object sender, Sync.UI.Data.PositionChangedEventArgs e)
		{
			// Months and Weeks are always offered and Days only for a daily strategy; the
			// selection resets to Months, which also applies the 12-month limit.
			string creationStrategy = comboBackupStrategy.SelectedItem.Tag as String;

			comboBackupExpUnits.Items.Clear();

			comboBackupExpUnits.Items.Add(strings.MonthsWord); comboBackupExpUnits.Items[0].Tag = UM_MONTHLY;
			comboBackupExpUnits.Items.Add(strings.WeeksWord); comboBackupExpUnits.Items[1].Tag = UM_WEEKLY;
			if (creationStrategy.Equals(FBS_DAILY, StringComparison.CurrentCultureIgnoreCase))
			{
				comboBackupExpUnits.Items.Add(strings.DaysWord); comboBackupExpUnits.Items[2].Tag = UM_DAILY;
			}
			comboBackupExpUnits.SelectedIndex = 0;
		}

		private void comboBackupExpUnits_SelectedIndexChanged(object sender, Sync.UI.Data.PositionChangedEventArgs e)
		{
			// Months allow up to 12, weeks 52 and days 365; a larger current value is cut down, so
			// 40 weeks switched to months becomes 12.
			int max = 52;
			if (comboBackupExpUnits.SelectedIndex == 0)
			{
				max = 12;
			}
			else if (comboBackupExpUnits.SelectedIndex == 1)
			{
				max = 52;
			}
			else if (comboBackupExpUnits.SelectedIndex == 2)
			{
				max = 365;
			}
			spinUnitsCount.Maximum = max;
			if (spinUnitsCount.Value > max)
			{
				spinUnitsCount.Value = max;
			}
		}
		#endregion

		#region Completion page
		/// <summary>
		/// Sets the title, fills the summary labels from the policy, and leaves Finish as the only
		/// way forward.
		/// </summary>
		private void onCompletionPageSelected()
		{
			SetPageTitle();
			SetLabels();
			SetButtons();
		}

		private void SetLabels()
		{
			lblPolicyNameOnFinishPage.Text = _maintenancePolicyInfo.Name;
			lblPolicyNameOnFinishPage.LabelElement.ToolTipText = _maintenancePolicyInfo.Name;
			lblMaintainedDatabases.Text = _maintenancePolicyInfo.GetMPDatabasesNamesAsString();
			lblMaintainedDatabases.LabelElement.ToolTipText = lblMaintainedDatabases.Text;
			lblRecoveryModelOnFinishPage.Text = MP_WizardHelpers.GetRecoveryModelName(_maintenancePolicyInfo.RecoveryModelTemplate);
			lblBackupFolderOnFinishPage.Text = _maintenancePolicyInfo.BackupPath;
			lblBackupFolderOnFinishPage.LabelElement.ToolTipText = _maintenancePolicyInfo.BackupPath;
			// Copying shows "On" followed by the destination summary in parentheses; a null or
			// false flag shows "Off".
			if (_maintenancePolicyInfo.CopyBakFiles != null && _maintenancePolicyInfo.CopyBakFiles.Value)
			{
				lblBackupCopyingOnFinishPage.Text = String.Format("{0} ({1})", strings.OnWord, GetBackupCopyingPath());
				lblBackupCopyingOnFinishPage.LabelElement.ToolTipText = lblBackupCopyingOnFinishPage.Text;
			}
			else
			{
				lblBackupCopyingOnFinishPage.Text = strings.OffWord;
			}
		}

		private void SetButtons()
		{
			// Finish may have been hidden earlier, so it is shown and enabled here, and Next is
			// turned off.
			if (radWizard.FinishButton.Visibility == Telerik.WinControls.ElementVisibility.Hidden)
			{
				radWizard.FinishButton.Visibility = Telerik.WinControls.ElementVisibility.Visible;
			}
			radWizard.FinishButton.Enabled = true;
			radWizard.NextButton.Enabled = false; //All setup is done
		}

		private void SetPageTitle()
		{
			string pageTitle = strings.MP_Wizard_PolicyCreated;
			// Edit and database-change modes report an update; the other modes report a creation.
			if (_wizardMode == EMPWizardMode.EditPolicy || _wizardMode == EMPWizardMode.ChangeDatabases)
			{
				pageTitle = strings.MP_Wizard_PolicyUpdated;
			}
			radWizard.SelectedPage.Title = pageTitle;
		}

		private string GetBackupCopyingPath()
		{
			// Prefers the dialog's summary when it was opened in this session; otherwise reads the
			// stored summary by policy id and maps null to "".
			string destinations = "";
			if (_backupCopyingSettingsForm != null)
			{
				destinations = _backupCopyingSettingsForm.Summary;
			}
			else
			{
				destinations = BackupCopyingDestinationsForm.GetSummaryForPolicy(_maintenancePolicyInfo.Id);
				if (destinations == null)
				{
					destinations = "";
				}
			}
			return destinations;
		}
		#endregion

		#endregion

        /// <summary>
        /// конструктор отображения формы мастера создания и редактирования  политик
        /// </summary>
        /// <param name="wizardMode"></param>
        /// <param name="serverInfo"></param>
        /// <param name="maintenancePolicyInfo"></param>
		public MP_WizardForm(EMPWizardMode wizardMode, ServerInfo serverInfo, MaintenancePolicyInfo maintenancePolicyInfo = null)
		{
			// Works on the object returned by CloneMaintenancePolicyInfo rather than the passed
			// policy. When a policy is passed, the first wizard page is removed.
			_wizardMode = wizardMode;
			_serverInfo = serverInfo;
			_maintenancePolicyInfo = Singleton<ServerWrapper>.Instance.Server.CloneMaintenancePolicyInfo(maintenancePolicyInfo);

			InitializeComponent();
			SetTitle();
			radWizard.HelpButton.Text = strings.HelpWord;

			if (maintenancePolicyInfo != null)
			{
				radWizard.Pages.RemoveAt(0);
			}
		}

		private void SetSubFoldersTemplate_And_XmlRestorationPlanFileName()
		{
			// Add mode and mode 0 turn subfolder creation on, overriding the false that
			// SetInitialFileldsForPolicy sets for templates.
			if (_wizardMode == EMPWizardMode.AddPolicy || _wizardMode == 0)
			{
				_maintenancePolicyInfo.NeedCreateSubfolder = true;
			}

			if (_maintenancePolicyInfo != null)
			{
				// Defaults are filled only when null, so an empty string that is already stored
				// stays as it is.
				if (_maintenancePolicyInfo.SubfolderTemplate == null)
				{
					_maintenancePolicyInfo.SubfolderTemplate = GetDefaultSubfolderTemplate();
				}
				if (_maintenancePolicyInfo.RestorationPlanFileName == null)
				{
					_maintenancePolicyInfo.RestorationPlanFileName = GetDafaultRestorationPlanName();
				}
			}
		}

		private void SetTitle()
		{
			// Only Add mode gets the new-policy title; all other modes share the edit title.
			if (_wizardMode == EMPWizardMode.AddPolicy)
			{
				Text = strings.Wizard_NewPolicyTitle;
			}
			else
			{
				Text = strings.Wizard_EditPolicyTitle;
			}
		}

		#region Common buttons behaviour

		public MaintenancePolicyInfo MaintenancePolicyInfo
		{
			get
			{
				return _maintenancePolicyInfo;
			}
		}

		private void radWizard1_Cancel(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Detaches the template grid handlers and empties the grid and page list when the form
		/// closes.
		/// </summary>
		private void MP_WizardForm_FormClosed(object sender, FormClosedEventArgs e)
		{
			gridTemplates.CellClick -= cellClicked;
			gridTemplates.ValueChanging -= PropertyChangingEventHandlerEx;
			gridTemplates.CellFormatting -= gridTemplates_CellFormatting;
			gridTemplates.Rows.Clear();
			radWizard.Pages.Clear();
		}

		/// <summary>
		/// Custom routing runs before the default move. From the backup page, an empty template or
		/// EditPolicy goes straight to general info; the scenarios page always does; e.Cancel stops
		/// the default step after the manual jump.
		/// </summary>
		private void radWizard_Next(object sender, WizardCancelEventArgs e)
		{
			if (radWizard.SelectedPage == pageDbSelection)
			{
				onDbSelectingPageLeave();
			}
			else if (radWizard.SelectedPage == pageBackupSettings)
			{
				if (FromEmptyTemplate || _wizardMode == EMPWizardMode.EditPolicy)
				{
					radWizard.SelectedPage = pageGeneralInfo;
					e.Cancel = true;
				}
			}
			else if (radWizard.SelectedPage == pageScenarios)
			{
				radWizard.SelectedPage = pageGeneralInfo;
				e.Cancel = true;
			}
			else if (radWizard.SelectedPage == pageGeneralInfo)
			{
				// The name and comment are copied into the policy before the completion page reads
				// them.
				onGeneralInfoPageUnselected();
			}
		}

		/// <summary>
		/// Back from general info returns to backup settings for an empty template or EditPolicy,
		/// and to scenarios for Add or mode 0; in any other mode the move is just cancelled.
		/// </summary>
		private void radWizard_Previous(object sender, WizardCancelEventArgs e)
		{
			if (radWizard.SelectedPage == pageDbSelection)
			{
				onDbSelectingPageLeave();
			}
			else if (radWizard.SelectedPage == pageGeneralInfo)
			{
				if (_wizardMode == EMPWizardMode.EditPolicy || FromEmptyTemplate)
				{
					radWizard.SelectedPage = pageBackupSettings;
				}
				else if (_wizardMode == 0 || _wizardMode == EMPWizardMode.AddPolicy)
				{
					radWizard.SelectedPage = pageScenarios;
				}
				e.Cancel = true;
			} 
		}

		/// <summary>
		/// Dispatches to the per-page loader of the page just shown.
		/// </summary>
		private void radWizard_SelectedPageChanged(object sender, SelectedPageChangedEventArgs e)
		{
			if (e.SelectedPage == pageScenarios)
			{
				onScenariosPageSelected();
			}
			else if (e.SelectedPage == pageBackupSettings)
			{
				onBackupSettingsPageSelected();
			}
			else if (e.SelectedPage == pageDbSelection)
			{
				onDbSelectingPageSelected();
			}
			else if (e.SelectedPage == pageGeneralInfo)
			{
				onGeneralInfoPageSelected();
			}
			else if (e.SelectedPage == wizardCompletionPage)
			{
				onCompletionPageSelected();
			}
		}

		/// <summary>
		/// Here e.SelectedPage is the page being left: leaving backup settings needs validation,
		/// and leaving general info saves name and comment.
		/// </summary>
		private void radWizard_SelectedPageChanging(object sender, SelectedPageChangingEventArgs e)
		{
			if (e.SelectedPage == pageBackupSettings)	// Before leaving page with backup settings
			{
				e.Cancel = !LeavePage();
			}
			else if (e.SelectedPage == pageGeneralInfo)	// Before leaving page with policy name
			{
				onGeneralInfoPageUnselected();
			}
		}

		private void MP_WizardForm_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// On a failed save the form stays open so the user can retry; only success closes it with
		/// OK.
		/// </summary>
		private void radWizard_Finish(object sender, EventArgs e)
		{
			bool isSaved = SavePolicy();
			if (isSaved)
			{
				DialogResult = DialogResult.OK;
				Close();
			}
		}
		#endregion

		/// <summary>
		/// Return whether creating for Add/Full mode or false for edit modes.
		/// </summary>
		/// <returns></returns>
		private bool IsPolicyCreating()
		{
			// Add and Full modes create a new policy; all other modes update an existing one.
			bool isPolicyCreating = (_wizardMode == EMPWizardMode.AddPolicy) || (_wizardMode == EMPWizardMode.Full);
			return isPolicyCreating;
		}

		private bool SavePolicy()
		{
			// Shows a wait cursor during the server calls and restores the default cursor
			// afterwards.
			Cursor.Current = Cursors.WaitCursor;
			bool isSaved = SaveMaintenancePolicyToDB();
			Cursor.Current = Cursors.Default;
			return isSaved;
		}

		private void RemovePagesExceptFirst()
		{
			// Runs only when the wizard has exactly two pages; it first copies the pages between
			// the first and last, then removes pages from the second-to-last position until two
			// remain.
			if (radWizard.Pages.Count == 2)
			{
				CopyWizardPages();
				while (radWizard.Pages.Count > 2)
				{
					int pageNumber = radWizard.Pages.Count - 2;
					radWizard.Pages.RemoveAt(pageNumber);
				}
			}
		}

		private void BackWizardPages()
		{
			// Re-adds the stored pages starting from the last one, emptying the list.
			while (_wizardPagesCopies.Count > 0)
			{
				int pageNumber = _wizardPagesCopies.Count - 1;
				radWizard.Pages.Add(_wizardPagesCopies[pageNumber]);
				_wizardPagesCopies.RemoveAt(pageNumber);
			}
		}

		private void CopyWizardPages()
		{
			_wizardPagesCopies.Clear();
			// Copies every page except the first and the last.
			for (int i = 1; i < radWizard.Pages.Count - 1; ++i)
			{
				_wizardPagesCopies.Add(radWizard.Pages[i]);
			}
		}

		#region help logic in wizard
		private void radWizard_Help(object sender, EventArgs e)
		{
			ShowHelp();
		}

		/// <summary>
		/// Обработка нажатий клавиш
		/// </summary>
		protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
		{

			// F1 opens the help for the current page; returning true consumes the key.
			if (keyData == Keys.F1)
			{
				ShowHelp();
				return true;
			}

			return base.ProcessCmdKey(ref msg, keyData);
		}

		private void ShowHelp()
		{
			// Unmatched pages fall back to the welcome topic.
			string topic = SelnorenShowHelp.MP_WIZARD_WELCOME;

			if (radWizard.SelectedPage == pageTemplateSelection)
			{
				topic = SelnorenShowHelp.MP_WIZARD_TEMPLS;
			}
			else if (radWizard.SelectedPage == pageDbSelection)
			{
				topic = SelnorenShowHelp.MP_WIZARD_SELECT_DB;
			}
			else if (radWizard.SelectedPage == pageScenarios)
			{
				topic = SelnorenShowHelp.MP_WIZARD_SCENARIOS;
			}
			else if (radWizard.SelectedPage == pageBackupSettings)
			{
				topic = SelnorenShowHelp.MP_WIZARD_BACKUP;
			}
			else if (radWizard.SelectedPage == pageGeneralInfo)
			{
				topic = SelnorenShowHelp.MP_WIZARD_NAMEANDCOMENT;
			}
			else if (radWizard.SelectedPage == wizardCompletionPage)
			{
				topic = SelnorenShowHelp.MP_WIZARD_FINALSTEP;
			}

			SelnorenShowHelp.Instance.ShowHelp(topic);
		}

		private void ShowTemplateHelp(int templateId)
		{
			string topic = SelnorenShowHelp.MP_WIZARD_WELCOME;

			string templHelpTopic;
			// Template ids without an entry in _dictTemplatesHelpPages show the welcome topic.
			if (_dictTemplatesHelpPages.TryGetValue(templateId, out templHelpTopic))
			{
				topic = templHelpTopic;
			}

			SelnorenShowHelp.Instance.ShowHelp(topic);
		}
		#endregion

		#region Database selecting page
		private void panelDbSelection_VisibleChanged(object sender, EventArgs e)
		{
		}

		private void onDbSelectingPageSelected()
		{
			// Databases are fetched only when the list is empty; otherwise a policy with no
			// database array is rebuilt from the current checks.
			pageDbSelection.Title = String.Format(strings.MP_WizardChooseDatabase, _serverInfo.Name);
			if (listViewDatabases.Items.Count == 0)
			{
				FillDbList();
			}
			else if (_maintenancePolicyInfo.DataBaseArray == null)
			{
				SetDbSelectionPageControls();
			}
		}

		private void onDbSelectingPageLeave()
		{
			// Runs when the database page is left with either Next or Back.
			BackupCopingSettingsForm.CheckDatabasesToBeContainedInConnection(_maintenancePolicyInfo);
		}

		private void FillDbList()
		{
			// The fetch needs a visible form; before that, a single 300 ms timer keeps checking
			// and runs the fetch once the form is shown.
			if (Visible)
			{
				FillDbList_Deferred();
			}
			else
			{
				if (_pauseTimer == null)
				{
					_pauseTimer = new Timer { Interval = 300 };
					_pauseTimer.Tick += TimerElapsed;
					_pauseTimer.Start();
				}
			}
		}

		private void TimerElapsed(object objTimer, EventArgs e)
		{
			// After the first visible tick the timer is stopped and dropped, so the fetch runs
			// only once.
			if (this.Visible)
			{
				_pauseTimer.Stop();
				FillDbList_Deferred();

				_pauseTimer = null;
			}
		}

		private void FillDbList_Deferred()
		{
			Cursor.Current = Cursors.WaitCursor;
			// The modal wait form performs the fetch; its ErrorCode, ServerDbNames and ServerInfo
			// carry the results back.
			var pwForm = new PleaseWaitForm(_serverInfo, PleaseWaitMode.GetDatabaseNames, true, false);
			pwForm.Param = true;
			pwForm.ShowDialog(this);
			// The list is cleared even on failure, so a failed fetch leaves it empty and the next
			// visit to the page fetches again.
			listViewDatabases.Items.Clear();
			if (pwForm.ErrorCode != SmError.Success)
			{
				if (!string.IsNullOrEmpty(pwForm.ErrorDescription))
				{
					RadMessageBox.Show(this, pwForm.ErrorDescription, strings.WarningWord, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
				}
			}
			else
			{
				if (pwForm.ServerDbNames != null)
				{
					foreach (string s in pwForm.ServerDbNames)
					{
						var li = new ListViewDataItem(s);
						// Names already in the policy start checked, and their existing
						// MPDatabaseInfo becomes the item's Tag so its settings survive; the
						// lookup ignores case.
						li.CheckState = IsDatabaseIncludeInPolicy(s) != null ? Sync.Enumerations.ToggleState.On : Sync.Enumerations.ToggleState.Off;
						li.Tag = IsDatabaseIncludeInPolicy(s);
						listViewDatabases.Items.Add(li);
					}
				}
				if (pwForm.ServerInfo != null)
				{
					_serverInfo = pwForm.ServerInfo;
				}
			}
			// Runs on success and failure alike; after a failure the empty list leaves the policy
			// with no databases and Next disabled.
			SetDbSelectionPageControls();
		}

		/// <summary>
		/// Returns the first policy database whose name matches ignoring case, or null when none
		/// matches or the policy has no databases.
		/// </summary>
		private MPDatabaseInfo IsDatabaseIncludeInPolicy(string dbName)
		{
			MPDatabaseInfo mpd = null;
			if (_maintenancePolicyInfo.DataBaseArray != null)
			{
				foreach (MPDatabaseInfo d in _maintenancePolicyInfo.DataBaseArray)
				{
					if (d.Name.Equals(dbName, StringComparison.InvariantCultureIgnoreCase))
					{
						mpd = d;
						break;
					}
				}
			}
			return mpd;
		}

		private void listViewDatabases_ItemCheckedChanged(object sender, ListViewItemEventArgs e)
		{
			SetDbSelectionPageControls();
		}

		/// <summary>
		/// Replaces the policy's DataBaseArray with the checked items in list order. A newly
		/// checked name gets a new MPDatabaseInfo tied to the policy id with no copying ids, stored
		/// in the item's Tag so unchecking and rechecking reuses it. For example, 3 of 10 checked
		/// formats the label with 3 and 10 and enables Next; none checked disables Next.
		/// </summary>
		private void SetDbSelectionPageControls()
		{
			int checkedItemsCount = 0;
			var mpDbList = new List<MPDatabaseInfo>();
			SelectedDbList = new List<string>();
			foreach (ListViewDataItem lvi in listViewDatabases.Items)
			{
				if (lvi.CheckState == Sync.Enumerations.ToggleState.On)
				{
					var mpd = lvi.Tag as MPDatabaseInfo;
					if (mpd == null)
					{
						mpd = new MPDatabaseInfo
						{
							MaintenancePolicyID = _maintenancePolicyInfo.Id,
							Name = lvi.Text,
							BackupCopyingParamsIds = string.Empty
						};
						lvi.Tag = mpd;
					}
					mpDbList.Add(mpd);

					SelectedDbList.Add(lvi.Text);
					checkedItemsCount++;
				}
			}
			if (checkedItemsCount == 0)
			{
				lblSelectedText.Text = strings.MP_WizardForm_NoDbsSelected;
				radWizard.NextButton.Enabled = false;
			}
			else
			{
				lblSelectedText.Text = String.Format(strings.MP_WizardForm_DbsCountChecked, checkedItemsCount, listViewDatabases.Items.Count);
				radWizard.NextButton.Enabled = true;
			}
			_maintenancePolicyInfo.DataBaseArray = mpDbList.ToArray();
			btnDeselectAllDatabases.Enabled = btnSelectAllDatabases.Enabled = listViewDatabases.Items.Count > 0;

			// In ChangeDatabases mode, this page is the last step: Next and Back are hidden and
			// Finish is shown.
			if (_wizardMode == EMPWizardMode.ChangeDatabases)
			{
				radWizard.NextButton.Visibility =
					radWizard.BackButton.Visibility = Telerik.WinControls.ElementVisibility.Hidden;
				radWizard.FinishButton.Visibility =  Telerik.WinControls.ElementVisibility.Visible;
			}
		}

		private void btnSelectAllDatabases_Click(object sender, EventArgs e)
		{
			SelectAllDatabases(true);
		}

		private void btnDeselectAllDatabases_Click(object sender, EventArgs e)
		{
			SelectAllDatabases(false);
		}

		private void SelectAllDatabases(bool select)
		{
			foreach (ListViewDataItem lvi in listViewDatabases.Items)
			{
				lvi.CheckState = select ? Sync.Enumerations.ToggleState.On : Sync.Enumerations.ToggleState.Off;
			}
			// The counts and DataBaseArray are refreshed once after all check states have been
			// set.
			SetDbSelectionPageControls();
		}

		#endregion

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// Each direct child control is disposed, then the designer container;
				// panelTemplateSelection is also disposed explicitly.
				foreach (Control c in Controls)
				{
					c.Dispose();
				}

				if (components != null)
				{
					components.Dispose();
				}

				panelTemplateSelection.Dispose();
			}
			base.Dispose(disposing);
		}

		#region General Info Page
		/// <summary>
		/// Loads name and comment, enables Next only for a non-blank name, and disables a visible
		/// Finish so the user cannot finish from this page.
		/// </summary>
		private void onGeneralInfoPageSelected()
		{
			UpdateGeneralInfoPage(false);
			DisableNextButtonIfNeeded();
			if (radWizard.FinishButton.Visibility == Telerik.WinControls.ElementVisibility.Visible)
			{
				radWizard.FinishButton.Enabled = false;
			}
			
		}

		private void onGeneralInfoPageUnselected()
		{
			UpdateGeneralInfoPage(true);
		}

		private void UpdateGeneralInfoPage(bool fromControls)
		{
			if (fromControls)
			{
				_maintenancePolicyInfo.Name = tbPolicyName.Text;
				_maintenancePolicyInfo.Comment = tbPolicyComment.Text;
			}
			else
			{
				tbPolicyName.Text = _maintenancePolicyInfo.Name;
				tbPolicyComment.Text = _maintenancePolicyInfo.Comment;
			}
		}

		private void tbPolicyName_TextChanged(object sender, EventArgs e)
		{
			DisableNextButtonIfNeeded();
		}

		/// <summary>
		/// A whitespace-only name counts as empty.
		/// </summary>
		private void DisableNextButtonIfNeeded()
		{
			radWizard.NextButton.Enabled = tbPolicyName.Text.Trim().Length > 0;
		}
		#endregion

		// Save data/changes to the database
		private bool SaveMaintenancePolicyToDB()
		{
			// In create modes the policy is added only while its Id is 0, so a second Finish after
			// a successful add does not add it again; edit modes update. Scenarios are saved only
			// after the policy succeeds, and the count-changed event is raised only when both
			// succeed.
			bool isSaved = true;

			if (IsPolicyCreating())
			{
				if (_maintenancePolicyInfo.Id == 0)
				{
					isSaved = SavePolicyInternal();
				}
			}
			else
			{
				isSaved = UpdatePolicy();
			}
			if (isSaved)
			{
				isSaved = SaveScenarions();
			}

			if (isSaved)
			{
				SelnorenEventsRedirector.Instance.PoliciesCountChanged(_maintenancePolicyInfo.Id, false);
			}

			return isSaved;
		}

		private bool SavePolicyInternal()
		{
			bool isSaved = true;
			int newMpId;
			// The server returns the new id, which is written into the policy before the copying
			// settings are saved; if saving them succeeds, the policy is updated again.
			SmError addMPResult = Singleton<ServerWrapper>.Instance.Server.AddMaintenancePolicy(out newMpId, _maintenancePolicyInfo);
			if (addMPResult != SmError.Success)
			{
				isSaved = false;
			}
			else
			{
				_maintenancePolicyInfo.Id = newMpId;
				if (_backupCopyingSettingsForm != null)
				{
					if (_backupCopyingSettingsForm.SaveChanges())
					{
						Singleton<ServerWrapper>.Instance.Server.UpdateMaintenancePolicy(_maintenancePolicyInfo);
					}
				}
			}
			return isSaved;
		}

		private bool UpdatePolicy()
		{
			// The copying settings are saved before the policy update; the result depends only on
			// the update call.
			if (_backupCopyingSettingsForm != null)
			{
				_backupCopyingSettingsForm.SaveChanges();
			}
			SmError updateResult = Singleton<ServerWrapper>.Instance.Server.UpdateMaintenancePolicy(_maintenancePolicyInfo);
			return updateResult == SmError.Success;
		}

		/// <summary>
		/// Returns true for an empty grid. A row's Tag is either a ScenarioPropsForm edited in this
		/// session or the ScenarioInfo loaded from the server, whose tasks and schedule are fetched
		/// again. The first failure stops the loop, and rows saved before it stay saved.
		/// </summary>
		private bool SaveScenarions()
		{
			bool isSaved = true;
			foreach (GridViewRowInfo row in gridPolicyScenarios.Rows)
			{
				ScenarioInfo scenarioInfo = null;
				ScenarioTasksInfo[] tasks = null;
				ScheduleInfo sInfo = null;
				ScenarioPropsForm.ScenarioPropsForm selnorenRetrievedScenario = row.Tag as ScenarioPropsForm.ScenarioPropsForm;
				if (selnorenRetrievedScenario == null)
				{
					scenarioInfo = row.Tag as ScenarioInfo;
					isSaved = GetTasksAndScheduleInfo(scenarioInfo.Id, out tasks, out sInfo);
				}
				else
				{
					scenarioInfo = selnorenRetrievedScenario.ScenarioInfo;
					tasks = selnorenRetrievedScenario.ScenarioTasks.ToArray();
					sInfo = selnorenRetrievedScenario.GetScheduleInfo();
				}
				if (!isSaved)
				{
					break;
				}
				// When creating, scenarios come from the template, so the Id is reset to 0 and the
				// scenario is attached to the new policy. This makes the server add a copy rather
				// than overwrite the template's scenario. A scenario that an earlier Finish already
				// added to this policy keeps its Id, so it is updated, not added again.
				if (IsPolicyCreating() && scenarioInfo.MaintenancePolicyId != _maintenancePolicyInfo.Id)
				{
					scenarioInfo.Id = 0;
					scenarioInfo.MaintenancePolicyId = _maintenancePolicyInfo.Id;
				}
				// Saved tasks lose their predefined mark, and backup-copying tasks are switched on
				// when the policy needs them.
				ResetPredefinedFlag(tasks);

				SMUtils.ActivateAllBackupCopyingTaskIfNeeded(_maintenancePolicyInfo, tasks);

				// scenarioInfo is passed by ref, so the server's stored version, including a new
				// Id, replaces the local one.
				SmError updScenarioResult = Singleton<ServerWrapper>.Instance.Server.UpdateScenarioInfo(ref scenarioInfo, tasks, sInfo);
				if (updScenarioResult != SmError.Success)
				{
					isSaved = false;
					break;
				}
				// The row now stands for the stored scenario, which a later Finish reloads.
				row.Tag = scenarioInfo;
			}
			return isSaved;
		}

		/// <summary>
		/// Succeeds only if both the task fetch and the schedule fetch succeed; in create modes a
		/// fetched schedule is switched on.
		/// </summary>
		private bool GetTasksAndScheduleInfo(int scenarioId, out ScenarioTasksInfo[] tasks, out ScheduleInfo scheduleInfo)
		{
			bool success = false;
			scheduleInfo = null;
			SmError err = Singleton<ServerWrapper>.Instance.Server.GetScenarioTasks(out tasks, scenarioId, false);
			if (err == SmError.Success)
			{
				err = Singleton<ServerWrapper>.Instance.Server.GetScheduleInfo(out scheduleInfo, scenarioId, ScheduleObjectType.Scenario);
				if (scheduleInfo != null && IsPolicyCreating())
				{
					scheduleInfo.Enabled = true;
				}
				success = (err == SmError.Success);
			}
			return success;
		}

		private static void ResetPredefinedFlag(IEnumerable<ScenarioTasksInfo> tasks)
		{
			// Sets IsPredefined to false on each task.
			tasks.ToList().ForEach(task => task.IsPredefined = false);
		}

		#region Scenarios Page
		private void panelScenarios_VisibleChanged(object sender, EventArgs e)
		{
			// Hiding the panel calls the write-back path, which does nothing (see the note in
			// UpdatePanelScenariosData).
			if (!(panelScenarios.Visible))
			{
				UpdatePanelScenariosData(true);
			}
		}

		private void onScenariosPageSelected()
		{
			UpdatePanelScenariosData(false);
			FillScenariosList();

			// A policy with ServerId 0, as the templates fetched with server id 0 have, gets Id 0
			// and this server's id, so Finish adds a new policy rather than changing the template.
			// FillScenariosList has already run with the template's Id, so the template's
			// scenarios are loaded.
			if ((_maintenancePolicyInfo.ServerId == 0) && _maintenancePolicyInfo.ServerId != null)
			{
				_maintenancePolicyInfo.Id = 0;
				_maintenancePolicyInfo.ServerId = _serverInfo.Id;
			}
		}

		private void UpdatePanelScenariosData(bool fromControls)
		{
			if (_maintenancePolicyInfo != null)
			{
				if (fromControls)
				{
					// Nothing to do: cann't trust local data - it could be modified in one of scenario forms reretrieved data from server (process independently) 
				}
				else
				{
					// The tooltip repeats the database list, which may be too long for the label.
					lblDatabases.Text = _maintenancePolicyInfo.GetMPDatabasesNamesAsString();
					lblDatabases.LabelElement.ToolTipText = lblDatabases.Text;
				}
			}
		}

		private void FillScenariosList()
		{
			// Scenarios load only into an empty grid, which MaintenancePolicyTemplChanged clears
			// after a template change. A policy with Id 0 is not queried, so the grid stays empty
			// and the count shows 0.
			if (gridPolicyScenarios.Rows.Count == 0)
			{
				ScenarioInfo[] scenarios = null;
				SmError res = SmError.Success;
				if (_maintenancePolicyInfo.Id > 0)
				{
					res = Singleton<ServerWrapper>.Instance.Server.GetScenarioList(out scenarios, _maintenancePolicyInfo.Id);
				}
				if (res != SmError.Success)
				{
					RadMessageBox.Show(this, strings.MP_WizardGetScenariosError, strings.ErrorWord, MessageBoxButtons.OK, RadMessageIcon.Error);
				}
				else
				{
					// Removing before adding keeps a single subscription however often the grid is
					// filled.
					gridPolicyScenarios.CellClick -= scenarioEditClicked;
					gridPolicyScenarios.CellClick += scenarioEditClicked;
					if (scenarios != null)
					{
						string scheduleDescription;
						string scenarioLineText;
						int iNewRow;
						foreach (ScenarioInfo si in scenarios)
						{
							// Each row holds the name plus its schedule text, a fixed tasks label
							// in the edit column, and the ScenarioInfo as Tag.
							scheduleDescription = GetScenarioScheduleDescription(si.Id);
							scenarioLineText = FormScenarioLineText(si.Name, scheduleDescription);
							iNewRow = gridPolicyScenarios.Rows.Add(new object[] { scenarioLineText, strings.MP_WizardScenarioTasksWord });
							gridPolicyScenarios.Rows[iNewRow].Tag = si;
						}
					}
					lblScenariosCount.Text = gridPolicyScenarios.Rows.Count.ToString();
				}
			}
		}

		private string GetScenarioScheduleDescription(int scenarioId)
		{
			string scheduleDescription = null;
			ScheduleInfo scheduleInfo = null;
			// The call's error code is not checked; a null schedule leaves the description null.
			Singleton<ServerWrapper>.Instance.Server.GetScheduleInfo(out scheduleInfo, scenarioId, ScriptManagerServer.ScheduleObjectType.Scenario);
			if (scheduleInfo != null)
			{
				scheduleDescription = scheduleInfo.HumanDescription_Loc;
			}

			// Условия по отображению расписания в wizard. 
			// Так как, допускается к исполнению сценарии с выключенным расписанием
			bool isShowScheduleCondition = (!String.IsNullOrEmpty(scheduleDescription)
											||
											((scheduleInfo != null) && (scheduleInfo.Enabled || IsPolicyCreating()))
											);

			// A blank description is replaced by null unless a schedule exists and is enabled or
			// the policy is being created.
			if (!isShowScheduleCondition)
				scheduleDescription = null;

			return scheduleDescription;
		}

		private void scenarioEditClicked(object sender, GridViewCellEventArgs e)
		{
			// Column 1 is the tasks column that opens the scenario editor; clicks elsewhere are
			// ignored.
			if (e.ColumnIndex == 1)	// Scenario edit
			{
				var clickedDialog = e.Row.Tag as ScenarioPropsForm.ScenarioPropsForm;
				if (clickedDialog == null)
				{
					// When there's no forms for scenario, create a new in Edit mode
					var clickedScenarioInfo = e.Row.Tag as ScenarioInfo;
					// The first edit builds a ScenarioPropsForm from the row's ScenarioInfo; after
					// OK the form replaces the Tag, so later clicks reopen it with the earlier
					// edits and SaveScenarions takes the data from it. A cancelled new form is
					// dropped.
					clickedDialog = new ScenarioPropsForm.ScenarioPropsForm(_serverInfo, _maintenancePolicyInfo, false,
																			clickedScenarioInfo, true, IsPolicyCreating(), true, false);
				}

				DialogResult res = clickedDialog.ShowDialog(this);
				if (res == DialogResult.OK)
				{
					e.Row.Cells[0].Value = FormScenarioLineText(clickedDialog.ScenarioInfo.Name, clickedDialog.GetScheduleDescription());
					e.Row.Tag = clickedDialog;
				}
			}

		}

		/// <summary>
		/// A null or empty schedule shows the localized "disabled" text; the result is the scenario
		/// name, a newline, then the localized schedule word, a colon and the description.
		/// </summary>
		private string FormScenarioLineText(string scenarioName, string scheduleDescription)
		{
			string result = scenarioName;
			if (String.IsNullOrEmpty(scheduleDescription))
			{
				scheduleDescription = strings.MP_Wizard_ScenarioScheduleDisabled;
			}

			if (scheduleDescription != null && scheduleDescription.Trim().Length > 0)
			{
				result = result + "\n" + strings.ScheduleWord + ": " + scheduleDescription;
			}

			return result;
		}
		#endregion

		#region Template Selection Page
		private void panelTemplateSelection_VisibleChanged(object sender, EventArgs e)
		{
			// Showing the panel refills the grid and subscribes its handlers; hiding unsubscribes
			// them, so each visible period has one subscription.
			if (panelTemplateSelection.Visible)
			{
				FillTemplateGridView();
				gridTemplates.GridViewElement.DrawBorder = false;
			}
			else
			{
				gridTemplates.CellClick -= cellClicked;
				gridTemplates.ValueChanging -= PropertyChangingEventHandlerEx;
			}
		}

		private void FillTemplateGridView()
		{
			//Clear grid, subscribe and refill
			gridTemplates.Rows.Clear();
			gridTemplates.CellClick += cellClicked;
			gridTemplates.ValueChanging += PropertyChangingEventHandlerEx;

			MaintenancePolicyInfo[] policies;
			// Policies listed for server id 0 are used as templates. On SQL Server 2000 (Version 8
			// or lower) OLA templates are skipped; each shown template is marked active and stored
			// in its row's Tag.
			SmError res = Singleton<ServerWrapper>.Instance.Server.GetMaintenancePolicyList(out policies, 0);

			if (res != SmError.Success)
			{
				RadMessageBox.Show(this, strings.MP_Wizard_CantGetPoliciesTempl, strings.ErrorWord, MessageBoxButtons.OK, RadMessageIcon.Error);
			}
			else
			{
				for (int i = 0; i < policies.Length; i++)
				{
					MaintenancePolicyInfo maintenancePolicyInfo = policies[i];
					// On SQL Server 2000 there is no OLA templates
					if (_serverInfo.Version > 8 || maintenancePolicyInfo.TemplateType != MaintenancePolicyInfo.ETemplateType.Ola)
					{
						maintenancePolicyInfo.IsActive = true;
						gridTemplates.Rows.Add(new object[] { false, maintenancePolicyInfo.WizardDescription, strings.DetailsWord });
						gridTemplates.Rows[gridTemplates.Rows.Count - 1].Tag = maintenancePolicyInfo;
					}
				}
				// The last row stands for an empty policy: its Tag is null and its details text is
				// empty, so clicking it creates a new policy instead of opening help.
				gridTemplates.Rows.Add(new object[] { false, strings.MP_WizardCreateEmpty_MaintPolicy + "\n" + "     ", "" });
			}
			if (_maintenancePolicyInfo == null)
			{
				// With no policy yet, the first row's template becomes the default, matching
				// _selectedIndex 0. With no template row (the list failed or held none) the empty
				// policy is the default, as a click on the empty template's row makes it.
				_maintenancePolicyInfo = gridTemplates.Rows.Count > 0 ? (MaintenancePolicyInfo)gridTemplates.Rows[0].Tag : null;
				if (_maintenancePolicyInfo == null)
				{
					CreateEmptyMaintenancePolicy();
				}
				SetInitialFileldsForPolicy();
			}
			// Re-checks the row last chosen (_selectedIndex) and scrolls to the top of the grid.
			if (gridTemplates.Rows.Count > 0)
			{
				gridTemplates.Rows[_selectedIndex].Cells[0].Value = true;
				gridTemplates.TableElement.ScrollToRow(gridTemplates.Rows[0]);
			}
		}

		/// <summary>
		/// Cancels edits that come from the checkbox editor, so the user cannot toggle a check
		/// directly; cellClicked sets the checks so only one row stays checked, like a radio
		/// button.
		/// </summary>
		public void PropertyChangingEventHandlerEx(object sender, ValueChangingEventArgs e)
		{
			//Cancel the edit on disable of checkboxes cell(because we need stupid radio button)
			e.Cancel = !(sender as Sync.UI.RadCheckBoxEditor == null);
		}

		/// <summary>
		/// Index of the template row picked last; FillTemplateGridView re-checks it after
		/// refilling.
		/// </summary>
		int _selectedIndex = 0;
		private void cellClicked(object sender, GridViewCellEventArgs e)
		{
			// A click on a non-empty details cell opens that template's help; any other click,
			// including the empty row's details cell, selects the row.
			if (e.ColumnIndex == 2 && e.Value.ToString().Length > 0) // 2 - detals column
			{
				MaintenancePolicyInfo templInfo = (MaintenancePolicyInfo)e.Row.Tag;
				ShowTemplateHelp(templInfo.Id);
			}
			else
			{
				_selectedIndex = e.RowIndex;
				var mpInfoToSelect = (MaintenancePolicyInfo)e.Row.Tag;
				// Picking a different template carries the user's backup path and copy flag over
				// to it; a null Tag builds an empty policy. The backup page is then marked for
				// reload and the scenario grid is cleared.
				if (mpInfoToSelect != _maintenancePolicyInfo)
				{
					string backupPath = null;
					bool? copyBakFiles = null;
					if (_maintenancePolicyInfo != null)
					{
						backupPath = _maintenancePolicyInfo.BackupPath;
						copyBakFiles = _maintenancePolicyInfo.CopyBakFiles;
					}
					_maintenancePolicyInfo = mpInfoToSelect;
					if (_maintenancePolicyInfo == null)
					{
						CreateEmptyMaintenancePolicy();
					}
					else
					{
						FromEmptyTemplate = false;
					}
					_maintenancePolicyInfo.BackupPath = backupPath;
					_maintenancePolicyInfo.CopyBakFiles = copyBakFiles;
					SetInitialFileldsForPolicy();
					MaintenancePolicyTemplChanged();
				}
				// After the edit ends, unchecked rows are cleared and the clicked row checked, so
				// exactly one row ends up checked.
				gridTemplates.EndEdit();
				if (!Convert.ToBoolean(e.Row.Cells[0].Value))
				{
					UncheckCheckedRow();
					e.Row.Cells[0].Value = true;
				}
			}
		}

		private void SetInitialFileldsForPolicy()
		{
			// A newly chosen template starts with subfolders and the restoration plan off;
			// SetSubFoldersTemplate_And_XmlRestorationPlanFileName turns subfolders back on in Add
			// mode.
			_maintenancePolicyInfo.NeedCreateSubfolder = false;
			_maintenancePolicyInfo.NeedCreateRestorationPlan = false;
		}

		private void UncheckCheckedRow()
		{
			foreach (GridViewRowInfo row in gridTemplates.Rows)
			{
				if (Convert.ToBoolean(row.Cells[0].Value))
				{
					row.Cells[0].Value = false;
				}
			}
		}

		private void gridTemplates_CellFormatting(object sender, Sync.UI.CellFormattingEventArgs e)
		{
			// Removes cell borders and the current cell's fill, and pads each cell on its left and
			// top.
			e.CellElement.DrawBorder = false;
			if (e.CellElement.IsCurrent)
			{
				e.CellElement.DrawFill = false;
			}

			e.CellElement.Margin = new System.Windows.Forms.Padding(5, 5, 0, 0);
		}
		#endregion
		void CreateEmptyMaintenancePolicy()
		{
			// An empty policy for this server: weekly full backups kept for 2 weeks, full recovery
			// model, active; it also sets FromEmptyTemplate, which changes the page routing.
			_maintenancePolicyInfo = new MaintenancePolicyInfo();
			_maintenancePolicyInfo.ServerId = _serverInfo.Id;
			_maintenancePolicyInfo.FullBackupStrategy = FBS_WEEKLY;
			_maintenancePolicyInfo.UnitMeasureOfPeriod = UM_WEEKLY;
			_maintenancePolicyInfo.PeriodOfStorage = 2;
			_maintenancePolicyInfo.RecoveryModelTemplate = SelnorenRecoveryModel.Full;
			_maintenancePolicyInfo.IsActive = true;
			_maintenancePolicyInfo.ForStandaloneSelnorenJobs = false;
			FromEmptyTemplate = true;
		}

		private string GetDafaultRestorationPlanName()
		{
			// For server "SRV\INST" with stored policy ids 3 and 7, Add mode gives
			// "RestorationPlan8_SRV$INST.xml" (largest id plus one); edit modes use the policy's
			// own id; with no policies the id is left out.
			var restorationSuffix = String.Format("{0}_{1}.xml", "RestorationPlan", _serverInfo.Name);
			MaintenancePolicyInfo[] policies;
			Singleton<ServerWrapper>.Instance.Server.GetMaintenancePolicyList(out policies, _serverInfo.Id);
			string policyId = String.Empty;
			if (policies != null && policies.Length > 0)
			{
				if (_wizardMode == EMPWizardMode.AddPolicy || _wizardMode == 0)
				{
					int maxPolicyId = policies.Select(policy => policy.Id).Max() + 1;
					policyId = maxPolicyId.ToString();
				}
				else
				{
					policyId = _maintenancePolicyInfo.Id.ToString(CultureInfo.InvariantCulture);
				}
				restorationSuffix = String.Format("{0}{1}_{2}.xml", "RestorationPlan", policyId, _serverInfo.Name);
			}
			// Backslashes, as in instance names, become "$" so the name works as a file name.
			restorationSuffix = restorationSuffix.Replace(@"\", "$");
			return restorationSuffix;
		}

		private static string GetDefaultSubfolderTemplate()
		{
			// Gives "%instance%\%database%\%backuptype%".
			return String.Format(@"{0}\{1}\{2}", "%instance%", "%database%", "%backuptype%");
		}

		private void MaintenancePolicyTemplChanged()
		{
			// Makes the next visit to the backup page reload its controls, and empties the
			// scenario grid so the new template's scenarios are loaded.
			_backupPageChangeableParamsInitialized = false;
			gridPolicyScenarios.Rows.Clear();
		}
	}
}
