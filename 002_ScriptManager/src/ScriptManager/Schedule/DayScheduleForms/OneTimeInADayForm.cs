/*
 * Edits a schedule that fires once a day at a single chosen time. The picker value becomes a daily
 * cron string and a display description. Every change to the value is reported to the optional
 * callback. It is stored as one Time element formatted with
 * ScheduleScenarioMainForm.CultureFormat.
 */
using System;
using System.Windows.Forms;
using ScriptManager.Helpers;
using ScriptManager.Properties;
using Telerik.WinControls.UI;
using System.Xml;
namespace ScriptManager.Schedule.DayScheduleForms
{
    public partial class OneTimeInADayForm : RadForm, ICronCompitible, IXmlSerializable
    {
        private const string XML_FIELD_TIME = "Time";

        private IFormChangesCallBack _formChangesCallBack;

        public OneTimeInADayForm(IFormChangesCallBack formChangesCallBack)
        {
            this.InitializeComponent();
            // The callback field is still null here, so a ValueChanged raised by this assignment
            // sends no notification.
            this.spinTime.Value = DateTime.Now;
            _formChangesCallBack = formChangesCallBack;
        }

        #region ICronCompitible implementation
        /// <summary>
        /// Always holds exactly one cron string, built from the picker's hour and minute.
        /// </summary>
        public ScheduleElement GetScheduleElement()
        {
            ScheduleElement element = new ScheduleElement()
            {
                CronStrings = new System.Collections.Generic.List<string>() { this.GetCronString() },
                Description = this.GetDescription()
            };

            return element;
        }
        #endregion

        #region private methods
        /// <summary>
        /// 指定した時刻のcron文字列を作成する
        /// </summary>
        /// <returns>cronのデータ</returns>
        private string GetCronString()
        {
            // For example, 07:30 gives "0 30 7 * * ?", which fires daily at 07:30:00.
            string cron = string.Format("0 {0} {1} * * ?", this.spinTime.Value.Value.Minute, this.spinTime.Value.Value.Hour);
            return cron;
        }

        /// <summary>
        /// １回
        /// </summary>
        /// <returns>ラベルに表示する文字列</returns>
        private string GetDescription()
        {
            string description = string.Format(strings.Schedule_Once, DateStringConverter.ConverTime(spinTime.Value.Value));
            return description;
        }
        #endregion

        private void OneTimeInADayForm_Load(object sender, EventArgs e)
        {
            
        }

        private void InformChanges()
        {
            if (_formChangesCallBack != null)
            {
                _formChangesCallBack.FormChanged();
            }
        }

        /// <summary>
        /// Fires for each value change, including ones made by DeSerialize.
        /// </summary>
        private void spinTime_ValueChanged(object sender, EventArgs e)
        {
            InformChanges();
        }

        private void spinTime_Click(object sender, EventArgs e)
        {
            
        }

        #region IXmlSerializable members
        /// <summary>
        /// Returns false, leaving the value unchanged, when the first child is not Time. The text
        /// parsed is the whole node's InnerText, and a parse failure throws rather than returning
        /// false.
        /// </summary>
        public bool DeSerialize(XmlNode node)
        {
            bool result = false;
            if (node.ChildNodes[0].Name.Equals(XML_FIELD_TIME))
            {
                spinTime.Value = DateTime.Parse(node.InnerText, ScheduleScenarioMainForm.CultureFormat);
                result = true;
            }

            return result;
        }

        public void Serialize(XmlWriter writer)
        {
            // Written with the same CultureFormat that DeSerialize parses with, so a saved time
            // reads back regardless of the machine's culture.
            writer.WriteElementString(XML_FIELD_TIME, spinTime.Value.Value.ToString("", ScheduleScenarioMainForm.CultureFormat));
        }
        #endregion
    }
}
