// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.DataBinding.UtahDependencies): not part of this product.
// The grid data of Utah objects: a row stands for a business object (its handle is the row identifier);
// a column shows a member of the object: a property, or the part of a culture of a multi-culture object
// (the handle of that part).
namespace Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.DataBinding.UtahDependencies
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.UI.Controls.Grid;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>Converts between the grid's row identifiers and the business objects.</summary>
    public static partial class ViewDataRowIdentifierHelper
    {
        public static IHmiObject ConvertToIHmiObject(object rowIdentifier)
        {
            IHmiObject hmiObject = rowIdentifier as IHmiObject;
            if (hmiObject != null)
            {
                return hmiObject;
            }
            HmiObjectHandle handle = rowIdentifier as HmiObjectHandle;
            return handle != null ? handle.GetHmiObject() : null;
        }

        public static IHmiObject ConvertToIHmiObject(object rowIdentifier, IContext context)
        {
            return ConvertToIHmiObject(rowIdentifier);
        }

        public static object ConvertToRowIdentifier(IHmiObject hmiObject)
        {
            return hmiObject != null ? hmiObject.Handle : null;
        }
    }

    /// <summary>A column of the grid data: its identifier and the member it shows.</summary>
    public partial class HmiObjectColumn
    {
        public HmiObjectColumn(string identifier, string propertyName)
        {
            Identifier = identifier;
            PropertyName = propertyName;
        }

        public string Identifier { get; private set; }
        public string PropertyName { get; private set; }
    }

    /// <summary>Asks for a new object for the default row.</summary>
    public partial class HmiObjectViewDataCreateEventArgs : EventArgs
    {
        public IHmiObject NewObject { get; set; }
    }

    /// <summary>A cache of cell descriptions.</summary>
    public partial interface ICellDescriptionCache
    {
    }

    /// <summary>A cell description that a view data keeps under a key.</summary>
    public partial class CellDescriptionWithCacheSupport : CellDescription
    {
        public CellDescriptionWithCacheSupport(ObjectAttribute content, ItemHashtable itemHash, ICellDescriptionCache cache, string cacheKey)
            : base(content, itemHash)
        {
            CacheKey = cacheKey;
        }

        public string CacheKey { get; private set; }
    }

    /// <summary>The cell description of a business object's member; its restriction comes from GetCellRestrictions.</summary>
    public partial class HmiObjectCellDescription : CellDescriptionWithCacheSupport
    {
        public HmiObjectCellDescription(ObjectAttribute content, ItemHashtable itemHash, object editor, ICellDescriptionCache cache, string cacheKey)
            : base(content, itemHash, cache, cacheKey)
        {
            CellRestriction = GetCellRestrictions(content);
        }

        protected virtual CellRestrictions GetCellRestrictions(ObjectAttribute content)
        {
            return CellRestrictions.EditAllowed;
        }
    }

    /// <summary>The grid data of the business objects of a collection.</summary>
    public partial class HmiObjectViewData : ViewData, ICellDescriptionCache
    {
        private readonly HmiObjectColumn[] m_HmiColumns;
        private readonly Dictionary<string, CellDescriptionWithCacheSupport> m_Cache = new Dictionary<string, CellDescriptionWithCacheSupport>();
        private IHmiObjectCollection m_Collection;

        public HmiObjectViewData(IHmiObjectCollection collection, HmiObjectColumn[] columns)
        {
            m_HmiColumns = columns ?? new HmiObjectColumn[0];
            foreach (HmiObjectColumn column in m_HmiColumns)
            {
                AddColumn(column.Identifier, column.PropertyName, null, 0);
            }
            Load(collection);
        }

        /// <summary>The manager of the objects.</summary>
        public IHmiObjects Manager { get; private set; }

        public IContext Context
        {
            get { return Manager != null ? Manager.Context : null; }
        }

        /// <summary>The parent of the objects (new objects are created under it).</summary>
        public HmiObjectHandle Parent { get; set; }

        public string[] ColumnIdentifiers
        {
            get
            {
                string[] identifiers = new string[m_HmiColumns.Length];
                for (int i = 0; i < identifiers.Length; i++)
                {
                    identifiers[i] = m_HmiColumns[i].Identifier;
                }
                return identifiers;
            }
        }

        /// <summary>Reads the rows again: the manager's objects below the parent (else the objects of the collection given).</summary>
        public void Refresh()
        {
            if (Manager != null && !HmiObjectHandle.IsNullOrEmpty(Parent))
            {
                Load(Manager.GetHmiObjectCollection(new MemberSelector(new IMemberSelectorFilter[] { new ParentFilter(Parent) }, null)));
            }
            else
            {
                Load(m_Collection);
            }
        }

        private void Load(IHmiObjectCollection collection)
        {
            m_Collection = collection;
            DeleteRows(RowIdentOrder.ToArray());
            m_Cache.Clear();
            if (collection == null)
            {
                return;
            }
            foreach (IHmiObject hmiObject in collection)
            {
                if (Manager == null)
                {
                    Manager = hmiObject.Manager;
                }
                object row = ViewDataRowIdentifierHelper.ConvertToRowIdentifier(hmiObject);
                InsertRow(AreaDescription.BottomRow, true, row, null);
                ((ArrayList)RowCellAssoc[row]).Add(hmiObject);
            }
        }

        /// <summary>The member of the column.</summary>
        public string GetPropertyName(string columnIdentifier)
        {
            foreach (HmiObjectColumn column in m_HmiColumns)
            {
                if (column.Identifier == columnIdentifier)
                {
                    return column.PropertyName;
                }
            }
            return columnIdentifier;
        }

        /// <summary>The content of a cell: the member of the object.</summary>
        public virtual ObjectAttribute ObjectAttributeFactory(object refferedObject, string member)
        {
            return new ObjectAttribute(refferedObject, member);
        }

        protected virtual CellDescriptionWithCacheSupport GetCellDescription(string colIdent, object rowIdent, string cacheKey)
        {
            IHmiObject hmiObject = ViewDataRowIdentifierHelper.ConvertToIHmiObject(rowIdent);
            return hmiObject == null ? null : new HmiObjectCellDescription(ObjectAttributeFactory(hmiObject, GetPropertyName(colIdent)), null, null, this, cacheKey);
        }

        public override CellDescription CellDescriptionFactory(ObjectAttribute objAttribute, ItemHashtable itemHash, string colIdent, object rowIdent)
        {
            string key = colIdent + "|" + Convert.ToString(rowIdent, CultureInfo.InvariantCulture);
            CellDescriptionWithCacheSupport description;
            if (!m_Cache.TryGetValue(key, out description))
            {
                description = GetCellDescription(colIdent, rowIdent, key);
                m_Cache[key] = description;
            }
            return (CellDescription)description ?? new CellDescription(objAttribute, itemHash);
        }

        /// <summary>The objects that the property view shows for a selection of the grid.</summary>
        public virtual ICollection GetDeviceProxies(Selection gridSelection)
        {
            ArrayList objects = new ArrayList();
            foreach (AreaDescription area in gridSelection)
            {
                foreach (object row in area.RowIdentifiers)
                {
                    IHmiObject hmiObject = ViewDataRowIdentifierHelper.ConvertToIHmiObject(row);
                    if (hmiObject != null)
                    {
                        objects.Add(hmiObject);
                    }
                }
            }
            return objects;
        }

        /// <summary>Creates the object of the default row: the handler gives it in NewObject.</summary>
        protected virtual void OnCreate(HmiObjectViewDataCreateEventArgs args)
        {
            Refresh();
        }

        /// <summary>The user fills in the default row: a new object is created and shown.</summary>
        public IHmiObject CreateObject()
        {
            HmiObjectViewDataCreateEventArgs args = new HmiObjectViewDataCreateEventArgs();
            OnCreate(args);
            return args.NewObject;
        }

        internal override object ReadCell(string columnIdentifier, object rowIdentifier)
        {
            IHmiObject hmiObject = ViewDataRowIdentifierHelper.ConvertToIHmiObject(rowIdentifier);
            if (hmiObject == null)
            {
                return null;
            }
            return ObjectAttributeFactory(hmiObject, GetPropertyName(columnIdentifier)).ReadAttribute();
        }

        internal override void WriteCell(string columnIdentifier, object rowIdentifier, object value)
        {
            IHmiObject hmiObject = ViewDataRowIdentifierHelper.ConvertToIHmiObject(rowIdentifier);
            if (hmiObject != null)
            {
                ObjectAttributeFactory(hmiObject, GetPropertyName(columnIdentifier)).WriteAttribute(value);
            }
        }
    }
}

