using System;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonTrace.TraceIntegrationDotNet;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.CommonServices;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CompareService.CompareEditor;
using Siemens.Automation.CompareService.CompareResultStructure;
using Siemens.Automation.CompareService;

namespace Siemens.Automation.CompareService
{
    /// <summary>
    /// Pairs the objects of the current project with those of the import project, or with an online
    /// object, as a proxy tree, and launches the compare editor with its root.
    /// </summary>
    class PopulateResultStruct
    {
        private IWorkingContext m_CurrentWorkingContext;
        private ProxyTreeStruct m_CompareResultStruct;
        private ICompareTree m_ProxyTree;
        private IGenericBrowser m_GenericBrowser;
        private ConvertAndCompare m_ConvertAndCompare;
        private ProxyNode m_Root;
        private ICommandProcessor m_CommandProcessor;
        private Boolean m_CompareUsingMasterId;
        private Boolean m_SkipNewObjects;
        private ActionFlag m_DefaultAction;
        private Boolean m_OnlineCompareActive = false;
        private IWorkingContext m_ProxyWorkingContext;

        public PopulateResultStruct()
        {
            m_ConvertAndCompare = new ConvertAndCompare();
        }

        /// <summary>
        /// Set this before anything else. CommandProcessor and both start methods load through its
        /// DlcManager. The value is also handed on to m_ConvertAndCompare.
        /// </summary>
        public IWorkingContext WorkingContext
        {
            set 
            { 
                m_CurrentWorkingContext = value;
                if (m_ConvertAndCompare != null)
                {
                    m_ConvertAndCompare.WorkingContext = value;
                }
            }
        }

        public ICommandProcessor CommandProcessor
        {
            get
            {
                // Loaded on first use and cached for the life of this instance.
                if (m_CommandProcessor == null)
                {
                    m_CommandProcessor = m_CurrentWorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor") as ICommandProcessor;
                }
                return m_CommandProcessor;
            }
        }

