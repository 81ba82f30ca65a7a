// Stand-in for BrightIdeasSoftware ObjectListView (not served here): a ListView that shows model
// objects, groups them by one column, sorts them by two and runs the image, group and row
// formatting callbacks that PrinoBex's MainForm sets. Own code, written from that form's calls
// only. Not done here: cell editing, the filter and column-select menus, sorting by a header
// click, and group title images (a .NET Framework ListViewGroup has none, so TitleImage is kept
// as data only); a column's ImageGetter image is shown as the row's image in the first column.

using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

namespace BrightIdeasSoftware
{
    /// <summary>
    /// Returns the image for a row object (null: none).
    /// </summary>
    public delegate object ImageGetterDelegate( object rowObject );

    /// <summary>
    /// Returns the key of the group a row object falls into.
    /// </summary>
    public delegate object GroupKeyGetterDelegate( object rowObject );

    /// <summary>
    /// A column whose cells show one property (AspectName) of the row objects.
    /// </summary>
    public class OLVColumn : ColumnHeader
    {
        public OLVColumn( )
        {
            MinimumWidth = -1;
            MaximumWidth = -1;
            Groupable = true;
            Sortable = true;
            IsVisible = true;
        }

        public string AspectName { get; set; }
        public int MinimumWidth { get; set; }
        public int MaximumWidth { get; set; }
        public bool Groupable { get; set; }
        public bool Sortable { get; set; }
        public bool IsVisible { get; set; }
        public bool FillsFreeSpace { get; set; }
        public ImageGetterDelegate ImageGetter { get; set; }
        public GroupKeyGetterDelegate GroupKeyGetter { get; set; }

        /// <summary>
        /// The value of the AspectName property of the row object, or null.
        /// </summary>
        public object GetValue( object rowObject )
        {
            if ( rowObject == null || string.IsNullOrEmpty( AspectName ) )
            {
                return null;
            }

            // Only a public property named exactly AspectName is read, and a name that matches
            // nothing gives null. The real column also follows dotted paths and reads fields and
            // parameterless methods.
            PropertyInfo property = rowObject.GetType( ).GetProperty( AspectName );
            return property == null ? null : property.GetValue( rowObject, null );
        }

        public object GetGroupKey( object rowObject )
        {
            object key = GroupKeyGetter != null ? GroupKeyGetter( rowObject ) : GetValue( rowObject );
            return key ?? string.Empty;
        }

        internal int ClampWidth( int width )
        {
            if ( MinimumWidth >= 0 && width < MinimumWidth )
            {
                width = MinimumWidth;
            }
            if ( MaximumWidth >= 0 && width > MaximumWidth )
            {
                width = MaximumWidth;
            }
            return width;
        }
    }

    /// <summary>
    /// One group of rows: the objects that share a group key.
    /// </summary>
    public class OLVGroup
    {
        public OLVGroup( string header )
        {
            Header = header;
            TitleImage = -1;
            Contents = new List<object>( );
        }

        public string Header { get; set; }
        public IComparable SortValue { get; set; }
        public int TitleImage { get; set; }
        public List<object> Contents { get; private set; }
    }

    /// <summary>
    /// A list item that remembers the row object it shows.
    /// </summary>
    public class OLVListItem : ListViewItem
    {
        public OLVListItem( object rowObject )
        {
            RowObject = rowObject;
        }

        public object RowObject { get; private set; }
    }

    public class GroupingParameters
    {
        public GroupingParameters( SortOrder groupByOrder )
        {
            GroupComparer = new GroupHeaderComparer( groupByOrder );
        }

        /// <summary>
        /// Orders the groups; a handler of BeforeCreatingGroups may replace it.
        /// </summary>
        public IComparer<OLVGroup> GroupComparer { get; set; }
    }

    public class CreateGroupsEventArgs : EventArgs
    {
        public CreateGroupsEventArgs( GroupingParameters parameters )
        {
            Parameters = parameters;
        }

        public GroupingParameters Parameters { get; private set; }
        public IList<OLVGroup> Groups { get; set; }
    }

    public class FormatRowEventArgs : EventArgs
    {
        public FormatRowEventArgs( OLVListItem item )
        {
            Item = item;
        }

        public OLVListItem Item { get; private set; }
        public object Model { get { return Item.RowObject; } }
    }

    public class CellRightClickEventArgs : EventArgs
    {
        public CellRightClickEventArgs( OLVListItem item )
        {
            Item = item;
        }

        public OLVListItem Item { get; private set; }
        public object Model { get { return Item == null ? null : Item.RowObject; } }

        /// <summary>
        /// Set by a handler to the menu to show at the click.
        /// </summary>
        public ContextMenuStrip MenuStrip { get; set; }
    }

    /// <summary>
    /// Orders groups by SortValue, or by header ignoring case when either has none.
    /// </summary>
    internal class GroupHeaderComparer : IComparer<OLVGroup>
    {
        private readonly SortOrder _order;

