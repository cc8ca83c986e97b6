/*
 * Shows a comparison result as a tree grid with four columns (ObjectName, Status, Action,
 * Description) and lets the user change the planned action of each row. Nothing is built until
 * Control is first read. At that point InitializeComponent creates the grid and hands it to the
 * domain logic. LoadCompareGrid then binds the view data that the domain logic returns, adds the
 * columns and wires the selection, mouse, context-menu, tooltip and matrix-change handlers. An
 * action change is written to the row's proxy node, to the grid cells and, when an online object
 * exists, to its CompareAction property, and then the sync command's UI is refreshed. Close tears
 * this down and runs one of two commands, chosen by the static OnlineCompare flag.
 */
#pragma warning disable 1591 // See: http://msdn.microsoft.com/en-us/library/4wbz869h.aspx

namespace Siemens.Automation.CompareService.CompareEditor
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;
    using System.ComponentModel.Design;
    using System.Resources;
    using System.Windows.Forms;

    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.Browsing;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.CommonServices;
    using Siemens.Automation.CompareService.CompareResultStructure;
    using Siemens.Automation.FrameApplication;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.UI.Controls;
    using Siemens.Automation.UI.Controls.Grid;
    using Siemens.Automation.OnlineHelp;
    using ToolTip = Siemens.Automation.UI.Controls.ToolTip;

    /// <summary>
    /// A platform user control that serves as the compare editor's view, its DLC and a small
    /// service provider. SetDomainLogic must be called before Control is read, because building the
    /// grid writes into the domain logic.
    /// </summary>
    public sealed class CompareEditorView : Siemens.Automation.UI.Controls.UserControl, IView, IServiceProvider, IDlc
    {
        /// <summary>
        /// Set only through SetDomainLogic. It is null when the argument is not a
        /// CompareEditorDomainLogic, and Close clears it. GridData_MatrixChangedEvent checks it for
        /// null while it walks rows.
        /// </summary>
        CompareEditorDomainLogic m_DomainLogic;
        public CompareEditorDomainLogic DomainLogic
        {
            get
            {
                return m_DomainLogic;
            }
        }

        /// <summary>
        /// Recorded by IDlc.Attach or IDlc.Clone. The command processor, the help provider and
        /// other DLCs are loaded through its DlcManager. Detach clears it, and so does the offline
        /// branch of Close.
        /// </summary>
        IWorkingContext m_WorkingContext;
        /// <summary>
        /// Null until Control is first read, and the Control getter uses that null as its "not yet
        /// built" test. Close disposes it and sets it back to null.
        /// </summary>
        IGrid m_Grid;
        IViewFrame m_Frame;
        /// <summary>
        /// Created on the first Attach and kept across later attaches. GetService hands it out for
        /// ILocalSelectionProvider, and SelectionManager_Select pushes the current selection into
        /// it.
        /// </summary>
        LocalSelectionProvider m_LocalSelectionProvider;
        CSFeedBackService m_FeedBack;
        /// <summary>
        /// Holds the payload only as an IProxyNode. Close reads its ImportedObject and
        /// WorkingContext.
        /// </summary>
        object m_PayLoad;
        /// <summary>
        /// Returned by the domain logic's LoadViewData. Besides the object-changed event, it
        /// provides the mapping between ActionFlag values and the integer indices stored in Action
        /// cells.
        /// </summary>
        CompareEditorViewData m_ViewData;
        TipInfoProvider m_TipInfoProvider;
        /// <summary>
        /// Filled by ExtractLinkFromHelpTopic while a column-header tooltip is built. It is read
        /// later by ToolTipManager_LinkClicked, because the tooltip is gone by the time the link is
        /// clicked.
        /// </summary>
        string m_HelpLink;
        /// <summary>
        /// Together with the two command fields below, it is passed to UpdateCommandUI after each
        /// action change. That call happens only when both the manager and the UI-update object are
        /// set.
        /// </summary>
        CompareEditorManager m_EditorManager;
        ICommandUIUpdate m_commandUIUpdateSync;
        ICommand m_commandSync;
        /// <summary>
        /// Detach and the offline branch of Close set it to null.
        /// </summary>
        ServiceContainer m_PlatformServiceProvider = new ServiceContainer();

        public CompareEditorManager Manager
        {
            set
            {
                m_EditorManager = value;
            }
        }

        public ICommandUIUpdate Sync
        {
            set
            {
                m_commandUIUpdateSync = value;
            }
        }

        public ICommand SyncCommand
        {
            set
            {
                m_commandSync = value;
            }
        }

        /// <summary>
        /// Gets the feedback service, creates the grid docked to fill the view and gives the grid
        /// to the domain logic. It dereferences m_DomainLogic, so it must run after SetDomainLogic.
        /// </summary>
        private void InitializeComponent()
        {
            m_FeedBack = CSFeedBackService.GetInstance();

            this.Name = "CompareEditorView";

            // Create grid instance
            m_Grid = new Siemens.Automation.UI.Controls.Grid.Grid();

            // Add the grid to the view
            m_Grid.BaseControl.Dock = DockStyle.Fill;
            this.Controls.Add(m_Grid.BaseControl);

            // Set the grid for the domainlogic
            m_DomainLogic.Grid = m_Grid;
        }

        #region Grid Stuff

        /// <summary>
        /// Handles selection by taking the first row identifier of the first selected area,
        /// counting a default selection. It passes that row to LoadComparePropertyView. When
        /// nothing is selected, it does nothing.
        /// </summary>
        private void gridSelectHandler(object obj, BaseSelectEventArgs bsea)
        {
            if (bsea.SelectedAreas.FirstSelectedAreaConsideringDefaultSelection != null)
            {
                RowIdentifier selectedRowIdentifier = (RowIdentifier)bsea.SelectedAreas.FirstSelectedAreaConsideringDefaultSelection.RowIdentifiers[0];
                LoadComparePropertyView(selectedRowIdentifier);
            }
        }
        #endregion Grid Stuff

        #region IDlc Members
        /// <summary>
        /// Reports the runtime type's full name, so a subclass or proxy would report its own name.
        /// </summary>
        public string ClassName { get { return this.GetType().FullName; } }

        #region IDlc Members

        IWorkingContext IDlc.WorkingContext
        {
            get
            {
                return m_WorkingContext;
            }
        }

        /// <summary>
        /// Stores the passed context on this same instance and returns null instead of a new DLC.
        /// </summary>
        IDlc IDlc.Clone(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
            return null;
        }

        /// <summary>
        /// Records the context and creates the selection provider only if none exists yet, so
        /// re-attaching keeps the selection state. It returns true for every context.
        /// </summary>
        bool IDlc.Attach(IWorkingContext workingContext)
        {
            m_WorkingContext = workingContext;
            if (m_LocalSelectionProvider == null)
            {
                m_LocalSelectionProvider = new LocalSelectionProvider();
            }
            return true;
        }

        /// <summary>
        /// Clears the context, the service container and the frame, then disposes the control
        /// itself.
        /// </summary>
        void IDlc.Detach()
        {
            m_WorkingContext = null;
            m_PlatformServiceProvider = null;
            m_Frame = null;
            this.Dispose();
        }

        public void PreDetach()
        {
        }

        /// <summary>
        /// Unloading is never vetoed by this view.
        /// </summary>
        PreDetachResults IDlc.CanUnload
        {
            get
            {
                return PreDetachResults.Ok;
            }
        }

        void IDlc.PostAttach()
        {
        }
        #endregion
        #endregion

        #region IView Members

        /// <summary>
        /// Builds the view on first access, in a required order. InitializeComponent creates
        /// m_Grid, LoadCompareGrid needs that grid and assigns m_ViewData, and only then can the
        /// handler be attached to m_ViewData. Later reads return the same control. After Close has
        /// nulled the grid, a read would rebuild it.
        /// </summary>
        public Control Control
        {
            get
            {
                if (m_Grid == null)
                {
                    InitializeComponent();
                    LoadCompareGrid();
                    m_ViewData.ObjectChangedEvent += new CompareEditorViewData.ObjectChangedEventHandler(EditorViewData_ObjectChangedEvent);
                }
                return this;
            }
        }

        /// <summary>
        /// Closing is always allowed.
        /// </summary>
        public bool CanClose()
        {
            return true;
        }

        public IViewFrame ViewFrame
        {
            get
            {
                return m_Frame;
            }
            set
            {
                m_Frame = value;
            }
        }

        /// <summary>
        /// Closes the view.
        /// </summary>
        public void Close()
        {
            // Keeps the domain logic in a local variable, because SetDomainLogic(null) clears the
            // field. The link is cut both ways before the logic is unloaded through its own
            // working context's DlcManager.
            if (m_DomainLogic != null)
            {
                IDlc domain = m_DomainLogic;
                m_DomainLogic.SetView(null);
                SetDomainLogic(null);
                domain.WorkingContext.DlcManager.Unload(domain);
            }
            // Setting the grid back to null means a later Control read would build a new grid
            // instead of reusing the disposed one.
            if (m_Grid != null)
            {
                m_Grid.Dispose();
                m_Grid = null;
            }

            //call DisposeView
            if (m_ViewData != null)
                m_ViewData.DisposeView();

            // Finalize the data exchange import
            if ((this.m_WorkingContext != null) && !(CompareEditorViewData.OnlineCompare))
            {
                // Offline branch. It sends the "DataExchange.Finalize" command to the data
                // exchange service DLC. When the payload's imported object is an ICoreObject, that
                // object's Context is added as the "ImportRootObject" argument. Afterwards the
                // view drops its context, service container and frame and disposes itself.
                ICommandProcessor cp = this.m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor") as ICommandProcessor;
                ICommand importRootChange = cp.CreateCommand("DataExchange.Finalize");
                importRootChange.WorkingContext = this.m_WorkingContext;
                ICoreObject payLoadObject = (m_PayLoad as IProxyNode).ImportedObject as ICoreObject;
                if (payLoadObject != null)
                {
                    importRootChange.Arguments.Add("ImportRootObject", payLoadObject.Context);
                }
                ICommandTarget commandTarget = this.m_WorkingContext.DlcManager.Load("Siemens.Automation.DataExchange.Service.DataExchangeService") as ICommandTarget;
                importRootChange.CommandTarget = commandTarget;
                cp.ExecuteCommand(importRootChange);

                // Clearing the context here also keeps the online branch below from running on the
                // same call. The two branches already exclude each other through OnlineCompare.
                this.m_WorkingContext = null;
                m_PlatformServiceProvider = null;
                m_Frame = null;
                this.Dispose();
            }

            // Online branch. It sends "CompareService.ChangeRoot" to the compare service manager
            // DLC, using the payload's own working context rather than the view's.
            if ((this.m_WorkingContext != null) && CompareEditorViewData.OnlineCompare)
            {
                ICommandProcessor cp = this.m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor") as ICommandProcessor;

                ICommand importRootChange = cp.CreateCommand("CompareService.ChangeRoot");
                importRootChange.WorkingContext = (this.m_PayLoad as IProxyNode).WorkingContext;

                ICommandTarget commandTarget = this.m_WorkingContext.DlcManager.Load("Siemens.Automation.CompareService.CompareServiceManager") as ICommandTarget;
                importRootChange.CommandTarget = commandTarget;

                cp.ExecuteCommand(importRootChange);
                // After the root change, if the payload's working context is not detached, the
                // compare tree DLC is loaded from it and released with false, so the project is
                // removed from the roots tree.
                WorkingContext workingcontext = (m_PayLoad as IProxyNode).WorkingContext as WorkingContext;
                if (workingcontext.IsDetached == false)
                {
                    ICompareTree rootsTree = workingcontext.DlcManager.Load("Siemens.Automation.DomainServices.UI.CompareTree") as ICompareTree;
                    if (rootsTree != null)
                    {
                        //remove the project from rootTreeView
                        rootsTree.Release(false);
                    }
                }
            }
        }

        /// <summary>
        /// Sets the payload for the view.
        /// </summary>
        /// <param name="payload">The payload.</param>
        public void SetPayload(object payload)
        {
            // Anything that is not an IProxyNode is stored as null.
            m_PayLoad = payload as IProxyNode;
        }

        /// <summary>
        /// Sets the domain logic.
        /// </summary>
        /// <param name="domainLogic">The domain logic.</param>
        public void SetDomainLogic(IViewDomainLogic domainLogic)
        {
            // Anything that is not a CompareEditorDomainLogic is stored as null.
            m_DomainLogic = domainLogic as CompareEditorDomainLogic;
        }
        #endregion

        /// <summary>
        /// Returns the active grid.
        /// </summary>
        /// <returns></returns>
        public IGrid GetActiveGrid()
        {
            // Returns null before Control has been read and after Close.
            return m_Grid;
        }

        // This would have been nicer in the viewdata, but the regenerate-problem...
        internal void SyncGridDataWithLanguageChange()
        {
            // Rewrites every row's language-dependent cells. Description gets the proxy node's
            // ActionDescription, and ObjectName gets the Name attribute read from the node's
            // OnlineObject. The body is rebuilt once after the loop rather than once per row. The
            // grid must already be built.
            IViewData viewData = m_Grid.GridData as IViewData;
            for (int i = 0; i < viewData.GetRowCount(); i++)
            {
                RowIdentifier rowIdentifier = viewData.RowFromIndex(i) as RowIdentifier;
                IProxyNode proxyNode = rowIdentifier.Tag as IProxyNode;
                string columnIdentifier = "Description";

                IAreaData dataArea = viewData.GetAreaData(new string[] { columnIdentifier }, new object[] { rowIdentifier });
                dataArea[columnIdentifier, rowIdentifier].Content.WriteAttribute(proxyNode.ActionDescription.ToString());

                dataArea["ObjectName", rowIdentifier].Content.WriteAttribute(CompareEditorViewData.GetPropertyValue(proxyNode.OnlineObject, "Siemens.Automation.ObjectFrame.ICoreAttributes.Name"));
            }
            m_Grid.Body.Rebuild();
        }
        /// <summary>
        /// Gets the service.
        /// </summary>
        /// <param name="serviceType">Type of the service.</param>
        /// <returns></returns>
        object IServiceProvider.GetService(Type serviceType)
        {
            // Only ILocalSelectionProvider is served, which returns the provider created in
            // Attach. Every other type yields null.
            if (serviceType == typeof(ILocalSelectionProvider))
                return m_LocalSelectionProvider;
            return null;
		}
        /// <summary>
        /// Create a command instance by calling DlcManager's load method, also create an Idispatcher instance
        /// </summary>		
        /// <param name="csCommandId">The name of the command</param>		
        /// <param name="commandProcessor">The Dispatcher instance</param>		
        /// <returns>The command instance</returns>
        private ICommand CreateCommand(string csCommandId, out ICommandProcessor commandProcessor)
        {
            // Loads the command processor through the working context's DlcManager and returns it
            // through the out parameter as well, so the caller can execute the command it gets
            // back.
            commandProcessor = this.m_WorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor") as ICommandProcessor;
            ICommand command = null;

            command = commandProcessor.CreateCommand(csCommandId);
            return command;
        }
        #region Context Menu Stuff

        /// <summary>
        /// Disables the context menu item's.
        /// The default grid context menu items are enable though there is no association to the context menu items.
        /// </summary>
        /// <param name="e">The Context Menu event args</param>
        private void DisableContextMenuItems(ContextMenuEventArgs e)
        {
            // Trims a column-header context menu down to the two auto-size entries. It first scans
            // the menu and remembers the items whose CommandID, cast to ContextMenuCommandId, is
            // AutoSizeColumn or AutoSize. Items with a null CommandID are skipped. If an ID
            // appears twice, the later item wins.
            IBarItem gridAutoSizeContextMenuItem = null;
            IBarItem gridAutoSizeAllContextMenuItem = null;
            for (int i = 0; i < e.ContextMenu.Count; i++)
            {
                IBarItem contextMenuItem = e.ContextMenu[i];
                if (contextMenuItem.ActionItem.CommandID != null)
                {
                    ContextMenuCommandId commandId = (ContextMenuCommandId)contextMenuItem.ActionItem.CommandID;
                    switch (commandId)
                    {
                        case ContextMenuCommandId.AutoSizeColumn:
                            gridAutoSizeContextMenuItem = e.ContextMenu[i] as IBarItem;
                            break;
                        case ContextMenuCommandId.AutoSize:
                            gridAutoSizeAllContextMenuItem = e.ContextMenu[i] as IBarItem;
                            break;
                        default:
                            break;
                    }
                }
            }

            // Remove all items
            e.ContextMenu.Clear();

            if (gridAutoSizeContextMenuItem != null)
                e.ContextMenu.Add(gridAutoSizeContextMenuItem);
            if (gridAutoSizeAllContextMenuItem != null)
                e.ContextMenu.Add(gridAutoSizeAllContextMenuItem);
        }

        #endregion

        #region Grid Stuff

        /// <summary>
        /// Asks the domain logic for view data, binds it to the grid and creates the grid. Then it
        /// adds the columns, sets the tree and layout options, sizes the columns and wires every
        /// grid event handler. Finally it replays the existing rows through the matrix-changed
        /// handler and sets up the tooltips and help.
        /// </summary>
        private void LoadCompareGrid()
        {
            m_ViewData = m_DomainLogic.LoadViewData();

            // Bind the grid's data
            m_Grid.GridData = m_ViewData as IViewData;
            // The grid is created after GridData is assigned, so it starts from the bound data.
            m_Grid.Create(null);
            if (m_ViewData != null)
            {
                // Add the columns
                m_Grid.Body.AddColumn(new StringCellPainter(), null, "ObjectName");
                m_Grid.Body.AddColumn(new ImageCellPainter(), new UITypeCellEditor(), "Status");
                m_Grid.Body.AddColumn(new ImageCellPainter(), new UITypeCellEditor(), "Action");
                m_Grid.Body.AddColumn(new StringCellPainter(), null, "Description");
            }
            m_Grid.Body.Columns["Status"].AutoSize = true;
            (m_Grid.Body.Columns["Status"].Painter as ImageCellPainter).IconAlignment = Alignment.Center;
            (m_Grid.Body.Columns["Action"].Painter as ImageCellPainter).IconAlignment = Alignment.Center;
            m_Grid.Body.GridLayout.WholeVerticalRoom = false;
            m_Grid.Body.GridViewMode = ViewMode.WysiwygMonochrome;
            m_Grid.Body.CollapsibleTreeView = true;
            // Makes ObjectName the tree column. The expand and collapse logic in the
            // matrix-changed and double-click handlers goes through that column's cells.
            m_Grid.Body.SetDisplayHierarchy("ObjectName");

            // Create, initial layout the grid
            m_Grid.DoOperation();
            // Header captions are written after DoOperation has laid out the grid.
            SetColumnNames();            
            m_Grid.RowHeader.RowHeaderVisible = false;

            // Paint the grid
            string[] columnIdentifiers = new string[m_Grid.Body.Columns.Count];
            for (int i = 0; i < m_Grid.Body.Columns.Count; i++)
            {
                columnIdentifiers[i] = m_Grid.Body.Columns[i].Identifier;
            }
            // Every column is optimised first, and then ObjectName is forced to 150, so the fixed
            // width overrides the optimised one.
            m_Grid.Body.OptimizeColumns(columnIdentifiers);
            m_Grid.Body.Columns["ObjectName"].Width = 150;

            // Handle the select event of the grid
            m_Grid.Body.SelectionManager.Select += new Siemens.Automation.UI.Controls.Grid.SelectedEventHandler(gridSelectHandler);

            // Customize the grid 's context menu
            m_Grid.ColumnHeader.DisplayContextMenu = true;
            m_Grid.ColumnHeader.ContextMenuItemsEdit += new ContextMenuEventHandler(ColumnHeader_ContextMenuItemsEdit);
            m_Grid.Body.DisplayContextMenu = true;
            m_Grid.Body.ContextMenuItemsEdit += new ContextMenuEventHandler(Body_ContextMenuItemsEdit);
            m_Grid.Body.GridMouseDown += new MouseDownEventHandler(Body_GridMouseDown);
            m_Grid.Body.GridMouseDoubleClick += new MouseDoubleClickEventHandler(Body_GridMouseDoubleClick);
            // Subscribing only affects rows added from now on. That is why the rows already
            // present are replayed below.
            m_Grid.Body.GridData.MatrixChangedEvent += new MatrixChangedEventHandler(GridData_MatrixChangedEvent);
            m_Grid.Body.SelectionManager.Select += new SelectedEventHandler(SelectionManager_Select);
            
            // Update the matrix changed listeners of the body
            int numOfInitialRows = m_Grid.GridData.GetRowCount();
            if (numOfInitialRows > 0)
            {
                object[] identifiers2 = new object[numOfInitialRows];
                MatrixChangeEventArgs args = new MatrixChangeEventArgs();
                args.EventType = MatrixChangeEventArgs.MatrixChangeType.RowsAdded;
                for (int rowCount = 0; rowCount < numOfInitialRows; rowCount++)
                    identifiers2[rowCount] = m_Grid.GridData.RowFromIndex(rowCount) as RowIdentifier;

                args.Identifiers = identifiers2;
                args.NumOfElements = numOfInitialRows;
                GridData_MatrixChangedEvent(args);
            }

            // Custom ToolTip
            m_Grid.Body.ToolTipManager.DisplayToolTipOnMouseNavigation = true;
            // Body and header both show tooltips after 250 ms. Only the header gets a link-clicked
            // handler, since only header tips contain a help link.
            m_Grid.Body.ToolTipManager.InitialDelay = 250;
            m_Grid.Body.ToolTipManager.ToolTipInfoRequest += new EventHandler<GridToolTipInfoEventArgs>(ToolTipManager_ToolTipInfoRequest);

            m_Grid.ColumnHeader.ToolTipManager.DisplayToolTipOnMouseNavigation = true;
            m_Grid.ColumnHeader.ToolTipManager.InitialDelay = 250;
            m_Grid.ColumnHeader.ToolTipManager.ToolTipInfoRequest += new EventHandler<GridToolTipInfoEventArgs>(ToolTipManager_ToolTipInfoRequest);
            m_Grid.ColumnHeader.ToolTipManager.LinkClicked += new EventHandler<LinkClickedEventArgs>(ToolTipManager_LinkClicked);

            // ToolTip
            String inProvider = "Siemens.Automation.OnlineHelp.HelpProviderManagerDlc";
            // Loads the help provider manager DLC and then creates the TipInfoProvider. The header
            // tooltip code checks that provider for null.
            IDlc dlc = this.m_WorkingContext.DlcManager.Load(inProvider, true);

            // Create help-pages...
            HelpProviderManagerDlc helpProviderManagerDlc = (HelpProviderManagerDlc)dlc;
            m_TipInfoProvider = new TipInfoProvider();
            
            // Columns cannot be hidden from the header and cannot be resized narrower than 30.
            m_Grid.ColumnHeader.AllowColumnHide = false;

            m_Grid.ColumnHeader.MinimumResizeColumnWidth = 30;
            (m_Grid.Body as Siemens.Automation.UI.Controls.Grid.Grid).AllowAutoFillout = false;
        }

        /// <summary>
        /// Applies the same auto-size-only trimming to the column header menu.
        /// </summary>
        private void ColumnHeader_ContextMenuItemsEdit(object sender, ContextMenuEventArgs e)
        {
            DisableContextMenuItems(e);
        }

        /// <summary>
        /// Allows to clicking the link within the tool tip.
        /// The callback is triggered by the help DLC from within the tool tip when the user clicks on the help topic link. 
        /// The related help topic is then displayed in the explorer of the default application for browsing *.htm files. 
        /// Since a tool tip is gone after the user clicked the link, the link has to be extracted when the help topic is 
        /// created. 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolTipManager_LinkClicked(object sender, LinkClickedEventArgs e)
        {
            // Opens the link stored by the last header tooltip request. An empty or whitespace
            // link is ignored.
            if (m_HelpLink.Trim() != String.Empty)
            {          
                m_TipInfoProvider.ShowLinkInHelpViewer(m_HelpLink);
            }
        }

        /// <summary>
        /// Tool tips will only be displayed if explicit enabled.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ToolTipManager_ToolTipInfoRequest(object sender, GridToolTipInfoEventArgs e)
        {
            // In order to receive tool tips from the grid, you have to set the property DisplayToolTipOnMouseNavigation to true.
            if (sender.GetType() == typeof(Grid))
            {
                // For body cells, only the Status column gets a tip, and its text is the row proxy
                // node's StatusIconDescription. Other columns get no text.
                if (e.Cell.RowIdentifier != null && e.Cell.ColumnIdentifier != null)
                {
                    if ("Status" == e.Cell.ColumnIdentifier)
                    {                        
                        IProxyNode proxyNode = m_DomainLogic.GetObjectForRow(e.Cell.RowIdentifier as RowIdentifier);
                        e.ToolTipText = proxyNode.StatusIconDescription;
                    }
                }
            }
            // Is the tip request triggered by the column header part of the column header?
            if (sender.GetType() == typeof(GridColumnHeader))
            {                
                // A header tip starts from topic number 0 with an empty label, no images and no
                // cascaded info, which is what an unknown column ends up with.
                int helpTopicNumber = 0;
                String label = "";
                String fileName = "CTPEgeneral";
                Dictionary<string, Stream> images = new Dictionary<string, Stream>();
                string cascadedInfo = string.Empty;

                object[] arg = new object[2];
                // The header tip is built only when both identifiers are present and the
                // TipInfoProvider has been created.
                if (e.Cell.RowIdentifier != null && e.Cell.ColumnIdentifier != null && m_TipInfoProvider != null)
                {                    
                    switch (e.Cell.ColumnIdentifier)
                    {
                        case "ObjectName":
                            helpTopicNumber = 1505;
                            break;
                        case "Status":
                            helpTopicNumber = 1506;
                            break;
                        case "Action":
                            helpTopicNumber = 1507;
                            break;
                        case "Description":
                            helpTopicNumber = 1509;
                            break;
                    }
                    // extract the link of the online help topic here
                    m_TipInfoProvider.ExtractLinkFromHelpTopic("oh-hlp:" + fileName + "/" + helpTopicNumber.ToString(), ref m_HelpLink);
                    // If no link can be extracted, the label becomes an error text with the file
                    // name and topic number. Otherwise the label is an anchor to the link, and the
                    // topic is resolved into cascaded info and image streams for the tip.
                    if (m_HelpLink.Trim() == String.Empty)
                    {
                        label = "ERROR : Help topic could not be retrieved: " + fileName + "@" + helpTopicNumber.ToString();
                    }
                    else
                    {
                        label = "<a href='" + m_HelpLink + "'>" + m_HelpLink + "</a>";

                        // Note that optional application specific arguments can be specified as a TipResourceId instance with optional arguments as its members.
                        HelpTopicReference helpTopicReference = new HelpTopicReference(fileName, helpTopicNumber);
                        m_TipInfoProvider.ResolveHelpReference(helpTopicReference, arg, out cascadedInfo, out images);
                    }

                    // we provide a special tool tip here: its the official one, with link back to the help system.
                    ToolTipInfo info = new ToolTipInfo(ToolTip.ToolTipStyle.Tool, m_Grid.ColumnHeader.CaptionItems[e.Cell.ColumnIdentifier, 0].Content.ReadAttribute().ToString(), label, ToolTip.Position.SouthEast, 200);
                    info.ImageStreams = images;
                    info.CascadedInfo = cascadedInfo;
                    e.ToolTipInfo = info;
                }
            }
        }

        /// <summary>
        /// Handles only RowsAdded events. For each row it finds the proxy node's browsable object,
        /// preferring CurrentObject and falling back to ImportedObject. It then looks for an icon
        /// through the object's IPropertyContainer and shows it on the row's ObjectName cell, and
        /// rows that have children are expanded.
        /// </summary>
        private void GridData_MatrixChangedEvent(MatrixChangeEventArgs arg)
        {
            if ((arg.EventType == MatrixChangeEventArgs.MatrixChangeType.RowsAdded) && (arg.NumOfElements >= 0))
            {
                foreach (RowIdentifier row in arg.Identifiers)
                {
                    // The domain logic may be cleared by Close while rows are still being
                    // processed, so the rest of the event is dropped.
                    if (m_DomainLogic == null)  //object can get disposed...
                    {
                        break;
                    }
                    IProxyNode browsableProxyNode = m_DomainLogic.GetObjectForRow(row);
                    // Rows without a proxy node keep the plain ObjectName painter.
                    if (browsableProxyNode == null)
                    {
                        continue;
                    }
                    IBrowsable browsableObject = browsableProxyNode.CurrentObject != null ? browsableProxyNode.CurrentObject : browsableProxyNode.ImportedObject;

                    if (browsableObject != null)
                    {

                        IServiceProvider serviceProvider = browsableObject as IServiceProvider;
                        if (serviceProvider != null)
                        {
                            IPropertyContainer propertyContainer = serviceProvider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;

                            // If property container has been found
                            if (propertyContainer != null)
                            {
                                // Get FinalIcon property, if there is any...
                                IPropertyAdapter iconProperty = propertyContainer["FinalIcon"];
                                // ... if not, get primary icon
                                if (iconProperty == null)
                                    iconProperty = propertyContainer["Icon"];

                                // If there actually is an icon property
                                if (iconProperty != null)
                                {
                                    // A FinalIcon property takes priority over Icon. Only an
                                    // ImageResource value is drawn, scaled to 16×16.
                                    ImageResource imageRes = iconProperty.PropertyValue as ImageResource;
                                    if (imageRes != null)
                                    {
                                        // Create range of the "ObjectName" cell
                                        Range cellRange = Range.CreateRange(m_Grid.GridData, row, row,
                                            m_Grid.Body.Columns["ObjectName"].Identifier,
                                            m_Grid.Body.Columns["ObjectName"].Identifier);

                                        // Create new grid style and set it within the grid
                                        GridStyle cellStyle = new GridStyle();
                                        // Cloning the column painter keeps the image limited to
                                        // this one cell's style instead of changing the whole
                                        // column.
                                        cellStyle.Painter = (CellPainter)m_Grid.Body.Columns["ObjectName"].Painter.Clone();
                                        cellStyle.Painter.LeftSideImage = imageRes.Icon(new Size(16, 16));
                                        cellStyle.Painter.ShowLeftArea = true;
                                        // The whole painter is overridden by the cloned original painter, but then 
                                        // the necessary properties are overwritten with the style's properties
                                        cellStyle.OverwritePainterPropertiesWithStyleProperties = true;

                                        m_Grid.Body.GridStyleManager.SetStyle(cellRange, cellStyle);

                                        // Expand this row
                                        if (row.ChildList != null && row.ChildList.Count != 0 && m_Grid.Body.Cells["ObjectName", row] != null && m_Grid.Body.Cells["ObjectName", row].AssociatedRow != null)
                                            m_Grid.Body.Cells["ObjectName", row].AssociatedRow.Expanded = true;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Pushes the grid selection into the local selection provider. Only the first row of the
        /// first selected area is used. With OnlineCompare set, the node's OnlineObject is
        /// published; otherwise its CurrentObject is. The same object goes into both leading
        /// arguments, with an empty list.
        /// </summary>
        private void SelectionManager_Select(object sender, SelectEventArgs args)
        {
            if (args.SelectedAreas != null && args.SelectedAreas.Count > 0 && args.SelectedAreas[0].RowIdentifiers.Length > 0)
            {
                List<object> selectionList = new List<object>();

                ProxyNode selectedNode = (((object[])args.SelectedAreas[0].RowIdentifiers)[0] as RowIdentifier).Tag as ProxyNode;
                if (CompareEditorViewData.OnlineCompare)
                {
                    m_LocalSelectionProvider.SetSelection
                        (
                        selectedNode.OnlineObject,
                        selectedNode.OnlineObject,
                        selectionList
                        );
                }
                else
                {
                    m_LocalSelectionProvider.SetSelection
                   (
                   selectedNode.CurrentObject,
                   selectedNode.CurrentObject,
                   selectionList
                   );
                }
            }
            else
            {
                // There is no selection, so tell that to the selection provider
                // Set a empty selection to the selection provider
                m_LocalSelectionProvider.SetSelection
                    (
                    null,
                    null,
                    null
                    );
            }
        }

        /// <summary>
        /// A left click on an Action cell cycles that row to its next possible action. The cell
        /// holds an integer index, which the view data maps to an ActionFlag. A row whose current
        /// flag is None is left unchanged.
        /// </summary>
        private void Body_GridMouseDown(object sender, GridMouseEventArgs e)
        {
            // Open on left mouse click

            if (e.ColumnIdentifier.ToString() == "Action")
            {

                if (e.Button == MouseButtons.Left)
                {
                    IProxyNode proxyNode = m_DomainLogic.GetObjectForRow((RowIdentifier)e.RowIdentifier);
                    Cell cell = m_Grid.Body.Cells[e.ColumnIdentifier, e.RowIdentifier];
                    int actionIndex = (int)cell.CellData.Content.ReadAttribute();
                    if (m_ViewData.GetActionFlag(actionIndex) == ActionFlag.None)
                    {
                        return;
                    }
                    // The view data chooses the next index for this row. The new flag then goes to
                    // the proxy node and, when an online object exists, to that object's
                    // CompareAction property, so both always carry the same action.
                    int newActionIndex = m_ViewData.GetNextPossibleActionIndex(actionIndex, (RowIdentifier)e.RowIdentifier);
                    ActionFlag newActionFlag = m_ViewData.GetActionFlag(newActionIndex);

                    proxyNode.Action = newActionFlag;

                    if ((proxyNode as ProxyNode).OnlineObject != null)
                    {
                        IServiceProvider serviceprovider = (proxyNode as ProxyNode).OnlineObject as IServiceProvider;
                        IPropertyContainer pc = serviceprovider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                        pc["CompareAction"].PropertyValue = newActionFlag;
                    }

                    // The new index is written into the cell and the Description cell is
                    // refreshed, so the row shows the changed action. The sync command's UI is
                    // updated afterwards.
                    cell.CellData.Content.WriteAttribute(newActionIndex);
                    String columnName = "Description";
                    IAreaData dataArea = m_Grid.GridData.GetAreaData(new string[] { columnName }, new object[] { e.RowIdentifier });
                    dataArea[columnName, e.RowIdentifier].Content.WriteAttribute(  proxyNode.ActionDescription.ToString());
                    if (m_EditorManager != null && m_commandUIUpdateSync != null)
                    {
                        m_EditorManager.UpdateCommandUI(m_commandSync, m_commandUIUpdateSync);
                    }                    
                }
            }
        }

        /// <summary>
        /// A left double-click on ObjectName either starts a detailed comparison or toggles the
        /// row. When the domain logic says a detailed comparison is required,
        /// "CompareService.Detailed" is executed against the compare editor manager DLC and the row
        /// is not toggled.
        /// </summary>
        void Body_GridMouseDoubleClick(object sender, GridMouseEventArgs e)
        {
            IProxyNode proxyNode = (e.RowIdentifier as RowIdentifier).Tag as IProxyNode;
            if (e.ColumnIdentifier.ToString() == "ObjectName")
            {
                if (e.Button == MouseButtons.Left)
                {
                    if (m_DomainLogic.DetailComparisonRequired(proxyNode))
                    {
                        //Performing detailed Comparison
                        ICommandProcessor commandProcessor;
                        ICommand comDetailComparisonCommand = CreateCommand("CompareService.Detailed", out commandProcessor);
                        comDetailComparisonCommand.WorkingContext = m_WorkingContext;
                        ICommandTarget detailComparisonTarget = m_WorkingContext.DlcManager.Load("Siemens.Automation.CompareService.CompareEditor.CompareEditorManager") as ICommandTarget;
                        comDetailComparisonCommand.CommandTarget = detailComparisonTarget;

                        commandProcessor.ExecuteCommand(comDetailComparisonCommand);
                        comDetailComparisonCommand = null;
                        return;
                    }
                    IViewData viewData = m_Grid.GridData;
                    // A row expands only if it is collapsed and has children. Every other case,
                    // including a leaf row, takes the collapse branch, which also marks the
                    // ObjectName cell's row as not expanded.
                    if (viewData.IsRowCollapsed(e.RowIdentifier) && viewData.HasChildRow(e.RowIdentifier))
                    {
                        viewData.ExpandRow(e.RowIdentifier);
                    }
                    else
                    {
                        viewData.CollapseRow(e.RowIdentifier);
                        m_Grid.Body.Cells["ObjectName", e.RowIdentifier].AssociatedRow.Expanded = false;
                    }
                }
            }        
        }

        /// <summary>
        /// Replaces the body's default context menu with items for the first cell of the current
        /// selection. An Action cell gets one item per possible action, and an ObjectName cell gets
        /// the detailed-comparison item. Any other column, or no selection at all, leaves the menu
        /// empty.
        /// </summary>
        void Body_ContextMenuItemsEdit(object sender, ContextMenuEventArgs e)
        {
            e.ContextMenu.Clear();

            RowIdentifier rowIdent = null;
            string columnIdentifier = "";
            if (m_Grid.Body.SelectionManager.Selection != null && m_Grid.Body.SelectionManager.Selection.Count > 0)
            {
                rowIdent = m_Grid.Body.SelectionManager.Selection[0].RowIdentifiers[0] as RowIdentifier;
                columnIdentifier = m_Grid.Body.SelectionManager.Selection[0].ColumnIdentifiers[0];
            }

            if (columnIdentifier == "Action")
            {
                IProxyNode proxyNode = m_DomainLogic.GetObjectForRow(rowIdent);
                // A row whose current action is None gets no action items.
                if (proxyNode.Action == ActionFlag.None)
                {
                    return;
                }
                ActionFlag possibleActions = proxyNode.PossibleActions;
                // The PossibleActions text from ToString separates flag names with commas. Two
                // names yield two menu items. Enum.Parse ignores the space that follows each
                // comma.
                String[] actionString = possibleActions.ToString().Split(',');
                for (int i = 0; i < actionString.Length; i++)
                {
                    IActionItem actionItemCustomItem = new DefaultActionItem(GetActionContextMenuItem((ActionFlag)Enum.Parse(typeof(ActionFlag), actionString[i])));
                    actionItemCustomItem.DefaultItem = true;
                    // The flag name is stored as the item's CommandID so that
                    // actionItemCustomItem_Click can parse it back into an ActionFlag. The icon
                    // comes from ProxyImageStore.AllActionList for that flag.
                    actionItemCustomItem.CommandID = actionString[i]; //ensure that we can find it later ;
                    ActionFlag id = ((ActionFlag)Enum.Parse(typeof(ActionFlag), actionString[i]));
                    ImageResource image = (ImageResource)ProxyImageStore.AllActionList[id];

                    actionItemCustomItem.SmallImage = image.Bitmap();

                    actionItemCustomItem.Click += new CommandEventHandler(actionItemCustomItem_Click);

                    IBarItem newActionBarItem = e.ContextMenu.BarItemBuilder.CreateLabel(actionItemCustomItem);
                    e.ContextMenu.Add(newActionBarItem);
                }
            }
            if (columnIdentifier == "ObjectName")
            {
                IActionItem commandContextMenuItem = new DefaultActionItem(GetCommandContextMenuItem("ToolTip_Detailed"));
                bool detailComparisonRequired = false;
                ProxyNode proxyNode = rowIdent.Tag as ProxyNode;
                detailComparisonRequired = m_DomainLogic.DetailComparisonRequired(proxyNode);
                // The detailed-comparison item is always added, but it is enabled only when the
                // domain logic reports that this row needs a detailed comparison.
                commandContextMenuItem.Enabled = detailComparisonRequired;
                commandContextMenuItem.CommandID = "CompareService.Detailed";
                IBarItem commandBarItem = e.ContextMenu.BarItemBuilder.CreateLabel(commandContextMenuItem);
                commandContextMenuItem.Click += new CommandEventHandler(commandContextMenuItem_Click);
                e.ContextMenu.Add(commandBarItem);
            }
        }

        /// <summary>
        /// Applies the action picked from the context menu to the first selected row. It does
        /// nothing when there is no selection or no proxy node for that row.
        /// </summary>
        private void actionItemCustomItem_Click(object sender, EventArgs e)
        {
            IActionItem actionItemClicked = sender as IActionItem;
            if (actionItemClicked != null)
            {
                IProxyNode proxyNode = null;
                RowIdentifier rowIdentifier = null;
                string columnIdentifier = null;
                if (m_Grid.Body.SelectionManager.Selection != null && m_Grid.Body.SelectionManager.Selection.Count > 0)
                {
                    rowIdentifier = m_Grid.Body.SelectionManager.Selection[0].RowIdentifiers[0] as RowIdentifier;
                    columnIdentifier = "Action";
                }
                proxyNode = rowIdentifier == null ? null : m_DomainLogic.GetObjectForRow(rowIdentifier);
                if (proxyNode == null)
                {
                    return;
                }

                IViewData viewData = m_Grid.GridData;
                IAreaData dataArea = viewData.GetAreaData(new string[] { columnIdentifier }, new object[] { rowIdentifier });

                // The item's CommandID is parsed back into the flag and set on the proxy node. The
                // Action cell then receives the index that GetActionIndex gives for that flag.
                ActionFlag action = (ActionFlag)Enum.Parse(typeof(ActionFlag), actionItemClicked.CommandID.ToString());
                proxyNode.Action = action;
                int previousActionIndex = (int)dataArea[columnIdentifier, rowIdentifier].Content.ReadAttribute();

                int actionIndex = m_ViewData.GetActionIndex(action);
                dataArea[columnIdentifier, rowIdentifier].Content.WriteAttribute(actionIndex);

                // Refreshes Description, updates the sync command UI and, if there is an online
                // object, writes the flag to its CompareAction property, matching the mouse-click
                // path.
                columnIdentifier = "Description";
                viewData = m_Grid.GridData;
                dataArea = viewData.GetAreaData(new string[] { columnIdentifier }, new object[] { rowIdentifier });
                dataArea[columnIdentifier, rowIdentifier].Content.WriteAttribute(proxyNode.ActionDescription.ToString());
                if (m_EditorManager != null && m_commandUIUpdateSync != null)
                {
                    m_EditorManager.UpdateCommandUI(m_commandSync, m_commandUIUpdateSync);

                }
                if ((proxyNode as ProxyNode).OnlineObject != null)
                {
                    IServiceProvider serviceprovider = (proxyNode as ProxyNode).OnlineObject as IServiceProvider;
                    IPropertyContainer pc = serviceprovider.GetService(typeof(IPropertyContainer)) as IPropertyContainer;
                    pc["CompareAction"].PropertyValue = action;
                }
            }            
        }

        /// <summary>
        /// The clicked item's CommandID is used as the command name. For the ObjectName menu item
        /// that is "CompareService.Detailed", sent to the compare editor manager DLC like the
        /// double-click path.
        /// </summary>
        private void commandContextMenuItem_Click(object sender, EventArgs e)
        {
            IActionItem actionItemclicked = sender as IActionItem;
            if (actionItemclicked != null)
            {
                ICommandProcessor commandProcessor;
                ICommand comDetailComparisonCommand = CreateCommand(actionItemclicked.CommandID.ToString(), out commandProcessor);
                comDetailComparisonCommand.WorkingContext = m_WorkingContext;
                ICommandTarget detailComparisonTarget = m_WorkingContext.DlcManager.Load("Siemens.Automation.CompareService.CompareEditor.CompareEditorManager") as ICommandTarget;
                comDetailComparisonCommand.CommandTarget = detailComparisonTarget;

                commandProcessor.ExecuteCommand(comDetailComparisonCommand);
                comDetailComparisonCommand = null;
            }
        }
        #endregion

        private void LoadComparePropertyView(RowIdentifier rowIdent)
        {
        }

        #region Notification Handlers
        /// <summary>
        /// Reacts to attribute changes reported by the view data. Name and StatusEnumValue changes
        /// write the value into the given cell and rebuild the body. If the area data is null,
        /// nothing is written. Other attributes are ignored.
        /// </summary>
        void EditorViewData_ObjectChangedEvent(String columnIdentifier, RowIdentifier rowIdentifier, string attributeName, object value)
        {

            switch (attributeName)
            {
                case "Siemens.Automation.ObjectFrame.ICoreAttributes.Name":
                case "StatusEnumValue":
                    IViewData viewData = m_Grid.GridData;
                    IAreaData dataArea = viewData.GetAreaData(new string[] { columnIdentifier }, new object[] { rowIdentifier });
                    if (dataArea == null)
                    {
                        break;
                    }
                    dataArea[columnIdentifier, rowIdentifier].Content.WriteAttribute(value);
                    m_Grid.Body.Rebuild();
                    break;
                // For this attribute the value is expected to be an ImageResource. Its 16×16 icon
                // replaces the left-side image in the cell's existing style, and any other value
                // type is ignored.
                case "Siemens.Automation.ObjectFrame.ICoreAttributes.IsKnowHowProtected":
                    {
                        Siemens.Automation.Basics.ImageResource icon = value as Siemens.Automation.Basics.ImageResource;
                        if (icon != null)
                        {
                            Range cellRange = Range.CreateRange(m_Grid.GridData, rowIdentifier, rowIdentifier,
                            m_Grid.Body.Columns[columnIdentifier].Identifier,
                            m_Grid.Body.Columns[columnIdentifier].Identifier);
                            GridStyle gridStyle = m_Grid.Body.GridStyleManager.GetStyle(cellRange);
                            gridStyle.Painter.LeftSideImage = icon.Icon(new Size(16, 16));
                            m_Grid.Body.GridStyleManager.SetStyle(cellRange, gridStyle);
                        }
                    }
                    break;
                default:
                    break;
            }

        }
        #endregion Notification Handlers

        // Sets the multi language names of the column headers
        internal void SetColumnNames()
        {
            // Writes the four captions into header row 0. Each caption's resource key is "Header_"
            // plus the column identifier, and nothing is written when no view data was loaded.
            if (m_ViewData != null)
            {
                m_Grid.ColumnHeader.CaptionItems["ObjectName", 0].Content.WriteAttribute(GetColumnHeaderName("ObjectName"));
                m_Grid.ColumnHeader.CaptionItems["Status", 0].Content.WriteAttribute(GetColumnHeaderName("Status"));
                m_Grid.ColumnHeader.CaptionItems["Action", 0].Content.WriteAttribute(GetColumnHeaderName("Action"));
                m_Grid.ColumnHeader.CaptionItems["Description", 0].Content.WriteAttribute(GetColumnHeaderName("Description"));
            }
        }

        /// <summary>
        /// Get the name for the column header item
        /// </summary>
        /// <param name="name">identifier of the column header item</param>
        /// <returns>Column header name</returns>
        private string GetColumnHeaderName(string name)
        {
            // For "Status" the key is "Header_Status", looked up in the compare service resources
            // under this view's type name.
            MultiLanguageString csName = new MultiLanguageString("Header_" + name, "Siemens.Automation.CompareService",
                                                                  this.GetType().ToString());
            if (csName == null)
            {
                return "";
            }
            return csName.ToString();
        }

        private string GetActionContextMenuItem(ActionFlag name)
        {
            // The key is "ContextID_Action_" plus the mapped flag name, scoped to the
            // ProxyTreeStruct type name. Related flags therefore share one text.
            MultiLanguageString csName = new MultiLanguageString("ContextID_Action_" + GetMappedIdForNewEnum(name).ToString().Trim(), "Siemens.Automation.CompareService",
                                                                    typeof(ProxyTreeStruct).ToString());
            if (csName == null)
            {
                return "";
            }
            return csName.ToString();
        }

        /// <summary>
        /// Collapses related flags onto one shared resource key. CreationForced and ObjectInserted
        /// both map to DraggedOutObjectInserted. DraggedInObjectNotInserted maps to
        /// ObjectNotInserted, and UnreferencedOrphanedObjectDeleted maps to ObjectDeleted. Any
        /// other flag maps to itself.
        /// </summary>
        private object GetMappedIdForNewEnum(ActionFlag value)
        {
            switch (value)
            {
                case ActionFlag.DraggedOutObjectInserted:
                case ActionFlag.ObjectInserted:                
                case ActionFlag.CreationForced:
                    return ActionFlag.DraggedOutObjectInserted;
                case ActionFlag.ObjectNotInserted:
                case ActionFlag.DraggedInObjectNotInserted:
                    return ActionFlag.ObjectNotInserted;
                case ActionFlag.ExistingObjectUpdated:
                    return ActionFlag.ExistingObjectUpdated;
                case ActionFlag.GloballyConsistentChangeMade:
                    return ActionFlag.GloballyConsistentChangeMade;
                case ActionFlag.ObjectDeleted:                
                case ActionFlag.UnreferencedOrphanedObjectDeleted:
                    return ActionFlag.ObjectDeleted;
                default:
                    return value;
            }
        }
        /// <summary>
        /// Looks up a resource id as given, such as "ToolTip_Detailed", under this view's type
        /// name.
        /// </summary>
        private string GetCommandContextMenuItem(string resourceId)
        {
            MultiLanguageString csName = new MultiLanguageString(resourceId, "Siemens.Automation.CompareService",
                                                                    this.GetType().ToString());
            if (csName == null)
            {
                return "";
            }
            return csName.ToString();
        }
    }
}
#pragma warning restore 1591
