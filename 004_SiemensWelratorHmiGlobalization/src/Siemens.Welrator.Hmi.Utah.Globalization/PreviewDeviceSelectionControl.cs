/*
 * Builds a drop-down for picking a device type: a tree of catalog devices on the left, and on the
 * right a preview image and firmware version for the selected device. Start must be called after
 * construction, because it runs InitializeDeviceTree, which reads the hardware catalog through
 * Context and marks the node whose device proxy name equals the incoming value. Selection changes
 * refresh the preview through DisplayDevicePreview, which also turns the OK button on or off. OK
 * or a double-click passes the chosen node to AssignValue, which stores the device proxy name as
 * Value and raises the value-changed event. The control owns m_PreviewImage and disposes it when
 * it is replaced and in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.HwConfiguration.Application.UserInterface.Basics.Common.ImageProvider;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using System.Drawing;
using Siemens.Welrator.Hmi.Utah.Common.UI.Theme;
using System.Resources;
using Siemens.Welrator.Hmi.Utah.Device;
using GroupBox = Siemens.Automation.UI.Controls.GroupBox;
using Panel = Siemens.Automation.UI.Controls.Panel;
using TreeView = Siemens.Automation.UI.Controls.TreeView;
using TreeNode = Siemens.Automation.UI.Controls.TreeNode;
using TextBox = Siemens.Automation.UI.Controls.TextBox;
using Label = Siemens.Automation.UI.Controls.Label;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Drop down control showing devices with their preview images in a multi-column tree.
    /// </summary>
    public class PreviewDeviceSelectionControl : TemplateUIEditorControl
    {
        // Device tree layout
        private const int s_DropDownCtrlWidth = 560;
        /// <summary>
        /// Also used as the width of the device tree group, so the tree area is 300 wide and the
        /// preview group gets what is left: 560 - 2*12 - 300 - 6 = 230.
        /// </summary>
        private const int s_DropDownCtrlHeight = 300;
        /// <summary>
        /// Also used as the side of the square OK and Cancel buttons: OK sits at x = 560 - 12 - 20
        /// - 20 - 6 = 502 and Cancel at 528.
        /// </summary>
        private const int s_CtrlHeight = 20;
        private const int s_OffsetFromEdge = 12;
        private const int s_OffsetFromControl = 6;
        private const int s_ButtonPanelHeight = 30;

        #region Member-variables
        // Preview control
        private GroupBox m_GroupPreview;
        private Panel m_PreviewPanel;

        // Device tree
        private TreeView m_DeviceTree;
        private TextBox m_VersionText;
        private Label m_VersionLabel;
        private GroupBox m_DeviceTreeGroup;
        private IconicButton m_OkButton;
        private IconicButton m_CancelButton;
        private Panel m_ButtonPanel;
        /// <summary>
        /// Owned by this control: disposed by DisplayDevicePreview when a new image replaces it,
        /// and by Dispose.
        /// </summary>
        private Image m_PreviewImage ;
        /// <summary>
        /// Filled lazily by ImageProvider; left null here so nothing is loaded until a preview is
        /// needed.
        /// </summary>
        private IImageProvider m_ImageProvider;
        private IDeviceTypeService m_DeviceTypeService;
        #endregion

        #region Properties
        private IImageProvider ImageProvider
        {
            get
            {
                if (m_ImageProvider == null)
                {
                    // Loaded by full type name through the DLC manager; the result is cached only
                    // when it is non-null, so a failed load is tried again on the next access.
                    m_ImageProvider = (this.Context.PeWorkingContext.DlcManager.Load("Siemens.Welrator.HwConfiguration.Application.UserInterface.Basics.Common.ImageProvider.ImageProvider") as IImageProvider);
                }
                return m_ImageProvider;
            }
        }

        private IDeviceTypeService DeviceTypeService
        {
            get
            {
                if (m_DeviceTypeService == null)
                {
                    // The direct cast requires Context to implement IServiceProvider; like the
                    // image provider, the result is cached only once it is non-null.
                    m_DeviceTypeService = ((IServiceProvider)Context).GetService(typeof(IDeviceTypeService)) as IDeviceTypeService;
                }
                return m_DeviceTypeService;
            }
        }

        /// <summary>
        /// Exact, case-sensitive names compared by List.Contains; only PC catalog entries with one
        /// of these names become selectable nodes.
        /// </summary>
        private readonly IList<string> m_PcRuntimes = new List<string>()
        {
            "WinCC RT Advanced", 
            "WinCC RT Professional"
        };

        #endregion


        /// <summary>
        /// Constructor
        /// </summary>
        public PreviewDeviceSelectionControl()
        {
            // Only creates and lays out the child controls; the tree stays empty until Start fills
            // it.
            InitializeComponent();
        }

        /// <summary>
        /// Initializes the control with all the device types available
        /// </summary>
        /// <param name="typeContext"></param>
        /// <param name="context"></param>
        /// <param name="value"></param>
        public override void Start(System.ComponentModel.ITypeDescriptorContext typeContext, IContext context, object value)
        {
            // Runs first so that Context is set before InitializeDeviceTree reads the catalog
            // through it.
            base.Start(typeContext, context, value);
            // A value that is not a string arrives as null.
            InitializeDeviceTree(value as string);
        }

        /// <summary>
        /// Called when this instance is disposed.
        /// </summary>
        /// <param name="disposing">true to release both managed and unmanaged resources; false to release only unmanaged resources.</param>
        protected override void Dispose(bool disposing)
        {
            // The try/finally makes sure base.Dispose runs even if disposing the preview image
            // throws.
            try
            {
                if (disposing && m_PreviewImage != null)
                {
                    m_PreviewImage.Dispose();
                    m_PreviewImage = null;
                }
            }
            finally
            {
                base.Dispose(disposing);
            }
        }


        #region Initialize Components

        ///<summary>
        /// Init
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PreviewDeviceSelectionControl));
            m_GroupPreview = new GroupBox();
            m_PreviewPanel = new Panel();
            m_VersionLabel = new Label();
            m_VersionText = new TextBox();
            m_DeviceTree = new TreeView();
            m_DeviceTreeGroup = new GroupBox();
            m_OkButton = new IconicButton();
            m_CancelButton = new IconicButton();
            m_ButtonPanel = new Panel();

            m_GroupPreview.SuspendLayout();
            m_DeviceTreeGroup.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_OkButton
            // 
            resources.ApplyResources(m_OkButton, "m_OkButton");
            m_OkButton.Name = "m_OkButton";
            m_OkButton.Size = new System.Drawing.Size(s_CtrlHeight, s_CtrlHeight);
            m_OkButton.Location = new System.Drawing.Point(s_DropDownCtrlWidth - s_OffsetFromEdge - s_CtrlHeight - s_CtrlHeight - s_OffsetFromControl, 5);
            m_OkButton.Images((resources.GetObject("ICO_PE_ButtonOK") as System.Drawing.Icon).ToBitmap());
            m_OkButton.Click += new System.EventHandler(this.ButtonOk_Click);
            // 
            // m_CancelButton
            // 
            resources.ApplyResources(m_CancelButton, "m_CancelButton");
            m_CancelButton.Name = "m_CancelButton";
            m_CancelButton.Size = new System.Drawing.Size(s_CtrlHeight, s_CtrlHeight);
            m_CancelButton.Location = new System.Drawing.Point(s_DropDownCtrlWidth - s_OffsetFromEdge - s_CtrlHeight, 5);
            m_CancelButton.Images((resources.GetObject("ICO_PE_ButtonCancel") as System.Drawing.Icon).ToBitmap());
            m_CancelButton.Click += new System.EventHandler(this.ButtonCancel_Click);

            // 
            // m_ButtonPanel
            // 
            resources.ApplyResources(m_ButtonPanel, "m_ButtonPanel");
            m_ButtonPanel.Name = "m_ButtonPanel";
            m_ButtonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            m_ButtonPanel.Height = s_ButtonPanelHeight;
            m_ButtonPanel.BackColor = Colors.DialogDark;
            m_ButtonPanel.Controls.AddRange(new System.Windows.Forms.Control[] { m_OkButton, m_CancelButton });

            // 
            // m_PreviewPanel
            // 
            resources.ApplyResources(m_PreviewPanel, "m_PreviewPanel");
            m_PreviewPanel.BackColor = Color.Transparent;
            m_PreviewPanel.Location = new Point(s_OffsetFromControl, s_OffsetFromControl);
            m_PreviewPanel.Name = "m_PreviewPanel";
            m_PreviewPanel.Size = new System.Drawing.Size(s_DropDownCtrlWidth - 2 * s_OffsetFromEdge - 3 * s_OffsetFromControl - s_DropDownCtrlHeight, 130);
            m_PreviewPanel.Paint += new PaintEventHandler(DevicePreview_Paint);

            // 
            // m_VersionLabel
            // 
            resources.ApplyResources(m_VersionLabel, "m_VersionLabel");
            m_VersionLabel.Location = new System.Drawing.Point(s_OffsetFromControl, m_PreviewPanel.Height + 3 * s_OffsetFromControl);
            m_VersionLabel.Name = "m_VersionLabel";
            m_VersionLabel.Size = new System.Drawing.Size(140, s_CtrlHeight);
            m_VersionLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;

            // 
            // m_VersionText
            // 
            resources.ApplyResources(m_VersionText, "m_VersionText");
            m_VersionText.ReadOnly = true;
            m_VersionText.Location = new System.Drawing.Point(2 * s_OffsetFromControl + 140, m_PreviewPanel.Height + 3 * s_OffsetFromControl);
            m_VersionText.Name = "m_VersionText";
            m_VersionText.Size = new System.Drawing.Size(m_PreviewPanel.Width - 140 - s_OffsetFromControl, s_CtrlHeight);
            m_VersionText.TabStop = false;
            
            // 
            // m_GroupPreview
            // 
            resources.ApplyResources(m_GroupPreview, "m_GroupPreview");
            m_GroupPreview.Location = new System.Drawing.Point(s_OffsetFromEdge + s_OffsetFromControl + s_DropDownCtrlHeight, s_OffsetFromEdge);
            m_GroupPreview.Name = "m_GroupPreview";
            m_GroupPreview.Size = new System.Drawing.Size(s_DropDownCtrlWidth - 2 * s_OffsetFromEdge - s_DropDownCtrlHeight - s_OffsetFromControl, s_DropDownCtrlHeight - 2 * s_OffsetFromEdge - s_ButtonPanelHeight);
            m_GroupPreview.Controls.AddRange(new System.Windows.Forms.Control[] 
            {   m_PreviewPanel,
                m_VersionLabel,
                m_VersionText
            });

            // Device tree
            // 
            // m_DeviceTree
            // 
            resources.ApplyResources(m_DeviceTree, "m_DeviceTree");
            m_DeviceTree.Location = new System.Drawing.Point(1, 1);
            m_DeviceTree.Name = "m_DeviceTree";
            m_DeviceTree.Size = new System.Drawing.Size(s_DropDownCtrlHeight - 2, s_DropDownCtrlHeight - 2 * s_OffsetFromEdge - s_ButtonPanelHeight - 2);
            m_DeviceTree.DisplayContextMenu = false;
            m_DeviceTree.MouseDoubleClick += new MouseEventHandler(DeviceTree_MouseDoubleClick);

            // 
            // m_DeviceTreeGroup
            // 
            resources.ApplyResources(m_DeviceTreeGroup, "m_DeviceTreeGroup");
            m_DeviceTreeGroup.Location = new System.Drawing.Point(s_OffsetFromEdge, s_OffsetFromEdge);
            m_DeviceTreeGroup.Name = "m_DeviceTreeGroup";
            m_DeviceTreeGroup.Size = new System.Drawing.Size(s_DropDownCtrlHeight, s_DropDownCtrlHeight - 2 * s_OffsetFromEdge - s_ButtonPanelHeight);
            m_DeviceTreeGroup.Controls.Add(m_DeviceTree);

            // 
            // $this
            // 
            resources.ApplyResources(this, "$this");
            this.Size = new System.Drawing.Size(s_DropDownCtrlWidth, s_DropDownCtrlHeight);
            this.Controls.AddRange(new System.Windows.Forms.Control[]
            {
                m_DeviceTreeGroup,
                m_GroupPreview,
                m_ButtonPanel
            });
            m_GroupPreview.ResumeLayout(false);
            m_DeviceTreeGroup.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion


        /// <summary>
        /// Sets up the device tree to display all device types.
        /// </summary>
        /// <param name="value">The currently assigned device type name.</param>
        private void InitializeDeviceTree(string value)
        {
            // Indicate, that we are busy
            System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.WaitCursor;
            // The finally restores the default cursor even if loading the catalog throws.
            try
            {
                // Init device tree
                IHwcnMetaService devMetaService = Context.PeWorkingContext.DlcManager.Load("Siemens.Welrator.HwConfiguration.Basics.Meta.HwcnMetaService") as IHwcnMetaService;
                if (devMetaService != null)
                {
                    // Retrieve the rood nodes for HMI and PC panels
                    TreeNode selectedNode = null;
                    // Roots named "HMI" get the full category hierarchy; any other root gets only
                    // the flattened list of PC runtimes.
                    foreach (ICatalogTreeEntryInfo hwMetaItem in devMetaService.GetFilteredCatalogRoots(new string[] { "HMI" }))
                    {
                        // The same selectedNode is passed to every root, so the first matching
                        // leaf found anywhere in the tree wins.
                        TreeNode parentNode = new TreeNode(hwMetaItem.CatEntryName, TreeView.NodeType.Root); 

                        // Retrieve the sub nodes and add them to the tree if not empty
                        if (hwMetaItem.CatEntryName.ToString() == "HMI")
                        {
                            CreateChildrenNodesForPanelDevices(hwMetaItem, parentNode, value, ref selectedNode);
                        }
                        else
                        {
                            CreateChildrenNodesForPcDevices(hwMetaItem, parentNode, value, ref selectedNode);
                        }

                        // Roots with no device leaves under them are left out of the tree.
                        if (parentNode.Nodes.Count > 0)
                        {
                            m_DeviceTree.Nodes.Add(parentNode);
                        }
                    }

                    if (selectedNode != null)
                    {
                        // Set before the SelectionChanged handler is attached, so this does not
                        // trigger a preview; the explicit DisplayDevicePreview call below shows it
                        // once instead.
                        m_DeviceTree.SelectedNode = selectedNode;
                    }

                    // register event handler after tree is initialized
                    m_DeviceTree.SelectionChanged += new System.EventHandler<System.EventArgs>(DeviceTree_SelectionChanged);
                    // Also sets the initial enabled state of the OK button: enabled only if a
                    // device leaf was preselected.
                    DisplayDevicePreview();
                }
            }
            finally
            {
                System.Windows.Forms.Cursor.Current = System.Windows.Forms.Cursors.Default;
            }
        }

        /// <summary>
        /// Recursively creates the subcategory nodes for the "HMI" meta data entry.
        /// </summary>
        /// <param name="parentEntry">the parent meta data entry</param>
        /// <param name="parentNode">the parent tree node</param>
        /// <param name="value">The currently assigned device type name.</param>
        /// <param name="selectedNode">The node of the currently assigned device type.</param>
        private void CreateChildrenNodesForPanelDevices(ICatalogTreeEntryInfo parentEntry, TreeNode parentNode, string value, ref TreeNode selectedNode)
        {
            // An entry with a ConfigObjectType is treated as a device leaf; any other entry
            // becomes a category node filled by recursion.
            foreach (ICatalogTreeEntryInfo childEntry in parentEntry.ChildEntries)
            {
                // Create node for type if we have found a leaf
                if (childEntry != null && childEntry.ConfigObjectType != null)
                {
                    TreeNode typeNode = new TreeNode(childEntry.CatEntryName, TreeView.NodeType.Node);
                    // The tag carries the type info and firmware version that DisplayDevicePreview
                    // and AssignValue read back later.
                    typeNode.Tag = new TreeNodeData(childEntry.ConfigObjectType, childEntry.FWVersion);
                    parentNode.Nodes.Add(typeNode);

                    // Find currently selected tree node
                    if (selectedNode == null)
                    {
                        // Looked up only while no match has been found, so GetDeviceProxyName
                        // stops being called once the preselected node is known.
                        string deviceProxyName = GetDeviceProxyName(childEntry.ConfigObjectType);
                        if (value == deviceProxyName)
                        {
                            selectedNode = typeNode;
                        }
                    }
                }
                // Create node for category if this is not a leaf
                else
                {
                    TreeNode categoryNode = new TreeNode(childEntry.CatEntryName, TreeView.NodeType.Root);
                    CreateChildrenNodesForPanelDevices(childEntry, categoryNode, value, ref selectedNode);

                    // A category is attached only after its subtree is built and found non-empty,
                    // so empty subcategories are pruned at every depth.
                    if (categoryNode.Nodes.Count > 0)
                    {
                        parentNode.Nodes.Add(categoryNode);
                    }
                }
            }
        }

        /// <summary>
        /// Recursively creates the subcategory nodes for the "PC" meta data entry.
        /// </summary>
        /// <param name="parentEntry">the parent meta data entry</param>
        /// <param name="parentNode">the parent tree node</param>
        /// <param name="value">The currently assigned device type name.</param>
        /// <param name="selectedNode">The node of the currently assigned device type.</param>
        private void CreateChildrenNodesForPcDevices(ICatalogTreeEntryInfo parentEntry, TreeNode parentNode, string value, ref TreeNode selectedNode)
        {
            // Unlike the panel branch, levels that do not match create no node: their children are
            // searched and added directly to parentNode, so matching runtimes appear right under
            // the root however deep they sit in the catalog.
            foreach (ICatalogTreeEntryInfo childEntry in parentEntry.ChildEntries)
            {
                // Only configurable "WinCC RT" entries are shown here.
                if (childEntry != null && childEntry.ConfigObjectType != null && childEntry.CatEntryName != null && m_PcRuntimes.Contains(childEntry.CatEntryName.ToString()))
                {
                    TreeNode typeNode = new TreeNode(childEntry.CatEntryName, TreeView.NodeType.Node);
                    typeNode.Tag = new TreeNodeData(childEntry.ConfigObjectType, childEntry.FWVersion);
                    parentNode.Nodes.Add(typeNode);

                    // Find currently selected tree node
                    if (selectedNode == null)
                    {
                        string deviceProxyName = GetDeviceProxyName(childEntry.ConfigObjectType);
                        if (value == deviceProxyName)
                        {
                            selectedNode = typeNode;
                        }
                    }
                }
                else
                {
                    // Skip this hierarchy level
                    CreateChildrenNodesForPcDevices(childEntry, parentNode, value, ref selectedNode);
                }
            }
        }

        /// <summary>
        /// Retrieves the name of the import HW Object for the device
        /// </summary>
        /// <param name="objectTypeInfo">Meta data of the device</param>
        /// <returns>the import HW Object name or null if device cannot be created</returns>
        private string GetDeviceProxyName(IConfigObjectTypeInfo objectTypeInfo)
        {
            // Check whether we have a device
            ITypeAttributeInfo attr = objectTypeInfo.GetTypeAttribute("DeviceProxy");
            // The device's own "DeviceProxy" attribute takes precedence over the child lookup
            // below.
            if (attr != null)
            {
                return attr.Value;
            }

            // If not try to retrieve the type attribute of the child device type (PackID is a container)
            foreach (IComponentRelationInfo relation in objectTypeInfo.ComponentRelations)
            {
                // Fallback for container types: returns the "DeviceTypeProxy" attribute of the
                // first child-related type that has one, in enumeration order.
                if (ComponentRelationType.Child == relation.Type)
                {
                    foreach (IRelatedConfigObjectTypeInfo relatedObjects in relation.RelatedConfigObjectTypes)
                    {
                        if (relatedObjects.RelatedConfigObjectType != null)
                        {
                            attr = relatedObjects.RelatedConfigObjectType.GetTypeAttribute("DeviceTypeProxy");
                            if(attr != null) 
                                return attr.Value;
                        }
                    }
                }
            }
            // Null when neither attribute exists; AssignValue then leaves Value unchanged.
            return null;
        }

        /// <summary>
        /// Displays a small preview of the selected device.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void DevicePreview_Paint(object sender, PaintEventArgs e)
        {
            using (Brush backBrush = new SolidBrush(Colors.DialogLight))
            {
                // The background is filled on every paint, so the previous image is erased when
                // m_PreviewImage is null.
                e.Graphics.FillRectangle(backBrush, m_PreviewPanel.ClientRectangle);

                if (m_PreviewImage != null)
                {
                    // The thumbnail fits within 150x100; for the 218x130 panel a 150x100 thumbnail
                    // is drawn at (34, 15), centered.
                    Image thumbnailImage = ImageUtils.GetThumbnailBitmap(m_PreviewImage, new Size(150, 100));
                    int xPos = (m_PreviewPanel.Width - thumbnailImage.Width) / 2;
                    int yPos = (m_PreviewPanel.Height - thumbnailImage.Height) / 2;
                    e.Graphics.DrawImage(thumbnailImage, xPos, yPos, thumbnailImage.Width, thumbnailImage.Height);
                }
            }
        }

        /// <summary>
        /// Handler for cancel button click
        /// </summary>
        private void ButtonCancel_Click(object sender, System.EventArgs e)
        {
            // Closes without assigning, so Value stays as it was.
            this.CloseDropDown();
        }

        /// <summary>
        /// Handler for OK button click
        /// </summary>
        private void ButtonOk_Click(object sender, System.EventArgs e)
        {
            if (m_DeviceTree.SelectedNode != null)
            {
                // A category node carries no TreeNodeData tag, so AssignValue does nothing for it,
                // but the drop-down still closes.
                AssignValue(m_DeviceTree.SelectedNode);
                CloseDropDown();
            }
        }

        /// <summary>
        /// Handler for the mouse double click
        /// </summary>
        private void DeviceTree_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Only device leaves are accepted; a double-click on a category node leaves the
            // drop-down open.
            if (m_DeviceTree.SelectedNode != null && m_DeviceTree.SelectedNode.Type == TreeView.NodeType.Node)
            {
                AssignValue(m_DeviceTree.SelectedNode);
                CloseDropDown();
            }
        }

        /// <summary>
        /// Handler for the device selection change
        /// </summary>
        private void DeviceTree_SelectionChanged(object sender, EventArgs e)
        {
            DisplayDevicePreview();
        }

        /// <summary>
        /// Propagates the new device type.
        /// </summary>
        private void AssignValue(TreeNode node)
        {
            TreeNodeData data = node.Tag as TreeNodeData;
            if (data != null && data.ObjectTypeInfo != null)
            {
                // The proxy name is stored as Value, the same form Start compares against when
                // preselecting a node.
                string deviceProxyName = GetDeviceProxyName(data.ObjectTypeInfo);
                if (!string.IsNullOrEmpty(deviceProxyName))
                {
                    System.Type deviceType = DeviceTypeService.GetDeviceTypeFromTypeName(deviceProxyName);
                    // Value changes and the event is raised only when the device type service can
                    // resolve the name to a type; otherwise nothing happens.
                    if (deviceType != null)
                    {
                        this.Value = deviceProxyName;
                        this.RaiseValueChangedEvent(this, new EventArgs());
                    }
                }
            }
        }

        /// <summary>
        /// Displays the preview for the currently selected device.
        /// </summary>
        private void DisplayDevicePreview()
        {
            // Holds the image being replaced so it is disposed only after m_PreviewImage points to
            // the new one.
            Image lastImage = null;
            TreeNode selectedNode = m_DeviceTree.SelectedNode;
            if (selectedNode != null && selectedNode.Type == TreeView.NodeType.Node)
            {
                TreeNodeData data = selectedNode.Tag as TreeNodeData;
                if (data != null && data.ObjectTypeInfo != null)
                {
                    lastImage = m_PreviewImage;
                    // A provider result that is not an Image yields null, and the paint handler
                    // then draws only the background.
                    m_PreviewImage = ImageProvider.GetConfigObjectImage(data.ObjectTypeInfo, "Preview") as Image;
                    m_VersionText.Text = data.Version;
                }
                // Enabled for any leaf node, even when its tag data is missing and the preview and
                // version text were left unchanged.
                m_OkButton.Enabled = true;
            }
            else
            {
                // With no leaf selected, the preview and version text are cleared and OK is
                // disabled.
                lastImage = m_PreviewImage;
                m_PreviewImage = null;
                
                m_VersionText.Text = null;
                m_OkButton.Enabled = false;
            }

            if (lastImage != null)
            {
                lastImage.Dispose();
            }
            // Forces DevicePreview_Paint to run again with the new image.
            m_PreviewPanel.Invalidate();
        }



        /// <summary>
        /// Private class storing all information required for each device node.
        /// </summary>
        private class TreeNodeData
        {
            /// <summary>
            /// Immutable pair set once by the constructor and stored as the Tag of each device leaf
            /// node.
            /// </summary>
            private IConfigObjectTypeInfo m_ObjectTypeInfo;
            private string m_Version;

            public TreeNodeData(IConfigObjectTypeInfo objectTypeInfo, string version)
            {
                m_ObjectTypeInfo = objectTypeInfo;
                m_Version = version;
            }

            public IConfigObjectTypeInfo ObjectTypeInfo
            {
                get { return m_ObjectTypeInfo; }
            }

            public string Version
            {
                get { return m_Version; }
            }
        }
    }
}
