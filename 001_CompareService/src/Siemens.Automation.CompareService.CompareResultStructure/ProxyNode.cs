using System;
using System.Collections;
using System.ComponentModel;
using System.ComponentModel.Design;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Urts;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Commands;
using Siemens.Automation.Basics.Exceptions;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Commands;

using System.Collections.Generic;


namespace Siemens.Automation.CompareService.CompareResultStructure
{
    /// <summary>
    /// ProxyNode is final result of Compare operation.
    /// It contains information describing result of compare operation for particular object.
    /// Its contained in Engineering System Object - ProxyObject.
    /// Contains information that is used for proxy tree generation.
    /// </summary>
    public class ProxyNode : IBrowsable, 
                             IDisposable, 
                             IPropertyContainer, 
                             IProxyNode, 
                             IWorkingContextProvider, 
                             IServiceProvider,
                             IReplaceCommandObject,
                            IBrowsableTypeInfo
    {
        #region Static data        

        /// <summary>
        /// Assembly name
        /// </summary>
        private const string m_AssemblyName = "Siemens.Automation.CompareService";
        
        #endregion

        #region Class data

        /// <summary>
        /// Engineering system object used for comparison of CurrentObject with ImportedObject (opend from system offline)
        /// </summary>
        private IBrowsable m_CurrentObject;

        /// <summary>
        /// Engineering system object used for comparison of CurrentObject with ImportedObject
        /// </summary>
        private IBrowsable m_ImportedObject;

        /// <summary>
        /// Collection containing proxy node children. Comparison generates a hirarhie of proxy nodes.
        /// </summary>
        private ProxyNodeCollection m_Nodes;

        /// <summary>
        /// Current action to be performed of the CurrentObject/ImportedObject. Default is ReplaceObject.
        /// </summary>
        private ActionFlag m_Action = ActionFlag.ReplaceObject;

        /// <summary>
        /// Default action to be performed on CurrentObject/ImportedObject.
        /// </summary>
        private ActionFlag m_DefaultAction = ActionFlag.ReplaceObject;

        /// <summary>
        /// Proxy node of the object
        /// </summary>
        private ProxyNode m_Parent;

        /// <summary>
        /// ArrayList of IPropertyAdaptar, as part of IPropertyContainer implementation,reqired for the a propertygrid.
        /// </summary>
        private ArrayList m_PropertyAdapterList;

        /// <summary>
        /// IList  of strings, list of the property adaptars names, as part of IPropertyContainer implementation,reqired for the a propertygrid.
        /// </summary>
        private IList<string> m_Properties = null;

        /// <summary>
        /// MultiLanguageString field initialized if and only if either a call for Description or DisplayName is made. 
        /// Provides a localized version of the ActionString supplied by the user in the constructor.
        /// </summary>
        private MultiLanguageString m_ActionDescription;

        /// <summary>
        /// The MultiLanguageString that is internally used to create the description of proxy node state.
        /// </summary>
        private MultiLanguageString m_StatusIconDescription;

        /// <summary>
        /// Allows to IsPNVViewable to set non viewability to some Proxy nodes in PNV.
        /// </summary>        
        private bool m_IsPNVViewable = true;

        /// <summary>Allows to IsEditorViewable to set non viewability to some Proxy nodes in Editor.</summary>        
        private bool m_IsEditorViewable = true;

        /// <summary>Online object of this node</summary>        
        private IBrowsable m_OnlineObject;

        /// <summary>Working context.</summary>
        private IWorkingContext m_WorkingContext;

        /// <summary>
        /// List of actions that can be set.
        /// </summary>
        private ActionFlag m_PossibleActions = ActionFlag.AllActions;

        /// <summary>
        /// Current status of the proxy object
        /// </summary>
        private StatusEnum m_Status = StatusEnum.Identical;

        #endregion

        #region Events

        /// <summary>
        /// Event called after changes to the ProxyNode object
        /// </summary>
        public event System.EventHandler ObjectChanged;

        #endregion

        #region Constructor, Destructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="userIBrowsableObject">CurrentObject that is being compared</param>
        /// <param name="importedBrowsableObject">ImportedObject being compared against</param>
        public ProxyNode(
            object userIBrowsableObject,              
            object importedBrowsableObject)
        {
            // The casts throw if an argument is not an IBrowsable, but null is accepted, which
            // leaves Active false.
            m_CurrentObject = (IBrowsable)userIBrowsableObject;
            m_ImportedObject = (IBrowsable)importedBrowsableObject;
            // The child collection is tied to this node as its parent.
            m_Nodes = new ProxyNodeCollection(this);
        }

        /// <summary>
        /// empty constructor
        /// </summary>
        public ProxyNode()
        {
            m_Nodes = new ProxyNodeCollection(this);
        }

        #endregion

        #region Proxy object properties

        public IWorkingContext WorkingContext
        {
            get
            {
                return m_WorkingContext;
            }
            set
            {
                m_WorkingContext = value;
            }

        }

        /// <summary>
        /// Proxy object icons describing current state of ProxyNode.
        /// </summary>
        public ImageResource StatusIcon
        {
            get
            {                
                // Every StatusEnum value needs an entry in AllStatusList.
                return (ImageResource)ProxyImageStore.AllStatusList[m_Status];                
            }
        }

        /// <summary>
        /// Proxy status backing field
        /// </summary>
        public StatusEnum Status
        {
            get
            {
                return m_Status;
            }
            set
            {
                m_Status = value;
                // Rebuilds the tooltip text every time Status is set, so a StatusIconDescription
                // assigned earlier is discarded; assign a custom description after Status, not
                // before. The resource key is "ToolTip_" plus the enum name, e.g. Identical gives
                // "ToolTip_Identical".
                m_StatusIconDescription = new MultiLanguageString(
                    "ToolTip_" + value.ToString(), 
                    m_AssemblyName, typeof(ProxyTreeStruct).ToString());                                                       
            }
        }

        /// <summary>
        /// Property that returns title for proxy object status icon
        /// </summary>
        public MultiLanguageString StatusIconDescription
        {
            get
            {
                if (m_StatusIconDescription == null)
                {
                    m_StatusIconDescription = new MultiLanguageString(
                        "ToolTip_" + m_Status.ToString(), m_AssemblyName, typeof(ProxyTreeStruct).ToString());    
                }
                return m_StatusIconDescription;
            }
            set
            {
                m_StatusIconDescription = value;
            }
        }

        /// <summary>
        /// Proxy action icon describing desired action for specific ProxyNode
        /// </summary>
        public ImageResource ActionIcon
        {
            get
            {
                // None has no icon entry, so it yields null instead of an indexer lookup. Every
                // other Action value needs an entry in AllActionList.
                if (m_Action != ActionFlag.None)
                {
                    return (ImageResource)ProxyImageStore.AllActionList[m_Action];
                }

                return null;
            }
        }

        /// <summary>
        /// Property that returns descriptions for proxy object actions from resources based on current lenguage.
        /// </summary>
        public MultiLanguageString ActionDescription
        {
            get
            {
                if (m_ActionDescription == null)
                {
                    m_ActionDescription = new MultiLanguageString("Action Not Set");
                }

                return m_ActionDescription;
            }
            set
            {
                m_ActionDescription = value;
            }
        }

        /// <summary>
        /// Property that returns proxy parameters, allways returns null.
        /// </summary>
        public ImageResource Parameters
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Property that returns description of proxy node parameters. Allways returns null.
        /// </summary>
        public MultiLanguageString ParametersDescription
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Backing field for the IsEditorViewable property.
        /// Property allow to control if ProxyNode should be VIEWABLE in the Editor.
        /// </summary>
        public bool IsEditorViewable
        {
            get
            {
                return m_IsEditorViewable;
            }
            set
            {
                m_IsEditorViewable = value;
            }
        }

        /// <summary>
        /// Backing field for the IsPNVViewable property.
        /// Property allow to control if ProxyNode should be VIEWABLE in the ProxyNodeView(PNV).
        /// </summary>
        public bool IsPNVViewable
        {
            get
            {
                return m_IsPNVViewable;
            }
            set
            {
                m_IsPNVViewable = value;
            }
        }
        /// <summary>
        /// Returns true if CurrentObject and ImportedObject are not null.
        /// </summary>
        public bool Active
        {
            get
            {
                // Both objects must be present. A node that exists only on one side, current or
                // imported, is reported as inactive.
                if (m_CurrentObject != null && m_ImportedObject != null)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// List of actions that can be set.
        /// </summary>
        public ActionFlag PossibleActions
        {
            set
            {
                m_PossibleActions = value;
            }
            get
            {
                return m_PossibleActions;
            }
        }

        /// <summary>
        /// ProxyNodeCollection containing children of this object
        /// </summary>
        public ProxyNodeCollection Nodes
        {
            get
            {
                return m_Nodes;
            }
        }

        /// <summary>
        /// Eng system object that is currently in the project/library
        /// </summary>
        public IBrowsable CurrentObject
        {
            set
            {
                m_CurrentObject = value;
            }
            get
            {
                return m_CurrentObject;
            }
        }

        /// <summary>
        /// Eng system object opend from import source (different from current location)
        /// </summary>
        public IBrowsable ImportedObject
        {            
            set
            {
                m_ImportedObject = value;
            }
            get
            {
                return m_ImportedObject;
            }
        }

        /// <summary>
        /// Action that will be performed on ImportedObject to make it current (like CurrentObject)
        /// </summary>
        public ActionFlag Action
        {
            set
            {
                m_Action = value;

                // None skips the resource lookup and replaces the description directly. The lazy
                // "Action Not Set" text in ActionDescription therefore does not apply after Action
                // is assigned None.
                if (value == ActionFlag.None)
                {
                    m_ActionDescription = "";
                    return;
                }

                // Several ActionFlag values share one resource entry through
                // GetMappedIdForNewEnum, so ScaleObject produces the key
                // "ID_Action_ReplaceObject". Any ActionDescription assigned earlier is overwritten
                // here, so a custom text must be set after Action.
                m_ActionDescription = new MultiLanguageString(
                    "ID_Action_" + GetMappedIdForNewEnum(value).ToString(), m_AssemblyName, typeof(ProxyTreeStruct).ToString());
            }
            get
            {
                return m_Action;
            }
        }
                
        /// <summary>
        /// Suggested action to be performed on ImportedObject to make it current (like CurrentObject)
        /// </summary>
        public ActionFlag DefaultAction
        {
            set
            {
                m_DefaultAction = value;
            }
            get
            {
                return m_DefaultAction;
            }
        }

        /// <summary>
        /// Eng system object opend from compare source opened (online object).
        /// </summary>
        public IBrowsable OnlineObject
        {
            set
            {
                m_OnlineObject = value;
            }
            get
            {
                return m_OnlineObject;
            }
        }
        #endregion  

        #region Public Methods

        /// <summary>
        /// Backing field for the Parent property
        /// </summary>        
        public ProxyNode ParentNode
        {
            set
            {
                m_Parent = value;
            }

            get
            {
                return m_Parent;
            }
        }

        /// <summary>Returns true if this object is a link.</summary>
        public bool IsLink
        {
            get 
            {
                // Copy takes the answer from the imported object and every other action takes it
                // from the current object. The object chosen for the current Action must therefore
                // be non-null.
                if (Action == ActionFlag.Copy)
                {
                    return m_ImportedObject.IsLink;
                }
                return m_CurrentObject.IsLink;
            }
        }

        /// <summary>Returns true if this object is supporting multi level relation queries.</summary>
        public bool SupportsMultiRelationQuery
        {
            get 
            {
                if (Action == ActionFlag.Copy)
                {
                    return m_ImportedObject.SupportsMultiRelationQuery;
                }

                return m_CurrentObject.SupportsMultiRelationQuery;
            }
        }

        /// <summary>
        /// Get Type of object as IBrowsableType; will be null for properties.
        /// </summary>
        /// <returns></returns>
        public IBrowsableTypeInfo GetBrowsableType()
        {
            // The node serves as its own type info, so the IBrowsableTypeInfo members below answer
            // for it by delegating to the compared objects.
            return this;                
        }

        #endregion

        #region Interface Functions

        /// <summary>
        /// Retrieve objects related to this object.
        /// </summary>
        /// <param name="relationNames">Names of the relations to retrieve (Null returns all)</param>
        /// <param name="filter">Query filter</param>
        /// <param name="sorter">Query sorter</param>
        /// <param name="preloadAttributes">Attributes to be preloaded on the returned objects</param>
        /// <param name="collectionBehavior">BrowsableCollectionBehavior that are associated with the collection</param>
        /// <returns>Related objects</returns>
        public IBrowsableCollection GetRelatedObjects(
                                                    string[] relationNames, 
                                                    IBrowsingFilter filter, 
                                                    IBrowsingSorter sorter, 
                                                    string[] preloadAttributes,
                                                    BrowsableCollectionBehavior collectionBehavior)
        {
            BrowsableCollection collection = new BrowsableCollection(collectionBehavior);

            // With a filter, only editor-viewable children are collected, and nodes marked Remove
            // are added as themselves rather than expanded into their two objects.
            if (filter != null)
            {
                foreach (ProxyNode node in Nodes)
                {
                    if (node.IsEditorViewable == true)
                    {
                        collection.Add(node);
                    }
                }
                collection.ApplyFilter(filter);
                collection.PreloadAttributes = preloadAttributes;
                return collection;
            }
            
            // Without a filter, nodes are returned whether or not they are editor-viewable. Every
            // child must be a ProxyNode, because the result of the as-cast is used without a null
            // check.
            foreach (IBrowsable node in Nodes)
            {
                ProxyNode proxyNode = node as ProxyNode;                    
                // A node marked for removal is not returned itself. Its CurrentObject and
                // ImportedObject are added in its place, so the result can hold two entries for
                // one child.
                if (proxyNode.Action == ActionFlag.Remove)
                {
                    collection.Add(proxyNode.CurrentObject); 
                    collection.Add(proxyNode.ImportedObject);                
                }
                else
                {
                    collection.Add(node);
                }                                    
            }

            collection.ApplyFilter(filter);            
            collection.PreloadAttributes = preloadAttributes;           
            return collection;
        }

        /// <summary>
        /// Retrieve a service from this object.
        /// </summary>
        /// <param name="serviceType">Type of requested service</param>
        /// <returns>Service instance or null if not supported</returns>
        object IServiceProvider.GetService(Type serviceType)
        {            
            // Only these three interfaces are served, and each is answered by the node itself. Any
            // other service type ends in null.
            if (serviceType == typeof(IWorkingContextProvider))
            {
                return this;                
            }

            if (serviceType == typeof(IPropertyContainer))
            {
                return this;                
            }
            if(serviceType == typeof(IReplaceCommandObject))
            {
                return this;
            }
            // GetService(serviceType) may be implemented in classes derived from ServiceContainer
            ServiceContainer Service = new ServiceContainer();        
            Service.GetService(serviceType);                    
            return null;
        }
        #endregion

        #region IPropertyContainer Members

        /// <summary>
        /// Names of the properties as a member of IPropertyContainer, required for the propertygrid
        /// gets a list of the IPropertyAdapter names for this container.
        /// </summary>
        public IList<string> Properties
        {
            get
            {
                // The name list and the adapter list are both regenerated here, so two reads can
                // return different lists if Action or the compared objects change in between.
                m_PropertyAdapterList = this.CreatePropertyAdapterList();

                m_Properties = new List<string>();
                for (int i = 0; i < m_PropertyAdapterList.Count; i++)
                {
                    IPropertyAdapter p = m_PropertyAdapterList[i] as IPropertyAdapter;
                    m_Properties.Add(p.PropertyName);
                }
                return m_Properties;
            }
        }

        /// <summary>
        /// Get a specific IPropertyAdapter for PropertyGrid
        /// </summary>
        /// <param name="name"></param>
        /// <returns></returns>
        public IPropertyAdapter this[string name]
        {
            get
            {
                // The adapter list is rebuilt on every lookup, so values always reflect the
                // current Action and objects. The cost is one TypeDescriptor pass plus the
                // compared object's whole property list per call.
                m_PropertyAdapterList = this.CreatePropertyAdapterList();
                for (int i = 0; i < m_PropertyAdapterList.Count; i++)
                {
                    IPropertyAdapter p = m_PropertyAdapterList[i] as IPropertyAdapter;
                    if (p.PropertyName != null)
                    {
                        // The first adapter with a matching name wins. ProxyNode's own properties
                        // are added to the list before the compared object's, so a ProxyNode
                        // property hides a compared-object property of the same name. Adapters
                        // with a null name are skipped.
                        if (p.PropertyName.CompareTo(name) == 0)
                        {
                            return p;
                        }
                    }
                }
                return null;
            }
        }
        #endregion

        #region IReplaceCommandObject Members

        /// <summary>
        /// Interface implementation for ReplaceCommandObject - Allows replace of commandobjects       
        /// </summary>
        /// <param name="originalCommandObject">command object requested (usualy this)</param>
        /// <param name="commandId">command id that is requesting object</param>
        /// <param name="arguments">all other arguments passed to command</param>
        /// <returns>replacement object or the original command object</returns>        
        public object ReplaceCommandObject(object originalCommandObject, string commandId, NameObjectCollection arguments)
        {           
            // Command ids are matched exactly and with case sensitivity. An unknown id returns the
            // object that was passed in, so commands that are not listed here keep their original
            // target.
            switch (commandId)            
            {
                case "Replace Import Object":
                    return ImportedObject;
                
                case "Replace Project Object":
                    return CurrentObject;
                
                case "Replace Proxy Object":
                    return this;

                default:                    
                    break;      
            }
            return originalCommandObject;
        }
        #endregion

        #region IDisposable Members

       /// <summary>
       /// Dispose implementation
       /// </summary>
        public void Dispose()
        {            
            Dispose(true);
        }
        #endregion        

        #region IBrowsableTypeInfo methods

        public IBrowsableTypeInfo[] GetBaseTypes()
        {
            // Type information prefers CurrentObject whatever the Action, and falls back to
            // ImportedObject only when CurrentObject is null. At least one of the two must be set.
            // This differs from IsLink and the property list, which choose by Action.
            if (CurrentObject != null)
            {
                return CurrentObject.GetBrowsableType().GetBaseTypes();
            }
            return ImportedObject.GetBrowsableType().GetBaseTypes();
        }

        public ImageResource GetIcon()
        {
            if (CurrentObject != null)
            {
                return CurrentObject.GetBrowsableType().GetIcon();
            }
            return ImportedObject.GetBrowsableType().GetIcon();
        }

        public MultiLanguageString GetLocalizedAttributeName(string attributeName)
        {
            if (CurrentObject != null)
            {
                return CurrentObject.GetBrowsableType().GetLocalizedAttributeName(attributeName);
            }
           return ImportedObject.GetBrowsableType().GetLocalizedAttributeName(attributeName);                        
        }

        public MultiLanguageString GetLocalizedTypeName(bool plural)
        {
            if (CurrentObject != null)
            {
                return CurrentObject.GetBrowsableType().GetLocalizedTypeName(plural);
            }
            return ImportedObject.GetBrowsableType().GetLocalizedTypeName(plural);
        }

        public string GetNameOfNameAttribute()
        {
            if (CurrentObject != null)
            {
                return CurrentObject.GetBrowsableType().GetNameOfNameAttribute();
            }
            return ImportedObject.GetBrowsableType().GetNameOfNameAttribute();
        }

        public string TypeName
        {
            // Reports the runtime type, so a derived class returns its own full name rather than
            // ProxyNode's.
            get { return this.GetType().FullName; }
        }        
        #endregion

        #region Node methods

        public bool HasChildren
        {
            get
            {
                return (this.Nodes.Count > 0);
            }
        }

        /// <summary>
        /// Removes this node us parent
        /// </summary>
        /// <returns></returns>
        public bool Remove()
        {
            if (ParentNode != null)
            {
                // Only detaches this node from the parent's collection. ParentNode is left set, so
                // the node still points to its former parent afterwards. Returns false when there
                // is no parent or the parent no longer holds this node.
                if (ParentNode.Nodes.Contains(this))
                {
                    ParentNode.Nodes.Remove(this);
                    return true;
                }
                return false;
            }
            return false;
        }
        
        /// <summary>
        /// Adds CSobject as sibling
        /// </summary>
        /// <param name="csObject"></param>
        /// <returns></returns>
        public bool AddSibling(ProxyNode csObject)
        {
            if (csObject != null)
            {
                if (ParentNode != null)
                {
                    // Sets the parent link before adding the node to the collection. Duplicates
                    // are not checked, so adding the same node twice lists it twice. A node
                    // without a parent cannot take siblings.
                    csObject.ParentNode = ParentNode;
                    ParentNode.Nodes.Add(csObject);
                    return true;
                }

            }

            return false;
        }        

        /// <summary>
        /// Removes CSobject as sibling
        /// </summary>
        /// <param name="csObject"></param>
        /// <returns></returns>
        public bool RemoveSibling(ProxyNode csObject)
        {
            if (csObject != null && ParentNode != null)
            {
                // Removing a sibling leaves that sibling's ParentNode unchanged.
                if (ParentNode.Nodes.Contains(csObject))
                {
                    ParentNode.Nodes.Remove(csObject);
                    return true;
                }
                return false;
            }
            return false;
        }      
        #endregion

        #region Private Methods      

        /// <summary>
        /// Folds several ActionFlag values onto the few that have resource strings. For example,
        /// ImportObject maps to CopyObject and Delete maps to DeleteObject. Values with no case are
        /// returned unchanged, so each of them needs its own "ID_Action_" resource entry.
        /// </summary>
        private object GetMappedIdForNewEnum(ActionFlag value)
        {
            switch (value)
            {
                case ActionFlag.ScaleObject:
                case ActionFlag.CreateObject:
                case ActionFlag.ReplaceObject:
                    return ActionFlag.ReplaceObject;                    
                case ActionFlag.CopyObject:
                case ActionFlag.ImportObject:
                    return ActionFlag.CopyObject;
                case ActionFlag.NewObject:
                    return ActionFlag.NewObject;
                case ActionFlag.UpdateObject:
                    return ActionFlag.UpdateObject;
                case ActionFlag.DeleteObject:
                case ActionFlag.Delete:
                    return ActionFlag.DeleteObject;
                default: 
                    return value;
            }            

        }

        private IBrowsableCollection SortCollection(IBrowsableCollection collection, string attributeName)
        {            
            ProxyNodeCollection proxyCollection = (ProxyNodeCollection)collection;
            ProxyNodeCollection proxyCollectionSorted = new ProxyNodeCollection((collection as ProxyNodeCollection).Parent as ProxyNode);
            ProxyNode tempProxyNode = null;
            Int16 startPosition = 0;
            
            for (int i = 0; i < proxyCollection.Count; i++)
            {
                for (int j = startPosition; j < proxyCollection.Count-1; j++)
                {
                    object obj1 = ((IPropertyContainer)proxyCollection[j])[attributeName].PropertyValue;
                    object obj2 = ((IPropertyContainer)proxyCollection[j+1])[attributeName].PropertyValue;
                    //compare:
                    if(((string)obj1).CompareTo((string)obj2)> 1)
                    {
                        tempProxyNode = proxyCollection[j] as ProxyNode;
                    }
                }
                startPosition++;
            }
            proxyCollectionSorted.Add(tempProxyNode);
            return proxyCollectionSorted;
        }

        #endregion

        #region Private methods - fake comp props

        /// <summary>
        /// Creates property adapter list from ProxyNode property, used for display in PropertyGrid.
        /// </summary>
        /// <returns>ArrayList of IPropertyAdaptars.</returns>
        internal ArrayList CreatePropertyAdapterList()
        {
            ArrayList returnList = new ArrayList();

            // Every public property of this node, including Nodes and the compared objects, is
            // exposed to the property grid. Each one is wrapped in a
            // PNParameterPropertyDescriptor, with true passed for this node.
            PropertyDescriptorCollection props = System.ComponentModel.TypeDescriptor.GetProperties(this);
            foreach (System.ComponentModel.PropertyDescriptor pd in props)
            {
                Type PropType = pd.PropertyType;
                PNParameterPropertyDescriptor ReadOnlypn = new PNParameterPropertyDescriptor(this, pd, true, PropType);
                returnList.Add(ReadOnlypn);
            }

            IPropertyContainer Container;
            // Copy shows the imported object's properties; every other action shows the current
            // object's. The chosen object must be non-null and must implement IServiceProvider,
            // otherwise the cast throws. If it offers no IPropertyContainer, only this node's own
            // properties are listed.
            if (this.Action == ActionFlag.Copy)
            {
                Container = ((IServiceProvider)this.ImportedObject).GetService(typeof(IPropertyContainer)) as IPropertyContainer;
            }
            else
            {
                Container = ((IServiceProvider)this.CurrentObject).GetService(typeof(IPropertyContainer)) as IPropertyContainer;
            }
            if (Container != null)
            {
                // lookup(and add) the other objects properties
                IList <string> otherProps = Container.Properties;
                for (int i = 0; i < otherProps.Count; i++)
                {
                    returnList.Add(Container[otherProps[i]]);
                }
            }
            return returnList;
        }

        #endregion
        
        #region Private helper methods

        /// <summary>
        /// Raise ObjectChanged event
        /// </summary>
        private void ObjectChangedEvent()
        {
            // The local copy keeps a handler that unsubscribes between the null check and the call
            // from causing a null invocation. Handlers receive null instead of EventArgs.
            EventHandler objectChangedEvent = ObjectChanged;

            if (objectChangedEvent != null)
            {
                objectChangedEvent(this, null);
            }
        }
       
        /// <summary>
        /// Dispose method (for disposing inherited in IDisponse Interface)        
        /// </summary>
        /// <param name="flag">true does deatch</param>        
        private void Dispose(bool flag)
        {
            if (flag == true)
            {
                // After this, Nodes is null, so HasChildren, GetRelatedObjects and the sibling
                // methods throw if the node is used again. Child nodes are released without being
                // disposed, and ObjectChanged subscribers are kept.
                m_CurrentObject = null;
                m_ImportedObject = null;
                m_Nodes = null;                
                m_Parent = null;
                m_ActionDescription = null;
                m_PropertyAdapterList = null;
                m_Properties = null;
                // do not release members that are allocated in Attach or PreAttach methods
            }
        }
        #endregion
    }
}