namespace Siemens.Automation.UI.Controls.Grid
{
    using System.ComponentModel;
    using System.Globalization;
    using Siemens.Automation.ObjectFrame;

    public partial class ObjectAttribute
    {
        /// <summary>The member of the object that the cell shows.</summary>
        public ObjectAttribute(object referringObject, string member)
            : this(referringObject)
        {
            Member = member;
        }

        public string Member { get; private set; }

        /// <summary>
        /// The member's value: the object's property of that name; for a culture name on an object of a
        /// multi-culture core object, the handle of the culture's part.
        /// </summary>
        public object ReadAttribute()
        {
            if (ReferringObject == null || Member == null)
            {
                return ReferringObject;
            }
            PropertyDescriptor property = TypeDescriptor.GetProperties(ReferringObject)[Member];
            if (property != null)
            {
                return property.GetValue(ReferringObject);
            }
            Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject = ReferringObject as Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject;
            ICoreMultiCultureObject multiCulture = hmiObject != null ? hmiObject.CoreObject as ICoreMultiCultureObject : null;
            if (multiCulture != null)
            {
                try
                {
                    ICoreObject part = multiCulture[CultureInfo.GetCultureInfo(Member)];
                    return part != null ? new Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle(part) : null;
                }
                catch (System.ArgumentException)
                {
                    return null;
                }
            }
            return null;
        }

        public void WriteAttribute(object value)
        {
            PropertyDescriptor property = ReferringObject == null || Member == null ? null : TypeDescriptor.GetProperties(ReferringObject)[Member];
            if (property != null && !property.IsReadOnly)
            {
                property.SetValue(ReferringObject, value);
            }
        }
    }
}
