/*
 * Draws one disk as a list view row, with name, used-space bar, notify check box, percent spinner
 * and limit label on top and a size summary below. SynchronizeProperties copies values from the
 * row's Data into the elements, using keys that match the BindingDiskInfoData property names. User
 * edits to the spinner or check box go the other way: they write to Data, refresh the text and
 * invoke DiskInfoPropertyChangedDelegate. The changeData flag keeps the handlers quiet while
 * values are being copied in.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ScriptManager.Helpers;
using Telerik.WinControls.Layouts;
using Telerik.WinControls.UI;

namespace ScriptManager.GUI.Wizzard.DiskInfoClasses
{
    public class DiskInfoCustomVisualItem : SimpleListViewVisualItem
    {
        private RadProgressBarElement progressDiskSpace;
        private LightVisualElement diskNameElement;
        private LightVisualElement diskInfoElement;
        private RadCheckBoxElement needEmailElement;
        private RadSpinElement percentSpiner;
        private LightVisualElement limitPercentLabel;
        /// <summary>
        /// False only while SynchronizeProperties fills the elements, so the handlers ignore
        /// changes that did not come from the user.
        /// </summary>
        private bool changeData = true;
        private long _totalSize;
        private long _avalSize;
        private bool _disableAllElent;
        /// <summary>
        /// Called with no arguments after each user change to the percent or the notify check box,
        /// once Data has been updated.
        /// </summary>
        public DiskInfoPropertyChanged DiskInfoPropertyChangedDelegate;
        private StackLayoutPanel rootPanel;
        private StackLayoutPanel topPanel;
        private StackLayoutPanel bottomPanel;

        /// <summary>
        /// Builds a vertical root with the top row above the bottom row; both Fill methods must run
        /// before their panels are added.
        /// </summary>
        protected override void CreateChildElements()
        {
            base.CreateChildElements();
            rootPanel = new StackLayoutPanel();
            rootPanel.Orientation = Orientation.Vertical;
            FillTopPanel();
            FillBottomPanel();
            rootPanel.Children.Add(topPanel);
            rootPanel.Children.Add(bottomPanel);
            Children.Add(rootPanel);
        }

        private void FillTopPanel()
        {
            topPanel = new StackLayoutPanel();
            topPanel.Orientation = Orientation.Horizontal;
            diskNameElement = new LightVisualElement();
            diskNameElement.Font = new Font("Segoe UI", 8.25f, FontStyle.Bold, GraphicsUnit.Point);
            diskNameElement.ShouldHandleMouseInput = false;
            diskNameElement.NotifyParentOnMouseInput = true;
            topPanel.Children.Add(diskNameElement);
            progressDiskSpace = new RadProgressBarElement();
            progressDiskSpace.MinSize = new Size(170, 15);
            progressDiskSpace.Maximum = 100;
            progressDiskSpace.Minimum = 0;
            progressDiskSpace.Margin = new Padding(7, 3, 3, 3);
            topPanel.Children.Add(progressDiskSpace);
            needEmailElement = new RadCheckBoxElement();
            needEmailElement.Text = ScriptManager.Properties.strings.CheckBox_NotifyWhenLimitReached;
            needEmailElement.Margin = new Padding(10, 0, 0, 0);
            needEmailElement.ToggleStateChanged += NeedNotify_ToggleStateChanged;
            topPanel.Children.Add(needEmailElement);
            percentSpiner = new RadSpinElement();
            // The range 1..99 matches the clamp in BindingDiskInfoData, so percents clamped there
            // fit the spinner.
            percentSpiner.MinValue = 1;
            percentSpiner.MaxValue = 99;
            percentSpiner.MinSize = new Size(41, 20);
            percentSpiner.Value = 10;
            percentSpiner.Margin = new Padding(10, 0, 0, 0);
            percentSpiner.ValueChanged += limitPercent_ValueChanged;
            topPanel.Children.Add(percentSpiner);
            limitPercentLabel = new LightVisualElement();
            limitPercentLabel.ShouldHandleMouseInput = true;
            limitPercentLabel.NotifyParentOnMouseInput = true;
            topPanel.Children.Add(limitPercentLabel);
            // HTML rendering is turned on because SetLimitValueAsString writes <html> markup into
            // this label.
            limitPercentLabel.DisableHTMLRendering = false;
        }

        private void FillBottomPanel()
        {
            bottomPanel = new StackLayoutPanel();
            bottomPanel.Orientation = Orientation.Horizontal;
            diskInfoElement = new LightVisualElement();
            diskInfoElement.StretchHorizontally = true;
            diskInfoElement.ShouldHandleMouseInput = true;
            diskInfoElement.NotifyParentOnMouseInput = true;
            diskInfoElement.Margin = new Padding(16, 3, 0, 0);
            diskInfoElement.DisableHTMLRendering = false;
            bottomPanel.Children.Add(diskInfoElement);
        }

        protected override void SynchronizeProperties()
        {
            base.SynchronizeProperties();
            // The handlers are muted here because setting IsChecked and Value raises
            // ToggleStateChanged and ValueChanged.
            changeData = false;
            Text = "";
            diskNameElement.Text = Convert.ToString(Data["DiskName"]);
            _totalSize = (long)Data["TotalDiskSpace"];
            _avalSize = (long)Data["AvalDiskSpace"];
            bool val = (bool)Data["Notify"];
            needEmailElement.IsChecked = val;
            percentSpiner.Value = (int)Data["PercentLimit"];
            // The spinner value must be set before these two calls, since both compute the byte
            // limit from it.
            SetLimitValueAsString();
            SetDiskInfoElem();
            _disableAllElent = !(bool)Data["EnableItem"];
            changeData = true;
            // Runs after changeData is restored and _disableAllElent is set for this row.
            EnabelControls();
        }

        protected override Type ThemeEffectiveType
        {
            // Returning the base type lets this subclass pick up the theme styles defined for
            // SimpleListViewVisualItem.
            get { return typeof (SimpleListViewVisualItem); }
        }

        private void limitPercent_ValueChanged(object sender, EventArgs e)
        {
            if (changeData)
            {
                Data["PercentLimit"] = (int) percentSpiner.Value;
                SetLimitValueAsString();
                SetDiskInfoElem();
                if (DiskInfoPropertyChangedDelegate != null)
                {
                    DiskInfoPropertyChangedDelegate();
                }
            }
        }

        private void NeedNotify_ToggleStateChanged(object sender, StateChangedEventArgs args)
        {
            if (changeData)
            {
                // Turning notification on or off also enables or disables the spinner and limit
                // label through EnabelControls.
                Data["Notify"] = needEmailElement.IsChecked;
                EnabelControls();
                if (DiskInfoPropertyChangedDelegate != null)
                {
                    DiskInfoPropertyChangedDelegate();
                }
            }
        }

        private void SetLimitValueAsString()
        {
            // Uses the same byte formula as BindingDiskInfoData: 500,000,000 bytes at 10% gives
            // 5,000,000*10 = 50,000,000, shown in black after the percent sign.
            long limit = (_totalSize / 100)*(int)percentSpiner.Value;
            string limitString = SMUtils.GetBytesAsString(limit);
            string textFormat = "<html>% (<span style=\"color:{1}\">{0}</span>)";
            string color = "black";
            limitPercentLabel.Text = string.Format(textFormat, limitString , color);
        }

        private void SetDiskInfoElem()
        {
            // The used percent truncates: 200 total and 50 available gives 150 used and
            // 150*100/200 = 75.
            long usedSize = _totalSize - _avalSize;
            int usedPercent = (int)(usedSize*100/_totalSize);
            progressDiskSpace.Value1 = usedPercent;
            progressDiskSpace.BorderWidth = 1f;
            progressDiskSpace.DrawBorder = true;
            string totalSizeString = SMUtils.GetBytesAsString(_totalSize);
            string usedSizeString = SMUtils.GetBytesAsString(usedSize);
            string avalSizeString = SMUtils.GetBytesAsString(_avalSize);
            string datacolor = "black";
            long limit = (_totalSize / 100) * (int)percentSpiner.Value;
            // The summary turns red only when notification is on, the row is enabled and free
            // space is at or below the limit, for example a 50,000,000 limit with 40,000,000 free.
            if (limit >= _avalSize && needEmailElement.IsChecked && !_disableAllElent)
            {
                datacolor = "red";
            }
            
            // The arguments go to the resource format in the order total, used, available, color.
            diskInfoElement.Text = string.Format(ScriptManager.Properties.strings.DiskInformationString, totalSizeString, usedSizeString, avalSizeString, datacolor);
        }

        private void EnabelControls()
        {
            // A disabled row locks all three inputs; otherwise the check box stays usable and the
            // spinner and label follow its checked state.
            if (_disableAllElent)
            {
                percentSpiner.Enabled = false;
                needEmailElement.Enabled = false;
                limitPercentLabel.Enabled = false;
                return;
            }
            needEmailElement.Enabled = true;
            percentSpiner.Enabled = needEmailElement.IsChecked;
            limitPercentLabel.Enabled = needEmailElement.IsChecked;
        }
    }
}
