using System.Collections.Generic;
using System.Xml;
using ScriptManager.Properties;
using Telerik.WinControls.UI;

namespace ScriptManager.Schedule.MainTemplatesForms
{
    /// <summary>
    /// The "every day" main template. It has no settings of its own, so it stores nothing in the
    /// schedule XML and never reports changes.
    /// </summary>
    public partial class DailyTemplForm : RadForm, ICronCompitible, IXmlSerializable
    {
        public DailyTemplForm(IFormChangesCallBack mainFormChangesCall)
        {
            InitializeComponent();
        }

        #region ICronCompitible Members

        public ScheduleElement GetScheduleElement()
        {
            var scheduleElement = new ScheduleElement
            {
                CronStrings = new List<string> { CronStringGenerator.GetOnceADayString() },
                Description = strings.Schedule_EveryDay
            };

            return scheduleElement;
        }

        #endregion

        #region IXmlSerializable Members

        public bool DeSerialize(XmlNode nodeParent)
        {
            return true;
        }

        public void Serialize(XmlWriter writer)
        {
        }

        #endregion
    }
}
