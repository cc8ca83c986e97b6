// Stand-in for the engineering platform (Utah HMI object framework, Common.Base): not part of this product.
// The business-object framework: HmiObject (a business object over a core object, reading and writing its
// attributes), HmiObjectManager (creates the business object of a core object), handles, member selectors,
// the property-grid attributes and the type converter bases.
namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.Browsing;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Events;
    using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;

    [Flags]
    public enum AffectedCategories
    {
        None = 0,
        SimpleProperty = 1 << 0,
        AlarmText = 1 << 1,
        Attributes = 1 << 2,
        DeleteContext = 1 << 3,
        MBrowsable = 1 << 4,
        MValidity = 1 << 5,
        ObjectValue = 1 << 6,
        PropertyChange = 1 << 7,
        ScreenItem = 1 << 8,
        Settings = 1 << 9
    }

    [Flags]
    public enum ValidationScenario
    {
        None = 0,
        Begin = 1 << 0,
        CoreFail = 1 << 1,
        Creation = 1 << 2,
        DesignTime = 1 << 3,
        Finish = 1 << 4,
        ForceValidation = 1 << 5,
        PassingInvalidReasonRequired = 1 << 6,
        StructureAssignment = 1 << 7,
        UiLogicValueSetting = 1 << 8,
        ValueChange = 1 << 9,
        // the field dialogs of 004 validate while the user types
        Typing = 1 << 10
    }

    [Flags]
    public enum ValidationStyle
    {
        None = 0,
        Always = 1 << 0,
        Attribute = 1 << 1,
        BitNumberRelevant = 1 << 2,
        Delayed = 1 << 3,
        GraphicalAndTextual = 1 << 4,
        Immediate = 1 << 5,
        Own = 1 << 6,
        Partner = 1 << 7,
        Referenced = 1 << 8,
        ValidateLocalObject = 1 << 9,
        ValidateObject = 1 << 10,
        // added for 003_Device (the validation styles its device proxies name; past bit 30 the styles share bits)
        Advanced = 1 << 11,
        CheckStartsWith = 1 << 12,
        DisableReadWrite = 1 << 13,
        Exist = 1 << 14,
        ExistAndSelectable = 1 << 15,
        ExistingInLibraries = 1 << 16,
        ExistingInWorkspace = 1 << 17,
        NullNotAllowed = 1 << 18,
        ObligatoryConstantValid = 1 << 19,
        ObligatoryReference = 1 << 20,
        Online = 1 << 21,
        Restricted = 1 << 22,
        StandardCheck = 1 << 23,
        Strict = 1 << 24,
        SuppressNotification = 1 << 25,
        Tag = 1 << 26,
        TagAPI = 1 << 27,
        TagDependencies = 1 << 28,
        Techno = 1 << 29,
        Template = 1 << 30,
        Tolerant = 1 << 11,
        TypeCheck = 1 << 12,
        ValidationByErrorMessage = 1 << 13,
        ValidationByType = 1 << 14,
        Warning = 1 << 15,
        // the field dialogs of 004 name these two (validation when the focus changes / while typing)
        OnFocusChange = Delayed,
        OnTyping = Immediate
    }

    [Flags]
    public enum ObjectPickerInfo
    {
        None = 0,
        Custom = 1 << 0,
        IsPickableAtDesign = 1 << 1,
        SelectableHmiObject = 1 << 2,
        ShowFB = 1 << 3,
        ShowSFC = 1 << 4,
        Target = 1 << 5,
        UtahSystemDataResourceOnly = 1 << 6,
        // added for 003_Device (the object-picker options its device proxies name)
        Any = 1 << 7,
        DataComposition = 1 << 8,
        DisplayOnly = 1 << 9,
        IndividualSingleTag = 1 << 10,
        InsideOpenedStructure = 1 << 11,
        SelectOnly = 1 << 12
    }

    public enum PropertyResults
    {
        OK = 0,
        InvalidPropertyName = 1,
        ReadOnly = 2,
        InvalidValue = 3,
        // added for 003_Device: the device proxies name success "Ok"/"Good" and, when a property has no device default, any of these failure names
        Ok = OK,
        Good = OK,
        NotFound = InvalidValue,
        NoDefaults = InvalidValue,
        Error = InvalidValue,
        Error_IndexNotFound = InvalidValue,
        Failed = InvalidValue,
        Bad = InvalidValue,
        NotServiced = InvalidValue,
        HMIO_E_NOT_FOUND = InvalidValue,
        HmiConversionRuleDoesNotExist = InvalidValue,
        RuntimeObject = InvalidValue,
        UseDefaultValue = InvalidValue,
        Set = InvalidValue,
        // added for 002_Alarm
        Succeeded = OK,
        Forbidden = 5,
        NotAvailableOrNoAuthorization = 6,
        Undefined = 7
    }

    public partial interface IHmiObject : IServiceProvider, ICachedObject
    {
        ICoreObject CoreObject { get; }
        HmiObjectHandle Handle { get; }
        IHmiObject BaseHmiObject { get; }
        IHmiObject Device { get; }
        IHmiObjects Manager { get; }
        IContext Context { get; }
        string Name { get; set; }
        IHmiInstanceProxy Proxy { get; }
        bool IsDeleted { get; }
        ICoreObject Target { get; }
        IManagerHost ManagerHost { get; }
        HmiObjectHandle Parent { get; }
        bool IsUndeletable { get; set; }
        Type HmiType { get; }
        string SubType { get; }
        IHmiInstanceProxy InstanceProxy { get; }
        string DisplayNameLocalized { get; }
        void Delete();
    }

    public partial interface ICachedObject
    {
        ICoreObject CoreObject { get; }
        HmiObjectHandle Handle { get; }
    }

    /// <summary>Raises the object-changed events of a business object.</summary>
    public partial interface IHmiObjectEvents
    {
        event ObjectChangedEventHandler ObjectChangedEvent;
    }

    /// <summary>Reads and writes a business object's properties by name.</summary>
    public partial interface IPropertyAccess
    {
        object GetProperty(string propertyName, out PropertyResults result);
        PropertyResults SetProperty(string propertyName, object value);
    }

    /// <summary>The context of the Utah framework for one project.</summary>
    public partial interface IContext : IExtendedServiceProvider
    {
        ICoreContext PeCoreContext { get; }
        IWorkingContext PeWorkingContext { get; }
        bool IsImportActive { get; }
        bool IsMigrationActive { get; }
        IDlc LoadDlc(string dlcName);
    }

    /// <summary>The Utah context of one project: its core context, working context and the managers.</summary>
    public partial class HmiContext : IContext
    {
        private readonly List<HmiObjectManager> m_Managers = new List<HmiObjectManager>();
        private readonly Dictionary<ICoreObject, HmiObject> m_Objects = new Dictionary<ICoreObject, HmiObject>();

        public HmiContext(ProjectStore store, IWorkingContext workingContext)
        {
            Store = store;
            PeWorkingContext = workingContext;
            store.ObjectChanged += OnStoreObjectChanged;
        }

        public ProjectStore Store { get; private set; }
        public ICoreContext PeCoreContext { get { return Store.Context; } }
        public IWorkingContext PeWorkingContext { get; private set; }
        public bool IsImportActive { get; set; }
        public bool IsMigrationActive { get; set; }
        public IList<HmiObjectManager> Managers { get { return m_Managers; } }

        public IDlc LoadDlc(string dlcName)
        {
            return PeWorkingContext.DlcManager.Load(dlcName);
        }

        public object GetService(Type serviceType)
        {
            return serviceType == typeof(IManagerHost) ? ManagerHost : PeWorkingContext.GetService(serviceType) ?? PeCoreContext.GetService(serviceType);
        }

        public T GetService<T>() where T : class
        {
            return GetService(typeof(T)) as T;
        }

        public IManagerHost ManagerHost { get { return new ManagerHostOfContext(this); } }

        /// <summary>The managers of this context by their business type, their class or their business type's name.</summary>
        private sealed class ManagerHostOfContext : IManagerHost
        {
            private readonly HmiContext m_Context;

            public ManagerHostOfContext(HmiContext context)
            {
                m_Context = context;
            }

            public IHmiObjects this[Type businessLogicType]
            {
                get
                {
                    foreach (HmiObjectManager manager in m_Context.m_Managers)
                    {
                        if (manager.BusinessLogicType == businessLogicType || manager.GetType() == businessLogicType)
                        {
                            return manager;
                        }
                    }
                    return null;
                }
            }

            public object this[string managerName]
            {
                get
                {
                    foreach (HmiObjectManager manager in m_Context.m_Managers)
                    {
                        if (manager.GetType().FullName == managerName || manager.GetType().Name == managerName
                            || manager.BusinessLogicType.FullName == managerName || manager.BusinessLogicType.Name == managerName)
                        {
                            return manager;
                        }
                    }
                    return null;
                }
            }
        }

        /// <summary>The manager of the core object's type: the one whose business type name plus "Data" is the object's type (or a base of it).</summary>
        public HmiObjectManager GetManager(ICoreObject coreObject)
        {
            foreach (HmiObjectManager manager in m_Managers)
            {
                if (manager.IsResponsibleFor(coreObject))
                {
                    return manager;
                }
            }
            return null;
        }

        /// <summary>The business object of a core object (created once by its manager).</summary>
        public HmiObject GetHmiObject(ICoreObject coreObject)
        {
            if (coreObject == null)
            {
                return null;
            }
            HmiObject hmiObject;
            if (m_Objects.TryGetValue(coreObject, out hmiObject))
            {
                return hmiObject;
            }
            HmiObjectManager manager = GetManager(coreObject);
            if (manager == null)
            {
                return null;
            }
            hmiObject = manager.CreateHmiObject(coreObject, GetDevice(coreObject));
            if (hmiObject != null)
            {
                m_Objects[coreObject] = hmiObject;
            }
            return hmiObject;
        }

        /// <summary>The device of a core object: the nearest parent that has the device's type (or a business object that is a device).</summary>
        public IHmiObject GetDevice(ICoreObject coreObject)
        {
            for (ICoreObject obj = coreObject; obj != null; obj = obj.Parent)
            {
                if (obj.IsTypeOf("Siemens.Welrator.Hmi.Utah.Device.HmiDeviceData"))
                {
                    return ReferenceEquals(obj, coreObject) ? null : GetHmiObject(obj);
                }
            }
            return null;
        }

        private void OnStoreObjectChanged(object sender, CoreObjectChangedEventArgs e)
        {
            HmiObject hmiObject;
            if (e.Object != null && m_Objects.TryGetValue(e.Object, out hmiObject))
            {
                hmiObject.RaiseCoreChanged(e.MemberName);
            }
        }
    }

    /// <summary>
    /// A business object of the HMI object model over a core object. Its properties read and write the core
    /// object's attributes (through attribute sets); the property grid asks it whether a value is valid or read-only.
    /// </summary>
    public abstract partial class HmiObject : IHmiObject, ICachedObject, IHmiObjectEvents, IPropertyAccess, ICustomTypeDescriptor, IPropertyDescriptor, IHmiObjectState
    {
        private readonly Dictionary<string, object> m_InitData = new Dictionary<string, object>();

        protected HmiObject()
        {
        }

        [Browsable(false)]
        public ICoreObject CoreObject { get; private set; }
        private IHmiObject m_Device;
        [Browsable(false)]
        public virtual IHmiObject Device { get { return m_Device; } }
        [Browsable(false)]
        public IHmiObjects Manager { get; private set; }
        [Browsable(false)]
        public IContext Context { get { return Manager != null ? Manager.Context : null; } }
        [Browsable(false)]
        public HmiObjectHandle Handle { get { return new HmiObjectHandle(CoreObject); } }
        [Browsable(false)]
        public IHmiObject BaseHmiObject { get { return this; } }
        [Browsable(false)]
        public IHmiInstanceProxy Proxy { get; set; }
        [Browsable(false)]
        public virtual ICoreObject Target { get { return Device != null ? Device.CoreObject : CoreObject; } }
        [Browsable(false)]
        public IManagerHost ManagerHost { get { return Context != null ? Context.ManagerHost : null; } }
        [Browsable(false)]
        public virtual bool IsDeleted { get { return CoreObject == null || CoreObject.IsDeleted; } }
        [Browsable(false)]
        public virtual bool IsPrototype { get { return false; } }
        [Browsable(false)]
        public Type HmiType { get { return GetType(); } }
        [Browsable(false)]
        public virtual string SubType { get { return CoreObject != null ? CoreObject.GetAttributeValue("Subtype") as string : null; } }
        [Browsable(false)]
        public IHmiInstanceProxy InstanceProxy { get { return Proxy ?? PlainInstanceProxy; } }
        [Browsable(false)]
        public virtual string DisplayNameLocalized { get { return Name; } }

        /// <summary>Deletes the object (its core object).</summary>
        public virtual void Delete()
        {
            CoreObject.Delete();
        }
        [Browsable(false)]
        public virtual bool IsUndeletable { get { return false; } set { } }
        [Browsable(false)]
        public virtual DateTime CreationTime { get { return DateTime.MinValue; } }
        [Browsable(false)]
        public virtual DateTime ModifiedTime { get { return DateTime.MinValue; } }

        /// <summary>The parent business object (the core object's parent).</summary>
        public virtual HmiObjectHandle Parent
        {
            get { return CoreObject != null && CoreObject.Parent != null ? new HmiObjectHandle(CoreObject.Parent) : HmiObjectHandle.Empty; }
            set { CoreObject.Store.Move(CoreObject, HmiObjectHandle.IsNullOrEmpty(value) ? null : value.CoreObject); }
        }

        [Browsable(false)]
        public virtual IGenericAttributeSet DynamicAttributes { get { return null; } }
        [Browsable(false)]
        public virtual IGenericAttributeSet DynamicLinkAttributes { get { return null; } }

        protected virtual void AttachCoreObject(ICoreObject coreObject)
        {
        }

        protected virtual void DoInitializePrototype(IDictionary initData)
        {
        }

        protected virtual void DoCopy(Siemens.Automation.ObjectFrame.Meta.Action action, ICoreObject sourceObject, ICoreObject targetObject, ICopyContext copyContext)
        {
        }

        protected virtual void DoInitialize(ICoreObject createdObject, IInitializeParams initParams)
        {
        }

        protected virtual string DoGetTextCategoryName(string propertyName)
        {
            return null;
        }

        protected virtual void DoOnChildObjectChanged(object child, ObjectChangedEventArgs args)
        {
        }

        protected virtual void DoObjectChanged(ICoreObject changedObject, Siemens.Automation.ObjectFrame.Events.ObjectChangedEventArgs[] eventArgs)
        {
        }

        protected virtual bool DoIsValid(string propertyName, bool raw, bool bReasonRequested, out MultiLanguageString invalidReason)
        {
            invalidReason = null;
            return true;
        }

        protected virtual bool ShowInvalidEnumValues(string propertyName)
        {
            return false;
        }

        /// <summary>A short text about the object (for tooltips).</summary>
        public virtual string GetInfoText()
        {
            return Name;
        }

        public virtual EventDescriptorCollection EventFilter(Attribute[] attributes, EventDescriptorCollection proxyEvents)
        {
            return proxyEvents;
        }

        public virtual IList BuildNamespaceBoundaries(string propertyName)
        {
            return null;
        }

        public virtual string Name
        {
            get { return CoreObject != null ? CoreObject.Name : null; }
            set { CoreObject.Name = value; }
        }

        private ObjectChangedEventHandler m_ObjectChangedEvent;

        /// <summary>The object's changes; the first listener to come and the last to go are told to the object (OnChangedEventListenerStateChanged).</summary>
        public event ObjectChangedEventHandler ObjectChangedEvent
        {
            add
            {
                bool first = m_ObjectChangedEvent == null;
                m_ObjectChangedEvent += value;
                if (first && m_ObjectChangedEvent != null)
                {
                    OnChangedEventListenerStateChanged(true);
                }
            }
            remove
            {
                bool had = m_ObjectChangedEvent != null;
                m_ObjectChangedEvent -= value;
                if (had && m_ObjectChangedEvent == null)
                {
                    OnChangedEventListenerStateChanged(false);
                }
            }
        }

        /// <summary>Binds the business object to its core object, manager and device (done by the manager).</summary>
        internal void SetupBusinessLogic(ICoreObject coreObject, IHmiObjects manager, IHmiObject device)
        {
            CoreObject = coreObject;
            Manager = manager;
            m_Device = device;
            AttachCoreObject(coreObject);
            DoSetupBusinessLogic(coreObject, manager, device);
        }

        protected virtual void DoSetupBusinessLogic(ICoreObject coreObject, IHmiObjects manager, IHmiObject device)
        {
        }

        public virtual void Initialize()
        {
        }

        public virtual void ObjectLoaded(bool firstTime)
        {
        }

        public virtual void ObjectCreated()
        {
        }

        public virtual void OnChangedEventListenerStateChanged(bool hooked)
        {
        }

        public virtual IHmiObject GetHmiObject()
        {
            return this;
        }

        public virtual IHmiObject GetHmiBaseObject()
        {
            return this;
        }

        // ---- validity and read-only state, asked by the property grid
        public bool IsReadonly(string propertyName)
        {
            return DoIsReadonly(propertyName);
        }

        protected virtual bool DoIsReadonly(string propertyName)
        {
            return false;
        }

        public bool IsValid(string propertyName, object valueToValidate, out MultiLanguageString invalidReason)
        {
            return DoIsValid(propertyName, valueToValidate, out invalidReason, ValidationScenario.UiLogicValueSetting);
        }

        protected virtual bool DoIsValid(string propertyName, object valueToValidate, out MultiLanguageString invalidReason, ValidationScenario reason)
        {
            invalidReason = null;
            return true;
        }

        protected virtual bool DoCanWriteInvalidValue(string propertyName)
        {
            return false;
        }

        protected virtual bool DoValidateReadOnlyProperty(string propertyName)
        {
            return false;
        }

        protected virtual IUserInputConstraints DoGetUserInputConstraints(string propertyName)
        {
            return null;
        }

        public IUserInputConstraints GetUserInputConstraints(string propertyName)
        {
            return DoGetUserInputConstraints(propertyName);
        }

        protected virtual IHmiObjectMemberSelector DoAdditionalFilterEx(string propertyName, Type applicableType)
        {
            return null;
        }

        public IHmiObjectMemberSelector AdditionalFilterEx(string propertyName, Type applicableType)
        {
            return DoAdditionalFilterEx(propertyName, applicableType);
        }

        // ---- services
        public object GetService(Type serviceType)
        {
            return DoGetService(serviceType);
        }

        protected virtual object DoGetService(Type serviceType)
        {
            if (serviceType.IsInstanceOfType(this))
            {
                return this;
            }
            return Context != null ? Context.GetService(serviceType) : null;
        }

        // ---- attribute sets and creation
        protected virtual void DoClearAllAttributeSets()
        {
        }

        public void ClearAllAttributeSets()
        {
            DoClearAllAttributeSets();
        }

        protected virtual void DoInitializeForCreateOnly(IInitializeParams initParams)
        {
        }

        public void InitializeForCreate(IInitializeParams initParams)
        {
            DoInitializeForCreateOnly(initParams);
        }

        protected virtual void DoDeleting(ICoreObject deletedObject, IDeleteContext deleteContext)
        {
        }

        protected virtual IBrowsableCollection DoGetRelatedObjects(string relationName, IBrowsingFilter filter, IBrowsingSorter sorter, string[] preloadAttributes, BrowsableCollectionBehavior collectionBehavior)
        {
            return null;
        }

        public IBrowsableCollection GetRelatedObjects(string relationName)
        {
            return DoGetRelatedObjects(relationName, null, null, null, BrowsableCollectionBehavior.None);
        }

        protected virtual IDictionary DoInitData(Type typeToCreate, string propertyName, string filter)
        {
            return null;
        }

        // ---- change notification
        internal void RaiseCoreChanged(string memberName)
        {
            DoClearAllAttributeSets();
            OnObjectChanged(AffectedCategories.SimpleProperty, memberName, null, new CoreObjectEventArgs(CoreObject));
        }

        protected virtual void OnObjectChanged(AffectedCategories affectedCategory, string propertyName, object oldValue, CoreObjectEventArgs coreArgs)
        {
            ObjectChangedEventHandler handler = m_ObjectChangedEvent;
            if (handler != null)
            {
                handler(this, new ObjectChangedEventArgs(CoreObject, propertyName, oldValue));
            }
        }

        protected void OnObjectChanged(AffectedCategories affectedCategory, string propertyName, object oldValue)
        {
            OnObjectChanged(affectedCategory, propertyName, oldValue, null);
        }

        protected void OnObjectChanged(string propertyName, object oldValue)
        {
            OnObjectChanged(AffectedCategories.SimpleProperty, propertyName, oldValue, null);
        }

        // ---- properties by name
        object IPropertyAccess.GetProperty(string propertyName, out PropertyResults result)
        {
            System.Reflection.PropertyInfo property = GetType().GetProperty(propertyName);
            if (property == null || !property.CanRead)
            {
                result = PropertyResults.InvalidPropertyName;
                return null;
            }
            result = PropertyResults.OK;
            return property.GetValue(this, null);
        }

        PropertyResults IPropertyAccess.SetProperty(string propertyName, object value)
        {
            System.Reflection.PropertyInfo property = GetType().GetProperty(propertyName);
            if (property == null)
            {
                return PropertyResults.InvalidPropertyName;
            }
            if (!property.CanWrite || IsReadonly(propertyName))
            {
                return PropertyResults.ReadOnly;
            }
            MultiLanguageString reason;
            if (!IsValid(propertyName, value, out reason) && !DoCanWriteInvalidValue(propertyName))
            {
                return PropertyResults.InvalidValue;
            }
            property.SetValue(this, value, null);
            return PropertyResults.OK;
        }

        // ---- the properties a property grid shows (through the device proxy where the object has one)
        [Browsable(false)]
        public PropertyDescriptorScenario PropertyDescriptorScenario { get; set; }

        public virtual string GetPropertyUserKey(Attribute[] attributes, PropertyDescriptorCollection proxyProperties)
        {
            return GetType().FullName;
        }

        /// <summary>Lets the object (and its manager) change the properties that a property grid shows.</summary>
        public virtual PropertyDescriptorCollection ModifyProperties(Attribute[] attributes, PropertyDescriptorCollection proxyProperties)
        {
            HmiObjectManager manager = Manager as HmiObjectManager;
            return manager != null ? manager.ModifyProperties(new PropertyDescriptorParameterObject(proxyProperties, this)) : proxyProperties;
        }

        AttributeCollection ICustomTypeDescriptor.GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
        string ICustomTypeDescriptor.GetClassName() { return TypeDescriptor.GetClassName(this, true); }
        string ICustomTypeDescriptor.GetComponentName() { return Name; }
        TypeConverter ICustomTypeDescriptor.GetConverter() { return TypeDescriptor.GetConverter(this, true); }
        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent() { return null; }
        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty() { return null; }
        object ICustomTypeDescriptor.GetEditor(Type editorBaseType) { return null; }
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents() { return EventDescriptorCollection.Empty; }
        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes) { return EventDescriptorCollection.Empty; }
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties() { return ((ICustomTypeDescriptor)this).GetProperties(null); }
        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd) { return Proxy ?? (object)this; }

        /// <summary>The browsable properties of the object (of its device proxy where it has one), as the object modifies them.</summary>
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
        {
            PropertyDescriptorCollection properties = Proxy != null ? TypeDescriptor.GetProperties(Proxy, attributes) : TypeDescriptor.GetProperties(this, attributes, true);
            return ((IPropertyDescriptor)this).ModifyProperties(attributes, HmiPropertyDescriptors.WithApplicableTypeConverters(properties));
        }

        public override string ToString()
        {
            return Name;
        }
    }

    /// <summary>The manager of one kind of business object (one per kind, created by the Utah framework).</summary>
    public partial interface IHmiObjects
    {
        IContext Context { get; }
        Type BusinessLogicType { get; }
        IHmiObject GetHmiObject(ICoreObject coreObject);
        IHmiObjectCollection GetHmiObjectCollection(IHmiObjectMemberSelector memberSelector);
    }

    public abstract partial class HmiObjectManager : IHmiObjects
    {
        protected HmiObjectManager(Type businessLogicType)
        {
            BusinessLogicType = businessLogicType;
        }

        public Type BusinessLogicType { get; private set; }
        public IContext Context { get; private set; }

        /// <summary>Hands the manager its project context (done by the Utah framework when a project opens).</summary>
        public void Attach(IContext context)
        {
            Context = context;
            HmiContext hmiContext = context as HmiContext;
            if (hmiContext != null && !hmiContext.Managers.Contains(this))
            {
                hmiContext.Managers.Add(this);
            }
            OnAttached();
        }

        protected virtual void OnAttached()
        {
        }

        /// <summary>The core data type name of this manager's objects: the business type's name plus "Data".</summary>
        public virtual string DataTypeName
        {
            get { return BusinessLogicType.FullName + "Data"; }
        }

        public virtual bool IsResponsibleFor(ICoreObject coreObject)
        {
            return coreObject.TypeName == DataTypeName || coreObject.TypeName == BusinessLogicType.Name + "Data"
                || (coreObject.TypeName != null && coreObject.TypeName.EndsWith("." + BusinessLogicType.Name + "Data", StringComparison.Ordinal));
        }

        protected abstract HmiObject CreateBusinessLogic(ICoreObject data, IHmiObject device);

        /// <summary>Lets a manager give the business object of another core object than the one asked for (or null).</summary>
        protected virtual HmiObject PreCreateBusinessLogic(ref ICoreObject data, ref IHmiObject device)
        {
            return null;
        }

        protected virtual ICreateParams DoConvertToCreateParams(HmiObjectHandle parent, CreateHmiObjectParameterObject parameters)
        {
            CreateParams createParams = new CreateParams();
            foreach (DictionaryEntry entry in parameters.InitData)
            {
                createParams[entry.Key] = entry.Value;
            }
            return createParams;
        }

        protected virtual bool SupportsDynamics(IHmiObject hmiObject)
        {
            return false;
        }

        protected virtual void HandleCoreObjectCreated(object sender, CoreObjectEventArgs e)
        {
        }

        protected virtual void RemoveObjectFromRegistry(ICoreObject o)
        {
        }

        public virtual Siemens.Automation.ObjectFrame.Meta.IAttributeSetInfo[] GetDefaultPreloadAttributeSets()
        {
            return new Siemens.Automation.ObjectFrame.Meta.IAttributeSetInfo[0];
        }

        public virtual IHmiObjectEvents GetObjectEvents(HmiObjectHandle handle)
        {
            return HmiObjectHandle.IsNullOrEmpty(handle) ? null : handle.GetHmiObject() as IHmiObjectEvents;
        }

        public virtual void ObjectEventsChanged(HmiObject o, ObjectEvents events)
        {
        }

        /// <summary>Creates and binds the business object of a core object.</summary>
        public HmiObject CreateHmiObject(ICoreObject data, IHmiObject device)
        {
            HmiObject hmiObject = PreCreateBusinessLogic(ref data, ref device) ?? CreateBusinessLogic(data, device);
            if (hmiObject != null)
            {
                hmiObject.SetupBusinessLogic(data, this, device);
                hmiObject.Initialize();
            }
            return hmiObject;
        }

        public IHmiObject GetHmiObject(ICoreObject coreObject)
        {
            HmiContext context = Context as HmiContext;
            return context != null ? context.GetHmiObject(coreObject) : CreateHmiObject(coreObject, null);
        }

        /// <summary>The business objects of this manager's type in the project, filtered by the member selector.</summary>
        public virtual IHmiObjectCollection GetHmiObjectCollection(IHmiObjectMemberSelector memberSelector)
        {
            List<ICoreObject> objects = new List<ICoreObject>();
            HmiContext context = Context as HmiContext;
            if (context != null)
            {
                foreach (ICoreObject obj in context.Store.AllObjects())
                {
                    if (IsResponsibleFor(obj) && (memberSelector == null || memberSelector.IsMember(obj)))
                    {
                        objects.Add(obj);
                    }
                }
            }
            return new HmiObjectCollection(objects, this);
        }

        public virtual PropertyDescriptorCollection ModifyProperties(PropertyDescriptorParameterObject parameter)
        {
            return parameter.Properties;
        }
    }

    /// <summary>Business objects handed out together, with their core objects.</summary>
    public partial interface IHmiObjectCollection : IGetHmiCollection
    {
        IHmiObject this[int index] { get; }
        ICoreObjectCollection CoreCollection { get; }
    }

    public partial class HmiObjectCollection : IHmiObjectCollection
    {
        private readonly List<ICoreObject> m_CoreObjects;
        private readonly IHmiObjects m_Manager;

        public HmiObjectCollection(IEnumerable<ICoreObject> coreObjects, IHmiObjects manager)
        {
            m_CoreObjects = new List<ICoreObject>(coreObjects);
            m_Manager = manager;
        }

        public int Count { get { return m_CoreObjects.Count; } }

        public IHmiObject this[int index]
        {
            get { return m_Manager != null ? m_Manager.GetHmiObject(m_CoreObjects[index]) : HmiObjectConstants.GetHmiBaseObjectFromCoreObject(m_CoreObjects[index]); }
        }

        public ICoreObjectCollection CoreCollection { get { return new CoreObjectCollection(m_CoreObjects); } }

        public IEnumerator GetEnumerator()
        {
            for (int i = 0; i < m_CoreObjects.Count; i++)
            {
                yield return this[i];
            }
        }
    }

    /// <summary>Chooses the core objects that belong to a collection (the filters of a property's object picker).</summary>
    public partial interface IHmiObjectMemberSelector
    {
        void AddFilter(IMemberSelectorFilter filter);
        bool IsMember(ICoreObject coreObject);
    }

    public partial interface IMemberSelectorFilter
    {
        bool IsMember(ICoreObject coreObject);
    }

    public partial class MemberSelector : IHmiObjectMemberSelector
    {
        private readonly List<IMemberSelectorFilter> m_Filters = new List<IMemberSelectorFilter>();

        public void AddFilter(IMemberSelectorFilter filter)
        {
            m_Filters.Add(filter);
        }

        public IList<IMemberSelectorFilter> Filters { get { return m_Filters; } }

        public bool IsMember(ICoreObject coreObject)
        {
            foreach (IMemberSelectorFilter filter in m_Filters)
            {
                if (!filter.IsMember(coreObject))
                {
                    return false;
                }
            }
            return true;
        }
    }

    /// <summary>Keeps the objects whose attribute (of the attribute set) has one of the allowed values.</summary>
    public partial class AttributeInFilter : IMemberSelectorFilter
    {
        public AttributeInFilter(IList allowedValues, string attributeName, Type attributeSetType)
        {
            AllowedValues = allowedValues;
            AttributeName = attributeName;
            AttributeSetType = attributeSetType;
        }

        public IList AllowedValues { get; private set; }
        public string AttributeName { get; private set; }
        public Type AttributeSetType { get; private set; }

        public bool IsMember(ICoreObject coreObject)
        {
            object set = coreObject.GetAttributeSet(AttributeSetType);
            System.Reflection.PropertyInfo property = AttributeSetType.GetProperty(AttributeName);
            object value = property != null ? property.GetValue(set, null) : coreObject.GetAttributeValue(AttributeName);
            foreach (object allowed in AllowedValues)
            {
                if (Equals(allowed, value) || (allowed != null && value != null && Convert.ToInt64(allowed, CultureInfo.InvariantCulture) == Convert.ToInt64(value, CultureInfo.InvariantCulture)))
                {
                    return true;
                }
            }
            return false;
        }
    }

    public partial class HmiObjectHandle : IComparable
    {
        public int CompareTo(object obj)
        {
            HmiObjectHandle other = obj as HmiObjectHandle;
            return string.CompareOrdinal(Id ?? string.Empty, other == null ? string.Empty : other.Id ?? string.Empty);
        }

        public HmiObjectHandle(ICoreObject coreObject)
        {
            CoreObject = coreObject;
            Id = coreObject != null ? coreObject.Id.Value : null;
        }

        /// <summary>A handle of the core object for a business object of the given HMI type.</summary>
        public HmiObjectHandle(ICoreObject coreObject, string hmiTypeFullName)
            : this(coreObject)
        {
            HmiTypeFullName = hmiTypeFullName;
        }

        /// <summary>The full name of the HMI type the handle stands for (null when it is the core object's own business type).</summary>
        public string HmiTypeFullName { get; protected set; }

        /// <summary>The core object of the handle (looked up by the id when the handle was made from an id).</summary>
        public ICoreObject CoreObject { get; private set; }

        public static bool IsNullOrEmpty(HmiObjectHandle handle)
        {
            return ReferenceEquals(handle, null) || (handle.CoreObject == null && handle.IsEmpty);
        }

        public virtual IHmiObject GetHmiObject()
        {
            return HmiObjectConstants.GetHmiBaseObjectFromCoreObject(GetCoreObject());
        }

        public virtual IHmiObject GetHmiBaseObject()
        {
            return GetHmiObject();
        }

        /// <summary>The core object of the handle (a derived handle may find it otherwise).</summary>
        public ICoreObject GetCoreObject()
        {
            return DoGetCoreObject();
        }

        protected virtual ICoreObject DoGetCoreObject()
        {
            return CoreObject;
        }

        /// <summary>True when the handle points to an HMI business object.</summary>
        public virtual bool IsHmiObject
        {
            get { return GetHmiObject() != null; }
        }

        /// <summary>The business type of the object the handle points to.</summary>
        public virtual Type HmiType
        {
            get
            {
                IHmiObject hmiObject = GetHmiObject();
                return hmiObject != null ? hmiObject.GetType() : null;
            }
        }

        protected virtual string InternalGetHmiTypeFullName()
        {
            Type type = HmiType;
            return type != null ? type.FullName : null;
        }
    }

    /// <summary>The framework's helpers between core objects, handles and business objects.</summary>
    public static partial class HmiObjectConstants
    {
        private static readonly List<HmiContext> s_Contexts = new List<HmiContext>();

        /// <summary>Makes the business objects of a project reachable from its core objects.</summary>
        public static void Register(HmiContext context)
        {
            s_Contexts.Add(context);
        }

        public static void Unregister(HmiContext context)
        {
            s_Contexts.Remove(context);
        }

        private static HmiContext ContextOf(ICoreObject coreObject)
        {
            foreach (HmiContext context in s_Contexts)
            {
                if (ReferenceEquals(context.Store, coreObject.Store))
                {
                    return context;
                }
            }
            return null;
        }

        public static HmiObjectHandle GetHandleFromCoreObject(this ICoreObject coreObject)
        {
            return coreObject == null ? HmiObjectHandle.Empty : new HmiObjectHandle(coreObject);
        }

        public static IHmiObject GetHmiBaseObjectFromCoreObject(this ICoreObject coreObject)
        {
            if (coreObject == null)
            {
                return null;
            }
            HmiContext context = ContextOf(coreObject);
            return context != null ? context.GetHmiObject(coreObject) : null;
        }

        public static IHmiObject GetHmiBaseObjectFromCoreObject(ICoreObject coreObject, IHmiObject device)
        {
            return GetHmiBaseObjectFromCoreObject(coreObject);
        }

        public static IHmiObject GetHmiObjectFromCoreObject(ICoreObject coreObject)
        {
            return GetHmiBaseObjectFromCoreObject(coreObject);
        }

        public static ICoreObject GetCoreObjectFromObject(this object value, bool allowNull)
        {
            HmiObjectHandle handle = value as HmiObjectHandle;
            if (handle != null)
            {
                return handle.CoreObject;
            }
            ICachedObject cached = value as ICachedObject;
            if (cached != null)
            {
                return cached.CoreObject;
            }
            ICoreObject coreObject = value as ICoreObject;
            if (coreObject == null && !allowNull)
            {
                throw new ArgumentException("The value is no HMI object.");
            }
            return coreObject;
        }

        public static ICoreObject GetCoreObjectFromObject(this object value)
        {
            return GetCoreObjectFromObject(value, true);
        }

        public static HmiObjectHandle GetHandleFromObject(this object value)
        {
            return GetHmiObjectHandleFromObject(value);
        }

        public static HmiObjectHandle GetHmiObjectHandleFromObject(this object value)
        {
            return GetHandleFromCoreObject(GetCoreObjectFromObject(value, true));
        }

        public static IHmiObject GetHmiDeviceFromCoreObject(ICoreObject coreObject)
        {
            HmiContext context = coreObject != null ? ContextOf(coreObject) : null;
            return context != null ? context.GetDevice(coreObject) : null;
        }

        public static IHmiObject GetHmiDeviceFromHandle(HmiObjectHandle handle)
        {
            return HmiObjectHandle.IsNullOrEmpty(handle) ? null : GetHmiDeviceFromCoreObject(handle.CoreObject);
        }
    }

    /// <summary>Lower and upper limit of a numeric property (for the spin editor of the property grid).</summary>
    public partial struct Limits
    {
        public static readonly Limits Empty = new Limits();

        public Limits(object lower, object upper)
            : this()
        {
            Lower = lower;
            Upper = upper;
        }

        public object Lower { get; private set; }
        public object Upper { get; private set; }

        public override string ToString()
        {
            return Lower + ".." + Upper;
        }
    }

    /// <summary>Gives the limits of a property (asked by the property grid's spin editor).</summary>
    public partial interface IHmiLimitsService
    {
        Limits this[PropertyDescriptor pd] { get; }
        int Increment { get; set; }
        int Maximum { get; set; }
        int Minimum { get; set; }
    }

    /// <summary>The properties of an object as a property grid gets them, for a manager to change.</summary>
    public partial class PropertyDescriptorParameterObject
    {
        public PropertyDescriptorParameterObject(PropertyDescriptorCollection properties, object component)
        {
            Properties = properties;
            Component = component;
        }

        public PropertyDescriptorParameterObject(IHmiObject device, Type type, Attribute[] attributes, PropertyDescriptorCollection proxyProperties, PropertyDescriptorScenario scenario)
        {
            Device = device;
            Type = type;
            Attributes = attributes;
            Properties = proxyProperties;
            Scenario = scenario;
        }

        public IHmiObject Device { get; private set; }
        public Type Type { get; private set; }
        public Attribute[] Attributes { get; private set; }
        public PropertyDescriptorScenario Scenario { get; private set; }

        public PropertyDescriptorCollection Properties { get; private set; }
        public object Component { get; private set; }
    }

    // ---- attributes that describe properties for the property grid and the framework

    /// <summary>The types a property's handle may point to, with their editor and type converter.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = true)]
    public partial class ApplicableTypeAttribute : Attribute
    {
        public ApplicableTypeAttribute(string typeName)
        {
            TypeName = typeName;
        }

        public string TypeName { get; private set; }
        public string EditorName { get; set; }
        public string TypeConverter { get; set; }
        public ValidationStyle ValidationStyle { get; set; }
        public ObjectPickerInfo ObjectPickerInfo { get; set; }
        public bool IsDefault { get; set; }
        public int OrderIndex { get; set; }
        public string SpecialRepresentation { get; set; }
    }

    /// <summary>The adapter class that maps a property to the core object.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class, AllowMultiple = true)]
    public partial class PropertyAdapterAttribute : Attribute
    {
        public PropertyAdapterAttribute(string adapterName)
        {
            AdapterName = adapterName;
        }

        public string AdapterName { get; private set; }
    }

    /// <summary>The text category of a text property (for the translation editor).</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public partial class TextCategoryAttribute : Attribute
    {
        public string CategoryName { get; set; }
    }

    /// <summary>A category name of the property grid that is not translated.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Class)]
    public partial class NonLocalizedCategoryAttribute : CategoryAttribute
    {
        public NonLocalizedCategoryAttribute(string category)
            : base(category)
        {
        }
    }

    /// <summary>The name under which a property is mapped to the device (runtime).</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public partial class PropertyMappingNameAttribute : Attribute
    {
        public PropertyMappingNameAttribute(string mappingName)
        {
            MappingName = mappingName;
        }

        public string MappingName { get; private set; }
    }

    /// <summary>The property is not scanned by the framework (not shown, not compared).</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Method | AttributeTargets.Class | AttributeTargets.Field)]
    public partial class NotScanAttribute : Attribute
    {
    }

    /// <summary>The property depends on another property.</summary>
    [AttributeUsage(AttributeTargets.Property, AllowMultiple = true)]
    public partial class DependsOnAttribute : Attribute
    {
        public DependsOnAttribute(params string[] propertyNames)
        {
            PropertyNames = propertyNames;
        }

        public string[] PropertyNames { get; private set; }
    }

    /// <summary>The value of a type converter's string may be localized.</summary>
    public partial interface ISupportLocalizedPropertyValues
    {
    }

    /// <summary>Creates the HMI objects of a project (the platform's object factory, loaded as a DLC).</summary>
    public partial class HmiObjectFactory : StandInDlc
    {
        public IHmiObject GetHmiObject(ICoreObject coreObject)
        {
            return HmiObjectConstants.GetHmiBaseObjectFromCoreObject(coreObject);
        }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base.Collections
{
    public partial interface IGetHmiCollection
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.Browsing;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Events;

    /// <summary>The business types of the Utah framework, resolved by their names in the loaded assemblies.</summary>
    public static partial class TypeResolver
    {
        public static Type AlarmClass { get { return Resolve("Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmClass"); } }
        public static Type AlarmGroup { get { return Resolve("Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmGroup"); } }
        public static Type AlarmLog { get { return Resolve("Siemens.Welrator.Hmi.Utah.Logging.HmiAlarmLog"); } }
        public static Type AlarmTextBlock { get { return Resolve("Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmTextBlock"); } }
        public static Type ProcessValue { get { return Resolve("Siemens.Welrator.Hmi.Utah.Alarm.HmiProcessValue"); } }
        public static Type Connection { get { return Resolve("Siemens.Welrator.Hmi.Utah.Communication.HmiConnection"); } }
        public static Type Tag { get { return Resolve("Siemens.Welrator.Hmi.Utah.Tag.HmiTag"); } }
        public static Type TextList { get { return Resolve("Siemens.Welrator.Hmi.Utah.TextAndGraphicLists.HmiTextList"); } }
        public static Type TextObject { get { return Resolve("Siemens.Welrator.Hmi.Utah.Globalization.HmiText"); } }

        /// <summary>The type of that full name, or a type that stands for the missing one (never equal to another).</summary>
        public static Type Resolve(string fullName)
        {
            return CoreTypes.Resolve(fullName);
        }
    }

    /// <summary>Converts an integer property for the property grid.</summary>
    public partial class IntegerTypeConverter : Int32Converter
    {
    }

    /// <summary>Converts an unsigned integer property for the property grid.</summary>
    public partial class UintTypeConverter : UInt32Converter
    {
    }

    /// <summary>Converts a boolean property for the property grid.</summary>
    public partial class BooleanTypeConverter : BooleanConverter
    {
    }

    /// <summary>Converts an enum property for the property grid (the member names).</summary>
    public partial class UIEnumTypeConverter : EnumConverter
    {
        public UIEnumTypeConverter()
            : base(typeof(ValidationStyle))
        {
        }

        public UIEnumTypeConverter(Type type)
            : base(type)
        {
        }
    }

    /// <summary>Converts a handle of an HMI object to its name and a name back to the handle (among the objects of the type).</summary>
    public partial class HmiObjectHandleTypeConverter : TypeConverter
    {
        public HmiObjectHandleTypeConverter()
        {
        }

        public HmiObjectHandleTypeConverter(Type hmiType)
        {
            HmiType = hmiType;
        }

        public Type HmiType { get; private set; }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            HmiObjectHandle handle = value as HmiObjectHandle;
            if (destinationType == typeof(string) && handle != null)
            {
                return HmiObjectHandle.IsNullOrEmpty(handle) || handle.CoreObject == null ? string.Empty : handle.CoreObject.Name;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }

    /// <summary>Converts handles of other kinds (e.g. of the PLC) for a handle type converter.</summary>
    public partial interface IHmiObjectHandleTypeConverterPlugin
    {
        bool IsResponsibleForConvertFrom(ITypeDescriptorContext context, object value, out HmiObjectHandle convertedHandle);
        bool ConvertFrom(ITypeDescriptorContext context, object value, out HmiObjectHandle handle);
        bool ConvertTo(ITypeDescriptorContext context, out object value, HmiObjectHandle handle, Type destinationType);
    }

    /// <summary>Receives the platform's events that a manager registered for.</summary>
    public partial interface IRealListener
    {
        void HandleEvent(string eventId, object sender, EventArgs args);
    }

    public partial interface ITypeConverterParams
    {
    }

    public enum PropertyDescriptorScenario
    {
        Default = 0,
        PropertyGrid = 1,
        Documentation = 2
    }

    /// <summary>Lets a business object change the properties that a property grid shows.</summary>
    public partial interface IPropertyDescriptor
    {
        string GetPropertyUserKey(Attribute[] attributes, PropertyDescriptorCollection proxyProperties);
        PropertyDescriptorCollection ModifyProperties(Attribute[] attributes, PropertyDescriptorCollection proxyProperties);
        PropertyDescriptorScenario PropertyDescriptorScenario { get; set; }
    }

    /// <summary>An object whose links (relations) a browser can add and remove.</summary>
    public partial interface ISupportIBrowsableLinks
    {
    }

    /// <summary>An object that knows the culture (LCID) its texts are in.</summary>
    public partial interface ISupportLCID
    {
        int LCID { get; set; }
    }

    /// <summary>An object that runs its changes in its own transactions.</summary>
    public partial interface ICustomTransactionHandling
    {
    }

    /// <summary>An object that validates the values of its properties.</summary>
    public partial interface IPropertyValid
    {
        IUserInputConstraints GetUserInputConstraints(string propertyName);
        bool IsValid(string propertyName, object valueToValidate, out MultiLanguageString invalidReason, ValidationScenario reason);
    }

    public partial interface IAdaptToContainer
    {
    }

    public partial interface IResizable
    {
    }

    public partial interface ISupportPasteNonReusable
    {
    }

    public partial interface ISupportStringList
    {
    }

    /// <summary>A business object over an object of another plug-in (e.g. the PLC).</summary>
    public partial interface IAlienBusinessLogicObject
    {
    }

    /// <summary>A manager that fixes references after its objects were copied.</summary>
    public partial interface IReferenceCopied
    {
    }

    public partial interface ISupportLocalizedPropertyNames
    {
    }

    /// <summary>A business object that has no manager of its own kind.</summary>
    public abstract partial class HmiUnknown : HmiObject
    {
        protected HmiUnknown(ICoreObject coreObject)
        {
            UnknownCoreObject = coreObject;
        }

        public ICoreObject UnknownCoreObject { get; private set; }
    }

    /// <summary>The state of a business object (prototype, deleted).</summary>
    public partial interface IHmiObjectState
    {
        bool IsPrototype { get; }
        bool IsDeleted { get; }
    }

    /// <summary>The site of a component of the designer that stands for an HMI object.</summary>
    public partial interface IUtahSite : ISite
    {
        IHmiObject HmiObject { get; }
    }

    /// <summary>Texts of a type's resources (by key), or the key itself when the type has none.</summary>
    public static partial class StringLocalizer
    {
        /// <summary>The display name of a property: its DisplayName attribute, else its name.</summary>
        public static string GetPropertyDisplayName(Type type, string propertyName, params object[] args)
        {
            System.Reflection.PropertyInfo property = type != null ? type.GetProperty(propertyName) : null;
            object[] names = property != null ? property.GetCustomAttributes(typeof(DisplayNameAttribute), true) : new object[0];
            return names.Length > 0 ? ((DisplayNameAttribute)names[0]).DisplayName : propertyName;
        }

        public static string GetString(Type type, string key)
        {
            try
            {
                return new System.Resources.ResourceManager(type).GetString(key, CultureInfo.CurrentUICulture) ?? key;
            }
            catch (System.Resources.MissingManifestResourceException)
            {
                return key;
            }
        }
    }

    /// <summary>A handle of an object of another plug-in.</summary>
    public abstract partial class HmiAlienHandle : HmiObjectHandle
    {
        protected HmiAlienHandle(ICoreObject coreObject)
            : base(coreObject)
        {
        }

        /// <summary>A handle of an object of another kind (e.g. a PLC alarm) that stands for a business object of the HMI type, on the device.</summary>
        protected HmiAlienHandle(ICoreObject coreObject, string hmiTypeFullName, IHmiObject device)
            : base(coreObject, hmiTypeFullName)
        {
            AlienDevice = device;
        }

        /// <summary>The device the handle's business object belongs to.</summary>
        public IHmiObject AlienDevice { get; private set; }

        /// <summary>The core object the handle stands for.</summary>
        protected ICoreObject InternalCoreObject
        {
            get { return CoreObject; }
        }
    }

    /// <summary>The values an HMI object is created with.</summary>
    public partial class CreateHmiObjectParameterObject
    {
        private IDictionary m_InitData = new Hashtable();

        public IDictionary InitData { get { return m_InitData; } set { m_InitData = value; } }
        public string Name { get; set; }
        public string SubType { get; set; }
        public bool ReturnBase { get; set; }
    }

    /// <summary>An object of a business object's list (e.g. a column of a view) that the framework manages.</summary>
    public partial interface IBusinessLogicManagedObject
    {
        short BlmoTypeId { get; }
        object Parent { get; }
    }

    public abstract partial class BusinessLogicManagedObject : IBusinessLogicManagedObject
    {
        protected BusinessLogicManagedObject(short blmoTypeId, object parent)
        {
            BlmoTypeId = blmoTypeId;
            Parent = parent;
        }

        /// <summary>An object of a business object's list: its type id, parent, owner, index and name, and whether it is read-only.</summary>
        protected BusinessLogicManagedObject(short blmoTypeId, object parent, object owner, int index, string name, bool readOnly)
            : this(blmoTypeId, parent)
        {
            Owner = owner;
            Index = index;
            BlmoName = name;
            IsReadOnly = readOnly;
        }

        public object Owner { get; private set; }
        public int Index { get; private set; }
        public string BlmoName { get; private set; }
        public bool IsReadOnly { get; private set; }

        public short BlmoTypeId { get; private set; }
        public object Parent { get; private set; }

        public virtual IBrowsableCollection GetRelatedObjects(string[] relationNames, IBrowsingFilter filter, IBrowsingSorter sorter, string[] preloadAttributes, BrowsableCollectionBehavior collectionBehavior)
        {
            return null;
        }
    }

    /// <summary>The event arguments of a business object's event (the core object's event and the device).</summary>
    public partial class HmiObjectEventArgs : EventArgs
    {
        public HmiObjectEventArgs(CoreObjectEventArgs coreArgs, IHmiObject device)
        {
            CoreArgs = coreArgs;
            Device = device;
        }

        public CoreObjectEventArgs CoreArgs { get; private set; }
        public IHmiObject Device { get; private set; }
    }

    /// <summary>The listeners of one business object's events (handed to its manager when listeners come or go).</summary>
    public partial class ObjectEvents : IHmiObjectEvents
    {
        public event ObjectChangedEventHandler ObjectChangedEvent;

        public void RaiseObjectChanged(object sender, ObjectChangedEventArgs e)
        {
            ObjectChangedEventHandler handler = ObjectChangedEvent;
            if (handler != null)
            {
                handler(sender, e);
            }
        }
    }

    /// <summary>The property holds XML.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public partial class IsXmlAttribute : Attribute
    {
    }

    /// <summary>The property is not copied when its object is cloned.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public partial class NotClonedAttribute : Attribute
    {
    }

    /// <summary>A script event of a screen item (by its index).</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Event | AttributeTargets.Field, AllowMultiple = true)]
    public partial class ScriptEventAttribute : Attribute
    {
        public ScriptEventAttribute(int index)
        {
            Index = index;
        }

        public int Index { get; private set; }
    }

    public delegate void ObjectChangedEventHandler(object sender, ObjectChangedEventArgs e);

    /// <summary>A change of a business object (the change of its core object as the Utah framework reports it).</summary>
    public partial class ObjectChangedEventArgs : Siemens.Automation.ObjectFrame.Events.ObjectChangedEventArgs
    {
        public ObjectChangedEventArgs(ICoreObject obj, string propertyName, object oldValue)
            : base(obj, null, propertyName, oldValue)
        {
        }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base.Collections
{
    using System.Collections;

    /// <summary>Handles of HMI objects that can be enumerated.</summary>
    public partial interface IHmiObjectHandleEnumerable : IEnumerable
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Events;

    /// <summary>Converts a tag handle (the tag's name) for the property grid.</summary>
    public partial class AdvancedTagTypeConverter : HmiObjectHandleTypeConverter
    {
    }

    /// <summary>A service provider that also hands out the managers of the Utah framework.</summary>
    public partial interface IExtendedServiceProvider : IServiceProvider
    {
        IManagerHost ManagerHost { get; }
    }

    /// <summary>The managers of a project, by business-object type or by name.</summary>
    public partial interface IManagerHost
    {
        IHmiObjects this[Type businessLogicType] { get; }
        object this[string managerName] { get; }
    }

    /// <summary>The range of a property on a device type.</summary>
    public partial interface IRangeAttribute
    {
        object MinValue { get; }
        object MaxValue { get; }
    }

    /// <summary>
    /// The values a property may take on a device type: MinValue/MaxValue (named, or two numbers) or the list
    /// of the allowed values (enum members, bools, single numbers).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public partial class RangeAttribute : Attribute, IRangeAttribute
    {
        public static readonly RangeAttribute Empty = new RangeAttribute();

        public RangeAttribute(params object[] values)
        {
            if (values != null && values.Length == 1 && values[0] is object[])
            {
                values = (object[])values[0];
            }
            if (values != null && values.Length == 2 && IsNumber(values[0]) && IsNumber(values[1]))
            {
                MinValue = values[0];
                MaxValue = values[1];
            }
            else if (values != null && values.Length > 0)
            {
                ValidObjects = values;
            }
        }

        public object MinValue { get; set; }
        public object MaxValue { get; set; }

        /// <summary>The values allowed on the device (for enum properties), or null when the range is given by MinValue/MaxValue.</summary>
        public object[] ValidObjects { get; set; }

        private static bool IsNumber(object value)
        {
            return value is int || value is long || value is short || value is byte || value is uint || value is ulong || value is ushort || value is double || value is float || value is decimal;
        }
    }

    /// <summary>A dictionary of keys and values.</summary>
    public partial interface ISimpleDictionary
    {
        void Add(object key, object value);
        void Remove(object key);
        ICollection Keys { get; }
        ICollection Values { get; }
    }

    /// <summary>A change of a record of a collection.</summary>
    public partial class RecordEventArgs : EventArgs
    {
    }

    /// <summary>A change of the member selector of a collection.</summary>
    public partial class MemberSelectorChangedEventArgs : EventArgs
    {
    }

    /// <summary>A change of a collection of core objects.</summary>
    public partial class CoreObjectCollectionChangedEventArgs : EventArgs
    {
    }

    /// <summary>A collection of business objects over a collection of core objects.</summary>
    public abstract partial class CoreCollectionWrapper : IDisposable, IEnumerable, IHmiObjectCollection
    {
        protected CoreCollectionWrapper()
        {
        }

        /// <summary>A collection of the manager's objects that the member selector chooses.</summary>
        protected CoreCollectionWrapper(IHmiObjects manager, IHmiObjectMemberSelector memberSelector)
        {
            Manager = manager;
            MemberSelector = memberSelector;
            MemberSelector selector = memberSelector as MemberSelector;
            if (selector != null)
            {
                ReturnBase = selector.ReturnBase;
                CollectionParams = new HmiObjectCollectionParams(selector.CollectionFlag);
            }
            else
            {
                CollectionParams = new HmiObjectCollectionParams(Siemens.Automation.ObjectFrame.CollectionFlag.None);
            }
            Device = memberSelector != null ? memberSelector.Device ?? DeviceOfTarget(memberSelector) : null;
        }

        /// <summary>The device whose target a target filter of the member selector names.</summary>
        private static IHmiObject DeviceOfTarget(IHmiObjectMemberSelector memberSelector)
        {
            foreach (IMemberSelectorFilter filter in memberSelector.Filters)
            {
                TargetFilter targetFilter = filter as TargetFilter;
                if (targetFilter != null)
                {
                    return HmiObjectConstants.GetHmiDeviceFromTarget(targetFilter.Target);
                }
            }
            return null;
        }

        public IHmiObjectMemberSelector MemberSelector { get; protected set; }
        public bool ReturnHandles { get; set; }
        protected IHmiObjectCollectionParams CollectionParams { get; set; }

        public int Count
        {
            get
            {
                if (CoreCollection == null)
                {
                    CreateCoreCollection();
                }
                return CoreCollection != null ? CoreCollection.Count : 0;
            }
        }

        public IHmiObject this[int index]
        {
            get
            {
                if (CoreCollection == null)
                {
                    CreateCoreCollection();
                }
                return GetHmiObjectFromCoreObject(CoreCollection[index]);
            }
        }

        public void Remove(IHmiObject hmiObject)
        {
            if (CoreCollection != null && hmiObject != null)
            {
                int index = CoreCollection.IndexOf(hmiObject.CoreObject);
                if (index >= 0)
                {
                    CoreCollection.RemoveAt(index);
                }
            }
        }

        /// <summary>Builds the core collection again.</summary>
        public void Refresh()
        {
            CoreCollection = null;
            CreateCoreCollection();
        }

        protected virtual void HandleCollectionChanged(object sender, CoreObjectCollectionChangedEventArgs e)
        {
            Refresh();
        }

        protected virtual void HandleDelayedCollectionChanged(object sender, RecordEventArgs e)
        {
        }

        private ICoreObjectCollection m_CoreCollection;
        private bool m_CreatingCoreCollection;

        /// <summary>The core objects of the collection (made by CreateCoreCollection when first asked for).</summary>
        public ICoreObjectCollection CoreCollection
        {
            get
            {
                if (m_CoreCollection == null && !m_CreatingCoreCollection)
                {
                    m_CreatingCoreCollection = true;
                    try
                    {
                        CreateCoreCollection();
                    }
                    finally
                    {
                        m_CreatingCoreCollection = false;
                    }
                }
                return m_CoreCollection;
            }
            protected set { m_CoreCollection = value; }
        }

        public IHmiObjects Manager { get; protected set; }
        public IHmiObject Device { get; protected set; }
        public bool ReturnBase { get; protected set; }

        public virtual IEnumerator GetEnumerator()
        {
            if (CoreCollection == null)
            {
                CreateCoreCollection();
            }
            ArrayList items = new ArrayList();
            if (CoreCollection != null)
            {
                foreach (object coreObject in CoreCollection)
                {
                    items.Add(GetHmiObjectFromCoreObject(coreObject));
                }
            }
            return items.GetEnumerator();
        }

        protected virtual void CreateCoreCollection()
        {
        }

        protected virtual IHmiObject GetHmiObjectFromCoreObject(object coreObject)
        {
            return HmiObjectConstants.GetHmiBaseObjectFromCoreObject(coreObject as ICoreObject);
        }

        protected virtual HmiObjectEventArgs CreateHmiObjectEventArgs(CoreObjectEventArgs currentArgs)
        {
            return new HmiObjectEventArgs(currentArgs, Device);
        }

        protected virtual void DoMemberSelectorChanged(object sender, MemberSelectorChangedEventArgs args)
        {
        }

        protected virtual bool QueryDispose()
        {
            return true;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
        }
    }

    /// <summary>Enumerates the business objects (or their handles) of core objects.</summary>
    public abstract partial class CoreEnumeratorWrapper<T> : IEnumerator<T>
    {
        private readonly IEnumerator m_CoreEnumerator;

        protected CoreEnumeratorWrapper(IEnumerator coreEnumerator)
        {
            m_CoreEnumerator = coreEnumerator;
        }

        /// <summary>An enumerator that gives handles (or, for a business-object enumerator, base objects) when the flag is set.</summary>
        protected CoreEnumeratorWrapper(IEnumerator coreEnumerator, bool returnHandlesOrBase)
        {
            m_CoreEnumerator = coreEnumerator;
            ReturnHandles = returnHandlesOrBase && typeof(T) == typeof(HmiObjectHandle);
            ReturnBase = returnHandlesOrBase && typeof(T) != typeof(HmiObjectHandle);
        }

        protected bool ReturnHandles { get; set; }
        protected bool ReturnBase { get; set; }
        protected IHmiObject Device { get; set; }

        protected IEnumerator CoreEnumerator { get { return m_CoreEnumerator; } }
        public T Current { get { return (T)GetCurrent(); } }
        object IEnumerator.Current { get { return GetCurrent(); } }
        protected abstract object GetCurrent();
        public virtual bool MoveNext() { return m_CoreEnumerator.MoveNext(); }
        public virtual void Reset() { m_CoreEnumerator.Reset(); }
        public virtual void Dispose() { }
    }

    /// <summary>The base of property adapters that map a property of the property grid to the object's values.</summary>
    public abstract partial class PropertyAdapterHelperBase : Siemens.Automation.Basics.DataBinding.IPropertyAdapter
    {
        public abstract string PropertyName { get; }
        public abstract Type PropertyType { get; }
        public abstract object PropertyValue { get; set; }
        public abstract event EventHandler<Siemens.Automation.Basics.DataBinding.PropertyAdapterUpdateEventArgs> PropertyChanged;
        public abstract void SetValueWithoutCommand(object value);
        public virtual object PropertyOwner { get { return null; } }
        public virtual bool ReadOnly { get { return false; } }
        public virtual bool Browsable { get { return true; } }
        public virtual bool Enable { get { return true; } }
        public virtual System.ComponentModel.TypeConverter TypeConverter { get { return null; } }
        public virtual object TypeEditor { get { return null; } }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    using Siemens.Automation.ObjectFrame;

    /// <summary>Keeps the objects that belong to a target (a device): the target or one of its parents.</summary>
    public partial class TargetFilter : IMemberSelectorFilter
    {
        public TargetFilter(ICoreObject target)
        {
            Target = target;
        }

        public ICoreObject Target { get; private set; }

        public bool IsMember(ICoreObject coreObject)
        {
            for (ICoreObject obj = coreObject; obj != null; obj = obj.Parent)
            {
                if (ReferenceEquals(obj, Target))
                {
                    return true;
                }
            }
            return Target == null;
        }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;
    using System.Globalization;

    public partial class Limit
    {
        public Limit()
        {
            Constant = string.Empty;
            Tag = HmiObjectHandle.Empty;
        }

        public Limit(LimitType limitType, string constant, HmiObjectHandle tag)
        {
            LimitType = limitType;
            Constant = constant;
            Tag = tag;
        }

        public override string ToString()
        {
            return LimitType == LimitType.Tag ? Convert.ToString(Tag, CultureInfo.InvariantCulture) : Constant;
        }
    }

    /// <summary>A constant value (of a limit) as the limit editor hands it.</summary>
    public partial class ConstValue
    {
        public object Value { get; set; }
    }

    public partial struct Limits
    {
        public int Minimum { get { return Convert.ToInt32(Lower, CultureInfo.InvariantCulture); } }
        public int Maximum { get { return Convert.ToInt32(Upper, CultureInfo.InvariantCulture); } }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using Siemens.Automation.ObjectFrame;

    public abstract partial class HmiObject
    {
        /// <summary>The common attributes of the core object (name, subtype, target...).</summary>
        protected ICoreAttributes CoreAttributes
        {
            get { return CoreObject != null ? CoreObject.GetAttributeSet(typeof(ICoreAttributes)) as ICoreAttributes : null; }
        }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Reflection;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Events;
    using Siemens.Automation.ObjectFrame.Filter;
    using Siemens.Automation.ObjectFrame.Meta;

    public partial class HmiObjectHandle
    {
        /// <summary>The name of the object the handle stands for.</summary>
        public string ObjName
        {
            get { return CoreObject != null ? CoreObject.Name : null; }
        }

        public bool IsDeleted
        {
            get { return CoreObject == null || CoreObject.IsDeleted; }
        }
    }

    public partial interface IHmiObject
    {
        /// <summary>The project (its root object's business object or handle holder).</summary>
        IHmiObject Environment { get; }
    }

    public abstract partial class HmiObject
    {
        /// <summary>The project the object is in: a business object over the project's root object.</summary>
        [Browsable(false)]
        public IHmiObject Environment
        {
            get { return CoreObject != null ? new EnvironmentObject(CoreObject.Store.EnvironmentRootObject) : null; }
        }

        /// <summary>The events of this object.</summary>
        public virtual IHmiObjectEvents GetObjectEvents()
        {
            return this;
        }

        /// <summary>True when the object's device offers the property: its proxy of the object has it; false without a proxy (the device has no such object).</summary>
        protected bool IsPropertyAvailableOnCurrentDevice(string propertyName)
        {
            object owner = Proxy;
            return owner != null && owner.GetType().GetProperty(propertyName) != null;
        }

        /// <summary>The project's root object as a business object (only its core object and name are used).</summary>
        private sealed class EnvironmentObject : HmiObject
        {
            public EnvironmentObject(ICoreObject root)
            {
                SetupBusinessLogic(root, null, null);
            }
        }
    }

    public partial interface IPropertyAccess
    {
        PropertyDescriptor GetPropertyDescriptor(string propertyName);
    }

    public abstract partial class HmiObject
    {
        public PropertyDescriptor GetPropertyDescriptor(string propertyName)
        {
            return TypeDescriptor.GetProperties(this)[propertyName];
        }
    }

    public partial interface IContext
    {
        /// <summary>Runs the action as one transaction with the undo text (the stand-in runs it and keeps the text).</summary>
        Siemens.Automation.CommonServices.CommandResult ExecuteInTransaction(Siemens.Automation.Basics.MultiLanguageString undoText, Func<Siemens.Automation.CommonServices.CommandResult> action);
    }

    public partial class HmiContext
    {
        private readonly List<string> m_UndoTexts = new List<string>();

        /// <summary>The undo texts of the transactions run in this context.</summary>
        public IList<string> UndoTexts { get { return m_UndoTexts; } }

        public Siemens.Automation.CommonServices.CommandResult ExecuteInTransaction(Siemens.Automation.Basics.MultiLanguageString undoText, Func<Siemens.Automation.CommonServices.CommandResult> action)
        {
            m_UndoTexts.Add(undoText != null ? undoText.ToString() : string.Empty);
            return action();
        }
    }

    public partial interface IHmiObjectMemberSelector
    {
        IHmiObject Device { get; set; }
        IList<IMemberSelectorFilter> Filters { get; }
    }

    public partial class MemberSelector
    {
        public MemberSelector()
        {
        }

        public MemberSelector(IMemberSelectorFilter filter)
        {
            AddFilter(filter);
        }

        public MemberSelector(IMemberSelectorFilter filter, IMemberSelectorFilter secondFilter)
        {
            AddFilter(filter);
            if (secondFilter != null)
            {
                AddFilter(secondFilter);
            }
        }

        public IHmiObject Device { get; set; }
        public bool ReturnBase { get; set; }
        public CollectionFlag CollectionFlag { get; set; }
    }

    /// <summary>An attribute filter's comparison.</summary>
    public abstract partial class BaseAttributeFilter : IMemberSelectorFilter
    {
        public enum Operation
        {
            Eq = 0,
            Equal = 0,
            Equals = 0,
            NotEqual = 1,
            is_set = 2
        }

        protected BaseAttributeFilter(object value, Operation operation, string attributeName, Type attributeSetType)
        {
            Value = value;
            FilterOperation = operation;
            AttributeName = attributeName;
            AttributeSetType = attributeSetType;
        }

        public object Value { get; private set; }
        public Operation FilterOperation { get; private set; }
        public string AttributeName { get; private set; }
        public Type AttributeSetType { get; private set; }

        /// <summary>Compares the object's attribute (as text; IsDeleting and Name from the object itself) with the value.</summary>
        public virtual bool IsMember(ICoreObject coreObject)
        {
            object actual = AttributeName == "Name" ? coreObject.Name
                : AttributeName == "IsDeleting" ? (object)(coreObject.IsDeleted || coreObject.IsDeleting)
                : coreObject.GetAttributeValue(AttributeName);
            if (FilterOperation == Operation.is_set)
            {
                return actual != null && !string.Empty.Equals(actual);
            }
            bool equal = string.Equals(Convert.ToString(actual, CultureInfo.InvariantCulture) ?? string.Empty, Convert.ToString(Value, CultureInfo.InvariantCulture) ?? string.Empty, StringComparison.OrdinalIgnoreCase);
            return FilterOperation == Operation.NotEqual ? !equal : equal;
        }
    }

    /// <summary>Keeps the objects whose attribute compares with the value.</summary>
    public partial class AttributeFilter : BaseAttributeFilter
    {
        public AttributeFilter(object value, Operation operation, string attributeName, Type attributeSetType)
            : base(value, operation, attributeName, attributeSetType)
        {
        }
    }

    /// <summary>Keeps the objects whose integer attribute compares with the value.</summary>
    public partial class ArithmeticIntFilter : IMemberSelectorFilter
    {
        public enum Operation
        {
            Eq = 0,
            NotEq = 1,
            Less = 2,
            Greater = 3
        }

        private readonly int m_Value;
        private readonly Operation m_Operation;
        private readonly string m_AttributeName;

        public ArithmeticIntFilter(int value, Operation operation, string attributeName, Type attributeSetType)
        {
            m_Value = value;
            m_Operation = operation;
            m_AttributeName = attributeName;
        }

        public bool IsMember(ICoreObject coreObject)
        {
            int actual = (int)CoreTypes.Convert(coreObject.GetAttributeValue(m_AttributeName), typeof(int));
            switch (m_Operation)
            {
                case Operation.NotEq: return actual != m_Value;
                case Operation.Less: return actual < m_Value;
                case Operation.Greater: return actual > m_Value;
                default: return actual == m_Value;
            }
        }
    }

    /// <summary>Keeps the objects below a parent.</summary>
    public partial class ParentFilter : IMemberSelectorFilter
    {
        public ParentFilter(HmiObjectHandle parent)
        {
            Parent = parent;
        }

        public HmiObjectHandle Parent { get; private set; }

        public bool IsMember(ICoreObject coreObject)
        {
            return !HmiObjectHandle.IsNullOrEmpty(Parent) && coreObject.Parent != null && ReferenceEquals(coreObject.Parent, Parent.CoreObject);
        }
    }

    /// <summary>Keeps the objects of a device.</summary>
    public partial class DeviceFilter : IMemberSelectorFilter
    {
        public DeviceFilter(IHmiObject device)
        {
            Device = device;
        }

        public IHmiObject Device { get; private set; }

        public bool IsMember(ICoreObject coreObject)
        {
            for (ICoreObject obj = coreObject; obj != null; obj = obj.Parent)
            {
                if (Device != null && ReferenceEquals(obj, Device.CoreObject))
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>Keeps the objects the inner filter drops.</summary>
    public partial class NotFilter : IMemberSelectorFilter
    {
        private readonly IMemberSelectorFilter m_Inner;

        public NotFilter(IMemberSelectorFilter inner)
        {
            m_Inner = inner;
        }

        public bool IsMember(ICoreObject coreObject)
        {
            return !m_Inner.IsMember(coreObject);
        }
    }

    /// <summary>Keeps the objects that one of the selectors keeps.</summary>
    public partial class OrFilter : IMemberSelectorFilter
    {
        private readonly IHmiObjectMemberSelector[] m_Selectors;

        public OrFilter(params IHmiObjectMemberSelector[] selectors)
        {
            m_Selectors = selectors;
        }

        public bool IsMember(ICoreObject coreObject)
        {
            foreach (IHmiObjectMemberSelector selector in m_Selectors)
            {
                if (selector.IsMember(coreObject))
                {
                    return true;
                }
            }
            return false;
        }
    }

    /// <summary>Keeps the objects whose relation has no target.</summary>
    public partial class PropertyLinkNullFilter : IMemberSelectorFilter
    {
        private readonly string m_Relation;

        public PropertyLinkNullFilter(string relationName, Type attributeSetType)
        {
            m_Relation = relationName;
        }

        public bool IsMember(ICoreObject coreObject)
        {
            return coreObject.GetLinkedObject(m_Relation) == null;
        }
    }

    /// <summary>Drops deleted objects, references (TRefs) and prototypes as asked.</summary>
    public partial class ExcludeFilter : IMemberSelectorFilter
    {
        private readonly bool m_Deleted;
        private readonly bool m_TRefs;
        private readonly bool m_Prototypes;

        public ExcludeFilter(bool excludeDeleted, bool excludeTRefs, bool excludePrototypes)
        {
            m_Deleted = excludeDeleted;
            m_TRefs = excludeTRefs;
            m_Prototypes = excludePrototypes;
        }

        public bool IsMember(ICoreObject coreObject)
        {
            return !(m_Deleted && (coreObject.IsDeleted || coreObject.IsDeleting)) && !(m_TRefs && coreObject.IsTRef)
                && !(m_Prototypes && (bool)CoreTypes.Convert(coreObject.GetAttributeValue("IsPrototype"), typeof(bool)));
        }
    }

    public partial interface IHmiObjectCollection : IDisposable
    {
        int Count { get; }
        IHmiObjectMemberSelector MemberSelector { get; }
        void Remove(IHmiObject hmiObject);
    }

    public partial class HmiObjectCollection
    {
        private MemberSelector m_MemberSelector;

        /// <summary>The selector of the collection: a filter added later drops the objects it does not keep.</summary>
        public IHmiObjectMemberSelector MemberSelector
        {
            get
            {
                if (m_MemberSelector == null)
                {
                    m_MemberSelector = new FilteringSelector(this);
                }
                return m_MemberSelector;
            }
        }

        public void Remove(IHmiObject hmiObject)
        {
            if (hmiObject != null)
            {
                m_CoreObjects.Remove(hmiObject.CoreObject);
            }
        }

        public void Dispose()
        {
        }

        private sealed class FilteringSelector : MemberSelector, IHmiObjectMemberSelector
        {
            private readonly HmiObjectCollection m_Owner;

            public FilteringSelector(HmiObjectCollection owner)
            {
                m_Owner = owner;
            }

            public new void AddFilter(IMemberSelectorFilter filter)
            {
                base.AddFilter(filter);
                m_Owner.m_CoreObjects.RemoveAll(obj => !filter.IsMember(obj));
            }
        }
    }

    public partial interface IHmiObjects
    {
        IHmiObject CreateHmiObject(HmiObjectHandle parent, CreateHmiObjectParameterObject parameters);
        IHmiObject CreateTextualReference(HmiObjectHandle parent, string name, object data);
        IHmiObject GetDefaultParent(IHmiObject hmiObject);
        IHmiObjectCollection GetHmiObjectCollection(IHmiObjectMemberSelector memberSelector, bool returnBase);
        bool GetStaticPropertyValue<T>(IHmiObject hmiObject, string subType, string propertyName, out T value);
    }

    public abstract partial class HmiObjectManager
    {
        /// <summary>The core object type this manager creates (its data type).</summary>
        public virtual IObjectTypeInfo PeCreationObjectTypeInfo
        {
            get { return new ObjectTypeInfo(DataTypeName); }
        }

        /// <summary>More core object types whose objects this manager follows.</summary>
        public virtual IObjectTypeInfo[] AdditionalPECoreObjectTypes
        {
            get { return null; }
        }

        protected virtual void HandleCoreObjectDeleted(object sender, CoreObjectEventArgs e)
        {
            RemoveObjectFromRegistry(e.Object);
        }

        /// <summary>Creates a core object of this manager's type below the parent and gives its business object.</summary>
        public virtual IHmiObject CreateHmiObject(HmiObjectHandle parent, CreateHmiObjectParameterObject parameters)
        {
            HmiContext context = Context as HmiContext;
            if (context == null)
            {
                return null;
            }
            ICreateParams createParams = DoConvertToCreateParams(parent, parameters);
            if (parameters.Name != null)
            {
                createParams["Name"] = parameters.Name;
            }
            ICoreObject created = context.Store.CreateInstance(PeCreationObjectTypeInfo, HmiObjectHandle.IsNullOrEmpty(parent) ? null : parent.CoreObject, createParams);
            HmiObject hmiObject = context.GetHmiObject(created);
            if (hmiObject != null)
            {
                hmiObject.InitializeForCreate(new InitializeParams(createParams.CustomInitializer, null));
            }
            return hmiObject;
        }

        /// <summary>Creates an object that refers to another object by name (a textual reference) below the parent.</summary>
        public virtual IHmiObject CreateTextualReference(HmiObjectHandle parent, string name, object data)
        {
            CreateHmiObjectParameterObject parameters = new CreateHmiObjectParameterObject();
            parameters.Name = name;
            return CreateHmiObject(parent, parameters);
        }

        /// <summary>The default parent of new objects of this manager for the object: its device.</summary>
        public virtual IHmiObject GetDefaultParent(IHmiObject hmiObject)
        {
            return hmiObject != null ? hmiObject.Device : null;
        }

        public virtual IHmiObjectCollection GetHmiObjectCollection(IHmiObjectMemberSelector memberSelector, bool returnBase)
        {
            return GetHmiObjectCollection(memberSelector);
        }

        /// <summary>
        /// A static property of the object's device proxy class (e.g. AllowedDataTypes_TriggerTag); false when it has none of
        /// that type. A list of the device's tag data types (InternalDataTypes) asked for as another list of data types is
        /// handed over as the data types of that list that it stands for.
        /// </summary>
        public bool GetStaticPropertyValue<T>(IHmiObject hmiObject, string subType, string propertyName, out T value)
        {
            value = default(T);
            object proxy = hmiObject != null ? hmiObject.Proxy : null;
            PropertyInfo property = proxy != null ? proxy.GetType().GetProperty(propertyName, BindingFlags.Public | BindingFlags.Static) : null;
            object found = property != null ? property.GetValue(null, null) : null;
            if (found != null && found.GetType() == typeof(Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes[]) && typeof(T) != found.GetType() && typeof(T).IsArray && typeof(T).GetElementType().IsEnum)
            {
                found = Siemens.Welrator.Hmi.Utah.Tag.DataTypeHelper.ToDataTypes((Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes[])found, typeof(T).GetElementType());
            }
            if (found is T)
            {
                value = (T)found;
                return true;
            }
            return false;
        }
    }

    public static partial class HmiObjectConstants
    {
        /// <summary>The business object of a browsable object (a core object or a business object).</summary>
        public static IHmiObject GetHmiBaseObjectFromBrowsable(object browsable)
        {
            IHmiObject hmiObject = browsable as IHmiObject;
            if (hmiObject != null)
            {
                return hmiObject.BaseHmiObject;
            }
            ICoreObject coreObject = browsable as ICoreObject;
            return coreObject != null ? GetHmiBaseObjectFromCoreObject(coreObject) : null;
        }

        /// <summary>The HMI device of a hardware object (the device below it or above it).</summary>
        public static IHmiObject GetHmiDeviceFromTarget(ICoreObject target)
        {
            if (target == null)
            {
                return null;
            }
            if (target.IsTypeOf("Siemens.Welrator.Hmi.Utah.Device.HmiDeviceData"))
            {
                return GetHmiBaseObjectFromCoreObject(target);
            }
            foreach (ICoreObject child in target.Children)
            {
                if (child.IsTypeOf("Siemens.Welrator.Hmi.Utah.Device.HmiDeviceData"))
                {
                    return GetHmiBaseObjectFromCoreObject(child);
                }
            }
            return GetHmiDeviceFromCoreObject(target);
        }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    /// <summary>
    /// The instance proxy of a business object: what the property grid shows for it on its device (the device's
    /// proxy of the object); the framework sets it when the object's device has a proxy for its type.
    /// </summary>
    public partial interface IHmiInstanceProxy : IHmiObject, System.ComponentModel.ITypeDescriptorContext
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Filter;

    /// <summary>The parameters of a collection of business objects.</summary>
    public partial interface IHmiObjectCollectionParams
    {
        CollectionFlag CollectionFlag { get; }
    }

    public partial class HmiObjectCollectionParams : IHmiObjectCollectionParams
    {
        public HmiObjectCollectionParams(CollectionFlag flag)
        {
            CollectionFlag = flag;
        }

        public CollectionFlag CollectionFlag { get; private set; }
    }


    /// <summary>An object that refers to another object by its name only (the name is resolved later).</summary>
    public partial class HmiTextualReference : HmiObject
    {
    }

    /// <summary>The dynamic attributes (expando attributes of the dynamics) of an object.</summary>
    public partial interface IDynamicAttributes
    {
    }

    /// <summary>The dynamic links (links of the dynamics) of an object.</summary>
    public partial interface IDynamicLinkAttributes
    {
    }

    public abstract partial class HmiObjectManager
    {
        /// <summary>The managers of the context.</summary>
        public IManagerHost ManagerHost
        {
            get { return Context != null ? Context.ManagerHost : null; }
        }

        /// <summary>The business object of a core object (created by this manager when the context has none).</summary>
        public object CreateBusinessLogicObject(ICoreObject data, IHmiObject device)
        {
            HmiContext context = Context as HmiContext;
            return context != null && device == null ? context.GetHmiObject(data) : CreateHmiObject(data, device);
        }

        /// <summary>The properties the device's proxy of this manager's type shows (all properties of the business type when there is no proxy).</summary>
        protected PropertyDescriptorCollection GetDeviceDependentProperties(IHmiObject device)
        {
            return TypeDescriptor.GetProperties(BusinessLogicType);
        }
    }

    public abstract partial class HmiObject
    {
        /// <summary>Binds the business object to another core object (the manager keeps its device and registry).</summary>
        protected void SetCoreObjectInternal(ICoreObject coreObject)
        {
            CoreObject = coreObject;
        }
    }

    public static partial class HmiObjectConstants
    {
        public static HmiObjectHandle GetHandleFromCoreObject(this ICoreObject coreObject, IHmiObject device)
        {
            return coreObject != null ? new HmiObjectHandle(coreObject) : HmiObjectHandle.Empty;
        }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Filter;
    using Siemens.Automation.ObjectFrame.NameService;

    public abstract partial class HmiObject
    {
        /// <summary>The name service of the project (unique ids and names).</summary>
        protected INameService PeNameService
        {
            get { return new CoreNameService(); }
        }

        /// <summary>The subtype of the core object.</summary>
        protected string PeSubType
        {
            get { return SubType ?? string.Empty; }
        }

        /// <summary>The handle of the object's device.</summary>
        [Browsable(false)]
        public HmiObjectHandle DeviceHandle
        {
            get { return Device != null ? Device.Handle : HmiObjectHandle.Empty; }
        }

        /// <summary>The business objects of the given business type below this object (chosen by the selector, if any).</summary>
        protected IHmiObjectCollection GetChildCollection(IHmiObjectMemberSelector memberSelector, Type businessType)
        {
            IHmiObjects manager = ManagerHost != null ? ManagerHost[businessType] : null;
            if (manager == null)
            {
                return null;
            }
            MemberSelector selector = new MemberSelector(new ParentFilter(Handle));
            if (memberSelector != null)
            {
                selector.AddFilter(new SelectorFilter(memberSelector));
            }
            return manager.GetHmiObjectCollection(selector);
        }

        private sealed class SelectorFilter : IMemberSelectorFilter
        {
            private readonly IHmiObjectMemberSelector m_Selector;

            public SelectorFilter(IHmiObjectMemberSelector selector)
            {
                m_Selector = selector;
            }

            public bool IsMember(ICoreObject coreObject)
            {
                return m_Selector.IsMember(coreObject);
            }
        }
    }

    /// <summary>A manager's access to its objects.</summary>
    public partial interface IHmiObjectManagerDataAccess
    {
        IHmiObjectCollection GetHmiObjectCollection(IHmiObjectMemberSelector memberSelector, bool returnBase);
    }

    /// <summary>A manager's collections of objects below a parent.</summary>
    public partial interface IHmiObjectManagerCollections
    {
        IHmiObjectCollection GetHmiObjectCollection(HmiObjectHandle parent, IHmiObjectMemberSelector memberSelector);
    }

    /// <summary>The base interface of the managers.</summary>
    public partial interface IBaseHmiObjects : IHmiObjects
    {
    }

    public abstract partial class HmiObjectManager : IHmiObjectManagerDataAccess, IHmiObjectManagerCollections, IBaseHmiObjects
    {
        /// <summary>The objects of this manager below the parent that the selector chooses.</summary>
        public IHmiObjectCollection GetHmiObjectCollection(HmiObjectHandle parent, IHmiObjectMemberSelector memberSelector)
        {
            MemberSelector selector = new MemberSelector();
            if (!HmiObjectHandle.IsNullOrEmpty(parent))
            {
                selector.AddFilter(new DeviceFilter(parent.GetHmiBaseObject() ?? new HandleObject(parent)));
            }
            if (memberSelector != null)
            {
                foreach (IMemberSelectorFilter filter in memberSelector.Filters)
                {
                    selector.AddFilter(filter);
                }
            }
            return GetHmiObjectCollection(selector);
        }

        /// <summary>The objects of this manager on a device (below the device's object).</summary>
        public IHmiObjectCollection GetHmiObjectCollection(HmiObjectHandle device)
        {
            return GetHmiObjectCollection(device, null);
        }

        /// <summary>The number of this manager's objects the selector chooses.</summary>
        public int GetObjectCount(IHmiObjectMemberSelector memberSelector)
        {
            return GetHmiObjectCollection(memberSelector).Count;
        }

        /// <summary>Stands for an object that has no business object (only its core object is used).</summary>
        private sealed class HandleObject : HmiObject
        {
            public HandleObject(HmiObjectHandle handle)
            {
                SetupBusinessLogic(handle.CoreObject, null, null);
            }
        }
    }

    public partial interface IHmiObjectCollectionParams
    {
        bool ReturnHandles { get; set; }
        IHmiObject Device { get; set; }
    }

    public partial class HmiObjectCollectionParams
    {
        public HmiObjectCollectionParams()
        {
        }

        public bool ReturnHandles { get; set; }
        public IHmiObject Device { get; set; }
    }


    /// <summary>The context of a type converter call: the object and the property.</summary>
    public partial class HmiTypeDescriptorContext : ITypeDescriptorContext
    {
        public HmiTypeDescriptorContext(object instance, PropertyDescriptor propertyDescriptor)
        {
            Instance = instance;
            PropertyDescriptor = propertyDescriptor;
        }

        public IContainer Container { get { return null; } }
        public object Instance { get; private set; }
        public PropertyDescriptor PropertyDescriptor { get; private set; }

        public object GetService(Type serviceType)
        {
            IServiceProvider provider = Instance as IServiceProvider;
            return provider != null ? provider.GetService(serviceType) : null;
        }

        public bool OnComponentChanging()
        {
            return true;
        }

        public void OnComponentChanged()
        {
        }
    }

    /// <summary>The services of the Utah framework by name.</summary>
    public partial interface IUtahServiceContainer
    {
        object GetService(string serviceName);
    }

    public partial class HmiContext : IUtahServiceContainer
    {
        /// <summary>A service by its type's full name (looked up among the services of the working and core context).</summary>
        public object GetService(string serviceName)
        {
            Type type = TypeResolver.Resolve(serviceName);
            return type != null ? GetService(type) : null;
        }
    }

    /// <summary>Where an object of a handle lives.</summary>
    public enum EnvironmentType
    {
        NullValue = 0,
        Project = 1,
        Library = 2,
        // 004_SiemensWelratorHmiGlobalization: the core context of the engineering (the project)
        Engineering = Project
    }

    /// <summary>A handle that a type converter plug-in gives for another object than the business object it names (resolved later).</summary>
    public partial class HmiTempHandle : HmiObjectHandle
    {
        public HmiTempHandle(object plugin, ITypeDescriptorContext context, object value, string hmiTypeFullName, object owner, object data, EnvironmentType environment, object environmentObject, bool isTemplate, string displayName)
            : base(value is HmiObjectHandle ? ((HmiObjectHandle)value).CoreObject : null, hmiTypeFullName)
        {
            DisplayName = displayName;
        }
        public string DisplayName { get; private set; }

        public override string ToString()
        {
            return DisplayName ?? base.ToString();
        }
    }

    /// <summary>Gives the core type of a business type.</summary>
    public partial interface IHmiObjectFactory
    {
        string GetPrimaryCoreTypeFullName(string hmiTypeName);
    }

    public partial class HmiObjectFactory : IHmiObjectFactory
    {
        /// <summary>The core type of a business type: its name plus "Data" (the stand-in framework's convention).</summary>
        public string GetPrimaryCoreTypeFullName(string hmiTypeName)
        {
            return string.IsNullOrEmpty(hmiTypeName) ? null : hmiTypeName + "Data";
        }
    }

    public partial class ParentFilter
    {
        /// <summary>The parents (one) the filter keeps the children of.</summary>
        public IList<HmiObjectHandle> Handles
        {
            get { return new List<HmiObjectHandle> { Parent }; }
        }
    }

    /// <summary>An object that creates an instance of what it stands for (the base of HmiObjectHandle).</summary>
    public partial class HmiFailurePriority
    {
        public virtual object CreateInstance()
        {
            return Activator.CreateInstance(GetType());
        }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;
    using System.Globalization;
    using System.Reflection;
    using Siemens.Automation.ObjectFrame;

    /// <summary>
    /// Texts of business objects: a text is a core object of type "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextData"
    /// below its owner, linked by the owner's attribute name; its category (a "...HmiTextCategoryData" object below the device) is linked as "Category".
    /// </summary>
    public static partial class HmiTextHelper
    {
        public const string TextType = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextData";
        public const string CategoryType = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextCategoryData";

        /// <summary>The text category of that name of the project (below its root object).</summary>
        public static ICoreObject GetCategory(string name, ICoreContext coreContext)
        {
            return GetCategory(name, coreContext, coreContext.Store.EnvironmentRootObject);
        }

        /// <summary>The text category of that name below the device (created when the device has none).</summary>
        public static ICoreObject GetCategory(string name, ICoreContext coreContext, ICoreObject device)
        {
            if (device == null)
            {
                return null;
            }
            foreach (ICoreObject child in device.Children)
            {
                if (child.IsTypeOf(CategoryType) && child.Name == name)
                {
                    return child;
                }
            }
            return device.Store.Create(CategoryType, name, device);
        }

        /// <summary>Creates the text of the owner's attribute (full name "Interface.Attribute") with the text in the UI culture.</summary>
        public static ICoreText CreateInstance(ICoreObject owner, string attributeFullName, string text, ICoreObject category)
        {
            string attribute = attributeFullName.Substring(attributeFullName.LastIndexOf('.') + 1);
            ICoreText coreText = (ICoreText)owner.Store.Create(TextType, attribute, owner);
            coreText[CultureInfo.CurrentUICulture] = text;
            if (category != null)
            {
                coreText.AddLink("Category", category);
            }
            foreach (ICoreObject old in new System.Collections.Generic.List<ICoreObject>(owner.GetRelation(attribute)))
            {
                owner.RemoveLink(attribute, old);
            }
            owner.AddLink(attribute, coreText);
            return coreText;
        }

        /// <summary>The text category of a property: its TextCategory attribute.</summary>
        public static string GetCategoryNameFromHmiObject(IHmiObject hmiObject, string propertyName)
        {
            PropertyInfo property = hmiObject != null ? hmiObject.GetType().GetProperty(propertyName) : null;
            object[] categories = property != null ? property.GetCustomAttributes(typeof(TextCategoryAttribute), true) : new object[0];
            return categories.Length > 0 ? ((TextCategoryAttribute)categories[0]).CategoryName : null;
        }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base.Collections
{
    using System.Collections;
    using Siemens.Automation.ObjectFrame;

    /// <summary>The business objects of a relation of a core object.</summary>
    public partial class LinkedHmiObjects : CoreCollectionWrapper, IGetHmiCollection
    {
        private readonly ICoreObject m_Owner;
        private readonly string m_Relation;

        public LinkedHmiObjects(ICoreObject owner, string relationName, IHmiObjects manager, IHmiObject device)
        {
            m_Owner = owner;
            m_Relation = relationName;
            Manager = manager;
            Device = device;
        }

        protected override void CreateCoreCollection()
        {
            CoreCollection = m_Owner.GetLinkedObjects(m_Relation);
        }
    }

    /// <summary>Business objects (or their handles) over a given collection of core objects.</summary>
    public partial class SimpleCoreCollectionWrapper : CoreCollectionWrapper
    {
        public SimpleCoreCollectionWrapper(ICoreObjectCollection coreCollection, IHmiObjectCollectionParams parameters)
        {
            CoreCollection = coreCollection;
            CollectionParams = parameters;
            ReturnHandles = parameters.ReturnHandles;
            Device = parameters.Device;
        }

        public override IEnumerator GetEnumerator()
        {
            if (!ReturnHandles)
            {
                return base.GetEnumerator();
            }
            ArrayList handles = new ArrayList();
            foreach (object coreObject in CoreCollection)
            {
                handles.Add(new HmiObjectHandle((ICoreObject)coreObject));
            }
            return handles.GetEnumerator();
        }
    }
}
