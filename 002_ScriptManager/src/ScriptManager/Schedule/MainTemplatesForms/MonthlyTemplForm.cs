/*
 * Builds a monthly schedule in one of two modes, picked by radio buttons: a day number every N
 * months, or the Nth or last weekday every N months. GetScheduleElement turns the active mode's
 * controls into one cron string and a localized description. Serialize and DeSerialize write and
 * restore the same controls as XML, with the mode kept in an attribute. Every control event wired
 * by the designer goes through InformChanges to the callback given to the constructor. InitForm
 * mutes that callback while it fills the combos and sets defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.UI;
using Telerik.WinControls.UI.Data;
using ScriptManager.Properties;
using System.Xml;
using System.Xml.Serialization;
using System.Xml.Schema;

namespace ScriptManager.Schedule.MainTemplatesForms
{
    public partial class MonthlyTemplForm : RadForm, ICronCompitible, IXmlSerializable
    {
        /// <summary>
        /// DeSerialize compares the Subtype value only against the day-mode name. Any other value
        /// is read as weekday mode.
        /// </summary>
        private const string
              XML_ATTR_MTF_SUBTYPE = "Subtype",
              XML_ATTR_MTF_EVERY_DAY_AND_NMONTH = "NDayAtMMonth",
              XML_ATTR_MTF_NUMBER_WEEKDAY_AND_NMONTH = "NWeekdayAtMMonth",
              XML_FIELD_EVERYNDAY = "EveryNDay",
              XML_FIELD_EVERYNMONTH = "EveryNMonth",
              XML_FIELD_EVERYNWEEKDAY = "EveryNWeekDay",
              XML_FIELD_WEEKDAY = "WeekDay";

        /// <summary>
        /// Set to null inside InitForm so that setting the defaults reports no change.
        /// InformChanges also tolerates null when the constructor is given null.
        /// </summary>
        private IFormChangesCallBack _mainFormChangesCall;
        
        /// <summary>
        /// InitializeComponent must run first because InitForm selects combo items and checks a
        /// radio button on the controls it creates.
        /// </summary>
        public MonthlyTemplForm(IFormChangesCallBack mainFormChangesCall)
        {
            InitializeComponent();
            _mainFormChangesCall = mainFormChangesCall;
            InitForm();
        }

        /// <summary>
        /// Day mode example: spinMonth 3 and spinDay 15 call GetNDayAtEveryNMonth(3, 15), month
        /// first, while the description format receives the day first, then the month.
        /// </summary>
        public ScheduleElement GetScheduleElement()
        {
            var ret = new ScheduleElement();
            String cron;
            if (radioEveryMonthAtNDay.IsChecked)
            {
                cron = CronStringGenerator.GetNDayAtEveryNMonth((int)spinMonth.Value, (int)spinDay.Value);
                ret.Description = String.Format(strings.Schedule_EveryNDayAtEveryNMonthString,
                                                                 spinDay.Value, spinMonth.Value);
            }
            else
            {
                // Only Tag values reach the cron generator. The "Last" item passes "L".
                cron = CronStringGenerator.EveryWeekDayInMonth((string)comboEveryN.SelectedItem.Tag, (string)comboDayOfWeek.SelectedItem.Tag, (int)spinMonth2.Value);
                // The description uses the items' localized Text, while the cron call above uses
                // their Tags.
                ret.Description = String.Format(strings.Schedule_EveryNDayOfWeekOfEveryNMonthString, 
                                                            comboEveryN.SelectedItem.Text,
                                                            comboDayOfWeek.SelectedItem.Text,
                                                            spinMonth2.Value);
            }
            // Both modes produce exactly one cron string.
            ret.CronStrings = new List<string> { cron };
            return ret;
        }
        
        /// <summary>
        /// Setting SelectedIndex and IsChecked raises the designer-wired events, so the callback is
        /// parked in tmp and restored afterwards. Checking the day-mode radio also runs its toggle
        /// handler, which leaves only the day-mode controls enabled.
        /// </summary>
        private void InitForm()
        {
            var tmp = _mainFormChangesCall;
            _mainFormChangesCall = null;

            FillComboControls();
            comboEveryN.SelectedIndex = 0;
            comboDayOfWeek.SelectedIndex = 0;
            radioEveryMonthAtNDay.IsChecked = true;

            _mainFormChangesCall = tmp;
        }

        /// <summary>
        /// Item order is part of the saved format because Serialize stores SelectedIndex and not
        /// the Tag. For example, index 4 is Last ("L") and index 0 of the weekday combo is Monday
        /// ("MON"). Reordering or inserting items changes the meaning of XML that was already
        /// saved.
        /// </summary>
        private void FillComboControls()
        {
            comboEveryN.Items.Add(new RadListDataItem(strings.Schedule_First) { Tag = "1" });
            comboEveryN.Items.Add(new RadListDataItem(strings.Schedule_Second) { Tag = "2" });
            comboEveryN.Items.Add(new RadListDataItem(strings.Schedule_Third) { Tag = "3" });
            comboEveryN.Items.Add(new RadListDataItem(strings.Schedule_Fourth) { Tag = "4" });
            comboEveryN.Items.Add(new RadListDataItem(strings.Schedule_Last) { Tag = "L" });

            comboDayOfWeek.Items.Add(new RadListDataItem(strings.Schedule_Monday) { Tag = "MON" });
            comboDayOfWeek.Items.Add(new RadListDataItem(strings.Schedule_Tuesday) { Tag = "TUE" });
            comboDayOfWeek.Items.Add(new RadListDataItem(strings.Schedule_Wednesday) { Tag = "WED" });
            comboDayOfWeek.Items.Add(new RadListDataItem(strings.Schedule_Thursday) { Tag = "THU" });
            comboDayOfWeek.Items.Add(new RadListDataItem(strings.Schedule_Friday) { Tag = "FRI" });
            comboDayOfWeek.Items.Add(new RadListDataItem(strings.Schedule_Saturday) { Tag = "SAT" });
            comboDayOfWeek.Items.Add(new RadListDataItem(strings.Schedule_Sunday) { Tag = "SUN" });
        }




        private void MonthlyTemplForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enables the day-mode inputs, disables the weekday-mode inputs and reports the switch as
        /// a change.
        /// </summary>
        private void radioEveryMonthAtNDay_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            spinDay.Enabled = spinMonth.Enabled = true;
            comboEveryN.Enabled = comboDayOfWeek.Enabled = spinMonth2.Enabled = false;
            InformChanges();
        }

        private void radioEveryNOfWeek_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            spinDay.Enabled = spinMonth.Enabled = false;
            comboEveryN.Enabled = comboDayOfWeek.Enabled = spinMonth2.Enabled = true;
            InformChanges();
        }

        /// <summary>
        /// Skipped while InitForm runs, because the field is null then.
        /// </summary>
        private void InformChanges()
        {
            if (_mainFormChangesCall != null)
                _mainFormChangesCall.FormChanged();
        }

        private void ValuesChanged(object sender, EventArgs e)
        {
            InformChanges();
        }

        private void comboValueChanged(object sender, PositionChangedEventArgs e)
        {
            InformChanges();
        }

        /// <summary>
        /// Returns false but keeps applying the other children when it meets an unknown child
        /// element. A missing Subtype attribute throws a null reference, and non-numeric text
        /// throws from Convert.ToInt32. Both are caught and turned into false, and any values
        /// already set on controls stay set.
        /// </summary>
        public bool DeSerialize(XmlNode nodeParent)
        {
            var res = true;
            try
            {
                // The comparison is ordinal and case-sensitive.
                string subtype = nodeParent.Attributes[XML_ATTR_MTF_SUBTYPE].InnerXml;
                if (subtype.Equals(XML_ATTR_MTF_EVERY_DAY_AND_NMONTH))
                {
                    radioEveryMonthAtNDay.IsChecked = true;
                    foreach (XmlNode node in nodeParent.ChildNodes)
                    {
                        if (node.Name.Equals(XML_FIELD_EVERYNDAY))
                        {
                            spinDay.Value = Convert.ToInt32(node.InnerText);
                        }

                        else if (node.Name.Equals(XML_FIELD_EVERYNMONTH))
                        {
                            spinMonth.Value = Convert.ToInt32(node.InnerText);
                        }
                        else
                        {
                            res = false;
                        }
                    }
                }
                else // XML_ATTR_MTF_NUMBER_WEEKDAY_AND_NMONTH
                {
                    radioEveryNOfWeek.IsChecked = true;
                    foreach (XmlNode node in nodeParent.ChildNodes)
                    {
                        if (node.Name.Equals(XML_FIELD_EVERYNWEEKDAY))
                        {
                            // The stored text is a combo index, so "4" selects Last, following the
                            // order set in FillComboControls.
                            comboEveryN.SelectedIndex = Convert.ToInt32(node.InnerText);
                        }
                        else if (node.Name.Equals(XML_FIELD_WEEKDAY))
                        {
                            comboDayOfWeek.SelectedIndex = Convert.ToInt32(node.InnerText);
                        }
                        else if (node.Name.Equals(XML_FIELD_EVERYNMONTH))
                        {
                            spinMonth2.Value = Convert.ToInt32(node.InnerText);
                        }
                        else
                        {
                            res = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// The attribute is written before any child element because XmlWriter only accepts
        /// attributes before element content. The caller must already have opened the parent
        /// element. Spin values are whole decimals, so 15 is written as "15".
        /// </summary>
        public void Serialize(XmlWriter writer)
        {
            if (radioEveryMonthAtNDay.IsChecked)
            {
                writer.WriteAttributeString(XML_ATTR_MTF_SUBTYPE, XML_ATTR_MTF_EVERY_DAY_AND_NMONTH);
                writer.WriteElementString(XML_FIELD_EVERYNDAY, spinDay.Value.ToString());
                writer.WriteElementString(XML_FIELD_EVERYNMONTH, spinMonth.Value.ToString());
            }
            else
            {
                writer.WriteAttributeString(XML_ATTR_MTF_SUBTYPE, XML_ATTR_MTF_NUMBER_WEEKDAY_AND_NMONTH);
                writer.WriteElementString(XML_FIELD_EVERYNWEEKDAY, comboEveryN.SelectedIndex.ToString());
                writer.WriteElementString(XML_FIELD_WEEKDAY, comboDayOfWeek.SelectedIndex.ToString());
                writer.WriteElementString(XML_FIELD_EVERYNMONTH, spinMonth2.Value.ToString());
            }
        }
    }
}
