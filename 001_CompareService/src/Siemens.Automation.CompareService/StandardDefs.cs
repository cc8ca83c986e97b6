/*
 * Holds the fixed strings the compare service uses as identifiers: service IDs, command IDs,
 * object attribute names, container keys, column headers, resource key prefixes, and trace and
 * feedback settings. The struct has no state, and every member is an internal const, so the
 * compiler copies each value into the code that reads it. A changed value therefore takes effect
 * only where that code is rebuilt. Some entries share one string, so code that compares values
 * cannot tell those entries apart.
 */
namespace Siemens.Automation.CompareService
{
    /// <summary>
    /// Only read through its type name; an instance carries nothing, since every member is a
    /// constant.
    /// </summary>
    public struct StandardDefs
    {
        // Standard DefinedIDs for Core Framework interfaces                   
        internal const string ProxyTreeStructServiceId = "Siemens.Automation.CompareService.ProxyTreeStruct";
        internal const string CompareEditorViewServiceId = "Siemens.Automation.CompareService.CompareEditor.CompareEditorView";
        internal const string CompareEditorDLServiceId = "Siemens.Automation.CompareService.CompareEditor.CompareEditorDomainLogic";
        /// <summary>
        /// These service IDs name components outside this struct by plain text, which the compiler
        /// cannot check, so each must stay identical to the text the other side uses.
        /// </summary>
        internal const string ViewManagerServiceId = "Siemens.Automation.FrameApplication.ViewManager";
        internal const string OnlineServiceId = "Siemens.Automation.DomainServices.UI.CompareTree";

        internal const string ProjectManager = "Siemens.Automation.CommonServices.ProjectManager";
        internal const string ProjectNavigator = "ProjectNavigator";
        internal const string GenericBrowser = "Siemens.Automation.CommonServices.GenericBrowser";
        internal const string CommandProcessor = "Siemens.Automation.CommonServices.CommandProcessor";
        internal const string FeedBackServiceIDLCId = "Siemens.Automation.CommonServices.FeedbackService";
        internal const string CompareManagerServiceId = "Siemens.Automation.CompareService.CompareEditor.CompareEditorManager";
        internal const string CompareServiceId = "Siemens.Automation.CompareService.CompareServiceManager";
        internal const string CompareServiceGenericBrowserExtensionId = "Siemens.Automation.CompareService.CompareResultStructure.CSGenericBrowserBrowsingExtension";
        internal const string GenericBrowserScope = "CompareBrowserExtension";
        internal const string DataExchangeService = "Siemens.Automation.DataExchange.Service.DataExchangeService";

        // Standard DefinedIDs for CompareService commands
        internal const string OpenEditorCommandId = "CompareService.LaunchEditor";
        internal const string FilterCommandId = "CompareService.Filter";
        internal const string FilterComboCommandId = "CompareService.FilterCombo";
        internal const string OptionsCommandId = "CompareService.Options";
        internal const string DetailedCommandId = "CompareService.Detailed";        
        internal const string RefreshCommandId = "CompareService.Refresh";
        /// <summary>
        /// OnlineSyncCommandID below holds this same text, so the two constants name one command.
        /// </summary>
        internal const string SyncCommandId = "CompareService.Sync";
        internal const string StartCompare = "CompareService.StartCompare";
        internal const string StartOnlineCompare = "CompareService.StartOnlineCompare";
        internal const string UpdateCompareTree = "CompareService.UpdateCompareTree";
        internal const string DataExchangeFinalize = "DataExchange.Finalize";
        internal const string EditObject = "Application.EditObject";
        /// <summary>
        /// Each Fire ID differs from its plain counterpart only by Fire in the text, as in
        /// "CompareService.FireRefresh" against "CompareService.Refresh", so the two are separate
        /// command IDs.
        /// </summary>
        internal const string FireOptionsCommandId = "CompareService.FireOptions";
        internal const string FireDetailedCommandId = "CompareService.FireDetailed";
        internal const string FireRefreshCommandId = "CompareService.FireRefresh";
        internal const string FireSyncCommandId = "CompareService.FireSync";
        internal const string RefreshCompare = "CompareService.RefreshCompare";

        // Standard Defined ID for feedback in OHS
        internal const string FeedBackId = "Automation-CompareServices-v1.0-Feedbacks";

