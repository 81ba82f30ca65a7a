/*
 * Declares the state of the task edit form. This covers the task being edited and its fixed
 * context, flags that tell change handlers a fill is being done from code, and scripts kept aside
 * while the task type is switched. It also declares the controls of three 1C upload tabs, listed
 * apart from the designer-managed controls, and the constants used to lay those tabs out.
 */
using System.Windows.Forms;
using ScriptManager.Helpers;
using ScriptManagerServer.Core.Types;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.ScenarioPropsForm
{
    /// <summary>
    /// Форма редактирования задачи сценария - поля.
    /// </summary>
    internal partial class TaskEditForm
    {
        #region Поля формы

        /// <summary>
        /// Редактируемая задача. Поле (а не свойство): вызывающая форма передает его по ссылке в AddTask/UpdateTask.
        /// </summary>
        public TaskInfo TaskInfo;

        /// <summary>
        /// Readonly, so it can be set only in a constructor or initializer; a different mode needs
        /// a new form instance.
        /// </summary>
        private readonly TaskEditmode _editmode;
        /// <summary>
        /// Also readonly, unlike _cachedServerInfo, which the plan selection dialogs may replace
        /// while the form is open.
        /// </summary>
        private readonly ServerInfo _serverInfo;

        /// <summary>
        /// Хелпер обработки подключений (страницы планов восстановления, выбор баз).
        /// </summary>
        private readonly ConnectionsListHelper _connectionsListHelper;

        /// <summary>
        /// Закешированная информация о сервере, возвращенная диалогами выбора плана восстановления.
        /// </summary>
        private ServerInfo _cachedServerInfo;

        /// <summary>
        /// Конструктор заполняет элементы из кода: проверки смены типа задачи не выполняются.
        /// </summary>
        private bool _initializing;

        /// <summary>
        /// Отключает предупреждение об изменении скрипта резервной копии.
        /// </summary>
        private bool supressBackupScriptChangingAlert;

        /// <summary>
        /// Тип задачи, выбранный до текущей смены типа.
        /// </summary>
        private TaskTypeEnum _prevTaskType;

        /// <summary>
        /// Скрипты редактора, сохраняемые при переключении между типами "Скрипт" и "Создание резервной копии".
        /// </summary>
        private string _arcCopyTypeTaskScritpt;
        /// <summary>
        /// Each saved script starts as null, before the first switch between the two task types.
        /// </summary>
        private string _sqlTypeTaskScritpt;

        #endregion

        #region Выгрузка в DT на 1С

        /// <summary>Левый отступ (и шаг) элементов на вкладках выгрузки.</summary>
        private const int UP1C_X = 12;
        /// <summary>Ширина групп на вкладках выгрузки.</summary>
        private const int UP1C_WIDTH = 591;
        /// <summary>Наименьшая ширина растягиваемого элемента (и ширина полей ввода чисел).</summary>
        private const int UP1C_MIN_WIDTH = 80;

        /// <summary>Порт менеджера кластера 1С по умолчанию (агент - на единицу меньше).</summary>
        private const int DEFAULT_1C_SERVER_PORT = 1541;
        /// <summary>Порт сервера администрирования 1С (RAS) по умолчанию.</summary>
        private const int DEFAULT_1C_RAS_PORT = 1545;
        /// <summary>Время ожидания выгрузки по умолчанию, минут (как у службы).</summary>
        private const int DEFAULT_1C_TIMEOUT_MINUTES = 180;

        /// <summary>
        /// These pages are declared outside the designer region. Like every reference field, they
        /// stay null until code assigns them, so code that touches them must run after they are
        /// built.
        /// </summary>
        private RadPageViewPage pageUpload1CInfobase;
        private RadPageViewPage pageUpload1CFile;
        private RadPageViewPage pageUpload1CDisconnect;

        // вкладка "Информационная база"
        private RadRadioButton _up1cRbServer;
        /// <summary>
        /// Pairs with _up1cRbServer. Each choice has its own group box: _up1cGrpServer for the
        /// server fields, _up1cGrpFile for the folder field.
        /// </summary>
        private RadRadioButton _up1cRbFile;
        private RadGroupBox _up1cGrpServer;
        private RadTextBoxControl _up1cTbServer;
        private RadSpinEditor _up1cSpinPort;
        private RadTextBoxControl _up1cTbInfobase;
        private RadGroupBox _up1cGrpFile;
        private RadTextBoxControl _up1cTbBaseFolder;
        private RadTextBoxControl _up1cTbUser;
        private RadTextBoxControl _up1cTbPassword;
        private RadDropDownList _up1cDdPlatform;
        private RadButton _up1cBtnRefresh;
        /// <summary>
        /// The only plain Windows Forms control among this tab's fields; the rest are Telerik
        /// controls.
        /// </summary>
        private PictureBox _up1cPicPathsNote;

        // вкладка "Файл выгрузки"
        private RadTextBoxControl _up1cTbDtFolder;
        private RadTextBoxControl _up1cTbDtFileName;
        private RadGroupBox _up1cGrpAccess;
        private RadRadioButton _up1cRbAccessService;
        /// <summary>
        /// Pairs with _up1cRbAccessService. The user and password boxes below belong to the
        /// specified-account choice.
        /// </summary>
        private RadRadioButton _up1cRbAccessSpecified;
        private RadTextBoxControl _up1cTbAccessUser;
        private RadTextBoxControl _up1cTbAccessPassword;
        /// <summary>
        /// A spin editor holding a whole count of minutes, whose default is given by
        /// DEFAULT_1C_TIMEOUT_MINUTES.
        /// </summary>
        private RadSpinEditor _up1cSpinTimeout;

        // вкладка "Отключение пользователей"
        private RadCheckBox _up1cCbDisconnect;
        private RadGroupBox _up1cGrpCluster;
        private RadSpinEditor _up1cSpinWait;
        private RadTextBoxControl _up1cTbUserMessage;
        private RadTextBoxControl _up1cTbPermissionCode;
        private RadCheckBox _up1cCbDenyJobs;
        /// <summary>
        /// Pairs with _up1cRbRasLocal: one uses the address typed in _up1cTbRasAddress, the other
        /// goes with the agent label and address fields that follow.
        /// </summary>
        private RadRadioButton _up1cRbRasExisting;
        private RadTextBoxControl _up1cTbRasAddress;
        private RadRadioButton _up1cRbRasLocal;
        private RadLabel _up1cLblAgent;
        private RadTextBoxControl _up1cTbAgentAddress;
        private RadTextBoxControl _up1cTbClusterUser;
        private RadTextBoxControl _up1cTbClusterPassword;
        private RadGroupBox _up1cGrpFileBase;
        private RadTextBoxControl _up1cTbFileCommand;
        /// <summary>
        /// Each of the two default buttons sits next to the text box it belongs to: this one after
        /// _up1cTbFileCommand, and _up1cBtnFileUnlockDefault after _up1cTbFileUnlock.
        /// </summary>
        private RadButton _up1cBtnFileCommandDefault;
        private RadSpinEditor _up1cSpinFileWait;
        private RadCheckBox _up1cCbForceClose;
        private RadTextBoxControl _up1cTbFileUnlock;
        private RadButton _up1cBtnFileUnlockDefault;

        /// <summary>Кнопка «Проверить» рядом с кнопкой OK.</summary>
        private RadButton _up1cBtnCheck;

        /// <summary>Элементы создаются или заполняются из кода: обработчики изменений ничего не делают.</summary>
        private bool _up1cBuilding;
        /// <summary>Вкладки уже заполнены значениями задачи.</summary>
        private bool _up1cFilled;
        /// <summary>Последние адреса агента и RAS, выведенные автоматически из имени сервера.</summary>
        private string _up1cAutoAgentAddress;
        /// <summary>
        /// Together with _up1cAutoAgentAddress it is null until an address is first derived.
        /// </summary>
        private string _up1cAutoRasAddress;

        #endregion

        #region Windows Form Designer variables

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The fields from here on are the designer-managed controls; the components container
        /// above starts as null.
        /// </summary>
        private System.Windows.Forms.PictureBox pictureBox1;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        private Telerik.WinControls.UI.RadTextBox tbTaskName;
        private Telerik.WinControls.UI.RadDropDownList comboTaskType;
        private Telerik.WinControls.UI.RadPageView radPageView;
        private Telerik.WinControls.UI.RadPageViewPage pageCreateBackupParams;
        private Telerik.WinControls.UI.RadCheckBox checkBackupCopy;
        private Telerik.WinControls.UI.RadGroupBox archCopyTypeGroup;
        private Telerik.WinControls.UI.RadRadioButton radioDiff;
        private Telerik.WinControls.UI.RadRadioButton radioTransactionLog;
        private Telerik.WinControls.UI.RadRadioButton radioFull;
        private Telerik.WinControls.UI.RadPageViewPage pageScript;
        private Telerik.WinControls.UI.RadButton btnAddMacrosToTSQLScript;
        private Telerik.WinControls.UI.RadCheckBox checkUseTSQLScriptInStandaloneSelnorenJob;
        /// <summary>
        /// One of two Scintilla editors on the form. The other, tbShellScript, is on the shell
        /// command page.
        /// </summary>
        private ScintillaNET.Scintilla codeEditor;
        private Telerik.WinControls.UI.RadCheckBox checkPassDbName;
        private Telerik.WinControls.UI.RadPageViewPage pageRestoreBackupParams;
        private Telerik.WinControls.UI.RadCheckBox checkboxCheckRestoredDatabase;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox2;
        private Telerik.WinControls.UI.RadLabel labelWarnig;
        private Telerik.WinControls.UI.RadButton btnChooseDstDatabase;
        private Telerik.WinControls.UI.RadRadioButton radioRestoreBackupDestDbSpecified;
        private Telerik.WinControls.UI.RadTextBox tbDestDatabase;
        private Telerik.WinControls.UI.RadRadioButton radioRestoreBackupDestDbIsTemp;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox1;
        private Telerik.WinControls.UI.RadButton btnChooseSrcDatabase;
        private Telerik.WinControls.UI.RadLabel radLabel6;
        private Telerik.WinControls.UI.RadTextBox tbSrcDatabase;
        private Telerik.WinControls.UI.RadRadioButton radioRestoreBackupSourceDbSpecified;
        private Telerik.WinControls.UI.RadRadioButton radioRestoreBackupSourceDbFromPolicy;
        private Telerik.WinControls.UI.RadPageViewPage pageBackupCopingParams;
        private System.Windows.Forms.PictureBox pictureBox2;
        private Telerik.WinControls.UI.RadLabel radLabel10;
        private Telerik.WinControls.UI.RadLabel radLabel9;
        private Telerik.WinControls.UI.RadLabel radLabel8;
        private Telerik.WinControls.UI.RadLabel radLabel7;
        private Telerik.WinControls.UI.RadPageViewPage pageShellScriptExecParams;
        private Telerik.WinControls.UI.RadRadioButton rbExecuteShellOnServerSide;
        private Telerik.WinControls.UI.RadRadioButton rbExecuteShellOnSelnorenSide;
        private Telerik.WinControls.UI.RadLabel radLabel11;
        private Telerik.WinControls.UI.RadPageViewPage pageShellScriptExecCommands;
        private Telerik.WinControls.UI.RadButton btnAddMacrosToShellScript;
        private Telerik.WinControls.UI.RadCheckBox checkUseShellScriptInStandaloneSelnorenJob;
        private Telerik.WinControls.UI.RadCheckBox checkPassDbName_NonTSQL;
        private Telerik.WinControls.UI.RadDropDownList dropDownExecShellEncodings;
        private Telerik.WinControls.UI.RadLabel radLabel13;
        private Telerik.WinControls.UI.RadCheckBox cbExecShellMsgLogInScript;
        private ScintillaNET.Scintilla tbShellScript;
        private Telerik.WinControls.UI.RadDropDownList dropDownScriptExtension;
        private Telerik.WinControls.UI.RadLabel radLabel12;
        private Telerik.WinControls.UI.RadPageViewPage pageCreateRestorationPlan;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox5;
        private Telerik.WinControls.UI.RadLabel radLabel16;
        private Telerik.WinControls.UI.RadDropDownList ddCRP_Connections;
        private Telerik.WinControls.UI.RadCheckBox cbCRP_CopyMissingFile;
        private Telerik.WinControls.UI.RadTextBox tbCRP_PlanFileName;
        private Telerik.WinControls.UI.RadButton btnCRP_EditConnection;
        private Telerik.WinControls.UI.RadLabel radLabel17;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox6;
        private Telerik.WinControls.UI.RadSplitButton btnCRP_ChooseSrcDatabase;
        private Telerik.WinControls.UI.RadLabel radLabel18;
        private Telerik.WinControls.UI.RadLabel radLabel14;
        private Telerik.WinControls.UI.RadTextBox tbCRP_SrcDatabases;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private System.Windows.Forms.PictureBox pictureBox3;
        private Telerik.WinControls.UI.RadPageViewPage pageApplyRestorationPlan;
        private Telerik.WinControls.UI.RadButton btnARP_SelectXmlRestorationPlan;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox4;
        private Telerik.WinControls.UI.RadRadioButton rbARP_RestoreBackupDestDbIsTemp;
        private Telerik.WinControls.UI.RadTextBox tbARP_DstDatabase;
        private Telerik.WinControls.UI.RadRadioButton rbARP_RestoreToTheSameDb;
        private Telerik.WinControls.UI.RadRadioButton rbARP_SpecifiedRestoreBackupDb;
        private Telerik.WinControls.UI.RadButton btnARP_ChooseDstDatabase;
        private Telerik.WinControls.UI.RadGroupBox radGroupBox3;
        private Telerik.WinControls.UI.RadRadioButton rbARP_SourceDbIsAllDbOfRestPlan;
        private Telerik.WinControls.UI.RadTextBox tbARP_SourceDatabases;
        private Telerik.WinControls.UI.RadRadioButton rbARP_SourceDbIsSpecifiedDb;
        private Telerik.WinControls.UI.RadButton btnARP_ChooseSrcDatabases;
        private Telerik.WinControls.UI.RadCheckBox cbARP_CheckRestoredDatabase;
        private Telerik.WinControls.UI.RadTextBox tbARP_PlanFileName;
        private Telerik.WinControls.UI.RadLabel radLabel20;
        private Telerik.WinControls.UI.RadButton btnARP_EditConnection;
        private Telerik.WinControls.UI.RadDropDownList ddARP_Connections;
        private Telerik.WinControls.UI.RadLabel radLabel21;
        private Telerik.WinControls.UI.RadLabel radLabel19;
        private System.Windows.Forms.PictureBox pictureBox4;
        private Telerik.WinControls.UI.RadPageViewPage pageExecuteSELNORENJob;
        private Telerik.WinControls.UI.RadLabel radLabel15;
        private Telerik.WinControls.UI.RadLabel radLabel22;
        private Telerik.WinControls.UI.RadLabel radLabel24;
        private Telerik.WinControls.UI.RadButton btnScenarioToExecute;
        private System.Windows.Forms.PictureBox pictureBox5;
        private Telerik.WinControls.UI.RadLabel radLabel23;
        private Telerik.WinControls.UI.RadLabel eqmbjServer;
        private Telerik.WinControls.UI.RadLabel eqmbjPolicy;
        private Telerik.WinControls.UI.RadTextBox tbScenarioToExecute;
        private System.Windows.Forms.ImageList imageList;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadTextBox tbNotes;
        private Telerik.WinControls.UI.RadPanel radPanel1;
        private Telerik.WinControls.UI.RadButton bntCancel;
        private Telerik.WinControls.UI.RadButton btnOk;
        private System.Windows.Forms.PictureBox pictureBoxHelp;
        /// <summary>
        /// The only binding source declared among the form's fields.
        /// </summary>
        private System.Windows.Forms.BindingSource bindingSource1;
        private Telerik.WinControls.UI.RadLabel radLabel5;
        private Telerik.WinControls.UI.RadDropDownList listFolders;
        private System.Windows.Forms.LinkLabel linkHelp;

        #endregion
    }
}
