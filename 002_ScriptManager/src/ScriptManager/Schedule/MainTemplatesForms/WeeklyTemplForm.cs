/*
 * Turns seven day checkboxes into a weekly schedule entry and saves or restores their state as
 * XML. GetScheduleElement asks FormDaysStrings for the checked days, which returns the cron day
 * list and also fills the shared _readableStringDays buffer used for the description. Each
 * checkbox toggle is passed on to the owning form through the callback. Serialize writes one
 * True/False element per day, and DeSerialize reads them back by element name.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using ScriptManager.Properties;
using ScriptManager.Schedule.MainTemplatesForms;
using Telerik.WinControls.Enumerations;
using Telerik.WinControls.Primitives;
using Telerik.WinControls.UI;

namespace ScriptManager.Schedule.MainTemplatesForms
{
    public partial class WeeklyTemplForm : RadForm, ICronCompitible, IXmlSerializable
    {
        private const string XML_FIELD_SON = "SON";
        private const string XML_FIELD_MON = "MON";
        private const string XML_FIELD_TUE = "TUE";
        private const string XML_FIELD_WED = "WED";
        private const string XML_FIELD_THU = "THU";
        private const string XML_FIELD_FRI = "FRI";
        private const string XML_FIELD_SAT = "SAT";

        /// <summary>
        /// Rebuilt by each FormDaysStrings call, so it only matches the checkboxes after that call
        /// has run.
        /// </summary>
        StringBuilder _readableStringDays;
        /// <summary>
        /// May be null, in which case toggles are not reported to anyone.
        /// </summary>
        private readonly IFormChangesCallBack _mainFormChangesCall;

        public WeeklyTemplForm(IFormChangesCallBack mainFormChangesCall)
        {
            InitializeComponent();
            _mainFormChangesCall = mainFormChangesCall;
        }

        private void WeeeklyTemplForm_Load(object sender, EventArgs e)
        {

        }


        #region ICronCompitible Members

        /// <summary>
        /// FormDaysStrings must run before the description is formatted, because that call is what
        /// refills _readableStringDays.
        /// </summary>
        public ScheduleElement GetScheduleElement()
        {
            string sdays = FormDaysStrings();
            string val = CronStringGenerator.GetEveryWeekOn(sdays);
            var scheduleElement = new ScheduleElement
            {
                CronStrings = new List<string> { val },
                Description =
                    string.Format(strings.Schedule_EveryWeekOnDays, _readableStringDays)
            };

            return scheduleElement;
        }

        
        #endregion

        /// <summary>
        /// Days are visited Monday to Sunday, so the result is always in that order. For example,
        /// with Friday and Monday checked, the result is "MON,FRI" and the readable text is the two
        /// box texts joined by ", ". If no box is checked, the result is an empty string.
        /// </summary>
        string FormDaysStrings()
        {
            StringBuilder days=new StringBuilder();
            _readableStringDays= new StringBuilder();
            
            var checkBoxes = new[] {
                                    checkMonday,
                                    checkTuesday,
                                    checkWednesday,
                                    checkThursday,
                                    checkFriday,
                                    checkSaturday,
                                    checkSunday,};
            foreach (var cb in checkBoxes)
            {
                if(cb.IsChecked)
                {
                    if (days.Length>0) days.Append(",");
                    // The cron token comes from the checkbox Tag set in the designer, not from the
                    // XML_FIELD names.
                    days.Append(cb.Tag);
                    if (_readableStringDays.Length > 0) _readableStringDays.Append(", ");
                    _readableStringDays.Append(cb.Text);
                }
            }
            return days.ToString();
        }

        private void dayChanged(object sender, StateChangedEventArgs args)
        {
            InformChanges();
        }

        private void InformChanges()
        {
            if (_mainFormChangesCall != null)
            {
                _mainFormChangesCall.FormChanged();
            }
        }

        #region IXmlSerializable Members

        /// <summary>
        /// Unlisted days keep their current state. An unknown element name stops the loop and
        /// returns false, but boxes already set before it keep their new values.
        /// </summary>
        public bool DeSerialize(System.Xml.XmlNode nodeParent)
        {
            var checkBoxes = new Dictionary<string, RadCheckBox>
                                 {
                                    {XML_FIELD_SON,checkSunday },
                                    {XML_FIELD_MON,checkMonday},
                                    { XML_FIELD_TUE,checkTuesday},
                                    { XML_FIELD_WED,checkWednesday},
                                    { XML_FIELD_THU,checkThursday},
                                    {XML_FIELD_FRI,checkFriday },
                                    { XML_FIELD_SAT, checkSaturday}
                                };
            var ret = true;
            foreach (XmlNode node in nodeParent.ChildNodes)
            {
                if (checkBoxes.ContainsKey(node.Name))
                {
                    // Convert.ToBoolean accepts only "True" or "False" in any letter case and
                    // throws FormatException for any other text.
                    checkBoxes[node.Name].IsChecked = Convert.ToBoolean(node.InnerText);
                }
                else
                {
                    ret = false;
                    break;
                }
            }

            return ret;
        }

        /// <summary>
        /// The element names written here are the same keys DeSerialize looks up, so renaming one
        /// breaks reading files that were saved earlier.
        /// </summary>
        public void Serialize(System.Xml.XmlWriter writer)
        {
            writer.WriteElementString(XML_FIELD_SON,checkSunday.IsChecked.ToString());
            writer.WriteElementString(XML_FIELD_MON, checkMonday.IsChecked.ToString());
            writer.WriteElementString(XML_FIELD_TUE, checkTuesday.IsChecked.ToString());
            writer.WriteElementString(XML_FIELD_WED, checkWednesday.IsChecked.ToString());
            writer.WriteElementString(XML_FIELD_THU, checkThursday.IsChecked.ToString());
            writer.WriteElementString(XML_FIELD_FRI, checkFriday.IsChecked.ToString());
            writer.WriteElementString(XML_FIELD_SAT, checkSaturday.IsChecked.ToString());
        } 
        #endregion
    }
}
