/*
 * Edits a daily schedule that either fires once at a chosen time or follows a periodic pattern
 * from an embedded PeriodicallyForm. The two radio buttons decide which input is enabled, and
 * radioOneTime.IsChecked is read again by GetScheduleElement, Serialize and btnAdd_Click to pick a
 * branch. In one-time mode the cron string and description are built here; otherwise the work is
 * passed to the child form. Edits are reported through the optional IFormChangesCallBack, which
 * the child form also receives.
 */
using ScriptManager.Helpers;
using ScriptManager.Properties;
using Telerik.WinControls.UI;
using System;
using System.Windows.Forms;
using System.Xml;

namespace ScriptManager.Schedule.DayScheduleForms
{
    public partial class OneInADayComplexForm : RadForm, ICronCompitible, IXmlSerializable
    {
        private const string XML_ATTR_DAYSCHEDULE_SUBTYPE = "Subtype";
        private const string XML_ATTR_DAYSCHEDULE_ONE_TIME = "OneTimeInADay";
        private const string XML_ATTR_DAYSCHEDULE_PERIODICALLY_INADAY = "PeriodicallyInADay";
        private const string XML_FIELD_TIME = "Time";

        /// <summary>
        /// Built in CreateChilElements and shown on Load; it handles the periodic branch of
        /// schedule building, XML reading and writing, and the validation behind btnAdd.
        /// </summary>
        private PeriodicallyForm _periodicallyForm;
        /// <summary>
        /// May be null; InformChanges checks it before each call.
        /// </summary>
        private IFormChangesCallBack _formChangesCallBack;

        public OneInADayComplexForm(IFormChangesCallBack formChangesCallBack)
        {
            InitializeComponent();

            _formChangesCallBack = formChangesCallBack;

            // Runs after _formChangesCallBack is set, so the child form is built with the
            // owner's callback.
            CreateChilElements();
        }

        #region ICronCompitible implementation
        /// <summary>
        /// The one-time branch always yields exactly one cron string and its description; the
        /// periodic branch returns whatever the child form builds.
        /// </summary>
        public ScheduleElement GetScheduleElement()
        {
            ScheduleElement element = null;

            if (radioOneTime.IsChecked)
            {
                element = new ScheduleElement();
                element.CronStrings = new System.Collections.Generic.List<string>() { this.GetCronString() };
                element.Description = this.GetDescription();
            }
            else
            {
                element = _periodicallyForm.GetScheduleElement();
            }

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
            // Six fields with seconds first, firing daily at the picked hour and minute; for
            // example 14:05 gives "0 5 14 * * ?". Seconds and date parts of the picker value are
            // dropped.
            string cron = string.Format("0 {0} {1} * * ?", this.spinTime.Value.Value.Minute, this.spinTime.Value.Value.Hour);
            return cron;
        }

        /// <summary>
        /// １回
        /// </summary>
        /// <returns>ラベルに表示する文字列</returns>
        private string GetDescription()
        {
            // Fills the Schedule_Once resource format with the picked time as text from
            // DateStringConverter.ConverTime.
            string description = string.Format(strings.Schedule_Once, DateStringConverter.ConverTime(spinTime.Value.Value));
            return description;
        }
        #endregion

        private void OneInADayComplex_Load(object sender, EventArgs e)
        {
            // The embedded form is added hidden in CreateChilElements and becomes visible only
            // here, once the dialog loads.
            _periodicallyForm.Show();
        }

        private void CreateChilElements()
        {
            // Starts in one-time mode at the current time.
            this.radioOneTime.IsChecked = true;
            this.spinTime.Value = DateTime.Now;

            _periodicallyForm = new PeriodicallyForm(_formChangesCallBack);
            // TopLevel must be false before a Form can be added to another control's Controls
            // collection. Without a border and with manual placement at (1,1), it sits inside
            // panelContent.
            _periodicallyForm.TopLevel = false;
            _periodicallyForm.FormBorderStyle = FormBorderStyle.None;
            _periodicallyForm.StartPosition = FormStartPosition.Manual;
            _periodicallyForm.Location = new System.Drawing.Point(1, 1);
            this.panelContent.Controls.Add(_periodicallyForm);
        }

        private void radioOneTime_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // One-time layout: the time picker is active and the periodic panel is greyed out. The
            // handler does not read args.
            this.spinTime.Enabled = true;
            this.panelContent.Enabled = false;
            InformChanges();
        }

        private void radioPeriodically_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            // Periodic layout: the reverse of radioOneTime_ToggleStateChanged.
            this.spinTime.Enabled = false;
            this.panelContent.Enabled = true;
            InformChanges();
        }

        private void btnAdd_Click(object sender, EventArgs e)
        {
            // The dialog closes with OK for one-time, or if the periodic form's ValidFields(true)
            // passes. Otherwise it stays open.
            if (radioOneTime.IsChecked || _periodicallyForm.ValidFields(true))
            {
                this.DialogResult = System.Windows.Forms.DialogResult.OK;
                this.Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.Close();
        }

        private void spinTime_Click(object sender, EventArgs e)
        {
            // Notification here follows a click on the picker, not a change of its value.
            InformChanges();
        }

        private void OneInADayComplexForm_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void InformChanges()
        {
            if (_formChangesCallBack != null)
            {
                _formChangesCallBack.FormChanged();
            }
        }

        #region IXmlSerializable members
        /// <summary>
        /// An unknown Subtype value leaves the form unchanged and still returns true. Any
        /// exception, such as a missing attribute or unparsable time, is caught and turns into
        /// false.
        /// </summary>
        public bool DeSerialize(XmlNode nodeParent)
        {
            bool result = true;
            try
            {
               string subType = nodeParent.Attributes[XML_ATTR_DAYSCHEDULE_SUBTYPE].InnerXml;
               if (subType.Equals(XML_ATTR_DAYSCHEDULE_ONE_TIME))
               {
                   // Parses the first child's text with the current culture, the same culture the
                   // parameterless ToString in Serialize uses.
                   spinTime.Value = DateTime.Parse(nodeParent.ChildNodes[0].InnerText);
               }
               else if (subType.Equals(XML_ATTR_DAYSCHEDULE_PERIODICALLY_INADAY))
               {
                   _periodicallyForm.DeSerialize(nodeParent);
               }
            }
            catch (Exception){result = false;}

            return result;
        }

        public void Serialize(XmlWriter writer)
        {
            if (radioOneTime.IsChecked)
            {
                // The attribute is written before any child element, since XmlWriter accepts
                // attributes only while the current start tag is open.
                writer.WriteAttributeString(XML_ATTR_DAYSCHEDULE_SUBTYPE, XML_ATTR_DAYSCHEDULE_ONE_TIME);
                writer.WriteElementString(XML_FIELD_TIME, spinTime.Value.ToString());
            }
            else
            {
                writer.WriteAttributeString(XML_ATTR_DAYSCHEDULE_SUBTYPE, XML_ATTR_DAYSCHEDULE_PERIODICALLY_INADAY);
                _periodicallyForm.Serialize(writer);
            }
        }
        #endregion
    }
}
