using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.Collections.Generic;
using Siemens.Automation.Basics.Events;
using Siemens.Automation.CommonServices;
using Siemens.Automation.CommonServices.ClipboardService;
using Siemens.Automation.FrameApplication.ControlCommandRouting;
using Siemens.Automation.FrameApplication.SessionMemory;
using Siemens.Automation.FrameApplication.WindowManager;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.HwConfiguration.Hmi.Model;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI;
using Siemens.Welrator.Hmi.Utah.Common.UI.Controls;
using Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.DataBinding.UtahDependencies;
using Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.Plugins.UtahDependencies;
using Siemens.Welrator.Hmi.Utah.Common.UI.Theme;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Framework.Resources;
using Siemens.Welrator.Hmi.Utah.Globalization.Dlc;
using Siemens.Welrator.Hmi.Utah.Globalization.Manager;
using Siemens.Welrator.Hmi.Utah.UI.UITypeEditorLibrary.Helper;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Design;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using GridClass=Siemens.Automation.UI.Controls.Grid.Grid;
using ComboBox=Siemens.Automation.UI.Controls.ComboBox;
using GroupBox=Siemens.Automation.UI.Controls.GroupBox;
using Label=Siemens.Automation.UI.Controls.Label;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Implements the view of the MUI tables.
    /// </summary>
    internal sealed partial class FontSettings : TemplateUIEditorHost, IView, IHmiHelpObjectSupport, IEditorContentExtractor
    {
        #region Fields

        /// <summary>
        /// Column identifiers. Fixed and custom font family columns get their index appended, e.g.
        /// "CustomFontFamily2". Several places read that index from the last character, so only
        /// indices 0 to 9 can be told apart.
        /// </summary>
        internal const string s_ColumnIdentIcon = "Icon";
        internal const string s_ColumnIdentLanguage = "Language";
        internal const string s_ColumnIdentActivate = "Activate";
        internal const string s_ColumnIdentOrder = "Order";
        internal const string s_ColumnIdentCustomFontFamily = "CustomFontFamily";
        internal const string s_ColumnIdentFixedFontFamily = "FixedFontFamily";
        internal const string s_ColumnIdentDefaultFont = "DefaultFont";
        internal const string s_ColumnIdentLCID = "LCID";
        /// <summary>
        /// Column widths in pixels. SetupGrid uses them to work out how wide the grid must be.
        /// </summary>
        private const int s_OrderColumnWidth = 50;
        private const int s_ActivateColumnWidth = 50;
        private const int s_LanguageColumnWidth = 100;
        private const int s_FixedFontFamilyColumnWidth = 100;
        private const int s_DefaultFontColumnWidth = 100;
        private const int s_CustomFontFamilyColumnWidth = 100;
        /// <summary>
        /// The LCID column is hidden and left out of the show/hide menu, so its width is never
        /// seen.
        /// </summary>
        private const int s_LCIDColumnWidth = 5;
        private const int s_IconColumnWidth = 20;
        /// <summary>
        /// LCID, Icon, Order, Activate, Language and DefaultFont: the six columns besides the fixed
        /// families that come before the custom font family columns. The combo hash column index is
        /// built as index + 6 + m_FixCount from the same count.
        /// </summary>
        private const int s_ConstantColumnsInGrid = 6;
        //implementing Pane
        private FontSettingsViewData m_ViewData = null;
        /// <summary>
        /// Rows in display order. The online languages come first, at positions 0 to
        /// m_OnlineLanguageCount - 1, in device order, followed by all other project languages. An
        /// index into this list is also the grid row index.
        /// </summary>
        internal IList<FontSettingsRowData> m_Rows = null;
        private IHmiDevice m_Device = null;
        private IEventManager m_EventManager = null;
        /// <summary>
        /// Number of fixed font family columns, cached from the device each time the grid data is
        /// built.
        /// </summary>
        internal int m_FixCount = 0;
        internal IContext m_Context = null;
        //real online language count
        internal int m_OnlineLanguageCount = 0;
        //NLIMIT online languages
        internal int m_MaxNumberOnlineLanguages = 0;

        //CONTROLS

        private SnapInBackground m_Header = null;
        private GroupBox m_LanguagePanel = null;
        private GroupBox m_GridPanel = null;
        private GridClass m_Grid = null;
        private ToolBarControl m_ToolBarCtrl = null;
        private Label m_RuntimeLanguageForSingleObjectsLabel = null;
        private ComboBox m_RuntimeLanguageForSingleObjects = null;
        private Label m_DefaultClientRuntimeLanguageLabel = null;
        private ComboBox m_DefaultClientRuntimeLanguage = null;
        
        //RESOURCES
        internal ResourceManager m_ResourceManager = null;

        private FontSettingsSnapIn m_SnapIn = null;

        internal IGlobalizationService m_GlobalizationService = null;
        private ILanguageDlc m_LanguageDlc = null;

        /// <summary>
        /// Set while this view itself writes to the device. Change notifications caused by its own
        /// writes are then ignored, and handlers that could fire again during a rebuild return
        /// early.
        /// </summary>
        private bool m_EventHandling = false;
        /// <summary>
        /// Index into m_Rows of the selected row. It is -1 after a default font copy or paste,
        /// until a row is selected again.
        /// </summary>
        private int m_SelectedRowIndex = 0;
        private IHmiHelp m_HelpService = null;
        private IClipboardService m_ClipboardService = null;

        private HmiObject m_Server = null;
        private bool m_IsSCADAClient = false;
        private bool m_IsSCADAServer = false;

        private Icon m_LanguageIcon = null;

        private UIFontTypeConverter m_FontConverter = null;

        /// <summary>
        /// Row identifiers of the selection an auto fill started from. Set when the fill begins,
        /// then read and cleared when it ends.
        /// </summary>
        private object[] m_AutoFillOutStartCells = null;
        #endregion

        #region Constructor

        /// <summary>
        /// Default Constructor.
        /// </summary>
        /// <param name="device">The device for which to show the MUI tables.</param>
        /// <param name="snapIn">The settings snapIn.</param>
        public FontSettings(IHmiDevice device, FontSettingsSnapIn snapIn)
            :
            base()
        {
            if (device == null)
                throw new ArgumentNullException("device");
            if (snapIn == null)
                throw new ArgumentNullException("snapIn");
            m_Device = device;
            m_SnapIn = snapIn;
            // The context is required, because every service lookup and transaction below goes
            // through it.
            if (m_SnapIn.Context == null)
                throw new ArgumentException("snapIn.Context");
            m_Context = m_SnapIn.Context;

            this.SelectedObject = device;
            this.SnapinContext = snapIn.Context;

            // Builds the controls, the grid and the subscriptions. It runs again whenever the UI
            // culture or the device type changes.
            SetupEditor();
        }

        private ControlDragDropEventMediator m_ControlDragDropEventMediator;


        #endregion

        /// <summary>
        /// Resolved lazily. It stays null if the service is not registered, so the next access
        /// tries again.
        /// </summary>
        internal IGlobalizationService GlobalizationService
        {
            get
            {
                if (m_GlobalizationService == null)
                {
                    m_GlobalizationService = m_Context.GetService(typeof(IGlobalizationService)) as IGlobalizationService;
                }
                return m_GlobalizationService;
            }
        }

        /// <summary>
        /// Loaded once by its type name and cached.
        /// </summary>
        private ILanguageDlc LanguageDlc
        {
            get
            {
                if (m_LanguageDlc == null)
                    m_LanguageDlc = m_Context.LoadDlc(typeof(LanguageDlc).ToString()) as ILanguageDlc;
                return m_LanguageDlc;
            }
        }

        private IEventManager EventManager
        {
            get
            {
                if (null == m_EventManager)
                {
                    m_EventManager = m_Context.GetService(typeof(IEventManager)) as IEventManager;
                }
                return m_EventManager;
            }
        }

        internal IHmiDevice Device
        {
            get { return m_Device; }
        }

        /// <summary>
        /// Without a context there is no lookup, and every help registration that checks for null
        /// is skipped.
        /// </summary>
        private IHmiHelp HelpService
        {
            get
            {
                if ((m_HelpService == null) && (m_Context != null))
                    m_HelpService = m_Context.GetService(typeof(IHmiHelp)) as IHmiHelp;
                return m_HelpService;
            }
        }

        private IClipboardService ClipboardService
        {
            get
            {
                if (m_ClipboardService == null)
                {
                    m_ClipboardService =
                        m_Context.LoadDlc("Siemens.Automation.CommonServices.ClipboardService.Clipboard") as IClipboardService;
                }
                return m_ClipboardService;
            }
        }

        private ResourceManager ResourceManager
        {
            get
            {
                if (m_ResourceManager == null)
                    m_ResourceManager = new ResourceManager(typeof(FontSettings));
                return m_ResourceManager;
            }
        }

        private UIFontTypeConverter FontConverter
        {
            get
            {
                if (m_FontConverter == null)
                    m_FontConverter = new UIFontTypeConverter();
                return m_FontConverter;
            }
        }

        private bool IsSCADAClient
        {
            get
            {
                return m_IsSCADAClient;
            }
        }

        private bool IsSCADAServer
        {
            get
            {
                return m_IsSCADAServer;
            }
        }

        /// <summary>
        /// Determines if a GridPanel should be displayed.
        /// </summary>
        private bool IsGridPanelDisplayed
        {
            // A SCADA client shows no font grid, only its runtime language combo. A SCADA server
            // shows both. Any other device shows only the grid.
            get { return !IsSCADAClient; }
        }

        /// <summary>
        /// Determines if a LanguagePanel should be displayed.
        /// </summary>
        private bool IsLanguagePanelDisplayed
        {
            // The language panel exists only for SCADA clients and servers.
            get { return IsSCADAClient || IsSCADAServer; }
        }

        internal Icon LanguageIcon
        {
            get
            {
                // Cached. DisposeEditor disposes it together with the grid.
                if (m_LanguageIcon == null)
                    m_LanguageIcon = (Icon)ResourceManager.GetObject("ICO_HMI_GlbaLfeProjectLanguage");
                return m_LanguageIcon;
            }
        }

        /// <summary>
        /// LCIDs behind the single object culture combo. Combo item i maps to entry i - 1, because
        /// item 0 is the startup language entry.
        /// </summary>
        private readonly List<int> m_SingleCultures = new List<int>();

        /// <summary>
        /// LCIDs behind the client runtime language combo, with the same offset of one for the
        /// startup entry at item 0.
        /// </summary>
        private readonly List<int> m_RuntimeCultures = new List<int>();

        #region Implementing IView

        /// <summary>
        /// Property which returns the control.
        /// </summary>
        public Control Control
        {
            get
            {
                return this; 
            }
        }

        /// <summary>
        /// Property which returns the snapin.
        /// </summary>
        public ISnapIn SnapIn
        {
            get { return m_SnapIn; }
        }

        /// <summary>
        /// Property which returns the service provider.
        /// Always null.
        /// </summary>
        public IServiceProvider ServiceProvider
        {
            // No services are offered through the view.
            get { return null; }
        }

        /// <summary>
        /// Asks the view to close itself.
        /// </summary>
        /// <returns>Always true.</returns>
        public bool CanClose()
        {
            return true;
        }

        /// <summary>
        /// Asks the view to close itself.
        /// </summary>
        /// <returns>Always true.</returns>
        public bool Close()
        {
            return true;
        }

        #endregion

        #region Implementing IHmiHelpObjectSupport

        /// <summary>
        /// Gets the Actual toolTip of the Tooltip item.
        /// </summary>
        /// <param name="sender">The sender element.</param>
        /// <param name="key">The normal text of the tooltip.</param>
        /// <returns>The normal text of the tooltip.</returns>
        public string GetActualValue(object sender, string key)
        {
            // Custom tooltip texts exist only for the up and down toolbar buttons. Null keeps the
            // default text.
            ToolBarToolTipInfoEventArgs eventArgs = sender as ToolBarToolTipInfoEventArgs;
            if (eventArgs != null)
            {
                IBarItem barItem = eventArgs.FocusedBarItem;
                if (barItem != null)
                {
                    switch ((string)barItem.ActionItem.CommandID)
                    {
                        case ("ToolBar_UpButton"):
                            return ResourceManager.GetString("ToolBar_MoveUp");
                        case ("ToolBar_DownButton"):
                            return ResourceManager.GetString("ToolBar_MoveDown");
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the HelpKey.
        /// </summary>
        /// <param name="sender">The sender element.</param>
        /// <param name="eventArgs">The cell information.</param>
        /// <returns>The help key.</returns>
        public string GetHelpKey(object sender, ToolTipInfoEventArgs eventArgs)
        {
            // Help keys are chosen per column. Fixed and custom family columns are matched by
            // prefix because their identifiers carry an index.
            if (((m_Grid != null) && sender is GridClass) || sender is GridColumnHeader)
            {
                Cell cell = null;
                if (sender is GridColumnHeader)
                {
                    GridColumnHeader header = sender as GridColumnHeader;
                    cell = header.HitTest(header.PointToClient(Control.MousePosition));
                }
                else
                {
                    if (m_Grid != null)
                    {
                        Point mousePoint = m_Grid.Body.BaseControl.PointToClient(Control.MousePosition);
                        cell = ((IGridElementAccess)m_Grid.Body).HitTest(mousePoint);
                    }
                }

                if (cell != null)
                {
                    string columnIdentifier = cell.AssociatedColumn.Identifier;
                    switch (columnIdentifier)
                    {
                        case s_ColumnIdentActivate:
                            return "TEXT_HMIDEVICELANGUAGEFONTSETTING_RUNTIMELANGUAGE";
                        case s_ColumnIdentOrder:
                            return "TEXT_HMIDEVICELANGUAGEFONTSETTING_ONLINELANGUAGEORDER";
                        case s_ColumnIdentLanguage:
                            return "TEXT_HMIDEVICELANGUAGEFONTSETTING_LANGUAGENAME";
                        case s_ColumnIdentDefaultFont:
                            return "TEXT_HMIDEVICELANGUAGEFONTSETTING_DEFAULTFONT";
                    }
                    if (columnIdentifier.StartsWith(s_ColumnIdentFixedFontFamily))
                    {
                        return "TEXT_HMIDEVICELANGUAGEFONTSETTING_FIXEDFONTFAMILIES";
                    }
                    else if (columnIdentifier.StartsWith(s_ColumnIdentCustomFontFamily))
                    {
                        return "TEXT_HMIDEVICELANGUAGEFONTSETTING_CONFIGUREDFONTFAMILIES";
                    }
                }
            }
            else if (sender is ComboBox)
            {
                // The help key for a combo box depends on which of the two combos this device kind
                // has.
                if (this.IsSCADAClient)
                {
                    return "TEXT_HMIDEVICELANGUAGEFONTSETTING_SCADACLIENTRUNTIMECULTURE";
                }
                else
                {
                    return "TEXT_HMIDEVICELANGUAGEFONTSETTING_SINGLEOBJECTCULTURE";
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the helpobject rectangle of this view.
        /// </summary>
        /// <param name="sender">The sender element.</param>
        /// <returns>The helpobject retangle.</returns>
        public Rectangle GetHelpObjectRectangle(object sender)
        {
            if (sender is ToolBarControl && (m_ToolBarCtrl != null))
                return m_ToolBarCtrl.Bounds;
            if (m_Grid != null)
                return m_Grid.Bounds;
            return new Rectangle();
        }

        /// <summary>
        /// Gets the Tooltip text of this view.
        /// </summary>
        /// <param name="sender">The sender element.</param>
        /// <param name="eventArgs">The cell information.</param>
        /// <returns>A string with the text which should be shown within the help tooltip.</returns>
        public string GetHelpString(object sender, ToolTipInfoEventArgs eventArgs)
        {
            if (sender is GridColumnHeader)
            {
                GridColumnHeader header = sender as GridColumnHeader;
                Point mousePoint = header.PointToClient(Control.MousePosition);
                Cell cell = header.HitTest(mousePoint);

                if (cell == null)
                {
                    return null;
                }

                String columnIdentifier = cell.AssociatedColumn.Identifier;
                switch (columnIdentifier)
                {
                    case s_ColumnIdentActivate:
                        return ResourceManager.GetString("OnlineLanguageToolTip");
                    case s_ColumnIdentOrder:
                        return ResourceManager.GetString("OnlineLanguageOrderToolTip");
                    case s_ColumnIdentLanguage:
                        return ResourceManager.GetString("LanguageNameToolTip");
                    case s_ColumnIdentDefaultFont:
                        return ResourceManager.GetString("DefaultFontToolTip");
                }
                if (columnIdentifier.StartsWith(s_ColumnIdentFixedFontFamily))
                {
                    return ResourceManager.GetString("FixedFontFamilyToolTip");
                }
                else if (columnIdentifier.StartsWith(s_ColumnIdentCustomFontFamily))
                {
                    return ResourceManager.GetString("CustomFontFamilyToolTip");
                }
            }
            else if (m_Grid != null && sender is GridClass)
            {
                Point mousePoint = m_Grid.Body.BaseControl.PointToClient(Control.MousePosition);
                Cell cell = ((IGridElementAccess)m_Grid.Body).HitTest(mousePoint);

                if (cell != null)
                {
                    string columnIdentifier = cell.AssociatedColumn.Identifier;
                    switch (columnIdentifier)
                    {
                        case s_ColumnIdentActivate:
                         
                            // For Activate, the tooltip adds why the language is not valid as an
                            // online language on this device.
                            FontSettingsRowData rowData = RetrieveCellDataFromCell(cell);
                            CultureInfo cultureToCheck = CultureInfo.GetCultureInfo(rowData.LCID);
                            MultiLanguageString invalidMessage;
                            if (!IsDevicePropertyValid("OnlineLanguage", cultureToCheck, out invalidMessage))
                            {
                                string reasonText = string.Empty;
                                CellDescription cellDescr = cell.CellData;
                                if (cellDescr.CellRestriction.Equals(CellDescription.CellRestrictions.HiddenContent))
                                {
                                    // runtime languages are not supported for KTP devices.
                                    // Currently PHMI.TOI and PHMI.CFG content is handled
                                    // together which might cause issue if one language is supported
                                    // by one of them but not by the other.
                                    reasonText = ResourceManager.GetString("RuntimeLanguageIsDisabled");
                                }
                                if (cellDescr.CellRestriction.Equals(CellDescription.CellRestrictions.ReadOnly) && rowData.Activate)
                                {
                                    // the error has its cause in the CFG
                                    reasonText = ResourceManager.GetString("RuntimeLanguageIsInvalid");
                                }

                                // The tooltip text, the restriction reason and the device's
                                // message, one per line. The reason may be empty.
                                return string.Format("{0}\n{1}\n{2}", ResourceManager.GetString("OnlineLanguageToolTip"), reasonText, invalidMessage);
                            }
                            return ResourceManager.GetString("OnlineLanguageToolTip");
                        case s_ColumnIdentOrder:
                            return ResourceManager.GetString("OnlineLanguageOrderToolTip");
                        case s_ColumnIdentLanguage:
                            return ResourceManager.GetString("LanguageNameToolTip");
                        case s_ColumnIdentDefaultFont:
                            rowData = RetrieveCellDataFromCell(cell);
                            // The family name is the part of the font string before its first
                            // comma.
                            string fontString = rowData.DefaultFont;
							string fontFamily = fontString.Substring(0, fontString.IndexOf(","));
                            if (IsValidFontFamilyForDefaultFont(fontFamily, CultureInfo.GetCultureInfo(rowData.LCID)))
                            {
                                return ResourceManager.GetString("DefaultFontToolTip");  
                            }
                            else
                            {
                                return string.Format("{0}\n{1}", ResourceManager.GetString("DefaultFontToolTip"), ResourceManager.GetString("InvalidDefaultFont"));
                            }
                    }
                    if (columnIdentifier.StartsWith(s_ColumnIdentFixedFontFamily))
                    {
                        return ResourceManager.GetString("FixedFontFamilyToolTip");
                    }
                    else if (columnIdentifier.StartsWith(s_ColumnIdentCustomFontFamily))
                    {
                        string customToolTip = ResourceManager.GetString("CustomFontFamilyToolTip");
                        FontSettingsRowData rowData = RetrieveCellDataFromCell(cell);
                        if (rowData != null)
                        {
                            int index;
                            // The last character of the column id is the custom family index. A
                            // value outside 0 to 3 falls back to CustomFontFamily0.
                            Int32.TryParse(columnIdentifier[columnIdentifier.Length - 1].ToString(), out index);
                            string fontFamily;
                            switch (index)
                            {
                                case 0:
                                    fontFamily = rowData.CustomFontFamily0;
                                    break;
                                case 1:
                                    fontFamily = rowData.CustomFontFamily1;
                                    break;
                                case 2:
                                    fontFamily = rowData.CustomFontFamily2;
                                    break;
                                case 3:
                                    fontFamily = rowData.CustomFontFamily3;
                                    break;
                                default:
                                    fontFamily = rowData.CustomFontFamily0;
                                    break;
                            }

                            if (!GlobalizationService.IsFontFamilyInstalled(fontFamily))
                            {
                                return string.Format("{0}\n{1}", customToolTip, ResourceManager.GetString("ConfiguredFontFamilyIsInvalid"));
                            }
                        }
                        return customToolTip;
                    }
                }
            }
            else if (sender is ComboBox)
            {
                // The client combo checks the client runtime culture and the server combo the
                // single object culture. With no configured culture there is no tooltip.
                if (this.IsSCADAClient)
                {
                    // Client: Single language
                    CultureInfo cultureToCheck = m_Device.SCADAClientRunTimeCulture;
                    if (cultureToCheck != null)
                    {
                        string toolTip = ResourceManager.GetString("SCADAClientToolTip");
                        MultiLanguageString invalidMessage;
                        if (!IsDevicePropertyValid("SCADAClientRunTimeCulture", cultureToCheck, out invalidMessage))
                        {
                            return string.Format("{0}\n{1}", toolTip, invalidMessage);
                        }
                        return toolTip;
                    }
                }
                else
                {
                    // Server: Single language
                    CultureInfo cultureToCheck = m_Device.SingleObjectCulture;
                    if (cultureToCheck != null)
                    {
                        string toolTip = ResourceManager.GetString("SingleObjectToolTip");
                        MultiLanguageString invalidMessage;
                        if (!IsDevicePropertyValid("SingleObjectCulture", cultureToCheck, out invalidMessage))
                        {
                            return string.Format("{0}\n{1}", toolTip, invalidMessage);
                        }
                        
                        return toolTip;
                    }
                }

            }
            return null;
        }

        /// <summary>
        /// Gets the Helpsupport type (use windows)
        /// </summary>
        /// <returns>The helpsupport type</returns>
        public HelpSupportType GetSupportType()
        {
            return HelpSupportType.TooltipViaWindow;
        }

        /// <summary>
        /// Gets the Helpfile
        /// </summary>
        /// <param name="sender">The help sender</param>
        /// <returns>Nothing</returns>
        public string HelpFile(object sender)
        {
            return null;
        }
        #endregion

        #region IEditorContentExtractor

        IList IEditorContentExtractor.GetPrintObjects(HmiDocumentationOption options)
        {
            // The printout uses the settings editor folder of this device. Null when no such
            // folder exists.
            IBrowsable printObject = StaticHelper.GetDefaultFolder4Type(TypeResolver.SettingsEditor, "Siemens.Welrator.Hmi.Utah.SettingsEditor.HmiSettingsEditor", new HmiTypeDescriptorContext(Device, null));
            if (printObject != null)
            {
                IList printList = new ArrayList();
                printList.Add(printObject);
                return printList;
            }
            return null;
        }

        HmiDocumentationOption IEditorContentExtractor.GetSupportedDocumentationOptions()
        {
            return HmiDocumentationOption.includeChildren | HmiDocumentationOption.printReportProperties;
        }
        #endregion

        #region Public methods

        #region Inherited methods

        /// <summary>
        /// Disposes the instance.
        /// </summary>
        /// <param name="disposing">Indicates the disposing state.</param>
        protected override void Dispose(bool disposing)
        {
            // m_Context is cleared at the end, so the editor is torn down only once even if
            // Dispose runs again.
            if (disposing && m_Context != null)
            {
                DisposeEditor();
                m_SnapIn = null;
                m_Device = null;
                m_Context = null;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Called when the language was changed.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="args">The event arguments.</param>
        protected override void OnCultureChanged(object sender, HmiObjectEventArgs args)
        {
            base.OnCultureChanged(sender, args);

            // A UI culture change rebuilds the whole editor, so every localized caption and
            // resource is loaded again.
            DisposeEditor();
            this.Controls.Clear();
            SetupEditor();
        }

        /// <summary>
        /// Called when the device type was changed.
        /// </summary>
        /// <param name="source">The handler which changed the device type.</param>
        /// <param name="e">Event parameters.</param>
        protected override void OnDeviceTypeChanged(object source, DeviceTypeChangeEventArgs e)
        {
            base.OnDeviceTypeChanged(source, e);
            // Only a type change of this view's own device triggers a rebuild. Changes of other
            // devices are ignored.
            if(e.DeviceHmiObject == Device)
            {
                DisposeEditor();
                this.Controls.Clear();
                SetupEditor();
            }
        }

        /// <summary>
        /// Return the session state.
        /// </summary>
        /// <returns>Session state.</returns>
        private object TransformSelection()
        {
            // Captures the grid selection so it can be restored later. String row identifiers are
            // stored as they are, object rows by their core object id.
            List<SelectionEntry> selection = new List<SelectionEntry>();

            if (m_Grid != null && m_Grid.Body != null && m_Grid.Body.SelectionManager != null && m_Grid.Body.SelectionManager.Selection != null)
            {
                for (int i = 0; i < m_Grid.Body.SelectionManager.Selection.Count; i++)
                {
                    PEList<ObjectId> objectIdList = new PEList<ObjectId>();
                    PEList<string> rowIdentList = new PEList<string>();

                    foreach (object rowIdentifier in m_Grid.Body.SelectionManager.Selection[i].RowIdentifiers)
                    {
                        if (rowIdentifier is string)
                        {
                            // the rowIdet is a string, e.g. for TagTable "<all>"
                            rowIdentList.Add(rowIdentifier as string);
                        }
                        else
                        {
                            IHmiObject hmiObject = ViewDataRowIdentifierHelper.ConvertToIHmiObject(rowIdentifier);
                            ObjectId objectId = GetObjectId(hmiObject);
                            objectIdList.Add(objectId);
                        }

                    }

                    SelectionEntry newEntry = new SelectionEntry(objectIdList,rowIdentList, m_Grid.Body.SelectionManager.Selection[i].ColumnIdentifiers);
                    selection.Add(newEntry);
                }
            }

            return selection;
        }

        /// <summary>
        /// Return the (core) object id of the object o.
        /// </summary>
        /// <param name="o">Object for which to retrieve the (core) object id.</param>
        /// <returns>Id of the corresponding (core) object.</returns>
        private ObjectId GetObjectId(object o)
        {
            if (o != null)
            {
                if (o is IHmiObject)
                {
                    return (o as IHmiObject).CoreObject.Id;
                }
                else if (o is ICoreObject)
                {
                    return (o as ICoreObject).Id;
                }
            }
            return ObjectId.Null;
        }

        /// <summary>
        /// Restore selection of the provided session state.
        /// </summary>
        /// <param name="sessionState">The session state.</param>
        private void RestoreSelection(object sessionState)
        {
            // A session value of any other type is ignored.
            if (sessionState is List<SelectionEntry>)
            {
                List<SelectionEntry> selection = sessionState as List<SelectionEntry>;

                if (m_Grid != null)
                {
                    // No entry clears the selection. One entry restores its rows with its own
                    // columns. Several entries merge all their rows under the columns of the first
                    // entry.
                    if (selection.Count == 0)
                    {
                        m_Grid.Body.SelectionManager.ClearSelection();
                    }
                    else if (selection.Count == 1)
                    {
                        SelectionEntry entry = selection[0];
                        if (entry.RowIdentList.Count > 0)
                        {
                            m_Grid.Body.SelectionManager.CreateSelection(entry.ColumnNameList, entry.RowIdentList.ToArray(), true);
                        }
                        else
                        {
                            m_Grid.Body.SelectionManager.CreateSelection(entry.ColumnNameList, GetRowIdentifiers(entry.ObjectIdList), true);
                        }
                    }
                    else
                    {
                        ArrayList rows = new ArrayList();
                        string[] cols = selection[0].ColumnNameList;

                        foreach (SelectionEntry entry in selection)
                        {
                            if (entry.RowIdentList.Count > 0)
                            {
                                foreach (string rowIndetifier in entry.RowIdentList)
                                {
                                    rows.Add(rowIndetifier);
                                }
                            }
                            else
                            {
                                foreach (Object rowIndentifier in GetRowIdentifiers(entry.ObjectIdList))
                                {
                                    rows.Add(rowIndentifier);
                                }
                            }
                        }

                        m_Grid.Body.SelectionManager.CreateSelection(cols, rows.ToArray(), true);
                    }
                }
            }
        }

        /// <summary>
        /// Get row identifiers of the objects given by ids.
        /// </summary>
        /// <param name="objectIds">Collection of object ids for which to detect the row identifiers.</param>
        /// <returns>array of corresponding row identifiers.</returns>
        private object[] GetRowIdentifiers(PEList<ObjectId> objectIds)
        {
            ArrayList rows = new ArrayList();
            foreach (ObjectId id in objectIds)
            {
                object row = GetRowIdentifier(id);
                if (row != null)
                    rows.Add(row);
            }
            return rows.ToArray();
        }

        /// <summary>
        /// Get the row identifier depending on the kind of the object given by id.
        /// </summary>
        /// <param name="id">The object id for which to return the corresponding row identifier.</param>
        /// <returns>The corresponding row identifier.</returns>
        private object GetRowIdentifier(ObjectId id)
        {
            // The kind of identifier depends on the current grid data. Rows of HmiObjectViewData
            // are keyed by converted identifiers, other data by the HMI object itself. Ids that
            // resolve to no HMI object fall back to the core object.
            ICoreObject coreObject = m_Context.PeCoreContext.LookupInstance(id);
            IHmiObject hmiObject = HmiObjectConstants.GetHmiBaseObjectFromCoreObject(coreObject, Device);
            if (hmiObject != null)
            {
                // did we talk about object data interface or about the hmi object?
                bool talkingAboutObjectData = m_Grid.Body.GridData is HmiObjectViewData;
                if (talkingAboutObjectData)
                {
                    object row = ViewDataRowIdentifierHelper.ConvertToRowIdentifier(hmiObject);
                    return row;
                }
                else
                    return hmiObject;
            }
            return coreObject;
        }

        /// <summary>
        /// Creates the session state.
        /// </summary>
        /// <param name="sessionReason">The reason for this call.</param>
        /// <returns>The saved state.</returns>
        public override object GetSession(SessionReason sessionReason)
        {
            // SaveRestoreState keeps the grid selection and combo focus. Layout keeps the grid
            // column layout. Each reason fills its own keys.
            Dictionary<string, object> sessionState = new Dictionary<string, object>();
            if (sessionReason == SessionReason.SaveRestoreState)
            {
                if (IsGridPanelDisplayed)
                {
                    sessionState["GRID"] = TransformSelection();
                }
                if (IsSCADAServer)
                {
                    // A device is either client or server, so at most one of the two writes to
                    // "COMBOBOX" takes place.
                    sessionState["COMBOBOX"] = m_RuntimeLanguageForSingleObjects.Focused;
                }
                if (IsSCADAClient)
                {
                    sessionState["COMBOBOX"] = m_DefaultClientRuntimeLanguage.Focused;
                }

            }
            if (sessionReason == SessionReason.Layout)
            {
                if (m_Grid != null)
                {
                    sessionState["GridState"] = SessionMemoryHelper.CreateLayoutSessionState(m_Grid);
                }
            }
            return sessionState;
        }

        /// <summary>
        /// Restores the session state.
        /// </summary>
        /// <param name="session">The session state to restore.</param>
        /// <param name="sessionReason">The reason for this call.</param>
        public override void RestoreSession(object session, SessionReason sessionReason)
        {
            if (session == null)
            {
                return;
            }

            Dictionary<string, object> sessionState = session as Dictionary<string, object>;
            if (sessionState == null)
            {
                return;
            }
            if (sessionReason == SessionReason.SaveRestoreState)
            {
                if (IsGridPanelDisplayed)
                {
                    RestoreSelection(sessionState["GRID"]);
                }
                if (IsSCADAServer && sessionState["COMBOBOX"] != null && (bool)sessionState["COMBOBOX"])
                {
                    m_RuntimeLanguageForSingleObjects.Focus();
                    m_RuntimeLanguageForSingleObjects.SelectAll();
                }
                if (IsSCADAClient && sessionState["COMBOBOX"] != null && (bool)sessionState["COMBOBOX"])
                {
                    m_DefaultClientRuntimeLanguage.Focus();
                    m_DefaultClientRuntimeLanguage.SelectAll();
                }

            }
            if (sessionReason == SessionReason.Layout)
            {
                if (m_Grid != null && sessionState.ContainsKey("GridState"))
                {
                    SessionMemoryHelper.ApplyLayoutSessionState(sessionState["GridState"], m_Grid);
                }
            }
        }
        #endregion



        #endregion

        #region Private methods

        /// <summary>
        /// Sets up the editor.
        /// </summary>
        private void SetupEditor()
        {
            // The online count is needed before the grid is built, because it decides which rows
            // are online.
            m_OnlineLanguageCount = GetOnlineLanguageCount();

            //2147483647 = Int32.Max
            m_MaxNumberOnlineLanguages = m_Device.MaxNumberOnlineLanguages;
            // A negative device limit means no limit. Int32.MaxValue keeps the check max < count +
            // 1 false in that case.
            if (m_MaxNumberOnlineLanguages < 0)
                m_MaxNumberOnlineLanguages = Int32.MaxValue;

            // The client and server flags must be set before InitializeComponent, because they
            // decide which panels and combos are created.
            if (m_Device.Runtime == HmiApplicationRtId.ScadaClient)
            {
                m_IsSCADAClient = true;
                if (!HmiObjectHandle.IsNullOrEmpty(m_Device.Server))
                {
                    m_Server = m_Device.Server.GetHmiBaseObject() as HmiObject;
                }
            }
            if (m_Device.Runtime == HmiApplicationRtId.ScadaSrv) 
            {
                m_IsSCADAServer = true;
            }

            InitializeComponent();

            if (IsGridPanelDisplayed)
            {
                InitGrid();
            }

            if (IsLanguagePanelDisplayed)
            {
                InitCultureObjects();
            }

            // Subscribes last, so events only reach controls that already exist.
            SubscribeToEvents();
        }

        /// <summary>
        /// Disposes the editor.
        /// </summary>
        private void DisposeEditor()
        {
            // Unsubscribes first, so no handler runs against controls that are being disposed.
            UnsubscribeFromEvents();

            if (IsGridPanelDisplayed)
            {
                if (m_ToolBarCtrl != null)
                {
                    // dispose icons allocated by simple renderable object builder.
                    IBar toolBar = m_ToolBarCtrl.Bar;
                    // The toolbar images were created by ToBitmap in InitializeComponent and
                    // belong to this view, so they are disposed here.
                    foreach (IBarItem element in toolBar)
                    {
                        element.ActionItem.LargeImage.Dispose();
                        element.ActionItem.LargeDisabledImage.Dispose();
                    }

                    m_ToolBarCtrl.Dispose();
                }

                if (m_LanguageIcon != null)
                {
                    m_LanguageIcon.Dispose();
                }

                if (m_ControlDragDropEventMediator != null)
                {
                    m_ControlDragDropEventMediator.Dispose();
                    m_ControlDragDropEventMediator = null;
                }

                if (m_Grid != null)
                {
                    m_Grid.Dispose();
                    m_Grid = null;
                }
            }
        }

        /// <summary>
        /// Initializes all controls of the view.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();

            // Size
            Size = new Size(700, 631);

            // Header
            m_Header = new SnapInBackground();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(FontSettings));
            resources.ApplyResources(m_Header, "m_Header");
            m_Header.ActiveWindowlessChild = null;
            m_Header.AllowDrop = true;
            m_Header.ForeColor = System.Drawing.Color.Black;
            m_Header.HeadlineAlignment = HeadLineBar.Alignment.Left;
            m_Header.Name = "m_Header";
            m_Header.TabStop = false;
            m_Header.ToolTipRequired = true;
            m_Header.WindowlessActivated = true;
            m_Header.BackColor = Colors.PVBG;
            m_Header.Location = new Point(0, 0);
            m_Header.Size = new Size(800, 36);

            // UserControl.
            BackColor = Colors.PVBG;

            if (IsLanguagePanelDisplayed)
            {
                m_LanguagePanel = new GroupBox();
                m_LanguagePanel.SuspendLayout();

                // LanguagePanel
                m_LanguagePanel.ActiveWindowlessChild = null;
                m_LanguagePanel.AllowDrop = true;
                m_LanguagePanel.Location = new System.Drawing.Point(12, 36);
                m_LanguagePanel.Size = new System.Drawing.Size(700, 54);
                m_LanguagePanel.Text = ResourceManager.GetString("m_LanguagePanel.Text");
                m_LanguagePanel.MouseEnteredInContainer = false;
                m_LanguagePanel.Name = "m_LanguagePanel";
                m_LanguagePanel.TabStop = false;

                if (IsSCADAServer)
                {
                    m_RuntimeLanguageForSingleObjectsLabel = new Label();
                    m_RuntimeLanguageForSingleObjects = new ComboBox();

                    // RuntimeLanguageForNonMultiLanguageObjectsLabel
                    m_RuntimeLanguageForSingleObjectsLabel.AccessibleDescription =
                        ResourceManager.GetString("m_SingleLangObjectLabel.AccessibleDescription");
                    m_RuntimeLanguageForSingleObjectsLabel.AccessibleName = "RuntimeLanguageForNonMultiLanguageObjectsLabel";
                    m_RuntimeLanguageForSingleObjectsLabel.Location = new System.Drawing.Point(24, 30);
                    m_RuntimeLanguageForSingleObjectsLabel.Name = "m_RuntimeLanguageForSingleObjectsLabel";
                    m_RuntimeLanguageForSingleObjectsLabel.Size = new System.Drawing.Size(300, 18);
                    m_RuntimeLanguageForSingleObjectsLabel.TabIndex = 0;
                    m_RuntimeLanguageForSingleObjectsLabel.Text = string.Empty;
                    m_RuntimeLanguageForSingleObjectsLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                    m_RuntimeLanguageForSingleObjectsLabel.Visible = false;
                    m_LanguagePanel.Controls.Add(m_RuntimeLanguageForSingleObjectsLabel);

                    // RuntimeLanguageForNonMultiLanguageObjects
                    m_RuntimeLanguageForSingleObjects.AccessibleDescription =
                        ResourceManager.GetString("m_SingleLangObject.AccessibleDescription");
                    m_RuntimeLanguageForSingleObjects.AccessibleName = "RuntimeLanguageForNonMultiLanguageObjects";
                    m_RuntimeLanguageForSingleObjects.DisplayContextMenu = true;
                    m_RuntimeLanguageForSingleObjects.FormattingEnabled = true;
                    m_RuntimeLanguageForSingleObjects.ImageList = null;
                    m_RuntimeLanguageForSingleObjects.ItemHeight = 12;
                    m_RuntimeLanguageForSingleObjects.Location = new System.Drawing.Point(800, 30);
                    m_RuntimeLanguageForSingleObjects.MaxDropDownItems = 12;
                    m_RuntimeLanguageForSingleObjects.MultiLanguageText = null;
                    m_RuntimeLanguageForSingleObjects.Name = "m_RuntimeLanguageForSingleObjects";
                    m_RuntimeLanguageForSingleObjects.Size = new System.Drawing.Size(170, 18);
                    m_RuntimeLanguageForSingleObjects.TabIndex = 0;
                    m_RuntimeLanguageForSingleObjects.Visible = false;
                    m_RuntimeLanguageForSingleObjects.SelectedIndexChanged += OnSingleObjectCultureChanged;
			        // Add event for control to get the color from theme.
			        m_RuntimeLanguageForSingleObjects.DropDownClosed += OnSingleObjectDropDownClosed;

                    if (HelpService != null)
                    {
                        HelpService.RegisterHelpInterface(this, m_RuntimeLanguageForSingleObjects);
                    }
                    m_LanguagePanel.Controls.Add(m_RuntimeLanguageForSingleObjects);
                }
                if (IsSCADAClient)
                {
                    m_DefaultClientRuntimeLanguageLabel = new Label();
                    m_DefaultClientRuntimeLanguage = new ComboBox();

                    // DefaultClientRuntimeLanguageLabel
                    m_DefaultClientRuntimeLanguageLabel.AccessibleDescription =
                        ResourceManager.GetString("m_SCADARTLanguageLabel.AccessibleDescription");
                    m_DefaultClientRuntimeLanguageLabel.AccessibleName = "DefaultClientRuntimeLanguageLabel";
                    m_DefaultClientRuntimeLanguageLabel.Location = new System.Drawing.Point(24, 30);
                    m_DefaultClientRuntimeLanguageLabel.Name = "m_DefaultClientRuntimeLanguageLabel";
                    m_DefaultClientRuntimeLanguageLabel.Size = new System.Drawing.Size(300, 18);
                    m_DefaultClientRuntimeLanguageLabel.TabIndex = 0;
                    m_DefaultClientRuntimeLanguageLabel.Text = "label1";
                    m_DefaultClientRuntimeLanguageLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
                    m_DefaultClientRuntimeLanguageLabel.Visible = false;
                    m_LanguagePanel.Controls.Add(m_DefaultClientRuntimeLanguageLabel);

                    // DefaultClientRuntimeLanguage
                    m_DefaultClientRuntimeLanguage.AccessibleDescription =
                        ResourceManager.GetString("m_SCADARTLanguage.AccessibleDescription");
                    m_DefaultClientRuntimeLanguage.AccessibleName = "DefaultClientRuntimeLanguage";
                    m_DefaultClientRuntimeLanguage.ItemHeight = 12;
                    m_DefaultClientRuntimeLanguage.Location = new System.Drawing.Point(800, 30);
                    m_DefaultClientRuntimeLanguage.MaxDropDownItems = 12;
                    m_DefaultClientRuntimeLanguage.Name = "m_DefaultClientRuntimeLanguage";
                    m_DefaultClientRuntimeLanguage.Size = new System.Drawing.Size(170, 18);
                    m_DefaultClientRuntimeLanguage.TabIndex = 1;
                    m_DefaultClientRuntimeLanguage.Visible = false;

                    if (HelpService != null) 
                    {
                        HelpService.RegisterHelpInterface(this, m_DefaultClientRuntimeLanguage);
                    }
                    m_LanguagePanel.Controls.Add(m_DefaultClientRuntimeLanguage);
                }
                Controls.Add(m_LanguagePanel);
            }

            if (IsGridPanelDisplayed)
            {
                //grid
                m_Grid = new GridClass();
                m_Grid.Create(null);
                m_Grid.AccessibleName = "FontSettingsGridControl";
                m_Grid.Name = "FontSettingsGridControl";
                m_Grid.Location = new System.Drawing.Point(12, 57);
                m_Grid.Size = new System.Drawing.Size(600, 327);

                //toolbar
                m_ToolBarCtrl = new ToolBarControl();
                IRenderableObjectBuilder itemBuilder = new SimpleRenderableObjectBuilder();
                IToolBar toolBar = itemBuilder.CreateToolBar(null);

                //upButton
                CommandEventHandler upButtonHandler = OnUpButtonClicked;
                IActionItem actionItem = new DefaultActionItem("m_UpButton");
                actionItem.CommandID = "ToolBar_UpButton";
                actionItem.Click += upButtonHandler;
                actionItem.Enabled = true;

                //Image
                actionItem.LargeImage = ((Icon)ResourceManager.GetObject("ICO_HMI_GlbaLfeMoveLanguageUp")).ToBitmap();
                //ImageDisabled
                actionItem.LargeDisabledImage =((Icon)ResourceManager.GetObject("ICO_HMI_GlbaLfeMoveLanguageUpDisabled")).ToBitmap();
                IBarItem barItem = toolBar.BarItemBuilder.CreateSwitchButton(actionItem);
                toolBar.Add(barItem);

                //downButton
                CommandEventHandler downButtonHandler = OnDownButtonClicked;
                actionItem = new DefaultActionItem("m_DownButton");
                actionItem.CommandID = "ToolBar_DownButton";
                actionItem.Click += downButtonHandler;
                actionItem.Enabled = true;
                //Image
                actionItem.LargeImage = ((Icon)ResourceManager.GetObject("ICO_HMI_GlbaLfeMoveLanguageDown")).ToBitmap();
                //ImageDisabled
                actionItem.LargeDisabledImage = ((Icon)ResourceManager.GetObject("ICO_HMI_GlbaLfeMoveLanguageDownDisabled")).ToBitmap();
                barItem = toolBar.BarItemBuilder.CreateSwitchButton(actionItem);
                toolBar.Add(barItem);

                m_ToolBarCtrl.Bar = toolBar;

                m_ToolBarCtrl.Location = new Point(3, 24);
                m_ToolBarCtrl.BackColor = Colors.DialogLight;
                m_ToolBarCtrl.Width = this.ClientRectangle.Width - 6;
                m_ToolBarCtrl.Height = 25;

                // Initially disable the toolbar buttons.
                m_ToolBarCtrl.Bar[0].ActionItem.Enabled = false;
                m_ToolBarCtrl.Bar[1].ActionItem.Enabled = false;

                if (HelpService != null)
                {
                    HelpService.RegisterHelpInterface(this, m_ToolBarCtrl);
                }

                //gridPanel
                m_GridPanel = new GroupBox();
                m_GridPanel.SuspendLayout();
                int gridPanelTop = 102;

                if (!IsLanguagePanelDisplayed)
                    gridPanelTop = 36;

                m_GridPanel.Name = "m_GridPanel";
                m_GridPanel.Text = ResourceManager.GetString("m_FontPanel.Text");
                m_GridPanel.Location = new System.Drawing.Point(12, gridPanelTop);
                m_GridPanel.Size = new System.Drawing.Size(700, 350);

                m_GridPanel.Controls.Add(m_ToolBarCtrl);
                m_GridPanel.Controls.Add(m_Grid);
                Controls.Add(m_GridPanel);
            }

            this.AccessibleName = this.ResourceManager.GetString("AccessibleName");
            Controls.Add(m_Header);
            Name = this.ResourceManager.GetString("Name");
            Size = new System.Drawing.Size(801, 579);
            WindowlessActivated = true;
            this.AutoScroll = true;

            if (IsLanguagePanelDisplayed) m_LanguagePanel.ResumeLayout(false);
            if (IsGridPanelDisplayed) m_GridPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Subscribes to events of objects / the eventmanager.
        /// </summary>
        private void SubscribeToEvents()
        {
            // Adding or removing a project language adds or removes the matching row.
            if (m_Context.PeCoreContext != null)
            {
                IServiceProvider RootObject = m_Context.PeCoreContext.EnvironmentRootObject as IServiceProvider;
                if (RootObject != null)
                {
                    ICultureManagerWriteEvents cultureManager =
                        RootObject.GetService(typeof(ICultureManager)) as ICultureManagerWriteEvents;
                    if (cultureManager != null)
                    {
                        cultureManager.CultureAddedEvent += new EventHandler<CultureEventArgs>(OnProjectLanguageAdded);
                        cultureManager.CultureRemovedEvent += new EventHandler<CultureEventArgs>(OnProjectLanguageRemoved); 
                    }
                }
            }

            ((HmiObject)Device).ObjectChangedEvent += new ObjectChangedEventHandler(OnDeviceChanged);

            if (IsSCADAClient)
            {
                if (m_Server != null)
                {
                    m_Server.ObjectChangedEvent += new ObjectChangedEventHandler(OnServerChanged);
                }

                m_DefaultClientRuntimeLanguage.SelectedIndexChanged += OnDefaultRuntimeLanguageChanged;
            }

            if (IsSCADAServer)
            {
                m_RuntimeLanguageForSingleObjects.SelectedIndexChanged += OnSingleObjectCultureChanged;
                m_RuntimeLanguageForSingleObjects.DropDownClosed += OnSingleObjectDropDownClosed;
            }

            if (IsGridPanelDisplayed)
            {
                // Grid
                if (m_Grid.Body != null)
                {
                    m_Grid.Body.ButtonClicked += OnOnlineLanguageChanged;
                    m_Grid.Body.ComboItemChanged += OnCustomFontFamilyChanged;
                    m_Grid.Body.ContextMenuItemsEdit += OnContextMenuItemsEdit;
                    m_Grid.RowHeader.ContextMenuItemsEdit += OnContextMenuItemsEdit;
                    m_Grid.ColumnHeader.ContextMenuItemsEdit += OnColumnHeaderContextMenuItemsEdit;
                    m_Grid.Body.SelectionManager.Select += OnRowSelected;

                    // The mediator passes the grid body's drag events to the handlers that reorder
                    // online languages.
                    m_ControlDragDropEventMediator = new ControlDragDropEventMediator();
                    m_ControlDragDropEventMediator.DragDrop += OnDragDropRuntimeLanguage;
                    m_ControlDragDropEventMediator.DragEnter += OnDragEnterRuntimeLanguage;
                    m_ControlDragDropEventMediator.DragOver += OnDragOverRuntimeLanguage;
                    m_Grid.Body.GridDragDrop.BeginDrag += OnDragBeginRuntimeLanguage;
                    m_Grid.Body.GridDragDrop.FinishDrag += OnDragFinishRuntimeLanguage;
                    m_ControlDragDropEventMediator.AttachControl(m_Grid.Body.BaseControl);

                    m_Grid.Body.AutoFillOut.AutoFillOutBegin += OnAutoFillOutBegin;
                    m_Grid.Body.AutoFillOut.AutoFillOutEnd += OnAutoFillOutEnd;
                    m_Grid.Body.AutoFillOut.AutoFillOutChanged += OnAutoFillOutChanged;

                   m_Grid.Body.ToolTipManager.ToolTipInfoRequest += OnGridToolTipManagerToolTipInfoRequest;
                }
                // Font settings changes raised elsewhere refresh the grid of this device.
                IEvent globalizationSettingEvent = EventManager == null ? null : EventManager["FontSettingsChangedEvent"];
                if (globalizationSettingEvent != null)
                {
                    globalizationSettingEvent.Targets += new FontSettingsChangedEventHandler(OnFontSettingsChanged);
                }
            }
        }

        /// <summary>
        /// Unsubscribes from events of objects / the eventmanager.
        /// </summary>
        private void UnsubscribeFromEvents()
        {
            if (m_Context.PeCoreContext != null)
            {
                IServiceProvider RootObject = m_Context.PeCoreContext.EnvironmentRootObject as IServiceProvider;
                if (RootObject != null)
                {
                    ICultureManagerWriteEvents cultureManager =
                        RootObject.GetService(typeof(ICultureManager)) as ICultureManagerWriteEvents;
                    if (cultureManager != null)
                    {
                        cultureManager.CultureAddedEvent -= new EventHandler<CultureEventArgs>(OnProjectLanguageAdded);
                        cultureManager.CultureRemovedEvent -= new EventHandler<CultureEventArgs>(OnProjectLanguageRemoved);
                    }
                }
            }

            ((HmiObject)Device).ObjectChangedEvent -= new ObjectChangedEventHandler(OnDeviceChanged);

            if (IsSCADAClient)
            {
                if (m_Server != null)
                {
                    m_Server.ObjectChangedEvent -= new ObjectChangedEventHandler(OnServerChanged);
                }

                m_DefaultClientRuntimeLanguage.SelectedIndexChanged -= OnDefaultRuntimeLanguageChanged;
            }

            if (IsSCADAServer)
            {
                m_RuntimeLanguageForSingleObjects.SelectedIndexChanged -= OnSingleObjectCultureChanged;
                m_RuntimeLanguageForSingleObjects.DropDownClosed -= OnSingleObjectDropDownClosed;
            }

            if (IsGridPanelDisplayed)
            {
                // Grid
                if (m_Grid.Body != null)
                {
                    m_Grid.Body.ButtonClicked -= OnOnlineLanguageChanged;
                    m_Grid.Body.ComboItemChanged -= OnCustomFontFamilyChanged;
                    m_Grid.Body.ContextMenuItemsEdit -= OnContextMenuItemsEdit;
                    m_Grid.RowHeader.ContextMenuItemsEdit -= OnContextMenuItemsEdit;
                    m_Grid.ColumnHeader.ContextMenuItemsEdit -= OnColumnHeaderContextMenuItemsEdit;
                    m_Grid.Body.SelectionManager.Select -= OnRowSelected;
                    m_ControlDragDropEventMediator.DragDrop -= OnDragDropRuntimeLanguage;
                    m_ControlDragDropEventMediator.DragEnter -= OnDragEnterRuntimeLanguage;
                    m_ControlDragDropEventMediator.DragOver -= OnDragOverRuntimeLanguage;
                    m_Grid.Body.GridDragDrop.BeginDrag -= OnDragBeginRuntimeLanguage;
                    m_Grid.Body.GridDragDrop.FinishDrag -= OnDragFinishRuntimeLanguage;
                    m_ControlDragDropEventMediator.DetachControl(m_Grid.Body.BaseControl);

                    m_Grid.Body.AutoFillOut.AutoFillOutBegin -= OnAutoFillOutBegin;
                    m_Grid.Body.AutoFillOut.AutoFillOutEnd -= OnAutoFillOutEnd;
                    m_Grid.Body.AutoFillOut.AutoFillOutChanged -= OnAutoFillOutChanged;

                    m_Grid.Body.ToolTipManager.ToolTipInfoRequest -= OnGridToolTipManagerToolTipInfoRequest;
                }
                IEvent globalizationSettingEvent = EventManager == null ? null : EventManager["FontSettingsChangedEvent"];
                if (globalizationSettingEvent != null)
                {
                    globalizationSettingEvent.Targets -= new FontSettingsChangedEventHandler(OnFontSettingsChanged);
                }

                if (m_ViewData != null)
                {
                    m_ViewData.MatrixChangedEvent -= OnMatrixChanged;
                }
            }
        }

        /// <summary>
        /// Handles the tooltip info request of the grid.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void OnGridToolTipManagerToolTipInfoRequest(object sender, GridToolTipInfoEventArgs e)
        {
        }

        /// <summary>
        /// Enable / Disable an online language from this device.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void OnOnlineLanguageChanged(object sender, EditorEventArgs e)
        {
            // Row 0 is the scroll target unless the changed row is no longer among the grid rows
            // after the rebuild.
            object currentRowIdentifier = m_Grid.Body.Rows[0].Identifier;
            bool oldValue = false;

            // The guard blocks re-entry, since writing the order and rebuilding the grid can raise
            // this event again.
            if (e.ColumnIdentifier.CompareTo(s_ColumnIdentActivate) == 0)
            {
                if (m_EventHandling)
                {
                    return;
                }
                m_EventHandling = true;
                Cell cell = m_Grid.Body.Cells[e.ColumnIdentifier, e.RowIdentifier]; // fetch cell for retrieval of row data
                if ((cell != null) && (cell.Editor.GetType() == (typeof(CheckBoxCellEditor)))&&
                    !cell.CellData.CellRestriction.Equals(CellDescription.CellRestrictions.HiddenContent))
                {
                    FontSettingsRowData rowData = cell.CellData.Content.ReferringObject as FontSettingsRowData;
                    if (rowData != null)
                    {
                        CultureInfo cultureToChange = CultureInfo.GetCultureInfo(rowData.LCID);
                        if (!rowData.Activate)
                        {
                            //activate
                            // MPI/DP and MPI is only support for some languages
                            // If not handled as online language the activation is not possible
                            // to prevent user from doing so no transaction is started
                            // and the undo function will be disabled
                            if (m_Device.IsOnlySupportsMBCS && !IsHandledAsOnlineLanguage(cultureToChange))
                            {
                                // No error message because checkbox
                                // is already disabled.
                                m_EventHandling = false;
                                return;
                            }

                            // The flag is flipped only while the device order is written. After
                            // the rebuild it is set to oldValue, so the notified row holds the
                            // correct value.
                            rowData.Activate = !rowData.Activate;
                            oldValue = true;

                            // There is the possibility that the device held the wrong
                            // value. OnlineLanguageCount hold the correct value so it
                            // must be tested if the gap must be filled.
                            string onlineLanguageString = cultureToChange.Name;
                            // With no online language the order is just this culture. Otherwise
                            // the culture is appended, e.g. "de-DE;en-US" plus "fr-FR" gives
                            // "de-DE;en-US;fr-FR".
                            if(m_OnlineLanguageCount != 0){
                                onlineLanguageString = m_Device.OnlineLanguageOrder + ";" + onlineLanguageString;
                            }

                            ChangeOnlineLanguageOrder(onlineLanguageString, true);
                            // ChangeOnlineLanguageOrder has already raised the count, so count - 1
                            // is the new last online position.
                            rowData.Order = (m_OnlineLanguageCount - 1).ToString();
                            // Moves the row to the end of the online block, so the grid order
                            // matches the device order.
                            m_ViewData.MoveRow((m_OnlineLanguageCount - 1), m_ViewData.IndexFromRow(e.RowIdentifier));
                            m_SelectedRowIndex = m_OnlineLanguageCount-1;
                        }
                        else if (m_OnlineLanguageCount == 1)
                        {
                            // check if the last item would be deselected and if so set the value to the last value.
                            rowData.Activate = !rowData.Activate;
                            // The device order is not changed, and the flag goes back to true
                            // after the rebuild, so the last online language stays active.
                            oldValue = true;
                        }
                        else
                        {
                            // deactivate
                            rowData.Activate = !rowData.Activate;
                            // The removal runs in a transaction that also recalculates
                            // m_OnlineLanguageCount.
                            RemoveOnlineLanguage(cultureToChange.Name);
                            rowData.Order = "";

                            // move the row to the right order
                            int index = m_ViewData.IndexFromRow(e.RowIdentifier);
                            // Target -1 moves the row out of the online block. Rows from its old
                            // index onwards are then renumbered. For example, deactivating "b" at
                            // index 1 in "a;b;c" leaves two online languages, and "c" gets order
                            // "1".
                            m_ViewData.MoveRow(-1, index);

                            // re-number order string
                            for (int i = index; i < m_OnlineLanguageCount; i++)
                            {
                                m_Rows[i].Order = i.ToString();
                            }
                        }
                    }

                   
                        // registered and unregistered languages gets new order by m_ViewData.MoveRow
                        if (m_Grid.Body.Rows.IndexOf(e.RowIdentifier) == -1)
                        {
                            currentRowIdentifier = e.RowIdentifier;
                        }
                        m_Grid.Body.Rebuild(RebuildModes.Data);
                        if (rowData != null)
                        {
                            rowData.Activate = oldValue;    // value set back so
                        }
                        // notified object is the correct one.
                        RefreshCheckBoxState();

                        // For SCADA devices the view data is rebuilt so that columns are hidden or
                        // shown again.
                        if (this.IsSCADAServer || this.IsSCADAClient)
                        {
                            // recreate the view data to hide/show columns
                            RefreshViewData();
                        }
                        else
                        {
                            // otherwise scroll to the right row but only if the current row has been changed
                            m_Grid.Body.ScrollManager.ScrollVertical(currentRowIdentifier);
                            if (m_Grid.Body.Rows.IndexOf(e.RowIdentifier) == -1)
                            {
                                m_Grid.Body.ScrollManager.ScrollVertical(e.RowIdentifier);
                            }
                        }

                        // change the offline languages
                        UpdateLanguageComboBoxes();
                        UpdateToolBarItems();
                    
                }
                m_EventHandling = false;
            }
        }

        /// <summary>
        /// Changes the customfontfamily of a device with the context change
        /// </summary>
        /// <param name="sender">The sender which called the event</param>
        /// <param name="e">The EventArgs</param>
        private void OnCustomFontFamilyChanged(object sender, EditorEventArgs e)
        {
            // The guard is set before the device write, so the device's own change notifications
            // are ignored.
            m_EventHandling = true;
            if (e.ColumnIdentifier.StartsWith(s_ColumnIdentCustomFontFamily))
            {
                // retrieve the cell to check if cell was locked
                Cell cell = m_Grid.Body.Cells[e.ColumnIdentifier, e.RowIdentifier];

                // Locked cells and cells without a combo editor are ignored.
                if ((cell != null) && (cell.Editor.GetType() == (typeof(ComboBoxCellEditor))) && 
                    !(cell.CellData.CellRestriction.Equals(CellDescription.CellRestrictions.Locked)))
                {
                    // retrieve 
                    FontSettingsRowData rowData = cell.CellData.Content.ReferringObject as FontSettingsRowData;
                    if (rowData != null)
                    {
                        // The custom column number is the last character of the column id, e.g.
                        // "CustomFontFamily2" gives 2.
                        int nr = Convert.ToInt16(e.ColumnIdentifier.Substring(e.ColumnIdentifier.Length - 1));
                        String newFamilyString = e.EditorControl.Text;
                        // The localized "none" entry is stored as null, meaning no custom font.
                        if (newFamilyString == GetLocalizedNoneValue()) newFamilyString = null;
                        CultureInfo culture = CultureInfo.GetCultureInfo(rowData.LCID);
                        // The old name is read before the change, to decide whether it must leave
                        // the drop-down list.
                        string oldFontFamilyName = Device.GetCustomFont(culture, nr);

					    ChangeCustomFont(culture, nr, newFamilyString);
					
                        // Rebuilds the drop-down lists of the other custom columns of this row.
                        // The edited column keeps its list.
                        UpdateComboHashesForOneRow(e.RowIdentifier as FontSettingsRowIdentifier, nr); 
                        // A configured family that is not installed is listed only because it was
                        // configured, so it is removed once it has been replaced.
                        if (oldFontFamilyName != null && !GlobalizationService.IsFontFamilyInstalled(oldFontFamilyName))
						{
                                RemoveEntryFromComboHash(e.RowIdentifier, e.ColumnIdentifier, oldFontFamilyName);
						}

                        // When the chosen family equals the default font family of this culture,
                        // the whole view data is rebuilt.
                        if (newFamilyString != null && Device.GetDefaultFont(culture).FontFamily.Name == newFamilyString)
                        {
                            RefreshViewData();
                        }
                    }
                }
            }
            m_EventHandling = false;
        }

        /// <summary>
        /// Event triggered when the drop list is closed.
	    /// The help events of the drop down list are retrigger and we can set the color here.
        /// </summary>
        /// <param name="sender">The sender object</param>
        /// <param name="e">The EventArgs</param>
        private void OnSingleObjectDropDownClosed(object sender, EventArgs e)
        {
            // After drop down event, the color of the combo box is from theme,
            // which is the default color, signle cliled on view/combox control
            // is the only way to update the color from Theme setting.
            RefreshScadaComboBoxColor();
        }

        /// <summary>
        /// Changes the culture of a device.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void OnSingleObjectCultureChanged(object sender, EventArgs e)
        {
            m_EventHandling = true;
            // Index 0 is the startup language. Items from 1 on map to m_SingleCultures[index - 1].
            // Index -1, meaning nothing selected, changes nothing.
            int selectedIndex = m_RuntimeLanguageForSingleObjects.SelectedIndex;

            if (selectedIndex > 0)
            {
                CultureInfo culture = CultureInfo.GetCultureInfo(m_SingleCultures[selectedIndex - 1]);
                // change only if directly configured option is not set or culture differs 
                bool changeIt = !(m_Device.IsSingleObjectCultureDirectlyConfigured) || (m_Device.SingleObjectCulture.LCID != culture.LCID);

                if (changeIt)
                {
                    ChangeSingleObjectCulture(culture);
                }
            }
            // Startup language selected
            else if (m_Device.IsSingleObjectCultureDirectlyConfigured)
            {
                // Null returns to the startup language. It is written only if a culture was
                // configured directly, so choosing the startup entry again writes nothing.
                ChangeSingleObjectCulture(null);
            }
            m_EventHandling = false;
        }

        /// <summary>
        /// Changes the culture of a device.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void OnDefaultRuntimeLanguageChanged(object sender, EventArgs e)
        {
            m_EventHandling = true;
            // Index 0 is the server startup language. Items from 1 on map to
            // m_RuntimeCultures[index - 1].
            int selectedIndex = m_DefaultClientRuntimeLanguage.SelectedIndex;

            if (selectedIndex > 0)
            {
                CultureInfo culture = CultureInfo.GetCultureInfo(m_RuntimeCultures[selectedIndex - 1]);
                // change only if directly configured option is not set or culture differs 
                bool changeIt = !(m_Device.IsSCADAClientRunTimeCultureDirectlyConfigured) || (m_Device.SCADAClientRunTimeCulture.LCID != culture.LCID);
                if (changeIt)
                {
                    ChangeDefaultRuntimeLanguage(culture);
                }
            }
            // menu item for configured clients in server and "startup language on server" selected
            else if (m_Device.IsSCADAClientRunTimeCultureDirectlyConfigured)
            {
                // Null returns to the server's startup language, and only when a culture was
                // configured directly.
                ChangeDefaultRuntimeLanguage(null);
            }
            m_EventHandling = false;
        }

        /// <summary>
        /// Handles the removal of a project language resulting in the update of the relevant view data.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void OnProjectLanguageRemoved(object sender, CultureEventArgs e)
        {
            // a scada client should not be refreshed because there will be no changes for him
            if (!IsSCADAClient)
            {
                // Only the first culture in the event is handled.
                CultureInfo cultureToRemove = e.Cultures[0];
                
                // Must be true if the cultureToRemove was also configured
                // as online language.
                bool removedRT = false;

                // if the online language is left over, the language of the rest is used.
                if (m_OnlineLanguageCount == 1 && m_Rows[0].LCID == cultureToRemove.LCID)
                    removedRT = true;

                // recalculate online language count, set flag and delete the remaining culture
                m_OnlineLanguageCount = GetOnlineLanguageCount();
                // The count is read again from the device before the row of the removed culture is
                // deleted.
                m_ViewData.DeleteFontSettingsRows(new object[] { new FontSettingsRowIdentifier(cultureToRemove.LCID) });

                // if the online language was deleted, the first available online language is
                // set as leftover
                if (removedRT)
                {
                    // If the removed culture was the only online language, the row of the culture
                    // now held in the device order gets order "0", is activated and moves to the
                    // top.
                    int cultureCount = m_Rows.Count;
                    CultureInfo newCulture = new CultureInfo(m_Device.OnlineLanguageOrder);
                    for (int i = 0; i < cultureCount; i++)
                    {
                        int lcid = m_Rows[i].LCID;
                        if(lcid.ToString() == newCulture.LCID.ToString()){
                            m_Rows[i].Order = "0";
                            m_Rows[i].Activate = true;
                            m_ViewData.MoveRow(0, i);
                            break;
                        }
                    }
                }

                m_Grid.Body.Rebuild(RebuildModes.Data);
                RefreshCheckBoxState();

                UpdateLanguageComboBoxes();
                UpdateToolBarItems();
            }   
        }

        /// <summary>
        /// Handles the creation of a new project language resulting in the update of the relevant view data.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void OnProjectLanguageAdded(object sender, CultureEventArgs e)
        {
            // a scada client should not be refreshed because there will be no changes for him
            if (!IsSCADAClient)
            {
                CultureInfo cultureToAdd = e.Cultures[0];
                string[] fixedFontArray = m_Device.GetFixedFontFamilies(cultureToAdd); 
                string orderString = IsOnlineLanguage(cultureToAdd);

                // language data
                Font defaultFont = m_Device.GetDefaultFont(cultureToAdd);
                String defaultFontString = this.GetFontStringFromFont(defaultFont);
                
                // newly relevant columns can be flagged
                bool rtActivate = true;
                // An empty order string means the device does not list the culture as online.
                if (orderString == string.Empty) rtActivate = false;

                //insert new row at the end
                m_ViewData.InsertFontSettingsRow(null, true, new FontSettingsRowData
                    (orderString, LanguageDlc.GetLanguageDisplayName(cultureToAdd.Name), rtActivate, fixedFontArray, m_Device.GetCustomFont(cultureToAdd), defaultFontString, cultureToAdd.LCID, m_Device, this), null);
            
                // activate a online language if there is one
                if(rtActivate == true){
                    m_ViewData.MoveRow(-1, 1);   
                }

                UpdateComboHashes(); 

                m_Grid.Body.Rebuild(RebuildModes.Data);
                //repaint row background images
                m_Grid.Refresh();

                RefreshCheckBoxState();
                UpdateLanguageComboBoxes();
            }
        }

        /// <summary>
        /// Event triggered when availability of fonts changes.
        /// </summary>
        /// <param name="sender">Sender of event.</param>
        /// <param name="args">Event parameters.</param>
        private void OnFontSettingsChanged(object sender, FontSettingsChangedEventArgs args)
        {
            // Ignored while this view is writing itself, and for changes that belong to other
            // devices.
            if (sender != null && args != null && !m_EventHandling)
            {
                HmiObject changedObject = sender as HmiObject;
                if (changedObject != null && changedObject.Device == m_Device)
                {
                    m_OnlineLanguageCount = GetOnlineLanguageCount();
                    RefreshViewData(); 
                }
            }
        }

        /// <summary>
        /// Handles a change of the grid matrix, i.e. a row swap within the online languages.
        /// </summary>
        /// <param name="arg">The arguments of the matrix change.</param>
        private void OnMatrixChanged(MatrixChangeEventArgs arg)
        {
            m_EventHandling = true;
            // Only row moves with at least two identifiers are handled. A missing target means the
            // end of the online block.
            if (arg.EventType == MatrixChangeEventArgs.MatrixChangeType.ChangeX)
            {
                if (((object[])arg.Identifiers).Length > 1)
                {
                    // if there is a row-swap within the online languages
                    FontSettingsRowIdentifier sourceIdentifier = (((object[])arg.Identifiers)[0]) as FontSettingsRowIdentifier;
                    FontSettingsRowIdentifier targetIdentifier = (((object[])arg.Identifiers)[1]) as FontSettingsRowIdentifier;

                    if (sourceIdentifier != null)
                    {
                        int sourceRow = GetDataFromLCID((int)sourceIdentifier.RowIdentifierData);
                        // With no target row, the source goes to position m_OnlineLanguageCount,
                        // the end of the online block.
                        int targetRow = targetIdentifier == null ? m_OnlineLanguageCount : GetDataFromLCID((int)targetIdentifier.RowIdentifierData);
                        SwapRows(sourceRow, targetRow);
                    }
                }
            }
            m_EventHandling = false;
        }

        private void OnServerChanged(object sender, ObjectChangedEventArgs e)
        {
            if (e == null || string.IsNullOrEmpty(e.PropertyName)) { return; }
            if (e.PropertyName == "OnlineLanguageOrder")
            {
                UpdateLanguageComboBoxes();
            }
        }
        /// <summary>
        /// Update the view data if something within device actual SCADA client configured culture 
        /// or single object culture changed (eg. by reverting).
        /// </summary>
        /// <param name="sender">The notified object.</param>
        /// <param name="e">Additional event data.</param>
        private void OnDeviceChanged(object sender, ObjectChangedEventArgs e)
        {
            // The combos are refreshed only for changes made elsewhere. While this view writes,
            // its combo already shows the new value.
            if (e == null || string.IsNullOrEmpty(e.PropertyName)) { return; }
            
            switch (e.PropertyName)
            {
                case "SingleObjectCulture":
                    {
                        if (!m_EventHandling)
                        {
                            UpdateLanguageComboBoxes();
                        }
                    }
                    break;
                case "SCADAClientRunTimeCulture":
                    {
                        if (!m_EventHandling)
                        {
                            UpdateLanguageComboBoxes();
                        }
                    }
                    break;
                case "OnlineLanguageOrder":
                    {
                        if (!m_EventHandling)
                        {
                            m_OnlineLanguageCount = GetOnlineLanguageCount();
                            RefreshViewData();
                            UpdateLanguageComboBoxes();
                            UpdateToolBarItems();
                        }
                    }
                    break;
                // The listener moves from the old server to the new one. With no server, the
                // client combo is cleared and disabled.
                case "Server":
                    {
                        // unregister from old server
                        if (m_Server != null)
                        {
                            m_Server.ObjectChangedEvent -= new ObjectChangedEventHandler(OnServerChanged);
                            m_Server = null;
                        }

                        // get the new server and register for object changed event
                        if (!HmiObjectHandle.IsNullOrEmpty(m_Device.Server))
                        {
                            m_Server = m_Device.Server.GetHmiBaseObject() as HmiObject;
                            if (m_Server != null)
                            {
                                m_Server.ObjectChangedEvent += new ObjectChangedEventHandler(OnServerChanged);
                            }
                        }

                        UpdateLanguageComboBoxes();
                    }
                    break;
            }
        }

        /// <summary>
        /// Provides for the context menu of the columnheader.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void OnColumnHeaderContextMenuItemsEdit(object sender, ContextMenuEventArgs e)
        {
            // Rebuilds the header menu: a show/hide submenu with every column except LCID and
            // Icon, followed by "optimize width".
            if (e != null && e.ContextMenu != null)
            {
                e.ContextMenu.Clear();

                // Show/hide column(s).
                IActionItem actionItem = new DefaultActionItem(m_ResourceManager.GetString("ShowHideColumn"));
                actionItem.DefaultItem = false;
                actionItem.Enabled = true;
                actionItem.CommandID = null;
                IContainerBarItem containerItem = e.ContextMenu.BarItemBuilder.CreateContainerItem(actionItem);
                e.ContextMenu.Add(containerItem);

                string lockedColumnIdentifier = string.Empty;

                foreach (Column column in m_Grid.Body.Columns)
                {
                    string key = column.Identifier;
                    if (key == s_ColumnIdentLCID || key == s_ColumnIdentIcon)
                    {
                        // LCID is never visible, no need to show it in the context menu.
                        // Icon column can not hide/unhide.
                        continue;
                    }

                    string text;
                    if (key.StartsWith(s_ColumnIdentFixedFontFamily) ||
                         key.StartsWith(s_ColumnIdentCustomFontFamily))
                    {
                        int colNr;
                        Int32.TryParse(key[key.Length - 1].ToString(), out colNr);
                        // Family captions are the resource text of the prefix plus a number
                        // starting at 1, e.g. id "CustomFontFamily0" shows "<text> 1".
                        text = m_ResourceManager.GetString(key.Substring(0, key.Length - 1)) + ' ' + (colNr + 1);
                    }
                    else
                    {
                        text = m_ResourceManager.GetString(key);
                    }
                    actionItem = new DefaultActionItem(text);
                    actionItem.DefaultItem = false;
                    // unfortunately there might be other context commands whom
                    // action ID are pointers, so we cannot check the value of its pointer
                    // (<some interface pointer cast>actionItem.CommandID) != null
                    // is not a sufficient check.
                    actionItem.CommandID = column;
                    actionItem.Checked = column.Visible;
                    // Locked columns are listed but cannot be toggled.
                    actionItem.Enabled = !(column.Lock);
                    actionItem.Click += OnContextMenuItemClickedShowHide;

                    IBarItem item = e.ContextMenu.BarItemBuilder.CreateCheckBox(actionItem);
                    containerItem.Add(item);

                    // After the loop this holds the last visible column in grid order.
                    if (column.Visible)
                        lockedColumnIdentifier = column.Identifier;
                }

                // Optimize is enabled only if the header selection holds a column other than Icon.
                // With whole horizontal room, the last visible column alone does not count.
                bool optimizeEnabled = false;
                if (m_Grid.ColumnHeader != null && m_Grid.ColumnHeader.SelectionManager != null && m_Grid.ColumnHeader.SelectionManager.Selection != null)
                {
                    bool onlyIcon = m_Grid.Body.GridLayout.WholeHorizontalRoom;
                    for (int i = 0; i < m_Grid.ColumnHeader.SelectionManager.Selection.Count; i++)
                    {
                        AreaDescription selection = m_Grid.ColumnHeader.SelectionManager.Selection[i];
                        if (selection.ColumnIdentifiers != null)
                        {
                            foreach (string identifier in selection.ColumnIdentifiers)
                            {
                                if (onlyIcon && identifier.Equals(lockedColumnIdentifier))
                                {
                                    // because of whole horizontal room the last visible column must be iconColumn
                                    continue;
                                }
                                if (identifier != s_ColumnIdentIcon)
                                {
                                    optimizeEnabled = true;
                                }
                            }
                        }
                    }
                }

                // Optimize width
                actionItem = new DefaultActionItem(m_ResourceManager.GetString("OptimizeWidth"));
                actionItem.DefaultItem = false;
                actionItem.CommandID = null;
                actionItem.Enabled = optimizeEnabled;
                actionItem.Click += OnContextMenuItemClickedOptimize;
                IBarItem optimizeItem = e.ContextMenu.BarItemBuilder.CreateLabel(actionItem);
                e.ContextMenu.Add(optimizeItem);
            }
        }

        /// <summary>
        /// Called when clicked on an entry in the context menu and it is used to toggle the visibility of a column.
        /// </summary>
        /// <param name="sender">Action item that has be clicked.</param>
        /// <param name="e">Additional event arguments.</param>
        private static void OnContextMenuItemClickedShowHide(object sender, EventArgs e)
        {
            IActionItem actionItem = sender as IActionItem;
            if (actionItem != null)
            {
                // CommandID carries the Column itself, as set when the menu was built.
                Column column = (Column)actionItem.CommandID;
                if (column != null)
                {
                    column.Visible = !column.Visible;
                }
            }
        }

        /// <summary>
        /// Called when clicked on the optimize entry in the context menu and it is used to optimize widths of selected columns.
        /// </summary>
        /// <param name="sender">Action item that has be clicked.</param>
        /// <param name="e">Additional event arguments.</param>
        private void OnContextMenuItemClickedOptimize(object sender, EventArgs e)
        {
            // Each selected header area is optimized on its own. The Icon column keeps its fixed
            // width.
            if (m_Grid.ColumnHeader != null && m_Grid.ColumnHeader.SelectionManager != null && m_Grid.ColumnHeader.SelectionManager.Selection != null)
            {
                for (int i = 0; i < m_Grid.ColumnHeader.SelectionManager.Selection.Count; i++)
                {
                    AreaDescription selection = m_Grid.ColumnHeader.SelectionManager.Selection[i];
                    if (selection.ColumnIdentifiers != null && selection.ColumnIdentifiers.Length > 0)
                    {
                        string[] selectedColumns = selection.ColumnIdentifiers;
                        List<string> optimizeColumns = new List<string>(selectedColumns.Length);
                        foreach (string columnName in selectedColumns)
                        {
                            // Prevent the icon column from being optimized
                            if (columnName != s_ColumnIdentIcon)
                            {
                                optimizeColumns.Add(columnName);
                            }
                        }
                        m_Grid.Body.OptimizeColumns(optimizeColumns.ToArray());
                    }
                }
            }
        }

        /// <summary>
        /// Handles the context menu when pressing the right mouse button. This is currently used 
        /// to set up the context menu used for the copy and paste operations on the default font cells.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Additional event parameters.</param>
        private void OnContextMenuItemsEdit(object sender, ContextMenuEventArgs e)
        {
            bool isDefaultFont = false;
            // Every time a contextmenu is called 
            // need to know if Default Fonts Cell are selected
            // if the Default Font are selected, the copy and paste menu item will be added,
            // otherwise will not be added.
            Cell cell = m_Grid.Body.HitTest(m_Grid.Body.BaseControl.PointToClient(e.Location));
            if (cell != null && cell.AssociatedColumn.Identifier == s_ColumnIdentDefaultFont)
            {
                isDefaultFont = true;
            }

            // The menu is built only for a valid selected row. Otherwise the grid's menu stays
            // unchanged.
            if (e.ContextMenu != null &&
                m_SelectedRowIndex >= 0 && m_SelectedRowIndex < m_Rows.Count)
            {
                // Hover is set to prevent the grid from painting the background of the contextmenu blue
                e.ContextMenu.Hovered = true;

                // Setup up the copy and paste menu item only for the default font cells.
                if (isDefaultFont && this.ClipboardService != null)
                {
                    // The grid adds its own copy and paste menu items to the context menu, we need to
                    // wire them up with our own events.
                    for (int i = 0; i < e.ContextMenu.Count; i++)
                    {
                        IBarItem barItem = e.ContextMenu[i];
                        if (barItem != null && barItem.ActionItem != null && barItem.ActionItem.CommandID is ContextMenuCommandId)
                        {
                            ContextMenuCommandId id = (ContextMenuCommandId)barItem.ActionItem.CommandID;
                           
                            switch (id)
                            {
                                case ContextMenuCommandId.Copy:
                                    barItem.ActionItem.Click += this.OnDefaultFontCopy;
                                    barItem.ActionItem.ShortcutKeys = System.Windows.Forms.Shortcut.None;
                                    break;
                                case ContextMenuCommandId.Paste:
                                    barItem.ActionItem.Click += this.OnDefaultFontPaste;
                                    barItem.ActionItem.ShortcutKeys = System.Windows.Forms.Shortcut.None;    
                                    barItem.Hovered = false;
                                    // Disable context menu item if clipboard has no text or text with wrong format.
                                    string value = this.ClipboardService.GetClipboardData().GetData(typeof(string)) as string;
                                    // Paste is disabled unless the clipboard text can be parsed as
                                    // a font.
                                    if (string.IsNullOrEmpty(value) || this.GetFontFromFontString(value) == null)
                                    {
                                        barItem.ActionItem.Enabled = false;
                                    }
                                    break;
                                default:
                                    // Remove undo and redo menu items and all other grid menu items if some gets added.
                                    e.ContextMenu.Remove(barItem);
                                    // Steps back one, because removing an item moves the next one
                                    // to index i.
                                    i--;
                                    break;
                            }
                        }
                    }

                    // add a separator line because copy and paste are global menu items
                    e.ContextMenu.Add(e.ContextMenu.BarItemBuilder.CreateSeparator());
                }
                else
                {
                    // Remove all default menu items.
                    e.ContextMenu.Clear();
                }

                // MoveUp
                string moveUpText = ResourceManager.GetString("ContextMenu_MoveUp");
                IActionItem upActionItem = new DefaultActionItem(moveUpText);
                // Both move items start disabled. They are enabled further down only for an active
                // row that is not already at the edge of the online block.
                upActionItem.Enabled = false;
                upActionItem.Click += OnUpButtonClicked;
                IBarItem upItem = e.ContextMenu.BarItemBuilder.CreateLabel(upActionItem);
                e.ContextMenu.Add(upItem);
                if (m_SelectedRowIndex <= 0)
                {
                    // Disable up button if first row.
                    upActionItem.Enabled = false;
                }

                // MoveDown
                string moveDownText = ResourceManager.GetString("ContextMenu_MoveDown");
                IActionItem downActionItem = new DefaultActionItem(moveDownText);
                downActionItem.Enabled = false;
                downActionItem.Click += OnDownButtonClicked;
                IBarItem downItem = e.ContextMenu.BarItemBuilder.CreateLabel(downActionItem);
                e.ContextMenu.Add(downItem);

                //check if the selected row is deactivated
                if (m_Rows[m_SelectedRowIndex].Activate)
                {
                    //check first
                    if (m_SelectedRowIndex > 0)
                    {
                        upActionItem.Enabled = true;
                    }

                    // check last
                    if (m_SelectedRowIndex < m_OnlineLanguageCount - 1)
                    {
                        // Down is enabled only above the last online row. With 3 online languages,
                        // row 2 cannot move down.
                        downActionItem.Enabled = true;
                    }
                }
            }
        }

        /// <summary>
        /// Handles the OnCopy event on the context menu of the default font cell.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Additional event arguments.</param>
        private void OnDefaultFontCopy(object sender, EventArgs e)
        {
            // -1 means no row has been selected since the last copy or paste.
            if (m_SelectedRowIndex < 0 || this.ClipboardService == null)
            {
                return;
            }

            FontSettingsRowData rowData = m_Rows[m_SelectedRowIndex];
            if (rowData == null)
            {
                return;
            }

            // Create the new dataObject
            IDataObject dataObject = this.ClipboardService.CreateDataObject();
            dataObject.SetData(rowData.DefaultFont);
            this.ClipboardService.SetClipboardData(dataObject);

            // Reset, so the next copy or paste needs a fresh row selection.
            m_SelectedRowIndex = -1;
        }

        /// <summary>
        /// Handles the OnPaste event on the context menu of the default font cell.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Additional event arguments.</param>
        private void OnDefaultFontPaste(object sender, EventArgs e)
        {
            if (m_SelectedRowIndex < 0 || this.ClipboardService == null)
            {
                return;
            }

            string value = this.ClipboardService.GetClipboardData().GetData(typeof(string)) as string;

            FontSettingsRowData rowData = m_Rows[m_SelectedRowIndex];
            if (rowData == null)
            {
                return;
            }

            CultureInfo culture = CultureInfo.GetCultureInfo(rowData.LCID);
            // Text that cannot be parsed leaves the device and the row unchanged.
            Font font = this.GetFontFromFontString(value);
            if (font == null)
            {
                return;
            }

            ChangeDefaultFont(culture, font);
            // The row shows what the device actually stored, which may differ from the pasted
            // text.
            rowData.DefaultFont = this.GetFontStringFromFont(m_Device.GetDefaultFont(culture));

            m_SelectedRowIndex = -1;
        }

        /// <summary>
        /// Moves a row up, when the up button is clicked.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void OnUpButtonClicked(object sender, EventArgs e)
        {
            if(m_SelectedRowIndex < 0)
            {
                return;
            }
            // Row 0 cannot move up. The grid selection is taken before the swap and applied again
            // after the rebuild.
            if (m_SelectedRowIndex > 0)
            {
                // retrieve grid selection
                Selection selection = m_Grid.Body.SelectionManager.Selection;

                //swap the selected row with the above one
                SwapRows(m_SelectedRowIndex, m_SelectedRowIndex - 1);
                m_Grid.Body.Rebuild(RebuildModes.Data);
                //repaint row background images
                m_Grid.Refresh();

                // row number of the moved row
                int movedRowIndex = m_SelectedRowIndex;

                // update selection
                if (selection != null)
                {
                    // restore selection
                    m_Grid.Body.SelectionManager.CreateSelection(selection.Last.ColumnIdentifiers,
                                                                 selection.Last.RowIdentifiers);
                }

                // update rownumber of selected row
                m_SelectedRowIndex = movedRowIndex - 1;
            }

            // After a move up, down is always possible. Up is disabled once the row reaches index
            // 0.
            m_ToolBarCtrl.Bar[1].ActionItem.Enabled = true;
            m_ToolBarCtrl.Bar[0].ActionItem.Enabled = (m_SelectedRowIndex == 0) ? false : true;
        }

        /// <summary>
        /// Moves a row down, when the down button is clicked.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private void OnDownButtonClicked(object sender, EventArgs e)
        {
            if (m_SelectedRowIndex < 0)
            {
                return;
            }
            if (m_SelectedRowIndex < m_Rows.Count)
            {
                // retrieve grid selection
                Selection selection = m_Grid.Body.SelectionManager.Selection;

                //swap the selected row with the below one
                SwapRows(m_SelectedRowIndex, m_SelectedRowIndex + 2);
                m_Grid.Body.Rebuild(RebuildModes.Data);
                //repaint row background images
                m_Grid.Refresh();

                // row number of the moved row
                int movedRowIndex = m_SelectedRowIndex;

                // update selection
                if (selection != null)
                {
                    // restore selection
                    m_Grid.Body.SelectionManager.CreateSelection(selection.Last.ColumnIdentifiers,
                                                                 selection.Last.RowIdentifiers);
                }

                // update rownumber of selected row
                m_SelectedRowIndex = movedRowIndex + 1;
            }

            // After a move down, up is possible. Down is disabled at the last online position.
            m_ToolBarCtrl.Bar[0].ActionItem.Enabled = true;
            m_ToolBarCtrl.Bar[1].ActionItem.Enabled = !(m_SelectedRowIndex == m_OnlineLanguageCount - 1);
        }

        /// <summary>
        /// When a row changes selection, the toolbar needs to update itself.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="args">Event arguments.</param>
        private void OnRowSelected(object sender, SelectEventArgs args)
        {
            // Only the first row of the first selected area counts.
            if ((args != null) && (args.SelectedAreas != null) && (args.SelectedAreas.Count > 0))
            {
                m_SelectedRowIndex = m_ViewData.IndexFromRow(args.SelectedAreas[0].RowIdentifiers[0]);
                
                UpdateToolBarItems();
            }
        }

        /// <summary>
        /// Initiates drag.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="args">Event arguments.</param>
        private void OnDragBeginRuntimeLanguage(object sender, BeginDragEventArgs args)
        {
            // no dragging if more than one cell is selected
            if (m_Grid.Body.SelectionManager.Selection.IsMultiRowsSelected(m_Grid.Body.Columns))
                return;

            Cell mouseOverCell = m_Grid.Body.HitTest(args.MousePosition);

            if (mouseOverCell != null)
            {
                // Rows at or after m_OnlineLanguageCount are offline and cannot be dragged. With 3
                // online languages only rows 0 to 2 start a drag.
                int rowNumber = m_ViewData.IndexFromRow(mouseOverCell.AssociatedRow.Identifier);
                
                // Only rows in the online language mode can be moved.
                if (rowNumber >= m_OnlineLanguageCount)
                {
                    return;
                }
                // The row index is the payload. The drop handler reads it back as an int.
                IDataObject dataObject = new DataObject(rowNumber);
                args.DataObject = dataObject;
                args.Effects = DragDropEffects.Move;
            }
        }

        /// <summary>
        /// Exclude copy operation.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="args">Event arguments.</param>
        private static void OnDragEnterRuntimeLanguage(object sender, DragEventArgs args)
        {
            // Dragging always moves and never copies.
            args.Effect = DragDropEffects.Move;
        }

        /// <summary>
        /// Manages drag over.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="args">Event arguments.</param>
        private void OnDragOverRuntimeLanguage(object sender, DragEventArgs args)
        {
            Cell cell = m_Grid.Body.HitTest(m_Grid.Body.BaseControl.PointToClient(new Point(args.X, args.Y)));
            if (cell == null)
            {
                args.Effect = DragDropEffects.None;
                return;
            }
            int dropRow = m_ViewData.IndexFromRow(cell.AssociatedRow.Identifier);

            // A drop is allowed only on an online row.
            args.Effect = (dropRow >= m_OnlineLanguageCount) ? DragDropEffects.None : DragDropEffects.Move;
        }

        /// <summary>
        /// Reset drag effects.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="e">Event arguments.</param>
        private static void OnDragFinishRuntimeLanguage(object sender, FinishDragEventArgs e)
        {
            e.Effects = DragDropEffects.None;
        }

        /// <summary>
        /// Swaps the language of the selected row and the language of the row to which it is dragged and dropped.
        /// </summary>
        /// <param name="sender">Sender of the event.</param>
        /// <param name="args">Event arguments.</param>
        private void OnDragDropRuntimeLanguage(object sender, DragEventArgs args)
        {
            // The guard keeps the device writes below from being handled again as outside changes.
            m_EventHandling = true;
            // fetcg the target culture by the cell location
            Cell cell = m_Grid.Body.HitTest(m_Grid.Body.BaseControl.PointToClient(new Point(args.X, args.Y)));
            if (cell == null)
            {
                m_EventHandling = false;
                return;
            }
            int dropRowNumber = m_ViewData.IndexFromRow(cell.AssociatedRow.Identifier);

            // fetch the row number of the selected row.
            object sourceData = args.Data.GetData(typeof(int));
            // A payload that is not a row index from this grid is ignored.
            if (!(sourceData is int))
            {
                m_EventHandling = false;
                return;
            }
            int sourceRowNumber = (int)sourceData;
            int dropRow = dropRowNumber;

            // if the target culture is after the source language, the row number must be adjusted because swapping
            if (dropRowNumber > sourceRowNumber)
            {
                // For example, row 0 dropped on row 2 calls SwapRows(0, 3), while the selection
                // moves to index 2.
                dropRowNumber = dropRowNumber + 1;
            }

            if (dropRowNumber != sourceRowNumber)
            {
                SwapRows(sourceRowNumber, dropRowNumber);
                m_Grid.Body.Rebuild(RebuildModes.Data);
                //repaint row background images
                m_Grid.Refresh();

                // The selection uses the drop row before the adjustment.
                m_SelectedRowIndex = dropRow;
                UpdateToolBarItems();
            }
            m_EventHandling = false;
        }

        /// <summary>
        /// Save cells selected for auto fill out from.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnAutoFillOutBegin(object sender, AutoFillOutEventArgs e)
        {
            if (e != null && e.AutoFillOutArea != null)
            {
                m_AutoFillOutStartCells = e.AutoFillOutArea.RowIdentifiers;
            }
        }

        /// <summary>
        /// Prevent active and non-online rows from being dragged
        /// </summary>
        /// <param name="sender">The event sender.</param>
        /// <param name="e">The event arguments.</param>
        private static void OnAutoFillOutChanged(object sender, GridAutoFillOutChangedEventArgs e)
        {
            // The fill may not reach into the margin grid, since
            // MaxNumberOfAutoFillOutInsertedRows is 0 and no rows can be inserted.
            if (e.NumberOfAutoFillRowsInMarginGrid != 0)
            {
                e.ForbiddenCursor = true;
            }
        }

        /// <summary>
        /// Perform auto fill out the data.
        /// </summary>
        /// <param name="sender">Event sender.</param>
        /// <param name="e">Event arguments.</param>
        private void OnAutoFillOutEnd(object sender, AutoFillOutEventArgs e)
        {
            // The fill runs only if its start was recorded. The start cells are cleared
            // afterwards.
            if (m_AutoFillOutStartCells != null && e != null)
            {
                DoAutoFillOut(e);
                m_AutoFillOutStartCells = null;
            }
        }
		#endregion

        #region Grid handling

        /// <summary>
        /// Initializes the grid.
        /// </summary>
        private void InitGrid()
        {
            if (m_Grid == null)
                return;

            // The order matters: rows first, then the view data built on them, then the columns
            // that the view data feeds.
            CreateGridData();

            CreateViewData();

            SetupGrid();

            // initial filling to grid view
            m_Grid.DoOperation();

            // tell Grid that the last column shall not fill out the whole horizontal space
            if (m_Grid.Body != null)
            {
                m_Grid.Body.GridLayout.WholeHorizontalRoom = false;
            }

            // images for the checkboxes must be updated much time
            RefreshCheckBoxState();

            if (m_Grid.Body != null)
            {
                m_Grid.Body.DisplayContextMenu = true;
            }
            m_Grid.RowHeader.DisplayContextMenu = true;
            m_Grid.ColumnHeader.DisplayContextMenu = true;

            if (m_Grid.Body != null)
            {
                m_Grid.Body.GridDragDrop.AllowDrag = true;
                // Reordering through the row header is off. Only the drag handlers, which are
                // limited to online rows, move rows.
                m_Grid.RowHeader.AllowRowReorder = false;
                m_Grid.Body.BaseControl.AllowDrop = true;
            }

            if (m_Grid.Body != null)
            {
                // initialize and activate the auto fill out mechanism
                m_Grid.Body.AutoFillOut = new GridAutoFillOut((m_Grid.Body as GridClass));
                m_Grid.Body.AutoFillOut.AllowAutoFillOut = true;
                // The fill can change existing rows but never insert new ones.
                m_Grid.Body.AutoFillOut.MaxNumberOfAutoFillOutInsertedRows = 0;
            }
        }

        /// <summary>
        /// Creates the data for the Grid.
        /// </summary>
        private void CreateGridData()
        {
            //init size of list for font settings rows
            m_Rows = new List<FontSettingsRowData>();

            // Sorts the project languages by display name, ignoring case, with an insertion sort.
            IList<CultureInfo> displayedSettings = LanguageDlc.ProjectLanguages;

            // Sort projectLanguages by local language name.
            for (int i = 1; i < displayedSettings.Count; i++)
            {
                CultureInfo culture = displayedSettings[i];
                string languageName = LanguageDlc.GetLanguageDisplayName(culture.Name);
                int j;
                for (j = i - 1;
                     j > -1 &&
                     string.Compare(LanguageDlc.GetLanguageDisplayName(displayedSettings[j].Name), languageName,
                                    StringComparison.OrdinalIgnoreCase) > 0;
                     j--)
                {
                    displayedSettings[j + 1] = displayedSettings[j];
                    displayedSettings[j] = culture;
                }
            }
            
            //sort the cultures
            string[] onlineDeviceLanguages = m_Device.OnlineLanguageOrder.Split(new Char[] { ';' });
            // Moves each culture of the device order to position r, so rows 0 to count - 1 are the
            // online languages in device order. For example, "en-US;de-DE" puts en-US at 0 and
            // de-DE at 1. An empty entry stops early.
            int r;
            for (r = 0; r < m_OnlineLanguageCount; r++)
            {
                if (string.IsNullOrEmpty(onlineDeviceLanguages[r]))
                    break;

                string currentLanguage = onlineDeviceLanguages[r];
                for (int k = 0; k < displayedSettings.Count; k++)
                {
                    CultureInfo temp = displayedSettings[k];
                    if (temp.Name.Equals(currentLanguage))
                    {
                        for (int l = k; l > r; l--)
                        {
                            //exchange cultures
                            displayedSettings[l] = displayedSettings[l - 1];
                            displayedSettings[l - 1] = temp;
                        }
                        break;
                    }
                }
            }

            //sort the cultures which are not online cultures, but handled as such
            int hacSortCount = 0;
            // Among the remaining cultures, those that cannot be handled as online languages move
            // to the end of the list. hacSortCount counts them.
            int cultureCount2 = m_OnlineLanguageCount;
            for (int i = m_OnlineLanguageCount; i < displayedSettings.Count; i++)
            {
                if (!IsHandledAsOnlineLanguage(displayedSettings[cultureCount2]))
                {
                    hacSortCount++;
                    CultureInfo tempCulture = displayedSettings[cultureCount2];

                    // move culture to end of list of custom languages
                    for (int j = cultureCount2; j < displayedSettings.Count - 1; j++)
                    {
                        displayedSettings[j] = displayedSettings[j + 1];
                    }
                    displayedSettings[displayedSettings.Count - 1] = tempCulture;
                }
                else
                {
                    cultureCount2++;
                }
            }

            //sort the cultures which are not online cultures 
            for (int i = displayedSettings.Count - hacSortCount; i < displayedSettings.Count; i++)
            {
                // The moved tail is sorted by display name again. It stays behind the cultures
                // that can be online.
                CultureInfo culture = displayedSettings[i];
                string languageName = LanguageDlc.GetLanguageDisplayName(culture.Name);
                int j;
                for (j = i - 1;
                     j > displayedSettings.Count - hacSortCount - 1 && string.Compare(LanguageDlc.GetLanguageDisplayName(displayedSettings[j].Name), languageName, StringComparison.OrdinalIgnoreCase) > 0;
                     j--)
                {
                    displayedSettings[j + 1] = displayedSettings[j];
                    displayedSettings[j] = culture;
                }
            }            

            //create rows for all cultures
            int counter = 0;
            //cache number of fonts for rows
            m_FixCount = m_Device.MaxAmountOfFixedFontFamilies;
            // Rows below the online count get their index as order and are active. All other rows
            // get an empty order and are inactive.
            foreach (CultureInfo culture in displayedSettings)
            {
                string[] fixedFonts = m_Device.GetFixedFontFamilies(culture);
                String defaultFontString = GetFontStringFromFont(m_Device.GetDefaultFont(culture));

                if (counter < m_OnlineLanguageCount)
                {
                    m_Rows.Add(new FontSettingsRowData(counter.ToString(), LanguageDlc.GetLanguageDisplayName(culture.Name), true, fixedFonts, m_Device.GetCustomFont(culture), defaultFontString, culture.LCID, m_Device, this));
                }
                else
                {
                    m_Rows.Add(new FontSettingsRowData("", LanguageDlc.GetLanguageDisplayName(culture.Name), false, fixedFonts, m_Device.GetCustomFont(culture), defaultFontString, culture.LCID, m_Device, this));
                }
                counter++;
            }
        }

        /// <summary>
        /// Creates the view data for the grid.
        /// </summary>
        private void CreateViewData()
        {
            // unregister event delegates
            if (m_ViewData != null)
            {
                // The old view data loses its listener, so only the current one reports matrix
                // changes.
                m_ViewData.MatrixChangedEvent -= OnMatrixChanged;
            }

            //create viewdatas
            m_ViewData = new FontSettingsViewData(m_Rows, m_Grid, this);
			m_ViewData.InitFontSettingsViewData();

            // register event delegates
            m_ViewData.MatrixChangedEvent += OnMatrixChanged;

            // fill the comboHash
            UpdateComboHashes();
        }

        /// <summary>
        /// Setup the grid.
        /// </summary>
        private void SetupGrid()
        {
            if (m_Grid != null)
            {
                if (m_Grid.Body != null && m_Grid.Body.GridLayout != null)
                {
                    m_Grid.ColumnHeader.GridLayout.VerticalSeparatorsVisible = true;
                    m_Grid.RowHeader.RowHeaderVisible = true;
                    m_Grid.Body.GridLayout.DefaultInputRow = false;
                }

                m_Grid.Dock = DockStyle.Bottom;
                m_Grid.Height -= 30;

                // Columns are added in a fixed order that UpdateComboHashesCommon relies on: LCID,
                // Icon, Order, Activate, Language, the fixed families, DefaultFont, then the
                // custom families at 6 + m_FixCount + i.
                if (m_ViewData != null)
                {
                    //size of columns, needed for widths
                    int fixFamNumber = m_FixCount;
                    // A negative custom font quantity is treated as no custom columns.
                    int customFamNumber = m_Device.CustomFontQuantity;
                    if (customFamNumber < 0)
                        customFamNumber = 0;
                    // For example, 2 fixed and 4 custom families need 50+50+100+100+20+200+400 =
                    // 920 px.
                    int calWidth = (s_OrderColumnWidth + s_ActivateColumnWidth + s_LanguageColumnWidth
                                            + s_DefaultFontColumnWidth + s_IconColumnWidth + (s_FixedFontFamilyColumnWidth * fixFamNumber)
                                            + (s_CustomFontFamilyColumnWidth * customFamNumber));

                    //size of the controls
                    int deltaWidth = m_GridPanel.Width - m_Grid.Width;

                    //Size-method won't work on the components, and the UI has to be adjusted (if the grid is to small)
                    if (m_Grid.Width < calWidth)
                    {
                        // The grid widens when there is no language panel, or when the widened
                        // panel would reach the language panel's width. The panels keep their
                        // margin around the grid, deltaWidth.
                        if (!IsLanguagePanelDisplayed || (IsLanguagePanelDisplayed && ((calWidth + deltaWidth) >= m_LanguagePanel.Width)))
                        {
                            SuspendLayout();
                            m_Grid.Width = calWidth;
                            calWidth = calWidth + deltaWidth;
                            m_GridPanel.Width = calWidth;
                            if (IsLanguagePanelDisplayed)
                            {
                                m_LanguagePanel.Width = calWidth;
                            }
                            m_ToolBarCtrl.Width = this.ClientRectangle.Width - 6;
                            ResumeLayout();
                        }
                    }
                    
                    // set up grid columns
                    if (m_Grid.Body != null)
                    {
                        // Language LCID: invisible
					    Column column = m_Grid.Body.AddColumn(new StringCellPainter(), new StringCellEditor(), s_ColumnIdentLCID, null);
					    column.Width = s_LCIDColumnWidth;
					    column.Visible = false;
					    // language Icon
					    column = m_Grid.Body.AddColumn(new IconCellPainter(), null, s_ColumnIdentIcon, null);
					    column.Width = s_IconColumnWidth;
					    column.ReadOnly = true;
					    column.AutoSize = false;
					    // The icon column is the drag handle, and drop targets are marked by a
					    // line at the top.
					    column.AllowImmediateDragDrop = true;
					    column.DragDropPainting = Cell.DragDropPaintings.TopLine;
					    // Order online languages: visible
					    StringCellPainter stringPainter = new StringCellPainter();
					    stringPainter.TextAlignment = Alignment.MidCenter;
					    column = m_Grid.Body.AddColumn(stringPainter, new StringCellEditor(), s_ColumnIdentOrder, null);
					    column.Width = s_OrderColumnWidth;
					    column.ReadOnly = true;
					    // Language Activation: visible
					    CheckBoxCellPainter checkPainter = new CheckBoxCellPainter();
					    checkPainter.CheckBoxAlignment = Alignment.MidCenter;
					    column = m_Grid.Body.AddColumn(checkPainter, new CheckBoxCellEditor(), s_ColumnIdentActivate, null);
					    column.Width = s_ActivateColumnWidth;
					    // Auto fill is allowed only on Activate, DefaultFont and the custom family
					    // columns.
					    column.AllowAutoFillout = true;
					    // Language name: visible
					    column = m_Grid.Body.AddColumn(new StringCellPainter(), new StringCellEditor(), s_ColumnIdentLanguage, null);
					    column.Width = s_LanguageColumnWidth;
					    column.ReadOnly = true;
					    for (int i = 0; i < m_FixCount; i++)
					    {
						    // standard fonts of device: read only
						    column = m_Grid.Body.AddColumn(new StringCellPainter(), new StringCellEditor(), s_ColumnIdentFixedFontFamily + i, null);
						    column.Width = s_FixedFontFamilyColumnWidth;
						    column.ReadOnly = true;
					    }
					    // Language Default Font: visible
					    UIDefaultFontCellEditor editor = new UIDefaultFontCellEditor(this);
					    editor.DisplayContextMenu = true;
					    editor.CustomTypeConverter = new StringConverter();
					    editor.CustomUITypeEditor = new UIDefaultFontEditor();
					    UITypeCellPainter painter = new UITypeCellPainter();
					    column = m_Grid.Body.AddColumn(painter, editor, s_ColumnIdentDefaultFont, null);
					    column.Width = s_DefaultFontColumnWidth;
					    column.AllowAutoFillout = true;
					    for (int i = 0; i < customFamNumber; i++)
					    {
						    // ConfiguredFontFamily Editable Combobox
						    column = m_Grid.Body.AddColumn(new ComboBoxCellPainter(), new ComboBoxCellEditor(), s_ColumnIdentCustomFontFamily + i, null);
						    column.Width = s_CustomFontFamilyColumnWidth;
						    column.AllowAutoFillout = true;
					    }
                    }
                    InitColumnsDisplayName();
                }

                // Uses the field rather than HelpService, so registration happens only if the
                // service was already resolved.
                if (m_HelpService != null) { m_HelpService.RegisterHelpInterface(this, m_Grid.Body); }
            }
        }

        /// <summary>
        /// Refresh view data.
        /// </summary>
        private void RefreshViewData()
        {
            if (m_Grid != null)
            {
                // Rebuilds rows and view data from the current device state.
                CreateGridData();
                CreateViewData();

                m_Grid.Refresh();
            }
        }

        #endregion
        /// <summary>
        /// Initializes column grid header.
        /// </summary>
        private void InitColumnsDisplayName()
        {
            // Column: Flag
            m_Grid.ColumnHeaders[0].CaptionItems[s_ColumnIdentIcon, 0].Content.WriteAttribute(string.Empty);
            // Column: Activate
            string localizedText = ResourceManager.GetString(s_ColumnIdentActivate);
            m_Grid.ColumnHeaders[0].CaptionItems[s_ColumnIdentActivate, 0].Content.WriteAttribute(localizedText);
            // Column: Order
            localizedText = ResourceManager.GetString(s_ColumnIdentOrder);
            m_Grid.ColumnHeaders[0].CaptionItems[s_ColumnIdentOrder, 0].Content.WriteAttribute(localizedText);
            // Column: Language
            localizedText = ResourceManager.GetString(s_ColumnIdentLanguage);
            m_Grid.ColumnHeaders[0].CaptionItems[s_ColumnIdentLanguage, 0].Content.WriteAttribute(localizedText);
            // Column: FixedFontFamily
            for (int i = 0; i < m_FixCount; i++)
            {
                localizedText = ResourceManager.GetString(s_ColumnIdentFixedFontFamily);
                // Captions count from 1 while column ids count from 0.
                m_Grid.ColumnHeaders[0].CaptionItems[s_ColumnIdentFixedFontFamily + i, 0].Content.WriteAttribute(localizedText + ' ' + (i + 1));
            }
            // Column: Default font
            localizedText = ResourceManager.GetString(s_ColumnIdentDefaultFont);
            m_Grid.ColumnHeaders[0].CaptionItems[s_ColumnIdentDefaultFont, 0].Content.WriteAttribute(localizedText);
            // Column: CustomFontFamily
            for (int i = 0; i < m_Device.CustomFontQuantity; i++)
            {
                localizedText = ResourceManager.GetString(s_ColumnIdentCustomFontFamily);
                m_Grid.ColumnHeaders[0].CaptionItems[s_ColumnIdentCustomFontFamily + i, 0].Content.WriteAttribute(localizedText + ' ' + (i + 1));
            }

            if (HelpService != null)
            {
                HelpService.RegisterHelpInterface(this, m_Grid.ColumnHeaders[0]);
            } 
        }

        #region Internal methods

        /// <summary>
        /// Returns the value of a cell describing if a culture is an online language
        /// </summary>
        /// <param name="culture">The CultureInfo of a Language name</param>
        /// <returns>The value of m_OnlineLanguages, so it returns, if its an OnlineLanguage</returns>
        internal string IsOnlineLanguage(CultureInfo culture)
        {  

            // use own list of currently online languages 
            // no notifiers will be fired!
            int i = 0;

            // With no online language, every culture is offline.
            if(m_OnlineLanguageCount == 0)
            {
                return "";
            }
            
            // Returns the position in the device order as text, e.g. "fr-FR" in "de-DE;fr-FR"
            // gives "1". Empty if the culture is not listed.
            string[] languageList = m_Device.OnlineLanguageOrder.Split(new Char[] { ';' });
            
            foreach (string s in languageList)
            {
                if (s == culture.Name)
                {
                    return i.ToString();
                }
                i++;
            }
            
            return string.Empty;
        }

        /// <summary>
        /// Query method that returns the count of online cultures--different from
        /// count of offline cultures.
        /// </summary>
        /// <returns>Number of online cultures.</returns>
        private int GetOnlineLanguageCount()
        {
            // The number of ';'-separated names, e.g. "de-DE;en-US" gives 2. Null or empty gives
            // 0.
            if (string.IsNullOrEmpty(this.Device.OnlineLanguageOrder))
            {
                return 0;
            }

            return this.Device.OnlineLanguageOrder.Split(new Char[] { ';' }).Length;
        }

        /// <summary>
        /// Initialises combo boxes for device production tab.
        /// </summary>
        private void InitCultureObjects()
        {
            if (IsLanguagePanelDisplayed)
            {
                if (IsSCADAServer)
                {
                    // Set Labels, size, position of single object combo box.
                    // Only OS can have single object culture.
                    m_RuntimeLanguageForSingleObjectsLabel.Text = ResourceManager.GetString("SingleObject");
                    // The combo is placed 2 px to the right of its label.
                    m_RuntimeLanguageForSingleObjects.Left = m_RuntimeLanguageForSingleObjectsLabel.Width + m_RuntimeLanguageForSingleObjectsLabel.Left + 2;
                    m_RuntimeLanguageForSingleObjectsLabel.Visible = true;
                    m_RuntimeLanguageForSingleObjects.Visible = true;
                }

                if (IsSCADAClient)
                {
                    // Set Labels, size, position of single object combo box.
                    m_DefaultClientRuntimeLanguageLabel.Text = ResourceManager.GetString("SCADAClient");
                    m_DefaultClientRuntimeLanguage.Left = m_DefaultClientRuntimeLanguageLabel.Width + m_DefaultClientRuntimeLanguageLabel.Left + 2;
                    m_DefaultClientRuntimeLanguageLabel.Visible = true;
                    m_DefaultClientRuntimeLanguage.Visible = true;
                }
            }
            UpdateLanguageComboBoxes();
        }

        /// <summary>
        /// Fill single object and SCADA client RT combo boxes.
        /// </summary>
        private void UpdateLanguageComboBoxes()
        {
            if (IsLanguagePanelDisplayed)
            {
                if (IsSCADAClient)
                {
                    // Item 0 is always the startup entry. Items 1 to n map to m_RuntimeCultures[0
                    // to n-1].
                    m_DefaultClientRuntimeLanguage.Items.Clear();
                    m_RuntimeCultures.Clear();

                    // With no server, the combo is emptied, disabled and reset.
                    if (HmiObjectHandle.IsNullOrEmpty(m_Device.Server))
                    {
                        m_DefaultClientRuntimeLanguage.Enabled = false;
                        m_DefaultClientRuntimeLanguage.ResetBackColor();
                        m_DefaultClientRuntimeLanguage.ResetText();
                        return;
                    }
                    else
                    {
                        IHmiDevice server = m_Device.Server.GetHmiBaseObject() as IHmiDevice;
                        m_DefaultClientRuntimeLanguage.Enabled = true;
                        IList<CultureInfo> onlineCultures = GlobalizationService.OnlineCultures(server);
                        // configured culture
                        int configuredCultureId = 0;
                        if (m_Device.SCADAClientRunTimeCulture != null)
                        {
                            configuredCultureId = m_Device.SCADAClientRunTimeCulture.LCID;
                        }

                        // startup record at index 0
                        m_DefaultClientRuntimeLanguage.Items.Add(ResourceManager.GetString("StartupLanguageOnServer"));
                        int index = 0;

                        // all online cultures of server
                        foreach (CultureInfo culture in onlineCultures)
                        {
                            index++;
                            String displayName = LanguageDlc.GetLanguageDisplayName(culture.Name);
                            m_DefaultClientRuntimeLanguage.Items.Add(displayName);

                            m_RuntimeCultures.Add(culture.LCID);

                            if (configuredCultureId == culture.LCID)
                            {
                                // A matching culture selects index 0 when it is not configured
                                // directly, i.e. when it comes from the startup language.
                                m_DefaultClientRuntimeLanguage.SelectedIndex = (!(Device.IsSCADAClientRunTimeCultureDirectlyConfigured)) ? 0 : index;
                            }
                        }

                        // configured and not online culture
                        if (m_RuntimeCultures.Count > 0 && m_DefaultClientRuntimeLanguage.SelectedIndex == -1)
                        {
                            // Test to see if we have some default language configured
                            if (configuredCultureId != 0)
                            {
                                // A configured culture that is not online on the server is shown
                                // only as text, with no selected item.
                                m_DefaultClientRuntimeLanguage.Text = LanguageDlc.GetLanguageDisplayName(CultureInfo.GetCultureInfo(configuredCultureId).Name);
                            }
                            else
                            {
                                // revert to start language
                                m_DefaultClientRuntimeLanguage.SelectedIndex = 0;
                            }
                        }
                        else
                        {
                            m_DefaultClientRuntimeLanguage.BackColor = Colors.White;
                        }
                    }
                }

                // Fill combo box for single object only for ScadaSrv
                if (IsSCADAServer)
                {
                    m_RuntimeLanguageForSingleObjects.Items.Clear();
                    m_SingleCultures.Clear();
                    // configured culture
                    int configuredCultureId = 0;
                    if (m_Device.SingleObjectCulture != null)
                    {
                        configuredCultureId = m_Device.SingleObjectCulture.LCID;
                    }

                    IList<CultureInfo> onlineCultures = GlobalizationService.OnlineCultures(m_Device);

                    // startup record at index 0
                    m_RuntimeLanguageForSingleObjects.Items.Add(ResourceManager.GetString("StartupLanguage"));
                    int index = 0;

                    // all online cultures of device
                    foreach (CultureInfo culture in onlineCultures)
                    {
                        index++;
                        String displayName = LanguageDlc.GetLanguageDisplayName(culture.Name);
                        m_RuntimeLanguageForSingleObjects.Items.Add(displayName);

                        m_SingleCultures.Add(culture.LCID);

                        if (configuredCultureId == culture.LCID)
                        {
                            // The same rule applies here: index 0 unless the single object culture
                            // is configured directly.
                            m_RuntimeLanguageForSingleObjects.SelectedIndex = (!(Device.IsSingleObjectCultureDirectlyConfigured)) ? 0 : index;
                        }
                    }
                    // configured and not online culture
                    if (m_SingleCultures.Count > 0 && m_RuntimeLanguageForSingleObjects.SelectedIndex == -1)
                    {
                        // Test to see if we have some default language configured
                        if (configuredCultureId != 0)
                        {
                            m_RuntimeLanguageForSingleObjects.Text = LanguageDlc.GetLanguageDisplayName(CultureInfo.GetCultureInfo(configuredCultureId).Name);
                        }
                        else
                        {
                            // revert to start language
                            m_RuntimeLanguageForSingleObjects.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        m_RuntimeLanguageForSingleObjects.BackColor = Colors.White;
                    }                    
                }

                RefreshScadaComboBoxColor();
            }
        }

        private void RefreshScadaComboBoxColor()
        {
            // The back colour marks an invalid configured culture. Devices without validation keep
            // the current colour.
            IPropertyValid propertyValid = this.Device as IPropertyValid;

            if (propertyValid != null)
            {
                if (IsSCADAClient)
                {
                    m_DefaultClientRuntimeLanguage.BackColor = propertyValid.IsValid("SCADAClientRunTimeCulture") ? Colors.White : Colors.RolloutErrorInput;
                }
                if (IsSCADAServer)
                {
                    m_RuntimeLanguageForSingleObjects.BackColor = propertyValid.IsValid("SingleObjectCulture") ? Colors.White : Colors.RolloutErrorInput;
                }
            }
        }

        /// <summary>
        /// Determines if the culture supports online mode
        /// </summary>
        /// <param name="culture">The culuture to check</param>
        /// <returns>True if the language can be used as an online language</returns>
        internal bool IsHandledAsOnlineLanguage(CultureInfo culture)
        {
            // Note that EP HMI only can display DBCS languages
            // if folder specific fonts are defined.
            // MPI / DP also only works with specific DBCS languages.
            // Therefore the list of available cultures for the device
            // must be tested. This function already tests this because
            // available font families are taked into accont (OnlineCultures).
            return IsDevicePropertyValid("OnlineLanguage", culture)
                || GlobalizationService.OnlineCultures(m_Device).Contains(culture);
        }

        /// <summary>
        /// Tests if the fontfamily is valid for MPI/DP and EP HMI
        /// </summary>
        /// <param name="fontFamilyName">The name of the whished font family</param>
        /// <param name="culture">The whished language</param>
        /// <returns>True if its valid, else false</returns>
        internal bool IsValidFontFamilyForDefaultFont(string fontFamilyName, CultureInfo culture)
        {
            bool returnValue = false;
            // Exact, case-sensitive name match against the families available for the device and
            // culture.
            foreach (FontFamily fontFamily in GlobalizationService.GetAvailableFontFamilies(m_Device, culture))
            {
                if (fontFamily.Name.Equals(fontFamilyName))
                {
                    returnValue = true;
                    break;
                }
            }
            return returnValue;
        }

        /// <summary>
        /// Queries whether the specified property is valid.
        /// </summary>
        /// <param name="propertyName">Name of the property to query for validity.</param>
        /// <param name="culture">Culture like online language who might invalidate the property value.</param>
        internal bool IsDevicePropertyValid(string propertyName, CultureInfo culture)
        {
            MultiLanguageString unused;
            return IsDevicePropertyValid(propertyName, culture, out unused);
        }

        /// <summary>
        /// Queries whether the specified property is valid.
        /// </summary>
        /// <param name="propertyName">Name of the property to query for validity.</param>
        /// <param name="culture">Culture like online language who might invalidate the property value.</param>
        /// <param name="reason">Reason why the property value is invalid.</param>
        internal bool IsDevicePropertyValid(string propertyName, CultureInfo culture, out MultiLanguageString reason)
        {
            IPropertyValid propertyValid = Device as IPropertyValid;
            if (propertyValid != null)
            {
                return propertyValid.IsValid(propertyName, culture, out reason);
            }
            // A device without validation counts every property as valid, with no reason.
            reason = null;
            return true;
        }

        /// <summary>
        /// Update all drop down sources for each activated language row
        /// </summary>
        private void UpdateComboHashes()
        {          
            if (m_ViewData == null)
                return;

            // Combo hashes are written into the grid's data, so the grid must use the current view
            // data first.
            if (m_Grid.Body.GridData != m_ViewData) 
            {
                m_Grid.Body.GridData = m_ViewData;
            }

            int fontQuantity = m_Device.CustomFontQuantity;
            if (fontQuantity <= 0)
                return;
            IViewData viewData = m_Grid.Body.GridData;
            int rowIndex = 0;
            foreach (FontSettingsRowData row in m_Rows)
            {
                CultureInfo culture = new CultureInfo(row.LCID);
                IList<FontFamily> fonts = GlobalizationService.GetAvailableFontFamiliesForConfig(m_Device, culture);
                UpdateComboHashesCommon(fontQuantity, rowIndex, false, 0, culture, fonts, viewData);
                rowIndex++;
            }
        }

        /// <summary>
        /// Updates the combo hashes for one row
        /// </summary>
        /// <param name="rowIdent">The rowIdentifier to identify the row</param>
        /// <param name="customFontColumn">The custom font column to update</param>
        private void UpdateComboHashesForOneRow(FontSettingsRowIdentifier rowIdent, int customFontColumn)
        {
            int fontQuantity = m_Device.CustomFontQuantity;
            if (fontQuantity == 0)
                return;
            IViewData viewData = m_Grid.Body.GridData;
            int rowIndex = viewData.IndexFromRow(rowIdent);
            // The row identifier data holds the LCID.
            CultureInfo culture = CultureInfo.GetCultureInfo(Convert.ToInt32(rowIdent.RowIdentifierData));
            IList<FontFamily> fonts = GlobalizationService.GetAvailableFontFamiliesForConfig(m_Device, culture);
            UpdateComboHashesCommon(fontQuantity, rowIndex, true, customFontColumn, culture, fonts, viewData);
        }

        /// <summary>
        /// Updates the comboHashes
        /// </summary>
        /// <param name="fontQuantity">The total quantity of custom fonts</param>
        /// <param name="rowIndex">The row index</param>
        /// <param name="checkForColumn">true if the columns should be checked, false if not</param>
        /// <param name="customFontColumn">The index of the column to be updated (if checkforColumn is true) </param>
        /// <param name="culture">The Current culture</param>
        /// <param name="fonts">The available fonts for config</param>
        /// <param name="gridBodyData">The GridBodyData, were the changes should be set on</param>
        private void UpdateComboHashesCommon(int fontQuantity, int rowIndex, bool checkForColumn, int customFontColumn,
                                                CultureInfo culture, IList<FontFamily> fonts, IViewData gridBodyData)
        {
            // Builds the drop-down list of each custom column of one row. With checkForColumn, the
            // column customFontColumn is skipped and keeps its list.
            for (int index = 0; index < fontQuantity; index++)
            {
                if (!(checkForColumn) || (customFontColumn != index))
                {
                    ItemHashtable itemHash = new ItemHashtable();

                    // Add localized none value="none"
                    string noneValue = GetLocalizedNoneValue();
                    // The "none" entry always comes first.
                    itemHash.Add(noneValue, noneValue);

                    // Check the userconfigured Customfontfamily
                    string configuredFontFamilyName = m_Device.GetCustomFont(culture, index);

                    // ensure the configured string is present, if its not in the list
                    bool isInsert = false;

                    // A configured family is inserted before the first available name that
                    // compares greater, or appended at the end. For example, "Foo" among Arial and
                    // Tahoma gives Arial, Foo, Tahoma.
                    foreach (FontFamily font in fonts)
                    {
                        if (configuredFontFamilyName != null &&
                            !(isInsert) &&
                            (font.Name.CompareTo(configuredFontFamilyName) > 0))
                        {
                            isInsert = true;
                            itemHash.Add(configuredFontFamilyName, configuredFontFamilyName);
                        }
                        itemHash.Add(font.Name, font.Name);
                    }

                    if (configuredFontFamilyName != null && !(isInsert))
                    {
                        isInsert = true;
                        itemHash.Add(configuredFontFamilyName, configuredFontFamilyName);
                    }

                    // Grid column index = index + 6 + m_FixCount. With 2 fixed families, custom
                    // column 0 is column 8.
                    gridBodyData.AddItemHash(index + 6 + m_FixCount, rowIndex, itemHash);
                }
            }
        }

        /// <summary>
        /// Removes an entry from the comboHash based on the columnId and the entryString
        /// </summary>
        /// <param name="rowIdent">The rowIndentifier of the item to remove</param>
        /// <param name="columnId">The corresponding column to the row</param>
        /// <param name="entryString">The string of the entry, which should be removed</param>
        private void RemoveEntryFromComboHash(Object rowIdent, string columnId, string entryString)
        {
            IViewData viewData = m_Grid.Body.GridData;
            ItemHashtable itemHash = viewData.GetItemHash(columnId, rowIdent);
            itemHash.Remove(entryString);
        }

        /// <summary>
        /// Opens a fontdialog.
        /// </summary>
        /// <param name="culture">Culture parameter.</param>
        /// <returns>font string.</returns>
        internal string ShowFontDialog(CultureInfo culture)
        {
            if (culture != null)
            {
                DefaultFontDialog fontDlg = new DefaultFontDialog(new FontSettingsDialogAdapter(GlobalizationService, m_Device, culture));
                // font in string yields different point size.
                fontDlg.ResultFont = m_Device.GetDefaultFont(culture);
                if (fontDlg.ShowDialog() == System.Windows.Forms.DialogResult.OK)
                {
                    // The result is rebuilt in pixel units before being turned into a string.
                    Font retFont = new Font(fontDlg.ResultFont.FontFamily.Name, fontDlg.ResultFont.Size, fontDlg.ResultFont.Style, GraphicsUnit.Pixel);
                    return GetFontStringFromFont(retFont);
                }
            }
            // Cancel or a null culture gives an empty string.
            return string.Empty;
        }

        internal string SetAndGetValue(CultureInfo culture, string value)
        {
            // verify new font string
            Font newFont = GetFontFromFontString(value);
            if (newFont == null)
            {
                // Null tells the caller the string could not be parsed. Nothing is written.
                return null;
            }

            ChangeDefaultFont(culture, newFont);
            // Read back from the device, so the returned string is the value that was stored.
            Font setFont = m_Device.GetDefaultFont(culture);
            m_Grid.Body.Rebuild(RebuildModes.Model);
            return GetFontStringFromFont(setFont);
        }

        /// <summary>
        /// Creates a Font from a font string
        /// </summary>
        /// <param name="value">The font string</param>
        /// <returns>The Font, which is represented by the string</returns>
        private Font GetFontFromFontString(string value)
        {
            Font font = null;
            font = FontConverter.ConvertFrom(value) as Font;
            return font;
        }

        /// <summary>
        /// Get the string representation of the font.
        /// </summary>
        /// <param name="font">Font to be converted.</param>
        /// <returns>String that represents the font.</returns>
        private string GetFontStringFromFont(Font font)
        {
            return FontConverter.ConvertToString(font);
        }

        /// <summary>
        /// Change the default font of a device.
        /// </summary>
        /// <param name="culture">The language of the language-dependent default font.</param>
        /// <param name="font">The new default font value.</param>
        private void ChangeDefaultFont(CultureInfo culture, Font font)
        {
            object fontObject = font;
            MultiLanguageString change = new MultiLanguageString("UUT_ChangeDefaultFont", this.GetType());
            // Each device write runs in its own transaction, named by the resource id.
            m_Context.ExecuteInTransaction(change, delegate
            {
                m_Device.SetDefaultFont(culture, fontObject);
                return new CommandResult(CommandReturnCodes.Ok);
            });
        }

        /// <summary>
        /// Change the font family for a given row and column identifier.
        /// </summary>
        /// <param name="culture">The row identifier (long value).</param>
        /// <param name="column">Identifies the column in the grid (0 ... m_device.CustomFontQuantity - 1).</param>
        /// <param name="fontFamily">The attribute value.</param>
        private void ChangeCustomFont(CultureInfo culture, int column, string fontFamily)
        {
            MultiLanguageString change = new MultiLanguageString("UUT_ChangeConfiguredFontFamily", this.GetType());
            m_Context.ExecuteInTransaction(change, delegate
            {
                m_Device.SetCustomFont(culture, column, fontFamily);
                return new CommandResult(CommandReturnCodes.Ok);
            });
        }

        /// <summary>
        /// Set the OnlineLanguageOrder property.
        /// </summary>
        /// <param name="onlineLanguageOrder">New value of attribute online language order.</param>
        /// <param name="activate">True if a language is activated.</param>
        private void ChangeOnlineLanguageOrder(string onlineLanguageOrder, bool activate)
        {
            MultiLanguageString changeOnlineLanguageOrder;

            if (activate == true)
                changeOnlineLanguageOrder = new MultiLanguageString("UUT_AddRuntimeLanguage", this.GetType());
            else
                changeOnlineLanguageOrder = new MultiLanguageString("UUT_ChangeRuntimeLanguages", this.GetType());

            m_Context.ExecuteInTransaction(changeOnlineLanguageOrder, delegate
            {
                // The count rises only on activation. A plain reorder keeps it.
                m_Device.OnlineLanguageOrder = onlineLanguageOrder;

                if (activate == true)
                    m_OnlineLanguageCount++;

                return new CommandResult(CommandReturnCodes.Ok);
            });
        }

        /// <summary>
        /// Remove an online language
        /// </summary>
        /// <param name="languageName">The name of the language to remove.</param>
        private void RemoveOnlineLanguage(string languageName)
        {
            MultiLanguageString removeOnlineLanguage = new MultiLanguageString("UUT_RemoveRuntimeLanguage", this.GetType());
            m_Context.ExecuteInTransaction(removeOnlineLanguage, delegate
            {
                CultureInfo culture = CultureInfo.GetCultureInfo(languageName);
                m_Device.RemoveOnlineLanguage(culture);
                // re-calculate online language count
                m_OnlineLanguageCount = GetOnlineLanguageCount();
                return new CommandResult(CommandReturnCodes.Ok);
            });
        }

        /// <summary>
        /// Changes the culture of a SCADA client.
        /// </summary>
        /// <param name="defaultRTLanguage">New culture.</param>
        private void ChangeDefaultRuntimeLanguage(CultureInfo defaultRTLanguage)
        {
            MultiLanguageString changeDefaultRTLanguage = new MultiLanguageString("UUT_ChangeDefaultRTLanguage", this.GetType());
            m_Context.ExecuteInTransaction(changeDefaultRTLanguage, delegate
            {
                m_Device.SCADAClientRunTimeCulture = defaultRTLanguage;
                // The combo colour follows the validity of the new value.
                RefreshScadaComboBoxColor();
                return new CommandResult(CommandReturnCodes.Ok);
            });
        }

        /// <summary>
        /// Changes culture for non-multilanguage objects (ScadaSrv only). 
        /// </summary>
        /// <param name="singleObjectCulture">New culture.</param>
        private void ChangeSingleObjectCulture(CultureInfo singleObjectCulture)
        {
            MultiLanguageString changeSingleObjectCulture = new MultiLanguageString("UUT_ChangeSingleObjectCulture", this.GetType());
            m_Context.ExecuteInTransaction(changeSingleObjectCulture, delegate
            {
                m_Device.SingleObjectCulture = singleObjectCulture;
                RefreshScadaComboBoxColor();
                return new CommandResult(CommandReturnCodes.Ok);
            });
        }

        /// <summary>
        /// Will fill the world object with the cellinformation of the row start and fill all rows given by the parameter.
        /// </summary>
        /// <param name="autoFillOutEventArgs">AutoFillOutEventArgs to describe what rows to fill</param>
        private void DoAutoFillOut(AutoFillOutEventArgs autoFillOutEventArgs)
        {
            // activate event handling lock
            m_EventHandling = true;

            // All changes of one fill form one transaction. When no row changed, the transaction
            // reports Error.
            MultiLanguageString change = new MultiLanguageString("UUT_AutoFillOut", this.GetType());
            m_Context.ExecuteInTransaction(change, delegate
            {
                // Get style rows and fill range
                object[] rowIdentifiers = autoFillOutEventArgs.AutoFillOutArea.RowIdentifiers;

                // Number of actually selected auto fill out marker rows (might become enlarged by trailed inserted rows)
                int numberOfSelectedAutoFillOutMarkerRows = 0;
                // Marker rows end at the first null identifier.
                foreach (object onlineLanguageRowsIdentifier in rowIdentifiers)
                {
                    if (onlineLanguageRowsIdentifier == null) 
                    { 
                        break;
                    }
                    numberOfSelectedAutoFillOutMarkerRows++;
                }

                int numberOfSelectedRows = m_AutoFillOutStartCells.Length; // number of actually selected rows (not AutoFillOutMarkerRows!)

                // number of trailing inserted rows manually being dragged down by dragging the end
                // of a selection / dragging the small auto fill out rectangle
                int numberOfInsertedTrailingRows = numberOfSelectedAutoFillOutMarkerRows - numberOfSelectedRows; 

                // start and end row for Auto Fill Out range fill algorithm
                int startRow = 0;
                // For example, 2 selected rows dragged to cover 5 marker rows give 3 trailing
                // rows.
                int endRow = numberOfInsertedTrailingRows;

                // True if columns have been updated.
                bool updateDevice = false;
                // Must be true when we have to refresh the view. 
                bool refreshView = false;

                // do fill out selected cells only if dragging upwards, otherwise no - dragging downwards
                // means to insert new cells in this case and auto fill the insertions.
                // (decision not made by AutoFillOut Framework, but by muf logic, because only muf
                // can decide if it is possible to insert new cells or not)
                if (m_AutoFillOutStartCells[0].Equals(rowIdentifiers[0]))
                {
                    // When the markers start at the selection, rows after it are filled (2 to 4 in
                    // the example). Otherwise rows 0 to trailing - 1, above the selection, are
                    // filled.
                    startRow = numberOfSelectedRows;
                    endRow = numberOfSelectedAutoFillOutMarkerRows;
                }

                // iterate all columns to autofillout
                for (int row = startRow; row < endRow; row++)
                {
                    FontSettingsRowData targetRow = m_Rows[m_ViewData.IndexFromRow(rowIdentifiers[row])];
                    CultureInfo targetCulture = CultureInfo.GetCultureInfo(targetRow.LCID);
                    // Will be true if the default font will be copied.
                    bool defaultFontCopy = false;
                    // loop through the columns to autofill out.
                    foreach (string columnIdentifier in autoFillOutEventArgs.AutoFillOutArea.ColumnIdentifiers)
                    {
                        // Source rows repeat in a cycle. With 2 source rows, target row 4 takes
                        // source row 0.
                        FontSettingsRowData sourceRow = m_Rows[m_ViewData.IndexFromRow(m_AutoFillOutStartCells[row % numberOfSelectedRows])];
                        if (columnIdentifier.Equals(s_ColumnIdentDefaultFont))
                        {
                            // do not copy if cultures are not handled as the
                            // DefaultFont is a separate button in the DetailOverview.
                            // The value is not written directly.
                            defaultFontCopy = true;
                        }
                        else if (columnIdentifier.StartsWith(s_ColumnIdentCustomFontFamily, StringComparison.OrdinalIgnoreCase))
                        {
                            // copy one configured font family
                            int index;
                            if (!Int32.TryParse(columnIdentifier[columnIdentifier.Length - 1].ToString(), out index))
                            {
                                // force zero index
                                index = 0;
                            }

                            // not a change for this row either because values are equal or selected source is invalid
                            string targetValue = GetRowDataCustomFontFamily(targetRow, index);

                            // If the target's value equals its default font family, the column is
                            // skipped unless an earlier custom column of the row holds the same
                            // family.
                            if (targetRow.DefaultFont.Substring(0, targetRow.DefaultFont.IndexOf(",", StringComparison.OrdinalIgnoreCase)).Equals(targetValue))
                            {
                                // Configured Font family is in conflict with the Default font of that row (same font families are in use).
                                // Must be replaced by another  value. 
                                bool selectNewFontFamily = true;

                                for (int i = 0; i < index; i = i + 1)
                                {
                                    string fontFamily = GetRowDataCustomFontFamily(targetRow, i);
                                    if (fontFamily == targetValue)
                                    {
                                        selectNewFontFamily = false;
                                        break;
                                    }
                                }

                                if (selectNewFontFamily)
                                {
                                    continue;
                                }
                            }

                            string sourceValue = GetRowDataCustomFontFamily(sourceRow, index);
                            bool isEmptyFontFamily = sourceValue.Equals(GetLocalizedNoneValue());
                            bool isValidFontFamily = false;

                            if (!isEmptyFontFamily)
                            {
                                IList<FontFamily> availableFontFamilies = GlobalizationService.GetAvailableFontFamiliesForConfig(this.Device, CultureInfo.GetCultureInfo(targetRow.LCID));

                                if (availableFontFamilies != null)
                                {
                                    foreach (System.Drawing.FontFamily font in availableFontFamilies)
                                    {
                                        // Compare by name instead of object instance because available fonts fetched after the prepared sequence is executed
                                        // might be completely new object instances but equal by value
                                        if (font != null && font.Name == sourceValue)
                                        {
                                            isValidFontFamily = true;
                                            break;
                                        }
                                    }
                                }
                            }

                            // Only "none" or a family available for the target culture is written.
                            // Anything else leaves the cell as it is.
                            if (isEmptyFontFamily || isValidFontFamily)
                            {
                                m_Device.SetCustomFont(targetCulture, index, (!isEmptyFontFamily) ? sourceValue : null);

                                // The font cache of the target culture is cleared after its custom
                                // font changes.
                                GlobalizationService.ClearFontCache(m_Device ,CultureInfo.GetCultureInfo(targetRow.LCID).Name);

                                updateDevice = true;
                                if (this.Device.GetDefaultFont(targetCulture).FontFamily.Name == sourceValue)
                                {
                                    refreshView = true;
                                }

                                SetRowDataCustomFontFamily(targetRow, index, sourceValue);
                                UpdateComboHashesForOneRow(rowIdentifiers[row] as FontSettingsRowIdentifier, index);
                            }
                        }
                        else if (columnIdentifier.Equals(s_ColumnIdentActivate) && (IsHandledAsOnlineLanguage(targetCulture)))
                        {
                            if (sourceRow.Activate == true)
                            {
                                // Skip the target row if
                                // - it is already activated
                                // - it is not possible to activate another culture as online culture
                                if (targetRow.Activate || m_MaxNumberOnlineLanguages < (m_OnlineLanguageCount + 1))
                                {
                                    continue;
                                }
                                // Appended to the device order directly, inside the surrounding
                                // transaction.
                                m_Device.OnlineLanguageOrder = string.Format(CultureInfo.InvariantCulture, "{0};{1}",
                                    new object[] { m_Device.OnlineLanguageOrder, targetCulture.Name });
                                updateDevice = true;
                                m_OnlineLanguageCount = m_OnlineLanguageCount + 1;
                                targetRow.Order = (m_OnlineLanguageCount - 1).ToString(CultureInfo.InvariantCulture);
                                m_ViewData.MoveRow(m_OnlineLanguageCount - 1, m_ViewData.IndexFromRow(rowIdentifiers[row]));
                            }
                            else
                            {
                                // Skip the target row if
                                // - it is not activated
                                // - it is the last activated one
                                if (!targetRow.Activate || m_OnlineLanguageCount == 1)
                                {
                                    continue;
                                }
                                // The last remaining online language is never removed by auto
                                // fill.
                                m_Device.RemoveOnlineLanguage(targetCulture);
                                updateDevice = true;
                                m_OnlineLanguageCount = GetOnlineLanguageCount();
                                targetRow.Order = string.Empty;

                                // move the row to the right order
                                int oldIndex = m_ViewData.IndexFromRow(rowIdentifiers[row]);
                                m_ViewData.MoveRow(-1, oldIndex);

                                // re-numbering order
                                for (int i = oldIndex; i < m_OnlineLanguageCount; i = i + 1)
                                {
                                    m_Rows[i].Order = i.ToString(CultureInfo.InvariantCulture);
                                }
                            }
                            // Copied only after the device order has been updated for this row.
                            targetRow.Activate = sourceRow.Activate;
                            m_Grid.Body.Rebuild(RebuildModes.Data);
                            RefreshCheckBoxState();
                            UpdateLanguageComboBoxes();
                        }
                    }

                    // Update the Default font on the device.
                    if (defaultFontCopy)
                    {
                        String fontValue = m_Rows[m_ViewData.IndexFromRow(m_AutoFillOutStartCells[row % numberOfSelectedRows])].DefaultFont;
                        GetFontFromFontString(fontValue);
                        Object fontObject = GetFontFromFontString(fontValue);
                        m_Device.SetDefaultFont(targetCulture, fontObject);
                        updateDevice = true;
                        targetRow.DefaultFont = GetFontStringFromFont(m_Device.GetDefaultFont(targetCulture));
                    }
                }

                // model has been modified
                if (updateDevice)
                {
                    if (refreshView)
                    {
                        RefreshViewData();
                    }
                    //repaint row background images
                    m_Grid.Refresh();
                    return new CommandResult(CommandReturnCodes.Ok);
                }
                return new CommandResult(CommandReturnCodes.Error);
            });

            // deactive event handling lock
            m_EventHandling = false;
        }

        /// <summary>
        /// returns the Index of the corresponding Row
        /// </summary>
        /// <param name="lcid">The lcid of the Row</param>
        /// <returns>The row index</returns>
        private int GetDataFromLCID(int lcid)
        {
            // Linear search. Returns -1 when no row has the LCID.
            int counter = 0;
            foreach (FontSettingsRowData row in m_Rows)
            {
                if (row.LCID == lcid)
                {
                    return counter;
                }

                counter++;
            }
            return -1;
        }

        /// <summary>
        /// Refreshes the checkboxstate
        /// </summary>
        private void RefreshCheckBoxState()
        {
            foreach (FontSettingsRowData row in m_Rows)
            {
                row.UpdateCheckboxState();
            }
        }

        /// <summary>
        /// Swaps the order of source and target culture.
        /// </summary>
        /// <SUMMARY>
        /// Swaps the order of source and target culture.
        /// role of row2 due to the algorithms.
        /// </SUMMARY>
        /// <DETAILS>
        /// Swaps the order of source and target culture. role of row2 due to the algorithms.
        /// The row from the indexparameter should have lower order value, the other one a 
        /// higher order value
        /// So a position change in the order is the result. The row indexes are given by the
        /// parameters
        /// If one of them is outside the onlineLanguage-Range, a activation/deactivation is set
        /// if this is the wished behaviour. If not, then the call returns.
        /// </DETAILS>
        /// <param name="sourceRow">The number of the source row, used to find the corresponding
        /// culture.</param>
        /// <param name="targetRow">The number of the target row, used to find the corresponding
        /// culture (the position where the source culture should be set to)</param>
        private void SwapRows(int sourceRow, int targetRow)
        {
            // Only an online source row changes the device order. Otherwise only the grid's row
            // identifier order is synced.
            if (m_Rows[sourceRow].Activate == true)
            {
                // "regenerate" the list of online languages
                m_OnlineLanguageCount = GetOnlineLanguageCount();
                    
                //adapt the targetValue if its too large
                if (m_OnlineLanguageCount < targetRow)
                    targetRow = m_OnlineLanguageCount;
                    
                // The target was first limited to the end of the online block,
                // m_OnlineLanguageCount.
                m_ViewData.MoveRow(targetRow, sourceRow);
                
                //regenerate the orderlist of marked cultures
                StringBuilder newList = new StringBuilder(CultureInfo.GetCultureInfo(m_Rows[0].LCID).Name);
                // Orders and the device order string are rebuilt from rows 0 to count - 1 after
                // the move. For example, rows en-US and de-DE give "en-US;de-DE".
                m_Rows[0].Order = 0.ToString(CultureInfo.InvariantCulture);
                for (int i = 1; i < m_OnlineLanguageCount; i++)
                {
                    m_Rows[i].Order = i.ToString(CultureInfo.InvariantCulture);
                    newList.Append(";");
                    newList.Append(CultureInfo.GetCultureInfo(m_Rows[i].LCID).Name);
                }
                // A pure reorder, so the online count stays the same.
                ChangeOnlineLanguageOrder(newList.ToString(), false);    // false because no real activation is set  
                return;
            }
            else m_ViewData.CopyGridListOrderToRowIdentOrder();
        }

        internal string GetLocalizedNoneValue()
        {
            return ResourceManager.GetString("NoneValue");

        }

        /// <summary>
        /// Updates the tool bar items (up and down button)
        /// </summary>
        private void UpdateToolBarItems()
        {          
            Selection selection = m_Grid.Body.SelectionManager.Selection;

            // The buttons work only when exactly one row is selected. In any other case both are
            // disabled.
            if (selection == null || selection.Count != 1 || ((object[]) selection[0].RowIdentifiers).Length != 1)
            {
                m_ToolBarCtrl.Bar[0].ActionItem.Enabled = false;
                m_ToolBarCtrl.Bar[1].ActionItem.Enabled = false;
                return;
            }

            int pos = m_ViewData.IndexFromRow(((object[])selection[0].RowIdentifiers)[0]);
            if (pos == -1)
                return;

            // Reset the toolbar item states according to the new selection.
            m_ToolBarCtrl.Bar[0].ActionItem.Enabled = !(pos == 0);

            // With 3 online languages, position 2 disables down, and position 3 or later disables
            // both.
            if(pos >= m_OnlineLanguageCount - 1)
            {
                m_ToolBarCtrl.Bar[1].ActionItem.Enabled = false;

                // If the selected position is outside the online language section of the grid
                // then disable the up button, too.
                if (pos > m_OnlineLanguageCount - 1)
                {
                    m_ToolBarCtrl.Bar[0].ActionItem.Enabled = false;
                }
            }
            else
            {
                m_ToolBarCtrl.Bar[1].ActionItem.Enabled = true;
            }
        }

        /// <summary>
        /// Returns the row data of a cell.
        /// </summary>
        /// <param name="cell">Cell to investigate.</param>
        /// <returns>Row data referring to the cell.</returns>
        private static FontSettingsRowData RetrieveCellDataFromCell(Cell cell)
        {
            CellDescription cellDescription = cell.CellData;
            if (cellDescription != null)
            {
                ObjectAttribute attribute = cellDescription.Content;

                if (attribute != null)
                {
                    object referringObject = attribute.ReferringObject;
                    if (referringObject is FontSettingsRowData)
                    {
                        FontSettingsRowData rowData = referringObject as FontSettingsRowData;
                        return rowData;
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Sets the value of the CustomFonts.
        /// </summary>
        /// <param name="rowData">Row identifier to find out which FontSettings lines should
        /// have its custom font value changed.</param>
        /// <param name="index">Identifies the desired attribute column.</param>
        /// <param name="value">new value.</param>
        private static void SetRowDataCustomFontFamily(FontSettingsRowData rowData, int index, string value)
        {
            // Index 0 and any index outside 1 to 3 map to CustomFontFamily0.
            switch (index)
            {
                case 1:
                    rowData.CustomFontFamily1 = value;
                    break;
                case 2:
                    rowData.CustomFontFamily2 = value;
                    break;
                case 3:
                    rowData.CustomFontFamily3 = value;
                    break;
                default:
                    rowData.CustomFontFamily0 = value;
                    break;
            }
        }

        /// <summary>
        /// Returns the value of the CustomFonts.
        /// </summary>
        /// <param name="rowData">Row identifier to find out which FontSettings Line to reading.</param>
        /// <param name="index">Identifies the desired attribute column.</param>
        /// <returns>The font attribute.</returns>
        private static string GetRowDataCustomFontFamily(FontSettingsRowData rowData, int index)
        {
            // Uses the same mapping as SetRowDataCustomFontFamily: index 0 and out-of-range values
            // read CustomFontFamily0.
            switch (index)
            {
                case 1:
                    return rowData.CustomFontFamily1;
                case 2:
                    return rowData.CustomFontFamily2;
                case 3:
                    return rowData.CustomFontFamily3;
                default:
                    return rowData.CustomFontFamily0;
            }
        }

        #endregion

        /// <summary>
        /// Stores the selection information other local variables need for the selection restore.
        /// </summary>
        [Serializable]
        private class SelectionEntry
        {
            /// <summary>
            /// Serializable so it can be kept as session state. Object rows are stored as ids and
            /// string rows as their identifiers.
            /// </summary>
            private PEList<ObjectId> m_ObjectIdList;
            private PEList<string> m_RowIdentList;
            private string[] m_ColumnNameList;

            /// <summary>
            /// Get sticky selection info.
            /// </summary>
            public PEList<ObjectId> ObjectIdList
            {
                get { return m_ObjectIdList; }
            }

            /// <summary>
            /// Get sticky selection info.
            /// </summary>
            public PEList<string> RowIdentList
            {
                get { return m_RowIdentList; }
            }

            /// <summary>
            /// Get sticky selection info.
            /// </summary>
            public string[] ColumnNameList
            {
                get { return m_ColumnNameList; }
            }

            /// <summary>
            /// Create selection entry.
            /// </summary>
            /// <param name="objectIdList"></param>
            /// <param name="rowIdentList"></param>
            /// <param name="columnNameList"></param>
            public SelectionEntry(PEList<ObjectId> objectIdList, PEList<string> rowIdentList, string[] columnNameList)
            {
                m_ObjectIdList = objectIdList;
                m_RowIdentList = rowIdentList;
                m_ColumnNameList = columnNameList;
            }
        }

    }
}
