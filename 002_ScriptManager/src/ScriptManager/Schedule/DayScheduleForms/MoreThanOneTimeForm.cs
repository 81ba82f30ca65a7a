/*
 * Keeps a list of schedule elements that the user builds one at a time through an
 * OneInADayComplexForm dialog. Each element appears in the list control as its description, with
 * the element stored in the item's Tag, so a removal can find it again. Descriptions must be
 * unique, compared case-insensitively. Every add or remove click notifies the optional callback.
 * The element list round-trips through XmlSerializer as a List<ScheduleElement>.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using Telerik.WinControls.UI;
using System.Collections.Generic;
using ScriptManager.Properties;

namespace ScriptManager.Schedule.DayScheduleForms
{
    public partial class MoreThanOneTimeForm : RadForm, IXmlSerializable
    {
        /// <summary>
        /// Kept in step with listScheduleItems: btnAdd_Click and btnRemove_Click update both.
        /// DeSerialize replaces this list outright.
        /// </summary>
        private List<ScheduleElement> _scheduleElements;
        private readonly IFormChangesCallBack _formChangesCallBack;
        public MoreThanOneTimeForm(IFormChangesCallBack formChangesCallBack)
        {
            InitializeComponent();
            _scheduleElements = new List<ScheduleElement>();
            _formChangesCallBack = formChangesCallBack;
        }

        /// <summary>
        /// Returns the live list, so a caller's changes reach the form's state without touching the
        /// list control.
        /// </summary>
        public List<ScheduleElement> ScheduleElements
        {
            get { return _scheduleElements; }
        }

        /// <summary>
        /// Counts the displayed items, not _scheduleElements.
        /// </summary>
        public int GetScheduleItemsCount()
        {
            return listScheduleItems.Items.Count;
        }

        private void MoreThanOneTimeForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// InformChanges runs even when the dialog is cancelled or the element is a duplicate.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            var schdElementForm = new OneInADayComplexForm(_formChangesCallBack);
            schdElementForm.ShowDialog(this);
            if (schdElementForm.DialogResult == DialogResult.OK)
            {
                var scheduleElement = schdElementForm.GetScheduleElement();
                var item = new RadListDataItem(scheduleElement.Description);
                if (IsElementAlreadyExists(scheduleElement.Description))
                {
                    MessageBox.Show(strings.ScheduleElementAlreadyExists, strings.InfoWord, MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
                else
                {
                    item.Tag = scheduleElement;
                    listScheduleItems.Items.Add(item);
                    _scheduleElements.Add(scheduleElement);
                }
            }

            InformChanges();
        }


        /// <summary>
        /// Checks the displayed texts, not _scheduleElements. The loop scans every item even after
        /// it finds a match.
        /// </summary>
        private bool IsElementAlreadyExists(string description)
        {
            var retval = false;

            foreach (RadListDataItem listScheduleItem in listScheduleItems.Items)
            {
                if (listScheduleItem.Text.Equals(description, StringComparison.OrdinalIgnoreCase))
                {
                    retval = true;
                }
            }

            return retval;
        }

        private void btnRemove_Click(object sender, EventArgs e)
        {
            RadListDataItem removeCandidate = listScheduleItems.SelectedItem;
            if (listScheduleItems.SelectedItem != null)
            {
                // The Tag holds the same ScheduleElement instance that was added to the list, so
                // Remove finds it.
                ScheduleElement scheduleElement = (ScheduleElement) removeCandidate.Tag;
                _scheduleElements.Remove(scheduleElement);
                listScheduleItems.Items.Remove(removeCandidate);
            }

            InformChanges();
        }

        private void InformChanges()
        {
            if (_formChangesCallBack != null)
            {
                _formChangesCallBack.FormChanged();
            }
        }

        #region IXmlSerializable Members
        /// <summary>
        /// Expects the serialized list as the first child of node. Any exception, including one
        /// from a missing child, returns false instead of propagating.
        /// </summary>
        public bool DeSerialize(XmlNode node)
        {
            var retVal = true;

            try
            {
                var xsm = new System.Xml.Serialization.XmlSerializer(_scheduleElements.GetType());

                using (XmlReader xmlReader = new XmlNodeReader(node.ChildNodes[0]))
                {
                    _scheduleElements = (List<ScheduleElement>) xsm.Deserialize(xmlReader);

                    foreach (var element in _scheduleElements)
                    {
                        var item = new RadListDataItem(element.Description);
                        item.Tag = element;
                        listScheduleItems.Items.Add(item);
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
        /// Writes the whole list with the same serializer type that DeSerialize reads.
        /// </summary>
        public void Serialize(XmlWriter writer)
        {
            var xsm = new System.Xml.Serialization.XmlSerializer(_scheduleElements.GetType());
            xsm.Serialize(writer, _scheduleElements);
        }
        #endregion
    }
}
