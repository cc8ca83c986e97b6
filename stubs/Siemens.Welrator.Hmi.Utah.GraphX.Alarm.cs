// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.GraphX): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.GraphX
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    using Siemens.Welrator.Hmi.Utah.Common.Base;

    [Flags]
    public enum TabObjectType
    {
        None = 0,
        Resize = 1,
        Scale = 2,
        AddAndRemoveNamesForEOM = 4
    }

    /// <summary>What changes when a screen item is adapted to another device.</summary>
    public partial class AdaptionParameter
    {
        public AdaptionParameter(System.Drawing.SizeF oldDeviceSize, System.Drawing.SizeF newDeviceSize)
        {
            OldDeviceSize = oldDeviceSize;
            NewDeviceSize = newDeviceSize;
        }

        public System.Drawing.SizeF OldDeviceSize { get; private set; }
        public System.Drawing.SizeF NewDeviceSize { get; private set; }
        public ObjectsAlignment Alignment { get; set; }
        public AdaptionMode AdaptionMode { get; set; }
        public bool DisableFitToContentsForTexts { get; set; }

        /// <summary>The rectangle scaled from the old device size to the new one (when the mode scales).</summary>
        public System.Drawing.RectangleF CalcAdaptedRect(System.Drawing.RectangleF rect)
        {
            if (AdaptionMode != AdaptionMode.Scale || OldDeviceSize.Width <= 0 || OldDeviceSize.Height <= 0)
            {
                return rect;
            }
            float x = NewDeviceSize.Width / OldDeviceSize.Width;
            float y = NewDeviceSize.Height / OldDeviceSize.Height;
            return new System.Drawing.RectangleF(rect.X * x, rect.Y * y, rect.Width * x, rect.Height * y);
        }
    }

    /// <summary>A screen of the HMI device.</summary>
    public partial class HmiScreen : HmiObject
    {
        public int Width { get { return Convert.ToInt32(CoreObject.GetAttributeValue("Width") ?? 0, CultureInfo.InvariantCulture); } }
        public int Height { get { return Convert.ToInt32(CoreObject.GetAttributeValue("Height") ?? 0, CultureInfo.InvariantCulture); } }

        /// <summary>Raised when the screen's size changes.</summary>
        public event EventHandler HmiScreenScreenSizeChanged;

        protected override void DoObjectChanged(Siemens.Automation.ObjectFrame.ICoreObject changedObject, Siemens.Automation.ObjectFrame.Events.ObjectChangedEventArgs[] eventArgs)
        {
            foreach (Siemens.Automation.ObjectFrame.Events.ObjectChangedEventArgs args in eventArgs)
            {
                if ((args.Attribute == "Width" || args.Attribute == "Height") && HmiScreenScreenSizeChanged != null)
                {
                    HmiScreenScreenSizeChanged(this, EventArgs.Empty);
                }
            }
        }
    }

    /// <summary>An item of a screen (a business object with its screen-item properties, kept as attributes of its core object).</summary>
    public abstract partial class HmiScreenItem : HmiObject
    {
        public virtual int Left { get { return GetInt("Left"); } set { SetScreenItemProperty("Left", value); } }
        public virtual int Top { get { return GetInt("Top"); } set { SetScreenItemProperty("Top", value); } }
        public virtual int Width { get { return GetInt("Width"); } set { SetScreenItemProperty("Width", value); } }
        public virtual int Height { get { return GetInt("Height"); } set { SetScreenItemProperty("Height", value); } }
        public virtual System.Drawing.Point Location { get { return new System.Drawing.Point(Left, Top); } set { Left = value.X; Top = value.Y; } }
        public virtual TabObjectType AllowedActions { get { return TabObjectType.None; } }
        public virtual bool ShouldSuspendEventsOnDeviceChange { get { return false; } }

        private int GetInt(string name)
        {
            object value = GetScreenItemProperty(name, false);
            return value == null ? 0 : Convert.ToInt32(value, CultureInfo.InvariantCulture);
        }

        /// <summary>A property of the screen item: the attribute of that name of its core object.</summary>
        protected virtual object GetScreenItemProperty(string propertyName, bool ex)
        {
            return CoreObject != null ? CoreObject.GetAttributeValue(propertyName) : null;
        }

        protected virtual void SetScreenItemProperty(string propertyName, object value)
        {
            if (CoreObject != null)
            {
                CoreObject.SetAttributeValue(propertyName, value);
            }
        }

        protected virtual bool IPropertyTableContains(object key)
        {
            return CoreObject != null && CoreObject.GetAttributeValue(Convert.ToString(key, CultureInfo.InvariantCulture)) != null;
        }

        public virtual void CheckFontListWhenObjectIsMoved()
        {
        }

        public virtual void UpdateOnDeviceChange(AdaptionParameter parameter)
        {
            DoAfterUpdateOnDeviceChange(parameter);
        }

        protected virtual void DoAfterUpdateOnDeviceChange(AdaptionParameter parameter)
        {
        }

        public virtual void DoAddAndRemoveNamesForEOM(List<string> names)
        {
        }

        protected virtual void DoInitializeForCreateEOM(Siemens.Automation.ObjectFrame.IInitializeParams initParams)
        {
        }

        public virtual IBusinessLogicManagedObject DoCreateBLMO(short blmoTypeId, object parent, int optionalIndex, string optionalString)
        {
            return null;
        }

        protected virtual short DoGetLastBlmoTypeId()
        {
            return 0;
        }

        public virtual IList<string> ScriptParameters(string propertyName, string eventName, Siemens.Welrator.Hmi.Utah.Scripting.ScriptLanguages scriptLanguage)
        {
            return new List<string>();
        }

        public virtual string ObjectType(string propertyName, string eventName)
        {
            return GetType().FullName;
        }

        public virtual int[] GetAvailableTagTypes(string propertyName)
        {
            return new int[0];
        }

        public virtual Siemens.Welrator.Hmi.Utah.Tag.IDataTypeGroup GetAvailableTagTypeGroup(string propertyName)
        {
            return null;
        }
    }

    /// <summary>A screen item that is shown by an ActiveX control at runtime.</summary>
    public abstract partial class HmiActiveXScreenItem : HmiScreenItem
    {
        protected HmiActiveXScreenItem()
        {
        }

        protected HmiActiveXScreenItem(Siemens.Automation.ObjectFrame.ICoreObject coreObject)
            : base(coreObject)
        {
        }
    }
}