        public GroupHeaderComparer( SortOrder order )
        {
            _order = order;
        }

        public int Compare( OLVGroup x, OLVGroup y )
        {
            int res = x.SortValue == null || y.SortValue == null
                          ? string.Compare( x.Header, y.Header, StringComparison.CurrentCultureIgnoreCase )
                          : x.SortValue.CompareTo( y.SortValue );

            return _order == SortOrder.Descending ? -res : res;
        }
    }

    /// <summary>
    /// A ListView filled from a list of model objects (SetObjects).
    /// </summary>
    public class ObjectListView : ListView, ISupportInitialize
    {
        private readonly List<OLVColumn> _allColumns = new List<OLVColumn>( );
        private readonly Dictionary<Image, int> _imageIndexes = new Dictionary<Image, int>( );
        private List<object> _objects = new List<object>( );
        private bool _initializing;

        public ObjectListView( )
        {
            RowHeight = -1;
            AlwaysGroupBySortOrder = SortOrder.None;
            Sorting = SortOrder.None;
        }

        public event EventHandler<CreateGroupsEventArgs> BeforeCreatingGroups;
        public event EventHandler<CreateGroupsEventArgs> AboutToCreateGroups;
        public event EventHandler<FormatRowEventArgs> FormatRow;
        public event EventHandler<CellRightClickEventArgs> CellRightClick;

        /// <summary>
        /// AllColumns is only kept as a list: rows are built from Columns, and IsVisible hides
        /// nothing here.
        /// </summary>
        [DesignerSerializationVisibility( DesignerSerializationVisibility.Content )]
        public List<OLVColumn> AllColumns { get { return _allColumns; } }

        public bool CellEditUseWholeCell { get; set; }
        public bool ShowFilterMenuOnRightClick { get; set; }
        public bool SelectColumnsOnRightClick { get; set; }
        public ImageList GroupImageList { get; set; }

        /// <summary>
        /// Row height in pixels, made by the height of the row images; -1 leaves the default.
        /// </summary>
        public int RowHeight { get; set; }

        public OLVColumn AlwaysGroupByColumn { get; set; }
        public SortOrder AlwaysGroupBySortOrder { get; set; }
        public OLVColumn PrimarySortColumn { get; set; }
        public OLVColumn SecondarySortColumn { get; set; }

        /// <summary>
        /// The order of the rows by PrimarySortColumn, then SecondarySortColumn. It hides the
        /// ListView's own sorting by item text.
        /// </summary>
        public new SortOrder Sorting { get; set; }

        /// <summary>
        /// This is read-only here; the real SelectedObject can also be set to select a row.
        /// </summary>
        public object SelectedObject
        {
            get { return SelectedItems.Count == 0 ? null : ( (OLVListItem)SelectedItems[0] ).RowObject; }
        }

        public void SetObjects( IEnumerable objects )
        {
            _objects = objects == null ? new List<object>( ) : objects.Cast<object>( ).ToList( );

            if ( !_initializing )
            {
                BuildList( );
            }
        }

        void ISupportInitialize.BeginInit( )
        {
            _initializing = true;
        }

        void ISupportInitialize.EndInit( )
        {
            _initializing = false;
            BuildList( );
        }

        protected virtual void BuildList( )
        {
            BeginUpdate( );
            Items.Clear( );
            Groups.Clear( );

            List<object> rows = Sorting == SortOrder.None
                                    ? _objects
                                    : _objects.OrderBy( o => o, Comparer<object>.Create( CompareRows ) ).ToList( );

            if ( AlwaysGroupByColumn != null && ShowGroups )
            {
                foreach ( OLVGroup group in MakeGroups( rows ) )
                {
                    ListViewGroup lvGroup = new ListViewGroup( group.Header );
                    Groups.Add( lvGroup );

                    foreach ( object row in group.Contents )
                    {
                        AddRow( row, lvGroup );
                    }
                }
            }
            else
            {
                foreach ( object row in rows )
                {
                    AddRow( row, null );
                }
            }

            ResizeFreeSpaceColumns( );
            EndUpdate( );
        }

        private IList<OLVGroup> MakeGroups( List<object> rows )
        {
            SortOrder order = AlwaysGroupBySortOrder == SortOrder.None ? SortOrder.Ascending : AlwaysGroupBySortOrder;
            CreateGroupsEventArgs args = new CreateGroupsEventArgs( new GroupingParameters( order ) );

            if ( BeforeCreatingGroups != null )
            {
                BeforeCreatingGroups( this, args );
            }

            List<OLVGroup> groups = new List<OLVGroup>( );
            Dictionary<object, OLVGroup> byKey = new Dictionary<object, OLVGroup>( );
            foreach ( object row in rows )
            {
                object key = AlwaysGroupByColumn.GetGroupKey( row );

                OLVGroup group;
                if ( !byKey.TryGetValue( key, out group ) )
                {
                    group = new OLVGroup( Convert.ToString( key ) );
                    byKey.Add( key, group );
                    groups.Add( group );
                }
                group.Contents.Add( row );
            }

            if ( args.Parameters.GroupComparer != null )
            {
                groups.Sort( args.Parameters.GroupComparer );
            }

            args.Groups = groups;
            if ( AboutToCreateGroups != null )
            {
                AboutToCreateGroups( this, args );
            }

            return groups;
        }