        // Proxy Node attribute
        internal const string FullNameAttribute = "Siemens.Automation.ObjectFrame.ICoreAttributes.Name";
        /// <summary>
        /// Each attribute name is a full interface name followed by the property, here
        /// ICoreAttributes plus IsKnowHowProtected.
        /// </summary>
        internal const string IsKnowHowProtectedAttribute = "Siemens.Automation.ObjectFrame.ICoreAttributes.IsKnowHowProtected";
        internal const string CreationTimeAttribute = "Siemens.Automation.ObjectFrame.ICoreAttributes.CreationTime";
        internal const string ModifiedTimeAttribute = "Siemens.Automation.ObjectFrame.ICoreAttributes.ModifiedTime";
        /// <summary>
        /// Unlike its neighbours, this attribute comes from a DomainModel interface rather than an
        /// ObjectFrame one.
        /// </summary>
        internal const string DisplayNameAttribute = "Siemens.Automation.DomainModel.IDisplayNaming.DisplayName";
        internal const string AuthorAttribute = "Siemens.Automation.ObjectFrame.ICoreAttributesExtended.Author";
        internal const string CommentAttribute = "Siemens.Automation.ObjectFrame.ICoreAttributesExtended.Comment";

        // Compare Service Container attribute
        internal const string CurrentRootObject = "CurrentRootObject";
        internal const string ImportRootObject = "ImportRootObject";
        internal const string SkipNewObjects = "SkipNewObjects";
        internal const string CompareUsingMasterId = "CompareUsingMasterId";
        internal const string DefaultAction = "DefaultAction";
        internal const string ComparisonType = "ComparisonType";
        internal const string DeviceTypes = "DeviceTypes";
        internal const string OnlineCompareActive = "OnlineCompareActive";
        /// <summary>
        /// The stored key is "GenericBrowser.RootObjects", not the constant's name, and a lookup by
        /// this key sees only that text.
        /// </summary>
        internal const string OnlineSelectedObject = "GenericBrowser.RootObjects";
        internal const string CompareSilent = "CompareSilent";
        /// <summary>
        /// These action values contain a space, as in "Action OverWrite", rather than the dotted
        /// form of the command IDs.
        /// </summary>
        internal const string ActionIgnor = "Action Ignor";
        internal const string ActionOverWrite = "Action OverWrite";
        internal const string ActionInsertCopy = "Action InsertCopy";
        /// <summary>
        /// Holds the same text as ActionIgnor, so a key taken from either constant is the same key.
        /// </summary>
        internal const string StatusIconDescription = "Action Ignor";
        internal const string FilterText = "FilterCombo_Text";
        internal const string DataExchangeTargetId = "DataExchange.Merge";

        // strings for interal framework ui columns
        internal const string ObjectNameHeader = "ObjectName";
        internal const string StatusHeader = "Status";
        internal const string ActionHeader = "Action";
        internal const string DescriptionHeader = "Description";

        // strings for feedback
        internal const string FeedbackMetaPath = @"..\meta\FeedbackService\";
        internal const string FeedbackServiceId = "CompareServiceFeedback";
        internal const string FeedbackViewId = "Global_Feedback";

        //String for tracing
        internal const string CategoryProgramFlow = "Program Flow";
        /// <summary>
        /// A bare file name with no folder part, so where it is found depends on the directory the
        /// reading code resolves it against.
        /// </summary>
        internal const string TraceSettingsFile = "Automation-CommonTrace-IntegrationDotNet-Settings.xml";

        // constant definitions
        internal const short NumOfCommandArguments = 7;
        internal const string Blank = "";
        internal const string CurrentObject = "CurrentObject";
        internal const string FileObject = "FileObject";
        internal const string RootObject = "RootObject";

        /// <summary>
        /// The three replace IDs differ only in their middle word: Import, Project or Proxy.
        /// </summary>
        internal const string ImportObjReplaceId = "Replace Import Object";
        internal const string ProjectObjReplaceId = "Replace Project Object";
        internal const string ProxyObjReplaceId = "Replace Proxy Object";

        /// <summary>
        /// Same text as SyncCommandId above, so both refer to one command.
        /// </summary>
        internal const string OnlineSyncCommandID = "CompareService.Sync";

        // For integration with Object navigator
        internal const string WorkingContext = "WorkingContext";

        // To compare sub tree objects
        internal const string ChangeRootObject = "CompareService.ChangeRoot";

        // Fire Compare New Compare Operation
        internal const string NewComparision = "NewComparision";

        /// <summary>
        /// Each prefix ends in an underscore, so text joined after it keeps that shape; ToolTip_
        /// followed by Detailed gives exactly the DetailCommandToolTip value.
        /// </summary>
        internal const string ActionPrefix = "ID_Action_";
        internal const string StatusPrefix = "ToolTip_";
        internal const string HeaderPrefix = "Header_";
        /// <summary>
        /// This text is ActionPrefix with Context in front, so a key built from it also contains
        /// "ID_Action_". A starts-with test against ActionPrefix does not match such a key, while a
        /// contains test matches both kinds.
        /// </summary>
        internal const string ActionContextPrefix = "ContextID_Action_";
        /// <summary>
        /// Both tooltip keys begin with the StatusPrefix text and so have the same form as keys
        /// built from that prefix.
        /// </summary>
        internal const string DetailCommandToolTip = "ToolTip_Detailed";
        internal const string OptionCommandToolTip = "ToolTip_Options";

    }

}
