// Stand-in for the engineering platform's grid (Siemens.Automation.UI.Controls.Grid): not part of this product.
// Additions for 001_CompareService. ViewData is the grid's model: rows in display order, each with its
// cell data objects (a column reads the property of its data member name), a hierarchy level, and
// matrix-change events. Grid is a Windows Forms control (a DataGridView) that shows the rows and cells
// its ViewData hands it: text, and for image columns the image (a blank placeholder) with its name.
namespace Siemens.Automation.UI.Controls.Grid
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Reflection;
    using System.Windows.Forms;
    using Siemens.Automation.Basics;
    using Siemens.Automation.UI.Controls;

    /// <summary>Images of an image column: image to index.</summary>
    public partial class ItemHashtable : Hashtable
    {
    }

    /// <summary>A rectangular part of the grid: its rows and columns.</summary>
    public partial class AreaDescription
    {
        /// <summary>Stands for "before the first row" when rows are inserted.</summary>
        public static readonly object TopRow = new object();

        public AreaDescription(object[] rowIdentifiers, string[] columnIdentifiers)
        {
            RowIdentifiers = rowIdentifiers;
            ColumnIdentifiers = columnIdentifiers;
        }

        public object[] RowIdentifiers { get; private set; }
        public string[] ColumnIdentifiers { get; private set; }
    }

    public partial class AreaCollection : List<AreaDescription>
    {
        public AreaDescription FirstSelectedAreaConsideringDefaultSelection
        {
            get { return Count > 0 ? this[0] : null; }
        }
    }

    /// <summary>The value of one cell, read from or written to the row's cell data.</summary>
    public partial class CellContent
    {
        private readonly ViewData m_ViewData;
        private readonly string m_ColumnIdentifier;
        private readonly object m_RowIdentifier;

        internal CellContent(ViewData viewData, string columnIdentifier, object rowIdentifier)
        {
            m_ViewData = viewData;
            m_ColumnIdentifier = columnIdentifier;
            m_RowIdentifier = rowIdentifier;
        }

        public object ReadAttribute()
        {
            return m_ViewData.ReadCell(m_ColumnIdentifier, m_RowIdentifier);
        }

        public void WriteAttribute(object value)
        {
            m_ViewData.WriteCell(m_ColumnIdentifier, m_RowIdentifier, value);
        }
    }

    public partial class CellData
    {
        internal CellData(CellContent content)
        {
            Content = content;
        }

        public CellContent Content { get; private set; }
    }

    public partial interface IAreaData
    {
        AreaDescription ContainedArea { get; }
        CellData this[string columnIdentifier, object rowIdentifier] { get; }
    }

    internal sealed class AreaData : IAreaData
    {
        private readonly ViewData m_ViewData;

        public AreaData(ViewData viewData, AreaDescription area)
        {
            m_ViewData = viewData;
            ContainedArea = area;
        }

        public AreaDescription ContainedArea { get; private set; }

        public CellData this[string columnIdentifier, object rowIdentifier]
        {
            get { return new CellData(new CellContent(m_ViewData, columnIdentifier, rowIdentifier)); }
        }
    }

    public partial class MatrixChangeEventArgs : EventArgs
    {
        public enum MatrixChangeType
        {
            RowData,
            RowsAdded,
            RowsDeleted,
            // 004_SiemensWelratorHmiGlobalization: rows swapped, a row inserted
            ChangeX, InsertRow
        }

        public MatrixChangeType EventType { get; set; }
        public object[] Identifiers { get; set; }
        public int NumOfElements { get; set; }
    }

    public delegate void MatrixChangedEventHandler(MatrixChangeEventArgs args);

    /// <summary>The grid's model, as the grid reads it.</summary>
    public partial interface IViewData
    {
        event MatrixChangedEventHandler MatrixChangedEvent;
        int GetRowCount();
        object RowFromIndex(int index);
        IAreaData GetAreaData(string[] columnIdentifiers, object[] rowIdentifiers);
        int GetHierarchyLevel(object rowIdentifier);
        bool HasChildRow(object rowIdentifier);
        bool IsRowCollapsed(object rowIdentifier);
        int ExpandRow(object rowIdentifier);
        int CollapseRow(object rowIdentifier);
    }

    /// <summary>The grid's model: rows in display order with their cell data objects.</summary>
    public partial class ViewData : IViewData, IDisposable
    {
        private readonly ArrayList m_RowIdentOrder = new ArrayList();
        private readonly Hashtable m_RowCellAssoc = new Hashtable();
        private readonly Hashtable m_HierarchyAssociation = new Hashtable();
        private readonly List<string[]> m_Columns = new List<string[]>();
        private readonly Dictionary<string, ItemHashtable> m_ColumnItems = new Dictionary<string, ItemHashtable>();

        public event MatrixChangedEventHandler MatrixChangedEvent;

        public bool ContainsHierarchyData { get; set; }

        /// <summary>The row identifiers in display order.</summary>
        public ArrayList RowIdentOrder { get { return m_RowIdentOrder; } }

        /// <summary>Row identifier to the list of its cell data objects.</summary>
        public Hashtable RowCellAssoc { get { return m_RowCellAssoc; } }

        /// <summary>Row identifier to its hierarchy level.</summary>
        public Hashtable HierarchyAssociation { get { return m_HierarchyAssociation; } }

        public int GetColumnCount()
        {
            return m_Columns.Count;
        }

        /// <summary>Adds a column whose cells read the property "dataMember" of the row's cell data; items are the images of an image column.</summary>
        public void AddColumn(string columnIdentifier, string dataMember, ItemHashtable items, int kind)
        {
            m_Columns.Add(new string[] { columnIdentifier, dataMember });
            if (items != null)
            {
                m_ColumnItems[columnIdentifier] = items;
            }
        }

        public virtual IAreaData InsertRow(object startingRowIdent, bool directionFlag, object newRowIdent, IList unaffectedColumns)
        {
            int index;
            if (startingRowIdent == AreaDescription.TopRow)
            {
                index = 0;
            }
            else
            {
                index = m_RowIdentOrder.IndexOf(startingRowIdent);
                index = index < 0 ? m_RowIdentOrder.Count : (directionFlag ? index + 1 : index);
            }
            m_RowIdentOrder.Insert(index, newRowIdent);
            m_RowCellAssoc[newRowIdent] = new ArrayList();
            MatrixChangeEventArgs args = new MatrixChangeEventArgs();
            args.EventType = MatrixChangeEventArgs.MatrixChangeType.RowsAdded;
            args.Identifiers = new object[] { newRowIdent };
            args.NumOfElements = 1;
            FireOnMatrixChangeEvent(args);
            return new AreaData(this, new AreaDescription(new object[] { newRowIdent }, ColumnIdentifiers()));
        }

        public void DeleteRows(object[] rowIdentifiers)
        {
            foreach (object row in rowIdentifiers)
            {
                m_RowIdentOrder.Remove(row);
                m_RowCellAssoc.Remove(row);
            }
            MatrixChangeEventArgs args = new MatrixChangeEventArgs();
            args.EventType = MatrixChangeEventArgs.MatrixChangeType.RowsDeleted;
            args.Identifiers = rowIdentifiers;
            args.NumOfElements = rowIdentifiers.Length;
            FireOnMatrixChangeEvent(args);
        }

        public int GetRowCount()
        {
            return m_RowIdentOrder.Count;
        }

        public virtual int IndexFromRow(object rowIdentifier)
        {
            // 004_SiemensWelratorHmiGlobalization: the bottom row stands after the last row
            return rowIdentifier == AreaDescription.BottomRow ? m_RowIdentOrder.Count - 1 : m_RowIdentOrder.IndexOf(rowIdentifier);
        }

        public object RowFromIndex(int index)
        {
            return index >= 0 && index < m_RowIdentOrder.Count ? m_RowIdentOrder[index] : null;
        }

        public IAreaData GetAreaData(string[] columnIdentifiers, object[] rowIdentifiers)
        {
            return new AreaData(this, new AreaDescription(rowIdentifiers, columnIdentifiers));
        }

        public void FireOnMatrixChangeEvent(MatrixChangeEventArgs args)
        {
            MatrixChangedEventHandler handler = MatrixChangedEvent;
            if (handler != null)
            {
                handler(args);
            }
        }

        public virtual object GetParent(object rowIdentifier) { return null; }
        public virtual int GetHierarchyLevel(object rowIdentifier) { return 1; }
        public virtual bool HasChildRow(object rowIdentifier) { return false; }
        public virtual bool IsRowCollapsed(object rowIdentifier) { return true; }
        public virtual int ExpandRow(object rowIdentifier) { return 0; }
        public virtual int CollapseRow(object rowIdentifier) { return 0; }
        public virtual IList GetAllChildren(object rowIdentifier) { return null; }
        public virtual void ExpandAllRows() { }
        public virtual void CollapseAllRows() { }

        public void Dispose()
        {
            m_RowIdentOrder.Clear();
            m_RowCellAssoc.Clear();
        }

        /// <summary>The images of an image column (null for a text column).</summary>
        internal ItemHashtable GetColumnItems(string columnIdentifier)
        {
            ItemHashtable items;
            return m_ColumnItems.TryGetValue(columnIdentifier, out items) ? items : null;
        }

        internal virtual object ReadCell(string columnIdentifier, object rowIdentifier) // 004_SiemensWelratorHmiGlobalization: virtual (HmiObjectViewData reads business objects)
        {
            object owner;
            PropertyInfo property = FindCellProperty(columnIdentifier, rowIdentifier, out owner);
            return property == null ? null : property.GetValue(owner, null);
        }

        internal virtual void WriteCell(string columnIdentifier, object rowIdentifier, object value) // 004_SiemensWelratorHmiGlobalization: virtual
        {
            object owner;
            PropertyInfo property = FindCellProperty(columnIdentifier, rowIdentifier, out owner);
            if (property != null)
            {
                property.SetValue(owner, value, null);
                MatrixChangeEventArgs args = new MatrixChangeEventArgs();
                args.EventType = MatrixChangeEventArgs.MatrixChangeType.RowData;
                args.Identifiers = new object[] { rowIdentifier };
                args.NumOfElements = 1;
                FireOnMatrixChangeEvent(args);
            }
        }

        private string[] ColumnIdentifiers()
        {
            return m_Columns.ConvertAll(delegate(string[] column) { return column[0]; }).ToArray();
        }

        private PropertyInfo FindCellProperty(string columnIdentifier, object rowIdentifier, out object owner)
        {
            owner = null;
            string[] column = m_Columns.Find(delegate(string[] c) { return c[0] == columnIdentifier; });
            ArrayList cells = rowIdentifier == null ? null : m_RowCellAssoc[rowIdentifier] as ArrayList;
            if (column == null || cells == null)
            {
                return null;
            }
            foreach (object cell in cells)
            {
                PropertyInfo property = cell == null ? null : cell.GetType().GetProperty(column[1]);
                if (property != null)
                {
                    owner = cell;
                    return property;
                }
            }
            return null;
        }
    }

    public enum Alignment
    {
        Left,
        Center,
        Right,
        // 004_SiemensWelratorHmiGlobalization: the cell alignments it names
        MidCenter = Center, MidLeft = Left, MidRight = Right
    }

    public enum ViewMode
    {
        Wysiwyg,
        WysiwygMonochrome
    }

    /// <summary>Paints the cells of a column.</summary>
    public partial class CellPainter : ICloneable
    {
        public Icon LeftSideImage { get; set; }
        public bool ShowLeftArea { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    public partial class StringCellPainter : CellPainter
    {
    }

    public partial class ImageCellPainter : CellPainter
    {
        public Alignment IconAlignment { get; set; }
    }

    public partial class UITypeCellEditor
    {
    }

    public partial class GridStyle
    {
        public CellPainter Painter { get; set; }
        public bool OverwritePainterPropertiesWithStyleProperties { get; set; }
    }

    /// <summary>A range of cells of a view data.</summary>
    public partial class Range
    {
        private Range(object firstRow, string firstColumn)
        {
            FirstRow = firstRow;
            FirstColumn = firstColumn;
        }

        internal object FirstRow { get; private set; }
        internal string FirstColumn { get; private set; }

        public static Range CreateRange(IViewData viewData, object firstRow, object lastRow, string firstColumn, string lastColumn)
        {
            return new Range(firstRow, firstColumn);
        }
    }

    /// <summary>The styles of cell ranges.</summary>
    public partial class GridStyleManager
    {
        private readonly Grid m_Grid;
        private readonly Dictionary<string, GridStyle> m_Styles = new Dictionary<string, GridStyle>();

        internal GridStyleManager(Grid grid)
        {
            m_Grid = grid;
        }

        public void SetStyle(Range range, GridStyle style)
        {
            m_Styles[Key(range)] = style;
        }

        public GridStyle GetStyle(Range range)
        {
            GridStyle style;
            if (!m_Styles.TryGetValue(Key(range), out style))
            {
                style = new GridStyle();
                style.Painter = (CellPainter)m_Grid.Columns[range.FirstColumn].Painter.Clone();
            }
            return style;
        }

        private static string Key(Range range)
        {
            return range.FirstColumn + "|" + range.FirstRow;
        }
    }

    public partial class GridRow
    {
        public bool Expanded { get; set; }
    }

    /// <summary>A cell of the grid body.</summary>
    public partial class Cell
    {
        internal Cell(CellData cellData, GridRow row)
        {
            CellData = cellData;
            AssociatedRow = row;
        }

        public CellData CellData { get; private set; }
        public GridRow AssociatedRow { get; private set; }
    }

    public partial class GridCellInfo
    {
        internal GridCellInfo(object rowIdentifier, string columnIdentifier)
        {
            RowIdentifier = rowIdentifier;
            ColumnIdentifier = columnIdentifier;
        }

        public object RowIdentifier { get; private set; }
        public string ColumnIdentifier { get; private set; }
    }

    public partial class GridToolTipInfoEventArgs : Siemens.Automation.UI.Controls.ToolTipInfoEventArgs // 004_SiemensWelratorHmiGlobalization: a tool tip request (was EventArgs)
    {
        internal GridToolTipInfoEventArgs(GridCellInfo cell)
        {
            Cell = cell;
        }

        public GridCellInfo Cell { get; private set; }
        public string ToolTipText { get; set; }
        public ToolTipInfo ToolTipInfo { get; set; }
    }

    public partial class GridToolTipManager
    {
        public bool DisplayToolTipOnMouseNavigation { get; set; }
        public int InitialDelay { get; set; }
        public event EventHandler<GridToolTipInfoEventArgs> ToolTipInfoRequest;
        public event EventHandler<LinkClickedEventArgs> LinkClicked;

        /// <summary>Asks the listeners for the tool tip of a cell.</summary>
        internal string RequestToolTip(object sender, GridCellInfo cell)
        {
            EventHandler<GridToolTipInfoEventArgs> handler = ToolTipInfoRequest;
            if (handler == null || !DisplayToolTipOnMouseNavigation)
            {
                return null;
            }
            GridToolTipInfoEventArgs args = new GridToolTipInfoEventArgs(cell);
            handler(sender, args);
            return args.ToolTipInfo != null ? args.ToolTipInfo.Title + " " + args.ToolTipInfo.Text : args.ToolTipText;
        }
    }

    public partial class GridMouseEventArgs : EventArgs
    {
        public GridMouseEventArgs(object columnIdentifier, object rowIdentifier, MouseButtons button)
        {
            ColumnIdentifier = columnIdentifier;
            RowIdentifier = rowIdentifier;
            Button = button;
        }

        public object ColumnIdentifier { get; private set; }
        public object RowIdentifier { get; private set; }
        public MouseButtons Button { get; private set; }
    }

    public delegate void MouseDownEventHandler(object sender, GridMouseEventArgs e);
    public delegate void MouseDoubleClickEventHandler(object sender, GridMouseEventArgs e);

    public partial class BaseSelectEventArgs : EventArgs
    {
        public BaseSelectEventArgs(AreaCollection selectedAreas)
        {
            SelectedAreas = selectedAreas;
        }

        public AreaCollection SelectedAreas { get; private set; }
    }

    public partial class SelectEventArgs : BaseSelectEventArgs
    {
        public SelectEventArgs(AreaCollection selectedAreas)
            : base(selectedAreas)
        {
        }
    }

    public delegate void SelectedEventHandler(object sender, SelectEventArgs e);

    /// <summary>The selected cells (null when nothing is selected).</summary>
    public partial class SelectionManager
    {
        public event SelectedEventHandler Select;

        public AreaCollection Selection { get; private set; }

        internal void SetSelection(object sender, object rowIdentifier, string columnIdentifier)
        {
            AreaCollection selection = new AreaCollection();
            selection.Add(new AreaDescription(new object[] { rowIdentifier }, new string[] { columnIdentifier }));
            Selection = selection;
            SelectedEventHandler handler = Select;
            if (handler != null)
            {
                handler(sender, new SelectEventArgs(selection));
            }
        }
    }

    public partial class GridLayout
    {
        public bool WholeVerticalRoom { get; set; }
    }

    /// <summary>A column of the grid body.</summary>
    public partial class GridColumn
    {
        internal GridColumn(string identifier, CellPainter painter)
        {
            Identifier = identifier;
            Painter = painter;
        }

        public string Identifier { get; private set; }
        public CellPainter Painter { get; private set; }
        public bool AutoSize { get; set; }
        public int Width { get; set; }
    }

    public partial class GridColumnCollection : List<GridColumn>
    {
        public GridColumn this[string identifier]
        {
            get { return Find(delegate(GridColumn column) { return column.Identifier == identifier; }); }
        }
    }

    /// <summary>The column header: captions, context menu and tool tips.</summary>
    public partial class GridColumnHeader
    {
        private readonly Dictionary<string, string> m_Captions = new Dictionary<string, string>();
        private readonly GridToolTipManager m_ToolTipManager = new GridToolTipManager();

        public bool DisplayContextMenu { get; set; }
        public bool AllowColumnHide { get; set; }
        public int MinimumResizeColumnWidth { get; set; }
        public GridToolTipManager ToolTipManager { get { return m_ToolTipManager; } }
        public event ContextMenuEventHandler ContextMenuItemsEdit;

        public CaptionItemCollection CaptionItems { get { return new CaptionItemCollection(this); } }

        internal string Caption(string columnIdentifier)
        {
            string caption;
            return m_Captions.TryGetValue(columnIdentifier, out caption) ? caption : columnIdentifier;
        }

        internal void SetCaption(string columnIdentifier, string caption)
        {
            m_Captions[columnIdentifier] = caption;
        }
    }

    public partial class CaptionItemCollection
    {
        private readonly GridColumnHeader m_Header;

        internal CaptionItemCollection(GridColumnHeader header)
        {
            m_Header = header;
        }

        public CaptionItem this[string columnIdentifier, int row]
        {
            get { return new CaptionItem(m_Header, columnIdentifier); }
        }
    }

    public partial class CaptionItem
    {
        internal CaptionItem(GridColumnHeader header, string columnIdentifier)
        {
            Content = new CaptionContent(header, columnIdentifier);
        }

        public CaptionContent Content { get; private set; }
    }

    public partial class CaptionContent
    {
        private readonly GridColumnHeader m_Header;
        private readonly string m_ColumnIdentifier;

        internal CaptionContent(GridColumnHeader header, string columnIdentifier)
        {
            m_Header = header;
            m_ColumnIdentifier = columnIdentifier;
        }

        public object ReadAttribute()
        {
            return m_Header.Caption(m_ColumnIdentifier);
        }

        public void WriteAttribute(object value)
        {
            m_Header.SetCaption(m_ColumnIdentifier, Convert.ToString(value));
        }
    }

    public partial class GridRowHeader
    {
        public bool RowHeaderVisible { get; set; }
    }

    public partial interface IGrid : IDisposable
    {
        Control BaseControl { get; }
        IViewData GridData { get; set; }
        Grid Body { get; }
        GridColumnHeader ColumnHeader { get; }
        GridRowHeader RowHeader { get; }
        void Create(object parameters);
        void DoOperation();
    }
}

namespace Siemens.Automation.UI.Controls.Grid
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Siemens.Automation.Basics;
    using Siemens.Automation.UI.Controls;

    /// <summary>
    /// The grid: a DataGridView that shows the rows of its view data. The hierarchy column is indented
    /// by the row's level and marked "+" (collapsed, has children) or "-" (expanded); an image cell shows
    /// its image's name; a column whose painter overrides OnPaint has its cells painted by that painter. A
    /// mouse click on a cell selects it and raises GridMouseDown; a right click opens the context menu that
    /// ContextMenuItemsEdit fills; a double click raises GridMouseDoubleClick.
    /// </summary>
    public partial class Grid : IGrid
    {
        private readonly DataGridView m_View = new DataGridView();
        private readonly GridColumnCollection m_Columns = new GridColumnCollection();
        private readonly GridColumnHeader m_ColumnHeader = new GridColumnHeader();
        private readonly GridRowHeader m_RowHeader = new GridRowHeader();
        private readonly SelectionManager m_SelectionManager = new SelectionManager();
        private readonly GridToolTipManager m_ToolTipManager = new GridToolTipManager();
        private readonly GridLayout m_GridLayout = new GridLayout();
        private readonly GridStyleManager m_GridStyleManager;
        private readonly Dictionary<object, GridRow> m_Rows = new Dictionary<object, GridRow>();
        private IViewData m_GridData;
        private string m_HierarchyColumn;
        private bool m_RebuildPending;

        public Grid()
        {
            m_GridStyleManager = new GridStyleManager(this);
            m_View.ReadOnly = true;
            m_View.AllowUserToAddRows = false;
            m_View.AllowUserToDeleteRows = false;
            m_View.RowHeadersVisible = false;
            m_View.MultiSelect = false;
            m_View.SelectionMode = DataGridViewSelectionMode.CellSelect;
            m_View.CellMouseDown += delegate(object sender, DataGridViewCellMouseEventArgs e)
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    string column = m_View.Columns[e.ColumnIndex].Name;
                    ClickCell(column, e.RowIndex, e.Button);
                    if (e.Button == MouseButtons.Right && DisplayContextMenu)
                    {
                        ShowContextMenu(m_View.PointToClient(Control.MousePosition));
                    }
                }
            };
            m_View.CellMouseDoubleClick += delegate(object sender, DataGridViewCellMouseEventArgs e)
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    DoubleClickCell(m_View.Columns[e.ColumnIndex].Name, e.RowIndex);
                }
            };
            m_View.CellToolTipTextNeeded += delegate(object sender, DataGridViewCellToolTipTextNeededEventArgs e)
            {
                if (e.RowIndex >= 0 && e.ColumnIndex >= 0)
                {
                    e.ToolTipText = m_ToolTipManager.RequestToolTip(this, new GridCellInfo(RowAt(e.RowIndex), m_View.Columns[e.ColumnIndex].Name));
                }
            };
            m_View.CellPainting += delegate(object sender, DataGridViewCellPaintingEventArgs e)
            {
                CellPainter painter = e.RowIndex >= 0 && e.ColumnIndex >= 0 ? m_Columns[m_View.Columns[e.ColumnIndex].Name].Painter : null;
                if (painter != null && painter.GetType().GetMethod("OnPaint").DeclaringType != typeof(CellPainter))
                {
                    e.PaintBackground(e.CellBounds, false);
                    painter.AssociatedCell = CellAt(m_View.Columns[e.ColumnIndex].Name, RowAt(e.RowIndex));
                    System.Drawing.Drawing2D.GraphicsState state = e.Graphics.Save();
                    e.Graphics.SetClip(e.CellBounds);
                    e.Graphics.TranslateTransform(e.CellBounds.X, e.CellBounds.Y);
                    painter.OnPaint(this, new CellPaintEventArgs(e.Graphics, new System.Drawing.Rectangle(System.Drawing.Point.Empty, e.CellBounds.Size)));
                    e.Graphics.Restore(state);
                    e.Handled = true;
                }
            };
        }

        public Control BaseControl { get { return m_View; } }
        public Grid Body { get { return this; } }
        public GridColumnHeader ColumnHeader { get { return m_ColumnHeader; } }
        public GridRowHeader RowHeader { get { return m_RowHeader; } }
        public GridColumnCollection Columns { get { return m_Columns; } }
        public GridLayout GridLayout { get { return m_GridLayout; } }
        public GridStyleManager GridStyleManager { get { return m_GridStyleManager; } }
        public SelectionManager SelectionManager { get { return m_SelectionManager; } }
        public GridToolTipManager ToolTipManager { get { return m_ToolTipManager; } }
        public ViewMode GridViewMode { get; set; }
        public bool CollapsibleTreeView { get; set; }
        public bool DisplayContextMenu { get; set; }
        public bool AllowAutoFillout { get; set; }

        public event ContextMenuEventHandler ContextMenuItemsEdit;
        public event MouseDownEventHandler GridMouseDown;
        public event MouseDoubleClickEventHandler GridMouseDoubleClick;

        public IViewData GridData
        {
            get
            {
                return m_GridData;
            }
            set
            {
                if (m_GridData != null)
                {
                    m_GridData.MatrixChangedEvent -= OnMatrixChanged;
                }
                m_GridData = value;
                if (m_GridData != null)
                {
                    m_GridData.MatrixChangedEvent += OnMatrixChanged;
                }
            }
        }

        public Cell this[object columnIdentifier, object rowIdentifier]
        {
            get
            {
                string column = Convert.ToString(columnIdentifier);
                return new Cell(m_GridData.GetAreaData(new string[] { column }, new object[] { rowIdentifier })[column, rowIdentifier], GetRow(rowIdentifier));
            }
        }

        public Grid Cells { get { return this; } }

        public void Create(object parameters)
        {
        }

        public void AddColumn(CellPainter painter, UITypeCellEditor editor, string columnIdentifier)
        {
            m_Columns.Add(new GridColumn(columnIdentifier, painter));
        }

        public void SetDisplayHierarchy(string columnIdentifier)
        {
            m_HierarchyColumn = columnIdentifier;
        }

        public void OptimizeColumns(string[] columnIdentifiers)
        {
            Rebuild();
            m_View.AutoResizeColumns();
        }

        public void DoOperation()
        {
            Rebuild();
        }

        /// <summary>Shows the rows of the view data again.</summary>
        public void Rebuild()
        {
            m_RebuildPending = false;
            m_View.Rows.Clear();
            m_View.Columns.Clear();
            foreach (GridColumn column in m_Columns)
            {
                int index = m_View.Columns.Add(column.Identifier, m_ColumnHeader.Caption(column.Identifier));
                if (column.Width > 0)
                {
                    m_View.Columns[index].Width = column.Width;
                }
            }
            for (int row = 0; m_GridData != null && row < m_GridData.GetRowCount(); row++)
            {
                object[] cells = new object[m_Columns.Count];
                for (int column = 0; column < m_Columns.Count; column++)
                {
                    cells[column] = CellText(m_Columns[column].Identifier, row);
                }
                m_View.Rows.Add(cells);
            }
            for (int column = 0; column < m_Columns.Count; column++)
            {
                if (m_Columns[column].Width <= 0)
                {
                    m_View.AutoResizeColumn(column);
                }
            }
        }

        /// <summary>The text the grid shows in a cell (an image cell shows the name of its image).</summary>
        public string CellText(string columnIdentifier, int rowIndex)
        {
            object row = RowAt(rowIndex);
            object value = this[columnIdentifier, row].CellData.Content.ReadAttribute();
            ViewData viewData = m_GridData as ViewData;
            ItemHashtable images = viewData == null ? null : viewData.GetColumnItems(columnIdentifier);
            if (images != null)
            {
                object index = value;
                value = null;
                foreach (DictionaryEntry image in images)
                {
                    if (Equals(image.Value, index))
                    {
                        ImageResource resource = ImageResource.FromIcon(image.Key);
                        value = resource == null ? "?" : resource.Name.Replace("ICO_PE_", string.Empty);
                    }
                }
            }
            string text = Convert.ToString(value);
            if (columnIdentifier == m_HierarchyColumn)
            {
                string marker = !m_GridData.HasChildRow(row) ? "  " : (m_GridData.IsRowCollapsed(row) ? "+ " : "- ");
                text = new string(' ', 3 * Math.Max(0, m_GridData.GetHierarchyLevel(row) - 1)) + marker + text;
            }
            return text;
        }

        /// <summary>A mouse click on a cell: selects it and raises GridMouseDown.</summary>
        public void ClickCell(string columnIdentifier, int rowIndex, MouseButtons button)
        {
            object row = RowAt(rowIndex);
            m_SelectionManager.SetSelection(this, row, columnIdentifier);
            MouseDownEventHandler handler = GridMouseDown;
            if (handler != null)
            {
                handler(this, new GridMouseEventArgs(columnIdentifier, row, button));
            }
        }

        /// <summary>A double click on a cell: raises GridMouseDoubleClick.</summary>
        public void DoubleClickCell(string columnIdentifier, int rowIndex)
        {
            object row = RowAt(rowIndex);
            MouseDoubleClickEventHandler handler = GridMouseDoubleClick;
            if (handler != null)
            {
                handler(this, new GridMouseEventArgs(columnIdentifier, row, MouseButtons.Left));
            }
        }

        /// <summary>The items of the context menu of the selected cell, after ContextMenuItemsEdit.</summary>
        public IList<IBarItem> ContextMenuItems()
        {
            BarItemCollection items = new BarItemCollection();
            foreach (ContextMenuCommandId id in Enum.GetValues(typeof(ContextMenuCommandId)))
            {
                DefaultActionItem item = new DefaultActionItem(id.ToString());
                item.CommandID = id;
                items.Add(items.BarItemBuilder.CreateLabel(item));
            }
            ContextMenuEventHandler handler = ContextMenuItemsEdit;
            if (handler != null)
            {
                handler(this, new ContextMenuEventArgs(items));
            }
            return items;
        }

        public void Dispose()
        {
            m_View.Dispose();
        }

        internal GridRow GetRow(object rowIdentifier)
        {
            GridRow row;
            if (!m_Rows.TryGetValue(rowIdentifier, out row))
            {
                row = new GridRow();
                m_Rows[rowIdentifier] = row;
            }
            return row;
        }

        private object RowAt(int rowIndex)
        {
            if (m_RebuildPending)
            {
                Rebuild();
            }
            return m_GridData.RowFromIndex(rowIndex);
        }

        private void ShowContextMenu(System.Drawing.Point position)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            foreach (IBarItem barItem in ContextMenuItems())
            {
                DefaultActionItem item = barItem.ActionItem as DefaultActionItem;
                if (item == null)
                {
                    continue;
                }
                ToolStripItem menuItem = menu.Items.Add(item.Text, item.SmallImage, delegate { item.PerformClick(); });
                menuItem.Enabled = item.Enabled;
            }
            menu.Show(m_View, position);
        }

        private void OnMatrixChanged(MatrixChangeEventArgs args)
        {
            if (m_RebuildPending)
            {
                return;
            }
            m_RebuildPending = true;
            if (m_View.IsHandleCreated)
            {
                m_View.BeginInvoke(new MethodInvoker(delegate { if (m_RebuildPending) { Rebuild(); } }));
            }
        }
    }
}