        private int CompareRows( object x, object y )
        {
            int res = CompareValues( PrimarySortColumn, x, y );
            if ( res == 0 )
            {
                res = CompareValues( SecondarySortColumn, x, y );
            }

            return Sorting == SortOrder.Descending ? -res : res;
        }

        private static int CompareValues( OLVColumn column, object x, object y )
        {
            if ( column == null )
            {
                return 0;
            }

            return Comparer.Default.Compare( column.GetValue( x ), column.GetValue( y ) );
        }

        private void AddRow( object row, ListViewGroup group )
        {
            OLVListItem item = new OLVListItem( row );

            for ( int i = 0; i < Columns.Count; i++ )
            {
                OLVColumn column = Columns[i] as OLVColumn;
                string text = column == null ? string.Empty : Convert.ToString( column.GetValue( row ) );

                if ( i == 0 )
                {
                    item.Text = text;
                }
                else
                {
                    item.SubItems.Add( text );
                }

                if ( column != null && column.ImageGetter != null )
                {
                    // Only an Image is shown. The real ImageGetter may also return an int index or
                    // a string key into SmallImageList, but here those give no image. The last
                    // column with an ImageGetter sets the row's image.
                    item.ImageIndex = GetImageIndex( column.ImageGetter( row ) );
                }
            }

            item.Group = group;
            Items.Add( item );

            if ( FormatRow != null )
            {
                FormatRow( this, new FormatRowEventArgs( item ) );
            }
        }

        /// <summary>
        /// Images are put into SmallImageList once each, centred in a cell RowHeight high.
        /// </summary>
        private int GetImageIndex( object image )
        {
            Image img = image as Image;
            if ( img == null )
            {
                return -1;
            }

            int index;
            if ( _imageIndexes.TryGetValue( img, out index ) )
            {
                return index;
            }

            // RowHeight takes effect only through this image list, which is made for the first
            // image. When SmallImageList is already set, or no row has an image, rows keep the
            // default height.
            if ( SmallImageList == null )
            {
                SmallImageList = new ImageList
                                     {
                                         ColorDepth = ColorDepth.Depth32Bit,
                                         ImageSize = new Size( 16, Math.Max( 16, RowHeight ) )
                                     };
            }

            Size size = SmallImageList.ImageSize;
            Bitmap cell = new Bitmap( size.Width, size.Height );
            using ( Graphics g = Graphics.FromImage( cell ) )
            {
                g.DrawImage( img, ( size.Width - img.Width ) / 2, ( size.Height - img.Height ) / 2, img.Width, img.Height );
            }

            SmallImageList.Images.Add( cell );
            index = SmallImageList.Images.Count - 1;
            _imageIndexes.Add( img, index );
            return index;
        }

        private void ResizeFreeSpaceColumns( )
        {
            List<OLVColumn> fillers = Columns.OfType<OLVColumn>( ).Where( c => c.FillsFreeSpace ).ToList( );
            if ( fillers.Count == 0 )
            {
                return;
            }

            int used = Columns.Cast<ColumnHeader>( ).Where( c => !fillers.Contains( c ) ).Sum( c => c.Width );
            int free = ClientSize.Width - used;

            foreach ( OLVColumn column in fillers )
            {
                column.Width = column.ClampWidth( Math.Max( 0, free / fillers.Count ) );
            }
        }

        protected override void OnClientSizeChanged( EventArgs e )
        {
            base.OnClientSizeChanged( e );
            ResizeFreeSpaceColumns( );
        }

        protected override void OnColumnWidthChanging( ColumnWidthChangingEventArgs e )
        {
            OLVColumn column = Columns[e.ColumnIndex] as OLVColumn;
            if ( column != null )
            {
                e.NewWidth = column.ClampWidth( e.NewWidth );
            }

            base.OnColumnWidthChanging( e );
        }

        protected override void OnMouseUp( MouseEventArgs e )
        {
            base.OnMouseUp( e );

            if ( e.Button != MouseButtons.Right )
            {
                return;
            }

            CellRightClickEventArgs args = new CellRightClickEventArgs( GetItemAt( e.X, e.Y ) as OLVListItem );
            if ( CellRightClick != null )
            {
                CellRightClick( this, args );
            }

            if ( args.MenuStrip != null )
            {
                args.MenuStrip.Show( this, e.Location );
            }
        }
    }
}
