// Stand-in for the engineering platform's grid (Siemens.Automation.UI.Controls.Grid): not part of this product.
// Additions for 004_SiemensWelratorHmiGlobalization: the cell descriptions (a cell's content object and its
// edit restrictions) that a view data creates per cell, row header objects, rebuilds, auto fill-out and
// drag events of the grid.
namespace Siemens.Automation.UI.Controls.Grid
{
    using System;
    using System.Collections;
    using System.Drawing;

    /// <summary>The content of a cell: the object the row shows (its referring object).</summary>
    public partial class ObjectAttribute
    {
        public ObjectAttribute(object referringObject)
        {
            ReferringObject = referringObject;
        }

        public object ReferringObject { get; private set; }
    }

    /// <summary>The content of a row header cell: its caption.</summary>
    public partial class RowHeaderObject : ObjectAttribute
    {
        public RowHeaderObject(string rowCaption)
            : base(null)
        {
            RowCaption = rowCaption;
        }

        public string RowCaption { get; set; }
    }

    /// <summary>A cell of the grid: its content and its edit restrictions.</summary>
    public partial class CellDescription
    {
        [Flags]
        public enum CellRestrictions
        {
            None = 0,
            EditAllowed = 1,
            ReadOnly = 2,
            Readonly = ReadOnly,
            Locked = 4,
            AllowInitializeCTD = 8,
            AllowSelectValue = 16,
            DisabledSelected = 32,
            HiddenCommon = 64,
            HiddenContent = 128,
        }

        private CellRestrictions m_CellRestriction = CellRestrictions.EditAllowed;

        public CellDescription(ObjectAttribute content, ItemHashtable itemHash)
        {
            Content = content;
            ItemHash = itemHash;
        }

        public ObjectAttribute Content { get; private set; }
        public ItemHashtable ItemHash { get; private set; }

        public event EventHandler CellRestrictionChanged;