        /// <summary>
        /// Start compare for opened object - used by project title dropdown in task pane.
        /// </summary>
        /// <param name="onlineObjectToCompare">Online object</param>
        /// <param name="isNewComparision">True: If CompareEditor should be initialized to show compare response like "new comparision"</param>
        /// <returns></returns>
        internal IBrowsable StartOnlineCompare(IBrowsable onlineObjectToCompare, Boolean isNewComparision)
        {
            // Initialize the compare tree.
            m_ProxyTree = m_CurrentWorkingContext.DlcManager.Load("Siemens.Automation.DomainServices.UI.CompareTree") as ICompareTree;
            // If the compare tree cannot be loaded, null is returned and no editor is launched.
            if (m_ProxyTree == null)
            {
                return null;
            }
            IRootObjectProvider frameworkRootObjectProvider = m_CurrentWorkingContext.DlcManager.Load("Siemens.Automation.ObjectFrame.ProjectRootObjectProvider") as IRootObjectProvider;
            m_ProxyTree.Initialize(onlineObjectToCompare);
                // The first tree is built from the project root and is what the caller gets back.
                // The tree is then initialized again and built from the online object, and that
                // second root goes to the editor.
                IBrowsable tempProxyTreee = m_ProxyTree.CreateProxyTree(frameworkRootObjectProvider.RootObject);


                // Set before the editor arguments are filled. It is never reset, so every later
                // SetActions call on this instance uses the online action set.
                m_OnlineCompareActive = true;
                m_ProxyTree.Initialize(onlineObjectToCompare);
                IBrowsable root = m_ProxyTree.CreateProxyTree(onlineObjectToCompare);

                // Now Launch The Editor
                ICommand cmd = CreateCommand("CompareService.LaunchEditor");
                cmd.WorkingContext = m_CurrentWorkingContext;
                ICommandTarget cmdTarget = m_CurrentWorkingContext.DlcManager.Load("Siemens.Automation.CompareService.CompareEditor.CompareEditorManager") as ICommandTarget;
                cmd.CommandTarget = cmdTarget;
                cmd.Arguments.Add("OnlineCompareActive", m_OnlineCompareActive);
                cmd.Arguments.Add("RootObject", root);
                cmd.Arguments.Add("NewComparision", isNewComparision);
                this.CommandProcessor.ExecuteCommand(cmd);

            return tempProxyTreee;
        }

 
        /// <summary>
        /// Initializes the CompareEditor by calling over the ICommand interface which retrieves the CommandClassFactory.
        /// </summary>
        /// <param name="curProjRoot">First IBrowsable of open project.</param>
        /// <param name="impProjRoot">First IBrowsable of import project.</param>
        /// <param name="defaultAction">Determines which action is to be initialize preselected.</param>
        /// <param name="blCompareUsingMasterId">True: objects are matched by their names.</param>
        /// <param name="blSkipNewObjects">True: Objects that exist only in the import project are not added to the editor.</param>
        /// <param name="isNewComparision">True: If CompareEditor should be initialized to show compare responce like "new comparision"</param>
        /// <returns>Retrieved proxy tree.</returns>
        internal IBrowsable SetRootProxyNodes(ICoreContext curProjRoot, ICoreContext impProjRoot, ActionFlag defaultAction, Boolean blCompareUsingMasterId, Boolean blSkipNewObjects, Boolean isNewComparision)
        {
            // The recursive browse reads these fields, so they must be stored before
            // PopulateChildren runs.
            m_CompareUsingMasterId = blCompareUsingMasterId;
            m_SkipNewObjects = blSkipNewObjects;
            m_DefaultAction = defaultAction;
            // The result struct and the generic browser are loaded only when a working context is
            // set. The steps below use both.
            if (m_CurrentWorkingContext != null)
            {
                // CompareSevice's object to Populate the Proxy Tree
                m_CompareResultStruct = m_CurrentWorkingContext.DlcManager.Load("Siemens.Automation.CompareService.ProxyTreeStruct") as ProxyTreeStruct;
                // A null load leaves m_ProxyTree null, and the method then returns null.
                m_ProxyTree = (ICompareTree)m_CompareResultStruct;

                if (m_ProxyTree == null)
                {
                    return null;
                }

                // one instance of GenericBrowser to read child of any project - so no hard reference on projectnavigator
                m_GenericBrowser = m_CurrentWorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.GenericBrowser") as IGenericBrowser;
                // Children are read as the ProjectNavigator view lists them.
                m_GenericBrowser.InitBrowser("ProjectNavigator");
            }

            // ProxyNodes for populate in the Compare window.
            m_Root = new ProxyNode();
            // Only the first root object of each context takes part in the comparison.
            IBrowsable curCoreRoot = ((IBrowsableCollection)curProjRoot.RootObjects)[0];
            IBrowsable impCoreRoot = ((IBrowsableCollection)impProjRoot.RootObjects)[0];
            // find workingcontext over the current- or import project - relation via IServices !!!
            IServiceProvider pr = impCoreRoot as IServiceProvider;
            // Every proxy node uses the working context of the import project, which is found
            // through its service provider.
            IWorkingContextProvider prov = pr.GetService(typeof(IWorkingContextProvider)) as IWorkingContextProvider;
            m_ProxyWorkingContext = prov.WorkingContext;

            m_Root.WorkingContext = m_ProxyWorkingContext;
            m_Root.CurrentObject = curCoreRoot;
            m_Root.ImportedObject = impCoreRoot;
            //Setting default actions  
            SetActions(m_Root);




            m_CompareResultStruct.RootObject = m_Root;
            m_ProxyTree.CreateProxyTree(m_Root);

            // This fills the tree and launches the editor before the root is returned.
            PopulateChildren(curProjRoot, impProjRoot, isNewComparision);

            return m_Root;
        }

        /// <summary>
        /// Traverse the tree and compare and populates the proxytreenode in CompareServices for comparision.
        /// </summary>
        /// <param name="curProjRoot">current project object</param>
        /// <param name="impProjRoot">import project object</param>
        /// <param name="isNewComparision">True: If CompareEditor should be initialized to show compare responce like "new comparision"</param>
        private void PopulateChildren(ICoreContext curProjRoot, ICoreContext impProjRoot, Boolean isNewComparision)
        {
            IBrowsableCollection colSourceObj = curProjRoot.RootObjects as IBrowsableCollection;
            IBrowsableCollection colImportObj = impProjRoot.RootObjects as IBrowsableCollection;
            // If either root collection is missing, nothing is added and no editor is launched.
            if (colSourceObj == null || colImportObj == null)
            {
                return;
            }
            BrowseImportTree(m_Root, colSourceObj[0], colImportObj[0]);

            // Now Launch The Editor
            ICommand cmd = CreateCommand("CompareService.LaunchEditor");
            cmd.WorkingContext = m_CurrentWorkingContext;
            ICommandTarget cmdTarget = m_CurrentWorkingContext.DlcManager.Load("Siemens.Automation.CompareService.CompareEditor.CompareEditorManager") as ICommandTarget;
            cmd.CommandTarget = cmdTarget;
            cmd.Arguments.Add("OnlineCompareActive", m_OnlineCompareActive);
            cmd.Arguments.Add("RootObject", m_Root);
            cmd.Arguments.Add("NewComparision", isNewComparision);
            this.CommandProcessor.ExecuteCommand(cmd);

        }

