/*
 * Edits a schedule that repeats every N hours or minutes between a start and an end time of day.
 * Each control change runs ValidFields and then InformChanges, so the owner hears of every edit
 * and the warning picture tracks validity. GetScheduleElement turns the current control values
 * into cron strings through CronStringGenerator, together with a formatted description. Serialize
 * and DeSerialize store the same four values as XML elements. Closing is cancelled while the
 * fields are invalid.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;

namespace ScriptManager.Schedule.DayScheduleForms
{
    public partial class PeriodicallyForm : RadForm, ICronCompitible, IXmlSerializable
    {
        /// <summary>
        /// May be null; InformChanges checks for null before calling it.
        /// </summary>
        private IFormChangesCallBack _formChangesCallBack;

        private const string XML_FIELD_EVERY_N = "EveryN";
        private const string XML_FIELD_UNIT_TYPE = "UnitType";
        private const string XML_FIELD_START_TIME = "StartTime";
        private const string XML_FIELD_END_TIME = "EndTime";
        

        /// <summary>
        /// InitCombo must run before InitControls, because InitControls selects index 0, which
        /// needs the items to exist. The callback is assigned before InitControls, so the change
        /// handlers raised by that first setup can reach it.
        /// </summary>
        public PeriodicallyForm(IFormChangesCallBack formChangesCallBack)
        {
            InitializeComponent();
            InitCombo();
            _formChangesCallBack = formChangesCallBack;
            
            InitControls();
        }
        

        private void InitCombo()
        {
            // Item order is meaningful: every check in this class reads SelectedIndex, with 0
            // meaning hours and 1 meaning minutes.
            comboUnitType.Items.Add(new RadListDataItem(strings.Schedule_Hours){ Tag = "1" });
            comboUnitType.Items.Add(new RadListDataItem(strings.Schedule_Minutes){Tag = "2"});
        }

        #region ICronCompitible Members

        public ScheduleElement GetScheduleElement()
        {
            ScheduleElement element = new ScheduleElement {CronStrings = GetCronStrings(), Description = GetDescription()};
            return element;
        }

        #endregion

        private void InitControls()
        {
            spinUnits.Value = 1;
            // A minimum of 1 keeps the interval positive, so ValidFields never compares against a
            // zero-length step.
            spinUnits.Minimum = 1;
            // Only the hour and minute are read later, so the date part does not matter. The
            // default window is 01:00 to 23:00.
            timePickerFrom.Value = new DateTime(1, 1, 1, 1, 0, 0);
            timePickerTo.Value = new DateTime(1, 1, 1, 23, 0, 0);
            comboUnitType.SelectedIndex = 0;
        }

        private List<string> GetCronStrings()
        {
            List<string> result = null;
            // Seconds are dropped, so both bounds are whole minutes.
            TimeSpan fromTime = new TimeSpan(timePickerFrom.Value.Value.Hour, timePickerFrom.Value.Value.Minute, 0);
            TimeSpan toTime = new TimeSpan(timePickerTo.Value.Value.Hour, timePickerTo.Value.Value.Minute, 0);

            if (comboUnitType.SelectedIndex == 0) // In Hours
            {
                // The hours case yields a single cron string, while the minutes case lets the
                // generator return the whole list.
                string cronElement = CronStringGenerator.GetStringForHoursInterval(fromTime, toTime, (int)spinUnits.Value);
                result = new List<string>();
                result.Add(cronElement);
            }
            else // In Minutes
            {
                result = CronStringGenerator.GetStringForMinutesInterval(fromTime, toTime, (int)spinUnits.Value);
            }
            return result;
        }

        private string GetDescription()
        {
            string unitTypeString = comboUnitType.SelectedIndex == 0 ? strings.HourWord.FirstCharToLower() : strings.MinuteWord.FirstCharToLower();
            int units = (int)spinUnits.Value;
            string fromTime = DateStringConverter.ConverTime(timePickerFrom.Value.Value);
            string toTime = DateStringConverter.ConverTime(timePickerTo.Value.Value);
            string result = string.Format(strings.Schedule_PeriodicallyInADay, units, unitTypeString, fromTime, toTime);
            return result;
        }

        private void PeriodicallyForm_Load(object sender, EventArgs e)
        {
            
        }

        private void spinUnits_ValueChanged(object sender, EventArgs e)
        {
            ValidFields();
            InformChanges();
        }

        /// <summary>
        /// Bound to the spin editor's ValueChanging event and runs the same steps as the
        /// ValueChanged handler.
        /// </summary>
        private void spinUnits_ValueChanged(object sender, ValueChangingEventArgs e)
        {
            ValidFields();
            InformChanges();
        }

        private void SetMaximumIfNeeded(RadSpinEditor spin)
        {
            // This clamps a value that no longer fits after the unit changes. For example, 45
            // minutes switched to hours becomes 23.
            if(spin.Value > spin.Maximum)
                spin.Value = spin.Maximum;
        }

        private void PeriodicallyForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The message is shown only here, so the user learns why closing was blocked. Change
            // handlers validate silently.
            ValidFields(true);
            e.Cancel = !Valid;
        }

        private void comboUnitType_SelectedIndexChanged(object sender, PositionChangedEventArgs e)
        {
            if (comboUnitType.SelectedIndex == 0)
            {
                spinUnits.Maximum = 23;
                SetMaximumIfNeeded(spinUnits);
            }
            else if (comboUnitType.SelectedIndex == 1)
            {
                spinUnits.Maximum = 59;
                SetMaximumIfNeeded(spinUnits);
            }
            ValidFields();
            InformChanges();
        }

        public bool ValidFields(bool showMessage = false)
        {
            // The interval is converted to minutes so it can be compared with the window. For
            // example, 2 hours gives 120, and the window 01:00 to 23:00 gives 1320, so the fields
            // are valid. A window of 10:00 to 10:30 with 1 hour gives 30 < 60, so they are
            // invalid.
            int units = comboUnitType.SelectedIndex == 0 ? ((int)spinUnits.Value) * 60 : (int)spinUnits.Value;
            int timeDiply = GetMinutesCount(timePickerTo) - GetMinutesCount(timePickerFrom);

            // An end time equal to or earlier than the start time is rejected, so a window cannot
            // cross midnight.
            if (timeDiply <= 0)
            {
                if(showMessage)
                    MessageBox.Show(strings.Schedule_DatesInvalid, strings.ErrorWord, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Valid = false;
            }
            else if (timeDiply < units)
            {
                if(showMessage)
                    MessageBox.Show(strings.Schedule_IntervalInvalid, strings.ErrorWord, MessageBoxButtons.OK, MessageBoxIcon.Stop);
                Valid = false;
            }
            else
                Valid = true;

            return Valid;
        }

        private int GetMinutesCount(RadTimePicker time)
        {
            int minutes;
            // Counts minutes since midnight and ignores the date.
            minutes = time.Value.Value.Hour * 60 + time.Value.Value.Minute;
            return minutes;
        }

        private void InformChanges()
        {
            if (_formChangesCallBack != null)
            {
                _formChangesCallBack.FormChanged();
            }
        }

        private void ValueChanged(object sender, EventArgs e)
        {
            ValidFields();
            InformChanges();
        }


        #region IXmlSerializable Members

        private bool _valid = true;

        /// <summary>
        /// Validity is kept in its own field; setting it also shows or hides pictureWarning.
        /// </summary>
        private bool Valid
        { 
            get
            {
                return _valid;
            }
            set
            { 
                _valid = value;
                // The warning picture is visible exactly when the fields are invalid.
                pictureWarning.Visible = !value;
            } 
        }

        /// <summary>
        /// Child elements with unknown names are skipped. Each assignment fires the control's
        /// change handler, which validates and notifies. If a value fails to parse, the result is
        /// false, but values already applied stay in the controls.
        /// </summary>
        public bool DeSerialize(XmlNode parentNode)
        {
            bool result = true;
            try
            {
                foreach (XmlNode node in parentNode.ChildNodes)
                {
                    if (node.Name.Equals(XML_FIELD_EVERY_N))
                        spinUnits.Value = Convert.ToInt32(node.InnerText);
                    else if (node.Name.Equals(XML_FIELD_UNIT_TYPE))
                        comboUnitType.SelectedIndex = Convert.ToInt32(node.InnerText);
                    else if (node.Name.Equals(XML_FIELD_START_TIME))
                        timePickerFrom.Value = DateTime.Parse(node.InnerText, ScheduleScenarioMainForm.CultureFormat);
                    else if (node.Name.Equals(XML_FIELD_END_TIME))
                        timePickerTo.Value = DateTime.Parse(node.InnerText, ScheduleScenarioMainForm.CultureFormat);
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        public void Serialize(XmlWriter writer)
        {
            // UnitType is written before EveryN, so loading in document order sets the unit's
            // maximum before the count arrives.
            writer.WriteElementString(XML_FIELD_UNIT_TYPE, comboUnitType.SelectedIndex.ToString());
            writer.WriteElementString(XML_FIELD_EVERY_N, spinUnits.Value.ToString());
            // The shared culture format is used here and in DeSerialize, so the written time
            // parses back the same way.
            writer.WriteElementString(XML_FIELD_START_TIME, timePickerFrom.Value.Value.ToString(ScheduleScenarioMainForm.CultureFormat));
            writer.WriteElementString(XML_FIELD_END_TIME, timePickerTo.Value.Value.ToString(ScheduleScenarioMainForm.CultureFormat));
        }

        #endregion
    }
}