        public CellRestrictions CellRestriction
        {
            get
            {
                return m_CellRestriction;
            }
            set
            {
                if (m_CellRestriction != value)
                {
                    m_CellRestriction = value;
                    if (CellRestrictionChanged != null)
                    {
                        CellRestrictionChanged(this, EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>Attaches the description to its content (the grid shows the cell).</summary>
        public void Attach()
        {
            AttachEvent();
        }

        /// <summary>Detaches the description (the cell is no longer shown).</summary>
        public void Detach()
        {
            DetachEvent();
        }

        protected virtual void AttachEvent()
        {
        }

        protected virtual void DetachEvent()
        {
        }
    }

    public enum RebuildModes
    {
        Data,
        Model,
        Purge,
    }

    /// <summary>Rebuilds the grid's rows from its view data.</summary>
    public partial interface IGridOperation
    {
        void Rebuild(RebuildModes mode);
    }

    public partial class ViewData
    {
        private readonly Hashtable m_CellDescriptions = new Hashtable();

        /// <summary>Creates the description of a cell (a view data may give its own kinds of cells).</summary>
        public virtual CellDescription CellDescriptionFactory(ObjectAttribute objAttribute, ItemHashtable itemHash, string colIdent, object rowIdent)
        {
            return new CellDescription(objAttribute, itemHash);
        }

        /// <summary>The description of a cell: created for the row's first content object when it is asked for first.</summary>
        public CellDescription GetCellDescription(string colIdent, object rowIdent)
        {
            string key = colIdent + "\u0001" + Convert.ToString(rowIdent);
            CellDescription description = m_CellDescriptions[key] as CellDescription;
            if (description == null)
            {
                ArrayList cells = RowCellAssoc[rowIdent] as ArrayList;
                object content = cells != null && cells.Count > 0 ? cells[0] : null;
                ObjectAttribute attribute = content as ObjectAttribute ?? new ObjectAttribute(content);
                description = CellDescriptionFactory(attribute, null, colIdent, rowIdent);
                description.Attach();
                m_CellDescriptions[key] = description;
            }
            return description;
        }

        /// <summary>Inserts a row as InsertRow does (for view data that insert their own rows).</summary>
        protected IAreaData PerformInsertRow(object startingRowIdent, bool directionFlag, object newRowIdent, IList unaffectedColumns)
        {
            return InsertRow(startingRowIdent, directionFlag, newRowIdent, unaffectedColumns);
        }
    }

    public partial class AreaDescription
    {
        /// <summary>Stands for "after the last row" when rows are inserted.</summary>
        public static readonly object BottomRow = new object();

        /// <summary>The default (input) row of the grid.</summary>
        public static readonly object DefaultRow = new object();
    }

    public partial class AutoFillOutEventArgs : EventArgs { }
    public partial class GridAutoFillOutChangedEventArgs : EventArgs { }
    public partial class BeginDragEventArgs : EventArgs { }
    public partial class FinishDragEventArgs : EventArgs { }
}

namespace Siemens.Automation.UI.Controls.Grid
{
    using System;
    using System.Windows.Forms;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    public partial class GridRow
    {
        public object Identifier { get; set; }
    }

    /// <summary>A cell editor that edits a cell's value with the UI type editor of its property.</summary>
    public partial class UITypeCellEditor
    {
        private readonly TextBox m_EditorControl = new TextBox();
        private readonly Panel m_Container = new Panel();

        public UITypeCellEditor()
        {
            m_Container.Controls.Add(m_EditorControl);
        }

        /// <summary>The cell being edited.</summary>
        public Cell AssociatedCell { get; set; }

        public Control EditorControl
        {
            get { return m_EditorControl; }
        }

        public Control UITypeControlContainer
        {
            get { return m_Container; }
        }

        /// <summary>The text typed into the editor.</summary>
        protected virtual object GetEditedValue()
        {
            return m_EditorControl.Text;
        }

        public virtual bool ValidateValue(object newValue)
        {
            return true;
        }

        protected virtual void ProcessKeyForSpecificEditor(object sender, KeyEventArgs args)
        {
        }

        protected virtual bool InitializeEditorControl(InitializationEventArgs initializationArgs, IContext context)
        {
            return true;
        }

        protected virtual void DoEditPostProcessing(object sender, CellEditEventArgs e)
        {
        }

        /// <summary>Ends an edit: the value typed, when valid, is the cell's new value (null: refused).</summary>
        public object EndEdit(string text)
        {
            m_EditorControl.Text = text;
            object value = GetEditedValue();
            return ValidateValue(value) ? value : null;
        }
    }
}

namespace Siemens.Automation.UI.Controls.Grid
{
    using System;

    public partial class CellEditEventArgs : EventArgs { }
    public partial class InitializationEventArgs : EventArgs { }
}

namespace Siemens.Automation.UI.Controls.Grid
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Siemens.Automation.UI.Controls;

    public partial class CellDescription
    {
        /// <summary>For the cells the grid makes itself (CellData).</summary>
        protected CellDescription()
        {
        }
    }

    /// <summary>A cell as the grid hands it out: its content; its restriction is the view data's cell description's.</summary>
    public partial class CellData : CellDescription
    {
        public new CellRestrictions CellRestriction
        {
            get { return Content.ViewData.GetCellDescription(Content.ColumnIdentifier, Content.RowIdentifier).CellRestriction; }
        }
    }

    public partial class CellContent
    {
        internal ViewData ViewData { get { return m_ViewData; } }
        internal string ColumnIdentifier { get { return m_ColumnIdentifier; } }
        internal object RowIdentifier { get { return m_RowIdentifier; } }

        /// <summary>The object the row shows (the row's first cell data object).</summary>
        public object ReferringObject
        {
            get
            {
                ArrayList cells = m_ViewData.RowCellAssoc[m_RowIdentifier] as ArrayList;
                return cells != null && cells.Count > 0 ? cells[0] : null;
            }
        }
    }

    public partial class Cell
    {
        public enum DragDropPaintings { None, TopLine }

        private Column m_AssociatedColumn;

        /// <summary>The column of the cell (of the grid that shows the cell's view data).</summary>
        public Column AssociatedColumn
        {
            get
            {
                if (m_AssociatedColumn == null && CellData != null)
                {
                    Grid grid = Grid.OfViewData(CellData.Content.ViewData);
                    m_AssociatedColumn = grid != null ? grid.Columns[CellData.Content.ColumnIdentifier] as Column : null;
                }
                return m_AssociatedColumn;
            }
            internal set
            {
                m_AssociatedColumn = value;
            }
        }

        /// <summary>The editor of the cell's column.</summary>
        public UITypeCellEditor Editor
        {
            get { return AssociatedColumn != null ? AssociatedColumn.Editor : null; }
        }
    }

    /// <summary>A column of the grid with its painter and editor.</summary>
    public partial class Column : GridColumn
    {
        internal Column(string identifier, CellPainter painter, UITypeCellEditor editor)
            : base(identifier, painter)
        {
            Editor = editor;
            Visible = true;
        }

        public UITypeCellEditor Editor { get; private set; }
        public bool Visible { get; set; }
        public bool Lock { get; set; }
        public bool ReadOnly { get; set; }
        public bool AllowImmediateDragDrop { get; set; }
        public bool AllowAutoFillout { get; set; }
        public string ToolTipText { get; set; }
        public Cell.DragDropPaintings DragDropPainting { get; set; }
    }

    public partial class StringCellPainter
    {
        public Alignment TextAlignment { get; set; }
    }

    public partial class CheckBoxCellPainter : CellPainter
    {
        public Alignment CheckBoxAlignment { get; set; }
    }

    public partial class ComboBoxCellPainter : CellPainter { }
    public partial class IconCellPainter : CellPainter { }
    public partial class UITypeCellPainter : CellPainter { }
    public partial class StringCellEditor : UITypeCellEditor { }
    public partial class CheckBoxCellEditor : UITypeCellEditor { }
    public partial class ComboBoxCellEditor : UITypeCellEditor { }

    public partial class UITypeCellEditor
    {
        public System.ComponentModel.TypeConverter CustomTypeConverter { get; set; }
        public System.Drawing.Design.UITypeEditor CustomUITypeEditor { get; set; }
        public bool DisplayContextMenu { get; set; }
    }

    /// <summary>The selection of a grid part (its selected areas, the last one last).</summary>
    public partial class Selection
    {
        private readonly AreaCollection m_Areas;

        public Selection(AreaCollection areas)
        {
            m_Areas = areas ?? new AreaCollection();
        }

        public static implicit operator Selection(AreaCollection areas)
        {
            return areas == null ? null : new Selection(areas);
        }

        public int Count { get { return m_Areas.Count; } }
        public AreaDescription this[int index] { get { return m_Areas[index]; } }
        public AreaDescription Last { get { return m_Areas.Count > 0 ? m_Areas[m_Areas.Count - 1] : null; } }
        public AreaCollection SelectedAreas { get { return m_Areas; } }
    }

    public partial class AreaCollection
    {
        public AreaDescription Last { get { return Count > 0 ? this[Count - 1] : null; } }

        /// <summary>True when the selection covers more than one row.</summary>
        public bool IsMultiRowsSelected(object columns)
        {
            int rows = 0;
            foreach (AreaDescription area in this)
            {
                rows += area.RowIdentifiers != null ? area.RowIdentifiers.Length : 0;
            }
            return rows > 1;
        }
    }

    public partial class SelectionManager
    {
        public event SelectedEventHandler StartSelection;
        public SelectionMode SelectionMode { get; set; }

        public void ClearSelection()
        {
            Selection = new AreaCollection();
        }

        public void CreateSelection(string[] columnIdentifiers, object[] rowIdentifiers)
        {
            CreateSelection(columnIdentifiers, rowIdentifiers, true);
        }

        public void CreateSelection(string[] columnIdentifiers, object[] rowIdentifiers, bool raiseEvent)
        {
            if (StartSelection != null && raiseEvent)
            {
                AreaCollection started = new AreaCollection();
                started.Add(new AreaDescription(rowIdentifiers, columnIdentifiers));
                StartSelection(this, new SelectEventArgs(started));
            }
            AreaCollection selection = new AreaCollection();
            selection.Add(new AreaDescription(rowIdentifiers, columnIdentifiers));
            Selection = selection;
            if (raiseEvent && Select != null)
            {
                Select(this, new SelectEventArgs(selection));
            }
        }
    }

    public partial class GridLayout
    {
        public bool DefaultInputRow { get; set; }
        public bool WholeHorizontalRoom { get; set; }
        public bool VerticalSeparatorsVisible { get; set; }
    }

    public partial class GridColumnHeader
    {
        private readonly SelectionManager m_HeaderSelection = new SelectionManager();
        private readonly GridLayout m_HeaderLayout = new GridLayout();

        public SelectionManager SelectionManager { get { return m_HeaderSelection; } }
        public GridLayout GridLayout { get { return m_HeaderLayout; } }

        /// <summary>The grid the header belongs to.</summary>
        internal Grid Owner { get; set; }

        public Point PointToClient(Point screenPoint)
        {
            return Owner != null ? Owner.BaseControl.PointToClient(screenPoint) : screenPoint;
        }

        public Cell HitTest(Point point)
        {
            return Owner != null ? Owner.HitTest(point) : null;
        }
    }

    public partial class GridRowHeader
    {
        public bool AllowRowReorder { get; set; }
        public bool DisplayContextMenu { get; set; }
        public event ContextMenuEventHandler ContextMenuItemsEdit;
        public event DefaultInputRowEventHandler DefaultInputRowClick;
    }

    /// <summary>The rows of a grid; IndexOf also finds a row by its identifier.</summary>
    public partial class GridRowCollection : List<GridRow>
    {
        public int IndexOf(object rowIdentifier)
        {
            return FindIndex(delegate(GridRow row) { return Equals(row.Identifier, rowIdentifier); });
        }
    }

    /// <summary>Scrolls the grid.</summary>
    public partial class ScrollManager
    {
        private readonly Grid m_Grid;

        internal ScrollManager(Grid grid)
        {
            m_Grid = grid;
        }

        public void ScrollVertical(object rowIdentifier)
        {
            int index = m_Grid.Rows.IndexOf(rowIdentifier);
            DataGridView view = (DataGridView)m_Grid.BaseControl;
            if (index >= 0 && index < view.Rows.Count)
            {
                view.FirstDisplayedScrollingRowIndex = index;
            }
        }
    }

    /// <summary>Drag and drop of rows.</summary>
    public partial class GridDragDrop
    {
        public bool AllowDrag { get; set; }
        public event EventHandler<BeginDragEventArgs> BeginDrag;
        public event EventHandler<FinishDragEventArgs> FinishDrag;
    }

    public partial class BeginDragEventArgs
    {
        public Point MousePosition { get; set; }
        public IDataObject DataObject { get; set; }
        public DragDropEffects Effects { get; set; }
    }

    public partial class FinishDragEventArgs
    {
        public DragDropEffects Effects { get; set; }
    }

    /// <summary>Auto fill-out: dragging a cell's value down over other cells.</summary>
    public partial class GridAutoFillOut
    {
        public GridAutoFillOut(Grid grid)
        {
        }

        public bool AllowAutoFillOut { get; set; }
        public int MaxNumberOfAutoFillOutInsertedRows { get; set; }
        public event EventHandler<AutoFillOutEventArgs> AutoFillOutBegin;
        public event EventHandler<AutoFillOutEventArgs> AutoFillOutEnd;
        public event EventHandler<GridAutoFillOutChangedEventArgs> AutoFillOutChanged;

        /// <summary>Fills the area out: the begin and end events with the area.</summary>
        public void FillOut(AreaDescription area)
        {
            if (AutoFillOutBegin != null)
            {
                AutoFillOutBegin(this, new AutoFillOutEventArgs(area));
            }
            if (AutoFillOutEnd != null)
            {
                AutoFillOutEnd(this, new AutoFillOutEventArgs(area));
            }
        }
    }

    public partial class AutoFillOutEventArgs
    {
        public AutoFillOutEventArgs(AreaDescription area)
        {
            AutoFillOutArea = area;
        }

        public AreaDescription AutoFillOutArea { get; private set; }
    }

    public partial class GridAutoFillOutChangedEventArgs
    {
        public int NumberOfAutoFillRowsInMarginGrid { get; set; }
        public bool ForbiddenCursor { get; set; }
    }

    /// <summary>An edit of a cell: its row and column and the editor control with the new text.</summary>
    public partial class EditorEventArgs : EventArgs
    {
        public EditorEventArgs(string columnIdentifier, object rowIdentifier, Control editorControl)
        {
            ColumnIdentifier = columnIdentifier;
            RowIdentifier = rowIdentifier;
            EditorControl = editorControl;
        }

        public string ColumnIdentifier { get; private set; }
        public object RowIdentifier { get; private set; }
        public Control EditorControl { get; private set; }
    }

    public delegate void EditorEventHandler(object sender, EditorEventArgs e);

    /// <summary>Access to a grid's elements.</summary>
    public partial interface IGridElementAccess
    {
        Cell HitTest(Point point);
        ColumnCollection Columns { get; }
    }

    public partial interface IViewData
    {
        int IndexFromRow(object rowIdentifier);
        void AddItemHash(int column, int row, ItemHashtable itemHash);
        ItemHashtable GetItemHash(string columnIdentifier, object rowIdentifier);
    }

    public partial class ViewData
    {
        private readonly Hashtable m_ItemHashes = new Hashtable();

        /// <summary>The column identifiers in order.</summary>
        public ArrayList ColumnIdentOrder
        {
            get
            {
                ArrayList order = new ArrayList();
                foreach (string[] column in m_Columns)
                {
                    order.Add(column[0]);
                }
                return order;
            }
        }

        /// <summary>The items (of a combo box cell) of a cell, by column and row index.</summary>
        public void AddItemHash(int column, int row, ItemHashtable itemHash)
        {
            m_ItemHashes[column + ":" + row] = itemHash;
        }

        public ItemHashtable GetItemHash(string columnIdentifier, object rowIdentifier)
        {
            return m_ItemHashes[ColumnIdentOrder.IndexOf(columnIdentifier) + ":" + IndexFromRow(rowIdentifier)] as ItemHashtable;
        }

        public object GetRealRowIdentifier(object rowIdentifier)
        {
            int index = IndexFromRow(rowIdentifier);
            return index >= 0 ? m_RowIdentOrder[index] : rowIdentifier;
        }

        public void FireOnPreMatrixChangeEvent(object sender, MatrixChangeEventArgs args)
        {
        }
    }

    /// <summary>The grid as a control: it shows its data grid view.</summary>
    public partial class Grid : System.Windows.Forms.UserControl, IGridOperation, IGridElementAccess
    {
        private GridDragDrop m_GridDragDrop;
        private ScrollManager m_ScrollManager;

        public GridAutoFillOut AutoFillOut { get; set; }

        public event EditorEventHandler ButtonClicked;
        public event EditorEventHandler ComboItemChanged;

        public GridDragDrop GridDragDrop
        {
            get { return m_GridDragDrop ?? (m_GridDragDrop = new GridDragDrop()); }
        }

        public ScrollManager ScrollManager
        {
            get { return m_ScrollManager ?? (m_ScrollManager = new ScrollManager(this)); }
        }

        public IList<GridColumnHeader> ColumnHeaders
        {
            get
            {
                ColumnHeader.Owner = this;
                return new GridColumnHeader[] { ColumnHeader };
            }
        }

        /// <summary>The rows in display order.</summary>
        public GridRowCollection Rows
        {
            get
            {
                GridRowCollection rows = new GridRowCollection();
                for (int i = 0; GridData != null && i < GridData.GetRowCount(); i++)
                {
                    GridRow row = GetRow(RowAt(i));
                    row.Identifier = RowAt(i);
                    rows.Add(row);
                }
                return rows;
            }
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (!Controls.Contains(BaseControl))
            {
                BaseControl.Dock = DockStyle.Fill;
                Controls.Add(BaseControl);
                Rebuild();
            }
        }

        private static readonly List<WeakReference> s_Grids = new List<WeakReference>();

        /// <summary>The grid that shows the view data (null when none does).</summary>
        internal static Grid OfViewData(ViewData viewData)
        {
            foreach (WeakReference reference in s_Grids.ToArray())
            {
                Grid grid = reference.Target as Grid;
                if (grid == null)
                {
                    s_Grids.Remove(reference);
                }
                else if (grid.GridData == viewData)
                {
                    return grid;
                }
            }
            return null;
        }

        public Column AddColumn(CellPainter painter, UITypeCellEditor editor, string columnIdentifier, object parameters)
        {
            if (!s_Grids.Exists(delegate(WeakReference reference) { return reference.Target == this; }))
            {
                s_Grids.Add(new WeakReference(this));
            }
            Column column = new Column(columnIdentifier, painter, editor);
            Columns.Add(column);
            RowHeader.Owner = this;
            ColumnHeader.Owner = this;
            return column;
        }

        public void DeleteRow(object rowIdentifier)
        {
            m_Rows.Remove(rowIdentifier);
        }

        public void Rebuild(RebuildModes mode)
        {
            Rebuild();
        }

        /// <summary>The cell at a point of the grid's view (null outside the cells).</summary>
        public Cell HitTest(Point point)
        {
            DataGridView.HitTestInfo hit = m_View.HitTest(point.X, point.Y);
            if (hit.RowIndex < 0 || hit.ColumnIndex < 0)
            {
                return null;
            }
            return CellAt(m_View.Columns[hit.ColumnIndex].Name, RowAt(hit.RowIndex));
        }

        /// <summary>The cell of a column and row with its column and row set.</summary>
        public Cell CellAt(string columnIdentifier, object rowIdentifier)
        {
            Cell cell = this[columnIdentifier, rowIdentifier];
            cell.AssociatedRow.Identifier = rowIdentifier;
            foreach (GridColumn column in Columns)
            {
                if (column.Identifier == columnIdentifier)
                {
                    cell.AssociatedColumn = column as Column;
                }
            }
            return cell;
        }

        /// <summary>
        /// The user edits a cell: its column's editor takes the text and gives the cell's new value (null: refused),
        /// which the grid writes into the cell (converted to the cell's type); a check box or combo box column
        /// then tells its change (ButtonClicked, ComboItemChanged); a check box is clicked only when its state
        /// differs from the text ("True", "False").
        /// </summary>
        public object EditCell(string columnIdentifier, object rowIdentifier, string text)
        {
            Cell cell = CellAt(columnIdentifier, rowIdentifier);
            UITypeCellEditor editor = cell.Editor;
            object value = text;
            if (editor != null)
            {
                editor.AssociatedCell = cell;
                value = editor.EndEdit(text);
            }
            if (value != null && !(editor is CheckBoxCellEditor))
            {
                object current = cell.CellData.Content.ReadAttribute();
                if (value is string && current != null && !(current is string))
                {
                    value = System.ComponentModel.TypeDescriptor.GetConverter(current.GetType()).ConvertFromInvariantString((string)value);
                }
                cell.CellData.Content.WriteAttribute(value);
            }
            EditorEventHandler handler = editor is CheckBoxCellEditor ? ButtonClicked : (editor is ComboBoxCellEditor ? ComboItemChanged : null);
            bool sameState = editor is CheckBoxCellEditor && string.Equals(Convert.ToString(cell.CellData.Content.ReadAttribute(), System.Globalization.CultureInfo.InvariantCulture), value as string, StringComparison.OrdinalIgnoreCase);
            if (handler != null && value != null && !sameState)
            {
                handler(this, new EditorEventArgs(columnIdentifier, rowIdentifier, editor.EditorControl));
            }
            Rebuild();
            return value;
        }

        /// <summary>
        /// The user presses a cell's button: the column's UI type editor edits the cell's value (the instance of its
        /// context is the object the row shows); a value it gives other than the cell's ends the edit as typed text
        /// (EditCell). Null: the editor gave no other value (or the column has no UI type editor).
        /// </summary>
        public object OpenCellEditor(string columnIdentifier, object rowIdentifier)
        {
            Cell cell = CellAt(columnIdentifier, rowIdentifier);
            System.Drawing.Design.UITypeEditor typeEditor = cell.Editor != null ? cell.Editor.CustomUITypeEditor : null;
            object current = cell.CellData.Content.ReadAttribute();
            object value = typeEditor != null ? typeEditor.EditValue(new Siemens.Welrator.Hmi.Utah.Common.Base.HmiTypeDescriptorContext(cell.CellData.Content.ReferringObject, null), null, current) : null;
            return value == null || Equals(value, current) ? null : EditCell(columnIdentifier, rowIdentifier, Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
        }
    }
}

namespace Siemens.Automation.UI.Controls.Grid
{
    using System;

    /// <summary>A view data was asked for a key it does not hold.</summary>
    public partial class DataBindingException : Exception
    {
        public enum ReasonID { NoKey, NoData }

        public DataBindingException(string message, ReasonID reason)
            : base(message)
        {
            Reason = reason;
        }

        public ReasonID Reason { get; private set; }
    }

    /// <summary>A row identifier is in the view data already.</summary>
    public partial class DuplicateIdentifier : Exception
    {
        public enum ReasonID { SameRow, SameColumn }

        public DuplicateIdentifier(string message, ReasonID reason)
            : base(message)
        {
            Reason = reason;
        }

        public ReasonID Reason { get; private set; }
    }
}

namespace Siemens.Automation.UI.Controls.Grid
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    public enum SelectionMode { SingleCell, ContiguousCells, MultipleAreas }

    public enum StockLayout { DefaultStockLayout, DefaultStockLayoutWithSelection }

    /// <summary>A click into the default (input) row: creates a new object.</summary>
    public partial class DefaultInputRowEventArgs : EventArgs
    {
        public string ColumnIdentifier { get; set; }
    }

    public delegate void DefaultInputRowEventHandler(object sender, DefaultInputRowEventArgs args);

    public partial class SelectEventArgs
    {
        /// <summary>False refuses the selection that is being made.</summary>
        public bool ContinueSelection { get; set; }
    }

    /// <summary>The painting of a cell.</summary>
    public partial class CellPaintEventArgs : EventArgs
    {
        public CellPaintEventArgs(Graphics graphics, Rectangle bounds)
        {
            Graphics = graphics;
            Bounds = bounds;
        }

        public Graphics Graphics { get; private set; }
        public Rectangle Bounds { get; private set; }
    }

    public partial class CellPainter
    {
        /// <summary>The cell being painted.</summary>
        public Cell AssociatedCell { get; set; }

        /// <summary>The room of the cell's content.</summary>
        public Rectangle UsableRectangle { get; set; }

        /// <summary>Paints the cell's background; returns the graphics to paint the content on.</summary>
        public virtual Graphics OnPaint(object sender, CellPaintEventArgs e)
        {
            UsableRectangle = e.Bounds;
            return e.Graphics;
        }
    }

    public partial class GridColumn
    {
        public enum ColumnSortOrder { None, Ascending, Descending }
    }

    /// <summary>The columns of a grid as columns with their editors.</summary>
    public partial class ColumnCollection : IEnumerable
    {
        private readonly GridColumnCollection m_Columns;

        public ColumnCollection(GridColumnCollection columns)
        {
            m_Columns = columns;
        }

        public int Count { get { return m_Columns.Count; } }

        /// <summary>The column of that identifier (null when there is none).</summary>
        public Column this[string columnIdentifier]
        {
            get { return m_Columns[columnIdentifier] as Column; }
        }

        public IEnumerator GetEnumerator()
        {
            return m_Columns.GetEnumerator();
        }
    }

    public partial class ScrollManager
    {
        public int ScrollBarThickness { get; set; }
    }

    public partial class GridLayout
    {
        public int RowHeight { get; set; }
    }

    public partial class Selection : IEnumerable
    {
        public AreaDescription FirstSelectedAreaConsideringDefaultSelection { get { return m_Areas.FirstSelectedAreaConsideringDefaultSelection; } }

        /// <summary>The area that selects the default row (null when it is not selected).</summary>
        public AreaDescription DefaultRowSelection
        {
            get
            {
                foreach (AreaDescription area in m_Areas)
                {
                    if (area.RowIdentifiers != null && Array.IndexOf(area.RowIdentifiers, AreaDescription.DefaultRow) >= 0)
                    {
                        return area;
                    }
                }
                return null;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return m_Areas.GetEnumerator();
        }
    }

    /// <summary>The parts of a grid (body, headers).</summary>
    public partial interface IGridStructure
    {
        IGrid Body { get; }
    }

    /// <summary>Adds and removes columns.</summary>
    public partial interface IGridMatrixChange
    {
        Column AddColumn(CellPainter painter, UITypeCellEditor editor, string columnIdentifier, object parameters);
        void DeleteColumn(string columnIdentifier);
    }

    public partial interface IGrid : IGridElementAccess
    {
        SelectionManager SelectionManager { get; }
        GridLayout GridLayout { get; }
        GridAutoFillOut AutoFillOut { get; set; }
        event DefaultInputRowEventHandler DefaultInputRowClick;
    }

    public partial class Grid : IGridStructure, IGridMatrixChange
    {
        public StockLayout StockLayout { get; set; }

        ColumnCollection IGridElementAccess.Columns
        {
            get { return new ColumnCollection(Columns); }
        }
        public event DefaultInputRowEventHandler DefaultInputRowClick;

        IGrid IGridStructure.Body
        {
            get { return this; }
        }

        public void DeleteColumn(string columnIdentifier)
        {
            Columns.RemoveAll(delegate(GridColumn column) { return column.Identifier == columnIdentifier; });
        }

        /// <summary>A click into the default row (the user creates an object).</summary>
        public void ClickDefaultInputRow(string columnIdentifier)
        {
            if (DefaultInputRowClick != null)
            {
                DefaultInputRowEventArgs args = new DefaultInputRowEventArgs();
                args.ColumnIdentifier = columnIdentifier;
                DefaultInputRowClick(this, args);
            }
        }
    }
}

namespace Siemens.Automation.UI.Controls.Grid
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class AreaDescription
    {
        /// <summary>An area given by its columns, then its rows.</summary>
        public AreaDescription(string[] columnIdentifiers, object[] rowIdentifiers)
            : this(rowIdentifiers, columnIdentifiers)
        {
        }
    }

    public partial interface IGridOperation
    {
        void Create(object parameters);
    }

    /// <summary>The row header as a part of the grid (it shares the grid's rows and selection).</summary>
    public partial class GridRowHeader : IGrid
    {
        /// <summary>The grid of the header (set when the grid hands its header out).</summary>
        internal Grid Owner { get; set; }

        public Control BaseControl { get { return Owner != null ? Owner.BaseControl : null; } }
        public IViewData GridData { get { return Owner != null ? Owner.GridData : null; } set { } }
        public Grid Body { get { return Owner; } }
        public GridColumnHeader ColumnHeader { get { return Owner != null ? Owner.ColumnHeader : null; } }
        GridRowHeader IGrid.RowHeader { get { return this; } }
        public SelectionManager SelectionManager { get { return Owner != null ? Owner.SelectionManager : null; } }
        public GridLayout GridLayout { get { return Owner != null ? Owner.GridLayout : null; } }
        public GridAutoFillOut AutoFillOut { get; set; }
        ColumnCollection IGridElementAccess.Columns { get { return Owner != null ? new ColumnCollection(Owner.Columns) : null; } }
        public void Create(object parameters) { }
        public void DoOperation() { }
        public void Dispose() { }
        public Cell HitTest(Point point) { return Owner != null ? Owner.HitTest(point) : null; }
    }

    public partial class Grid
    {
        /// <summary>The row header with its grid set.</summary>
        public GridRowHeader OwnedRowHeader
        {
            get
            {
                RowHeader.Owner = this;
                return RowHeader;
            }
        }
    }
}

namespace Siemens.Automation.UI.Controls.Grid
{
    public partial class ItemHashtable
    {
        /// <summary>Adds an item of a cell's list; an item added again stays once.</summary>
        public new void Add(object key, object value)
        {
            this[key] = value;
        }
    }
}
