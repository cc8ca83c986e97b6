using System;
using System.Collections;
using System.Collections.Generic;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.CommonTrace;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.Commands;
using Siemens.Automation.Basics.Commands;

namespace Siemens.Automation.CompareService.CompareResultStructure
{
    /// <summary>
    /// Class representing StructureNode object for PNV.
    /// Implements the IDlc and ICompareTree interfaces
    /// </summary>
    public sealed class ProxyTreeStruct : IDlc, ICompareTree, IDisposable
    {
        #region Class data

        /// <summary>
        /// Internal constant containing the class name of this object.
        /// Used as DlcClassName and in the trace.
        /// </summary>
        private const string m_DlcClassName = "CompareResultStruct";

        /// <summary>
        /// working context of object
        /// </summary>
        private IWorkingContext m_WorkingContext;

        /// <summary>
        /// is detach called
        /// </summary>
        private bool m_DetachCalled = false;

        /// <summary>
        /// is detach specific method, not to be called once again
        /// </summary>
        private bool m_PreDetachCalled = false;

        /// <summary>
        /// Reference to the proxy tree
        /// </summary>
        private IBrowsable m_RootObject;

        /// <summary>
        /// CommandProcessor
        /// </summary>
        private ICommandProcessor m_CommandProcessor;

        /// <summary>
        /// list of proxy nodes
        /// </summary>
        private List<IProxyNode> m_ProxyNodeList = new List<IProxyNode>();

        #endregion
        #region Constructor

        /// <summary>
        /// This is private, so instances are created only inside this class, as in Clone, which
        /// calls Attach on the new object right away.
        /// </summary>
        private ProxyTreeStruct()
        {
        }
        
        #endregion

        #region Properties

        /// <summary>
        /// Retrieve the root object of the proxy tree
        /// This is the same object as the one passed to
        /// CreateProxyTree earlier.
        /// </summary>
        public IBrowsable RootObject
        {
            get
            {
                return m_RootObject;
            }
            set
            {
                m_RootObject = value;
            }
        }

        /// <summary>
        /// Retrieve CommandProcess. Uses the lazy
        /// initialization pattern for ensuring better performance.
        /// </summary>
        public ICommandProcessor CommandProcessor
        {
            get
            {
                // Do lazy initialize for CommandProcessor
                if (m_CommandProcessor == null)
                {
                    // This needs Attach to have set m_WorkingContext first. If the loaded
                    // component is not an ICommandProcessor, the field stays null and the load is
                    // retried on the next access.
                    m_CommandProcessor = m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor") as ICommandProcessor;
                }

                return m_CommandProcessor;
            }
        }

        #endregion

        #region Public operations

        /// <summary>
        /// Sends a notification to all subscribed components claiming that
        /// the proxy tree is updated. It must send the request further to the 
        /// tree and it has to update the flag for Run after Sync.
        /// </summary>
        /// <returns>true if notification was executed correctly otherwise false</returns>
        public bool FireSyncCommand()
        {
            // CreateCommand uses CommandProcessor, so this requires an attached working context.
            ICommand command = CreateCommand("DataExchange.Merge");
            command.WorkingContext = m_WorkingContext;
            
            // GetProxyNodes appends into this shared field. Without this clear, nodes collected by
            // an earlier sync would be sent again.
            m_ProxyNodeList.Clear();

            IList<IProxyNode> list = null;
            if (m_RootObject != null)
            {
                // The root must be a ProxyNode, or the cast throws InvalidCastException. It is
                // added before the recursion, so it comes ahead of all its descendants.
                if (((ProxyNode)m_RootObject).Action != ActionFlag.NoAction)
                {
                    m_ProxyNodeList.Add(m_RootObject as IProxyNode);
                }                
                // The returned list is m_ProxyNodeList itself, so the command argument and the
                // field are the same object. Clearing the field alters what the command sees.
                list = GetProxyNodes(m_RootObject);
            }

            ICommandTarget commandTarget = m_WorkingContext.DlcManager.Load("DataExchange.Merge") as ICommandTarget;
            command.CommandTarget = commandTarget;
            // With no root object, list stays null and the command receives null under
            // "ProxyNodes".
            command.Arguments.Add("ProxyNodes", list);
            CommandProcessor.ExecuteCommand(command);

            // True is returned whatever the executed command does.
            return true;
        }

        /// <summary>
        /// CreateProxyTree stores the root object of the proxy tree. 
        /// </summary>
        /// <param name="rootObject">Object used for creating new proxy tree</param>
        /// <returns>always null</returns>
        public IBrowsable CreateProxyTree(IBrowsable rootObject)
        {
            m_RootObject = rootObject;

            // Only the root is stored; no tree is built. Callers always get null back.
            return null;
        }        

        /// <summary>
        /// Release releases the previously set root object.
        /// </summary>
        /// <param name="refresh">not used</param>
        /// <returns>always true</returns>
        public bool Release(bool refresh)
        {
            m_RootObject = null;

            return true;
        }

        public void Initialize(IBrowsable firstComparedObject)
        {
             // not used, leaving with empty body for bc of implementation interface            
        }

        public void RescanTree(IBrowsable browsable)
        {
            //not used, just empty body from interface
        }
        #endregion

        #region IDlc Members

