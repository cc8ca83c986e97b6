/*
 * Lets the user pick an HMI device type from the hardware catalog in a drop-down. Start builds a
 * tree from the catalog, keeping only branches that reach entries whose config object type is HMI
 * application data. It preselects the entry whose "DeviceTypeProxy" attribute equals the full name
 * of the current Type value, then shows that entry's preview image and firmware version. Selecting
 * a group moves the selection to its first entry. OK or a double-click resolves the entry's proxy
 * name into a Type through the device type service, stores it as Value and closes the drop-down.
 * The control owns the preview image and disposes it when it is replaced and on disposal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using Siemens.Automation.Basics.Webserver;
using Siemens.Automation.UI.Controls;

using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;

using Siemens.Welrator.HwConfiguration.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Welrator.HwConfiguration.Application.UserInterface.Basics.Common.ImageProvider;
using Siemens.Welrator.HwConfiguration.Hmi.Model;
using Siemens.Welrator.Hmi.Utah.Device;
using System.ComponentModel;

using GroupBox = Siemens.Automation.UI.Controls.GroupBox;
using Panel = Siemens.Automation.UI.Controls.Panel;
using TreeView = Siemens.Automation.UI.Controls.TreeView;
using TreeNode = Siemens.Automation.UI.Controls.TreeNode;
using TextBox = Siemens.Automation.UI.Controls.TextBox;
using Label = Siemens.Automation.UI.Controls.Label;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    public class DeviceTypeSelectionControl : TemplateUIEditorControl
    {
        private GroupBox gbPreview;
        private Panel plPreview;
        private TreeView tvDeviceType;
        private TextBox tbVersion;
        private Label lbVersion;
        private GroupBox gbDeviceType;
        private IconicButton btOk;
        private IconicButton btCancel;
        private Panel plButtons;

        /// <summary>
        /// The current preview, owned by this control: DisplayDevicePreview replaces it and
        /// disposes the old one, and plPreview_Paint draws it.
        /// </summary>
        private Image previewImage;

        private IImageProvider imageProvider;
        /// <summary>
        /// Loaded through the DLC manager on first use and cached. If loading gives null, the next
        /// access tries again because the field stays null.
        /// </summary>
        private IImageProvider ImageProvider
        {
            get
            {
                if (imageProvider == null)
                {
                    imageProvider = Context.PeWorkingContext.DlcManager.Load("Siemens.Welrator.HwConfiguration.Application.UserInterface.Basics.Common.ImageProvider.ImageProvider") as IImageProvider;
                }
                return imageProvider;
            }
        }

        private IDeviceTypeService deviceTypeService;
        /// <summary>
        /// Fetched from Context on first use and cached. Only AssignValue uses it, so it is first
        /// requested when the user commits a selection.
        /// </summary>
        private IDeviceTypeService DeviceTypeService
        {
            get
            {
                if (deviceTypeService == null)
                {
                    deviceTypeService = ((IServiceProvider)Context).GetService(typeof(IDeviceTypeService)) as IDeviceTypeService;
                }
                return deviceTypeService;
            }
        }

        public DeviceTypeSelectionControl()
        {
            InitializeComponent();
        }

        public override void Start(ITypeDescriptorContext typeContext, IContext context, object value)
        {
            // InitializeDeviceTree reads the Context property, not the context argument. A value
            // that is not a Type becomes null, and then no node is preselected.
            base.Start(typeContext, context, value);

            InitializeDeviceTree(context, value as Type);
        }

        protected override void Dispose(bool disposing)
        {
            // Only the preview image is released here. The child controls are left to the base
            // class.
            if (disposing && previewImage != null)
            {
                previewImage.Dispose();
                previewImage = null;
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DeviceTypeSelectionControl));
            this.gbPreview = new Siemens.Automation.UI.Controls.GroupBox();
            this.plPreview = new Siemens.Automation.UI.Controls.Panel();
            this.lbVersion = new Siemens.Automation.UI.Controls.Label();
            this.tbVersion = new Siemens.Automation.UI.Controls.TextBox();
            this.tvDeviceType = new Siemens.Automation.UI.Controls.TreeView();
            this.gbDeviceType = new Siemens.Automation.UI.Controls.GroupBox();
            this.btOk = new Siemens.Automation.UI.Controls.IconicButton();
            this.btCancel = new Siemens.Automation.UI.Controls.IconicButton();
            this.plButtons = new Siemens.Automation.UI.Controls.Panel();
            this.gbPreview.SuspendLayout();
            this.gbDeviceType.SuspendLayout();
            this.SuspendLayout();
            // 
            // btOk
            // 
            resources.ApplyResources(this.btOk, "btOk");
            this.btOk.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btOk.Size = new System.Drawing.Size(20, 20);
            this.btOk.Location = new System.Drawing.Point(502, 6);
            this.btOk.Images(((System.Drawing.Icon)(resources.GetObject("ICO_PE_ButtonOK"))).ToBitmap());
            this.btOk.Click += new System.EventHandler(this.btOk_Click);
            // 
            // btCancel
            // 
            resources.ApplyResources(this.btCancel, "btCancel");
            this.btCancel.AccessibleRole = System.Windows.Forms.AccessibleRole.PushButton;
            this.btCancel.Size = new System.Drawing.Size(20, 20);
            this.btCancel.Location = new System.Drawing.Point(528, 6);
            this.btCancel.Images(((System.Drawing.Icon)(resources.GetObject("ICO_PE_ButtonCancel"))).ToBitmap());
            this.btCancel.Click += new System.EventHandler(this.btCancel_Click);
            // 
            // plButtons
            // 
            resources.ApplyResources(this.plButtons, "plButtons");
            this.plButtons.Name = "plButtons";
            this.plButtons.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.plButtons.Height = 32;
            this.plButtons.Controls.AddRange(new System.Windows.Forms.Control[] { this.btOk, this.btCancel });
            this.plButtons.BackColor = Siemens.Welrator.Hmi.Utah.Common.UI.Theme.Colors.DialogDark;
            // 
            // gbPreview
            // 
            resources.ApplyResources(this.gbPreview, "gbPreview");
            this.gbPreview.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this.gbPreview.Location = new System.Drawing.Point(5, 5);
            this.gbPreview.Name = "gbPreview";
            this.gbPreview.Size = new System.Drawing.Size(210, 275);
            this.gbPreview.Controls.Add(this.plPreview);
            // 
            // plPreview
            // 
            resources.ApplyResources(this.plPreview, "plPreview");
            this.plPreview.AccessibleRole = System.Windows.Forms.AccessibleRole.Graphic;
            this.plPreview.BackColor = System.Drawing.Color.Transparent;
            this.plPreview.Location = new System.Drawing.Point(10, 25);
            this.plPreview.Name = "plPreview";
            this.plPreview.Size = new System.Drawing.Size(190, 130);
            this.plPreview.Paint += new System.Windows.Forms.PaintEventHandler(this.plPreview_Paint);
            // 
            // lbVersion
            // 
            resources.ApplyResources(this.lbVersion, "lbVersion");
            this.lbVersion.AccessibleRole = System.Windows.Forms.AccessibleRole.StaticText;
            this.lbVersion.Location = new System.Drawing.Point(10, 245);
            this.lbVersion.Name = "lbVersion";
            this.lbVersion.Size = new System.Drawing.Size(170, 20);
            this.lbVersion.TextAlign = ContentAlignment.MiddleRight;
            // 
            // tbVersion
            // 
            resources.ApplyResources(this.tbVersion, "cbVersion");
            this.tbVersion.AccessibleRole = System.Windows.Forms.AccessibleRole.Text;
            this.tbVersion.ReadOnly = true;
            this.tbVersion.Location = new System.Drawing.Point(185, 245);
            this.tbVersion.Name = "tbVersion";
            this.tbVersion.Size = new System.Drawing.Size(140, 21);
            // 
            // tvDeviceType
            // 
            resources.ApplyResources(this.tvDeviceType, "tvDeviceType");
            this.tvDeviceType.Location = new System.Drawing.Point(10, 5);
            this.tvDeviceType.Name = "tvDeviceType";
            this.tvDeviceType.Size = new System.Drawing.Size(315, 230);
            this.tvDeviceType.DisplayContextMenu = false;
            this.tvDeviceType.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.tvDeviceType_MouseDoubleClick);
            // 
            // gbDeviceType
            // 
            resources.ApplyResources(this.gbDeviceType, "gbDeviceType");
            this.gbDeviceType.Location = new System.Drawing.Point(220, 5);
            this.gbDeviceType.Name = "gbDeviceType";
            this.gbDeviceType.Size = new System.Drawing.Size(335, 275);
            this.gbDeviceType.Controls.AddRange(new System.Windows.Forms.Control[] { this.tvDeviceType, this.tbVersion, this.lbVersion });
            // 
            // DeviceTypeSelectionControl
            // 
            resources.ApplyResources(this, "$this");
            this.AccessibleRole = System.Windows.Forms.AccessibleRole.Dialog;
            this.Location = new System.Drawing.Point(0, 0);
            this.Size = new System.Drawing.Size(560, 317);
            this.Controls.AddRange(new System.Windows.Forms.Control[] { this.gbDeviceType, this.gbPreview, this.plButtons });
            this.gbPreview.ResumeLayout(false);
            this.gbDeviceType.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private void InitializeDeviceTree(IContext context, Type value)
        {
            Cursor.Current = Cursors.WaitCursor;

            IHwcnMetaService metaService = Context.PeWorkingContext.DlcManager.Load("Siemens.Welrator.HwConfiguration.Basics.Meta.HwcnMetaService") as IHwcnMetaService;
            // If the meta service cannot be loaded, the tree stays empty, no handler is attached
            // and no preview is shown.
            if (metaService != null)
            {
                TreeNode selectedNode = null;
                TreeNode treeNode;
                foreach (ICatalogTreeEntryInfo rootInfo in metaService.CatalogRoots)
                {
                    // A root node is added only when it ends up with children, so empty catalog
                    // branches never appear.
                    treeNode = new TreeNode(rootInfo.CatEntryName, TreeView.NodeType.Group);
                    BuildChildrenNodes(rootInfo, treeNode, value, ref selectedNode);
                    if (treeNode.Nodes.Count > 0)
                    {
                        tvDeviceType.Nodes.Add(treeNode);
                    }
                }
                // The SelectionChanged handler is attached after the preselection. Setting
                // SelectedNode here therefore does not go through ModifySelection, and the preview
                // is drawn explicitly instead.
                tvDeviceType.SelectedNode = selectedNode;
                tvDeviceType.SelectionChanged += new EventHandler<EventArgs>(tvDeviceType_AfterSelect);

                DisplayDevicePreview();
            }

            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Recursively copies catalog children under parentNode. HMI entries become Entry nodes
        /// tagged with their type info and firmware version. Other entries become groups, are
        /// recursed into and are kept only when they have children. selectedNode is passed by ref,
        /// so the first match in the whole walk wins.
        /// </summary>
        private void BuildChildrenNodes(ICatalogTreeEntryInfo parentEntry, TreeNode parentNode, Type value, ref TreeNode selectedNode)
        {
            TreeNode treeNode;
            foreach (ICatalogTreeEntryInfo entry in parentEntry.ChildEntries)
            {
                if (entry != null && entry.ConfigObjectType != null && IsHmi(entry))
                {
                    treeNode = new TreeNode(entry.CatEntryName, TreeView.NodeType.Entry);
                    treeNode.Tag = new TreeNodeData(entry.ConfigObjectType, entry.FWVersion);
                    parentNode.Nodes.Add(treeNode);

                    if (selectedNode == null)
                    {
                        ITypeAttributeInfo attr  = entry.ConfigObjectType.GetTypeAttribute("DeviceTypeProxy");
                        // The attribute string is compared with the full type name.
                        // ImageUtils.EmptyType never counts as a match.
                        if (attr != null && value != null && value != ImageUtils.EmptyType && attr.Value == value.FullName)
                        {
                            selectedNode = treeNode;
                        }
                    }
                }
                else
                {
                    TreeNode child = new TreeNode(entry.CatEntryName, TreeView.NodeType.Group);
                    BuildChildrenNodes(entry, child, value, ref selectedNode);
                    // A group whose first child's text starts with "WinCC" collapses into one
                    // Entry node with the group's name and the first child's tag, and its other
                    // children are dropped. For example, group "X" holding "WinCC A" and "WinCC B"
                    // becomes a single entry "X" carrying the data of "WinCC A".
                    if (child.Nodes.Count > 0 && child.Nodes[0].Text.StartsWith("WinCC"))
                    {
                        TreeNode typeNode = new TreeNode(entry.CatEntryName, TreeView.NodeType.Entry);
                        typeNode.Tag = child.Nodes[0].Tag;
                        parentNode.Nodes.Add(typeNode);
                        // The collapsed child is never added to the tree, so the preselection is
                        // moved to its replacement node.
                        if (selectedNode == child.Nodes[0])
                        {
                            selectedNode = typeNode;
                        }
                    }
                    else if (child.Nodes.Count > 0)
                    {
                        parentNode.Nodes.Add(child);
                    }
                }
            }
        }

        private void plPreview_Paint(object sender, PaintEventArgs e)
        {
            using (Brush brush = new SolidBrush(Siemens.Welrator.Hmi.Utah.Common.UI.Theme.Colors.DialogLight))
            {
                e.Graphics.FillRectangle(brush, plPreview.ClientRectangle);
            }

            if (previewImage != null)
            {
                // The thumbnail fits within 130x100 and is centred in the 190x130 panel. A 130x100
                // thumbnail is drawn at (30, 15).
                Image image = ImageUtils.GetThumbnailBitmap(previewImage, new Size(130, 100));
                int x = (plPreview.Width - image.Width) / 2;
                int y = (plPreview.Height - image.Height) / 2;
                e.Graphics.DrawImage(image, x, y, image.Width, image.Height);
            }
        }

        private void btCancel_Click(object sender, EventArgs e)
        {
            CloseDropDown();
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            // With nothing selected, OK does nothing and the drop-down stays open.
            if (tvDeviceType.SelectedNode != null)
            {
                AssignValue(tvDeviceType.SelectedNode);
                CloseDropDown();
            }
        }

        private void tvDeviceType_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            TreeNode node = tvDeviceType.GetNodeAt(e.Location);
            // A double-click commits only when it lands on the node that is already selected. A
            // click on another node or on empty space is ignored.
            if (tvDeviceType.SelectedNode != null && tvDeviceType.SelectedNode == node)
            {
                AssignValue(node);
                CloseDropDown();
            }
        }

        /// <summary>
        /// Value changes only when the node's tag has type info with a "DeviceTypeProxy" attribute
        /// and the service resolves that name to a Type. Group nodes carry no tag and never assign.
        /// Callers close the drop-down either way.
        /// </summary>
        private void AssignValue(TreeNode node)
        {
            TreeNodeData tag = node.Tag as TreeNodeData;
            if (tag != null && tag.ObjectTypeInfo != null)
            {
                ITypeAttributeInfo attr = tag.ObjectTypeInfo.GetTypeAttribute("DeviceTypeProxy");
                if (attr != null)    
                {
                    Type value = DeviceTypeService.GetDeviceTypeFromTypeName(attr.Value);
                    if (value != null)
                    {
                        this.Value = value;
                    }
                }
            }
        }

        /// <summary>
        /// The pair of type info and firmware version stored in the Tag of Entry nodes.
        /// </summary>
        private class TreeNodeData
        {
            private IConfigObjectTypeInfo objectTypeInfo;
            private string version;

            public TreeNodeData(IConfigObjectTypeInfo objectTypeInfo, string version)
            {
                this.objectTypeInfo = objectTypeInfo;
                this.version = version;
            }

            public IConfigObjectTypeInfo ObjectTypeInfo
            {
                get { return objectTypeInfo; }
            }

            public string Version
            {
                get { return version; }
            }
        }

        private void tvDeviceType_AfterSelect(object sender, EventArgs e)
        {
            ModifySelection(tvDeviceType.SelectedNode);
            DisplayDevicePreview();
        }

        /// <summary>
        /// Follows first children down until it reaches an Entry node. Nodes[0] always exists,
        /// because BuildChildrenNodes and InitializeDeviceTree add groups only when they have
        /// children.
        /// </summary>
        private void ModifySelection(TreeNode node)
        {
            if (node != null)
            {
                if (node.Type == TreeView.NodeType.Entry)
                {
                    tvDeviceType.SelectedNode = node;
                }
                else
                {
                    ModifySelection(node.Nodes[0]); // only first node should be relevant
                }
            }
        }

        private bool IsHmi(ICatalogTreeEntryInfo catalogInfo)
        {
            // True when the entry's object type string equals HmiApplicationData's full name.
            return HmiApplicationData.FullName == catalogInfo.ConfigObjectType.ObjectType;
        }

        private void DisplayDevicePreview()
        {
            TreeNode node = tvDeviceType.SelectedNode;

            if (node != null && node.Type == TreeView.NodeType.Entry)
            {
                // The old image is disposed only after the field points to the new one, so the
                // panel is never left referring to a disposed image.
                Image oldPreviewImage = null;
                TreeNodeData data = node.Tag as TreeNodeData;
                if (data != null)
                {
                    if (data.ObjectTypeInfo != null)
                    {
                        oldPreviewImage = previewImage;
                        previewImage = ImageProvider.GetConfigObjectImage(data.ObjectTypeInfo, "Preview") as Image;
                        plPreview.Invalidate();
                    }
                    // The version is shown even when the entry has no type info and the preview is
                    // left unchanged.
                    tbVersion.Text = data.Version;
                }

                if (oldPreviewImage != null)
                {
                    oldPreviewImage.Dispose();
                }
            }
        }
    }
}