namespace Siemens.Welrator.Hmi.Utah.GraphX
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Globalization;
    using Siemens.Automation.Basics.Browsing;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>How objects are aligned when a screen is adapted to another device.</summary>
    public enum ObjectsAlignment
    {
        None = 0,
        Left = 1,
        Center = 2,
        Right = 3
    }

    /// <summary>How a screen is adapted to another device.</summary>
    public enum AdaptionMode
    {
        None = 0,
        Scale = 1,
        FitToSize = 2
    }

    /// <summary>How rows of a table can be selected.</summary>
    public enum SelectionMode
    {
        None = 0,
        Single = 1,
        Multiple = 2
    }

    /// <summary>What a selection of a table selects.</summary>
    public enum SelectionType
    {
        None = 0,
        Row = 1,
        Cell = 2
    }


    public abstract partial class HmiScreenItem : IPropertyTable
    {
        protected HmiScreenItem()
        {
        }

        protected HmiScreenItem(ICoreObject coreObject)
        {
        }

        /// <summary>A property of the screen item by name (see IPropertyTable).</summary>
        public object this[string propertyName]
        {
            get { return ((IPropertyTable)this)[propertyName]; }
            set { ((IPropertyTable)this)[propertyName] = value; }
        }

        protected void SetScreenItemProperty<T>(string propertyName, T value)
        {
            SetScreenItemProperty(propertyName, (object)value);
        }

        /// <summary>Tells the runtime control (OCX) that a property changed: the stand-in has no control, nothing to do.</summary>
        public void ForceOcxStateUpdate(string propertyName)
        {
        }

        /// <summary>The screen (or report section) the item is on: its parent.</summary>
        public HmiObjectHandle Container
        {
            get { return Parent; }
        }

        /// <summary>True when the screen item is not bound to a device type (edited for any device).</summary>
        public bool IsAnyDevice
        {
            get { return Device == null; }
        }

        public virtual Size Size
        {
            get { return new Size(Width, Height); }
            set { Width = value.Width; Height = value.Height; }
        }

        /// <summary>A property by name: the attribute of that name, converted to the type of the business object's property of that name.</summary>
        object IPropertyTable.this[object key]
        {
            get
            {
                string name = Convert.ToString(key, CultureInfo.InvariantCulture);
                object value = GetScreenItemProperty(name, false);
                System.Reflection.PropertyInfo property = GetType().GetProperty(name);
                return property != null && value is string ? CoreTypes.Convert(value, property.PropertyType) : ScreenItemElement.ToPropertyValue(name, value);
            }
            set
            {
                SetScreenItemProperty(Convert.ToString(key, CultureInfo.InvariantCulture), value);
            }
        }

        bool IPropertyTable.Contains(object key)
        {
            return IPropertyTableContains(key);
        }

        /// <summary>The maximum length of a text property: the attribute "&lt;property&gt;.MaxLength" (0: no limit).</summary>
        protected int GetMaxTextLength(string propertyName, HmiObjectHandle text)
        {
            object max = CoreObject != null ? CoreObject.GetAttributeValue(propertyName + ".MaxLength") : null;
            return max == null ? 0 : Convert.ToInt32(max, CultureInfo.InvariantCulture);
        }

        /// <summary>Checks that the font of a font property is one the device has (the stand-in knows all fonts).</summary>
        protected void CheckFontList(string propertyName)
        {
        }

        /// <summary>The property adapter of a property of the screen item.</summary>
        protected virtual IPropertyAdapter DoGetExtendedPropertyAdapter(string propertyName)
        {
            return new ScreenItemPropertyAdapter(this, propertyName);
        }

        /// <summary>Creates the text object of a text property: through the text manager of the context (a manager that has CreateHmiText).</summary>
        protected object CreateHmiText(string propertyName, string defaultText, string textCategory, bool setAsProperty)
        {
            if (Context == null)
            {
                return null;
            }
            foreach (HmiObjectManager manager in ((HmiContext)Context).Managers)
            {
                System.Reflection.MethodInfo create = manager.GetType().GetMethod("CreateHmiText", new[] { typeof(HmiObjectHandle), typeof(string), typeof(string), typeof(string) });
                if (create != null)
                {
                    object text = create.Invoke(manager, new object[] { Handle, propertyName, defaultText, textCategory });
                    if (setAsProperty && text is IHmiObject)
                    {
                        SetScreenItemProperty(propertyName, ((IHmiObject)text).Handle);
                    }
                    return text;
                }
            }
            return null;
        }

        /// <summary>The font object of a font relation: the objects of the relation of that name.</summary>
        protected IBrowsableCollection GetRelatedFontObject(string relationName, BrowsableCollectionBehavior collectionBehavior)
        {
            BrowsableCollection fonts = new BrowsableCollection(collectionBehavior);
            if (CoreObject != null)
            {
                foreach (object font in CoreObject.GetLinkedObjects(relationName))
                {
                    fonts.Add((IBrowsable)font);
                }
            }
            return fonts;
        }

        /// <summary>An expando attribute of the screen item (an attribute of its core object).</summary>
        protected void SetHmiScreenItemExpandoAttribute(string propertyName, object value)
        {
            CoreObject.SetAttributeValue(propertyName, value);
        }

        /// <summary>An object the screen item refers to by an expando relation name.</summary>
        protected object GetHmiScreenItemExpandoReferencesAttribute(string relationName)
        {
            return CoreObject != null ? CoreObject.GetLinkedObject(relationName) : null;
        }

        protected void SetHmiScreenItemExpandoReferencesAttribute(string relationName, ICoreObject target)
        {
            IList<ICoreObject> targets = CoreObject.GetRelation(relationName);
            targets.Clear();
            if (target != null)
            {
                targets.Add(target);
            }
        }

        /// <summary>The objects the screen item links to (relation "LinkedObjects"), by their handle.</summary>
        protected ISimpleDictionary GetHmiScreenItemLinkedObjectHandles()
        {
            return new LinkedObjectHandles(CoreObject, "LinkedObjects");
        }

        /// <summary>The links of a relation of a core object seen as a dictionary of handles.</summary>
        private sealed class LinkedObjectHandles : ISimpleDictionary
        {
            private readonly ICoreObject m_Owner;
            private readonly string m_Relation;

            public LinkedObjectHandles(ICoreObject owner, string relation)
            {
                m_Owner = owner;
                m_Relation = relation;
            }

            public void Add(object key, object value)
            {
                HmiObjectHandle handle = value as HmiObjectHandle ?? key as HmiObjectHandle;
                if (handle != null && handle.CoreObject != null)
                {
                    m_Owner.AddLink(m_Relation, handle.CoreObject);
                }
            }

            public void Remove(object key)
            {
                HmiObjectHandle handle = key as HmiObjectHandle;
                if (handle != null && handle.CoreObject != null)
                {
                    m_Owner.RemoveLink(m_Relation, handle.CoreObject);
                }
            }

            public ICollection Keys { get { return Values; } }

            public ICollection Values
            {
                get
                {
                    ArrayList handles = new ArrayList();
                    foreach (ICoreObject target in m_Owner.GetRelation(m_Relation))
                    {
                        handles.Add(new HmiObjectHandle(target));
                    }
                    return handles;
                }
            }
        }

        /// <summary>One property of a screen item for the property grid.</summary>
        private sealed class ScreenItemPropertyAdapter : IPropertyAdapter
        {
            private readonly HmiScreenItem m_Item;
            private readonly string m_Name;

            public ScreenItemPropertyAdapter(HmiScreenItem item, string name)
            {
                m_Item = item;
                m_Name = name;
            }

            public string PropertyName { get { return m_Name; } }
            public object PropertyOwner { get { return m_Item; } }
            public bool ReadOnly { get { return false; } }
            public bool Browsable { get { return true; } }
            public bool Enable { get { return true; } }
            public System.ComponentModel.TypeConverter TypeConverter { get { return null; } }
            public object TypeEditor { get { return null; } }

            public object PropertyValue
            {
                get { return ((IPropertyTable)m_Item)[m_Name]; }
                set { SetValueWithoutCommand(value); }
            }

            public void SetValueWithoutCommand(object value)
            {
                ((IPropertyTable)m_Item)[m_Name] = value;
            }

            public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
            {
                add { }
                remove { }
            }
        }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    /// <summary>The properties of a business object by name.</summary>
    public partial interface IPropertyTable
    {
        object this[object key] { get; set; }
        bool Contains(object key);
    }
}

