/*
 * Shows the current notifications in a grid grouped by server and keeps the tray icon's count in
 * step with them. When the user closes the window it is hidden instead of closed. The grid is
 * rebuilt by RefreshNotificationsGrid, which refetches the whole list into _notifications and then
 * updates the grid, the empty-list placeholder and the tray icon. It is called when the form
 * becomes visible, from the Refresh menu, on the wrapper's new and removed events, and after a
 * successful delete. InitializeListView runs after InitializeComponent because it wires handlers
 * onto the designer-created grid, columns and menu items. MyGroupComparer orders the server groups
 * and keeps the common group first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using BrightIdeasSoftware;
using Microsoft.Win32;
using PrinoBex.Properties;
using ScriptManager;
using ScriptManagerServer;
using Thread=System.Threading.Thread;
using Timer=System.Windows.Forms.Timer;

namespace PrinoBex
{
	public class MainForm : Form
	{
		/// <summary>
		/// Index into imageList of the server group header icon; it must match the order set in
		/// InitializeComponent, where index 0 is the server image.
		/// </summary>
		private const int SERVER_GROUP_IMAGE_INDEX = 0;
		/// <summary>
		/// Index of the icon for the group of notifications without a server name; index 1 is the
		/// list image in imageList.
		/// </summary>
		private const int COMMON_NOTIF_GROUP_IMAGE_INDEX = 1;
		/// <summary>
		/// Set true in the Shown handler and reset to false when a user close is turned into a
		/// hide.
		/// </summary>
		public bool AlreadyShown; // first show done? (for launce)
		private ObjectListView gridNotifications;
		private OLVColumn columnDate;
		private OLVColumn columnText;
		private OLVColumn columnServer;
		private Label lblNoItems;
		private PictureBox pictureBox1;

		private ImageList imageList;
		private IContainer components;
		private ContextMenuStrip contextMenu;
		private ToolStripMenuItem menuOpen;
		private ToolStripMenuItem menuDelete;
		private MenuStrip menuStrip;
		private ToolStripMenuItem menuItemRefresh;
		private ToolStripMenuItem menuItemOpenSelnoren;
		private ToolStripMenuItem menuRemoveAll;
		private OLVColumn olvColumn1;
		/// <summary>
		/// Last list fetched by RefreshNotificationsGrid; ChangeTrayIcon reads its length, so the
		/// tray count always comes from the same data as the grid.
		/// </summary>
		private NotificationInfo[] _notifications;

		private Font _boldFont;
		private Font _normalFont;

		public MainForm( )
		{
			InitializeComponent( );

			InitializeListView( );
		}

		#region User Interface

		/// <summary>
		/// Toggles only the Refresh menu item and the context menu's Delete item; Open and Remove
		/// All are left as they are.
		/// </summary>
		public void EnableUiElements( bool enable )
		{
			menuItemRefresh.Enabled = enable;
			menuDelete.Enabled = enable;
		}


		private void MainForm_Load( object sender, EventArgs e )
		{
			int tid = Thread.CurrentThread.ManagedThreadId;

			InitEvents( );
		}

		
		/// <summary>
		/// Closes started by the user or with no given reason are cancelled and turned into a hide,
		/// so the form and its event subscriptions stay alive; any other reason, such as Windows
		/// shutdown or an application exit call, lets it close.
		/// </summary>
		protected override void OnFormClosing( FormClosingEventArgs e )
		{
			Program.Log( "Main Form OnFormClosing: {0}...", e.CloseReason );

            // don't close, just hide
			if ( e.CloseReason == CloseReason.UserClosing || 
				 e.CloseReason == CloseReason.None )
			{
				Program.Log( "Not closing form ..." );

				e.Cancel = true; // don't close form
				Hide( );	// just to taskbar
				AlreadyShown = false;
			}
			else
			{
				Program.Log( "Closing form ..." );
			}
		}

		/// <summary>
		/// Because closing only hides the form, this runs on each reopen and reloads the list so it
		/// is current when seen; nothing is done on hide.
		/// </summary>
		private void MainForm_VisibleChanged( object sender, EventArgs e )
		{
			// refresh every time when list is shown. 
			if ( Visible )
			{
				RefreshNotificationsGrid();
			}
		}

		private void MainForm_Shown( object sender, EventArgs e )
		{
			AlreadyShown = true;
		}

        /// <summary>
        /// F1 opens the notify-agent help topic and reports the key as handled; every other key
        /// returns false here.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            bool result = false;

            if (keyData == Keys.F1)
            {
                result = true; 
                SelnorenShowHelp.Instance.ShowHelp(SelnorenShowHelp.NOTIFY_AGENT);
            }

            return result;
        }

		/// <summary>
		/// On a non-success code it returns false at once, leaving the grid, placeholder and tray
		/// icon as they were.
		/// </summary>
		public bool RefreshNotificationsGrid()
		{
            SmError er = DorvaFenUIWrapper.Instance.GetAllNotifications(out _notifications);
            if (er != SmError.Success)
            {
                return false;
            }

			gridNotifications.SetObjects( _notifications );

			// A null or empty result hides the grid and shows the picture and "no items" label
			// instead; for example, 3 items shows the grid and sets the tray count to 3.
			bool hasItems = _notifications != null && _notifications.Length > 0;

			gridNotifications.Visible = hasItems;

			pictureBox1.Visible = lblNoItems.Visible = !hasItems;

			ChangeTrayIcon();

			return true;
		}

		/// <summary>
		/// A null list counts as zero notifications.
		/// </summary>
		private void ChangeTrayIcon()
		{
			int count = 0;

			if ( _notifications != null )
			{
				count = _notifications.Length;
			}

			TrayIconManager.Instance.ChangeIcon( count );
		}

        private void menuItemRefresh_Click( object sender, EventArgs e )
		{
			// RefreshNotificationsGrid sets the tray icon from the count.
			RefreshNotificationsGrid();
		}

		private void menuItemOpenSelnoren_Click( object sender, EventArgs e )
        {
            OpenSelnoren();
        }

        private void menuItemSettings_Click( object sender, EventArgs e )
        {
        }

        /// <summary>
        /// Static, so it can be called without a form. Selnoren.exe is expected in the same folder as
        /// this executable; if it is missing, an error is shown and nothing is started.
        /// </summary>
        public static void OpenSelnoren()
        {
            // Looks next to the running executable, not in the current directory.
            string appPath = Path.GetDirectoryName(Application.ExecutablePath);
            appPath = Path.Combine(appPath, "Selnoren.exe");

            if (!File.Exists(appPath))
            {
                string message = String.Format(strings.FileNotFound, appPath);
                MessageBox.Show(message, strings.ErrorWord, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return ;
            }

            System.Diagnostics.Process.Start(appPath);
		}


        /// <summary>
        /// Asks for Yes/No confirmation first; on Yes it calls DeleteNotification with 0 as the id
        /// and refreshes only if that succeeds, so a failure leaves the list as displayed.
        /// </summary>
        private void menuRemoveAll_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show(this, strings.ShureToRemoveAllNotifications, strings.WarningWord,
                MessageBoxButtons.YesNo);

            if (result == DialogResult.Yes)
            {
                SmError er = DorvaFenUIWrapper.Instance.DeleteNotification(0);
                if (er == SmError.Success)
                {
                    RefreshNotificationsGrid();
                }
            }
        }

		#endregion

		/// <summary>
		/// Runs from Load; the lambdas re-fetch the full list on every new or removed notification
		/// rather than patching the grid. The session-ending handler only logs.
		/// </summary>
		private void InitEvents( )
		{
			DorvaFenWrapper.Instance.OnNewNotification += (o, args) => RefreshNotificationsGrid();
			DorvaFenWrapper.Instance.OnNotificationRemoved += (o, args) => RefreshNotificationsGrid();

            SystemEvents.SessionEnding += (sender,args) => 
                Program.Log( "MainForm: SystemEvents.SessionEnding ...");
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if ( disposing && ( components != null ) )
			{
				components.Dispose( );
			}

			base.Dispose( disposing );
		}
		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent( )
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainForm));
			this.gridNotifications = new BrightIdeasSoftware.ObjectListView();
			this.olvColumn1 = new BrightIdeasSoftware.OLVColumn();
			this.columnDate = new BrightIdeasSoftware.OLVColumn();
			this.columnServer = new BrightIdeasSoftware.OLVColumn();
			this.columnText = new BrightIdeasSoftware.OLVColumn();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.menuOpen = new System.Windows.Forms.ToolStripMenuItem();
			this.menuDelete = new System.Windows.Forms.ToolStripMenuItem();
			this.menuRemoveAll = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.menuItemRefresh = new System.Windows.Forms.ToolStripMenuItem();
			this.menuItemOpenSelnoren = new System.Windows.Forms.ToolStripMenuItem();
			this.lblNoItems = new System.Windows.Forms.Label();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			((System.ComponentModel.ISupportInitialize)(this.gridNotifications)).BeginInit();
			this.contextMenu.SuspendLayout();
			this.menuStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.SuspendLayout();
			// 
			// gridNotifications
			// 
			this.gridNotifications.AllColumns.Add(this.olvColumn1);
			this.gridNotifications.AllColumns.Add(this.columnDate);
			this.gridNotifications.AllColumns.Add(this.columnServer);
			this.gridNotifications.AllColumns.Add(this.columnText);
			resources.ApplyResources(this.gridNotifications, "gridNotifications");
			this.gridNotifications.CellEditUseWholeCell = false;
			this.gridNotifications.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.olvColumn1,
            this.columnDate,
            this.columnText});
			this.gridNotifications.Cursor = System.Windows.Forms.Cursors.Default;
			this.gridNotifications.FullRowSelect = true;
			this.gridNotifications.GroupImageList = this.imageList;
			this.gridNotifications.MultiSelect = false;
			this.gridNotifications.Name = "gridNotifications";
			this.gridNotifications.RowHeight = 25;
			this.gridNotifications.ShowFilterMenuOnRightClick = false;
			this.gridNotifications.ShowItemToolTips = true;
			this.gridNotifications.UseCompatibleStateImageBehavior = false;
			this.gridNotifications.View = System.Windows.Forms.View.Details;
			// 
			// olvColumn1
			// 
			this.olvColumn1.MaximumWidth = 40;
			this.olvColumn1.MinimumWidth = 40;
			resources.ApplyResources(this.olvColumn1, "olvColumn1");
			// 
			// columnDate
			// 
			this.columnDate.AspectName = "CreationDate";
			this.columnDate.Groupable = false;
			resources.ApplyResources(this.columnDate, "columnDate");
			// 
			// columnServer
			// 
			this.columnServer.AspectName = "ServerName";
			resources.ApplyResources(this.columnServer, "columnServer");
			this.columnServer.IsVisible = false;
			// 
			// columnText
			// 
			this.columnText.AspectName = "ShortDescription";
			this.columnText.FillsFreeSpace = true;
			this.columnText.Groupable = false;
			resources.ApplyResources(this.columnText, "columnText");
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "server_24.png");
			this.imageList.Images.SetKeyName(1, "list_24.png");
			// 
			// contextMenu
			// 
			this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuOpen,
            this.menuDelete,
            this.menuRemoveAll});
			this.contextMenu.Name = "contextMenu";
			resources.ApplyResources(this.contextMenu, "contextMenu");
			// 
			// menuOpen
			// 
			this.menuOpen.Name = "menuOpen";
			resources.ApplyResources(this.menuOpen, "menuOpen");
			// 
			// menuDelete
			// 
			this.menuDelete.Name = "menuDelete";
			resources.ApplyResources(this.menuDelete, "menuDelete");
			// 
			// menuRemoveAll
			// 
			this.menuRemoveAll.Name = "menuRemoveAll";
			resources.ApplyResources(this.menuRemoveAll, "menuRemoveAll");
			this.menuRemoveAll.Click += new System.EventHandler(this.menuRemoveAll_Click);
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.menuItemRefresh,
            this.menuItemOpenSelnoren});
			resources.ApplyResources(this.menuStrip, "menuStrip");
			this.menuStrip.Name = "menuStrip";
			// 
			// menuItemRefresh
			// 
			resources.ApplyResources(this.menuItemRefresh, "menuItemRefresh");
			this.menuItemRefresh.Name = "menuItemRefresh";
			this.menuItemRefresh.Click += new System.EventHandler(this.menuItemRefresh_Click);
			// 
			// menuItemOpenSelnoren
			// 
			resources.ApplyResources(this.menuItemOpenSelnoren, "menuItemOpenSelnoren");
			this.menuItemOpenSelnoren.Name = "menuItemOpenSelnoren";
			this.menuItemOpenSelnoren.Click += new System.EventHandler(this.menuItemOpenSelnoren_Click);
			// 
			// lblNoItems
			// 
			resources.ApplyResources(this.lblNoItems, "lblNoItems");
			this.lblNoItems.BackColor = System.Drawing.Color.Transparent;
			this.lblNoItems.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.lblNoItems.Name = "lblNoItems";
			// 
			// pictureBox1
			// 
			resources.ApplyResources(this.pictureBox1, "pictureBox1");
			this.pictureBox1.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.TabStop = false;
			// 
			// MainForm
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.WhiteSmoke;
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.lblNoItems);
			this.Controls.Add(this.menuStrip);
			this.Controls.Add(this.gridNotifications);
			this.MainMenuStrip = this.menuStrip;
			this.MinimizeBox = false;
			this.Name = "MainForm";
			this.ShowInTaskbar = false;
			this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Show;
			this.Load += new System.EventHandler(this.MainForm_Load);
			this.Shown += new System.EventHandler(this.MainForm_Shown);
			this.VisibleChanged += new System.EventHandler(this.MainForm_VisibleChanged);
			((System.ComponentModel.ISupportInitialize)(this.gridNotifications)).EndInit();
			this.contextMenu.ResumeLayout(false);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

        /// <summary>
        /// The date column shows a level icon, rows are grouped by the hidden server column, and
        /// double-click and the context menu open or delete the selected row.
        /// </summary>
        void InitializeListView()
		{
			columnDate.ImageGetter =
				rowObject =>
					{
						NotificationInfo info = (NotificationInfo)rowObject;
						Image res = GetLevelImage( info.Level );
						return res;
					};

			// Rows with a null or empty server name fall into one shared group titled with the
			// localized common-notifications name; MyGroupComparer and AboutToCreateGroups
			// recognise that group by the same header string.
			columnServer.GroupKeyGetter = rowObject =>
				{
					NotificationInfo info = (NotificationInfo)rowObject;
					if ( !string.IsNullOrEmpty( info.ServerName ) )
					{
						return info.ServerName;
					}

					return strings.CommonNotificationsGroupName;
				};
		 
			gridNotifications.FormatRow += (sender, e) =>
				{
					NotificationInfo info = (NotificationInfo)e.Model;

					if ( _normalFont == null )
					{
						_normalFont = new Font( e.Item.Font, FontStyle.Regular );
						_boldFont = new Font( e.Item.Font, FontStyle.Bold );
					}
				};

			// Only a left-button double-click opens the selected row.
			gridNotifications.MouseDoubleClick += ( sender, args ) =>
				{
					if ( args.Button == MouseButtons.Left )
					{
						OpenSelectedNotification();
					}
				};

			// The context menu is attached only when the click lands on a row, so right-clicking
			// empty space shows nothing.
			gridNotifications.CellRightClick += ( sender, args ) =>
				{
					NotificationInfo notif = (NotificationInfo)args.Model;
					if ( notif != null )
					{
						args.MenuStrip = contextMenu; // show context menu
					}
				};

			menuOpen.Click += ( sender, args ) =>
				{
					OpenSelectedNotification();
				};

			menuDelete.Click += ( sender, args ) =>
				{
					DeleteSelectedNotification();
				};

			gridNotifications.SelectColumnsOnRightClick = false;

			// Grouping uses columnServer even though InitializeComponent sets it invisible; rows
			// sort by server first, then by date.
			gridNotifications.AlwaysGroupByColumn = columnServer;
			gridNotifications.PrimarySortColumn = columnServer;
			gridNotifications.SecondarySortColumn = columnDate;
			columnDate.Sortable = true;
			columnServer.Sortable = true;
			gridNotifications.AlwaysGroupBySortOrder = SortOrder.Ascending;

			gridNotifications.Sorting = SortOrder.Descending;

			// Replaces the library's group ordering with MyGroupComparer each time groups are
			// built; Ascending is passed, so its result is never negated.
			gridNotifications.BeforeCreatingGroups += ( sender, args ) =>
			{
				args.Parameters.GroupComparer = new MyGroupComparer(SortOrder.Ascending);
			};

			// Every group first gets the server icon, then the common group is switched to the
			// list icon.
			gridNotifications.AboutToCreateGroups += (sender, args) =>
				{
					foreach ( OLVGroup group in args.Groups )
					{
						group.TitleImage = SERVER_GROUP_IMAGE_INDEX;

						if ( group.Header.Equals( strings.CommonNotificationsGroupName ) )
						{
							group.TitleImage = COMMON_NOTIF_GROUP_IMAGE_INDEX;
						}
					}
				};
		}

		/// <summary>
		/// MultiSelect is off, so this opens the detail view for the single selected row; nothing
		/// happens with no selection.
		/// </summary>
		private void OpenSelectedNotification()
		{
			NotificationInfo notif = (NotificationInfo)gridNotifications.SelectedObject;
			if ( notif != null )
			{
				ViewNotificationForm.Show( notif, this );
			}
		}

		/// <summary>
		/// Deletes by the selected notification's Id and refreshes only on success.
		/// </summary>
		private void DeleteSelectedNotification()
		{
			NotificationInfo notif = (NotificationInfo)gridNotifications.SelectedObject;
			if ( notif != null )
			{
				SmError er = DorvaFenUIWrapper.Instance.DeleteNotification( notif.Id );
				if ( er == SmError.Success )
				{
					RefreshNotificationsGrid();
				}
			}
		}

		/// <summary>
		/// Maps the four known levels to 16-pixel icons; any other level yields null, so the date
		/// cell shows no icon.
		/// </summary>
		private static Image GetLevelImage( NotificationLevel level )
		{
			Image img = null;

			if ( level == NotificationLevel.Warning )
			{
				img = Resources.warning_16;
			}
			else if ( level == NotificationLevel.Info )
			{
				img = Resources.info_16;
			}
			else if ( level == NotificationLevel.Error )
			{
				img = Resources.error_16;
			}
			else if ( level == NotificationLevel.Critical )
			{
				img = Resources.fatal_16;
			}

			return img;
		}

	}


	/// <summary>
	/// The common-notifications group sorts before any other. Server groups compare by SortValue,
	/// or by header ignoring case in the current culture when either SortValue is null; for
	/// example, headers "beta" and "Alpha" put Alpha first. Descending order negates only that
	/// second comparison, so the common group stays first either way.
	/// </summary>
	class MyGroupComparer : IComparer<OLVGroup>
	{
		private readonly SortOrder _sortOrder;

		public MyGroupComparer( SortOrder order )
		{
			_sortOrder = order;
		}


		public int Compare( OLVGroup x, OLVGroup y )
		{
			if ( x.Header.Equals( strings.CommonNotificationsGroupName ) )
			{
				return -1;
			}
			if ( y.Header.Equals( strings.CommonNotificationsGroupName ) )
			{
				return 1;
			}

			int res = x.SortValue == null || y.SortValue == null
							  ? string.Compare( x.Header, y.Header, StringComparison.CurrentCultureIgnoreCase )
							  : x.SortValue.CompareTo( y.SortValue );

			if ( _sortOrder == SortOrder.Descending )
				res = -res;

			return res;
		}
	}
}
