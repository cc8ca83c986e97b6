using System;

using Siemens.Automation.FrameApplication;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Automation.CommonServices;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls;
using System.Globalization;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Automation.CompareService.CompareEditor
{
    /// <summary>
    /// CompareEditor domain logic.
    /// </summary>
    public sealed class CompareEditorDomainLogic : IViewDomainLogic, IDlc, IDisposable
    {
        #region Private Variables
        /// <summary>
        /// Holds an IProxyNode or null, because SetPayload casts with "as".
        /// </summary>
        CompareEditorView m_View = null;
        IGrid m_Grid = null;
        IWorkingContext m_WorkingContext = null;
        CompareEditorViewData m_CompareViewData = null;
        Object m_PayLoad = null;
        #endregion

        #region Properties
        /// <summary>
        /// Gets and sets the grid object.
        /// </summary>
        public IGrid Grid
        {
            get
            {
                return m_Grid;
            }
            set
            {
                m_Grid = value;
            }
        }

        /// <summary>
        /// Gets the view.
        /// </summary>
        public CompareEditorView View
        {
            get
            {
                return m_View;
            }
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Load the view data.
        /// </summary>
        /// <returns>View Data.</returns>
        public CompareEditorViewData LoadViewData()
        {
            // The view data is created once, on first load, and reused afterwards. It receives
            // whatever working context is held at that moment, so Attach should run first.
            if (m_CompareViewData == null)
            {
                m_CompareViewData = new CompareEditorViewData(m_WorkingContext);
            }
            // Each call clears and then reloads from the current payload, so LoadViewData can run
            // again after SetPayload has changed the root.
            m_CompareViewData.ClearData();
            m_CompareViewData.LoadData(m_PayLoad as IProxyNode);
            return m_CompareViewData;
        }

        /// <summary>
        /// Get proxy node for the selected node identifier in grid.
        /// </summary>
        /// <returns>object that is selected in grid.</returns>
        public IProxyNode GetObjectForRow(RowIdentifier rowIdentifier)
        {
            // Valid only after LoadViewData has created the view data. Before that
            // m_CompareViewData is null and this call throws NullReferenceException.
            return m_CompareViewData.GetObjectForRow(rowIdentifier);
        }

        /// <summary>
        /// Query, whether a detail comparison is required for the given node
        /// </summary>
        /// <param name="selectedNode">The node which should be queried</param>
        /// <returns>True if a detail comparison is required, otherwise false.</returns>
        internal bool DetailComparisonRequired(IProxyNode selectedNode)
        {
            // Starts as true, and each check below can clear it: a null node, then a status with
            // nothing to detail, then the subtype of the compared core object.
            bool retVal = true;
            if (selectedNode == null)
            {
                retVal = false;
            }
            else if (selectedNode.Status == StatusEnum.LeftOnly ||
                selectedNode.Status == StatusEnum.RightOnly ||
                selectedNode.Status == StatusEnum.Unknown ||
                selectedNode.Status == StatusEnum.Identical)
            {
                retVal = false;
            }
            else
            {
                ICoreObject coreObject = null;
                // Left is preferred and Right is used only when Left is null. The cast is a hard
                // cast, so an OnlineObject that does not implement IProvideCompareObjects throws
                // InvalidCastException.
                if (selectedNode.OnlineObject != null)
                {
                    if (((IProvideCompareObjects)selectedNode.OnlineObject).Left != null)
                    {
                        coreObject = ((IProvideCompareObjects)selectedNode.OnlineObject).Left as ICoreObject;
                    }
                    else
                    {
                        coreObject = ((IProvideCompareObjects)selectedNode.OnlineObject).Right as ICoreObject;
                    }
                }
                // With no core object on either side, no detail comparison is offered.
                if (coreObject != null)
                {
                    ICoreAttributes attr  = (ICoreAttributes)coreObject.GetAttributeSet(typeof(ICoreAttributes));
                    if (attr != null && ! String.IsNullOrEmpty(attr.Subtype))
                    {
                        // Upper-casing with the invariant culture makes the test ignore case, e.g.
                        // "db1" starts with DB and "UserFolder" ends with FOLDER.
                        string subTypeUpper = attr.Subtype.ToUpper(CultureInfo.InvariantCulture);
                        // DBs and folders have no details
                        if (subTypeUpper.StartsWith("DB") || subTypeUpper.EndsWith("FOLDER"))
                            retVal = false;
                    }
                }
                else
                {
                    retVal = false;
                }
            }
            return retVal;
        }
        #endregion

        #region IViewDomainLogic Members

        /// <summary>
        /// Set the view payload.
        /// </summary>
        /// <param name="payload">payload object.</param>
        public void SetPayload(Object payload)
        {
            m_PayLoad = payload as IProxyNode;
        }

        /// <summary>
        /// Set the view.
        /// </summary>
        /// <param name="view">View object.</param>
        public void SetView(IView view)
        {
            // A view of any other type leaves m_View null.
            m_View = view as CompareEditorView;
        }
        #endregion

        #region IDlc Members

        /// <summary>
        /// Gets the associated working context.
        /// </summary>
        public IWorkingContext WorkingContext
        {
            get { return m_WorkingContext; }
        }

        /// <summary>
        /// Called by framework after components are connected.
        /// </summary>
        public void PostAttach()
        {
            ;
        }

        /// <summary>
        /// Attach domain logic component to the workspace package's working context.
        /// </summary>
        /// <param name="workingContext">context object.</param>
        /// <returns>True if successfully attached else false.</returns>
        public bool Attach(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
            // Attach succeeds only with a non-null context.
            return m_WorkingContext != null;
        }

        /// <summary>
        /// Clone this object for another working context.
        /// </summary>
        /// <param name="workingContext">context object.</param>
        /// <returns>Cloned object.</returns>
        public IDlc Clone(IWorkingContext workingContext)
        {
            // No copy is made. This instance takes on the new working context, and the caller
            // receives null.
            m_WorkingContext = workingContext;
            return null;
        }

        /// <summary>
        /// Called by framework before system will be unloaded.
        /// </summary>
        public void PreDetach()
        {
            ;
        }

        /// <summary>
        /// Check, if component can be unloaded.
        /// </summary>
        /// <returns>component status.</returns>
        PreDetachResults IDlc.CanUnload
        {
            get { return PreDetachResults.CanUnloadCurrently; }
        }

        /// <summary>
        /// Detach from workspace package's working context.
        /// </summary>
        public void Detach()
        {
            // Detach releases only the grid and drops the reference to it.
            if (m_Grid != null)
            {
                m_Grid.Dispose();
                m_Grid = null;
            }
        }

        /// <summary>
        /// Gets the name of the class.
        /// </summary>
        public string ClassName
        {
            get { return GetType().FullName; }
        }

        #endregion

        #region IDisposable

        /// <summary>
        /// Dispose and release unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            if (m_CompareViewData != null)
            {
                m_CompareViewData.DisposeView();
            }

            if (m_Grid != null)
            {
                m_Grid.Dispose();
            }
            // Dropping the references lets the view and the context be collected even if this
            // object is still referenced.
            m_View = null;
            m_WorkingContext = null;
        }

        #endregion
    }
}