        /// <summary>
        /// Mirrors the whole subtree of curObject, with the same object on both sides of each node.
        /// Recursion has no depth limit.
        /// </summary>
        private void FillChildren(ProxyNode parentObject, IBrowsable curObject)
        {
            IBrowsableCollection children = m_GenericBrowser.GetChildren(curObject, null, null, 0);
            if (children != null)
            {
                foreach (IBrowsable child in children)
                {
                    ProxyNode proxyNode = new ProxyNode(child, child);
                    proxyNode.WorkingContext = m_ProxyWorkingContext;
                    parentObject.Nodes.Add(proxyNode);
                    FillChildren(proxyNode, child);
                }
            }
        }

        /// <summary>
        /// Online: all five actions are offered and the node is preselected to RetainOnline
        /// whatever the default is. Offline: the node is preselected to m_DefaultAction.
        /// </summary>
        private void SetActions(ProxyNode proxyNode)
        {
            if (m_OnlineCompareActive)
            {
                // Online Compare has both Retain Online and Use Offline within the same table.
                proxyNode.PossibleActions = (ActionFlag.NoAction | ActionFlag.RetainOnline | ActionFlag.UseOffline | ActionFlag.ReplaceOnline | ActionFlag.RemoveOnline);
                proxyNode.DefaultAction = m_DefaultAction;
                // Default is Retain online:
                proxyNode.Action = ActionFlag.RetainOnline;
            }
            else
            {
                // Offline Compare has either "Use Offline" or "Use Existing" - not both within the same comparison.
                proxyNode.PossibleActions = (ActionFlag.NoAction | ActionFlag.UseOffline | ActionFlag.Merge);
                proxyNode.DefaultAction = m_DefaultAction;
                proxyNode.Action = m_DefaultAction;
            }
        }

       /// <summary>
       /// /Creates the ProxyTree for the compare result table in CompareEditor. 
       /// </summary>
       /// <param name="parentObject">Parent of current project object.</param>
       /// <param name="firstObjectInCurLevel">First IBrowsable of current project.</param>
       /// <param name="importObject">First IBrowsable of project to import.</param>
        private void BrowseImportTree(ProxyNode parentObject, IBrowsable firstObjectInCurLevel, IBrowsable importObject)
        {
            // For each import child, the first current child with an equal name gets a node and is
            // recursed into. Unmatched import children become RightOnly and unmatched current
            // children become LeftOnly. Example: current {A, B} and import {B, C} give B
            // (recursed), then C RightOnly, then A LeftOnly.
            IBrowsableCollection colImportedSourceObj = m_GenericBrowser.GetChildren(importObject, null, null, 0);
            IBrowsableCollection colSourceObj = m_GenericBrowser.GetChildren(firstObjectInCurLevel, null, null, 0);
            // A null collection counts as empty. The method returns only when both are null.
            if (colImportedSourceObj == null && colSourceObj == null)
            {
                return;
            }
            int importedCount = (colImportedSourceObj != null) ? colImportedSourceObj.Count : 0;
            int sourceCount = (colSourceObj != null) ? colSourceObj.Count : 0;
            ProxyNode objToBeAdded;
            // One-sided children are added without recursion, so their descendants are not listed.
            if (importedCount == 0 && sourceCount != 0)
            {
                // if the imported project doesn't have a child but our project has.
                foreach (IBrowsable curObjects in colSourceObj)
                {
                    objToBeAdded = new ProxyNode(curObjects, null);
                    this.SetActions(objToBeAdded);
                    objToBeAdded.Status = StatusEnum.LeftOnly;
                
                    objToBeAdded.WorkingContext = m_ProxyWorkingContext;
                    parentObject.Nodes.Add(objToBeAdded);
                }
                return;
            }
            else if (importedCount != 0 && sourceCount == 0)
            {
                // With m_SkipNewObjects set, nothing at all is added for this level.
                if (m_SkipNewObjects)
                    return;
                // if we don't have a child object in the current project
                foreach (IBrowsable sourceObjects in colImportedSourceObj)
                {
                    objToBeAdded = new ProxyNode(null, sourceObjects);
                    this.SetActions(objToBeAdded);
                    objToBeAdded.Status = StatusEnum.RightOnly;
                    objToBeAdded.WorkingContext = m_ProxyWorkingContext;
                    parentObject.Nodes.Add(objToBeAdded);
                }
                return;
            }

            
            ProxyNode proxyNode;
            System.Collections.Generic.List<IBrowsable> matchedObjects = new System.Collections.Generic.List<IBrowsable>();
            if (colImportedSourceObj != null)
            {
                foreach (IBrowsable objectInImportedLevel in colImportedSourceObj)
                {
                    proxyNode = null;
                    // colSourceObj is non-null here, because importedCount is non-zero and the
                    // earlier branch returned when sourceCount was zero.
                    foreach (IBrowsable objectCurLevel in colSourceObj)
                    {
                        proxyNode = CompareObject(parentObject, objectCurLevel, objectInImportedLevel);
                        if (proxyNode != null)
                        {
                            // A matched current object is not removed from later searches. Two
                            // import objects with the same name therefore both pair with the same
                            // current object.
                            matchedObjects.Add(objectCurLevel);
                            BrowseImportTree(proxyNode, objectCurLevel, objectInImportedLevel);
                            break;
                        }
                    }                    
                    if (proxyNode == null && !m_SkipNewObjects)
                    {
                        AddOneSidedNode(parentObject, null, objectInImportedLevel, StatusEnum.RightOnly);
                    }
                }
            }
            // If colSourceObj is null, the loop runs over the empty match list and adds nothing.
            // Contains is linear, so this step is quadratic in the child count.
            foreach (IBrowsable objectCurLevel in (System.Collections.IEnumerable)colSourceObj ?? matchedObjects)
            {
                if (!matchedObjects.Contains(objectCurLevel))
                {
                    AddOneSidedNode(parentObject, objectCurLevel, null, StatusEnum.LeftOnly);
                }
            }
        }

