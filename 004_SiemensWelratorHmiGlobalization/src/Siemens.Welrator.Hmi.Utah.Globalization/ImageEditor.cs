/*
 * Shows the image objects under one parent handle as an editable grid: one row per image, with
 * fixed columns such as Icon, Name and DefaultInternalImageHandle plus one column per project
 * language. DoConnectViewData builds the view data before DoGridSetup reads its column ids, and
 * HookEvents then attaches to the GridAdapter that setup created. Each grid selection is flattened
 * into a list of image/column pairs and classified into a bit set of allowed operations. OnCommand
 * reads that bit set to enable or disable commands, and runs create, update and edit through the
 * image helper service. Culture added/removed events keep the language columns in step with the
 * project languages.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.CommonServices;
using Siemens.Automation.FrameApplication;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.UtahGridAdapter;
using Siemens.Welrator.Hmi.Utah.Common.UI.SnapInBaseUI;
using Siemens.Welrator.Hmi.Utah.Common.Utils;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.DataBinding.UtahDependencies;
using Siemens.Welrator.Hmi.Utah.Framework;
using Siemens.Welrator.Hmi.Utah.Framework.Resources;
using Siemens.Welrator.Hmi.Utah.Globalization.Dlc;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// The dialog for the Image editing.
    /// </summary>
    public class ImageEditor 
        : GridViewBase
    {
        /// <summary>
        /// Width in pixels given to each language column that AddLanguageColumn adds at runtime
        /// after a culture is added.
        /// </summary>
        private const int s_DefaultColumnWidth = 160;
        /// <summary>
        /// The default line height for the grid control.
        /// </summary>
        private const int s_DefaultRowHeight = 61;
        /// <summary>
        /// Resource key for the language-cell tooltip; the text is formatted with the language
        /// display name as its single argument.
        /// </summary>
        private const string s_ResxId_Tooltip_ImageCell = "Tooltip_ImageCell";

        /// <summary>
        /// Flattened current selection with one entry per (image row, column) pair, e.g. a 2-row by
        /// 3-column area gives 6 entries; rebuilt on every Select event and read by the update,
        /// edit and double-click paths.
        /// </summary>
        private readonly IList<ImageGridSelectionItem> m_ImageGridSelection = new List<ImageGridSelectionItem>();

        /// <summary>
        /// Body part of the grid structure; cell, selection and column operations target it, while
        /// column and row headers are reached through Grid.
        /// </summary>
        private IGrid ImageGrid {
            get
            {
                return ((IGridStructure)this.Grid).Body;
            }
        }
        private ILanguageDlc  m_LanguageDlc;
        /// <summary>
        /// Bit set of operations allowed for the current selection, computed in ImageGrid_Select
        /// and tested by the UpdateCommandUI cases and the double-click handler.
        /// </summary>
        private ImageGridOperation m_ImageGridOperation;
        /// <summary>
        /// Created on the first DoConnectViewData and reused afterwards; DoGridSetup reads its
        /// ColumnIdentifiers, so the connect step must run before grid setup.
        /// </summary>
        private ImageViewData m_ImageViewData;
        private ImageColumnProvider m_ImageColumnProvider;
        private ImageHelperService m_ImageHelper;
        /// <summary>
        /// Kept so UnHookEvents detaches from the same manager instance that HookEvents attached
        /// to.
        /// </summary>
        private IHmiHelpManager m_HelpManager;
        /// <summary>
        /// Column id of the single selected cell; it changes only when exactly one cell is
        /// selected, so a multi-cell selection republishes the column of the last single-cell
        /// selection.
        /// </summary>
        private string m_PrimarySelectedLanguage;

        #region Private Properties

        /// <summary>
        /// Created from Context on first access and cached; both DoConnectViewData and DoGridSetup
        /// take their columns from it.
        /// </summary>
        private ImageColumnProvider ColumnProvider
        {
            get
            {
                if(m_ImageColumnProvider == null)
                {
                    m_ImageColumnProvider = new ImageColumnProvider(Context);
                }
                return m_ImageColumnProvider;
            }
        }

        /// <summary>
        /// Loaded by type name through Context.LoadDlc on first use; if the result does not
        /// implement ILanguageDlc the field stays null and the next access loads again.
        /// </summary>
        private ILanguageDlc LanguageDlc
        {
            get
            {
                if (m_LanguageDlc == null)
                {
                    m_LanguageDlc = this.Context.LoadDlc(typeof (LanguageDlc).ToString()) as ILanguageDlc;
                }
                return m_LanguageDlc;
            }
        }

        /// <summary>
        /// Looked up as IImageHelperService on first use, but kept only if the service is the
        /// concrete ImageHelperService; otherwise it stays null and is looked up again next time.
        /// </summary>
        internal ImageHelperService ImageHelper
        {
            get
            {
                if (this.m_ImageHelper == null)
                {
                    this.m_ImageHelper = ((IServiceProvider)this.Context).GetService(typeof(IImageHelperService))
                        as ImageHelperService;
                }
                return this.m_ImageHelper;
            }
        }

        #endregion


        #region c'tor

        /// <summary>
        /// Default c'tor.
        /// </summary>
        public ImageEditor()
        {
            //set no headline
            this.ShowHeadline = false;
        }

        #endregion c'tor


        #region DoInitializeComponents

        /// <summary>
        /// Builds the grid control, docks it to fill the view and sets the caption from the
        /// "CaptionText" resource; layout is suspended for the whole build and resumed without
        /// forcing an immediate layout pass.
        /// </summary>
        protected override void DoInitializeComponent()
        {
            base.DoInitializeComponent();
            this.SuspendLayout();

            this.Grid = new Grid();
            ((IGridOperation)this.Grid).Create(this.ViewResourceManager);
            this.Grid.BaseControl.Dock = DockStyle.Fill;
            this.Grid.BaseControl.Name = "ImageGrid";

            this.Grid.ScrollManager.ScrollBarThickness = 5;

            this.AutoScaleBaseSize = new Size(5, 13);

            this.Size = new Size(624, 624);
            this.Controls.AddRange(new Control[] { this.Grid.BaseControl });

            this.CaptionTextMultiLanguage = new MultiLanguageString("CaptionText", this.GetType());
            this.Name = "ImageEditor";
            this.SizeGripStyle = SizeGripStyle.Hide;

            this.ResumeLayout(false);
        }

        #endregion


        #region IHmiCommandTarget Members

	    /// <summary>
	    /// Dispatches commands by id. Ids ending in ".UpdateCommandUI" only set the sender
	    /// Resource's Enabled flag, and the matching plain id runs the action. Every listed id
	    /// returns true; any other id goes to the base class. A null sender or null args throws
	    /// ArgumentNullException.
	    /// </summary>
	    public override bool OnCommand(object sender, CommandArgs commandArgs)
        {
            if(sender == null)
            {
                throw new ArgumentNullException("sender");
            }
            if(commandArgs == null)
            {
                throw new ArgumentNullException("commandArgs");
            }
            switch (commandArgs.CommandID)
	        {
                // Creation commands are enabled no matter what is selected.
                case "CreateImageFromFile.UpdateCommandUI":
                {
                    Resource resource = sender as Resource;
                    if(resource != null)
                    {
                        resource.Enabled = true;
                    }
                    return true;
                }
                case "CreateImageFromFile":
                {
                    // The undo description is set only when an image was actually created; a null
                    // result leaves it untouched.
                    var createdImage = CreateHmiImage(ImageTypeEnum.File);
                    if (createdImage != null)
                    {
                        commandArgs.SimpleDescription = ImageTransactionHelper.CreateUndoText(
                            ImageTransactionHelper.TransactionType.Create, createdImage);
                    }
                    return true;
                }
                case "CreateImageFromOLE.UpdateCommandUI":
                {
                    Resource resource = sender as Resource;
                    if(resource != null)
                    {
                        resource.Enabled = true;
                    }
                    return true;
                }
                case "CreateImageFromOLE":
                {
                    var createdImage = CreateHmiImage(ImageTypeEnum.OLE);
                    if (createdImage != null)
                    {
                        commandArgs.SimpleDescription = ImageTransactionHelper.CreateUndoText(
                            ImageTransactionHelper.TransactionType.Create, createdImage);
                    }
                    return true;
                }
                case "UpdateImageFromFile.UpdateCommandUI":
                {   
                    Resource resource = sender as Resource;
                    if(resource != null)
                    {
                        // Enabled only while the Update bit is set. Any Select event with at least
                        // one selected area sets Update, so this is disabled only before the first
                        // selection or after an empty one.
                        if 
                        (
                            (m_ImageGridOperation & ImageGridOperation.Update) == ImageGridOperation.Update
                        )
                        {
                            resource.Enabled = true;
                        }
                        else
                        {
                            resource.Enabled = false;
                        }
                    }
                    return true;
                }
                case "UpdateImageFromFile":
                {
                    // UpdateHmiImage returns without doing anything when the selection is empty.
                    UpdateHmiImage(ImageTypeEnum.File, commandArgs);                 
                    return true;
                }
                case "UpdateImageFromOLE.UpdateCommandUI":
                {
                    Resource resource = sender as Resource;
                    if(resource != null)
                    {
                        if 
                        (
                          (m_ImageGridOperation & ImageGridOperation.Update) == ImageGridOperation.Update
                        )
                        {
                            resource.Enabled = true;
                        }
                        else
                        {
                            resource.Enabled = false;
                        }
                    }
                    return true;
                }
                case "UpdateImageFromOLE":
                {
                    UpdateHmiImage(ImageTypeEnum.OLE, commandArgs);                 
                    return true;
                }
                case "EditImage.UpdateCommandUI":
                {
                    Resource resource = sender as Resource;
                    if (resource != null)
                    {
                        // Requires the Edit bit, exactly one selected cell and an image in that
                        // row; per ImageGrid_Select, Edit is set for a single
                        // DefaultInternalImageHandle cell or a single language cell.
                        if 
                        (
                            (m_ImageGridOperation & ImageGridOperation.Edit) == ImageGridOperation.Edit 
                            && (m_ImageGridSelection.Count == 1) 
                            && (m_ImageGridSelection[0].HmiImage != null)
                        )
                        {
                            resource.Enabled = true;
                        }
                        else
                        {
                            resource.Enabled = false;
                        }
                    }
                    return true;
                }
                case "EditImage":
                {
                    // The undo text is built from the current selection before the edit runs.
                    commandArgs.SimpleDescription = ImageTransactionHelper.CreateUndoText(m_ImageGridSelection, this.Context);
                    ImageHelper.EditHmiImage(m_ImageGridSelection[0].HmiImage, m_ImageGridSelection[0].ColumnId);
                    return true;
                }
                // Only the enabling of Edit.Delete is decided here; the Edit.Delete command itself
                // is not matched below and goes to base.OnCommand.
                case "Edit.Delete.UpdateCommandUI":
                {
                    Resource resource = sender as Resource;
                    if(resource != null)
                    {
                        // The Delete bit is set for a single Icon cell, a single language cell,
                        // and for multi-cell selections other than those containing Name without
                        // Icon.
                        if 
                            (
                                (m_ImageGridOperation & ImageGridOperation.Delete) == ImageGridOperation.Delete
                            )
                        {
                            resource.Enabled = true;
                        }
                        else
                        {
                            resource.Enabled = false;
                        }
                    }
                    return true;
                }

                case "Image.ShowHideLanguageColumns.UpdateCommandUI":
                {
                    Resource resource = sender as Resource;
                    if(resource != null)
                    {
                        resource.Enabled = true;
                    }
                    return true;
                }

                case "Image.ShowHideLanguageColumns":
                {
                    // Toggles all project-language columns together; see ShowHideLanguageColumns
                    // for the rule.
                    ShowHideLanguageColumns();
                    return true;
                }   

                //Language editor.
                case "Image.OpenLanguageEditor.UpdateCommandUI":
                {
                    Resource resource = sender as Resource;
                    if (resource != null)
                    {
                        resource.Enabled = true;
                    }

                    return true;
                }

                case "Image.OpenLanguageEditor":
                {
                    // Hands off to the application command "Application.EditLanguages"; if the
                    // processor returns no command, nothing happens.
                    ICommand cmd = this.Context.CommandProcessor.CreateCommand("Application.EditLanguages");
                    if (cmd != null)
                    {
                        this.Context.CommandProcessor.Execute(cmd);
                    }
                    return true;
                }
                case "Image.PreviewDevice.UpdateCommandUI":
                {
                    var resource = sender as Resource;
                    if (resource != null)
                    {
                        resource.Enabled = true;
                    }

                    // A property container is attached only while the update data has none, so
                    // later UI updates reuse it and the PropertyChanged handler is subscribed once
                    // per container.
                    var data = commandArgs.PECommandUIUpdate as ICommandUIUpdateData;
                    if (data != null && data.PropertyContainer == null)
                    {
                        data.PropertyName = "PreviewDevice";
                        // The wrapper starts with the preview device type currently stored in the
                        // context.
                        var wrapper = new PreviewDevicePropertyWrapper(this.Context, ImageHelperService.GetPreviewDeviceType(this.Context));
                        wrapper.PropertyChanged += PreviewDevicePropertyWrapper_PropertyChanged;
                        data.PropertyContainer = wrapper;
                    }

                    return true;
                }
	        }
            // Reached only for ids not matched above.
            return base.OnCommand(sender, commandArgs);
        }

        #endregion IHmiCommandTarget Members


        #region Base Members

        protected override void DoConnectViewData(IHmiObjectMemberSelector memberSelector)
        {
            // The base receives the caller's selector; the replacement below is built afterwards
            // and used only here.
            base.DoConnectViewData(memberSelector);

            // Selects children of BaseHandle sorted by Name ascending, 10 per page; the selector
            // only matters when the view data is first created.
            memberSelector = new MemberSelector(new IMemberSelectorFilter[] { new ParentFilter(this.BaseHandle) }, "Name ASC") { PageSize = 10 };
            if (m_ImageViewData == null)
            {
                // The column set is fixed at creation from ColumnProvider.GetAllColumns; later
                // language changes add or remove grid columns directly.
                m_ImageViewData = new ImageViewData(BaseManager.GetHmiObjectCollection(memberSelector), ColumnProvider.GetAllColumns());

            }


            // Parent is reassigned on every connect, including when the view data is reused.
            m_ImageViewData.Parent = BaseHandle;

            ImageGrid.GridData = m_ImageViewData;

        }

        /// <summary>
        /// Must run after DoConnectViewData because the adapter's column descriptions come from
        /// m_ImageViewData.ColumnIdentifiers.
        /// </summary>
        protected override void DoGridSetup()
        {
            this.Grid.StockLayout = StockLayout.DefaultStockLayoutWithSelection;
            // Contiguous cell selection yields rectangular areas, which ImageGrid_Select flattens
            // into one entry per cell.
            this.ImageGrid.SelectionManager.SelectionMode = Siemens.Automation.UI.Controls.Grid.SelectionMode.ContiguousCells;
            this.ImageGrid.GridLayout.WholeHorizontalRoom = false;
            this.ImageGrid.GridLayout.WholeVerticalRoom = false;
            this.ImageGrid.AutoFillOut = new Siemens.Automation.UI.Controls.Grid.GridAutoFillOut(this.ImageGrid as Siemens.Automation.UI.Controls.Grid.Grid);
            this.ImageGrid.AutoFillOut.AllowAutoFillOut = true;

            // The adapter shows the default input row, whose click creates an image; it persists
            // its layout under ViewId and ignores devices. Sortable is switched on here but turned
            // off for each column in ImageGrid_ColumnDescriptionCreated.
            this.GridAdapter = new UtahGridAdapter(this.Context, ColumnProvider.GetColumnDescriptions(m_ImageViewData.ColumnIdentifiers), this.ViewId)
                                   {
                                       DeviceDependent = false,
                                       DeviceCheckDisabled = true,
                                       ShowDefaultInputRow = true,
                                       Sortable = true,
                                       Persistency = true,
                                       MarkLockedColumns = false,
                                       RowHeaderContextMenuMode = UtahGridAdapter.ContextMenuModes.Default,
                                       BodyContextMenuMode = UtahGridAdapter.ContextMenuModes.Default,
                                       ColumnHeaderContextMenuMode = UtahGridAdapter.ContextMenuModes.Default
                                   };

            // Base setup runs only after the adapter is assigned.
            base.DoGridSetup();
        }

        protected override void DoGridPostSetup()
        {
            // Runs only when both adapter and grid exist; installs copy/paste and drag-drop
            // support for this editor, then applies the row height and language captions.
            if (this.GridAdapter != null && this.Grid != null)
            {
                CopyPasteDragDropSupport support = new ImageReproductionSupport(this as ImageEditor, this.ImageGrid,
                            this.Grid.RowHeader, this.BaseManager, this.Context, this.BaseHandle);

                this.GridAdapter.DoGridPostSetup(support);
                // Rows are 61 pixels high.
                this.ImageGrid.GridLayout.RowHeight = s_DefaultRowHeight;

                WriteColumnsDisplayText();
            }
        }

        /// <summary>
        /// ImageGrid_Select casts LocalSelectionService to this type to publish the selected
        /// column, so this override must keep returning it.
        /// </summary>
        protected override LocalSelectionProvider CreateLocalSelectionProvider()
        {
            return new LocalSelectionProviderWithSubselection();
        }

        /// <summary>
        /// Handles the event of current language changed.
        /// </summary>
        /// <param name="sender"> The sender.</param>
        /// <param name="args"> The args.</param>
        protected override void OnCultureChanged(object sender, HmiObjectEventArgs args)
        {
            base.OnCultureChanged(sender, args);

            // Rewrites the language column headers so they show display names for the new culture.
            WriteColumnsDisplayText();
        }

        protected override void HookEvents()
        {
            // Everything subscribed here is unsubscribed in UnHookEvents in reverse order, with
            // base handled last there.
            base.HookEvents();

            //register language change.
            IServiceProvider sp = this.Context.PeCoreContext.EnvironmentRootObject as IServiceProvider;
            if (sp != null)
            {
                // The culture manager is requested as ICultureManager and used only through its
                // read-events interface; if the provider or either cast is missing, language
                // columns are not kept in sync.
                ICultureManagerReadEvents cultureManager = sp.GetService(typeof (ICultureManager)) as ICultureManagerReadEvents;
                if (cultureManager != null)
                {
                    cultureManager.CultureAddedEvent += OnCultureAdded;
                    cultureManager.CultureRemovedEvent += OnCultureRemoved;
                }
            }

            // GridAdapter is used directly, so events must be hooked only after DoGridSetup has
            // created it.
            this.GridAdapter.ColumnDescriptionCreatedEvent += this.ImageGrid_ColumnDescriptionCreated;
            this.ImageGrid.BaseControl.DoubleClick += ImageGrid_DoubleClick;
            this.ImageGrid.SelectionManager.Select += ImageGrid_Select;
            this.ImageGrid.SelectionManager.StartSelection += ImageGrid_StartSelection;
            // The body's default input row and the row header's default input row both go to the
            // same creation handler.
            this.ImageGrid.DefaultInputRowClick += ImageGrid_DefaultInputRowClick;
            this.Grid.RowHeader.DefaultInputRowClick += ImageGrid_DefaultInputRowClick;
            // To use the tooltips, register HelpManager  event
            m_HelpManager = HelpIDResolver.GetInstance().Manager; 
            if (m_HelpManager != null)
            {
                m_HelpManager.HmiTipInfoRequest += ToolTipManager_ToolTipInfoRequest; 
            }
        }

        protected override void UnHookEvents()
        {
            // Null checks on adapter and grid let unhooking run even if setup did not finish.
            IServiceProvider sp = this.Context.PeCoreContext.EnvironmentRootObject as IServiceProvider;
            if (sp != null)
            {
                ICultureManagerReadEvents cultureManager = sp.GetService(typeof (ICultureManager)) as ICultureManagerReadEvents;
                if (cultureManager != null)
                {
                    cultureManager.CultureAddedEvent -= OnCultureAdded;
                    cultureManager.CultureRemovedEvent -= OnCultureRemoved;
                }
            }

            if (this.GridAdapter != null)
            {
                this.GridAdapter.ColumnDescriptionCreatedEvent -= this.ImageGrid_ColumnDescriptionCreated;
            }
            if (this.ImageGrid != null)
            {
                this.ImageGrid.BaseControl.DoubleClick -= ImageGrid_DoubleClick;
                this.ImageGrid.SelectionManager.Select -= ImageGrid_Select;
                this.ImageGrid.SelectionManager.StartSelection -= ImageGrid_StartSelection;
                this.ImageGrid.DefaultInputRowClick -= ImageGrid_DefaultInputRowClick;
                this.Grid.RowHeader.DefaultInputRowClick -= ImageGrid_DefaultInputRowClick;
            }
            if (m_HelpManager != null)
            {
                m_HelpManager.HmiTipInfoRequest -= ToolTipManager_ToolTipInfoRequest; 
            }
            base.UnHookEvents();
        }

        /// <summary>
        /// Clicking outside any cell clears only the DoubleClick bit, so a following double-click
        /// does not open the editor; the other allowed operations remain.
        /// </summary>
        protected override void CellClicked(Cell currentCell)
        {
            base.CellClicked(currentCell);
            if(currentCell == null)
            {
                m_ImageGridOperation &= ~ImageGridOperation.DoubleClick;
            }
        }

        #endregion Base Members


        #region Event Handler

        /// <summary>
        /// Stores the chosen preview device type in the context and refreshes the selection so the
        /// images are drawn for that device; a value that is not a string is stored as null.
        /// </summary>
        private void PreviewDevicePropertyWrapper_PropertyChanged(object sender, PropertyAdapterUpdateEventArgs e)
        {
            var propertyAdapter = sender as IPropertyAdapter;
            if (propertyAdapter != null)
            {
                ImageHelperService.SetPreviewDeviceType(Context, propertyAdapter.PropertyValue as string);
                
                // Refresh the grid to show the preview images 
                RefreshSelection();
            }
        }

        /// <summary>
        /// Provide a HELP tip for the Language column
        /// </summary>
        /// <param name="sender">The gird or column head</param>
        /// <param name="e">The server For Online help</param>
        private void ToolTipManager_ToolTipInfoRequest(object sender, ToolTipInfoEventArgs e)
        {
            //check is grid 
            if (sender == this.ImageGrid || sender == this.Grid.ColumnHeader)
            {
                // Only the initial popup of a grid tooltip is handled, and only for cells whose
                // column id is a project language.
                GridToolTipInfoEventArgs gridArgs = e as GridToolTipInfoEventArgs;
                if (gridArgs != null && gridArgs.Reason == ToolTipReason.InitialPopup)
                {
                    //check is language column
                    if (LanguageDlc.IsProjectLanguage(gridArgs.Cell.ColumnIdentifier))
                    {
                        string languageText = LanguageDlc.GetLanguageDisplayName(gridArgs.Cell.ColumnIdentifier);
                        // Tooltip text carries the language display name; the cascade text is the
                        // help topic for language-dependent images.
                        gridArgs.ToolTipText = new MultiLanguageString(s_ResxId_Tooltip_ImageCell, this.GetType(), new object[] { languageText });
                        long helpID = m_HelpManager.FindHelpID("GLOBALIZATION_HMIIMAGE_LANGUAGEDEPENDENTIMAGE");
                        gridArgs.CascadeText = (MultiLanguageString)m_HelpManager.GetTopicTextFromMapId(helpID, "CTHMIGLOBALIZATION");
                    }
                }
            }
        }

        /// <summary>
        /// Every column description the adapter creates gets Sortable = false, overriding the
        /// adapter-wide setting.
        /// </summary>
        private void ImageGrid_ColumnDescriptionCreated(object sender, UtahGridAdapter.ColumnDescriptionCreatedEventArgs arg)
        {
            if (arg != null && arg.ColumnDescription != null)
            {
                arg.ColumnDescription.Sortable = false; //there is some project language not exist in image server, so disable the sort function.
            }
        }

        /// <summary>
        /// A new language is selected. It might replace an earlier one from the project.
        /// </summary>
        private void OnCultureAdded(object sender, CultureEventArgs e)
        {
            // Only the first culture in the event is used, so an event listing several cultures
            // adds a single column.
            if (e == null || e.Cultures == null || e.Cultures.Length == 0)
            {
                return;
            }

            AddLanguageColumn(e.Cultures[0].Name);
        }

        /// <summary>
        /// A project language has been deleted or the selected language has been replaced.
        /// </summary>
        private void OnCultureRemoved(object sender, CultureEventArgs e)
        {
            if (e == null || e.Cultures == null || e.Cultures.Length == 0)
            {
                return;
            }

            // As with adding, only the first culture in the event is removed.
            DeleteLanguageColumn(e.Cultures[0].Name);
        }

        /// <summary>
        /// Handles the DoubleClick event of the m_ImageGrid control.
        /// </summary>
        private void ImageGrid_DoubleClick(object sender, EventArgs e)
        {

            //check if double click/ image edit should be enabled
            if ( 
                (m_ImageGridOperation & ImageGridOperation.DoubleClick) == ImageGridOperation.DoubleClick 
                && (m_ImageGridSelection.Count == 1) 
                && (m_ImageGridSelection[0].HmiImage != null)
                )
            {
                // The edit runs inside a transaction labelled with the undo text; the callback
                // reports OK whatever the edit did.
                var commandUndoText = ImageTransactionHelper.CreateUndoText(
                    m_ImageGridSelection, Context);

                Context.ExecuteInTransaction(commandUndoText,
                    () =>
                        {
                            ImageHelper.EditHmiImage(m_ImageGridSelection[0].HmiImage,
                                                     m_ImageGridSelection[0].ColumnId);
                            return new CommandResult(CommandReturnCodes.OK);
                        });
            }
        }

        /// <summary>
        /// Handles the DefaultInputRowClick event of the m_ImageGrid control.
        /// </summary>
        private void ImageGrid_DefaultInputRowClick(object sender, DefaultInputRowEventArgs args)
        {
            // Turns off the view data's own object creation; the image is created through
            // CreateHmiImage inside a transaction instead.
            m_ImageViewData.EnableObjectCreation = false;

            // The transaction starts with a null description; the undo text computed inside the
            // callback is returned in the CommandResult instead.
            MultiLanguageString commandUndoText = null;
            Context.ExecuteInTransaction(commandUndoText, () =>
            {
                // Create a default element here.
                HmiImage tempHmiImage = CreateHmiImage(ImageTypeEnum.File);
                if (tempHmiImage != null)
                {
                    commandUndoText = ImageTransactionHelper.CreateUndoText(
                        ImageTransactionHelper.TransactionType.Create, tempHmiImage);
                }

                return new CommandResult(CommandReturnCodes.OK, commandUndoText);
            });
        }

        /// <summary>
        /// Handles the Select event of the m_ImageGrid control.
        /// </summary>
        private void ImageGrid_Select(object sender, SelectEventArgs args)
        {
            // Resetting first means an empty selection leaves no operation enabled and no stale
            // entries.
            m_ImageGridOperation = ImageGridOperation.None;
            m_ImageGridSelection.Clear();
            if (args.SelectedAreas == null || args.SelectedAreas.Count == 0)
            {
                return;
            }

            foreach (AreaDescription area in args.SelectedAreas)
            {
                var rowIdentifiers = (object[])area.RowIdentifiers;
                foreach (object rowIdentifier in rowIdentifiers)
                {
                    // Row ids that do not convert to an image, such as the default input row, add
                    // no entries.
                    var hmiImage = ViewDataRowIdentifierHelper.ConvertToIHmiObject(rowIdentifier) as HmiImage;
                    if (hmiImage != null)
                    {
                        foreach (string columnId in area.ColumnIdentifiers)
                        {
                            m_ImageGridSelection.Add(new ImageGridSelectionItem(hmiImage, columnId));
                        }
                    }
                }
            }

            // Single cell: Icon gives Update+Delete, Name gives Update, DefaultInternalImageHandle
            // gives Edit+Update+DoubleClick, any other (language) column gives All. Several cells:
            // e.g. Name plus two language cells gives only Update; Icon plus Name gives
            // Update+Delete.
            if (m_ImageGridSelection.Count == 1)
            {
                if (m_ImageGridSelection[0].ColumnId == "Icon")
                {
                    m_ImageGridOperation = ImageGridOperation.Update | ImageGridOperation.Delete;
                }
                else if (m_ImageGridSelection[0].ColumnId == "Name")
                {
                    m_ImageGridOperation = ImageGridOperation.Update;
                }
                else if (m_ImageGridSelection[0].ColumnId == "DefaultInternalImageHandle")
                {
                    m_ImageGridOperation = ImageGridOperation.Edit | ImageGridOperation.Update
                                           | ImageGridOperation.DoubleClick;
                }
                else
                {
                    m_ImageGridOperation = ImageGridOperation.All;
                }
                m_PrimarySelectedLanguage = m_ImageGridSelection[0].ColumnId;
            }
            else
            {
                if (IsInSelection("Name") && !IsInSelection("Icon"))
                {
                    m_ImageGridOperation = ImageGridOperation.Update;
                }
                else
                {
                    m_ImageGridOperation = ImageGridOperation.Update | ImageGridOperation.Delete;
                }
            }
            // The remembered column is published as the subselection of the provider from
            // CreateLocalSelectionProvider.
            var primarySelectedLanguage = new PropertyViewCategoryInfo(m_PrimarySelectedLanguage);
            ((LocalSelectionProviderWithSubselection)LocalSelectionService).Subselection = primarySelectedLanguage;
        }

        /// <summary>
        /// Decides whether the selection being built may continue, checking only the last area.
        /// Multi-cell areas are refused if they include the default input row (multi-row) or the
        /// Name column (multi-column). A single cell is accepted if it is the only area; added to
        /// other areas, it is refused when it is in Name, Icon or the default row. With no areas,
        /// ContinueSelection is left unchanged.
        /// </summary>
        private void ImageGrid_StartSelection(object sender, SelectEventArgs args)
        {
            if (args.SelectedAreas.Count > 0)
            {
                // Check selections with multiple rows/columns.
                if (((object[])args.SelectedAreas.Last.RowIdentifiers).Length > 1 ||
                    args.SelectedAreas.Last.ColumnIdentifiers.Length > 1)
                {
                    if (((object[])args.SelectedAreas.Last.RowIdentifiers).Length > 1)
                    {
                        // Find out if DefaultRow is included in this multi-row-selection.
                        foreach (object rowIdentifier in (object[])args.SelectedAreas.Last.RowIdentifiers)
                        {
                            if (rowIdentifier == AreaDescription.DefaultRow)
                            {
                                args.ContinueSelection = false;
                                return;
                            }
                        }
                    }
                    if (args.SelectedAreas.Last.ColumnIdentifiers.Length > 1)
                    {
                        // Find out if the Name column is included in this multi-column-selection.

                        foreach (string columnIdentifier in args.SelectedAreas.Last.ColumnIdentifiers)
                            if (columnIdentifier == "Name")
                            {
                                args.ContinueSelection = false;
                                return;
                            }
                    }

                    // Accept all other selections.
                    args.ContinueSelection = true;
                }
                else
                {
                    // We deal with the case here that there is only one selection available in a cell.
                    if (
                        args.SelectedAreas.Count == 1
                        && ((object[])args.SelectedAreas[0].RowIdentifiers).Length == 1
                        && args.SelectedAreas[0].ColumnIdentifiers.Length == 1)
                    {
                        args.ContinueSelection = true;
                    }
                    else
                    {
                        if (args.SelectedAreas.Last.ColumnIdentifiers[0] == "Name" ||
                            args.SelectedAreas.Last.ColumnIdentifiers[0] == "Icon" ||
                            ((object[])args.SelectedAreas.Last.RowIdentifiers)[0] == AreaDescription.DefaultRow)
                        {
                            args.ContinueSelection = false;
                        }
                        else
                        {
                            args.ContinueSelection = true;
                        }
                    }
                }
            }
        }

        #endregion Event Handler


        #region Handling Column Changes

        /// <summary>
        /// Writes display names into header row 0 for columns whose id is a project language; other
        /// columns keep their captions.
        /// </summary>
        private void WriteColumnsDisplayText()
        {
            foreach (Siemens.Automation.UI.Controls.Grid.Column col in
                ((IGridElementAccess)ImageGrid).Columns)
            {
                if (this.LanguageDlc.IsProjectLanguage(col.Identifier))
                {
                    string strText = null;
                    if (LanguageDlc.IsProjectLanguage(col.Identifier))
                    {
                        strText = LanguageDlc.GetLanguageDisplayName(col.Identifier);
                    }
                    if (strText != null)
                    {

                        Grid.ColumnHeaders[0].CaptionItems[col.Identifier, 0].Content.WriteAttribute(strText);
                    }
                }
            }
        }


        /// <summary>
        /// Adds the language column.
        /// </summary>
        private void AddLanguageColumn(string languageName)
        {
            //as we might called by change language, so only
            // create a column if there is no such column
            if (((IGridElementAccess)ImageGrid).Columns[languageName] == null)
            {
                // Reached only when no column with this id exists, so a repeated add for the same
                // culture does nothing; the new column is painted by ImageCellPainter and keyed by
                // the culture name.
                Siemens.Automation.UI.Controls.Grid.Column column = ((IGridMatrixChange)ImageGrid).AddColumn(
                    new ImageCellPainter(), null, languageName, null);
                column.Width = s_DefaultColumnWidth;

                string visibleLanguageName = this.LanguageDlc.GetLanguageDisplayName(languageName);
                // The header shows the language display name, while the column id stays the
                // culture name used for lookups and deletion.
                Grid.ColumnHeaders[0].CaptionItems[column.Identifier, 0].Content.WriteAttribute(visibleLanguageName);
            }
        }

        private void DeleteLanguageColumn(string languageName)
        {
            // Removing a culture that has no column does nothing.
            if (((IGridElementAccess)ImageGrid).Columns[languageName] != null)
            {
                ((IGridMatrixChange)ImageGrid).DeleteColumn(languageName);
            }
        }
        #endregion

        /// <summary>
        /// Selects the object in the grid.
        /// </summary>
        internal void SelectObject(IHmiObject hmiObject, string selectedLanguage)
        {
            // A null object is ignored; otherwise the single cell in the given column on the
            // object's row is selected.
            if (hmiObject != null)
            {
                var rowIdentifier = ViewDataRowIdentifierHelper.ConvertToRowIdentifier(hmiObject.BaseHmiObject);
                if (rowIdentifier != null)
                {
                    ImageGrid.SelectionManager.CreateSelection(
                        new String[] { selectedLanguage },
                        new[] { rowIdentifier },
                        true);
                }
            }
        }

        private HmiImage CreateHmiImage(ImageTypeEnum imageType)
        {
            // The helper returns null when no image is created, and then nothing is selected.
            var newHmiImage = ImageHelper.CreateHmiImage(imageType);

            if (newHmiImage != null)
            {
                // The new image's DefaultInternalImageHandle cell is selected so that cell becomes
                // the current selection.
                SelectObject(newHmiImage, "DefaultInternalImageHandle");
            }
            return newHmiImage;
        }       


        /// <summary>
        /// Update the image in the selected language.
        /// </summary>
        private void UpdateHmiImage(ImageTypeEnum imageType, CommandArgs commandArgs)
        {
            if (m_ImageGridSelection.Count == 0)
            {
                return;
            }

            // Icon and Name entries are redirected to DefaultInternalImageHandle, so updating from
            // those columns replaces the row's default image. The shared selection entries are
            // changed in place, so later edits on the same selection see the new column id.
            foreach (var item in m_ImageGridSelection)
            {
                if (item.ColumnId == "Icon" ||
                    item.ColumnId == "Name")
                {
                    item.ColumnId = "DefaultInternalImageHandle";
                }
            }

            // The undo text is built after the redirection, so it names the columns actually
            // updated.
            commandArgs.SimpleDescription = ImageTransactionHelper.CreateUndoText(m_ImageGridSelection, this.Context);
            ImageHelper.UpdateHmiImage(m_ImageGridSelection, imageType);
        }
        /// <summary>
        /// Determines whether a certain column is in the current selection.
        /// </summary>
        /// <param name="columnName">Name of the column.</param>
        /// <returns>
        /// <c>true</c> if it is in the selection; otherwise <c>false</c>.
        /// </returns>
        private bool IsInSelection(string columnName)
        {
            // Linear scan over the flattened selection; returns on the first entry with that
            // column id.
            foreach (var item in m_ImageGridSelection)
            {
                if (item.ColumnId == columnName)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Shows or hides the default language columns.
        /// </summary>
        private void ShowHideLanguageColumns()
        {
            //at first we need to make sure wether to show or hide the language columns.
            //we need to hide only when all default language columns are visible
            bool lang_column_visible = true;

            // If any existing project-language column is hidden, all are shown; they are hidden
            // only when every existing one is visible. Example: three columns with one hidden
            // gives lang_column_visible = false, so all three become visible. A null language list
            // does nothing.
            IList<string> languages = this.LanguageDlc.ProjectLanguageNames;

            //first get whether the language columns are visible or not
            if (languages != null)
            {
                foreach (string language in languages)
                {
                    Siemens.Automation.UI.Controls.Grid.Column column
                        = ((IGridElementAccess)ImageGrid).Columns[language];

                    if (column != null && !column.Visible)
                    {
                        lang_column_visible = false;
                        break;
                    }
                }

                //show/hide the img lang columns
                foreach (string language in languages)
                {
                    Siemens.Automation.UI.Controls.Grid.Column column
                        = ((IGridElementAccess)ImageGrid).Columns[language];

                    if (column != null)
                    {
                        // Languages without a grid column are skipped, both here and in the
                        // visibility check.
                        column.Visible = !lang_column_visible;
                    }
                }
            }
        }

        /// <summary>
        /// Mutable pair of image and column id; UpdateHmiImage changes ColumnId in place. The
        /// constructor parameter named language holds any column id, including Icon or Name.
        /// </summary>
        public class ImageGridSelectionItem
        {
            public ImageGridSelectionItem(HmiImage hmiImage, string language)
            {
                this.HmiImage = hmiImage;
                this.ColumnId = language;
            }

            public HmiImage HmiImage
            {
                get;
                set;
            }

            public string ColumnId
            {
                get;
                set;
            }
        }

        /// <summary>
        /// Values are separate bits so combinations can be tested with a mask; All is 15, the union
        /// of the four operations.
        /// </summary>
        [Flags]
        internal enum ImageGridOperation
        {
            None = 0,
            Edit = 1,
            Update = 2,
            Delete = 4,
            DoubleClick = 8,            
            All = Edit | Update | Delete | DoubleClick,
        }
    }
}
