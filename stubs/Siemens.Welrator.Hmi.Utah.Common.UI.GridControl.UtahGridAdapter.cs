// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.UtahGridAdapter): not part of this product.
// The adapter that sets up a grid of Utah objects from column descriptions, and the copy, paste and
// drag-and-drop support of such a grid (plain: the derived support decides; the base refuses).
namespace Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.UtahGridAdapter
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Windows.Forms;
    using Siemens.Automation.Basics;
    using Siemens.Automation.CommonServices.ClipboardService;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.UI.Controls.Grid;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>How a column of a Utah grid is shown.</summary>
    public partial class ColumnDescription
    {
        public ColumnDescription(string identifier, int width, bool visible)
        {
            Identifier = identifier;
            Width = width;
            Visible = visible;
        }

        public string Identifier { get; private set; }
        public int Width { get; set; }
        public bool Visible { get; set; }
        public bool Sortable { get; set; }
        public bool Hidable { get; set; }
        public bool LeftPinned { get; set; }
        public GridColumn.ColumnSortOrder SortOrder { get; set; }
        public CellPainter CellPainter { get; set; }
        public UITypeCellEditor CellEditor { get; set; }
    }

    /// <summary>Sets up a grid of Utah objects: a column per description.</summary>
    public partial class UtahGridAdapter
    {
        public enum ContextMenuModes { Default, None }

        public partial class ColumnDescriptionCreatedEventArgs : EventArgs
        {
            public ColumnDescriptionCreatedEventArgs(ColumnDescription columnDescription)
            {
                ColumnDescription = columnDescription;
            }

            public ColumnDescription ColumnDescription { get; private set; }
        }

        private readonly IList<ColumnDescription> m_Columns;

        public UtahGridAdapter(IContext context, IList<ColumnDescription> columns, string viewId)
        {
            Context = context;
            m_Columns = columns ?? new List<ColumnDescription>();
            ViewId = viewId;
        }

        public IContext Context { get; private set; }
        public string ViewId { get; private set; }
        public bool DeviceDependent { get; set; }
        public bool DeviceCheckDisabled { get; set; }
        public bool ShowDefaultInputRow { get; set; }
        public bool Sortable { get; set; }
        public bool Persistency { get; set; }
        public bool MarkLockedColumns { get; set; }
        public ContextMenuModes RowHeaderContextMenuMode { get; set; }
        public ContextMenuModes BodyContextMenuMode { get; set; }
        public ContextMenuModes ColumnHeaderContextMenuMode { get; set; }
        public CopyPasteDragDropSupport Support { get; private set; }

        public event EventHandler<ColumnDescriptionCreatedEventArgs> ColumnDescriptionCreatedEvent;

        /// <summary>Adds the described columns to the grid.</summary>
        public void Setup(Grid grid)
        {
            foreach (ColumnDescription description in m_Columns)
            {
                if (ColumnDescriptionCreatedEvent != null)
                {
                    ColumnDescriptionCreatedEvent(this, new ColumnDescriptionCreatedEventArgs(description));
                }
                Column column = grid.AddColumn(description.CellPainter ?? new StringCellPainter(), description.CellEditor, description.Identifier, null);
                column.Width = description.Width;
            }
        }

        public void DoGridPostSetup(CopyPasteDragDropSupport support)
        {
            Support = support;
        }
    }

    [Flags]
    public enum ReproductionModes
    {
        Invalid = 0,
        Copy = 1,
        Move = 2,
        InsertAfterUndo = 4,
    }

    /// <summary>Fills out the cells of a column from a source area.</summary>
    public delegate void AutofilloutPlugin(IGrid grid, AreaDescription sourceArea, AreaDescription targetArea);

    /// <summary>The arguments of a drop with the undo text of the change.</summary>
    public partial class DragDropArgs : DragEventArgs
    {
        public DragDropArgs(IDataObject data, int keyState, int x, int y, DragDropEffects allowedEffect, DragDropEffects effect)
            : base(data, keyState, x, y, allowedEffect, effect)
        {
        }

        public MultiLanguageString SimpleDescription { get; set; }
    }

    /// <summary>Copy, paste, delete and drag and drop in a grid of Utah objects.</summary>
    public partial class CopyPasteDragDropSupport
    {
        private readonly Dictionary<string, AutofilloutPlugin> m_AutofilloutColumnPlugins = new Dictionary<string, AutofilloutPlugin>();
        private readonly List<string> m_ColumnsRepresentingObject = new List<string>();

        public CopyPasteDragDropSupport(IGrid body, IGrid rowHeader, IHmiObjects manager, IContext context, HmiObjectHandle parent)
        {
            Body = body;
            RowHeader = rowHeader;
            Manager = manager;
            Context = context;
            Parent = parent;
            m_ColumnsRepresentingObject.Add("Icon");
            m_ColumnsRepresentingObject.Add("Name");
        }

        public IGrid Body { get; private set; }
        public IGrid RowHeader { get; private set; }
        public IHmiObjects Manager { get; private set; }
        public IContext Context { get; private set; }
        public HmiObjectHandle Parent { get; private set; }
        public IDictionary<string, AutofilloutPlugin> AutofilloutColumnPlugins { get { return m_AutofilloutColumnPlugins; } }
        public IList<string> ColumnsRepresentingObject { get { return m_ColumnsRepresentingObject; } }
        protected Selection TargetSelection { get; set; }
        protected IGrid TargetGrid { get; set; }

        /// <summary>The clipboard.</summary>
        protected IClipboardService FormatterService
        {
            get { return Context != null ? Context.LoadDlc("Siemens.Automation.CommonServices.ClipboardService.Clipboard") as IClipboardService : null; }
        }

        public virtual bool DoEditDelete(object sender, IGrid grid, Selection targetSelection, CommandArgs commandArgs)
        {
            return false;
        }

        public virtual bool DoEditPaste(object sender, IGrid grid, Selection targetSelection, CommandArgs args)
        {
            return false;
        }

        protected virtual ReproductionModes CanDrop(IGrid grid, DragEventArgs args)
        {
            return ReproductionModes.Invalid;
        }

        protected virtual ReproductionModes CanPaste(IGrid grid, Selection targetSelection, CommandArgs args)
        {
            return ReproductionModes.Invalid;
        }

        protected virtual void GridDragDrop(object sender, DragEventArgs args)
        {
        }

        protected virtual bool CanDropTextInBodyDefaultInputRowCell(IGrid grid, string columnIdent, DragEventArgs args)
        {
            return false;
        }

        protected virtual bool CanDropTextInBodyCell(IGrid grid, string columnIdent, object rowIdent, DragEventArgs args)
        {
            return false;
        }

        protected virtual bool CanPasteTextInBodyDefaultInputRowCell(IGrid grid, string columnIdent, CommandArgs args)
        {
            return false;
        }

        protected virtual bool CanPasteTextInBodyCell(IGrid grid, string columnIdent, object rowIdent, CommandArgs args)
        {
            return false;
        }

        protected virtual void DoAutofilloutNameColumn(IGrid grid, AreaDescription sourceArea, AreaDescription targetArea)
        {
        }

        protected virtual IDataObject CreateDataObjectForCell(IDataObject dataObject, IGrid grid, AreaDescription cellArea, CommandArgs args)
        {
            return dataObject;
        }

        /// <summary>The command is for whole rows (sent from the row header).</summary>
        protected bool IsCommandForRowArea(object sender, CommandArgs commandArgs)
        {
            return sender == RowHeader;
        }

        /// <summary>The command is for one cell of the body.</summary>
        protected bool IsCommandForCellArea(object sender, CommandArgs commandArgs)
        {
            return sender == Body && TargetSelection != null && TargetSelection.Count == 1 && TargetSelection[0].RowIdentifiers.Length == 1 && TargetSelection[0].ColumnIdentifiers.Length == 1;
        }

        /// <summary>The command is for several cells of the body.</summary>
        protected bool IsCommandForMultiArea(object sender, CommandArgs commandArgs)
        {
            return sender == Body && TargetSelection != null && !IsCommandForCellArea(sender, commandArgs);
        }

        protected object CheckForDefaultRowForPaste(object rowIdentifier)
        {
            return rowIdentifier;
        }

        /// <summary>The object of the area's row.</summary>
        protected object GetReferringObject(IGrid grid, AreaDescription area)
        {
            return area.RowIdentifiers.Length > 0 ? Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.DataBinding.UtahDependencies.ViewDataRowIdentifierHelper.ConvertToIHmiObject(area.RowIdentifiers[0]) : null;
        }

        /// <summary>The property of the area's column (for a column named after a culture, the object's part of that culture).</summary>
        protected PropertyDescriptor GetPropertyDescriptor(IGrid grid, AreaDescription area)
        {
            object referringObject = GetReferringObject(grid, area);
            return referringObject == null ? null : TypeDescriptor.GetProperties(referringObject)[area.ColumnIdentifiers[0]] ?? CulturePartDescriptor.Of(referringObject as IHmiObject, area.ColumnIdentifiers[0]);
        }

        protected IDataObject GetDataObjectFromCommandArgs(CommandArgs args)
        {
            object[] arguments = args != null ? args.Arguments as object[] : null;
            return arguments != null && arguments.Length > 0 ? arguments[0] as IDataObject : null;
        }

        protected CommandArgs PrepareCommandArgsWithDataObject(IDataObject dataObject, CommandArgs args)
        {
            CommandArgs prepared = new CommandArgs(args != null ? args.CommandID : "Edit.Paste");
            prepared.Arguments = new object[] { dataObject };
            return prepared;
        }

        protected bool RowIdentifierInSelection(object rowIdentifier, Selection selection)
        {
            foreach (AreaDescription area in selection)
            {
                if (Array.IndexOf(area.RowIdentifiers, rowIdentifier) >= 0)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>The user pastes into the selection of a grid part.</summary>
        public bool Paste(IGrid grid, Selection targetSelection, IDataObject dataObject)
        {
            CommandArgs args = new CommandArgs("Edit.Paste");
            args.Arguments = new object[] { dataObject };
            return DoEditPaste(grid, grid, targetSelection, args);
        }

        /// <summary>The user deletes the selection of a grid part.</summary>
        public bool Delete(IGrid grid, Selection targetSelection)
        {
            return DoEditDelete(grid, grid, targetSelection, new CommandArgs("Edit.Delete"));
        }
    }

    /// <summary>The part of a culture of a multi-culture object (the child named after the culture): its value is the part's handle; resetting it deletes the part.</summary>
    internal sealed class CulturePartDescriptor : PropertyDescriptor
    {
        private readonly ICoreObject m_Part;

        private CulturePartDescriptor(string culture, ICoreObject part)
            : base(culture, null)
        {
            m_Part = part;
        }

        /// <summary>The descriptor of the object's part of that culture (null when the object has none or the name is no culture).</summary>
        public static PropertyDescriptor Of(IHmiObject hmiObject, string culture)
        {
            ICoreMultiCultureObject multiCulture = hmiObject != null ? hmiObject.CoreObject as ICoreMultiCultureObject : null;
            try
            {
                ICoreObject part = multiCulture != null ? multiCulture[System.Globalization.CultureInfo.GetCultureInfo(culture)] : null;
                return part != null ? new CulturePartDescriptor(culture, part) : null;
            }
            catch (ArgumentException)
            {
                return null;
            }
        }

        public override Type ComponentType { get { return typeof(IHmiObject); } }
        public override bool IsReadOnly { get { return true; } }
        public override Type PropertyType { get { return typeof(HmiObjectHandle); } }
        public override bool CanResetValue(object component) { return true; }
        public override object GetValue(object component) { return new HmiObjectHandle(m_Part); }
        public override void ResetValue(object component) { m_Part.Delete(); }
        public override void SetValue(object component, object value) { throw new NotSupportedException(); }
        public override bool ShouldSerializeValue(object component) { return true; }
    }
}