        /// <summary>
        /// Adds the proxy node of an object that stands in one project only.
        /// </summary>
        /// <param name="parentObject">Node the new proxy node is added to.</param>
        /// <param name="objectCurLevel">Object of the current project, or null.</param>
        /// <param name="curImportObject">Object of the import project, or null.</param>
        /// <param name="status">LeftOnly or RightOnly.</param>
        private void AddOneSidedNode(ProxyNode parentObject, IBrowsable objectCurLevel, IBrowsable curImportObject, StatusEnum status)
        {
            ProxyNode objToBeAdded = new ProxyNode(objectCurLevel, curImportObject);
            this.SetActions(objToBeAdded);
            objToBeAdded.Status = status;
            objToBeAdded.WorkingContext = m_ProxyWorkingContext;
            parentObject.Nodes.Add(objToBeAdded);
        }

        /// <summary>
        /// Adds the proxy node if both the objects are compatible.
        /// </summary>
        /// <param name="parentObject">Node the new proxy node is added to.</param>
        /// <param name="objectCurLevel">Object of the current project.</param>
        /// <param name="curImportObject">Object of the import project.</param>
        /// <returns>The added proxy node, or null if the objects don't match.</returns>
        private ProxyNode CompareObject(ProxyNode parentObject, IBrowsable objectCurLevel, IBrowsable curImportObject)
        {
            ProxyNode proxyNode;
            // Without m_CompareUsingMasterId nothing matches, so every object ends up one-sided.
            if (m_CompareUsingMasterId)
            {
                string curObjProperty = GetPropertyValue(objectCurLevel, "Siemens.Automation.ObjectFrame.ICoreAttributes.Name");
                string importObjProperty = GetPropertyValue(curImportObject, "Siemens.Automation.ObjectFrame.ICoreAttributes.Name");
                // Names are compared with ordinal string equality. An empty name, which is also
                // what a missing property gives, never matches.
                if (curObjProperty == importObjProperty && curObjProperty != "")
                {
                    proxyNode = new ProxyNode(objectCurLevel, curImportObject);
                    proxyNode.WorkingContext = m_ProxyWorkingContext;
                    this.SetActions(proxyNode);
                    // The node is added here on a match, so the caller must not add it again.
                    parentObject.Nodes.Add(proxyNode);
                    return proxyNode;
                }
            }
            return null;
            }




        private ICommand CreateCommand(string csCommandId)
        {
            ICommand command = null;
            command = CommandProcessor.CreateCommand(csCommandId);
            return command;
        }

        /// <summary>
        /// Returns "" when obj offers no IPropertyContainer or has no such property.
        /// </summary>
        public string GetPropertyValue(IBrowsable obj, string propName)
        {
            string retString = "";
            if (obj is IServiceProvider)
            {
                IServiceProvider browsableObject = obj as IServiceProvider;
                //DataBinding service contains object's properties
                IPropertyContainer iPropCon = browsableObject.GetService(
                    typeof(IPropertyContainer)) as IPropertyContainer;

                if (iPropCon != null)
                {
                    IPropertyAdapter iPropAdapter = iPropCon[propName];
                    if (iPropAdapter != null)
                    {
                        retString = iPropAdapter.PropertyValue.ToString();
                    }
                }
            }
            return retString;
        }
        
    }
}
