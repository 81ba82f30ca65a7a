/*
 * Edits one object's schedule and keeps its readable description, cron strings and XML form in
 * step with the widgets. The constructor gets a ScheduleInfo from the caller or the server, then
 * restores the widgets from its stored XML. A schedule is either one moment, built from the date
 * and time pickers, or a recurrence. A recurrence pairs a main template sub-form (daily, weekly or
 * monthly) with an in-a-day sub-form (once, periodically or several times); the radio handlers
 * choose which one is current. The six embedded sub-forms receive this form as their
 * IFormChangesCallBack, and each change runs FormChanged. Apply validates, serializes and sets
 * DialogResult OK, and the close handler then runs Save, which fills ScheduleInfo and may send it
 * to the server.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using ScriptManagerServer.Core.Types;
using ScriptManagerServer;
using ScriptManagerServer.Core;
using ScriptManager.Schedule.DayScheduleForms;
using ScriptManager.Schedule.MainTemplatesForms;
using Telerik.WinControls;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace ScriptManager.Schedule
{
	/// <summary>
	/// Hosts the six template sub-forms in its panels and is handed to each of them as their
	/// IFormChangesCallBack.
	/// </summary>
	public class ScheduleScenarioMainForm : RadForm, IFormChangesCallBack
	{
		#region Constants
		/// <summary>
		/// Element names of the XML written by Serialize and read by DeSerialize; the root element
		/// is Schedule.
		/// </summary>
		private const String XML_FIELD_FORM_NAME = "Schedule";
		private const String XML_FIELD_ENABLE_SCHEDULE = "EnableSchedule";
		private const String XML_FIELD_SCHEDULE_TYPE = "ScheduleType";        
        private const String XML_FIELD_ONETIME_STARTDATE = "OneTimeStartDate";
        private const String XML_FIELD_ONETIME_STARTTIME = "OneTimeStartTime";
        private const String XML_FIELD_STARTANDFINISHDATE_PRESENTED = "StartAndFinishDatePresented";
        private const String XML_FIELD_STARTDATE = "StartDate";
        private const String XML_FIELD_ENDDATE = "EndDate";
        private const String XML_FIELD_MTF_NAME = "MainTemplate";
        /// <summary>
        /// MainTemplate and DayTemplate both record which sub-form was active in a Type attribute;
        /// these are its allowed values.
        /// </summary>
        private const String XML_ATTR_MTF_NAME = "Type";
        private const String XML_ATTR_MTF_DAILY = "Daily";
        private const String XML_ATTR_MTF_WEEKLY = "Weekly";
        private const String XML_ATTR_MTF_MONTHLY = "Monthly";
        private const String XML_FIELD_DTF_NAME = "DayTemplate";
        private const String XML_ATTR_DTF_TYPE = "Type";
        private const String XML_ATTR_DTF_DAILY = "OnceADay";
        private const String XML_ATTR_DTF_PERIODICALLY = "Periodically";
        private const String XML_ATTR_DTF_SOMETIMES = "SomeTimes";
        /// <summary>
        /// Tags on the two schedule type items; IsOneTimeTimerOk reads the tag, while other code
        /// reads the item's index.
        /// </summary>
        private const String SCHEDULE_TYPE_ONETIME = "OneTime";
		private const String SCHEDULE_TYPE_RECURENCE = "Recurence";
		/// <summary>
		/// DeSerialize compares the EndDate text against this value but does nothing in either
		/// case.
		/// </summary>
		private const String XML_FIELD_ENDDATE_VALUE_NO = "No";
	    #endregion
        #region Fields       

        /// <summary>
        /// When true, Save still fills ScheduleInfo but does not call ReplaceSchedule.
        /// </summary>
        private readonly bool _disableSavingOnFormClose;
        /// <summary>
        /// When true, the constructor sets ScheduleInfo.Enabled before DeSerialize, which copies
        /// Enabled into the checkbox at its end.
        /// </summary>
        private readonly bool _alwaysEnableSchedule;
        /// <summary>
        /// Written only by Serialize and copied by Save, so Save stores whatever the last Serialize
        /// call produced.
        /// </summary>
        public String XmlForm;
        /// <summary>
        /// Rebuilt by FormChanged. Save calls ToArray on it, so FormChanged must have run at least
        /// once before Save.
        /// </summary>
        public List<String> CronStrings;

        private DebugForm _debugForm;
        /// <summary>
        /// The main template sub-form now shown, set when one of the three period radios is
        /// checked; null until then.
        /// </summary>
        private Form _currentTemplate;
        private DailyTemplForm _dailyTempl;
        private WeeklyTemplForm _weeklyTemplForm;
        private MonthlyTemplForm _monthlyTemplForm;
        /// <summary>
        /// The in-a-day sub-form now shown, set when one of the three in-a-day radios is checked;
        /// null until then.
        /// </summary>
        private Form _currentInADayForm;
        private MoreThanOneTimeForm _moreThanOneTimeInADayForm;
        private OneTimeInADayForm _oneTimeInADayForm;
        private PeriodicallyForm _periodicallyInADayForm;

        private System.ComponentModel.IContainer components;
        private Telerik.WinControls.UI.RadCheckBox checkEnableSchedule;
        private Telerik.WinControls.UI.RadPanel contentPanel;
        private Telerik.WinControls.UI.RadDropDownList comboScheduleType;
        private Telerik.WinControls.UI.RadLabel radLabel1;
        private Telerik.WinControls.UI.RadTimePicker timePicker;
        private Telerik.WinControls.UI.RadLabel radLabel3;
        private Telerik.WinControls.UI.RadDateTimePicker datePicker;
        private Telerik.WinControls.UI.RadLabel radLabel2;
        public Telerik.WinControls.UI.RadTextBoxControl textBoxDescription;
        private Telerik.WinControls.UI.RadLabel lblDescription;
        private Telerik.WinControls.UI.RadRadioButton radioMonthly;
        private Telerik.WinControls.UI.RadRadioButton radioWeekly;
        private Telerik.WinControls.UI.RadRadioButton radioDaily;
        private Telerik.WinControls.UI.RadPanel panelRecurrence;
        private Telerik.WinControls.UI.RadLabel radLabel4;
        private Telerik.WinControls.UI.RadPanel mainTemplatePanel;
        private Telerik.WinControls.UI.RadPanel dayTemplatePanel;
        private Telerik.WinControls.UI.RadRadioButton radioManyTimesInADay;
        private Telerik.WinControls.UI.RadRadioButton radioPeriodicallyInADay;
        private Telerik.WinControls.UI.RadRadioButton radioOneTimeInADay;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.Button btnDebug;
        private Telerik.WinControls.UI.RadButton btnCancel;
        private Telerik.WinControls.UI.RadButton btnApply;
        private Telerik.WinControls.UI.RadSeparator radSeparator1;

        #region Properties
	    public ScheduleInfo ScheduleInfo { get; set; }
        /// <summary>
        /// True when the schedule came in from the caller or from the server, and set again by
        /// Save.
        /// </summary>
        public bool IsCreated = false;
        /// <summary>
        /// Mirrors the enable checkbox. FormChanged and the constructor refresh it;
        /// IsOneTimeTimerOk and Save read it.
        /// </summary>
        public bool ScheduleEnabled = true;
        #endregion
        #endregion
        #region Ctor
        public ScheduleScenarioMainForm(int scheduleObjectId, ScheduleObjectType type, bool disableSavingOnFormClose = false, bool alwaysEnableSchedule=false, ScheduleInfo scheduleInfo = null)
        {
            _disableSavingOnFormClose = disableSavingOnFormClose;
            _alwaysEnableSchedule = alwaysEnableSchedule;
            ScheduleInfo = scheduleInfo;
            // InitializeComponent must run first because InitForm and DeSerialize both work on the
            // controls it creates.
            InitializeComponent();
            // InitForm embeds the sub-forms and checks the default radios, so a current template
            // exists before DeSerialize hands XML nodes to it.
            InitForm();
            
            // GetScheduleInfo returns true only when there is schedule data worth loading. For a
            // new schedule, or after a server error, the defaults set by InitForm remain.
            if (GetScheduleInfo(scheduleObjectId, type))
            {
                if (alwaysEnableSchedule)
                {
                    ScheduleInfo.Enabled = true;
                }
                DeSerialize(ScheduleInfo.XmlForm);
                // Rebuilds the description and cron strings from the widget state just restored.
                FormChanged();
            }
            ScheduleEnabled = checkEnableSchedule.IsChecked;
            btnDebug.Visible = false;
        }
        #endregion
        #region Event Handlers
        /// <summary>
        /// Called by this form's handlers and through IFormChangesCallBack. It rewrites the
        /// description box, sends fresh cron strings to an open debug window, and refreshes
        /// ScheduleEnabled and CronStrings.
        /// </summary>
        public void FormChanged()
        {
            textBoxDescription.Clear();
            string description = CreateHumanReadableDescription();
            textBoxDescription.AppendText(description);
            if (_debugForm != null)
            {
                _debugForm.CronStrings = GetCronStrings();
            }
            ScheduleEnabled = checkEnableSchedule.IsChecked;
            CronStrings = GetCronStrings();
        }
        private void ScheduleScenarioForm1_Load(object sender, EventArgs e)
        {
            
        }
        /// <summary>
        /// Item order matters: index 0 is one-time and index 1 is recurrence, which the
        /// SelectedIndex checks and e.Position rely on. Checking radioDaily and radioOneTimeInADay
        /// fires their toggle handlers, and those handlers set _currentTemplate and
        /// _currentInADayForm.
        /// </summary>
        private void InitForm()
        {
            InitTemplateSubForms();
            InitInADayForms();
            comboScheduleType.Items.Add(new RadListDataItem(strings.Schedule_OneTimeWord) { Tag = SCHEDULE_TYPE_ONETIME });
            comboScheduleType.Items.Add(new RadListDataItem(strings.Schedule_Recurence) { Tag = SCHEDULE_TYPE_RECURENCE });
            comboScheduleType.SelectedIndex = 1;            
            datePicker.Value = DateTime.Now;
            timePicker.Value = DateTime.Now.AddDays(7);
            radioDaily.IsChecked = true;
            radioOneTimeInADay.IsChecked = true;
        }
        /// <summary>
        /// TopLevel must be false before a Form can be added to a panel as a child control. All
        /// three forms sit at (1,1), and showing or hiding them decides which one is visible.
        /// </summary>
        private void InitTemplateSubForms()
        {
            _dailyTempl = new DailyTemplForm(this);
            _weeklyTemplForm = new WeeklyTemplForm(this);
            _monthlyTemplForm = new MonthlyTemplForm(this);
            var forms = new List<Form>() { _dailyTempl, _weeklyTemplForm, _monthlyTemplForm };
            foreach (var form in forms)
            {
                form.TopLevel = false;
                form.FormBorderStyle = FormBorderStyle.None;
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new Point(1, 1);
                mainTemplatePanel.Controls.Add(form);
            }
        }
        /// <summary>
        /// Same embedding as InitTemplateSubForms, but into dayTemplatePanel for the in-a-day
        /// forms.
        /// </summary>
        private void InitInADayForms()
        {
            _moreThanOneTimeInADayForm = new MoreThanOneTimeForm(this);
            _oneTimeInADayForm = new OneTimeInADayForm(this);
            _periodicallyInADayForm = new PeriodicallyForm(this);
            var forms = new List<Form>() { _moreThanOneTimeInADayForm, _oneTimeInADayForm, _periodicallyInADayForm };
            foreach (var form in forms)
            {
                form.TopLevel = false;
                form.FormBorderStyle = FormBorderStyle.None;
                form.StartPosition = FormStartPosition.Manual;
                form.Location = new Point(1, 1);
                dayTemplatePanel.Controls.Add(form);
            }
        }
        /// <summary>
        /// The cases: a positive id with a ScheduleInfo already supplied returns true. A positive
        /// id that the server resolves to stored data returns true with that data. If the server
        /// has no stored data, a new empty ScheduleInfo is created and the call returns false. A
        /// server error shows a message, leaves ScheduleInfo as it was and returns false. An id of
        /// zero or less never calls the server and returns true.
        /// </summary>
        private bool GetScheduleInfo(int scheduleObjectId, ScheduleObjectType type)
        {
            bool retVal = false;
            ScheduleInfo retInfo = null;
            
            if (scheduleObjectId > 0)
            { 
                if (ScheduleInfo != null)
                {
                    IsCreated = true;
                    retVal = true;
                }
                else
                {
                    var smResult =
                        Singleton<ServerWrapper>.Instance.Server.
                            GetScheduleInfo(
                                out retInfo, scheduleObjectId, type);
                    if (smResult == SmError.Success)
                    {
                        // Success with no stored schedule means the object has none yet, so an
                        // empty ScheduleInfo bound to the object is made and no XML is loaded.
                        if (retInfo == null)
                        {
                            IsCreated = false;
                            ScheduleInfo =
                                new ScheduleInfo()
                                    {
                                        ObjectId = scheduleObjectId,
                                        ObjectType = type
                                    };
                        }
                        else
                        {
                            IsCreated = true;
                            ScheduleInfo = retInfo;
                            retVal = true;
                        }
                    }
                    else
                    {
                        string errorMessage = ErrorMessages.GetMessage(smResult);
                        MessageBox.Show(errorMessage, strings.ErrorWord, MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                    }
                }
            }
            else
            {
                // An id of 0 or less never reaches the server; the caller's ScheduleInfo is kept
                // if given, and IsCreated is not changed here.
                ScheduleInfo = ScheduleInfo ?? new ScheduleInfo()
                                   {
                                       ObjectId = scheduleObjectId,
                                       ObjectType = type
                                   };

                retVal = true;
            }
            return retVal;
        }
         
        #endregion
        #region Event Handlers
        /// <summary>
        /// Only ever turns the checkbox on, restoring it when ScheduleEnabled is true; it never
        /// unchecks it.
        /// </summary>
        private void ScheduleScenarioMainForm_VisibleChanged(object sender, EventArgs e)
        {
            if (ScheduleEnabled)
            {
                checkEnableSchedule.IsChecked = true;
            }
        }
        private void datePicker_ValueChanged(object sender, EventArgs e)
        {
            FormChanged();
        }

        private void timePicker_ValueChanged(object sender, EventArgs e)
        {
            FormChanged();
        }

        private void radCheckBox1_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Unchecking disables every schedule control inside contentPanel; the checkbox itself
            // stays usable.
            contentPanel.Enabled = ((RadCheckBox) sender).Checked;
            FormChanged();
        }

        /// <summary>
        /// Position 0 (one-time) enables the date and time pickers and disables the recurrence
        /// panel; position 1 does the reverse.
        /// </summary>
        private void comboScheduleType_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (sender == comboScheduleType)
            {
                panelRecurrence.Enabled = (e.Position == 1);
                datePicker.Enabled = timePicker.Enabled = (e.Position == 0);
            }
            FormChanged();
        }

        /// <summary>
        /// Shared by the daily, weekly and monthly radios. An Off event hides whatever
        /// _currentTemplate holds; an On event makes the sender's sub-form current, shows it and
        /// refreshes the outputs.
        /// </summary>
        private void radioDaily_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (args.ToggleState == ToggleState.Off)
            {
                if (_currentTemplate != null)
                {
                    _currentTemplate.Hide();
                }
            }
            else
            {
                if (sender == radioDaily)
                {
                    _currentTemplate = _dailyTempl;
                }
                else if (sender == radioWeekly)
                {
                    _currentTemplate = _weeklyTemplForm;
                }
                else if (sender == radioMonthly)
                {
                    _currentTemplate = _monthlyTemplForm;
                }
                _currentTemplate.Show();
                FormChanged();
            }
        }

        /// <summary>
        /// Same pattern as radioDaily_ToggleStateChanged, for the three in-a-day radios and
        /// _currentInADayForm.
        /// </summary>
        private void changeInADay_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (args.ToggleState == ToggleState.Off)
            {
                if (_currentInADayForm != null)
                {
                    _currentInADayForm.Hide();
                }
            }
            else
            {
                if (sender == radioOneTimeInADay)
                {
                    _currentInADayForm = _oneTimeInADayForm;
                }
                else if (sender == radioPeriodicallyInADay)
                {
                    _currentInADayForm = _periodicallyInADayForm;
                }
                else if (sender == radioManyTimesInADay)
                {
                    _currentInADayForm = _moreThanOneTimeInADayForm;
                }
                _currentInADayForm.Show();
                FormChanged();
            }
        }

        private void checkStartAndEndDateExists_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            
        }
        private void radioNoFinishDate_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            
        }
        #endregion
        #region Code generation methods
        /// <summary>
        /// For index 0, formats the one-time moment into Schedule_OneTime. For a recurrence,
        /// appends the in-a-day text to the main template's description after a space.
        /// Several-times elements are joined with "; ", so elements A and B give "main A; B". The
        /// result is empty when no sub-forms are current or no index is selected.
        /// </summary>
        private string CreateHumanReadableDescription()
        {
            string desc = "";
            if  (comboScheduleType.SelectedIndex==0)
            {
                var dateTime = GetOneTimeDateTime();
                desc = String.Format(strings.Schedule_OneTime,
                                     DateStringConverter.Convert(dateTime));
            }
            else if (_currentTemplate != null&&_currentInADayForm!=null)
            {
                // The as-cast relies on every main template sub-form implementing ICronCompitible.
                ICronCompitible sourceCC = _currentTemplate as ICronCompitible;
                ScheduleElement sourceElement = sourceCC.GetScheduleElement();
                desc = sourceElement.Description;               
                if (_currentInADayForm == _moreThanOneTimeInADayForm)
                {
                    var strb = new StringBuilder();
                    foreach (var element in _moreThanOneTimeInADayForm.ScheduleElements)
                    {
                        if (strb.Length > 0)
                        {
                            strb.Append("; ");
                        }
                        strb.Append(element.Description);
                    }
                    desc += " " + strb;
                }
                else
                {
                    ICronCompitible transformCC = _currentInADayForm as ICronCompitible;
                    ScheduleElement transformElement = transformCC.GetScheduleElement();
                    desc = desc + " " + transformElement.Description;
                }
            }
            return desc;
        }
        /// <summary>
        /// One-time yields a single string. A recurrence joins the main template's first cron
        /// string with every cron string of every in-a-day element. Example: for a main string M
        /// and two several-times elements holding one and two strings, the result is three joined
        /// strings. With zero elements the list is empty, which ValidateForm rejects.
        /// </summary>
        private List<string> GetCronStrings()
        {
            var retVal = new List<string>();
            if (comboScheduleType.SelectedIndex == 0)
            {
                DateTime dateTime = GetOneTimeDateTime();

                string oneTimeString = CronStringGenerator.GetOneTimeString(dateTime);
                retVal.Add(oneTimeString);
            }
            else if (_currentTemplate != null && _currentInADayForm != null)
            {
                ICronCompitible sourceCC = _currentTemplate as ICronCompitible;
                
                // Only the first cron string of the main template is used; any others it produces
                // are ignored.
                string sourceString = sourceCC.GetScheduleElement().CronStrings[0];
                List<ScheduleElement> elements = null;
                
                if (_currentInADayForm==_moreThanOneTimeInADayForm)
                 {
                    elements = _moreThanOneTimeInADayForm.ScheduleElements;
                 }
                else
                {
                    ICronCompitible transformCC = _currentInADayForm as ICronCompitible;
                    elements = new List<ScheduleElement>() { transformCC.GetScheduleElement() };
                }

                foreach (var element in elements)
                {
                    foreach (string transformString in element.CronStrings)
                    {
                        string completeString = CronStringGenerator.JoinStrings(sourceString, transformString);
                        retVal.Add(completeString);
                    }
                }
            }
            return retVal;
        }
        /// <summary>
        /// Takes the day from datePicker and the hours, minutes and seconds from timePicker;
        /// milliseconds are dropped. A time of 14:30:15.250 gives the chosen day at 14:30:15.
        /// timePicker must hold a value, which InitForm gives it.
        /// </summary>
        private DateTime GetOneTimeDateTime()
        {
            var datePickerDate = datePicker.Value;
            DateTime time = timePicker.Value.Value;
            var dateTime = new DateTime(datePickerDate.Year, datePickerDate.Month,
                datePickerDate.Day,
                time.Hour,
                time.Minute, time.Second);
            return dateTime;
        }
        /// <summary>
        /// Returns without effect when ScheduleInfo is null, for example after a server error. It
        /// copies the enabled flag, the XML, the cron strings and the descriptions into
        /// ScheduleInfo. ReplaceSchedule is sent only when ObjectId is positive and saving on close
        /// is allowed; a failure shows a message.
        /// </summary>
        public void Save()
        {
            if (ScheduleInfo == null)
            {
                return;
            }
            IsCreated = true;
            ScheduleInfo.Enabled = ScheduleEnabled;
            ScheduleInfo.XmlForm = XmlForm;
            ScheduleInfo.CronStrings = CronStrings.ToArray();
            ScheduleInfo.HumanDescription_Eng = CreateHumanReadableDescription();
            ScheduleInfo.HumanDescription_Rus = CreateHumanReadableDescription();
            SetLocalizedDescription();
            if (ScheduleInfo.ObjectId > 0 && !_disableSavingOnFormClose)
            {
                var result =
                    Singleton<ServerWrapper>.Instance.Server.ReplaceSchedule(ScheduleInfo);
                if (result != SmError.Success)
                {
                    string errorMessage = ErrorMessages.GetMessage(result);
                    MessageBox.Show(errorMessage, strings.ErrorWord, MessageBoxButtons.OK, MessageBoxIcon.Error);

                }

            }
        }
        /// <summary>
        /// The Russian GUI language takes the Rus description; every other language takes the Eng
        /// one.
        /// </summary>
        private void SetLocalizedDescription()
        {
            var lang=Singleton<ServerWrapper>.Instance.Server.GetGuiLanguage();
            if (lang == ScriptManagerServer.LanguageCode.Russian)
            {
                ScheduleInfo.HumanDescription_Loc = ScheduleInfo.HumanDescription_Rus;
            }
            else if (lang == ScriptManagerServer.LanguageCode.English)
            {
                ScheduleInfo.HumanDescription_Loc = ScheduleInfo.HumanDescription_Eng;
            }
            else
            {
                ScheduleInfo.HumanDescription_Loc = ScheduleInfo.HumanDescription_Eng;
            }
        }
        /// <summary>
        /// Saves only when DialogResult is OK, which btnApply_Click sets after validating and
        /// serializing; any other close leaves ScheduleInfo and the server untouched.
        /// </summary>
        private void ScheduleScenarioMainForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            if (DialogResult == DialogResult.OK)
            {
                Save();
            }
        }
        #endregion
        #region Debug window
        /// <summary>
        /// Creates the debug window on the first click and toggles its visibility after that. Each
        /// click also sends it the current cron strings; FormChanged keeps them updated while it
        /// exists.
        /// </summary>
        private void btnDebug_Click(object sender, EventArgs e)
        {
            bool show = false;
            if (_debugForm == null)
            {
                _debugForm = new DebugForm();
                show = true;
            }
            else
            {
                show = !_debugForm.Visible;
            }

            if (show)
            {
                _debugForm.Show(this);
                btnDebug.Text = "Hide Debug Window";
            }
            else
            {
                _debugForm.Hide();
                btnDebug.Text = "Show Debug Window";
            }
            _debugForm.CronStrings = GetCronStrings();
        }
        #endregion
        #region Xml
        /// <summary>
        /// Empty XML only copies ScheduleInfo.Enabled into the checkbox and returns true. Otherwise
        /// each known child of the Schedule root sets its control, and unknown names are ignored.
        /// Any exception returns false and keeps whatever was already applied. A root with another
        /// name loads nothing and still returns true.
        /// </summary>
        public bool DeSerialize(string xml)
        {
            if (string.IsNullOrEmpty(xml))
            {
                checkEnableSchedule.IsChecked = ScheduleInfo.Enabled;
                return true;
            }
            bool retVal = true;
            try
            {
                using (var sr = new System.IO.StringReader(xml))
                using (var r = System.Xml.XmlReader.Create(sr))
                {
                    XmlDataDocument doc = new XmlDataDocument();
                    doc.Load(r);
                    // Index 1 skips the XML declaration that Serialize's XmlWriter emits first, so
                    // the Schedule root is the second child.
                    System.Xml.XmlNode node = doc.ChildNodes[1];
                    if (node.Name.Equals(XML_FIELD_FORM_NAME))
                    {
                        foreach (XmlNode child in node.ChildNodes)
                        {
                            if (child.Name.Equals(XML_FIELD_ENABLE_SCHEDULE))
                            {
                                checkEnableSchedule.IsChecked = Convert.ToBoolean(child.InnerText);
                            }
                            else if (child.Name.Equals(XML_FIELD_SCHEDULE_TYPE))
                            {
                                // Setting SelectedIndex fires
                                // comboScheduleType_SelectedIndexChanged, which enables the
                                // matching panel.
                                comboScheduleType.SelectedIndex = Convert.ToInt32(child.InnerText);
                            }                            
                            else if (child.Name.Equals(XML_FIELD_ONETIME_STARTDATE))
                            {
                                // Parsed with CultureFormat, the same culture Serialize writes
                                // with, so the text round-trips whatever the user's culture.
                                datePicker.Value = DateTime.Parse(child.InnerText, ScheduleScenarioMainForm.CultureFormat);
                            }
                            else if (child.Name.Equals(XML_FIELD_ONETIME_STARTTIME))
                            {
                                timePicker.Value = DateTime.Parse(child.InnerText, ScheduleScenarioMainForm.CultureFormat);
                            }
                            else if (
                                child.Name.Equals(XML_FIELD_STARTANDFINISHDATE_PRESENTED)
                                || child.Name.Equals(XML_FIELD_STARTDATE))
                            {

                            }

                            else if (child.Name.Equals(XML_FIELD_ENDDATE))
                            {
                                if (child.InnerText.Equals(XML_FIELD_ENDDATE_VALUE_NO))
                                {
                                    
                                }
                            }
                            else if (child.Name.Equals(XML_FIELD_MTF_NAME))
                            {
                                DeSerializeMainTemplateForm(child);

                            }
                            else if (child.Name.Equals(XML_FIELD_DTF_NAME))
                            {
                                DeSerializeDailyTemplateForm(child);
                            }
                        }
                        // Overrides the EnableSchedule value read from the XML, so
                        // ScheduleInfo.Enabled decides the checkbox.
                        checkEnableSchedule.IsChecked = ScheduleInfo.Enabled;
                    }
                }
            }
            catch (Exception)
            {
                retVal = false;
            }
            return retVal;
        }

        

        /// <summary>
        /// Writes a Schedule root holding the enable flag, the type index and both pickers in en-US
        /// format. MainTemplate and DayTemplate elements follow, each with a Type attribute and the
        /// active sub-form's own content. The result is stored in XmlForm.
        /// </summary>
        public void Serialize()
        {
            XmlWriterSettings writeSettings = new XmlWriterSettings();
            writeSettings.Indent = true;
            var sb = new StringBuilder();
            using (XmlWriter writer = XmlWriter.Create(sb, writeSettings))
            {
                writer.WriteStartElement(XML_FIELD_FORM_NAME);
                writer.WriteElementString(XML_FIELD_ENABLE_SCHEDULE, checkEnableSchedule.IsChecked.ToString());
                writer.WriteElementString(XML_FIELD_SCHEDULE_TYPE, comboScheduleType.SelectedIndex.ToString());
                
                writer.WriteElementString(XML_FIELD_ONETIME_STARTDATE, datePicker.Value.ToString(ScheduleScenarioMainForm.CultureFormat));
                writer.WriteElementString(XML_FIELD_ONETIME_STARTTIME, timePicker.Value.Value.ToString(ScheduleScenarioMainForm.CultureFormat));
                
                SerializeMainTemplateForm(writer);
                SerializeDailyTemplateForm(writer);
                writer.WriteEndElement();
                // Flush pushes the buffered output into sb before sb is read.
                writer.Flush();
                XmlForm = sb.ToString();
            }
        }

        /// <summary>
        /// Checking a radio runs radioDaily_ToggleStateChanged, which switches _currentTemplate, so
        /// the node then goes to the matching sub-form. An unrecognised Type leaves the previous
        /// template current. A missing attribute throws, and DeSerialize catches it.
        /// </summary>
        private void DeSerializeMainTemplateForm(XmlNode node)
        {
            if (node.Attributes[XML_ATTR_MTF_NAME].InnerXml.Equals(XML_ATTR_MTF_DAILY))
            {
                radioDaily.IsChecked = true;
            }
            else if (node.Attributes[XML_ATTR_MTF_NAME].InnerXml.Equals(XML_ATTR_MTF_WEEKLY))
            {
                radioWeekly.IsChecked = true;
            }
            else if (node.Attributes[XML_ATTR_MTF_NAME].InnerXml.Equals(XML_ATTR_MTF_MONTHLY))
            {
                radioMonthly.IsChecked = true;
            }
            IXmlSerializable sourceIXS=(IXmlSerializable)_currentTemplate;
            sourceIXS.DeSerialize(node);
        }
        /// <summary>
        /// The Type attribute names the checked period radio; the current template then writes its
        /// own content inside the MainTemplate element.
        /// </summary>
        private void SerializeMainTemplateForm(XmlWriter writer)
        {
            writer.WriteStartElement(XML_FIELD_MTF_NAME);
            if (radioDaily.IsChecked)
            {
                writer.WriteAttributeString(XML_ATTR_MTF_NAME, XML_ATTR_MTF_DAILY);
            }
            else if (radioMonthly.IsChecked)
            {
                writer.WriteAttributeString(XML_ATTR_MTF_NAME, XML_ATTR_MTF_MONTHLY);
            }
            else if (radioWeekly.IsChecked)
            {
                writer.WriteAttributeString(XML_ATTR_MTF_NAME, XML_ATTR_MTF_WEEKLY);
            }
            IXmlSerializable sourceIXS=(IXmlSerializable)_currentTemplate;
            sourceIXS.Serialize(writer);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Mirrors DeSerializeMainTemplateForm. Checking an in-a-day radio switches
        /// _currentInADayForm before that form reads the node.
        /// </summary>
        private void DeSerializeDailyTemplateForm(XmlNode node)
        {
            if (node.Attributes[XML_ATTR_DTF_TYPE].InnerXml.Equals(XML_ATTR_DTF_DAILY))
            {
                radioOneTimeInADay.IsChecked = true;
            }
            else if (node.Attributes[XML_ATTR_DTF_TYPE].InnerXml.Equals(XML_ATTR_DTF_PERIODICALLY))
            {
                radioPeriodicallyInADay.IsChecked = true;
            }
            else if (node.Attributes[XML_ATTR_DTF_TYPE].InnerXml.Equals(XML_ATTR_DTF_SOMETIMES))
            {
                radioManyTimesInADay.IsChecked = true;
            }
            IXmlSerializable transformIXS=_currentInADayForm as IXmlSerializable;
            transformIXS.DeSerialize(node);
        }

        /// <summary>
        /// Mirrors SerializeMainTemplateForm for the in-a-day choice, using the OnceADay,
        /// Periodically and SomeTimes values.
        /// </summary>
        private void SerializeDailyTemplateForm(XmlWriter writer)
        {
            writer.WriteStartElement(XML_FIELD_DTF_NAME);
            if (radioOneTimeInADay.IsChecked)
            {
                writer.WriteAttributeString(XML_ATTR_DTF_TYPE, XML_ATTR_DTF_DAILY);
            }
            else if (radioPeriodicallyInADay.IsChecked)
            {
                writer.WriteAttributeString(XML_ATTR_DTF_TYPE, XML_ATTR_DTF_PERIODICALLY);
            }
            else if (radioManyTimesInADay.IsChecked)
            {
                writer.WriteAttributeString(XML_ATTR_DTF_TYPE, XML_ATTR_DTF_SOMETIMES);
            }
            IXmlSerializable transformIXS=_currentInADayForm as IXmlSerializable;
            transformIXS.Serialize(writer);
            writer.WriteEndElement();
        }
        #endregion
        #region Button Apply
        /// <summary>
        /// On failed validation the dialog stays open. Otherwise XmlForm is built before
        /// DialogResult is set, because the close handler's Save copies XmlForm.
        /// </summary>
        private void btnApply_Click(object sender, EventArgs e)
        {
            if (ValidateForm())
            {
                Serialize();
                DialogResult = DialogResult.OK;
            }
        }
        #endregion
        #region Button Cancel
        private void btnCancel_Click(object sender, EventArgs e)
        {
            OnCancel();
        }

        /// <summary>
        /// Always returns true; the Cancel result makes the close handler skip Save.
        /// </summary>
        private bool OnCancel()
        {            
            DialogResult = DialogResult.Cancel;
            return true;
        }
        #endregion
        #region Validations
        /// <summary>
        /// Checks run in order and stop at the first failure: the one-time moment must not be past,
        /// periodic fields must be valid, and the several-times list must be non-empty. The
        /// sub-form checks depend only on which in-a-day form is current, not on the schedule type.
        /// </summary>
        private bool ValidateForm()
        {
            bool retVal = IsOneTimeTimerOk();
            if (retVal)
            {
                if (_currentInADayForm == _periodicallyInADayForm)
                {
                    // showMessage: true lets the periodic form report its own error to the user.
                    retVal = _periodicallyInADayForm.ValidFields(showMessage: true);
                }
            }
            if (retVal)
            {
                if (_currentInADayForm == _moreThanOneTimeInADayForm)
                {
                    retVal = _moreThanOneTimeInADayForm.GetScheduleItemsCount() > 0;
                    if (!retVal)
                    {
                        RadMessageBox.Show(this, strings.Schedule_DailyScheduleEmpty, strings.ErrorWord,
                                           MessageBoxButtons.OK, RadMessageIcon.Error);                            
                    }

                }
            }
            return retVal;
        }
        /// <summary>
        /// Applies only when the schedule is enabled and the selected item's tag is OneTime. A
        /// moment earlier than now fails: at 10:00:30, a moment of 10:00:00 the same day shows
        /// Schedule_TimeMomentPassed and returns false.
        /// </summary>
        public bool IsOneTimeTimerOk()
        {
            bool isOk = true;
            bool bSCHEDULE_TYPE_ONETIME=SCHEDULE_TYPE_ONETIME.Equals(comboScheduleType.SelectedItem.Tag as string);
			if (ScheduleEnabled)
			{
			    if (bSCHEDULE_TYPE_ONETIME)
			    {
			        DateTime dateTime =
			            GetOneTimeDateTime();
			        if (DateTime.Now > dateTime)
			        {
			            RadMessageBox.Show(this, 
			                               String.Format(strings.
			                                   Schedule_TimeMomentPassed, dateTime),
			                               strings.ErrorWord, MessageBoxButtons.OK,
			                               RadMessageIcon.Error);
			            isOk = false;
			        }
			    }
			}
            return isOk;
        }
        #endregion

        #region ViewInit Methods
        /// <summary>
        /// Besides components, disposes the six embedded sub-forms and then every direct child
        /// control before the base disposal.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                    _dailyTempl.Dispose();
                    _weeklyTemplForm.Dispose();
                    _monthlyTemplForm.Dispose();

                    _moreThanOneTimeInADayForm.Dispose();
                    _oneTimeInADayForm.Dispose();
                    _periodicallyInADayForm.Dispose();
                }

                foreach (Control control in Controls)
                {
                    control.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// en-US culture shared by Serialize and DeSerialize for the picker values, so stored dates
        /// parse the same on any machine culture.
        /// </summary>
        public static System.Globalization.CultureInfo CultureFormat = System.Globalization.CultureInfo.CreateSpecificCulture("en-US");
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ScheduleScenarioMainForm));
            this.checkEnableSchedule = new Telerik.WinControls.UI.RadCheckBox();
            this.contentPanel = new Telerik.WinControls.UI.RadPanel();
            this.textBoxDescription = new Telerik.WinControls.UI.RadTextBoxControl();
            this.panelRecurrence = new Telerik.WinControls.UI.RadPanel();
            this.radSeparator1 = new Telerik.WinControls.UI.RadSeparator();
            this.lblDescription = new Telerik.WinControls.UI.RadLabel();
            this.panel2 = new System.Windows.Forms.Panel();
            this.radioDaily = new Telerik.WinControls.UI.RadRadioButton();
            this.radioWeekly = new Telerik.WinControls.UI.RadRadioButton();
            this.radioMonthly = new Telerik.WinControls.UI.RadRadioButton();
            this.panel1 = new System.Windows.Forms.Panel();
            this.radioManyTimesInADay = new Telerik.WinControls.UI.RadRadioButton();
            this.radioOneTimeInADay = new Telerik.WinControls.UI.RadRadioButton();
            this.radioPeriodicallyInADay = new Telerik.WinControls.UI.RadRadioButton();
            this.dayTemplatePanel = new Telerik.WinControls.UI.RadPanel();
            this.mainTemplatePanel = new Telerik.WinControls.UI.RadPanel();
            this.radLabel4 = new Telerik.WinControls.UI.RadLabel();
            this.timePicker = new Telerik.WinControls.UI.RadTimePicker();
            this.radLabel3 = new Telerik.WinControls.UI.RadLabel();
            this.datePicker = new Telerik.WinControls.UI.RadDateTimePicker();
            this.radLabel2 = new Telerik.WinControls.UI.RadLabel();
            this.comboScheduleType = new Telerik.WinControls.UI.RadDropDownList();
            this.radLabel1 = new Telerik.WinControls.UI.RadLabel();
            this.btnDebug = new System.Windows.Forms.Button();
            this.btnCancel = new Telerik.WinControls.UI.RadButton();
            this.btnApply = new Telerik.WinControls.UI.RadButton();
            ((System.ComponentModel.ISupportInitialize)(this.checkEnableSchedule)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).BeginInit();
            this.contentPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDescription)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRecurrence)).BeginInit();
            this.panelRecurrence.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).BeginInit();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioDaily)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioWeekly)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioMonthly)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioManyTimesInADay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioOneTimeInADay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioPeriodicallyInADay)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayTemplatePanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTemplatePanel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.timePicker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.datePicker)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboScheduleType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // checkEnableSchedule
            // 
            resources.ApplyResources(this.checkEnableSchedule, "checkEnableSchedule");
            this.checkEnableSchedule.Name = "checkEnableSchedule";
            // 
            // 
            // 
            this.checkEnableSchedule.RootElement.AccessibleDescription = resources.GetString("checkEnableSchedule.RootElement.AccessibleDescription");
            this.checkEnableSchedule.RootElement.AccessibleName = resources.GetString("checkEnableSchedule.RootElement.AccessibleName");
            this.checkEnableSchedule.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("checkEnableSchedule.RootElement.Alignment")));
            this.checkEnableSchedule.RootElement.AngleTransform = ((float)(resources.GetObject("checkEnableSchedule.RootElement.AngleTransform")));
            this.checkEnableSchedule.RootElement.FlipText = ((bool)(resources.GetObject("checkEnableSchedule.RootElement.FlipText")));
            this.checkEnableSchedule.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("checkEnableSchedule.RootElement.Margin")));
            this.checkEnableSchedule.RootElement.Text = resources.GetString("checkEnableSchedule.RootElement.Text");
            this.checkEnableSchedule.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("checkEnableSchedule.RootElement.TextOrientation")));
            this.checkEnableSchedule.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radCheckBox1_ToggleStateChanged);
            // 
            // contentPanel
            // 
            resources.ApplyResources(this.contentPanel, "contentPanel");
            this.contentPanel.Controls.Add(this.textBoxDescription);
            this.contentPanel.Controls.Add(this.panelRecurrence);
            this.contentPanel.Controls.Add(this.timePicker);
            this.contentPanel.Controls.Add(this.radLabel3);
            this.contentPanel.Controls.Add(this.datePicker);
            this.contentPanel.Controls.Add(this.radLabel2);
            this.contentPanel.Controls.Add(this.comboScheduleType);
            this.contentPanel.Controls.Add(this.radLabel1);
            this.contentPanel.Name = "contentPanel";
            // 
            // 
            // 
            this.contentPanel.RootElement.AccessibleDescription = resources.GetString("contentPanel.RootElement.AccessibleDescription");
            this.contentPanel.RootElement.AccessibleName = resources.GetString("contentPanel.RootElement.AccessibleName");
            this.contentPanel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("contentPanel.RootElement.Alignment")));
            this.contentPanel.RootElement.AngleTransform = ((float)(resources.GetObject("contentPanel.RootElement.AngleTransform")));
            this.contentPanel.RootElement.FlipText = ((bool)(resources.GetObject("contentPanel.RootElement.FlipText")));
            this.contentPanel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("contentPanel.RootElement.Margin")));
            this.contentPanel.RootElement.Text = resources.GetString("contentPanel.RootElement.Text");
            this.contentPanel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("contentPanel.RootElement.TextOrientation")));
            // 
            // textBoxDescription
            // 
            resources.ApplyResources(this.textBoxDescription, "textBoxDescription");
            this.textBoxDescription.Multiline = true;
            this.textBoxDescription.Name = "textBoxDescription";
            // 
            // 
            // 
            this.textBoxDescription.RootElement.AccessibleDescription = resources.GetString("textBoxDescription.RootElement.AccessibleDescription");
            this.textBoxDescription.RootElement.AccessibleName = resources.GetString("textBoxDescription.RootElement.AccessibleName");
            this.textBoxDescription.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("textBoxDescription.RootElement.Alignment")));
            this.textBoxDescription.RootElement.AngleTransform = ((float)(resources.GetObject("textBoxDescription.RootElement.AngleTransform")));
            this.textBoxDescription.RootElement.FlipText = ((bool)(resources.GetObject("textBoxDescription.RootElement.FlipText")));
            this.textBoxDescription.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("textBoxDescription.RootElement.Margin")));
            this.textBoxDescription.RootElement.Text = resources.GetString("textBoxDescription.RootElement.Text");
            this.textBoxDescription.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("textBoxDescription.RootElement.TextOrientation")));
            // 
            // panelRecurrence
            // 
            resources.ApplyResources(this.panelRecurrence, "panelRecurrence");
            this.panelRecurrence.Controls.Add(this.radSeparator1);
            this.panelRecurrence.Controls.Add(this.lblDescription);
            this.panelRecurrence.Controls.Add(this.panel2);
            this.panelRecurrence.Controls.Add(this.panel1);
            this.panelRecurrence.Controls.Add(this.dayTemplatePanel);
            this.panelRecurrence.Controls.Add(this.mainTemplatePanel);
            this.panelRecurrence.Controls.Add(this.radLabel4);
            this.panelRecurrence.Name = "panelRecurrence";
            // 
            // 
            // 
            this.panelRecurrence.RootElement.AccessibleDescription = resources.GetString("panelRecurrence.RootElement.AccessibleDescription");
            this.panelRecurrence.RootElement.AccessibleName = resources.GetString("panelRecurrence.RootElement.AccessibleName");
            this.panelRecurrence.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("panelRecurrence.RootElement.Alignment")));
            this.panelRecurrence.RootElement.AngleTransform = ((float)(resources.GetObject("panelRecurrence.RootElement.AngleTransform")));
            this.panelRecurrence.RootElement.FlipText = ((bool)(resources.GetObject("panelRecurrence.RootElement.FlipText")));
            this.panelRecurrence.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("panelRecurrence.RootElement.Margin")));
            this.panelRecurrence.RootElement.Text = resources.GetString("panelRecurrence.RootElement.Text");
            this.panelRecurrence.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("panelRecurrence.RootElement.TextOrientation")));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.panelRecurrence.GetChildAt(0).GetChildAt(1))).Width = 0F;
            // 
            // radSeparator1
            // 
            resources.ApplyResources(this.radSeparator1, "radSeparator1");
            this.radSeparator1.Name = "radSeparator1";
            // 
            // 
            // 
            this.radSeparator1.RootElement.AccessibleDescription = resources.GetString("radSeparator1.RootElement.AccessibleDescription");
            this.radSeparator1.RootElement.AccessibleName = resources.GetString("radSeparator1.RootElement.AccessibleName");
            this.radSeparator1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radSeparator1.RootElement.Alignment")));
            this.radSeparator1.RootElement.AngleTransform = ((float)(resources.GetObject("radSeparator1.RootElement.AngleTransform")));
            this.radSeparator1.RootElement.FlipText = ((bool)(resources.GetObject("radSeparator1.RootElement.FlipText")));
            this.radSeparator1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radSeparator1.RootElement.Margin")));
            this.radSeparator1.RootElement.Text = resources.GetString("radSeparator1.RootElement.Text");
            this.radSeparator1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radSeparator1.RootElement.TextOrientation")));
            // 
            // lblDescription
            // 
            resources.ApplyResources(this.lblDescription, "lblDescription");
            this.lblDescription.Name = "lblDescription";
            // 
            // 
            // 
            this.lblDescription.RootElement.AccessibleDescription = resources.GetString("lblDescription.RootElement.AccessibleDescription");
            this.lblDescription.RootElement.AccessibleName = resources.GetString("lblDescription.RootElement.AccessibleName");
            this.lblDescription.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("lblDescription.RootElement.Alignment")));
            this.lblDescription.RootElement.AngleTransform = ((float)(resources.GetObject("lblDescription.RootElement.AngleTransform")));
            this.lblDescription.RootElement.FlipText = ((bool)(resources.GetObject("lblDescription.RootElement.FlipText")));
            this.lblDescription.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("lblDescription.RootElement.Margin")));
            this.lblDescription.RootElement.Text = resources.GetString("lblDescription.RootElement.Text");
            this.lblDescription.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("lblDescription.RootElement.TextOrientation")));
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.radioDaily);
            this.panel2.Controls.Add(this.radioWeekly);
            this.panel2.Controls.Add(this.radioMonthly);
            resources.ApplyResources(this.panel2, "panel2");
            this.panel2.Name = "panel2";
            // 
            // radioDaily
            // 
            resources.ApplyResources(this.radioDaily, "radioDaily");
            this.radioDaily.Name = "radioDaily";
            // 
            // 
            // 
            this.radioDaily.RootElement.AccessibleDescription = resources.GetString("radioDaily.RootElement.AccessibleDescription");
            this.radioDaily.RootElement.AccessibleName = resources.GetString("radioDaily.RootElement.AccessibleName");
            this.radioDaily.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioDaily.RootElement.Alignment")));
            this.radioDaily.RootElement.AngleTransform = ((float)(resources.GetObject("radioDaily.RootElement.AngleTransform")));
            this.radioDaily.RootElement.FlipText = ((bool)(resources.GetObject("radioDaily.RootElement.FlipText")));
            this.radioDaily.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioDaily.RootElement.Margin")));
            this.radioDaily.RootElement.Text = resources.GetString("radioDaily.RootElement.Text");
            this.radioDaily.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioDaily.RootElement.TextOrientation")));
            this.radioDaily.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioDaily_ToggleStateChanged);
            // 
            // radioWeekly
            // 
            resources.ApplyResources(this.radioWeekly, "radioWeekly");
            this.radioWeekly.Name = "radioWeekly";
            // 
            // 
            // 
            this.radioWeekly.RootElement.AccessibleDescription = resources.GetString("radioWeekly.RootElement.AccessibleDescription");
            this.radioWeekly.RootElement.AccessibleName = resources.GetString("radioWeekly.RootElement.AccessibleName");
            this.radioWeekly.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioWeekly.RootElement.Alignment")));
            this.radioWeekly.RootElement.AngleTransform = ((float)(resources.GetObject("radioWeekly.RootElement.AngleTransform")));
            this.radioWeekly.RootElement.FlipText = ((bool)(resources.GetObject("radioWeekly.RootElement.FlipText")));
            this.radioWeekly.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioWeekly.RootElement.Margin")));
            this.radioWeekly.RootElement.Text = resources.GetString("radioWeekly.RootElement.Text");
            this.radioWeekly.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioWeekly.RootElement.TextOrientation")));
            this.radioWeekly.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioDaily_ToggleStateChanged);
            // 
            // radioMonthly
            // 
            resources.ApplyResources(this.radioMonthly, "radioMonthly");
            this.radioMonthly.Name = "radioMonthly";
            // 
            // 
            // 
            this.radioMonthly.RootElement.AccessibleDescription = resources.GetString("radioMonthly.RootElement.AccessibleDescription");
            this.radioMonthly.RootElement.AccessibleName = resources.GetString("radioMonthly.RootElement.AccessibleName");
            this.radioMonthly.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioMonthly.RootElement.Alignment")));
            this.radioMonthly.RootElement.AngleTransform = ((float)(resources.GetObject("radioMonthly.RootElement.AngleTransform")));
            this.radioMonthly.RootElement.FlipText = ((bool)(resources.GetObject("radioMonthly.RootElement.FlipText")));
            this.radioMonthly.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioMonthly.RootElement.Margin")));
            this.radioMonthly.RootElement.Text = resources.GetString("radioMonthly.RootElement.Text");
            this.radioMonthly.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioMonthly.RootElement.TextOrientation")));
            this.radioMonthly.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.radioDaily_ToggleStateChanged);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.radioManyTimesInADay);
            this.panel1.Controls.Add(this.radioOneTimeInADay);
            this.panel1.Controls.Add(this.radioPeriodicallyInADay);
            resources.ApplyResources(this.panel1, "panel1");
            this.panel1.Name = "panel1";
            // 
            // radioManyTimesInADay
            // 
            resources.ApplyResources(this.radioManyTimesInADay, "radioManyTimesInADay");
            this.radioManyTimesInADay.Name = "radioManyTimesInADay";
            // 
            // 
            // 
            this.radioManyTimesInADay.RootElement.AccessibleDescription = resources.GetString("radioManyTimesInADay.RootElement.AccessibleDescription");
            this.radioManyTimesInADay.RootElement.AccessibleName = resources.GetString("radioManyTimesInADay.RootElement.AccessibleName");
            this.radioManyTimesInADay.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioManyTimesInADay.RootElement.Alignment")));
            this.radioManyTimesInADay.RootElement.AngleTransform = ((float)(resources.GetObject("radioManyTimesInADay.RootElement.AngleTransform")));
            this.radioManyTimesInADay.RootElement.FlipText = ((bool)(resources.GetObject("radioManyTimesInADay.RootElement.FlipText")));
            this.radioManyTimesInADay.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioManyTimesInADay.RootElement.Margin")));
            this.radioManyTimesInADay.RootElement.Text = resources.GetString("radioManyTimesInADay.RootElement.Text");
            this.radioManyTimesInADay.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioManyTimesInADay.RootElement.TextOrientation")));
            this.radioManyTimesInADay.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.changeInADay_ToggleStateChanged);
            // 
            // radioOneTimeInADay
            // 
            resources.ApplyResources(this.radioOneTimeInADay, "radioOneTimeInADay");
            this.radioOneTimeInADay.Name = "radioOneTimeInADay";
            // 
            // 
            // 
            this.radioOneTimeInADay.RootElement.AccessibleDescription = resources.GetString("radioOneTimeInADay.RootElement.AccessibleDescription");
            this.radioOneTimeInADay.RootElement.AccessibleName = resources.GetString("radioOneTimeInADay.RootElement.AccessibleName");
            this.radioOneTimeInADay.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioOneTimeInADay.RootElement.Alignment")));
            this.radioOneTimeInADay.RootElement.AngleTransform = ((float)(resources.GetObject("radioOneTimeInADay.RootElement.AngleTransform")));
            this.radioOneTimeInADay.RootElement.FlipText = ((bool)(resources.GetObject("radioOneTimeInADay.RootElement.FlipText")));
            this.radioOneTimeInADay.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioOneTimeInADay.RootElement.Margin")));
            this.radioOneTimeInADay.RootElement.Text = resources.GetString("radioOneTimeInADay.RootElement.Text");
            this.radioOneTimeInADay.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioOneTimeInADay.RootElement.TextOrientation")));
            this.radioOneTimeInADay.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.changeInADay_ToggleStateChanged);
            // 
            // radioPeriodicallyInADay
            // 
            resources.ApplyResources(this.radioPeriodicallyInADay, "radioPeriodicallyInADay");
            this.radioPeriodicallyInADay.Name = "radioPeriodicallyInADay";
            // 
            // 
            // 
            this.radioPeriodicallyInADay.RootElement.AccessibleDescription = resources.GetString("radioPeriodicallyInADay.RootElement.AccessibleDescription");
            this.radioPeriodicallyInADay.RootElement.AccessibleName = resources.GetString("radioPeriodicallyInADay.RootElement.AccessibleName");
            this.radioPeriodicallyInADay.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radioPeriodicallyInADay.RootElement.Alignment")));
            this.radioPeriodicallyInADay.RootElement.AngleTransform = ((float)(resources.GetObject("radioPeriodicallyInADay.RootElement.AngleTransform")));
            this.radioPeriodicallyInADay.RootElement.FlipText = ((bool)(resources.GetObject("radioPeriodicallyInADay.RootElement.FlipText")));
            this.radioPeriodicallyInADay.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radioPeriodicallyInADay.RootElement.Margin")));
            this.radioPeriodicallyInADay.RootElement.Text = resources.GetString("radioPeriodicallyInADay.RootElement.Text");
            this.radioPeriodicallyInADay.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radioPeriodicallyInADay.RootElement.TextOrientation")));
            this.radioPeriodicallyInADay.ToggleStateChanged += new Telerik.WinControls.UI.StateChangedEventHandler(this.changeInADay_ToggleStateChanged);
            // 
            // dayTemplatePanel
            // 
            resources.ApplyResources(this.dayTemplatePanel, "dayTemplatePanel");
            this.dayTemplatePanel.Name = "dayTemplatePanel";
            // 
            // 
            // 
            this.dayTemplatePanel.RootElement.AccessibleDescription = resources.GetString("dayTemplatePanel.RootElement.AccessibleDescription");
            this.dayTemplatePanel.RootElement.AccessibleName = resources.GetString("dayTemplatePanel.RootElement.AccessibleName");
            this.dayTemplatePanel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("dayTemplatePanel.RootElement.Alignment")));
            this.dayTemplatePanel.RootElement.AngleTransform = ((float)(resources.GetObject("dayTemplatePanel.RootElement.AngleTransform")));
            this.dayTemplatePanel.RootElement.FlipText = ((bool)(resources.GetObject("dayTemplatePanel.RootElement.FlipText")));
            this.dayTemplatePanel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("dayTemplatePanel.RootElement.Margin")));
            this.dayTemplatePanel.RootElement.Text = resources.GetString("dayTemplatePanel.RootElement.Text");
            this.dayTemplatePanel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("dayTemplatePanel.RootElement.TextOrientation")));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.dayTemplatePanel.GetChildAt(0).GetChildAt(1))).Width = 0F;
            // 
            // mainTemplatePanel
            // 
            resources.ApplyResources(this.mainTemplatePanel, "mainTemplatePanel");
            this.mainTemplatePanel.Name = "mainTemplatePanel";
            // 
            // 
            // 
            this.mainTemplatePanel.RootElement.AccessibleDescription = resources.GetString("mainTemplatePanel.RootElement.AccessibleDescription");
            this.mainTemplatePanel.RootElement.AccessibleName = resources.GetString("mainTemplatePanel.RootElement.AccessibleName");
            this.mainTemplatePanel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("mainTemplatePanel.RootElement.Alignment")));
            this.mainTemplatePanel.RootElement.AngleTransform = ((float)(resources.GetObject("mainTemplatePanel.RootElement.AngleTransform")));
            this.mainTemplatePanel.RootElement.FlipText = ((bool)(resources.GetObject("mainTemplatePanel.RootElement.FlipText")));
            this.mainTemplatePanel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("mainTemplatePanel.RootElement.Margin")));
            this.mainTemplatePanel.RootElement.Text = resources.GetString("mainTemplatePanel.RootElement.Text");
            this.mainTemplatePanel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("mainTemplatePanel.RootElement.TextOrientation")));
            ((Telerik.WinControls.Primitives.BorderPrimitive)(this.mainTemplatePanel.GetChildAt(0).GetChildAt(1))).Width = 0F;
            // 
            // radLabel4
            // 
            resources.ApplyResources(this.radLabel4, "radLabel4");
            this.radLabel4.Name = "radLabel4";
            // 
            // 
            // 
            this.radLabel4.RootElement.AccessibleDescription = resources.GetString("radLabel4.RootElement.AccessibleDescription");
            this.radLabel4.RootElement.AccessibleName = resources.GetString("radLabel4.RootElement.AccessibleName");
            this.radLabel4.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel4.RootElement.Alignment")));
            this.radLabel4.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel4.RootElement.AngleTransform")));
            this.radLabel4.RootElement.FlipText = ((bool)(resources.GetObject("radLabel4.RootElement.FlipText")));
            this.radLabel4.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel4.RootElement.Margin")));
            this.radLabel4.RootElement.Text = resources.GetString("radLabel4.RootElement.Text");
            this.radLabel4.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel4.RootElement.TextOrientation")));
            // 
            // timePicker
            // 
            resources.ApplyResources(this.timePicker, "timePicker");
            this.timePicker.MaxValue = new System.DateTime(9999, 12, 31, 23, 59, 59, 0);
            this.timePicker.MinValue = new System.DateTime(((long)(0)));
            this.timePicker.Name = "timePicker";
            // 
            // 
            // 
            this.timePicker.RootElement.AccessibleDescription = resources.GetString("timePicker.RootElement.AccessibleDescription");
            this.timePicker.RootElement.AccessibleName = resources.GetString("timePicker.RootElement.AccessibleName");
            this.timePicker.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("timePicker.RootElement.Alignment")));
            this.timePicker.RootElement.AngleTransform = ((float)(resources.GetObject("timePicker.RootElement.AngleTransform")));
            this.timePicker.RootElement.FlipText = ((bool)(resources.GetObject("timePicker.RootElement.FlipText")));
            this.timePicker.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("timePicker.RootElement.Margin")));
            this.timePicker.RootElement.Text = resources.GetString("timePicker.RootElement.Text");
            this.timePicker.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("timePicker.RootElement.TextOrientation")));
            this.timePicker.TabStop = false;
            this.timePicker.Value = null;
            this.timePicker.ValueChanged += new System.EventHandler(this.timePicker_ValueChanged);
            // 
            // radLabel3
            // 
            resources.ApplyResources(this.radLabel3, "radLabel3");
            this.radLabel3.Name = "radLabel3";
            // 
            // 
            // 
            this.radLabel3.RootElement.AccessibleDescription = resources.GetString("radLabel3.RootElement.AccessibleDescription");
            this.radLabel3.RootElement.AccessibleName = resources.GetString("radLabel3.RootElement.AccessibleName");
            this.radLabel3.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel3.RootElement.Alignment")));
            this.radLabel3.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel3.RootElement.AngleTransform")));
            this.radLabel3.RootElement.FlipText = ((bool)(resources.GetObject("radLabel3.RootElement.FlipText")));
            this.radLabel3.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel3.RootElement.Margin")));
            this.radLabel3.RootElement.Text = resources.GetString("radLabel3.RootElement.Text");
            this.radLabel3.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel3.RootElement.TextOrientation")));
            // 
            // datePicker
            // 
            resources.ApplyResources(this.datePicker, "datePicker");
            this.datePicker.Name = "datePicker";
            // 
            // 
            // 
            this.datePicker.RootElement.AccessibleDescription = resources.GetString("datePicker.RootElement.AccessibleDescription");
            this.datePicker.RootElement.AccessibleName = resources.GetString("datePicker.RootElement.AccessibleName");
            this.datePicker.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("datePicker.RootElement.Alignment")));
            this.datePicker.RootElement.AngleTransform = ((float)(resources.GetObject("datePicker.RootElement.AngleTransform")));
            this.datePicker.RootElement.FlipText = ((bool)(resources.GetObject("datePicker.RootElement.FlipText")));
            this.datePicker.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("datePicker.RootElement.Margin")));
            this.datePicker.RootElement.Text = resources.GetString("datePicker.RootElement.Text");
            this.datePicker.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("datePicker.RootElement.TextOrientation")));
            this.datePicker.TabStop = false;
            this.datePicker.Value = new System.DateTime(2013, 11, 7, 4, 32, 2, 271);
            this.datePicker.ValueChanged += new System.EventHandler(this.datePicker_ValueChanged);
            // 
            // radLabel2
            // 
            resources.ApplyResources(this.radLabel2, "radLabel2");
            this.radLabel2.Name = "radLabel2";
            // 
            // 
            // 
            this.radLabel2.RootElement.AccessibleDescription = resources.GetString("radLabel2.RootElement.AccessibleDescription");
            this.radLabel2.RootElement.AccessibleName = resources.GetString("radLabel2.RootElement.AccessibleName");
            this.radLabel2.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel2.RootElement.Alignment")));
            this.radLabel2.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel2.RootElement.AngleTransform")));
            this.radLabel2.RootElement.FlipText = ((bool)(resources.GetObject("radLabel2.RootElement.FlipText")));
            this.radLabel2.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel2.RootElement.Margin")));
            this.radLabel2.RootElement.Text = resources.GetString("radLabel2.RootElement.Text");
            this.radLabel2.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel2.RootElement.TextOrientation")));
            // 
            // comboScheduleType
            // 
            this.comboScheduleType.AutoCompleteDisplayMember = null;
            this.comboScheduleType.AutoCompleteValueMember = null;
            this.comboScheduleType.DropDownStyle = Telerik.WinControls.RadDropDownStyle.DropDownList;
            resources.ApplyResources(this.comboScheduleType, "comboScheduleType");
            this.comboScheduleType.Name = "comboScheduleType";
            // 
            // 
            // 
            this.comboScheduleType.RootElement.AccessibleDescription = resources.GetString("comboScheduleType.RootElement.AccessibleDescription");
            this.comboScheduleType.RootElement.AccessibleName = resources.GetString("comboScheduleType.RootElement.AccessibleName");
            this.comboScheduleType.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("comboScheduleType.RootElement.Alignment")));
            this.comboScheduleType.RootElement.AngleTransform = ((float)(resources.GetObject("comboScheduleType.RootElement.AngleTransform")));
            this.comboScheduleType.RootElement.FlipText = ((bool)(resources.GetObject("comboScheduleType.RootElement.FlipText")));
            this.comboScheduleType.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("comboScheduleType.RootElement.Margin")));
            this.comboScheduleType.RootElement.Text = resources.GetString("comboScheduleType.RootElement.Text");
            this.comboScheduleType.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("comboScheduleType.RootElement.TextOrientation")));
            this.comboScheduleType.SelectedIndexChanged += new Telerik.WinControls.UI.Data.PositionChangedEventHandler(this.comboScheduleType_SelectedIndexChanged);
            // 
            // radLabel1
            // 
            resources.ApplyResources(this.radLabel1, "radLabel1");
            this.radLabel1.Name = "radLabel1";
            // 
            // 
            // 
            this.radLabel1.RootElement.AccessibleDescription = resources.GetString("radLabel1.RootElement.AccessibleDescription");
            this.radLabel1.RootElement.AccessibleName = resources.GetString("radLabel1.RootElement.AccessibleName");
            this.radLabel1.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("radLabel1.RootElement.Alignment")));
            this.radLabel1.RootElement.AngleTransform = ((float)(resources.GetObject("radLabel1.RootElement.AngleTransform")));
            this.radLabel1.RootElement.FlipText = ((bool)(resources.GetObject("radLabel1.RootElement.FlipText")));
            this.radLabel1.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("radLabel1.RootElement.Margin")));
            this.radLabel1.RootElement.Text = resources.GetString("radLabel1.RootElement.Text");
            this.radLabel1.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("radLabel1.RootElement.TextOrientation")));
            // 
            // btnDebug
            // 
            resources.ApplyResources(this.btnDebug, "btnDebug");
            this.btnDebug.Name = "btnDebug";
            this.btnDebug.UseVisualStyleBackColor = true;
            this.btnDebug.Click += new System.EventHandler(this.btnDebug_Click);
            // 
            // btnCancel
            // 
            resources.ApplyResources(this.btnCancel, "btnCancel");
            this.btnCancel.Name = "btnCancel";
            // 
            // 
            // 
            this.btnCancel.RootElement.AccessibleDescription = resources.GetString("btnCancel.RootElement.AccessibleDescription");
            this.btnCancel.RootElement.AccessibleName = resources.GetString("btnCancel.RootElement.AccessibleName");
            this.btnCancel.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnCancel.RootElement.Alignment")));
            this.btnCancel.RootElement.AngleTransform = ((float)(resources.GetObject("btnCancel.RootElement.AngleTransform")));
            this.btnCancel.RootElement.FlipText = ((bool)(resources.GetObject("btnCancel.RootElement.FlipText")));
            this.btnCancel.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnCancel.RootElement.Margin")));
            this.btnCancel.RootElement.Text = resources.GetString("btnCancel.RootElement.Text");
            this.btnCancel.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnCancel.RootElement.TextOrientation")));
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // btnApply
            // 
            resources.ApplyResources(this.btnApply, "btnApply");
            this.btnApply.Name = "btnApply";
            // 
            // 
            // 
            this.btnApply.RootElement.AccessibleDescription = resources.GetString("btnApply.RootElement.AccessibleDescription");
            this.btnApply.RootElement.AccessibleName = resources.GetString("btnApply.RootElement.AccessibleName");
            this.btnApply.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("btnApply.RootElement.Alignment")));
            this.btnApply.RootElement.AngleTransform = ((float)(resources.GetObject("btnApply.RootElement.AngleTransform")));
            this.btnApply.RootElement.FlipText = ((bool)(resources.GetObject("btnApply.RootElement.FlipText")));
            this.btnApply.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("btnApply.RootElement.Margin")));
            this.btnApply.RootElement.Text = resources.GetString("btnApply.RootElement.Text");
            this.btnApply.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("btnApply.RootElement.TextOrientation")));
            this.btnApply.Click += new System.EventHandler(this.btnApply_Click);
            // 
            // ScheduleScenarioMainForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.btnDebug);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.contentPanel);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.checkEnableSchedule);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "ScheduleScenarioMainForm";
            // 
            // 
            // 
            this.RootElement.AccessibleDescription = resources.GetString("ScheduleScenarioMainForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("ScheduleScenarioMainForm.RootElement.AccessibleName");
            this.RootElement.Alignment = ((System.Drawing.ContentAlignment)(resources.GetObject("ScheduleScenarioMainForm.RootElement.Alignment")));
            this.RootElement.AngleTransform = ((float)(resources.GetObject("ScheduleScenarioMainForm.RootElement.AngleTransform")));
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = ((bool)(resources.GetObject("ScheduleScenarioMainForm.RootElement.FlipText")));
            this.RootElement.Margin = ((System.Windows.Forms.Padding)(resources.GetObject("ScheduleScenarioMainForm.RootElement.Margin")));
            this.RootElement.Text = resources.GetString("ScheduleScenarioMainForm.RootElement.Text");
            this.RootElement.TextOrientation = ((System.Windows.Forms.Orientation)(resources.GetObject("ScheduleScenarioMainForm.RootElement.TextOrientation")));
            this.ShowInTaskbar = false;
            this.ThemeName = "ControlDefault";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ScheduleScenarioMainForm_FormClosed);
            this.Load += new System.EventHandler(this.ScheduleScenarioForm1_Load);
            this.VisibleChanged += new System.EventHandler(this.ScheduleScenarioMainForm_VisibleChanged);
            ((System.ComponentModel.ISupportInitialize)(this.checkEnableSchedule)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.contentPanel)).EndInit();
            this.contentPanel.ResumeLayout(false);
            this.contentPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.textBoxDescription)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelRecurrence)).EndInit();
            this.panelRecurrence.ResumeLayout(false);
            this.panelRecurrence.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radSeparator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.lblDescription)).EndInit();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioDaily)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioWeekly)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioMonthly)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.radioManyTimesInADay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioOneTimeInADay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radioPeriodicallyInADay)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dayTemplatePanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mainTemplatePanel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.timePicker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.datePicker)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.comboScheduleType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.radLabel1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnCancel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.btnApply)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
        
        #endregion
    }
}
