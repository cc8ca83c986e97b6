/*
 * Lets the user pick an image as a property value. An object picker listing images sits in the
 * left pane of a split view, a preview of the chosen image sits in the right pane, and a button
 * strip runs along the bottom. Start turns the incoming value, which is either an object handle or
 * an image name, into the current selection. It builds the controls once and then syncs the picker
 * and preview. Picker events and buttons update that selection, write Value as an image handle and
 * then call CommitChange, which either closes the drop-down or raises the value-changed event.
 * Static fields keep the drop-down size and the splitter positions across instances, so the next
 * control opens with the last layout the user left.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Theming;
using Siemens.Automation.FrameApplication.ObjectPicker;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Services;
using Siemens.Welrator.Hmi.Utah.Common.UI;
using Siemens.Welrator.Hmi.Utah.Common.UI.Theme;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl;

using Button = Siemens.Automation.UI.Controls.Button;
using Panel = Siemens.Automation.UI.Controls.Panel;
using UserControl = Siemens.Automation.UI.Controls.UserControl;
using UITypeEditorLibrary = Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Editor control whose layout and commit behaviour depend on the ImageBrowserType fixed in the
    /// constructor; Start must run before any resize or event handling, because the child controls
    /// are created there.
    /// </summary>
    public class ImageBrowserControl : UITypeEditorLibrary.TemplateUIEditorControl
    {
        /// <summary>
        /// DropDown gives a fixed-size, resizable box with icon OK and Cancel buttons and a painted
        /// corner grip; InPlace docks to fill its parent, uses a 90 px text OK button and has no
        /// Cancel.
        /// </summary>
        public enum ImageBrowserType
        {
            DropDown,
            InPlace,
        }

        // --------------------------------------------------------------------------------------
        // Drop- Down approach:
        private static int s_DropDownCtrlWidth = 550;
        /// <summary>
        /// Static, so shared by all instances; OnResize overwrites it and the width in DropDown
        /// mode, and InitializeControls reads both when the next control is built.
        /// </summary>
        private static int s_DropDownCtrlHeight = 360;
        /// <summary>
        /// Last splitter position in DropDown mode, written by SplitContainer_SplitterMoved and
        /// clamped in InitializeControls when wider than the stored control width.
        /// </summary>
        private static int s_SplitterDistance_DropDown = 200;

        // In- Place approach:
        private static int s_SplitterDistance_InPlace = 300;
        /// <summary>
        /// Set once the child controls exist; OnResize checks it because m_ButtonPanel and
        /// m_ImagePanel are still null before that.
        /// </summary>
        private bool m_IsAlreadyInitialized;

        private readonly ImageBrowserType m_BrowserType;
        /// <summary>
        /// Current selection; null means no image, and the OK paths then write
        /// HmiObjectHandle.Empty.
        /// </summary>
        private HmiImage m_SelectedImage;
        private ImageHelperService m_ImageHelper;

        /// <summary>
        /// Declared as BaseButton because DropDown mode creates an IconicButton and InPlace mode
        /// creates a text Button.
        /// </summary>
        private BaseButton m_BtOk;
        private IconicButton m_BtCancel;
        /// <summary>
        /// Created only in the Engineering environment and null otherwise, which is why
        /// RegisterHelp tests it before use.
        /// </summary>
        private IconicButton m_BtDelete;
        private IconicButton m_BtAddImage;
        private IconicButton m_BtAddOleObject;
        private Panel m_ButtonPanel;

        private ObjectPickerControl m_ImagePicker;
        private SplittedContainer m_SplitContainer;
        private ImagePanel m_ImagePanel;

        private const int s_ButtonSize = 20;
        private const int s_OffsetFromEdge = 12;
        private const int s_OffsetFromControl = 6;
        private const int s_ButtonPanelHeight = 30;
        /// <summary>
        /// OnResize never lets the control become shorter than this many pixels.
        /// </summary>
        private const int s_MinCtrlHeight = 138;
        // --------------------------------------------------------------------------------------

        private ImageHelperService ImageHelper
        {
            get
            {
                // Resolved on first access; the `as` cast gives null when the service is absent or
                // of another class, and the lookup is then repeated on the next access.
                if (m_ImageHelper == null)
                {
                    m_ImageHelper = Context.GetService(typeof(IImageHelperService)) as ImageHelperService;
                }
                return m_ImageHelper;
            }
        }

        public ImageBrowserControl(ImageBrowserType browserType)
        {
            this.m_BrowserType = browserType;
        }

        /// <summary>
        /// Can run more than once on the same instance; if value is neither a handle nor a string,
        /// the selection from the previous call is kept.
        /// </summary>
        public override void Start(ITypeDescriptorContext typeContext, IContext context, object value)
        {
            base.Start(typeContext, context, value);

            if (value is HmiObjectHandle)
            {
                HmiObjectHandle handle = Value as HmiObjectHandle;
                // A null or empty handle, or one whose object is not an HmiImage, leaves no
                // selection.
                m_SelectedImage = HmiObjectHandle.IsNullOrEmpty(handle) ? null : handle.GetHmiBaseObject() as HmiImage;
            }
            else if (value is string)
            {
                // A string is treated as an image name and looked up through the image manager; a
                // non-image result gives null.
                m_SelectedImage = ImageHelper.ImageManager.GetHmiObject(value as string) as HmiImage;
            }

            if (!m_IsAlreadyInitialized)
            {
                // Initialize ObjectPicker:
                ImagePickerContext imgContext = new ImagePickerContext(context);
                // The picker is obtained with imgContext, whose DefaultParent is filled in right
                // after, so the picker's default folder is the image folder from GetDefaultParent,
                // or null when none is found.
                IObjectPicker picker = ObjectPickerManager.Instance().GetObjectPicker(imgContext, this.Context.PeWorkingContext);

                picker.SelectedValue = m_SelectedImage == null ? null : m_SelectedImage.CoreObject;
                imgContext.DefaultParent = GetDefaultParent();

                m_ImagePicker = new ObjectPickerControl(picker);
                m_ImagePicker.AccessibleDescription = "#AD.HMI:ImageObjectPicker;Control";
                m_ImagePicker.AccessibleName = "ObjectPicker_ImagePicker";
                m_ImagePicker.Name = "m_ImagePicker";
                m_ImagePicker.Dock = DockStyle.Fill;
                m_ImagePicker.Padding = new Padding(1);
                m_ImagePicker.ContentSelectionChanged += new ObjectPickerSelectionChangedEventHandler(ImagePicker_ContentSelectionChanged);
                m_ImagePicker.ContentDoubleClick += new ObjectPickerSelectionChangedEventHandler(ImagePicker_ContentDoubleClick);
                // Enter in the picker uses the double-click handler, so both gestures write Value
                // and commit.
                m_ImagePicker.ContentEnterKeyPressed += new ObjectPickerSelectionChangedEventHandler(ImagePicker_ContentDoubleClick);

                // Has to come after m_ImagePicker is created, because InitializeControls puts the
                // picker into the split container's left pane.
                InitializeControls();
                // Needs the buttons created by InitializeControls; Dispose undoes this with
                // RegisterHelp(false).
                RegisterHelp(true);
                m_IsAlreadyInitialized = true;
            }

            // Runs on every Start, so a reused control shows the new value's image as selected in
            // the list.
            RefreshObjectPicker(m_SelectedImage == null ? null : m_SelectedImage.CoreObject as IBrowsable);
            // The preview panel disposes whatever image it held before taking this one.
            m_ImagePanel.Image = m_SelectedImage == null ? null : m_SelectedImage.Image;
        }

        #region // Control methods

        /// <summary>
        /// Before initialisation only the base handling runs. After that, a height under
        /// s_MinCtrlHeight is set back to it, which raises a second resize that takes the else
        /// branch. For example, dragging to 100 px sets 138 px, and the nested call then
        /// invalidates both panels.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            if (!m_IsAlreadyInitialized)
            {
                base.OnResize(e);
                return;
            }

            if (this.Height < s_MinCtrlHeight)
            {
                this.Height = s_MinCtrlHeight;
            }
            else
            {
                base.OnResize(e);
                m_ButtonPanel.Invalidate();
                m_ImagePanel.Invalidate();
            }

            // Stores the final size in the statics, so the next drop-down opens with it.
            if (m_BrowserType == ImageBrowserType.DropDown)
            {
                s_DropDownCtrlHeight = Height;
                s_DropDownCtrlWidth = Width;
            }
        }

        /// <summary>
        /// Help is unregistered first while the buttons still exist; the picker handlers are
        /// detached and the picker is taken out of its pane before disposal, and disposing the
        /// preview panel also disposes its image.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                RegisterHelp(false);
                m_SelectedImage = null;
                m_ImageHelper = null;

                if (m_ImagePicker != null)
                {
                    m_ImagePicker.ContentSelectionChanged -= new ObjectPickerSelectionChangedEventHandler(ImagePicker_ContentSelectionChanged);
                    m_ImagePicker.ContentDoubleClick -= new ObjectPickerSelectionChangedEventHandler(ImagePicker_ContentDoubleClick);
                    m_ImagePicker.ContentEnterKeyPressed -= new ObjectPickerSelectionChangedEventHandler(ImagePicker_ContentDoubleClick);
                    m_SplitContainer.Panel1.Controls.Remove(m_ImagePicker);
                    m_ImagePicker.Dispose();
                    m_ImagePicker = null;
                }

                if (m_ImagePanel != null)
                {
                    m_ImagePanel.Dispose();
                }
            }
            base.Dispose(disposing);
        }

        #endregion

        #region // Private methods

        /// <summary>
        /// Value must already hold the result. In DropDown mode closing the drop-down completes the
        /// edit; in InPlace mode the value-changed event is raised instead. Cancel reaches this
        /// without touching Value.
        /// </summary>
        private void CommitChange()
        {
            if (this.m_BrowserType == ImageBrowserType.DropDown)
            {
                this.CloseDropDown();
            }
            else
            {
                this.RaiseValueChangedEvent(this, new EventArgs());
            }
        }

        /// <summary>
        /// Builds the layout in pixels from the static drop-down width. Left-hand buttons sit in
        /// slots 0, 1 and 2 from the left edge, and OK (plus Cancel in DropDown mode) sits at the
        /// right edge.
        /// </summary>
        private void InitializeControls()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ImageBrowserControl));
            this.m_BtOk = this.m_BrowserType == ImageBrowserType.DropDown ? (BaseButton)new IconicButton() : new Button();
            this.m_BtAddImage = new IconicButton();
            this.m_BtAddOleObject = new IconicButton();
            this.m_ButtonPanel = new Panel();
            this.m_SplitContainer = new SplittedContainer();
            this.m_ImagePanel = new ImagePanel();
            this.SuspendLayout();

            // 
            // m_ImagePanel
            // 
            resources.ApplyResources(this.m_ImagePanel, "m_ImagePanel");
            this.m_ImagePanel.Name = "m_ImagePanel";
            this.m_ImagePanel.Dock = DockStyle.Fill;
            this.m_ImagePanel.BackColor = ThemeManager.Instance.GetTheme().Color.GridBody;
            this.m_ImagePanel.ActiveWindowlessChild = null;
            this.m_ImagePanel.MouseDown += new MouseEventHandler(ImagePanel_ImageClicked);

            // 
            // m_SplitContainer
            // 
            resources.ApplyResources(this.m_ImagePanel, "m_SplitContainer");
            this.m_SplitContainer.Name = "m_SplitContainer";
            this.m_SplitContainer.Dock = DockStyle.Fill;
            this.m_SplitContainer.Size = new System.Drawing.Size(s_DropDownCtrlWidth, s_DropDownCtrlHeight);

            if (this.m_BrowserType == ImageBrowserType.DropDown)
            {
                this.m_SplitContainer.Padding = new Padding(s_OffsetFromEdge, s_OffsetFromEdge, s_OffsetFromEdge, s_OffsetFromControl);
                // A stored distance larger than the control width is replaced with half the width;
                // for example width 550 with a stored 600 gives 275.
                this.m_SplitContainer.SplitterDistance = s_SplitterDistance_DropDown > s_DropDownCtrlWidth ? s_DropDownCtrlWidth / 2 : s_SplitterDistance_DropDown;
            }
            else
            {
                this.m_SplitContainer.Padding = new Padding(s_OffsetFromControl, s_OffsetFromControl, s_OffsetFromControl, 0);
                this.m_SplitContainer.SplitterDistance = s_SplitterDistance_InPlace;
            }

            this.m_SplitContainer.BackColor = Colors.Dialog;
            this.m_SplitContainer.Panel1.BackColor = Colors.DialogDark;
            this.m_SplitContainer.Panel2.BackColor = Colors.DialogDark;
            this.m_SplitContainer.Panel2.Padding = new Padding(1);
            this.m_SplitContainer.SplitterMoved += new SplitterEventHandler(SplitContainer_SplitterMoved);
            this.m_SplitContainer.ActiveWindowlessChild = null;

            // Left pane holds the picker and right pane holds the preview.
            this.m_SplitContainer.Panel1.Controls.Add(this.m_ImagePicker);
            this.m_SplitContainer.Panel2.Controls.Add(this.m_ImagePanel);

            // 
            // m_ButtonPanel
            //
            resources.ApplyResources(this.m_ButtonPanel, "m_ButtonPanel");
            this.m_ButtonPanel.Name = "m_ButtonPanel";
            this.m_ButtonPanel.Dock = DockStyle.Bottom;

            if (this.m_BrowserType == ImageBrowserType.DropDown)
            {
                this.m_ButtonPanel.BackColor = Colors.DialogDark;
                // Only the drop-down paints the resize grip in the button strip.
                this.m_ButtonPanel.Paint += new PaintEventHandler(ButtonPanel_Paint);
            }
            else
            {
                this.m_ButtonPanel.BackColor = Colors.Dialog;
            }

            // The strip starts at the drop-down width in both modes, and the x positions below are
            // computed from that width.
            this.m_ButtonPanel.Size = new System.Drawing.Size(s_DropDownCtrlWidth, s_ButtonPanelHeight);
            this.m_ButtonPanel.ActiveWindowlessChild = null;
            this.m_ButtonPanel.Controls.AddRange(new Control[] { this.m_BtAddImage, this.m_BtAddOleObject, this.m_BtOk });

            // 
            // m_BtOk
            //
            resources.ApplyResources(this.m_BtOk, "m_BtOk");
            this.m_BtOk.Name = "m_BtOk";
            // The right anchor keeps OK at the same distance from the right edge when the control
            // is resized.
            this.m_BtOk.Anchor = AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
            this.m_BtOk.Click += new EventHandler(ButtonOk_Click);

            switch (this.m_BrowserType)
            {
                case ImageBrowserType.DropDown:
                    // OK sits two buttons and a gap in from the right: 550 − 40 − 6 − 12 = 492.
                    // Cancel lands at 550 − 20 − 12 = 518, 6 px after OK ends at 512.
                    this.m_BtOk.Location = new System.Drawing.Point(s_DropDownCtrlWidth - (2 * s_ButtonSize) - s_OffsetFromControl - s_OffsetFromEdge, 5);
                    this.m_BtOk.Size = new System.Drawing.Size(s_ButtonSize, s_ButtonSize);
                    (this.m_BtOk as IconicButton).Images((resources.GetObject("ICO_PE_ButtonOK") as Icon).ToBitmap());
                    break;
                case ImageBrowserType.InPlace:
                    // A 90 px text button: 550 − 90 − 6 = 454.
                    this.m_BtOk.Location = new System.Drawing.Point(s_DropDownCtrlWidth - 90 - s_OffsetFromControl, 5);
                    this.m_BtOk.Size = new System.Drawing.Size(90, s_ButtonSize);
                    break;
            }

            if (this.m_BrowserType == ImageBrowserType.DropDown)
            {
                this.m_BtCancel = new Siemens.Automation.UI.Controls.IconicButton();
                resources.ApplyResources(this.m_BtCancel, "m_BtCancel");
                this.m_BtCancel.Anchor = AnchorStyles.Right | AnchorStyles.Top | AnchorStyles.Bottom;
                this.m_BtCancel.Images((resources.GetObject("ICO_PE_ButtonCancel") as Icon).ToBitmap());
                // Rightmost slot, 12 px from the edge.
                this.m_BtCancel.Location = new System.Drawing.Point(s_DropDownCtrlWidth - s_ButtonSize - s_OffsetFromEdge, 5);
                this.m_BtCancel.Name = "m_BtCancel";
                this.m_BtCancel.Size = new System.Drawing.Size(s_ButtonSize, s_ButtonSize);
                this.m_BtCancel.Click += new System.EventHandler(this.ButtonCancel_Click);
                this.m_ButtonPanel.Controls.Add(this.m_BtCancel);
            }

            // 
            // m_BtAddImage
            // 
            resources.ApplyResources(this.m_BtAddImage, "m_BtAddImage");
            this.m_BtAddImage.Images((resources.GetObject("ICO_HMI_GlbaTbCreateImageFromFile") as Icon).ToBitmap());
            // First slot, 12 px in for DropDown and 6 px in for InPlace.
            this.m_BtAddImage.Location = this.m_BrowserType == ImageBrowserType.DropDown ? new System.Drawing.Point(s_OffsetFromEdge, 5) : new System.Drawing.Point(s_OffsetFromControl, 5);
            this.m_BtAddImage.Name = "m_BtAddImage";
            this.m_BtAddImage.Size = new System.Drawing.Size(s_ButtonSize, s_ButtonSize);
            this.m_BtAddImage.Click += new System.EventHandler(this.ButtonAddImage_Click);

            // 
            // m_BtAddOleObject
            // 
            resources.ApplyResources(this.m_BtAddOleObject, "m_BtAddOleObject");
            this.m_BtAddOleObject.Images((resources.GetObject("ICO_HMI_GlbaTbCreateImageFromOLE") as Icon).ToBitmap());
            // Second slot, one button plus a gap further right: 20 + 12 + 6 = 38 for DropDown, 20
            // + 6 + 6 = 32 for InPlace.
            this.m_BtAddOleObject.Location = this.m_BrowserType == ImageBrowserType.DropDown ? new System.Drawing.Point(1 * s_ButtonSize + s_OffsetFromEdge + s_OffsetFromControl, 5) : new System.Drawing.Point(1 * s_ButtonSize + s_OffsetFromControl + s_OffsetFromControl, 5);
            this.m_BtAddOleObject.Name = "m_BtAddOleObject";
            this.m_BtAddOleObject.Size = new System.Drawing.Size(s_ButtonSize, s_ButtonSize);
            this.m_BtAddOleObject.Click += new System.EventHandler(this.ButtonAddOleObject_Click);

            // 
            // m_BtDelete
            // 
            if (this.Context.PeCoreContext.EnvironmentType == EnvironmentType.Engineering)
            {
                // The delete button exists only in the Engineering environment.
                this.m_BtDelete = new Siemens.Automation.UI.Controls.IconicButton();
                resources.ApplyResources(this.m_BtDelete, "m_BtDelete");
                this.m_BtDelete.Images((resources.GetObject("ICO_PE_TbDelete") as Icon).ToBitmap());
                // Third slot: 40 + 12 + 12 = 64 for DropDown, 40 + 18 = 58 for InPlace.
                this.m_BtDelete.Location = this.m_BrowserType == ImageBrowserType.DropDown ? new System.Drawing.Point(2 * s_ButtonSize + s_OffsetFromEdge + 2 * s_OffsetFromControl, 5) : new System.Drawing.Point(2 * s_ButtonSize + 3 * s_OffsetFromControl, 5);
                this.m_BtDelete.Name = "m_BtDelete";
                this.m_BtDelete.Size = new System.Drawing.Size(s_ButtonSize, s_ButtonSize);
                this.m_BtDelete.Click += new System.EventHandler(this.ButtonDelete_Click);
                this.m_ButtonPanel.Controls.Add(this.m_BtDelete);
            }

            // 
            // this
            //
            resources.ApplyResources(this, "$this");
            if (this.m_BrowserType == ImageBrowserType.DropDown)
            {
                this.BResizeSupported = true;
                // The drop-down takes the remembered static size, while InPlace docks to fill its
                // host.
                this.Size = new System.Drawing.Size(s_DropDownCtrlWidth, s_DropDownCtrlHeight);
            }
            else
            {
                this.Dock = DockStyle.Fill;
            }

            // WinForms docks the later child first, so the bottom button strip claims its 30 px
            // before the split container fills the rest.
            this.Controls.AddRange(new Control[] { this.m_SplitContainer, this.m_ButtonPanel });
            this.ResumeLayout(false);
        }


        /// <summary>
        /// A mouse press on the preview starts a copy/link drag of the selected image's handle
        /// through the "Edit.Copy" formatter. It does nothing when there is no selection, or when
        /// the formatter service or a drag formatter is missing.
        /// </summary>
        private void ImagePanel_ImageClicked(object sender, EventArgs e)
        {
            if (m_SelectedImage == null)
            {
                return;
            }

            IFormatterService formatterService = Context.GetService(typeof(IFormatterService)) as IFormatterService;
            if (formatterService != null)
            {
                IUtahFormatterDrag iDrag = formatterService.GetFormatter("Edit.Copy") as IUtahFormatterDrag;
                if (iDrag != null)
                {
                    iDrag.AddRootObject(m_SelectedImage.Handle);
                    iDrag.DoDragDrop(this, DragDropEffects.Copy | DragDropEffects.Link);
                }
            }
        }

        /// <summary>
        /// Draws a small black right triangle in the bottom-right corner as a resize grip. For a
        /// 550×30 strip the points are (548,28), (548,20) and (541,28).
        /// </summary>
        private void ButtonPanel_Paint(object sender, PaintEventArgs e)
        {
            Rectangle panelRect = m_ButtonPanel.ClientRectangle;
            Point[] corners = new Point[]
            {
                new Point(panelRect.Right - 2, panelRect.Bottom - 2),
                new Point(panelRect.Right - 2, panelRect.Bottom - 2 - 6 - 2),
                new Point(panelRect.Right - 2 - 6 - 1, panelRect.Bottom - 2)
            };
            e.Graphics.FillPolygon(Brushes.Black, corners);
        }

        /// <summary>
        /// e.X is stored per mode in the statics, so the next control of the same mode restores
        /// this split.
        /// </summary>
        private void SplitContainer_SplitterMoved(object sender, SplitterEventArgs e)
        {
            if (this.m_BrowserType == ImageBrowserType.DropDown)
            {
                s_SplitterDistance_DropDown = e.X;
            }
            else
            {
                s_SplitterDistance_InPlace = e.X;
            }
        }

        /// <summary>
        /// A null selection is ignored and the old preview stays. A non-image selection clears the
        /// preview. The wait cursor covers reading and assigning the image and is reset in finally,
        /// even if that throws.
        /// </summary>
        void ImagePicker_ContentSelectionChanged(object sender, ObjectPickerSelectionEventArgs e)
        {
            if (e.ContentSelection == null)
            {
                return;
            }

            m_SelectedImage = HmiObjectConstants.GetHmiBaseObjectFromObject(e.ContentSelection) as HmiImage;
            if (m_SelectedImage != null)
            {
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    m_ImagePanel.Image = m_SelectedImage.Image;
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            else
            {
                m_ImagePanel.Image = null;
            }
        }

        /// <summary>
        /// Writes the current selection, or HmiObjectHandle.Empty when there is none, and then
        /// commits.
        /// </summary>
        void ImagePicker_ContentDoubleClick(object sender, ObjectPickerSelectionEventArgs e)
        {
            Value = m_SelectedImage == null ? HmiObjectHandle.Empty : m_SelectedImage.Handle;
            CommitChange();
        }

        /// <summary>
        /// Commits without changing Value, so the edited property keeps the value Start received.
        /// </summary>
        private void ButtonCancel_Click(object sender, EventArgs e)
        {
            CommitChange();
        }

        private void ButtonOk_Click(object sender, EventArgs e)
        {
            Value = m_SelectedImage == null ? HmiObjectHandle.Empty : m_SelectedImage.Handle;
            CommitChange();
        }

        /// <summary>
        /// On success the new OLE image is selected in the refreshed picker, becomes Value and is
        /// committed. A null result leaves the selection and Value as they were.
        /// </summary>
        private void ButtonAddOleObject_Click(object sender, EventArgs e)
        {
            HmiImage image = CreateHmiImage(ImageTypeEnum.OleObject);
            if (image != null)
            {
                RefreshObjectPicker(image.CoreObject as IBrowsable);
                Value = image.Handle;
                CommitChange();
            }
        }

        private void ButtonAddImage_Click(object sender, EventArgs e)
        {
            // The ExcludeFromClosing flag is set on the hosting drop-down only while the file
            // image is being created, and cleared right after. It is skipped when the parent is
            // not a DropDownHolder.
            DropDownHolder drParent = Parent as DropDownHolder;
            if (drParent != null)
            {
                drParent.ExcludeFromClosing = true;
            }

            HmiImage image = CreateHmiImage(ImageTypeEnum.File);

            if (drParent != null)
            {
                drParent.ExcludeFromClosing = false;
            }

            if (image != null)
            {
                RefreshObjectPicker(image.CoreObject as IBrowsable);
                Value = image.Handle;
                CommitChange();
            }
        }

        /// <summary>
        /// Does nothing without a selection. The undo text is built from the image before it is
        /// deleted; the deletion and the clearing of the selection run as one transaction, and then
        /// the picker is refreshed with nothing selected.
        /// </summary>
        private void ButtonDelete_Click(object sender, EventArgs e)
        {
            if (m_SelectedImage == null)
            {
                return;
            }

            MultiLanguageString undoText = ImageTransactionHelper.CreateUndoText(ImageTransactionHelper.TransactionType.Delete, this.m_SelectedImage);
            Context.ExecuteInTransaction(
                undoText,
                () =>
                {
                    m_SelectedImage.Delete();
                    m_SelectedImage = null;
                    return new Siemens.Automation.CommonServices.CommandResult(Siemens.Automation.CommonServices.CommandReturnCodes.Ok);
                });

            RefreshObjectPicker(null);
        }

        /// <summary>
        /// Creates the image inside a transaction delegate and returns the image captured by the
        /// closure, or null when creation returned null. OLE objects get a default size taken from
        /// the edited object, and file images use Size.Empty.
        /// </summary>
        private HmiImage CreateHmiImage(ImageTypeEnum imageType)
        {
            // Try to create image within a transaction
            // Current HmiImage class does not support transactions, therefore the image creation is done inside the command
            // delegate
            Size objectSize = Size.Empty;
            if (imageType == ImageTypeEnum.OleObject)
            {
                // If the edited instance is hierarchical and has sub-objects, only the first
                // sub-object is asked for a default size; otherwise the instance itself is asked.
                // With no IDefaultGraficSize the size stays empty.
                IHierarchicalObject hierarchicalObj = TypeContext.Instance as IHierarchicalObject;
                if (hierarchicalObj != null && hierarchicalObj.SubObjects.Length > 0)
                {
                    IDefaultGraficSize iDefaultGraficSize = hierarchicalObj.SubObjects[0] as IDefaultGraficSize;
                    if (iDefaultGraficSize != null)
                    {
                        objectSize = iDefaultGraficSize.GetDefaultSize();
                    }
                }
                else
                {
                    IDefaultGraficSize iDefaultGraficSize = TypeContext.Instance as IDefaultGraficSize;
                    if (iDefaultGraficSize != null)
                    {
                        objectSize = iDefaultGraficSize.GetDefaultSize();
                    }
                }
            }

            HmiImage image = null;
            MultiLanguageString undoText = null;

            // undoText is still null when it is passed here; the assignment inside the delegate
            // does not change that argument, so the create text reaches the command only through
            // the returned CommandResult.
            this.Context.ExecuteInTransaction(
                undoText,
                () =>
                {
                    image = ImageHelper.CreateHmiImage(imageType, objectSize, false);

                    if (image != null)
                    {
                        undoText = ImageTransactionHelper.CreateUndoText(ImageTransactionHelper.TransactionType.Create, image);
                        return new Siemens.Automation.CommonServices.CommandResult(Siemens.Automation.CommonServices.CommandReturnCodes.Ok, undoText);
                    }
                    else
                    {
                        // A null image reports Failed, and the method then returns null to its
                        // caller.
                        return new Siemens.Automation.CommonServices.CommandResult(Siemens.Automation.CommonServices.CommandReturnCodes.Failed);
                    }
                });

            return image;
        }

        /// <summary>
        /// Finds the virtual folders under the environment root for the "LanguageSupportRelation"
        /// relation. Only when exactly one is found are its child folders scanned, and the first
        /// whose type name matches the Image type is returned. Any other case yields null.
        /// </summary>
        private IBrowsable GetDefaultParent()
        {
            IBrowsable defFolder = null;

            // Get folder service
            Siemens.Automation.DomainServices.FolderService.IFolderService folderService = this.Context.GetFolderService();
            if (null != folderService)
            {
                // Get current PE context
                ICoreObject peCoreObject = this.Context.PeCoreContext.EnvironmentRootObject;

                // Get default folder
                IBrowsable[] aImageFolder = folderService.GetVirtualFolders(peCoreObject as IBrowsable, "LanguageSupportRelation");
                if (1 == aImageFolder.Length)
                {
                    IBrowsable[] childs = folderService.GetVirtualFolders(aImageFolder[0]);
                    foreach (IBrowsable folder in childs)
                    {
                        if (folder.GetBrowsableType().TypeName == Common.Base.TypeResolver.Image.ToString())
                        {
                            defFolder = folder;
                            break;
                        }
                    }
                }
            }

            return defFolder;
        }

        /// <summary>
        /// Register for contextual help
        /// </summary>
        private void RegisterHelp(bool register)
        {
            // When no help interface is available, nothing is registered or unregistered; the
            // delete button is handled only if it was created.
            IHmiHelp iHelp = Siemens.Welrator.Hmi.Utah.Common.Utils.HelpIDResolver.GetInstance().IHelp;
            if (iHelp != null)
            {
                if (register)
                {
                    iHelp.RegisterHelp(this.m_BtAddImage, typeof(ImageBrowserControl), "m_BtAddImage");
                    iHelp.RegisterHelp(this.m_BtAddOleObject, typeof(ImageBrowserControl), "m_BtAddOleObject");
                    if (m_BtDelete != null)
                    {
                        iHelp.RegisterHelp(m_BtDelete, typeof(ImageBrowserControl), "m_BtDelete");
                    }
                }
                else
                {
                    iHelp.UnregisterHelp(this.m_BtAddImage);
                    iHelp.UnregisterHelp(this.m_BtAddOleObject);
                    if (m_BtDelete != null)
                    {
                        iHelp.UnregisterHelp(m_BtDelete);
                    }
                }
            }
        }

        private void RefreshObjectPicker(IBrowsable selectedObject)
        {
            // Callers pass the object to select afterwards: Start passes the current image, the
            // add handlers pass the new image, and delete passes null.
            m_ImagePicker.ObjectPickerInterface = m_ImagePicker.ObjectPickerInterface;
            m_ImagePicker.SelectBrowsableInList(selectedObject);
        }
        #endregion

        #region // Various
        /// <summary>
        /// Preview pane that owns the image assigned to it. The setter disposes the previous image
        /// before storing the new one, and Dispose disposes the current one, so an image must not
        /// be used elsewhere after it is handed over.
        /// </summary>
        private class ImagePanel : UserControl
        {
            private Image m_Image;

            public Image Image
            {
                get
                {
                    return m_Image;
                }
                set
                {
                    if (m_Image != null)
                    {
                        m_Image.Dispose();
                    }
                    m_Image = value;
                    Invalidate();
                }
            }

            public ImagePanel()
                : base()
            {
                // All drawing happens in OnPaint into a double buffer.
                this.SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            }

            protected override void OnPaint(PaintEventArgs e)
            {
                base.OnPaint(e);

                e.Graphics.Clear(BackColor);
                Theme skin = ThemeManager.Instance.GetTheme();

                // With no image, a 200×80 info box is drawn centred. For a 300×200 panel its
                // top-left corner is at (50,60).
                if (Image == null)
                {
                    // Draw info
                    Size boxSize = new Size(200, 80);
                    Point location = new Point((this.Width / 2) - (boxSize.Width / 2), (this.Height / 2) - (boxSize.Height / 2));

                    using (Brush b = new SolidBrush(skin.Color.Tooltip))
                    {
                        e.Graphics.FillRectangle(b, location.X, location.Y, boxSize.Width, boxSize.Height);
                        using (Pen p = new Pen(skin.Color.TooltipBorder))
                        {
                            e.Graphics.DrawRectangle(p, location.X, location.Y, boxSize.Width, boxSize.Height);
                            using (Brush fb = new SolidBrush(skin.Color.Font))
                            {
                                string infoText = new MultiLanguageString("ImagePanel_InfoText", typeof(ImageBrowserControl)).ToString();
                                StringFormat infoFormat = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
                                // The text area is inset by 6 px on each side: x + 6 with width
                                // 200 − 12 = 188.
                                RectangleF infoBounds = new RectangleF(location.X + s_OffsetFromControl, location.Y + s_OffsetFromControl, boxSize.Width - s_OffsetFromEdge, boxSize.Height - s_OffsetFromEdge);
                                e.Graphics.DrawString(infoText, skin.Font.DialogText, fb, infoBounds, infoFormat);
                            }
                        }
                    }
                }
                else
                {
                    RectangleF source = RectangleF.Empty;
                    RectangleF target = RectangleF.Empty;

                    // The thumbnail must fit in the panel minus 4 px of width and 26 px of height
                    // (6 + 20), which keeps room for the size caption.
                    Size thumbNailSize = ImageUtils.GetThumbnailSize(Image.Size, new Size(this.Width - 4, this.Height - (s_OffsetFromControl + 20)));

                    source.X = 0;
                    source.Width = Image.Width;
                    target.X = ((this.Width - thumbNailSize.Width) / 2);
                    target.Width = thumbNailSize.Width;
                    source.Y = 0;
                    source.Height = Image.Height;
                    // Adding 22 shifts the image 11 px below true centre, away from the caption.
                    // For height 300 and thumbnail height 200, (300 + 22 − 200) / 2 = 61 instead
                    // of 50.
                    target.Y = ((this.Height + 22 - thumbNailSize.Height) / 2);
                    target.Height = thumbNailSize.Height;

                    // Bicubic filtering is used when either dimension is shrunk; nearest neighbour
                    // is used at 1:1 or when enlarging, which keeps pixel edges hard.
                    e.Graphics.InterpolationMode = thumbNailSize.Width < m_Image.Width || thumbNailSize.Height < m_Image.Height ? System.Drawing.Drawing2D.InterpolationMode.HighQualityBicubic : System.Drawing.Drawing2D.InterpolationMode.NearestNeighbor;
                    ImageUtils.DrawImage(e.Graphics, Image, target, source);

                    // Draw info
                    using (Brush b = new SolidBrush(skin.Color.Font))
                    {
                        // The caption shows the original pixel size, not the thumbnail size, at
                        // (4,4).
                        string sizeText = new MultiLanguageString("ImagePanel_ImageSize", typeof(ImageBrowserControl), new object[] { Image.Width, Image.Height }).ToString();
                        e.Graphics.DrawString(sizeText, skin.Font.DialogText, b, 4, 4);
                    }
                }
            }

            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    if (m_Image != null)
                    {
                        m_Image.Dispose();
                        m_Image = null;
                    }
                }
                base.Dispose(disposing);
            }
        }

        /// <summary>
        /// Left pane, splitter and fill pane, with SplitterDistance mapped to the splitter's
        /// SplitPosition. The splitter's move event is re-raised as SplitterMoved.
        /// </summary>
        private class SplittedContainer : UserControl
        {
            private SpeedySplitter m_Splitter;

            public event SplitterEventHandler SplitterMoved;

            public Panel Panel1 { get; private set; }
            public Panel Panel2 { get; private set; }
            public int SplitterDistance
            {
                get { return this.m_Splitter.SplitPosition; }
                set { this.m_Splitter.SplitPosition = value; }
            }


            public SplittedContainer()
                : base()
            {
                InitializeComponent();
            }


            /// <summary>
            /// Controls are added as fill pane, splitter, then left pane, so WinForms docks the
            /// left pane first, then the 6 px splitter beside it, and the fill pane takes the rest.
            /// The minimum split is 20 × 3 − 6 = 54 px.
            /// </summary>
            private void InitializeComponent()
            {
                Panel1 = new Panel();
                m_Splitter = new SpeedySplitter();
                Panel2 = new Panel();
                this.SuspendLayout();

                // 
                // Panel1
                // 
                this.Panel1.Dock = DockStyle.Left;
                this.Panel1.Name = "Panel1";
                this.Panel1.ActiveWindowlessChild = null;

                //
                // m_Splitter
                //
                this.m_Splitter.Style = SplitterStyle.SingleLine;
                m_Splitter.Dock = DockStyle.Left;
                m_Splitter.Width = s_OffsetFromControl;
                m_Splitter.BackColor = Colors.Dialog;
                m_Splitter.Name = "m_Splitter";
                m_Splitter.SplitterMoved += new SplitterEventHandler(Splitter_SplitterMoved);
                m_Splitter.MinimumPosition = s_ButtonSize * 3 - s_OffsetFromControl;

                // 
                // panel2
                // 
                Panel2.Dock = DockStyle.Fill;
                Panel2.Name = "panel2";
                Panel2.ActiveWindowlessChild = null;

                //
                // SplitterContainer
                //
                this.Controls.Add(Panel2);
                this.Controls.Add(m_Splitter);
                this.Controls.Add(Panel1);
                this.Name = "SplittedContainer";
                this.ResumeLayout(false);
            }

            /// <summary>
            /// The right pane is repainted before the event is forwarded, and the original sender,
            /// the splitter, is passed on.
            /// </summary>
            private void Splitter_SplitterMoved(object sender, SplitterEventArgs e)
            {
                Panel2.Refresh();
                if (SplitterMoved != null)
                {
                    SplitterMoved(sender, e);
                }
            }
        }
        #endregion
    }
}