namespace Siemens.Welrator.Hmi.Utah.GraphX
{
    /// <summary>The names of the instance properties of screen items (relations and properties of the screen-item element).</summary>
    public static partial class InstanceProperties
    {
        public const string RelationalNamepace = "Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.";
        public const string Font = "Font";
        public const string VisibleColumns = "VisibleColumns";
        public const string AlarmClasses = "AlarmClasses";
        public const string AlarmClassesLink = "AlarmClassesLink";
    }
}

namespace Siemens.Welrator.Hmi.Utah.GraphX
{
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>The manager of the screens.</summary>
    public abstract partial class ScreenManager : HmiObjectManager
    {
        protected ScreenManager()
            : base(typeof(HmiScreen))
        {
        }

        /// <summary>The property adapter of a screen item's property (for the undo of a change made in the screen's object model).</summary>
        public IPropertyAdapter GetPropertyAdapterForEOM(IHmiObject container, object screenItem, string propertyName)
        {
            HmiScreenItem item = screenItem as HmiScreenItem;
            return item != null ? item.GetPropertyAdapter(propertyName) : null;
        }
    }

    public abstract partial class HmiScreenItem
    {
        internal IPropertyAdapter GetPropertyAdapter(string propertyName)
        {
            return DoGetExtendedPropertyAdapter(propertyName);
        }
    }
}
