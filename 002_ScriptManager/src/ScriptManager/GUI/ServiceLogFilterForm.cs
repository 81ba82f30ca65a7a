/*
 * Provides a date-range filter panel that is embedded inside a host control and reports the chosen
 * range through a callback. Insert builds the borderless, non-top-level form, stores the callback
 * and adds the form to the host's Controls. Choosing a period in the drop-down fills both pickers
 * through SetDates, then calls RefreshLog, which invokes the callback with the stored filter
 * values. Only the custom period enables the pickers, and edits made in them push the picker
 * values straight to the callback. The refresh link replays whichever menu item was chosen last.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Telerik.WinControls.UI;
using Telerik.WinControls;
using System.Data;
using ScriptManager.Helpers;

namespace ScriptManager.GUI
{
    public class ServiceLogFilterForm : RadForm
    {
        /// <summary>
        /// Selects picker width and date format; a new form starts in Short.
        /// </summary>
        public enum FormMode { Long, Short }

        /// <summary>
        /// Invoked by RefreshLog with the from and to filter values; while it is null, refreshing
        /// does nothing.
        /// </summary>
        public RefreshForDates RefreshForDates;

        /// <summary>
        /// Raised during SetDates so that the ValueChanged events fired by writing each picker do
        /// not refresh with a half-updated range.
        /// </summary>
        private bool _blockAutoRefresh;
        private FormMode _mode;

        private IContainer components = null;
        private CommandBarRowElement commandBarRowElement3;
        private CommandBarRowElement commandBarRowElement4;
        private RadLabel radLabel1;
        private RadDropDownButton dropDownButtonChoosePeriod;
        private RadMenuItem menuToday;
        private RadMenuItem menuYesturday;
        private RadMenuItem menuBegOfWeek;
        private RadMenuItem menuBegOfMonth;
        private RadMenuItem menuCustomPeriod;
        private RadLabel lblFrom;
        private RadDateTimePicker dateFrom;
        private RadDateTimePicker dateTo;
        private RadLabel lblTo;
        private LinkLabel linkRefresh;

        /// <summary>
        /// The callback is assigned after construction, so the SetDates call in the constructor
        /// cannot reach it; adding to the host's Controls relies on the constructor having cleared
        /// TopLevel.
        /// </summary>
        public static ServiceLogFilterForm Insert(ScrollableControl controlToAdd, Point location, Size size, RefreshForDates callback)
        {
            ServiceLogFilterForm form = new ServiceLogFilterForm();
            form.RefreshForDates = callback;
            form.Location = location;
            form.Size = size;
            controlToAdd.Controls.Add(form);

            return form;
        }

        /// <summary>
        /// These hold the range passed to the callback: SetDates stores them without time of day,
        /// while picker edits store full values.
        /// </summary>
        public DateTime? DateFromFilter = null;
        public DateTime? DateToFilter = null;

        public ServiceLogFilterForm()
            : base()
        {
            InitializeComponent();
            SetDates(DateTime.Now, DateTime.Now);
            

            PrepareFormForInserting();
            PrepareDropDownMenuItems();
            _blockAutoRefresh = false;
            RefreshForDates = null;
            _mode = FormMode.Short;
        }

        /// <summary>
        /// Write-only, and only a Short-to-Long change acts: each picker widens by 50, dateTo and
        /// its label move right 50 to follow dateFrom's growth, and the link moves 100 to clear
        /// both.
        /// </summary>
        public FormMode Mode { set 
        {
            if(_mode == FormMode.Short && value == FormMode.Long)
            {
                dateFrom.Width += 50;
                dateTo.Width += 50;

                lblTo.Location = new Point(lblTo.Location.X + 50, lblTo.Location.Y);
                dateTo.Location = new Point(dateTo.Location.X + 50, dateTo.Location.Y);

                linkRefresh.Location = new Point(linkRefresh.Location.X + 100, linkRefresh.Location.Y);
                dateFrom.Format = dateTo.Format = DateTimePickerFormat.Long;
                _mode = value;
            }
        } }

        public void RefreshLog()
        {
            if (RefreshForDates != null)
            {
                RefreshForDates.Invoke(DateFromFilter, DateToFilter);
            }
        }

        private void PrepareFormForInserting()
        {
            // A form must not be top-level to be placed inside another control's Controls
            // collection.
            TopLevel = false;
            FormBorderStyle = FormBorderStyle.None;
            StartPosition = FormStartPosition.Manual;
        }

        private void PrepareDropDownMenuItems()
        {
            // All five items share one handler, which branches on which item raised the click.
            menuToday.Click += dropDownButtonChoosePeriod_Click;
            menuYesturday.Click += dropDownButtonChoosePeriod_Click;
            menuBegOfWeek.Click += dropDownButtonChoosePeriod_Click;
            menuBegOfMonth.Click += dropDownButtonChoosePeriod_Click;
            menuCustomPeriod.Click += dropDownButtonChoosePeriod_Click;
        }

        /// <summary>
        /// When from is later than to, from is clamped to to; e.g. from 10 May 14:00 and to 9 May
        /// 09:00 both become 9 May 09:00, and both filters become 9 May 00:00.
        /// </summary>
        private void SetDates(DateTime? from, DateTime? to)
        {
            _blockAutoRefresh = true;
            if (from.HasValue)
            {
                if (to.HasValue)
                {
                    if (from > to) from = to;
                }

                dateFrom.Value = from.Value;
            }
            else
            { dateTo.SetToNullValue(); };

            if (to.HasValue)
            {
                dateTo.Value = to.Value;
            }
            else
            {
                dateTo.SetToNullValue();
            }

            // The filters are stored after both pickers are written, with time of day removed.
            DateFromFilter = GetDateOnly(from);
            DateToFilter = GetDateOnly(to);
            // Cleared so that later user edits in the pickers refresh again.
            _blockAutoRefresh = false;
        }

        /// <summary>
        /// Removes the time by rebuilding the date from its year, month and day, e.g. 24 Sep 22:35
        /// becomes 24 Sep 00:00; null stays null.
        /// </summary>
        private static DateTime? GetDateOnly(DateTime? dt)
        {
            DateTime? result = null;
            if (dt != null) result = new DateTime(dt.Value.Year, dt.Value.Month, dt.Value.Day);
            
            return result;
        }

        private void ServiceLogFilterForm_Load(object sender, EventArgs e)
        {
            this.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            // Tag records the current period so the refresh link can replay it; Today matches the
            // dates set in the constructor.
            dropDownButtonChoosePeriod.Tag = menuToday;
            dropDownButtonChoosePeriod.Text = menuToday.Text;
            dateFrom.Enabled = dateTo.Enabled = false;
            
        }

        /// <summary>
        /// Copies the picker values, time of day included, and refreshes unless SetDates is writing
        /// the pickers.
        /// </summary>
        private void dateFilter_ValueChanged(object sender, EventArgs e)
        {
            if (!_blockAutoRefresh)
            {
                DateToFilter = dateTo.Value;
                DateFromFilter = dateFrom.Value;
                RefreshLog();
            }
        }

        private void RefreshLogLink_Click(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // Passing the stored item as sender recomputes the period against the current time, so
            // Today re-reads DateTime.Now; for the custom item the dates stay and only the refresh
            // runs.
            dropDownButtonChoosePeriod_Click(dropDownButtonChoosePeriod.Tag, null);
        }

        private void dropDownButtonChoosePeriod_Click(object sender, EventArgs e)
        {
            // Any sender that is not a menu item is ignored.
            RadMenuItem senderItem = (sender as RadMenuItem);

            if ( senderItem != null)
            {
                dropDownButtonChoosePeriod.Tag = senderItem;
                dropDownButtonChoosePeriod.Text = senderItem.Text;
                Boolean isCustomMode = false;
                if (senderItem == menuToday)
                {
                    SetDates(DateTime.Now, DateTime.Now);
                }
                else if (senderItem == menuYesturday)
                {
                    SetDates(Helpers.DateTimeHelper.GetYesturdayDate(), DateTime.Now);
                }
                else if (senderItem == menuBegOfWeek)
                {
                    SetDates(Helpers.DateTimeHelper.GetStartOfWeekDate(), DateTime.Now);
                }
                else if (senderItem == menuBegOfMonth)
                {
                    SetDates(Helpers.DateTimeHelper.GetStartOfMonth(), DateTime.Now);
                }
                else
                {
                    // The custom item keeps whatever dates the pickers already hold.
                    isCustomMode = true;
                }

                dateTo.Enabled = dateFrom.Enabled = isCustomMode;
                // One refresh after the dates are set, because SetDates suppressed the per-picker
                // refresh.
                RefreshLog();
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Reads each root-element property from the key prefix plus ".RootElement." plus the
        /// property name; the value-type casts need every such key to be present in the resources.
        /// </summary>
        private void ApplyRootResources(RadControl control, ComponentResourceManager resources, string prefix)
        {
            control.RootElement.AccessibleDescription = resources.GetString(prefix + ".RootElement.AccessibleDescription");
            control.RootElement.AccessibleName = resources.GetString(prefix + ".RootElement.AccessibleName");
            control.RootElement.Alignment = (ContentAlignment)resources.GetObject(prefix + ".RootElement.Alignment");
            control.RootElement.AngleTransform = (float)resources.GetObject(prefix + ".RootElement.AngleTransform");
            control.RootElement.FlipText = (bool)resources.GetObject(prefix + ".RootElement.FlipText");
            control.RootElement.KeyTip = resources.GetString(prefix + ".RootElement.KeyTip");
            control.RootElement.Margin = (Padding)resources.GetObject(prefix + ".RootElement.Margin");
            control.RootElement.Text = resources.GetString(prefix + ".RootElement.Text");
            control.RootElement.TextOrientation = (Orientation)resources.GetObject(prefix + ".RootElement.TextOrientation");
            control.RootElement.ToolTipText = resources.GetString(prefix + ".RootElement.ToolTipText");
        }

        /// <summary>
        /// Wires both pickers' ValueChanged handlers before the constructor calls SetDates, which
        /// is why that call raises the block flag.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(ServiceLogFilterForm));
            this.commandBarRowElement3 = new CommandBarRowElement();
            this.commandBarRowElement4 = new CommandBarRowElement();
            this.radLabel1 = new RadLabel();
            this.dropDownButtonChoosePeriod = new RadDropDownButton();
            this.menuToday = new RadMenuItem();
            this.menuYesturday = new RadMenuItem();
            this.menuBegOfWeek = new RadMenuItem();
            this.menuBegOfMonth = new RadMenuItem();
            this.menuCustomPeriod = new RadMenuItem();
            this.lblFrom = new RadLabel();
            this.dateFrom = new RadDateTimePicker();
            this.dateTo = new RadDateTimePicker();
            this.lblTo = new RadLabel();
            this.linkRefresh = new LinkLabel();
            ((ISupportInitialize)(this.radLabel1)).BeginInit();
            ((ISupportInitialize)(this.dropDownButtonChoosePeriod)).BeginInit();
            ((ISupportInitialize)(this.lblFrom)).BeginInit();
            ((ISupportInitialize)(this.dateFrom)).BeginInit();
            ((ISupportInitialize)(this.dateTo)).BeginInit();
            ((ISupportInitialize)(this.lblTo)).BeginInit();
            ((ISupportInitialize)(this)).BeginInit();
            this.SuspendLayout();
            // 
            // commandBarRowElement3
            // 
            resources.ApplyResources(this.commandBarRowElement3, "commandBarRowElement3");
            this.commandBarRowElement3.MinSize = new Size(25, 25);
            // 
            // commandBarRowElement4
            // 
            resources.ApplyResources(this.commandBarRowElement4, "commandBarRowElement4");
            this.commandBarRowElement4.MinSize = new Size(25, 25);
            // 
            // radLabel1
            // 
            resources.ApplyResources(this.radLabel1, "radLabel1");
            this.radLabel1.Name = "radLabel1";
            ApplyRootResources(this.radLabel1, resources, "radLabel1");
            // 
            // dropDownButtonChoosePeriod
            // 
            resources.ApplyResources(this.dropDownButtonChoosePeriod, "dropDownButtonChoosePeriod");
            this.dropDownButtonChoosePeriod.Items.AddRange(new Telerik.WinControls.RadItem[] {
                this.menuToday,
                this.menuYesturday,
                this.menuBegOfWeek,
                this.menuBegOfMonth,
                this.menuCustomPeriod});
            this.dropDownButtonChoosePeriod.Name = "dropDownButtonChoosePeriod";
            ApplyRootResources(this.dropDownButtonChoosePeriod, resources, "dropDownButtonChoosePeriod");
            // 
            // menuToday
            // 
            resources.ApplyResources(this.menuToday, "menuToday");
            this.menuToday.Name = "menuToday";
            // 
            // menuYesturday
            // 
            resources.ApplyResources(this.menuYesturday, "menuYesturday");
            this.menuYesturday.Name = "menuYesturday";
            // 
            // menuBegOfWeek
            // 
            resources.ApplyResources(this.menuBegOfWeek, "menuBegOfWeek");
            this.menuBegOfWeek.Name = "menuBegOfWeek";
            // 
            // menuBegOfMonth
            // 
            resources.ApplyResources(this.menuBegOfMonth, "menuBegOfMonth");
            this.menuBegOfMonth.Name = "menuBegOfMonth";
            // 
            // menuCustomPeriod
            // 
            resources.ApplyResources(this.menuCustomPeriod, "menuCustomPeriod");
            this.menuCustomPeriod.Name = "menuCustomPeriod";
            // 
            // lblFrom
            // 
            resources.ApplyResources(this.lblFrom, "lblFrom");
            this.lblFrom.Name = "lblFrom";
            ApplyRootResources(this.lblFrom, resources, "lblFrom");
            // 
            // dateFrom
            // 
            resources.ApplyResources(this.dateFrom, "dateFrom");
            this.dateFrom.Format = DateTimePickerFormat.Short;
            this.dateFrom.Name = "dateFrom";
            ApplyRootResources(this.dateFrom, resources, "dateFrom");
            this.dateFrom.TabStop = false;
            this.dateFrom.Value = new DateTime(2014, 9, 24, 22, 35, 2, 484);
            this.dateFrom.ValueChanged += new EventHandler(this.dateFilter_ValueChanged);
            // 
            // dateTo
            // 
            resources.ApplyResources(this.dateTo, "dateTo");
            this.dateTo.Format = DateTimePickerFormat.Short;
            this.dateTo.Name = "dateTo";
            ApplyRootResources(this.dateTo, resources, "dateTo");
            this.dateTo.TabStop = false;
            this.dateTo.Value = new DateTime(2014, 9, 24, 22, 35, 2, 484);
            this.dateTo.ValueChanged += new EventHandler(this.dateFilter_ValueChanged);
            // 
            // lblTo
            // 
            resources.ApplyResources(this.lblTo, "lblTo");
            this.lblTo.Name = "lblTo";
            ApplyRootResources(this.lblTo, resources, "lblTo");
            // 
            // linkRefresh
            // 
            resources.ApplyResources(this.linkRefresh, "linkRefresh");
            this.linkRefresh.LinkColor = Color.FromArgb(100, 113, 128);
            this.linkRefresh.Name = "linkRefresh";
            this.linkRefresh.TabStop = true;
            this.linkRefresh.LinkClicked += new LinkLabelLinkClickedEventHandler(this.RefreshLogLink_Click);
            // 
            // ServiceLogFilterForm
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Controls.Add(this.linkRefresh);
            this.Controls.Add(this.dateTo);
            this.Controls.Add(this.dateFrom);
            this.Controls.Add(this.lblTo);
            this.Controls.Add(this.lblFrom);
            this.Controls.Add(this.dropDownButtonChoosePeriod);
            this.Controls.Add(this.radLabel1);
            this.FormBorderStyle = FormBorderStyle.None;
            this.Name = "ServiceLogFilterForm";
            this.RootElement.AccessibleDescription = resources.GetString("ServiceLogFilterForm.RootElement.AccessibleDescription");
            this.RootElement.AccessibleName = resources.GetString("ServiceLogFilterForm.RootElement.AccessibleName");
            this.RootElement.Alignment = (ContentAlignment)resources.GetObject("ServiceLogFilterForm.RootElement.Alignment");
            this.RootElement.AngleTransform = (float)resources.GetObject("ServiceLogFilterForm.RootElement.AngleTransform");
            this.RootElement.ApplyShapeToControl = true;
            this.RootElement.FlipText = (bool)resources.GetObject("ServiceLogFilterForm.RootElement.FlipText");
            this.RootElement.KeyTip = resources.GetString("ServiceLogFilterForm.RootElement.KeyTip");
            this.RootElement.Margin = (Padding)resources.GetObject("ServiceLogFilterForm.RootElement.Margin");
            this.RootElement.Text = resources.GetString("ServiceLogFilterForm.RootElement.Text");
            this.RootElement.TextOrientation = (Orientation)resources.GetObject("ServiceLogFilterForm.RootElement.TextOrientation");
            this.RootElement.ToolTipText = resources.GetString("ServiceLogFilterForm.RootElement.ToolTipText");
            this.ThemeName = "ControlDefault";
            this.Load += new EventHandler(this.ServiceLogFilterForm_Load);
            ((ISupportInitialize)(this.radLabel1)).EndInit();
            ((ISupportInitialize)(this.dropDownButtonChoosePeriod)).EndInit();
            ((ISupportInitialize)(this.lblFrom)).EndInit();
            ((ISupportInitialize)(this.dateFrom)).EndInit();
            ((ISupportInitialize)(this.dateTo)).EndInit();
            ((ISupportInitialize)(this.lblTo)).EndInit();
            ((ISupportInitialize)(this)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
