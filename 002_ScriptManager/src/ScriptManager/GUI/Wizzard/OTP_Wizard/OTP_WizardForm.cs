/*
 * Runs a modal two-page wizard that prepares a server for a maintenance policy, with up to four
 * one-time procedures: installing Ola scripts, changing database recovery models, creating full
 * backups and resetting the AutoClose property. On the first page the layout code shows one
 * checkbox group per needed procedure and packs the visible groups upward; the backup and
 * AutoClose groups let the user pick databases in child forms. Moving to the second page builds an
 * ordered procedure list, and ApplyNextStep starts its head. Each procedure runs server calls on
 * one BackgroundWorker, one database per run. Its completion handler either restarts the worker
 * for the next database or calls ApplyNextStep again. _applyingProcedure and _curDatabaseNumber
 * tell DoWork and the completion handler which call to make and for which database, so they must
 * be set before every RunWorkerAsync.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManager.GUI.Wizzard.MaintenancePoliciesWizzard;
using OlaScriptsManager = ScriptManagerServer.Core.ScriptManagerServerCore.OlaScriptsManager;
using ScriptManagerServer.Core.ScriptManagerServerCore;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using SmError = ScriptManagerServer.SmError;
using SelnorenRecoveryModel = ScriptManagerServer.SelnorenRecoveryModel;
using BackupCompressionFlag = ScriptManagerServer.BackupCompressionFlag;

namespace ScriptManager.GUI.Wizzard.OTP_Wizard
{
    /// <summary>
    /// One instance serves one ShowDialog call. The result dictionaries and the selection forms
    /// live as long as the form, so when the user goes Back after a cancel, databases already
    /// backed up are left out of the next run.
    /// </summary>
    public class OTP_WizardForm : RadForm
    {
        
        #region Constants

        // Status icon indexes
        private const int IMAGE_INDEX_INPROGRESS = 0;
        /// <summary>
        /// These indexes must match the key order set on imageListStatuses in InitializeComponent:
        /// 1 is ok16.png, 2 is stop16.png and 3 is warning16.png. The running state uses the
        /// animated progress resource instead of an image from the list.
        /// </summary>
        private const int IMAGE_INDEX_OK = 1;
        private const int IMAGE_INDEX_ERROR = 2;
        private const int IMAGE_INDEX_WARNING = 3;

        /// <summary>
        /// Vertical step in pixels. It is added below a group packed upward on the first page and
        /// between status rows that do not keep their designer position on the second page.
        /// </summary>
        private const int HEIGHT_BEETWEAN_CONTROLS = 25;
        #endregion // Constants

        #region Variables
        // Messages from the server got while applying OLA scripts
         
        private List<OutputMessageInfo> _olaScriptsInstallLog;

        // Current performing procedure; 
        private ApplyingProcedure _applyingProcedure;

        // Was any error, while preforming last policy procedure?
        private SmError _errorCode; 

        // Current applying procedure's started database number(backup creation or recovery model)
        private int _curDatabaseNumber;

        // Procedures for applying with their procedures
        private List<ProcedureInfo> _applyingProcedures;

        // Server which should recive maintenance policy procedures
        private readonly ServerInfo _serverInfo; 
        
        // Maintenance policy information
        private readonly MaintenancePolicyInfo _maintenancePolicyInfo;

        // Information about all databasess with theirs sizes
        private readonly List<ScriptManagerServer.Core.SQLServerHelper.DbServerSizeInfo> _mpDbInfoList ;

        // What maintenance policy procedures we shoud start
        private readonly PerformOneTimeProceduresInfo2 _performOneTimeProceduresInfo;

        // {DatabaseName, Messages} from the server while creating backup 
        private Dictionary<string, List<OutputMessageInfo>> _dictOfDbWithCreatedBackupCopy;

        //  {DatabaseName, Date} You can safe last backup creation date for showing in form. (When "green icon, all databse was backuped") link opens window with date of last backup creation.
        private Dictionary<string, DateTime> _dictBackupCreationDate; 
        
        // list of {databases, log messages}, recived from the server after full backup creation
        private Dictionary<string, OutputMessageInfo[]> _dictBackupServerMessages;
        
       
        // Was there any exception while creating backup copies
        private bool _fullBackupCreationError;
        
        // Was there any exception while changing recovery model 
        private bool _changeRecoveryModelError;
        
        // Was there any exception while resetting auto close property 
        private bool _resetAutoSavePropsError;

        // {DatabaseName, Messages} recived from the server while applying recovery model changing 
        private Dictionary<string, OutputMessageInfo[]> _dictRecoveryModelApplyServerMessages;

        // {DatabaseName, Messages} recived from the server while reseting AutoClose property;
        private Dictionary<string, OutputMessageInfo[]> _dictResetAutoSavePropServerMessages;
        
        /// <summary>
        /// Set by the Next and Previous handlers. onApplyProcPageSelected starts the procedures
        /// only when the apply page was reached through Next.
        /// </summary>
        private bool _lastClickOnNext;
        /// <summary>
        /// FormClosing reads this to decide whether closing is allowed, needs a warning, or must be
        /// refused. ApplyNextStep reads it to stop after a cancel.
        /// </summary>
        private WizardState _wizardState;


        // Form. Lets user select data bases for which full backup copy will be created
        private SelectDbForFullBackupCopyForm _selectedDbForBackupForm;
        // Form. Lets user select data bases for which AutoClose property will be reset
        private SelectDbForResetAutoClosePropForm _selectedDbForRACPForm;

        // While settin up form I can't fire any event, because this event hendler expect that controls are already set up. This variable is similar to IsLoading.
        private bool _isInitializing;

        // Databses selected count for Backup creation 
        private int _dbSelectedCount;


        // All databasesDb which need to be backuped 
        private string[] _arrDbForBackup;

        // Databases that need to be changed to other recovery model
        private string[] _arrDatabasesForRecoveryNodelChanging;

        /// <summary>
        /// Snapshot of the AutoClose target names, taken when that procedure starts. DoWork and the
        /// completion handler index it with _curDatabaseNumber.
        /// </summary>
        private string[] _arrDatabasesForRACP;

        #region Form size calculation

        /// <summary>
        /// Layout cursor for the first page. Zero means no hidden group has freed a slot yet. Any
        /// other value is the Y where the next visible group is moved.
        /// </summary>
        private int _currentControlY;
#endregion
        #endregion // Variables

        #region Designer variables

        /// <summary>
        /// Owns imageListStatuses and is disposed in Dispose.
        /// </summary>
        private IContainer components;
        private RadWizard radWizard;
        private WizardCompletionPage wizardCompletionPage;
        private Panel panel3;
        private Panel panel2;
        private WizardPage wizardPageSelectProc;
        private RadCheckBox cbSetupRecoveryModel;
        private RadLabel lblSelectedDatabasesForBackup;
        private RadLabel lblSelectedDbsText;
        private LinkLabel linkDbForBackupCount;
        private RadCheckBox cbCreateFullBackupCopy;
        private RadLabel lblFullBackupCopyPageIntro;
        private Panel panel4;
        private WizardPage wizardPageApplyProc;
        private LinkLabel linkOlaProceduresInstalling;
        private PictureBox imgOlaProceduresInstalling;
        private RadLabel lblOlaProceduresInstalling;
        private LinkLabel linkRecoveryModel;
        /// <summary>
        /// Has two roles, chosen by its text. While it reads CancelWord it cancels the backup run;
        /// once the run ends it reads LogWord and opens the backup message log.
        /// </summary>
        private LinkLabel linkCancel;
        private PictureBox imgFullBackupCreation;
        private PictureBox imgSetupRecoveryModel;
        private RadLabel lblFullBackupCopyCreation;
        private RadLabel lblPolicyModelCreationStatus;
        private RadLabel lblFinishText2;
        private PictureBox finishImage2;
        private PictureBox finishImage;
        private RadLabel lblFinishText;
        private RadLabel radLabel14;
        /// <summary>
        /// One worker serves every procedure and every database in turn. It is restarted only from
        /// a completion path or a Start method, because BackgroundWorker throws if RunWorkerAsync
        /// is called while it is still busy.
        /// </summary>
        private BackgroundWorker bgWorkerApplyPolicy;
        private ImageList imageListStatuses;
        private RadLabel lblFinishText3;
        private PictureBox finishImage3;
        private RadCheckBox cbInstallOlaProcedures;
        private RadLabel lblSelectedDatabasesForRACP;
        private RadLabel lblSelectedRACPsText;
        private LinkLabel linkDbForRACPCount;
        private RadCheckBox cbResetAutoCloseProps;
        private LinkLabel linkLogResetAutoCloseProp;
        private RadLabel lblResetAutoCloseProp;
        private PictureBox imgResetAutoCloseProp;
        private RadLabel radLabel12;

        #endregion // Designer variables

        #region Methods

        #region Static

        // Shows form if it's needed
        public static DialogResult ShowIfNeed(ServerInfo serverInfo, MaintenancePolicyInfo maintenancePolicyInfo, List<string> dbNames, bool checkOlaScripts)
        {
            // Servers with Version 8 or lower, and policies whose template is not Ola, never check
            // the Ola scripts, whatever the caller passed.
            if (serverInfo.Version <= 8 || maintenancePolicyInfo.TemplateType != MaintenancePolicyInfo.ETemplateType.Ola)
                checkOlaScripts = false;

            // Stays None when nothing needs doing, and then the form is never shown.
            DialogResult dialogResult = DialogResult.None;
            // A null result, or one without DatabasesInfo, skips the wizard and leaves the
            // policy's active state untouched.
            PerformOneTimeProceduresInfo caclulated = NeedPerformOneTimeProcedures.NeedPerform(serverInfo, dbNames, maintenancePolicyInfo, checkOlaScripts);
            if (caclulated != null && caclulated.DatabasesInfo != null)
            {
                // Turns an active policy off on the server before the wizard runs. The flag is
                // true only if the policy was active and the server accepted the change.
                bool needActivate = NeedActivateDeactivatePolicy(maintenancePolicyInfo);
                using (var wizardForm = new OTP_WizardForm(serverInfo, maintenancePolicyInfo, caclulated.DatabasesInfo.ToList(), caclulated))
                {
                    dialogResult = wizardForm.ShowDialog(Program.MainForm); 
                }

                // Reactivation follows every dialog result, including Abort from a cancel, as long
                // as this method deactivated the policy earlier.
                if (needActivate)
                {
                    maintenancePolicyInfo.IsActive = true;
                    Singleton<ServerWrapper>.Instance.Server.UpdateMaintenancePolicy(maintenancePolicyInfo);
                }
            }

            return dialogResult;
        }

        /// <summary>
        /// Sets IsActive to false on the passed object before the server call, so the in-memory
        /// object stays inactive even when the update does not return Success.
        /// </summary>
        private static bool NeedActivateDeactivatePolicy(MaintenancePolicyInfo mpInfo)
        {
            bool bRet = false;
            if (mpInfo.IsActive)
            {
                mpInfo.IsActive = false;
                if (Singleton<ServerWrapper>.Instance.Server.UpdateMaintenancePolicy(mpInfo) == SmError.Success)
                    bRet = true;
            }

            return bRet;
        }

        #endregion // Static

        
        /// <param name="mpMpDbInfoList">Databases and server statistics about them</param>
        /// <param name="performOneTimeProceduresInfo">Object which cointanis information about which procedures should be applied</param>
        public OTP_WizardForm(ServerInfo serverInfo, MaintenancePolicyInfo maintenancePolicyInfo, List<ScriptManagerServer.Core.SQLServerHelper.DbServerSizeInfo> mpMpDbInfoList
                            , PerformOneTimeProceduresInfo performOneTimeProceduresInfo)
        {
            _serverInfo = serverInfo;
            _maintenancePolicyInfo = maintenancePolicyInfo;
            _mpDbInfoList = mpMpDbInfoList;
            // Later steps change this wrapper's flags (OlaProceduresAlreadyInstalled,
            // RecoveryModelAlreadyChanged, AutoClosePropAlreadyReseted). Those flags decide what a
            // rerun after Back skips.
            _performOneTimeProceduresInfo = new PerformOneTimeProceduresInfo2(performOneTimeProceduresInfo);
            InitializeComponent(); 
            // InitData sets control properties, so it has to run after InitializeComponent has
            // created the controls.
            InitData();
        }
        
        #region Wizard events

        /// <summary>
        /// Lays out the first page before the form first appears.
        /// </summary>
        private void OTP_WizardForm_Load(object sender, EventArgs e)
        {
            onProceduresPageSelected();
        }


        /// <summary>
        /// The first page is laid out again each time it becomes current. The apply page starts the
        /// procedures only when it was reached through Next.
        /// </summary>
        private void radWizard_SelectedPageChanged(object sender, SelectedPageChangedEventArgs e)
        {
            if (e.SelectedPage == wizardPageSelectProc)
                onProceduresPageSelected(); else if(e.SelectedPage == wizardPageApplyProc)
                    onApplyProcPageSelected();
        }

        private void radWizard_Next(object sender, WizardCancelEventArgs e)
        {
            // Runs before the page change, so onApplyProcPageSelected sees the direction of the
            // click that brought it there.
            _lastClickOnNext = true;
        }

        private void radWizard_Previous(object sender, WizardCancelEventArgs e)
        {
            _lastClickOnNext = false;
        }

        
        void radWizard_Finish(object sender, EventArgs e)
        {
            // Finish closes with OK. At that point _wizardState is Finished, so FormClosing adds
            // no checks.
            DialogResult = DialogResult.OK;
            Close();
        }

        void radWizard_Cancel(object sender, EventArgs e)
        {
            // Close goes through FormClosing, which can still keep the form open. If it does,
            // DialogResult is already set to Abort.
            DialogResult = DialogResult.Abort;
            Close();
        }

        
        /// <summary>
        /// On the first page or after a cancel, a pending backup need triggers a Yes/No warning,
        /// and any answer but Yes keeps the form open. While procedures run, closing is always
        /// refused. After Finished nothing is checked.
        /// </summary>
        void OTP_WizardForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (_wizardState == WizardState.Canceled || _wizardState == WizardState.FirstPage)
            {
                if (NeedShowWarningMessageOnCancel())
                {
                    // Button2 makes No the default answer, so pressing Enter keeps the wizard
                    // open.
                    var dialogRes = RadMessageBox.Show(this, strings.NeedCreateBackup_WarningMessage,
                                                       strings.WarningWord, MessageBoxButtons.YesNo, RadMessageIcon.Exclamation, MessageBoxDefaultButton.Button2);
                    e.Cancel = dialogRes != DialogResult.Yes;
                }
            }
            else if (_wizardState == WizardState.PerformingProcedures) // On page that we can't cancel
            {
                e.Cancel = true;
                RadMessageBox.Show(this, strings.OTP_Wizard_Warn_CancelPerforming, strings.WarningWord, MessageBoxButtons.OK, RadMessageIcon.Exclamation);
            }
        }

        #endregion // Wizard events


        #region Init data

        /// <summary>
        /// Runs once, from the constructor. The backup dictionary is reset, and the date dictionary
        /// is created only if missing, because both objects are later handed to the backup
        /// selection form.
        /// </summary>
        private void InitData()
        {
            if (_dictOfDbWithCreatedBackupCopy == null)
                _dictOfDbWithCreatedBackupCopy = new Dictionary<string, List<OutputMessageInfo>>();
            else
                _dictOfDbWithCreatedBackupCopy.Clear();

            if (_dictBackupCreationDate == null)
                _dictBackupCreationDate = new Dictionary<string, DateTime>();

            radWizard.HelpButton.Text = strings.HelpWord;
            
            _dictBackupServerMessages = new Dictionary<string, OutputMessageInfo[]>();
            _dictRecoveryModelApplyServerMessages = new Dictionary<string, OutputMessageInfo[]>();
            _dictResetAutoSavePropServerMessages = new Dictionary<string, OutputMessageInfo[]>();


            // The flag keeps the toggle handlers from opening database selection dialogs while the
            // checkboxes are cleared.
            _isInitializing = true;
            cbInstallOlaProcedures.Checked = cbSetupRecoveryModel.Checked = cbCreateFullBackupCopy.Checked = cbResetAutoCloseProps.Checked = false;
            _isInitializing = false;

        }
        #endregion

        #region Other Event Handlers

        private bool NeedShowWarningMessageOnCancel()
        {
            // The warning is needed when the policy switches databases to the Full recovery model.
            bool ret = _performOneTimeProceduresInfo.NeedChangeRecoveryModel && _maintenancePolicyInfo.RecoveryModelTemplate == SelnorenRecoveryModel.Full;

            if (!ret)
            {
                // It is also needed when any database reports NoBackupAfterRecoveryModelChanging
                // as the reason its last full backup is not current.
                if (_mpDbInfoList.Any(dbInfo => dbInfo.LastFullBackupInfo.ReasonType == ScriptManagerServer.Core.SQLServerHelper.NeedBackupReason.NoBackupAfterRecoveryModelChanging))
                    ret = true;
            }

            return ret;
        }

        private void radWizard_Help(object sender, EventArgs e)
        {
            ShowHelp();
        }

        #endregion // Other Event Handlers

        #region Screens

        
        /// <summary>
        /// Runs on load and on each return to the first page. Back is disabled because this is the
        /// first page. Finish is touched only once it has been made visible by an earlier finished
        /// run.
        /// </summary>
        private void onProceduresPageSelected()
        {
            radWizard.BackButton.Enabled = false;
            radWizard.NextButton.Enabled = true;
            if (radWizard.FinishButton.Visibility == ElementVisibility.Visible)
                radWizard.FinishButton.Enabled = false;

            _wizardState = WizardState.FirstPage;

            // Recomputes visibility, checked state and positions of every group, so states changed
            // by an earlier run, such as Ola scripts now installed, show up here.
            SetInitialControlsPos();
        }

        private void onApplyProcPageSelected()
        {
            // Coming back with Previous from a later page must not run the procedures again.
            if (_lastClickOnNext)
            {
                PrepareApplyingPolicy();
                ApplyNextStep();    
            }
        }

        // Locks wizard buttons, resets applying state and builds the list of procedures to perform
        private void PrepareApplyingPolicy()
        {
            // All navigation is locked while the procedures run. ApplyingProceduredFinished
            // unlocks Back and Cancel after a cancel, or shows Finish after success.
            radWizard.NextButton.Enabled = false;
            radWizard.BackButton.Enabled = false;
            radWizard.CancelButton.Enabled = false;
            _wizardState = WizardState.PerformingProcedures;
            _fullBackupCreationError = false;
            // The index is reset here, and the recovery model and AutoClose procedures rely on
            // that reset. The backup start method resets it again itself.
            _curDatabaseNumber = 0;
            // Stay means nothing has run yet, so the first ApplyNextStep call removes nothing from
            // the list.
            _applyingProcedure = ApplyingProcedure.Stay;
            // The step list reads the first-page checkboxes and selection forms, so it has to be
            // built while they still hold the user's choices.
            GenerateStepList();
            // Every status row starts disabled and hidden. Each Start method shows only its own
            // row, at the Y that GenerateStepList gave it.
            HideAllControlsFromApplyPage();
        }

        private void HideAllControlsFromApplyPage()
        {
            Control[] controls = new Control[]
                {
                    imgOlaProceduresInstalling, lblOlaProceduresInstalling, linkOlaProceduresInstalling,
                    imgSetupRecoveryModel, lblPolicyModelCreationStatus, linkRecoveryModel,
                    imgFullBackupCreation, lblFullBackupCopyCreation, linkCancel,
                    imgResetAutoCloseProp, lblResetAutoCloseProp, linkLogResetAutoCloseProp
                };
            SetControlsState(controls, true, false);
        }


        /// <summary>
        /// Checking the box with no databases selected opens the selection dialog right away.
        /// During layout _isInitializing stops this, because the code sets Checked itself there.
        /// </summary>
        private void cbCreateFullBackupCopy_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            linkDbForBackupCount.Enabled = lblSelectedDbsText.Enabled = lblSelectedDatabasesForBackup.Enabled = cbCreateFullBackupCopy.IsChecked;
            if (_dbSelectedCount == 0 && cbCreateFullBackupCopy.IsChecked && !_isInitializing)
            {
                linkDtabasesCount_LinkClicked(linkDbForBackupCount, null);
            }
            EnableDisableWizardButtons();
        }

        /// <summary>
        /// The selection form is created on first use and reused afterwards, so choices persist
        /// between openings. Once it exists, GetDatabasesForBackupArray takes its selection instead
        /// of the precomputed _arrDbForBackup.
        /// </summary>
        private void linkDtabasesCount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_selectedDbForBackupForm == null)
            {
                _selectedDbForBackupForm = new SelectDbForFullBackupCopyForm(_mpDbInfoList, 
                    _maintenancePolicyInfo.RecoveryModelTemplate, _dictOfDbWithCreatedBackupCopy, _dictBackupCreationDate);
            }
            // The policy's recovery model is refreshed on every opening, not only when the form is
            // built.
            _selectedDbForBackupForm.MpRecoveryModel = _maintenancePolicyInfo.RecoveryModelTemplate;
            _selectedDbForBackupForm.ShowDialog(this);

            // The dialog result is not read. Whatever the form holds when it closes becomes the
            // selection, and an empty list clears the backup checkbox through
            // SetBackupControlsNames.
            var lst = _selectedDbForBackupForm.GetSelectedDbList();
            SetBackupControlsNames(lst.ToArray());
            _dbSelectedCount = lst.Count;
            EnableDisableWizardButtons();
        }

        /// <summary>
        /// The three detail controls are enabled when the checkbox is checked and are always
        /// visible.
        /// </summary>
        private void cbResetAutoCloseProps_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            Control[] controls = new Control[] { linkDbForRACPCount, lblSelectedRACPsText, lblSelectedDatabasesForRACP };
            SetControlsState(controls, cbResetAutoCloseProps.Checked, true);

            // An empty names label means nothing has been selected yet, so checking the box opens
            // the AutoClose selection dialog, except during layout.
            if (cbResetAutoCloseProps.Checked && lblSelectedDatabasesForRACP.Text.Length == 0 && !_isInitializing)
            {
                linkDbForRACPCount_LinkClicked(linkDbForRACPCount, null);
            }

            EnableDisableWizardButtons();
        }

        /// <summary>
        /// Like the backup selection, the form is built once on first use and its selection then
        /// replaces the list computed from _mpDbInfoList.
        /// </summary>
        private void linkDbForRACPCount_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (_selectedDbForRACPForm == null)
            {
                _selectedDbForRACPForm = new SelectDbForResetAutoClosePropForm(_mpDbInfoList); 
            }

            _selectedDbForRACPForm.ShowDialog(this);

            var lst = _selectedDbForRACPForm.GetSelectedDbList();
            SetRACPControlsName(lst.ToArray());
        }

        /// <summary>
        /// Next is enabled when at least one procedure checkbox is checked. Two of these boxes are
        /// disabled for the user, but layout code can leave them checked.
        /// </summary>
        private void EnableDisableWizardButtons()
        {
            bool enableNextButton = cbCreateFullBackupCopy.Checked || cbInstallOlaProcedures.Checked ||
                                    cbSetupRecoveryModel.Checked || cbResetAutoCloseProps.Checked;
            radWizard.NextButton.Enabled = enableNextButton;
        }

        /// <summary>
        /// Keeps the names from DatabasesForBackup that have an exact-case entry in _mpDbInfoList
        /// and are not already in _dictOfDbWithCreatedBackupCopy. For example, {A, B, C} with only
        /// A and C known and A already backed up gives {C}.
        /// </summary>
        private string[] GetDatabasesNeedToBackup()
        {
            List<string> lst = new List<string>();
            List<string> dbNames =
                _performOneTimeProceduresInfo.DatabasesForBackup.ToList();

            foreach (var dbInfo in
                from dbName in dbNames
                let dbInfo = _mpDbInfoList.FirstOrDefault(dbInfoV => dbInfoV.DbName.Equals(dbName)) where dbInfo != null
                where !_dictOfDbWithCreatedBackupCopy.ContainsKey(dbInfo.DbName)
                select dbInfo)
            {
                lst.Add(dbInfo.DbName);
            }

            // Cached in _arrDbForBackup, which GetDatabasesForBackupArray returns for as long as
            // no selection form exists.
            _arrDbForBackup = lst.ToArray();
            return _arrDbForBackup;
        }

        private string[] GetSelectedDbNames(IEnumerable<string> allDatabases)
        {
            // Drops the databases already backed up in an earlier run, so the labels list only the
            // work that is still pending.
            var match = allDatabases.Where(dbName => !_dictOfDbWithCreatedBackupCopy.ContainsKey(dbName));
            return match.ToArray();
        }
        #endregion // Screens

        #region Set up initial position for all controls and disabling unnecessary controls

        // set's initially position of all controls 
        private void SetInitialControlsPos()
        {
            // The cursor restarts at zero on each layout pass. The four calls run top to bottom
            // because each hidden group frees its Y for the next visible one.
            _currentControlY = 0;
            // Makes the toggle handlers skip their dialogs, and makes GetDatabasesForRACPArray
            // return names even while its checkbox is unchecked.
            _isInitializing = true;
            SetOlaScriptsCheckbox();
            SetApplyPolicyCheckBox();
            SetBackupColntrols();
            SetRACPControls();

            _isInitializing = false;
        }

        private void SetOlaScriptsCheckbox()
        {
            // The Ola group is shown only when installation is needed. When it is hidden, its Y
            // becomes the first free slot.
            cbInstallOlaProcedures.Visible = _performOneTimeProceduresInfo.NeedInstallOlaProcdures;
            
            if (!_performOneTimeProceduresInfo.NeedInstallOlaProcdures)
            {
                SetCurrentControlLocation(cbInstallOlaProcedures.Location.Y);
                return;
            }
            
            // Checked only while the scripts are not yet installed. Disabled so the user cannot
            // change it. The step list uses NeedInstallOlaProcdures, not this box.
            cbInstallOlaProcedures.Checked = _performOneTimeProceduresInfo.NeedInstallOlaProcdures && !_performOneTimeProceduresInfo.OlaProceduresAlreadyInstalled;
            cbInstallOlaProcedures.Enabled = false;
            MoveControlsIfNeeded(new Control[] { cbInstallOlaProcedures });
        }

        private void SetApplyPolicyCheckBox()
        {
            cbSetupRecoveryModel.Visible = _performOneTimeProceduresInfo.NeedChangeRecoveryModel;

            if (!_performOneTimeProceduresInfo.NeedChangeRecoveryModel)
            {
                SetCurrentControlLocation(cbSetupRecoveryModel.Location.Y);
                return;
            }

            // The label names Full or Simple, depending on whether the policy template is a full
            // recovery model.
            cbSetupRecoveryModel.Text = strings.MP_Wizard_SetupFullRecoveryModel;
            if (!MP_WizardHelpers.IsFullRecoveryModel(_maintenancePolicyInfo.RecoveryModelTemplate))
            {
                cbSetupRecoveryModel.Text = strings.MP_Wizard_SetupSimpleRecoveryModel;
            }

            cbSetupRecoveryModel.Checked = _performOneTimeProceduresInfo.NeedChangeRecoveryModel && !_performOneTimeProceduresInfo.RecoveryModelAlreadyChanged;
            cbSetupRecoveryModel.Enabled = false;

            // The list of databases to switch is computed only while the change is still pending.
            // Once RecoveryModelAlreadyChanged is true, the start method skips the procedure and
            // the list is not used.
            if (!_performOneTimeProceduresInfo.RecoveryModelAlreadyChanged)
            {
                _arrDatabasesForRecoveryNodelChanging =
                NeedPerformOneTimeProcedures.GetDatabasesChangeRecoveryModel(_mpDbInfoList,
                                                                             _maintenancePolicyInfo.RecoveryModelTemplate).
                                                                             ToArray();
            }
            MoveControlsIfNeeded(new Control[] { cbSetupRecoveryModel });
        }

        private void SetBackupColntrols()
        {
            // The four backup controls are enabled, and shown only if the calculation says a
            // backup is needed.
            SetControlsState(GetBackupControls(), true, _performOneTimeProceduresInfo.NeedMakeBackup);

            if (!_performOneTimeProceduresInfo.NeedMakeBackup)
            {
                SetCurrentControlLocation(cbCreateFullBackupCopy.Location.Y);
                return;
            }
            // Before the selection form exists, the computed list is used. After that, the user's
            // selection is used. Both leave out databases backed up in this wizard.
            if (_selectedDbForBackupForm == null)
            {
                SetBackupControlsNames(GetDatabasesNeedToBackup());
            }
            else
            {
                List<string> allDatabases = _selectedDbForBackupForm.GetSelectedDbList();
                SetBackupControlsNames(GetSelectedDbNames(allDatabases));
            }

            MoveControlsIfNeeded(GetBackupControls());
        }

        private Control[] GetBackupControls()
        {
            return new Control[] { cbCreateFullBackupCopy, linkDbForBackupCount, lblSelectedDbsText, lblSelectedDatabasesForBackup };
        }

        private void SetBackupControlsNames(string[] databases)
        {
            // The count is stored before Checked changes, so the toggle handler this can trigger
            // sees a nonzero count and does not reopen the selection dialog.
            _dbSelectedCount = databases.Length;
            // Each layout pass resets the backup status link to its cancel role for the next run.
            linkCancel.Text = strings.CancelWord;

            if (databases == null || databases.Length == 0)
            {
                // With no databases the box is unchecked and its details are disabled but still
                // visible. The checkbox alone is enabled again so the user can pick databases.
                cbCreateFullBackupCopy.Checked = false;
                linkDbForBackupCount.Text = lblSelectedDatabasesForBackup.Text = "";
                SetControlsState(GetBackupControls(), false, true);
                cbCreateFullBackupCopy.Enabled = true;
                return;
            }

            if (cbCreateFullBackupCopy.Checked || databases.Length > 0)
            {
                // For {A, B} this gives a link reading 2 followed by DataBasesWord, a label "A,
                // B", and the same text as the tooltip.
                linkDbForBackupCount.Text = databases.Length.ToString() + " " + strings.DataBasesWord;
                lblSelectedDatabasesForBackup.Text = string.Join(", ", databases);
                lblSelectedDatabasesForBackup.LabelElement.ToolTipText = lblSelectedDatabasesForBackup.Text;
                cbCreateFullBackupCopy.Checked = databases.Length > 0;

                SetControlsState(GetBackupControls(), true, true);
            }
        }

        private void SetRACPControls()
        {
            // Called only during layout, so the list comes back even when the checkbox is
            // unchecked. An empty or null list marks the reset as already done.
            string[] dbNames = GetDatabasesForRACPArray();
            _performOneTimeProceduresInfo.AutoClosePropAlreadyReseted = (dbNames == null || dbNames.Length == 0);

            // The controls are enabled only while some database still needs the reset, and are
            // visible only if the calculation asked for it.
            SetControlsState(GetRACPControls(), !_performOneTimeProceduresInfo.AutoClosePropAlreadyReseted, _performOneTimeProceduresInfo.NeedResetAutoCloseProperty);
            if (!_performOneTimeProceduresInfo.NeedResetAutoCloseProperty)
            {
                SetCurrentControlLocation(cbResetAutoCloseProps.Location.Y);
                return;
            }

            SetRACPControlsName(dbNames);
            MoveControlsIfNeeded(GetRACPControls());
        }

        private void SetRACPControlsName(string[] databases)
        {

             // An empty selection unchecks the box and disables its details. A non-empty one fills
             // the count link, the names label and its tooltip.
             if (databases == null || databases.Length == 0)
            {
                cbResetAutoCloseProps.Checked = false;
                linkDbForRACPCount.Text = lblSelectedDatabasesForRACP.Text = "";
                SetControlsState(GetRACPControls(), false, true);
            }
             else if (cbResetAutoCloseProps.Checked || databases.Length > 0)
            {
                linkDbForRACPCount.Text = databases.Length.ToString() + " " + strings.DataBasesWord;
                lblSelectedDatabasesForRACP.Text = string.Join(", ", databases);
                lblSelectedDatabasesForRACP.LabelElement.ToolTipText = lblSelectedDatabasesForRACP.Text;
                cbResetAutoCloseProps.Checked = databases.Length > 0;
                SetControlsState(GetRACPControls(), true, true);
            }

             // The checkbox stays usable while the reset is still pending, even after it was
             // unchecked for an empty selection.
             if (!_performOneTimeProceduresInfo.AutoClosePropAlreadyReseted)
             {
                 cbResetAutoCloseProps.Enabled = true;
             }
        }

        /// <summary>
        /// The checkbox must come first: MoveControlsUp takes the first control as the top of the
        /// group.
        /// </summary>
        private Control[] GetRACPControls()
        {
            return new Control[] { cbResetAutoCloseProps, linkDbForRACPCount, lblSelectedRACPsText, lblSelectedDatabasesForRACP };
        }

        /// <summary>
        /// Sets the same Enabled and Visible values on every control in the sequence.
        /// </summary>
        private void SetControlsState(IEnumerable<Control> controls, bool enable, bool visible)
        {
            foreach (Control control in controls)
            {
                control.Enabled = enable;
                control.Visible = visible;
            }
        }

        private void SetCurrentControlLocation(int yPos)
        {
            // Only the first hidden group sets the cursor. Later hidden groups leave it alone,
            // because a visible group has already moved up into that slot.
            if (_currentControlY == 0)
                _currentControlY = yPos;
        }

        private void MoveControlsIfNeeded(Control[] controls)
        {
            // With the cursor at zero, no slot above has been freed, so the group keeps its
            // designer position and the cursor stays at zero.
            if (_currentControlY <= 0 || controls == null || controls.Length <= 0)
                return;

            // We aways know that first control is on top
            MoveControlsUp(_currentControlY, controls);

            // The next slot is measured from the top of the group's last control, not its bottom,
            // plus the fixed step.
            int lastControlbottom = controls[controls.Length - 1].Location.Y; ;
            _currentControlY = lastControlbottom + HEIGHT_BEETWEAN_CONTROLS;
        }

        // move contorols up, and saves relative positions beetween them
        private static void MoveControlsUp(int newYPos, Control[] controls)
        {
            if (controls == null || controls.Length <= 0) 
                return;

            var topControl = controls[0].Location;

            // Every control moves up by the absolute distance, so relative spacing is kept. For
            // example, a group at 100 and 140 moved to slot 65 ends at 65 and 105, and
            // MoveControlsIfNeeded then sets the cursor to 130.
            int dif = Math.Abs(topControl.Y - newYPos);
            foreach (Control control in controls)
            {
                var loc = control.Location;
                var newPoint = new Point(loc.X, control.Location.Y - dif);
                control.Location = newPoint;
            }
        }
        #endregion //Set up initial position for all controls and disabling unnecessary controls

        #region Linkes

        // shows olas script install log
        private void linkOlaProceduresInstalling_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The log list is filled by OlaScriptsCreated or by the error branch of the completion
            // handler before this link is made visible.
            using (var olaScriptInfavile = new OutputMessageLogForm(_olaScriptsInstallLog.ToArray(), ""))
            {
                olaScriptInfavile.ShowDialog(this);
            }
        }


        private void linkRecoveryModel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the per-database messages from the recovery model run, each starting with the
            // header message RecoveryModelApplied adds.
            using (var recoveryModelServerMsgs = new ServerTaskMessagesForm(_dictRecoveryModelApplyServerMessages))
            {
                recoveryModelServerMsgs.ShowDialog(this);
            }
        }

        private void linkLogResetAutoCloseProp_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Shows the per-database messages from the AutoClose reset, stored by
            // ResetAutoSavePropertyFinished.
            using (var recoveryModelServerMsgs = new ServerTaskMessagesForm(_dictResetAutoSavePropServerMessages))
            {
                recoveryModelServerMsgs.ShowDialog(this);
            }       
            
        }

        private void linkCancel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The link's text picks its role. CancelWord asks for confirmation to cancel. Any
            // other text opens the backup message log.
            if (linkCancel.Text.Equals(strings.CancelWord))
            {
                var dialogRes =
                    RadMessageBox.Show(this, strings.MP_Wizard_BackupCopyCreationCancel,
                                       strings.AttentionWord, MessageBoxButtons.YesNo, RadMessageIcon.Exclamation);
                if (dialogRes == DialogResult.Yes)
                {
                    // Only a running backup is stopped at once, both in the worker and on the
                    // server. Other procedures finish their database list, and then ApplyNextStep
                    // sees Canceled and starts nothing more.
                    if (_applyingProcedure == ApplyingProcedure.BackupCopyCreation)
                    {
                        bgWorkerApplyPolicy.CancelAsync();
                        Singleton<ServerWrapper>.Instance.Server.CancelSqlServerTask();
                    }

                    // Canceled makes ApplyingProceduredFinished enable Back and Cancel again, and
                    // makes FormClosing apply the backup warning.
                    _wizardState = WizardState.Canceled;
                }
            }
            else
            {
                var wndMessages = new ServerTaskMessagesForm(_dictBackupServerMessages);
                wndMessages.ShowDialog(this);
            }
        }
        #endregion


        #region BackupCreation
        // workers procedure for backup creation
        private void bgWorkerApplyPolicy_DoWork(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread. The branch taken depends on _applyingProcedure, which the
            // UI thread sets before starting the worker.
            bool isFullRecovery = MP_WizardHelpers.IsFullRecoveryModel(_maintenancePolicyInfo.RecoveryModelTemplate);
            if (_applyingProcedure == ApplyingProcedure.OlaProceduresCreation)
            {
                OutputMessageInfo[] mesagesArr;
                OlaScriptsManager.OlaScriptsExistingTable scriptExistsingTable;

                bool success = Singleton<ServerWrapper>.Instance.Server.InstallOlaScripts(out scriptExistsingTable, out mesagesArr, _serverInfo);
                // The tuple's shape must match the cast in bgWorkerApplyPolicy_RunWorkerCompleted
                // for this procedure.
                e.Result = new Tuple<bool, OlaScriptsManager.OlaScriptsExistingTable, OutputMessageInfo[]>(success, scriptExistsingTable, mesagesArr);
            }
            else if (_applyingProcedure == ApplyingProcedure.ApplyRecoveryModel)
            {
                // The array was built in SetApplyPolicyCheckBox. _curDatabaseNumber is advanced by
                // RecoveryModelApplied between runs.
                string dbName = _arrDatabasesForRecoveryNodelChanging[_curDatabaseNumber];
                OutputMessageInfo[] mesagesArr;
                // _errorCode is written here and read by the completion handler, which runs only
                // after this method returns.
                _errorCode = Singleton<ServerWrapper>.Instance.Server.ApplyRecoveryModel(out mesagesArr, _serverInfo, isFullRecovery, dbName);
                e.Result = new Tuple<string, OutputMessageInfo[]>(dbName, mesagesArr);
            }
            else if (_applyingProcedure == ApplyingProcedure.BackupCopyCreation)
            {
                // The name comes from GetDatabasesForBackupArray, so it follows the checkbox and
                // the selection form as they stand when this runs.
                string dbName = GetDatabaseName(_curDatabaseNumber);
                OutputMessageInfo[] mesagesArr;
                string template = _maintenancePolicyInfo.BackupFileNameTemplate;
                _errorCode = Singleton<ServerWrapper>.Instance.Server.CreateFullDatabaseBackup(out mesagesArr, _serverInfo, dbName,
                                                                                               _maintenancePolicyInfo,
                                                                                               template,
                                                                                               BackupCompressionFlag.Default);

                // The backup branch sets no e.Result. Its messages go straight into
                // _dictBackupServerMessages, replacing any entry for that database.
                AddServerMessages(_dictBackupServerMessages, dbName, mesagesArr);
                // Cancellation is checked only after the server call returns. It then turns the
                // result into Canceled, which stops FullDbBackupCopyCreated from starting another
                // database.
                if (bgWorkerApplyPolicy.CancellationPending)
                {
                    _errorCode = SmError.Canceled;
                }
            }
            else if (_applyingProcedure == ApplyingProcedure.ResetAutoCloseProperty)
            {
                // The array was filled when this procedure started, so its entries stay fixed
                // during the run even if the selection changes.
                string dbName = _arrDatabasesForRACP[_curDatabaseNumber];
                OutputMessageInfo[] mesagesArr;
                _errorCode = Singleton<ServerWrapper>.Instance.Server.ResetAutoCloseProperty(out mesagesArr, _serverInfo, dbName);
                
                e.Result = new Tuple<string, OutputMessageInfo[]>(dbName, mesagesArr);
            }
            
        }

        /// <summary>
        /// Runs on the UI thread after each worker run. Each path ends by starting the next
        /// database or by calling ApplyNextStep.
        /// </summary>
        private void bgWorkerApplyPolicy_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // A server call that threw counts as an unsuccessful result for the current database.
            if (e.Error != null)
            {
                // An exception thrown by a server call becomes one error message. The same
                // continuation as a normal result then runs, so the run moves on to later
                // databases.
                _errorCode = SmError.Error;
                var errorMessages = new[] { new OutputMessageInfo { IsError = true, Message = e.Error.Message } };
                if (_applyingProcedure == ApplyingProcedure.OlaProceduresCreation)
                {
                    // The Ola failure path does not call OlaScriptsCreated, so
                    // OlaProceduresAlreadyInstalled stays false and a rerun tries the installation
                    // again.
                    _olaScriptsInstallLog = new List<OutputMessageInfo>(errorMessages);
                    imgOlaProceduresInstalling.Image = imageListStatuses.Images[IMAGE_INDEX_ERROR];
                    linkOlaProceduresInstalling.Visible = true;
                    lblOlaProceduresInstalling.Text = strings.MP_Wizard_OlaSPInstallingError;
                    ApplyNextStep();
                }
                else if (_applyingProcedure == ApplyingProcedure.ApplyRecoveryModel)
                {
                    RecoveryModelApplied(_arrDatabasesForRecoveryNodelChanging[_curDatabaseNumber], errorMessages);
                }
                else if (_applyingProcedure == ApplyingProcedure.BackupCopyCreation)
                {
                    // The exception message replaces any messages DoWork stored for this database
                    // before the throw.
                    AddServerMessages(_dictBackupServerMessages, GetDatabaseName(_curDatabaseNumber), errorMessages);
                    FullDbBackupCopyCreated();
                }
                else if (_applyingProcedure == ApplyingProcedure.ResetAutoCloseProperty)
                {
                    ResetAutoSavePropertyFinished(_arrDatabasesForRACP[_curDatabaseNumber], errorMessages);
                }
                return;
            }

            if (_applyingProcedure == ApplyingProcedure.OlaProceduresCreation)
            {
                var mesageTuple = (Tuple<bool, OlaScriptsManager.OlaScriptsExistingTable, OutputMessageInfo[]>)e.Result;
                OlaScriptsCreated(mesageTuple.Item1, mesageTuple.Item2, mesageTuple.Item3);
            }
            else if(_applyingProcedure == ApplyingProcedure.ApplyRecoveryModel)
            {
                var mesageTuple = (Tuple<string, OutputMessageInfo[]>) e.Result;
                RecoveryModelApplied(mesageTuple.Item1, mesageTuple.Item2);
            }
            else if (_applyingProcedure == ApplyingProcedure.BackupCopyCreation)
            {
                // The backup messages were already stored by DoWork, so only the continuation runs
                // here.
                FullDbBackupCopyCreated();
            }
            else if (_applyingProcedure == ApplyingProcedure.ResetAutoCloseProperty)
            {
                var mesageTuple = (Tuple<string, OutputMessageInfo[]>)e.Result;
                ResetAutoSavePropertyFinished(mesageTuple.Item1, mesageTuple.Item2);
            }
        }

        /// <summary>
        /// Each status row is an image, a label and a link placed on one line at the Y that
        /// GenerateStepList gave the procedure.
        /// </summary>
        private void StartCreateOlaScripsProc(int controlsYPos)
        {
            Control[] controls = new Control[] { imgOlaProceduresInstalling, lblOlaProceduresInstalling, linkOlaProceduresInstalling };
            EnableAndSetYPosForControls(controls, controlsYPos);

            // When the scripts are already installed, the next step is posted with BeginInvoke, so
            // it runs after this call returns instead of nesting inside it.
            if (_performOneTimeProceduresInfo.OlaProceduresAlreadyInstalled)
                BeginInvoke((MethodInvoker)ApplyNextStep);
            else
            {
                imgOlaProceduresInstalling.Image = Properties.Resources.animated_progress_green16;
                linkOlaProceduresInstalling.Visible = false;
                bgWorkerApplyPolicy.RunWorkerAsync();
            }
        }

        private void OlaScriptsCreated(bool success, OlaScriptsManager.OlaScriptsExistingTable scriptsExistingTable, OutputMessageInfo[] messages)
        {
            // The log is rebuilt on every run, so the link never shows messages from an earlier
            // installation.
            _olaScriptsInstallLog = new List<OutputMessageInfo>();
            if (messages != null)
            {
                _olaScriptsInstallLog.AddRange(messages);
            }
                        
            // if SomeScriptss installed | errors while install, switch to warning icon.
            if (scriptsExistingTable.ScriptsExistingStatus == OlaScriptsManager.ScriptsExistingStatus.SomeScriptsInstalled || success == false)
            {
                // A warning icon shows when only some scripts were found or the installation
                // failed, and the log link is made visible.
                imgOlaProceduresInstalling.Image = imageListStatuses.Images[IMAGE_INDEX_WARNING];
                linkOlaProceduresInstalling.Visible = true;
                
                if (scriptsExistingTable.ScriptsExistingStatus == OlaScriptsManager.ScriptsExistingStatus.SomeScriptsInstalled)
                {
                   // The description lists the script objects flagged in the existing-scripts
                   // table.
                   var infoMessages = new OutputMessageInfo 
                    { 
                            IsError = false, 
                            Message = GetOlaScriptsExistsingDescription(scriptsExistingTable)
                    };

                   if (success) // If success, make our message first.
                   {
                      _olaScriptsInstallLog.Clear();
                      _olaScriptsInstallLog.Add(infoMessages);
                   }
                   else // if erros, was added. add messages
                      _olaScriptsInstallLog.Insert(0, infoMessages);
                }
            }
            else
                imgOlaProceduresInstalling.Image = imageListStatuses.Images[IMAGE_INDEX_OK];

            // For example, a successful run with SomeScriptsInstalled ends with a warning icon, a
            // log holding only the description, the SomeOlaSPInstalled label, and the installed
            // flag set.
            if (!success)
                lblOlaProceduresInstalling.Text = strings.MP_Wizard_OlaSPInstallingError;
            else
            {
                // The flag lets a rerun after Back skip the Ola installation.
                _performOneTimeProceduresInfo.OlaProceduresAlreadyInstalled = true;
                if (scriptsExistingTable.ScriptsExistingStatus == OlaScriptsManager.ScriptsExistingStatus.NoScriptsInstalled)
                    lblOlaProceduresInstalling.Text = strings.MP_Wizard_AllOlaSPInstalled;
                else if (scriptsExistingTable.ScriptsExistingStatus == OlaScriptsManager.ScriptsExistingStatus.SomeScriptsInstalled)
                    lblOlaProceduresInstalling.Text = strings.MP_Wizard_SomeOlaSPInstalled;
                else if (scriptsExistingTable.ScriptsExistingStatus == OlaScriptsManager.ScriptsExistingStatus.AllScriptsinstalled)
                    lblOlaProceduresInstalling.Text = strings.MP_Wizard_AllOlaSPAlreadyInstalled;
            }
            ApplyNextStep();
        }
        
            
        // Applying recivery model 
        private void StartRecoveryModelChangingProc(int controlsYPos)
        {
            // The recovery model row is shown at its planned Y, and its label names the policy's
            // recovery model.
            Control[] controls = new Control[] { imgSetupRecoveryModel, lblPolicyModelCreationStatus, linkRecoveryModel };
            EnableAndSetYPosForControls(controls, controlsYPos);
            lblPolicyModelCreationStatus.Text = string.Format(strings.MP_Wizard_SetupRecoveryModelLabel,
                                                              MP_WizardHelpers.GetRecoveryModelName(_maintenancePolicyInfo.RecoveryModelTemplate));
            
            // if recovery model already changed just push button next, else start applying
            if (SetProgressStatusForRecoveryModel(false))
                BeginInvoke((MethodInvoker)ApplyNextStep);
            else
            {
                // The error flag is cleared once per run. RecoveryModelApplied then combines every
                // database's result into it.
                _changeRecoveryModelError = false;
                bgWorkerApplyPolicy.RunWorkerAsync();    
            }
        }

        // sets status animation. if for all databases recovery model is changed, returns true
        private bool SetProgressStatusForRecoveryModel(bool finishState)
        {
            // The three icon states are: already changed gives OK, finished but not changed gives
            // error, otherwise in progress. At the end, the flag has just been set from the error
            // flag, so the icon reflects the whole run.
            if (_performOneTimeProceduresInfo.RecoveryModelAlreadyChanged)
                imgSetupRecoveryModel.Image = imageListStatuses.Images[IMAGE_INDEX_OK];
            else if (finishState)
                imgSetupRecoveryModel.Image = imageListStatuses.Images[IMAGE_INDEX_ERROR];
            else
                imgSetupRecoveryModel.Image = Properties.Resources.animated_progress_green16;

            return _performOneTimeProceduresInfo.RecoveryModelAlreadyChanged;
        }

        private void RecoveryModelApplied(string dbName, OutputMessageInfo[] messages)
        {
            // The first message stored for each database names the recovery model it was switched
            // to.
            string msg = string.Format(strings.MP_Wizard_SetupRecoveryModelLabel, MP_WizardHelpers.GetRecoveryModelName(_maintenancePolicyInfo.RecoveryModelTemplate));
            var curMessage = new OutputMessageInfo()
                                 {
                                     Message = msg,
                                     IsError = false
                                 };
            // The server's messages follow the header message.
            var lstNew = messages.ToList(); 
            lstNew.Insert(0, curMessage);
            messages = lstNew.ToArray();

            AddServerMessages(_dictRecoveryModelApplyServerMessages, dbName, messages);
            // If at least one of recovery model changing results is error, show going to flag
            // ReSharper disable RedundantAssignment
            _changeRecoveryModelError = _changeRecoveryModelError || _errorCode != SmError.Success;
            // ReSharper restore RedundantAssignment

            
            // Mark in memory, that recovery model has been changed
            if (_errorCode == SmError.Success)
                UpdateRecoveryModelInMemory(dbName);

            // If we need to change recovery model for several databases go next database  
            _curDatabaseNumber++;
            // For example, with three databases and a failure on the second, the third still runs.
            // Then the change is not marked done, the log link shows and the icon shows an error.
            if (_arrDatabasesForRecoveryNodelChanging != null && _arrDatabasesForRecoveryNodelChanging.Length > 0 &&
                _curDatabaseNumber < _arrDatabasesForRecoveryNodelChanging.Length)
            {
                bgWorkerApplyPolicy.RunWorkerAsync();
                return;
            }

            // Only a run without errors marks the change as done. After a failure, a rerun through
            // Back tries it again.
            _performOneTimeProceduresInfo.RecoveryModelAlreadyChanged = !_changeRecoveryModelError;
            linkRecoveryModel.Visible = _changeRecoveryModelError;
            SetProgressStatusForRecoveryModel(true);
            ApplyNextStep();
        }

        // method for set up backup procedures
        private void StartBackupCreationProc(int controlsYPos)
        {
            // The backup row is shown at its planned Y, with the link still in its cancel role.
            Control[] controls = new Control[] { imgFullBackupCreation, lblFullBackupCopyCreation, linkCancel };
            EnableAndSetYPosForControls(controls, controlsYPos);
            
            // Start creating backup
            _curDatabaseNumber = 0;
            // Moves the index to the first selected database not already in
            // _dictOfDbWithCreatedBackupCopy, so databases backed up in an earlier run are
            // skipped.
            SetCurrentDbNumber();
            SetFullBackupCopyCreationField();
            imgFullBackupCreation.Image = Properties.Resources.animated_progress_green16;
            bgWorkerApplyPolicy.RunWorkerAsync();
        }

        private void FullDbBackupCopyCreated()
        {
            // If at least one of backup copyes results is error, show going to flag
            // ReSharper disable RedundantAssignment
            _fullBackupCreationError = _fullBackupCreationError || _errorCode != SmError.Success;
            // ReSharper restore RedundantAssignment

            // If this database backuped succesfully, add currect date, for future compare of server backups and databses file in Last modify page, and keep backp creation time
            if (_errorCode == SmError.Success)
            {
                // Only the key matters: SetCurrentDbNumber and GetDatabasesNeedToBackup check
                // ContainsKey, so the null message list is never read here.
                AddDbNameToCreatedList(null);
                // The time is kept in a dictionary shared with the backup selection form, which
                // can show when each database was last backed up in this wizard.
                KeepDbbackupCreationDate();
            }
            
            // increase current database number for acualizing label text
            _curDatabaseNumber++;

            // If SetCurrentDbNumber() return true, there is more databases for backup creation
            if (SetCurrentDbNumber() && _errorCode != SmError.Canceled)
            {
                SetFullBackupCopyCreationField();
                bgWorkerApplyPolicy.RunWorkerAsync();
                return;
            }
            
            if (_fullBackupCreationError)
            {
                imgFullBackupCreation.Image = imageListStatuses.Images[IMAGE_INDEX_ERROR];
                linkCancel.Text = strings.ErrorsWord;
            }
            else
            {
                imgFullBackupCreation.Image = imageListStatuses.Images[IMAGE_INDEX_OK];
                linkCancel.Visible = false;
            }

            // Whatever the result, the link ends visible with LogWord, which switches
            // linkCancel_LinkClicked to showing the backup message log.
            linkCancel.Text = strings.LogWord;
            linkCancel.Visible = true;
            lblFullBackupCopyCreation.Text = strings.MP_Wizard_FullBackupCreation;
            ApplyNextStep();
        } 
        #endregion 


        #region ResetAutoCailProperty

        private void StartResetAutoClosePropProc(int controlsYPos)
        {
            // The error flag and the index are reset here, because this procedure may follow
            // another one that used the same index.
            _resetAutoSavePropsError = false;
            _curDatabaseNumber = 0;
            // The checkbox is checked at this point, because GenerateStepList added this step only
            // when the same method returned names.
            _arrDatabasesForRACP = GetDatabasesForRACPArray();

            Control[] controls = new Control[] { imgResetAutoCloseProp, lblResetAutoCloseProp, linkLogResetAutoCloseProp };
            EnableAndSetYPosForControls(controls, controlsYPos);
            lblResetAutoCloseProp.Text = strings.OTP_Wizard_ResetAutoCloseProp;
            imgResetAutoCloseProp.Image = Properties.Resources.animated_progress_green16;
            linkLogResetAutoCloseProp.Visible = false;
            bgWorkerApplyPolicy.RunWorkerAsync();
        }

        private void ResetAutoSavePropertyFinished(string dbName, OutputMessageInfo[] messages)
        {
            // Unlike the recovery model run, no header message is added. The log shows only the
            // server's messages for each database.
            AddServerMessages(_dictResetAutoSavePropServerMessages, dbName, messages);

            // If at least one of results is error, show going to flag
            // ReSharper disable RedundantAssignment
            _resetAutoSavePropsError = _resetAutoSavePropsError || _errorCode != SmError.Success;
            // ReSharper restore RedundantAssignment


            // Mark in memory, that AutoClose property has been reset
            if (_errorCode == SmError.Success)
                ResetAutoClosePropInMemory(dbName);

            // If we need to reset AutoClose property for several databases go next database  
            _curDatabaseNumber++;
            // The worker restarts for each remaining name. Failures do not stop the loop; they
            // only decide the final icon and whether the log link shows.
            if (_arrDatabasesForRACP != null && _arrDatabasesForRACP.Length > 0 &&
                _curDatabaseNumber < _arrDatabasesForRACP.Length)
            {
                bgWorkerApplyPolicy.RunWorkerAsync();
                return;
            }

            // Only a run without errors marks the reset as done. The log link appears only after a
            // failure.
            _performOneTimeProceduresInfo.AutoClosePropAlreadyReseted = !_resetAutoSavePropsError;
            linkLogResetAutoCloseProp.Visible = _resetAutoSavePropsError;
            if (_resetAutoSavePropsError)
                imgResetAutoCloseProp.Image = imageListStatuses.Images[IMAGE_INDEX_ERROR];
            else
                imgResetAutoCloseProp.Image = imageListStatuses.Images[IMAGE_INDEX_OK];
            
            ApplyNextStep();
        }
        #endregion

        #region Help Methods

        private void ApplyingProceduredFinished()
        {
            // After a cancel, Back and Cancel are enabled again so the user can return to the
            // first page or leave. Next stays disabled.
            if (_wizardState == WizardState.Canceled)
            {
                radWizard.BackButton.Enabled = true;
                radWizard.CancelButton.Enabled = true;
                return;
            }

            // A finished wizard shows Finish and does not allow going back, so no procedure can
            // run a second time.
            _wizardState = WizardState.Finished;

            radWizard.FinishButton.Visibility = ElementVisibility.Visible;
            radWizard.FinishButton.Enabled = true;
            radWizard.CancelButton.Enabled = false;
            
            // In this place we can never let to perform one more maintenance policy procedure
            radWizard.BackButton.Enabled = false;
        }

        private bool NeedResetAutoCloseProperty()
        {
            // True only when the checkbox is checked and the selection or the computed list has at
            // least one name.
            var databases = GetDatabasesForRACPArray();
            bool ret = databases != null && databases.Length > 0;

            return ret;
        }

        private string[] GetDatabasesForRACPArray()
        {
            string[] ret = null;
            // Outside layout, an unchecked box means no AutoClose work at all.
            if (!(cbResetAutoCloseProps.Checked || _isInitializing))
                return null;

            if (_selectedDbForRACPForm != null)
            {
                List<string> list = _selectedDbForRACPForm.GetSelectedDbList();
                if (list != null)
                    ret = list.ToArray();
            }
            else
            {
                // Before the selection form exists, the names come from the server statistics in
                // _mpDbInfoList.
                ret = NeedPerformOneTimeProcedures.GetDatabasesForRACP(_mpDbInfoList);
            }

            return ret;
        }

        private bool NeedCreateBackupCopies()
        {
            // GenerateStepList uses this, so an empty selection adds no backup step even when the
            // box is checked.
            var databases = GetDatabasesForBackupArray();
            bool ret = databases != null && databases.Length > 0;
            return ret;
        }

        // Returns databases for backup creation, or null if cbCreateFullBackupCopy checkbox is not checked.
        // If _selectedDbForBackupForm == null, than form does not used yet, so _arrDbForBackup contains all values, that calculated by wizzard
        private string[] GetDatabasesForBackupArray()
        {
            if (!cbCreateFullBackupCopy.Checked)
                return null;

            string[] ret = null;
            if (_selectedDbForBackupForm == null)
            {
                // _arrDbForBackup is filled by GetDatabasesNeedToBackup during layout, and stays
                // null if the backup group was never shown.
                ret = _arrDbForBackup; 
            }
            else
            {
                var list = _selectedDbForBackupForm.GetSelectedDbList();
                if (list != null)
                    ret = list.ToArray();
            }
            return ret;
        }

        private void AddServerMessages(Dictionary<string, OutputMessageInfo[]> dict, string dbName, OutputMessageInfo[] messages)
        {
            // Any earlier entry for the database is replaced, so a rerun keeps only its latest
            // messages.
            if (dict.ContainsKey(dbName))
                dict.Remove(dbName);

            dict.Add(dbName, messages);
        }

        // returns database name for backup copy creation
        private string GetDatabaseName(int index)
        {
            // Returns an empty name when the backup box is unchecked. Otherwise the index must be
            // inside the current backup array.
            string dbName = "";

            string[] arrDatabaseNames = GetDatabasesForBackupArray();
            if (arrDatabaseNames != null)
                dbName = arrDatabaseNames[index];
            return dbName;
        }

        private string GetOlaScriptsExistsingDescription(OlaScriptsManager.OlaScriptsExistingTable scriptsExistingTable)
        {
            // Adds one line for each flag set in the table. The last entry has no line break.
            StringBuilder stBuilder = new StringBuilder();
            if (scriptsExistingTable.eCommandLog)
                stBuilder.AppendLine("Table.CommandLog");
            if (scriptsExistingTable.eCommandExecute)
                stBuilder.AppendLine("Proc.CommandExecute");
            if (scriptsExistingTable.eDatabaseBackup)
                stBuilder.AppendLine("Proc.DatabaseBackup");
            if (scriptsExistingTable.eDatabaseIntegrityCheck)
                stBuilder.AppendLine("Proc.DatabaseIntegrityCheck");
            if (scriptsExistingTable.eIndexOptimize)
                stBuilder.Append("Proc.IndexOptimize");

            // The list goes into the localized description, and a line break is added after it.
            string str = String.Format(strings.MP_Wizard_OlaSPUpdateDescription, stBuilder.ToString());
            str += Environment.NewLine;

            return str;
        }
        
        #endregion

        /// <summary>
        /// Finds the first entry whose name matches without regard to case. Returns null when
        /// nothing matches.
        /// </summary>
        private ScriptManagerServer.Core.SQLServerHelper.DbServerSizeInfo GetDbInfoByName(string dbName)
        {
            ScriptManagerServer.Core.SQLServerHelper.DbServerSizeInfo ret = null;
           
            foreach (var dbServerSizeInfo in _mpDbInfoList)
            {
                // This match ignores case, unlike the exact-case match in
                // GetDatabasesNeedToBackup.
                if (dbServerSizeInfo.DbName.Equals(dbName, StringComparison.OrdinalIgnoreCase))
                {
                    ret = dbServerSizeInfo;
                    break;
                }
            }

            return ret;
        }

        private void UpdateRecoveryModelInMemory(string dbName)
        {
            // The shared DbServerSizeInfo object is changed in place, so any later use of
            // _mpDbInfoList in this form sees the new recovery model.
            var dbInfo = GetDbInfoByName(dbName);

            if (dbInfo != null)
            {
                dbInfo.RecoveryModel = _maintenancePolicyInfo.RecoveryModelTemplate;
            }
        }

        private void ResetAutoClosePropInMemory(string dbName)
        {
            var dbInfo = GetDbInfoByName(dbName);

            if (dbInfo != null)
            {
                // Setting 0 records in memory that the database no longer has AutoClose on.
                dbInfo.IsAutoClose = 0;
            }
        }

        #region Help functions for working with _curDatabaseNumber
        // функция ставит курентдб с которой будем работать и возвращает функцию, которая укажет на то, что можно продолжать, если есть бд, для которых не сделана бакап копия
        // признаетмя что бд скопирвана, если для неё есть запись в словаре _dictOfDbWithCreatedBackupCopy
        private bool SetCurrentDbNumber()
        {
            // Returns false when the backup box is unchecked or every remaining name is already
            // backed up. _curDatabaseNumber is then left unchanged.
            bool ret = false;
            var database = GetDatabasesForBackupArray();
            if (database != null)
            {
                for (int i = _curDatabaseNumber; i < database.Length; i++)
                {
                    if (!_dictOfDbWithCreatedBackupCopy.ContainsKey(database[i]))
                    {
                        _curDatabaseNumber = i;
                        ret = true;
                        break;
                    }
                }
            }

            return ret;
        }

        private void SetFullBackupCopyCreationField()
        {
            // Puts the current database's name into the progress label while its backup runs.
            string name = GetDatabaseName(_curDatabaseNumber);
            lblFullBackupCopyCreation.Text = String.Format(strings.MP_Wizard_FullBackupDbCreation, name);
        }

        // used objects that keeps messages from servers about sql object operations
        private void AddDbNameToCreatedList(List<OutputMessageInfo> messages)
        {
            // The key is the database at the current index, so this must run before
            // _curDatabaseNumber is advanced.
            string dbName = GetDatabaseName(_curDatabaseNumber);
            if (_dictOfDbWithCreatedBackupCopy.ContainsKey(dbName))
                _dictOfDbWithCreatedBackupCopy.Remove(dbName);

            _dictOfDbWithCreatedBackupCopy.Add(dbName, messages);
        }
        #endregion // Help functions for working with _curDatabaseNumber


        #region Help methods for keeping backup creation time
        private void KeepDbbackupCreationDate()
        {
            string dbName = GetDatabaseName(_curDatabaseNumber);
            // Local time is stored under the database name, overwriting any earlier entry.
            _dictBackupCreationDate[dbName] = DateTime.Now;
        }

        #endregion // Help methods for keeping backup creation time

        private void EnableAndSetYPosForControls(IEnumerable<Control> controls, int yPos)
        {
            // The controls are enabled and shown before being moved, so each row appears at its
            // final place.
            SetControlsState(controls, true, true);
            foreach (var control in controls)
            {
                control.Location = new Point(control.Location.X, yPos);
            }
        }
        private void GenerateStepList()
        {
            // Procedures are always queued in this order: Ola, recovery model, backup, then
            // AutoClose reset.
            int curControlY = 0;
            _applyingProcedures = new List<ProcedureInfo>();

            AddProcedureIfNeeded(_performOneTimeProceduresInfo.NeedInstallOlaProcdures, ApplyingProcedure.OlaProceduresCreation,
                                 ref curControlY, imgOlaProceduresInstalling);
            AddProcedureIfNeeded(_performOneTimeProceduresInfo.NeedChangeRecoveryModel, ApplyingProcedure.ApplyRecoveryModel,
                                 ref curControlY, imgSetupRecoveryModel);
            // Backup and AutoClose depend on the first-page selections. The first two depend only
            // on the calculated needs.
            AddProcedureIfNeeded(NeedCreateBackupCopies(), ApplyingProcedure.BackupCopyCreation, ref curControlY, imgFullBackupCreation);
            AddProcedureIfNeeded(NeedResetAutoCloseProperty(), ApplyingProcedure.ResetAutoCloseProperty, ref curControlY, imgResetAutoCloseProp);

        }

        private void AddProcedureIfNeeded(bool flag, ApplyingProcedure procedure, ref int curControlY, Control control)
        {
            // Rows keep their designer Y until a procedure is skipped. After that, each queued row
            // takes the cursor, which then grows by 25. For example, Ola skipped at Y 50 puts the
            // recovery row at 50 and the backup row at 75.
            if (flag)
            {
                var procedureInfo = new ProcedureInfo();

                procedureInfo.Procedure = procedure;
                procedureInfo.YPos = curControlY;
                if (curControlY == 0)
                {
                    procedureInfo.YPos = control.Location.Y;
                }
                else
                {
                    procedureInfo.YPos = curControlY;
                    curControlY += HEIGHT_BEETWEAN_CONTROLS;
                }
                _applyingProcedures.Add(procedureInfo);
            }
            else if (curControlY == 0)
            {
                // The first skipped row's Y becomes the cursor, so the next queued row moves up
                // into it.
                curControlY = control.Location.Y;
            }
        }

        private void ApplyNextStep()
        {
            // Each finished procedure is removed here, and the next one comes from the head of the
            // list.
            if (_applyingProcedure != ApplyingProcedure.Stay)
            {
                RemoveProcedureFromList(_applyingProcedure);
            }

            // An empty list or a cancel ends the run.
            if (_applyingProcedures.Count == 0 || _wizardState == WizardState.Canceled)
            {
                ApplyingProceduredFinished();
                return;
            }

            var procedureInfo = _applyingProcedures[0];

            // Must be set before the Start method runs the worker, because DoWork and the
            // completion handler branch on it.
            _applyingProcedure = procedureInfo.Procedure;
            if (_applyingProcedure == ApplyingProcedure.OlaProceduresCreation)
            {
                StartCreateOlaScripsProc(procedureInfo.YPos);
            }
            else if (_applyingProcedure == ApplyingProcedure.ApplyRecoveryModel)
            {
                StartRecoveryModelChangingProc(procedureInfo.YPos);
            }
            else if (_applyingProcedure == ApplyingProcedure.BackupCopyCreation)
            {
                StartBackupCreationProc(procedureInfo.YPos);
            }
            else if (_applyingProcedure == ApplyingProcedure.ResetAutoCloseProperty)
            {
                StartResetAutoClosePropProc(procedureInfo.YPos);
            }
        }

        private void RemoveProcedureFromList(ApplyingProcedure removedProcedures)
        {
            // Each procedure appears in the list at most once, because GenerateStepList adds each
            // at most once.
            var procedureInfo = _applyingProcedures.FirstOrDefault(procedureInfo1 => procedureInfo1.Procedure == removedProcedures);

            _applyingProcedures.Remove(procedureInfo);
        }

        #endregion

        private void ShowHelp()
        {
            // Both the Help button and F1 open the same help topic.
            SelnorenShowHelp.Instance.ShowHelp(SelnorenShowHelp.MP_OTP_WIZARD_HELP);
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Returning true for F1 marks the key as handled, so the base class does not process
            // it again.
            if (keyData == Keys.F1)
            {
                ShowHelp();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        #region Designer code

        protected override void Dispose(bool disposing)
        {
            // Disposing the container also disposes the image list it owns.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Applies localized root element properties of a Telerik control from the form's resources
        private static void ApplyRootElementResources(ComponentResourceManager resources, RootRadElement rootElement, string name)
        {
            // Keys take the form name, then ".RootElement.", then the property name. Each key must
            // exist, because casting a missing GetObject result to a value type throws.
            string prefix = name + ".RootElement.";
            rootElement.AccessibleDescription = resources.GetString(prefix + "AccessibleDescription");
            rootElement.AccessibleName = resources.GetString(prefix + "AccessibleName");
            rootElement.Alignment = (System.Drawing.ContentAlignment)resources.GetObject(prefix + "Alignment");
            rootElement.AngleTransform = (float)resources.GetObject(prefix + "AngleTransform");
            rootElement.FlipText = (bool)resources.GetObject(prefix + "FlipText");
            rootElement.KeyTip = resources.GetString(prefix + "KeyTip");
            rootElement.Margin = (System.Windows.Forms.Padding)resources.GetObject(prefix + "Margin");
            rootElement.Text = resources.GetString(prefix + "Text");
            rootElement.TextOrientation = (System.Windows.Forms.Orientation)resources.GetObject(prefix + "TextOrientation");
            rootElement.ToolTipText = resources.GetString(prefix + "ToolTipText");
        }

        /// <summary>
        /// Builds the controls and wires every event handler, including Load and FormClosing. It
        /// also enables worker cancellation, which the cancel link relies on, and sets the image
        /// list key order that the status index constants depend on.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(OTP_WizardForm));
            radWizard = new RadWizard();
            wizardCompletionPage = new WizardCompletionPage();
            panel3 = new Panel();
            lblFinishText3 = new RadLabel();
            finishImage3 = new PictureBox();
            radLabel14 = new RadLabel();
            lblFinishText2 = new RadLabel();
            finishImage2 = new PictureBox();
            finishImage = new PictureBox();
            lblFinishText = new RadLabel();
            panel2 = new Panel();
            lblSelectedDatabasesForRACP = new RadLabel();
            lblSelectedRACPsText = new RadLabel();
            cbInstallOlaProcedures = new RadCheckBox();
            linkDbForRACPCount = new LinkLabel();
            cbSetupRecoveryModel = new RadCheckBox();
            cbResetAutoCloseProps = new RadCheckBox();
            lblSelectedDatabasesForBackup = new RadLabel();
            lblSelectedDbsText = new RadLabel();
            linkDbForBackupCount = new LinkLabel();
            cbCreateFullBackupCopy = new RadCheckBox();
            lblFullBackupCopyPageIntro = new RadLabel();
            panel4 = new Panel();
            linkLogResetAutoCloseProp = new LinkLabel();
            lblResetAutoCloseProp = new RadLabel();
            imgResetAutoCloseProp = new PictureBox();
            linkOlaProceduresInstalling = new LinkLabel();
            imgOlaProceduresInstalling = new PictureBox();
            lblOlaProceduresInstalling = new RadLabel();
            linkRecoveryModel = new LinkLabel();
            linkCancel = new LinkLabel();
            imgFullBackupCreation = new PictureBox();
            imgSetupRecoveryModel = new PictureBox();
            lblFullBackupCopyCreation = new RadLabel();
            lblPolicyModelCreationStatus = new RadLabel();
            radLabel12 = new RadLabel();
            wizardPageSelectProc = new WizardPage();
            wizardPageApplyProc = new WizardPage();
            bgWorkerApplyPolicy = new BackgroundWorker();
            imageListStatuses = new ImageList(components);
            ((ISupportInitialize)radWizard).BeginInit();
            radWizard.SuspendLayout();
            panel3.SuspendLayout();
            ((ISupportInitialize)lblFinishText3).BeginInit();
            ((ISupportInitialize)finishImage3).BeginInit();
            ((ISupportInitialize)radLabel14).BeginInit();
            ((ISupportInitialize)lblFinishText2).BeginInit();
            ((ISupportInitialize)finishImage2).BeginInit();
            ((ISupportInitialize)finishImage).BeginInit();
            ((ISupportInitialize)lblFinishText).BeginInit();
            panel2.SuspendLayout();
            ((ISupportInitialize)lblSelectedDatabasesForRACP).BeginInit();
            ((ISupportInitialize)lblSelectedRACPsText).BeginInit();
            ((ISupportInitialize)cbInstallOlaProcedures).BeginInit();
            ((ISupportInitialize)cbSetupRecoveryModel).BeginInit();
            ((ISupportInitialize)cbResetAutoCloseProps).BeginInit();
            ((ISupportInitialize)lblSelectedDatabasesForBackup).BeginInit();
            ((ISupportInitialize)lblSelectedDbsText).BeginInit();
            ((ISupportInitialize)cbCreateFullBackupCopy).BeginInit();
            ((ISupportInitialize)lblFullBackupCopyPageIntro).BeginInit();
            panel4.SuspendLayout();
            ((ISupportInitialize)lblResetAutoCloseProp).BeginInit();
            ((ISupportInitialize)imgResetAutoCloseProp).BeginInit();
            ((ISupportInitialize)imgOlaProceduresInstalling).BeginInit();
            ((ISupportInitialize)lblOlaProceduresInstalling).BeginInit();
            ((ISupportInitialize)imgFullBackupCreation).BeginInit();
            ((ISupportInitialize)imgSetupRecoveryModel).BeginInit();
            ((ISupportInitialize)lblFullBackupCopyCreation).BeginInit();
            ((ISupportInitialize)lblPolicyModelCreationStatus).BeginInit();
            ((ISupportInitialize)radLabel12).BeginInit();
            ((ISupportInitialize)this).BeginInit();
            SuspendLayout();
            // 
            // radWizard
            // 
            resources.ApplyResources(radWizard, "radWizard");
            radWizard.CompletionPage = wizardCompletionPage;
            radWizard.Controls.Add(panel2);
            radWizard.Controls.Add(panel3);
            radWizard.Controls.Add(panel4);
            radWizard.Name = "radWizard";
            radWizard.PageHeaderIcon = (Image)resources.GetObject("radWizard.PageHeaderIcon");
            radWizard.Pages.Add(wizardPageSelectProc);
            radWizard.Pages.Add(wizardPageApplyProc);
            radWizard.Pages.Add(wizardCompletionPage);
            ApplyRootElementResources(resources, radWizard.RootElement, "radWizard");
            radWizard.WelcomePage = null;
            radWizard.Next += new WizardCancelEventHandler(radWizard_Next);
            radWizard.Previous += new WizardCancelEventHandler(radWizard_Previous);
            radWizard.Finish += new EventHandler(radWizard_Finish);
            radWizard.Cancel += new EventHandler(radWizard_Cancel);
            radWizard.Help += new EventHandler(radWizard_Help);
            radWizard.SelectedPageChanged += new SelectedPageChangedEventHandler(radWizard_SelectedPageChanged);
            // 
            // wizardCompletionPage
            // 
            resources.ApplyResources(wizardCompletionPage, "wizardCompletionPage");
            wizardCompletionPage.ContentArea = panel3;
            wizardCompletionPage.Name = "wizardCompletionPage";
            // 
            // panel3
            // 
            resources.ApplyResources(panel3, "panel3");
            panel3.BackColor = Color.White;
            panel3.Controls.Add(lblFinishText3);
            panel3.Controls.Add(finishImage3);
            panel3.Controls.Add(radLabel14);
            panel3.Controls.Add(lblFinishText2);
            panel3.Controls.Add(finishImage2);
            panel3.Controls.Add(finishImage);
            panel3.Controls.Add(lblFinishText);
            panel3.Name = "panel3";
            // 
            // lblFinishText3
            // 
            resources.ApplyResources(lblFinishText3, "lblFinishText3");
            lblFinishText3.Name = "lblFinishText3";
            ApplyRootElementResources(resources, lblFinishText3.RootElement, "lblFinishText3");
            // 
            // finishImage3
            // 
            resources.ApplyResources(finishImage3, "finishImage3");
            finishImage3.Name = "finishImage3";
            finishImage3.TabStop = false;
            // 
            // radLabel14
            // 
            resources.ApplyResources(radLabel14, "radLabel14");
            radLabel14.Name = "radLabel14";
            ApplyRootElementResources(resources, radLabel14.RootElement, "radLabel14");
            // 
            // lblFinishText2
            // 
            resources.ApplyResources(lblFinishText2, "lblFinishText2");
            lblFinishText2.Name = "lblFinishText2";
            ApplyRootElementResources(resources, lblFinishText2.RootElement, "lblFinishText2");
            // 
            // finishImage2
            // 
            resources.ApplyResources(finishImage2, "finishImage2");
            finishImage2.Name = "finishImage2";
            finishImage2.TabStop = false;
            // 
            // finishImage
            // 
            resources.ApplyResources(finishImage, "finishImage");
            finishImage.Name = "finishImage";
            finishImage.TabStop = false;
            // 
            // lblFinishText
            // 
            resources.ApplyResources(lblFinishText, "lblFinishText");
            lblFinishText.Name = "lblFinishText";
            ApplyRootElementResources(resources, lblFinishText.RootElement, "lblFinishText");
            // 
            // panel2
            // 
            resources.ApplyResources(panel2, "panel2");
            panel2.BackColor = Color.White;
            panel2.Controls.Add(lblSelectedDatabasesForRACP);
            panel2.Controls.Add(lblSelectedRACPsText);
            panel2.Controls.Add(cbInstallOlaProcedures);
            panel2.Controls.Add(linkDbForRACPCount);
            panel2.Controls.Add(cbSetupRecoveryModel);
            panel2.Controls.Add(cbResetAutoCloseProps);
            panel2.Controls.Add(lblSelectedDatabasesForBackup);
            panel2.Controls.Add(lblSelectedDbsText);
            panel2.Controls.Add(linkDbForBackupCount);
            panel2.Controls.Add(cbCreateFullBackupCopy);
            panel2.Controls.Add(lblFullBackupCopyPageIntro);
            panel2.Name = "panel2";
            // 
            // lblSelectedDatabasesForRACP
            // 
            resources.ApplyResources(lblSelectedDatabasesForRACP, "lblSelectedDatabasesForRACP");
            lblSelectedDatabasesForRACP.Name = "lblSelectedDatabasesForRACP";
            ApplyRootElementResources(resources, lblSelectedDatabasesForRACP.RootElement, "lblSelectedDatabasesForRACP");
            // 
            // lblSelectedRACPsText
            // 
            resources.ApplyResources(lblSelectedRACPsText, "lblSelectedRACPsText");
            lblSelectedRACPsText.Name = "lblSelectedRACPsText";
            ApplyRootElementResources(resources, lblSelectedRACPsText.RootElement, "lblSelectedRACPsText");
            // 
            // cbInstallOlaProcedures
            // 
            resources.ApplyResources(cbInstallOlaProcedures, "cbInstallOlaProcedures");
            cbInstallOlaProcedures.Name = "cbInstallOlaProcedures";
            ApplyRootElementResources(resources, cbInstallOlaProcedures.RootElement, "cbInstallOlaProcedures");
            // 
            // linkDbForRACPCount
            // 
            resources.ApplyResources(linkDbForRACPCount, "linkDbForRACPCount");
            linkDbForRACPCount.Name = "linkDbForRACPCount";
            linkDbForRACPCount.TabStop = true;
            linkDbForRACPCount.LinkClicked += new LinkLabelLinkClickedEventHandler(linkDbForRACPCount_LinkClicked);
            // 
            // cbSetupRecoveryModel
            // 
            resources.ApplyResources(cbSetupRecoveryModel, "cbSetupRecoveryModel");
            cbSetupRecoveryModel.Name = "cbSetupRecoveryModel";
            ApplyRootElementResources(resources, cbSetupRecoveryModel.RootElement, "cbSetupRecoveryModel");
            // 
            // cbResetAutoCloseProps
            // 
            resources.ApplyResources(cbResetAutoCloseProps, "cbResetAutoCloseProps");
            cbResetAutoCloseProps.Name = "cbResetAutoCloseProps";
            ApplyRootElementResources(resources, cbResetAutoCloseProps.RootElement, "cbResetAutoCloseProps");
            cbResetAutoCloseProps.ToggleStateChanged += new StateChangedEventHandler(cbResetAutoCloseProps_ToggleStateChanged);
            // 
            // lblSelectedDatabasesForBackup
            // 
            resources.ApplyResources(lblSelectedDatabasesForBackup, "lblSelectedDatabasesForBackup");
            lblSelectedDatabasesForBackup.Name = "lblSelectedDatabasesForBackup";
            ApplyRootElementResources(resources, lblSelectedDatabasesForBackup.RootElement, "lblSelectedDatabasesForBackup");
            // 
            // lblSelectedDbsText
            // 
            resources.ApplyResources(lblSelectedDbsText, "lblSelectedDbsText");
            lblSelectedDbsText.Name = "lblSelectedDbsText";
            ApplyRootElementResources(resources, lblSelectedDbsText.RootElement, "lblSelectedDbsText");
            // 
            // linkDbForBackupCount
            // 
            resources.ApplyResources(linkDbForBackupCount, "linkDbForBackupCount");
            linkDbForBackupCount.Name = "linkDbForBackupCount";
            linkDbForBackupCount.TabStop = true;
            linkDbForBackupCount.LinkClicked += new LinkLabelLinkClickedEventHandler(linkDtabasesCount_LinkClicked);
            // 
            // cbCreateFullBackupCopy
            // 
            resources.ApplyResources(cbCreateFullBackupCopy, "cbCreateFullBackupCopy");
            cbCreateFullBackupCopy.Name = "cbCreateFullBackupCopy";
            ApplyRootElementResources(resources, cbCreateFullBackupCopy.RootElement, "cbCreateFullBackupCopy");
            cbCreateFullBackupCopy.ToggleStateChanged += new StateChangedEventHandler(cbCreateFullBackupCopy_ToggleStateChanged);
            // 
            // lblFullBackupCopyPageIntro
            // 
            resources.ApplyResources(lblFullBackupCopyPageIntro, "lblFullBackupCopyPageIntro");
            lblFullBackupCopyPageIntro.Name = "lblFullBackupCopyPageIntro";
            ApplyRootElementResources(resources, lblFullBackupCopyPageIntro.RootElement, "lblFullBackupCopyPageIntro");
            // 
            // panel4
            // 
            resources.ApplyResources(panel4, "panel4");
            panel4.BackColor = Color.White;
            panel4.Controls.Add(linkLogResetAutoCloseProp);
            panel4.Controls.Add(lblResetAutoCloseProp);
            panel4.Controls.Add(imgResetAutoCloseProp);
            panel4.Controls.Add(linkOlaProceduresInstalling);
            panel4.Controls.Add(imgOlaProceduresInstalling);
            panel4.Controls.Add(lblOlaProceduresInstalling);
            panel4.Controls.Add(linkRecoveryModel);
            panel4.Controls.Add(linkCancel);
            panel4.Controls.Add(imgFullBackupCreation);
            panel4.Controls.Add(imgSetupRecoveryModel);
            panel4.Controls.Add(lblFullBackupCopyCreation);
            panel4.Controls.Add(lblPolicyModelCreationStatus);
            panel4.Controls.Add(radLabel12);
            panel4.Name = "panel4";
            // 
            // linkLogResetAutoCloseProp
            // 
            resources.ApplyResources(linkLogResetAutoCloseProp, "linkLogResetAutoCloseProp");
            linkLogResetAutoCloseProp.Name = "linkLogResetAutoCloseProp";
            linkLogResetAutoCloseProp.TabStop = true;
            linkLogResetAutoCloseProp.LinkClicked += new LinkLabelLinkClickedEventHandler(linkLogResetAutoCloseProp_LinkClicked);
            // 
            // lblResetAutoCloseProp
            // 
            resources.ApplyResources(lblResetAutoCloseProp, "lblResetAutoCloseProp");
            lblResetAutoCloseProp.Name = "lblResetAutoCloseProp";
            ApplyRootElementResources(resources, lblResetAutoCloseProp.RootElement, "lblResetAutoCloseProp");
            // 
            // imgResetAutoCloseProp
            // 
            resources.ApplyResources(imgResetAutoCloseProp, "imgResetAutoCloseProp");
            imgResetAutoCloseProp.Image = Properties.Resources.animated_progress_green16;
            imgResetAutoCloseProp.Name = "imgResetAutoCloseProp";
            imgResetAutoCloseProp.TabStop = false;
            // 
            // linkOlaProceduresInstalling
            // 
            resources.ApplyResources(linkOlaProceduresInstalling, "linkOlaProceduresInstalling");
            linkOlaProceduresInstalling.Name = "linkOlaProceduresInstalling";
            linkOlaProceduresInstalling.TabStop = true;
            linkOlaProceduresInstalling.LinkClicked += new LinkLabelLinkClickedEventHandler(linkOlaProceduresInstalling_LinkClicked);
            // 
            // imgOlaProceduresInstalling
            // 
            resources.ApplyResources(imgOlaProceduresInstalling, "imgOlaProceduresInstalling");
            imgOlaProceduresInstalling.Image = Properties.Resources.animated_progress_green16;
            imgOlaProceduresInstalling.Name = "imgOlaProceduresInstalling";
            imgOlaProceduresInstalling.TabStop = false;
            // 
            // lblOlaProceduresInstalling
            // 
            resources.ApplyResources(lblOlaProceduresInstalling, "lblOlaProceduresInstalling");
            lblOlaProceduresInstalling.Name = "lblOlaProceduresInstalling";
            ApplyRootElementResources(resources, lblOlaProceduresInstalling.RootElement, "lblOlaProceduresInstalling");
            // 
            // linkRecoveryModel
            // 
            resources.ApplyResources(linkRecoveryModel, "linkRecoveryModel");
            linkRecoveryModel.Name = "linkRecoveryModel";
            linkRecoveryModel.TabStop = true;
            linkRecoveryModel.LinkClicked += new LinkLabelLinkClickedEventHandler(linkRecoveryModel_LinkClicked);
            // 
            // linkCancel
            // 
            resources.ApplyResources(linkCancel, "linkCancel");
            linkCancel.Name = "linkCancel";
            linkCancel.TabStop = true;
            linkCancel.LinkClicked += new LinkLabelLinkClickedEventHandler(linkCancel_LinkClicked);
            // 
            // imgFullBackupCreation
            // 
            resources.ApplyResources(imgFullBackupCreation, "imgFullBackupCreation");
            imgFullBackupCreation.Name = "imgFullBackupCreation";
            imgFullBackupCreation.TabStop = false;
            // 
            // imgSetupRecoveryModel
            // 
            resources.ApplyResources(imgSetupRecoveryModel, "imgSetupRecoveryModel");
            imgSetupRecoveryModel.Image = Properties.Resources.animated_progress_green16;
            imgSetupRecoveryModel.Name = "imgSetupRecoveryModel";
            imgSetupRecoveryModel.TabStop = false;
            // 
            // lblFullBackupCopyCreation
            // 
            resources.ApplyResources(lblFullBackupCopyCreation, "lblFullBackupCopyCreation");
            lblFullBackupCopyCreation.Name = "lblFullBackupCopyCreation";
            ApplyRootElementResources(resources, lblFullBackupCopyCreation.RootElement, "lblFullBackupCopyCreation");
            // 
            // lblPolicyModelCreationStatus
            // 
            resources.ApplyResources(lblPolicyModelCreationStatus, "lblPolicyModelCreationStatus");
            lblPolicyModelCreationStatus.Name = "lblPolicyModelCreationStatus";
            ApplyRootElementResources(resources, lblPolicyModelCreationStatus.RootElement, "lblPolicyModelCreationStatus");
            // 
            // radLabel12
            // 
            resources.ApplyResources(radLabel12, "radLabel12");
            radLabel12.Name = "radLabel12";
            ApplyRootElementResources(resources, radLabel12.RootElement, "radLabel12");
            // 
            // wizardPageSelectProc
            // 
            resources.ApplyResources(wizardPageSelectProc, "wizardPageSelectProc");
            wizardPageSelectProc.ContentArea = panel2;
            wizardPageSelectProc.Name = "wizardPageSelectProc";
            // 
            // wizardPageApplyProc
            // 
            resources.ApplyResources(wizardPageApplyProc, "wizardPageApplyProc");
            wizardPageApplyProc.ContentArea = panel4;
            wizardPageApplyProc.Name = "wizardPageApplyProc";
            // 
            // bgWorkerApplyPolicy
            // 
            bgWorkerApplyPolicy.WorkerSupportsCancellation = true;
            bgWorkerApplyPolicy.DoWork += new DoWorkEventHandler(bgWorkerApplyPolicy_DoWork);
            bgWorkerApplyPolicy.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgWorkerApplyPolicy_RunWorkerCompleted);
            // 
            // imageListStatuses
            // 
            imageListStatuses.ImageStream = (ImageListStreamer)resources.GetObject("imageListStatuses.ImageStream");
            imageListStatuses.TransparentColor = Color.Transparent;
            imageListStatuses.Images.SetKeyName(0, "arrow_right16.png");
            imageListStatuses.Images.SetKeyName(1, "ok16.png");
            imageListStatuses.Images.SetKeyName(2, "stop16.png");
            imageListStatuses.Images.SetKeyName(3, "warning16.png");
            // 
            // OTP_WizardForm
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.Font;
            Controls.Add(radWizard);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "OTP_WizardForm";
            ApplyRootElementResources(resources, RootElement, "OTP_WizardForm");
            RootElement.ApplyShapeToControl = true;
            ShowInTaskbar = false;
            ThemeName = "ControlDefault";
            FormClosing += new FormClosingEventHandler(OTP_WizardForm_FormClosing);
            Load += new EventHandler(OTP_WizardForm_Load);
            ((ISupportInitialize)radWizard).EndInit();
            radWizard.ResumeLayout(false);
            panel3.ResumeLayout(false);
            panel3.PerformLayout();
            ((ISupportInitialize)lblFinishText3).EndInit();
            ((ISupportInitialize)finishImage3).EndInit();
            ((ISupportInitialize)radLabel14).EndInit();
            ((ISupportInitialize)lblFinishText2).EndInit();
            ((ISupportInitialize)finishImage2).EndInit();
            ((ISupportInitialize)finishImage).EndInit();
            ((ISupportInitialize)lblFinishText).EndInit();
            panel2.ResumeLayout(false);
            panel2.PerformLayout();
            ((ISupportInitialize)lblSelectedDatabasesForRACP).EndInit();
            ((ISupportInitialize)lblSelectedRACPsText).EndInit();
            ((ISupportInitialize)cbInstallOlaProcedures).EndInit();
            ((ISupportInitialize)cbSetupRecoveryModel).EndInit();
            ((ISupportInitialize)cbResetAutoCloseProps).EndInit();
            ((ISupportInitialize)lblSelectedDatabasesForBackup).EndInit();
            ((ISupportInitialize)lblSelectedDbsText).EndInit();
            ((ISupportInitialize)cbCreateFullBackupCopy).EndInit();
            ((ISupportInitialize)lblFullBackupCopyPageIntro).EndInit();
            panel4.ResumeLayout(false);
            panel4.PerformLayout();
            ((ISupportInitialize)lblResetAutoCloseProp).EndInit();
            ((ISupportInitialize)imgResetAutoCloseProp).EndInit();
            ((ISupportInitialize)imgOlaProceduresInstalling).EndInit();
            ((ISupportInitialize)lblOlaProceduresInstalling).EndInit();
            ((ISupportInitialize)imgFullBackupCreation).EndInit();
            ((ISupportInitialize)imgSetupRecoveryModel).EndInit();
            ((ISupportInitialize)lblFullBackupCopyCreation).EndInit();
            ((ISupportInitialize)lblPolicyModelCreationStatus).EndInit();
            ((ISupportInitialize)radLabel12).EndInit();
            ((ISupportInitialize)this).EndInit();
            ResumeLayout(false);
        }

        #endregion // Designer code

        /// <summary>
        /// Lifecycle of the wizard, read by FormClosing, ApplyNextStep and
        /// ApplyingProceduredFinished.
        /// </summary>
        enum WizardState
        {
            /// <summary>
            /// Set whenever the selection page is laid out. Closing warns about needed backups.
            /// </summary>
            FirstPage,
            /// <summary>
            /// Set when the procedures start. Closing is refused until they end.
            /// </summary>
            PerformingProcedures,
            /// <summary>
            /// Set by the cancel link. No more procedures start, and Back and Cancel are enabled
            /// again.
            /// </summary>
            Canceled,
            /// <summary>
            /// Set after all procedures succeed without a cancel. Closing is unrestricted.
            /// </summary>
            Finished
        }

    }
}