        /// <summary>
        /// Attach the component.
        /// </summary>
        /// <param name="workingContext">working context of component</param>
        /// <returns>If successful, true is returned otherwise false.</returns>
        bool IDlc.Attach(IWorkingContext workingContext)
        {
            // Precondition check
            if (workingContext == null)
            {
                throw new ArgumentNullException("workingContext");
            }
            // This is the only place the context is set. CommandProcessor, FireSyncCommand and
            // Clone depend on it.
            m_WorkingContext = workingContext;

            return true;
        }

        public void PostAttach()
        {
            // Signal object starts it's normal life cycle               
            CheckForDetach("PostAttach()");
            
            // No implicit initialization code currently implemented
        }


        /// <summary>
        /// After this runs, CheckForDetach throws for PostAttach, WorkingContext and Clone, even
        /// before Detach is called.
        /// </summary>
        public void PreDetach()
        {
            // Has to be set before checking. If not an endless loop might occur.
            m_PreDetachCalled = true;

            // No preconditions on PreDetach() (currently)
        }
     

        PreDetachResults IDlc.CanUnload
        {
            get
            {                
                return PreDetachResults.CanUnload; // Currently there is no logic to deny PreDetach
            }
        }

        /// <summary>
        /// Detach the component.
        /// </summary>
        /// <remarks>
        /// normally you must call comObject.Dispose() AFTER detaching from the service
        /// otherwise you might run into null exceptions
        /// </remarks>
        public void Detach()
        {
            // The flag is set before Dispose clears the fields. Later WorkingContext or Clone
            // calls then throw ObjectDisposedException instead of returning null.
            m_DetachCalled = true;
            this.Dispose();            
        }

        public string ClassName
        {
            get 
            {
                return m_DlcClassName;
            }
        }

        /// <summary>
        /// Retrieve the working context of this server.
        /// For DLCs: No guarantee that the working context is available before
        /// IDlc.Attach() has been called and still available during PreDetach(). 
        /// </summary>
        public IWorkingContext WorkingContext
        {
            get
            {
                // This throws once PreDetach or Detach has run, so the context is only reachable
                // between Attach and PreDetach.
                CheckForDetach("get_WorkingContext");
                return m_WorkingContext;
            }
        }      

        /// <summary>
        /// Clone the component.
        /// </summary>
        /// <param name="workingContext">working context of new instance</param>
        /// <returns>clone of component (maybe null).</returns>
        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            // Precondition check
            if (workingContext == null)
            {
                throw new ArgumentNullException("workingContext");
            }
            // The clone gets only the new working context. The root object, the command processor
            // and the node list are not carried over.
            CheckForDetach("Clone(IWorkingContext)");

            // Create a new instance of the component class            
            IDlc newObj = new ProxyTreeStruct();
            newObj.Attach(workingContext);
            //Not running any other method in new object
            return newObj;
        }
        #endregion

        #region Private Helper Methods

        /// <summary>
        /// Has Detach or PreDetachp been called
        /// </summary>
        /// <param name="sourceMethod">source method for throw</param>
        private void CheckForDetach(string sourceMethod)
        {
            // Detach is checked first, so when both flags are set the exception message names
            // Detach.
            if (m_DetachCalled == true)
            {
                Exception objDisposed = new ObjectDisposedException(sourceMethod, "Detach already called");
                throw objDisposed;
            }
            
            if (m_PreDetachCalled == true)
            {
                Exception preDetach = new ObjectDisposedException(sourceMethod, "PreDetach already called");
                throw preDetach;
            }            
        }

        /// <summary>
        /// Implementation for IDisposable interface
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Creates proxy node list used for syncronisation 
        /// </summary>
        /// <param name="proxyNode"></param>
        /// <returns></returns>
        private IList<IProxyNode> GetProxyNodes(IBrowsable proxyNode)
        {            
            // This is a depth-first, pre-order walk: a node is appended before its children. For a
            // root A with child B (which has child D) and child C, the order is B, D, C, each
            // included only if its Action is not NoAction. Every child must implement both
            // IProxyNode and IBrowsable, or the next level's cast fails.
            foreach (IProxyNode node in ((IProxyNode)proxyNode).Nodes)
            {
                if (node.Action != ActionFlag.NoAction)
                {
                    m_ProxyNodeList.Add(node);
                }

                GetProxyNodes(node as IBrowsable);
            }
            
            // All recursive calls append to the same field, so their return values are not needed.
            // The top-level call returns the full list.
            return m_ProxyNodeList;
        }

        /// <summary>
        /// Creates comand for syncronisation
        /// </summary>
        /// <param name="csCommandId"></param>
        /// <returns></returns>
        private ICommand CreateCommand(string csCommandId)
        {
            ICommand command = null;
            command = CommandProcessor.CreateCommand(csCommandId);            
            return command;
        }

        /// <summary>
        /// Dispose method (for disposing inherited in IDisponse Interface)        
        /// </summary>
        /// <param name="flag">true does deatch</param>        
        private void Dispose(bool flag)
        {
            // Only references are dropped; nothing owned is disposed. m_CommandProcessor and
            // m_ProxyNodeList are left as they are.
            if (flag == true)
            {
                m_WorkingContext = null;
                m_RootObject = null;                  
            }
        }
        #endregion
    }
}
