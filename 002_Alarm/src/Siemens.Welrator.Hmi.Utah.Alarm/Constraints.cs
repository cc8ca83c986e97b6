/*
 * Provides fixed strings, numbers and lookup tables for alarm editing: property names, resource
 * ids, limits, operator message numbers, block id maps, and default XML for message blocks and
 * alarm view columns. The table and XML members are static properties that check a private static
 * field for null, build its contents on the first read, and return that same instance on every
 * later read. AlarmColumnIDAndDataTypes is the exception: it builds a new dictionary on each read,
 * from the contents of AlarmColumnIDAndFilterColumnNames. The forward and reverse block id maps
 * and the filter name map are filled separately, line by line, so they stay in step only by hand.
 * Calls can come in any order, but DefaultAlarmColumnConfig captures the culture of the thread
 * that reads it first.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Siemens.Automation.ObjectFrame;
using System.Threading;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// Holds only static members and constants, so an instance would carry nothing. Const values
    /// are compiled into every assembly that references them, so a changed value reaches those
    /// callers only after they are rebuilt.
    /// </summary>
    public class Constraints
    {
        //Alarm editor:
        public const GetLinkedObjectsFlags GetLinkedObjectsFlagsDefault_Snapshot = (GetLinkedObjectsFlags)59;
        public const GetLinkedObjectsFlags GetLinkedObjectsFlagsDefault_Dynamic = (GetLinkedObjectsFlags)27;
        /// <summary>
        /// These are suffixes, not whole names: appending one to a base string gives, for example,
        /// AlarmEditFrame or AlarmCaption.
        /// </summary>
        public const string EditFrameSuffix = "EditFrame";
        public const string CaptionSuffix = "Caption";
        /// <summary>
        /// Each id from here through UndefinedStringId holds its own constant name minus the
        /// trailing Id, for example AnalogAlarmNamePrefixId holds AnalogAlarmNamePrefix.
        /// </summary>
        public const string AlarmFolderPathId = "AlarmFolderPath";
        public const string AlarmManagementSettingsFolderPathId = "AlarmManagementSettingsFolderPath";
        public const string AlarmSettingsFolderPathId = "AlarmSettingsFolderPath";
        public const string AnalogAlarmFolderPathId = "AnalogAlarmFolderPath";
        public const string DiscreteAlarmFolderPathId = "DiscreteAlarmFolderPath";
        public const string AnalogAlarmNamePrefixId = "AnalogAlarmNamePrefix";
        public const string DiscreteAlarmNamePrefixId = "DiscreteAlarmNamePrefix";
        public const string AlarmClassFolderPathId = "AlarmClassFolderPath";
        public const string UndefinedStringId = "UndefinedString";
        /// <summary>
        /// Menu items and commands come in add and delete pairs. The command strings name column
        /// operations, so adding or deleting an alarm text is expressed as inserting or deleting a
        /// column. The menu item strings leave out the word Alarm that appears in the constant
        /// names.
        /// </summary>
        public const string AddAlarmTextMenuItemId = "AddTextMenuItem";
        public const string AddAlarmTextCommandId = "ColumnInsert";
        public const string DeleteAlarmTextMenuItemId = "DeleteTextMenuItem";
        public const string DeleteAlarmTextCommandId = "ColumnDelete";

        /// <summary>
        /// The first five ids end in Icon. AlarmSettingsFolderId, listed among them, holds a folder
        /// id with its own prefix, not an icon id.
        /// </summary>
        public const string AlarmFolderIconId = "AlarmFolderIcon";
        public const string AlarmGroupIconId = "AlarmGroupIcon";
        public const string AlarmClassIconId = "AlarmClassIcon";
        public const string DiscreteAlarmIconId = "DiscreteAlarmIcon";
        public const string AlarmSettingsIconId = "AlarmSettingsIcon";
        public const string AlarmSettingsFolderId = "HmiAlarmSettingsFolder";

        /// <summary>
        /// A negative sentinel, so a comparison against it separates an unset integer from any zero
        /// or positive value.
        /// </summary>
        public const int UndefinedInteger = -1;

        /// <summary>
        /// Appending this to a property name forms a second, mirrored name; for example, Priority
        /// becomes Priority_ForCompiler. The two names are linked only through this string.
        /// </summary>
        public const string MirrorPropertyPostfix = "_ForCompiler";

        public const string RuntimeIdPropertyName = "RuntimeId";

        /// <summary>
        /// Property names kept as plain strings. The compiler checks only the constant name, never
        /// the string value, so each value has to match the property spelling exactly.
        /// </summary>
        public const string NamePropertyName = "Name";
        public const string ModifiedPropertyName = "ModifiedTime";
        public const string ReportPropertyName = "Report";
        public const string PriorityPropertyName = "Priority";
        public const string InfoTextPropertyName = "InfoText";

        /// <summary>
        /// The prefix followed by a number from 1 to 10 gives the numbered names below; for
        /// example, AlarmText plus 3 gives AlarmText3, the same string as AlarmText3PropertyName.
        /// The unnumbered AlarmTextPropertyName holds the same string as the prefix.
        /// </summary>
        public const string AlarmTextPropertyPrefix = "AlarmText";
        public const string AlarmTextPropertyName = "AlarmText";
        public const string AlarmText1PropertyName = "AlarmText1";
        public const string AlarmText2PropertyName = "AlarmText2";
        public const string AlarmText3PropertyName = "AlarmText3";
        public const string AlarmText4PropertyName = "AlarmText4";
        public const string AlarmText5PropertyName = "AlarmText5";
        public const string AlarmText6PropertyName = "AlarmText6";
        public const string AlarmText7PropertyName = "AlarmText7";
        public const string AlarmText8PropertyName = "AlarmText8";
        public const string AlarmText9PropertyName = "AlarmText9";
        public const string AlarmText10PropertyName = "AlarmText10";

        /// <summary>
        /// Acknowledgement and status each come as a tag property paired with a bit number
        /// property, four distinct names in all.
        /// </summary>
        public const string AcknowledgementTagPropertyName = "AcknowledgementTag";
        public const string AcknowledgementBitNumberPropertyName = "AcknowledgementBitNumber";
        public const string StatusTagPropertyName = "StatusTag";
        public const string StatusBitNumberPropertyName = "StatusBitNumber";

        /// <summary>
        /// Counts per target: Scada gets 10 alarm texts and 10 parameters, Panel gets 1 of each. A
        /// loop from 1 to AlarmTextCountScada that joins AlarmTextPropertyPrefix with the index
        /// produces AlarmText1 through AlarmText10, all of which are declared above. With the Panel
        /// count of 1, the same loop produces only AlarmText1.
        /// </summary>
        public const int AlarmTextCountScada = 10;
        public const int AlarmTextCountPanel = 1;

        public const int AlarmParameterCountScada = 10;
        public const int AlarmParameterCountPanel = 1;

        public const string AlarmClassPropertyName = "AlarmClass";
        public const string AlarmGroupPropertyName = "AlarmGroup";
        public const string TriggerTagPropertyName = "TriggerTag";
        /// <summary>
        /// Id, AlarmId and UniqueId are three separate strings and are not aliases of one another.
        /// </summary>
        public const string IdPropertyName = "Id";
        public const string AlarmIdPropertyName = "AlarmId";
        public const string UniqueIdPropertyName = "UniqueId";
        public const string SingleAcknowledgePropertyName = "SingleAcknowledge";
        public const string AlarmAlertPropertyName = "AlarmAlert";
        public const string PlcNumberPropertyName = "PlcNumber";
        public const string CpuNumberPropertyName = "CpuNumber";
        /// <summary>
        /// DisplaySuppressionMask pairs with NumberOfStatesForDisplaySuppressionMask further down.
        /// AlarmTexts, plural, is a different string from AlarmText, singular.
        /// </summary>
        public const string DisplaySuppressionMaskPropertyName = "DisplaySuppressionMask";
        public const string AlarmTextsPropertyName = "AlarmTexts";

        public const string PropertyName = "";

        /// <summary>
        /// There are two prefixes. ProcessValueTag plus n gives ProcessValueTag1 through
        /// ProcessValueTag10, and ProcessValue plus n gives ProcessValue1 through ProcessValue10.
        /// ProcessValue is itself the start of ProcessValueTag, so a StartsWith test on the shorter
        /// prefix also matches every ProcessValueTag name.
        /// </summary>
        public const string ProcessValueTagPropertyPrefix = "ProcessValueTag";
        public const string ProcessValuePropertyPrefix = "ProcessValue";

        public const string ProcessValue1PropertyName = "ProcessValue1";
        public const string ProcessValue2PropertyName = "ProcessValue2";
        public const string ProcessValue3PropertyName = "ProcessValue3";
        public const string ProcessValue4PropertyName = "ProcessValue4";
        public const string ProcessValue5PropertyName = "ProcessValue5";
        public const string ProcessValue6PropertyName = "ProcessValue6";
        public const string ProcessValue7PropertyName = "ProcessValue7";
        public const string ProcessValue8PropertyName = "ProcessValue8";
        public const string ProcessValue9PropertyName = "ProcessValue9";
        public const string ProcessValue10PropertyName = "ProcessValue10";
        public const string ProcessValueTag1PropertyName = "ProcessValueTag1";
        public const string ProcessValueTag2PropertyName = "ProcessValueTag2";
        public const string ProcessValueTag3PropertyName = "ProcessValueTag3";
        public const string ProcessValueTag4PropertyName = "ProcessValueTag4";
        public const string ProcessValueTag5PropertyName = "ProcessValueTag5";
        public const string ProcessValueTag6PropertyName = "ProcessValueTag6";
        public const string ProcessValueTag7PropertyName = "ProcessValueTag7";
        public const string ProcessValueTag8PropertyName = "ProcessValueTag8";
        public const string ProcessValueTag9PropertyName = "ProcessValueTag9";
        public const string ProcessValueTag10PropertyName = "ProcessValueTag10";
        /// <summary>
        /// ProcessValueTagPropertyName holds the same string as ProcessValueTagPropertyPrefix.
        /// ProcessValueTagName extends it, so it also starts with both process value prefixes.
        /// </summary>
        public const string ProcessValueTagPropertyName = "ProcessValueTag";
        public const string ProcessValueTagNamePropertyName = "ProcessValueTagName";

        /// <summary>
        /// MaxNumberOfProcessValues is 10. That matches the ten numbered ProcessValue and
        /// ProcessValueTag names above and equals AlarmParameterCountScada.
        /// </summary>
        public const int NumberOfStatesForDisplaySuppressionMask = 32;
        public const int MaxNumberOfProcessValues = 10;

        /// <summary>
        /// Delay properties. DelayTimeMinValue carries no unit of its own, while a separate
        /// DelayTimeUnit property name exists beside it.
        /// </summary>
        public const string DelayPropertyName = "Delay";
        public const string DelayTimeUnitPropertyName = "DelayTimeUnit";
        public const string DelayTimeUnitDependentPropertyName = "DelayTimeUnitDependent";
        public const int DelayTimeMinValue = 250;
        public const string MaxDelayPropertyName = "MaxDelay";
        /// <summary>
        /// Limit properties. A limit can be given as a constant or through a tag, and
        /// LimitValueType names the property that holds that choice.
        /// </summary>
        public const string LimitModePropertyName = "LimitMode";
        public const string LimitValueConstantPropertyName = "LimitValueConstant";
        public const string LimitValueTagPropertyName = "LimitValueTag";
        public const string LimitValueTypePropertyName = "LimitValueType";
        public const string LimitValuePropertyName = "LimitValue";
        public const string LimitTypePropertyName = "LimitType";
        public const string LowerLimitPropertyName = "LowerLimit";
        public const string HysteresisPropertyName = "Hysteresis";
        public const int HysteresisMaxLength = 15;
        /// <summary>
        /// Hysteresis can be set separately for falling below and for exceeding the limit, and
        /// HysteresisInPercent is a distinct property from the plain Hysteresis value.
        /// </summary>
        public const string HysteresisModePropertyName = "HysteresisMode";
        public const string HysteresisOnFallBelowPropertyName = "HysteresisOnFallBelow";
        public const string HysteresisOnExceedPropertyName = "HysteresisOnExceed";
        public const string HysteresisInPercentPropertyName = "HysteresisInPercent";

        public const string SuppressionPropertyName = "Suppression";
        /// <summary>
        /// Trigger, acknowledgement and PLC acknowledgement each have a BitNumber property name and
        /// a separate BitAddress name further down; these are different strings.
        /// </summary>
        public const string TriggerBitNumberPropertyName = "TriggerBitNumber";
        public const string TriggerModePropertyName = "TriggerMode";
        public const string PlcAcknowledgementTagPropertyName = "PlcAcknowledgementTag";
        public const string PlcAcknowledgementBitNumberPropertyName = "PlcAcknowledgementBitNumber";

        public const string TriggerBitAddressPropertyName = "TriggerBitAddress";
        public const string AcknowledgementBitAddressPropertyName = "AcknowledgementBitAddress";
        public const string PlcAcknowledgementBitAddressPropertyName = "PlcAcknowledgementBitAddress";

        /// <summary>
        /// A token framed by double dollar signs. A search for it has to include both delimiters,
        /// because the bare word CpuName does not match the whole token.
        /// </summary>
        public const string CpuNameKeyword = "$$CpuName$$";

        // discrete alarm specific
        public const string ProtocolTagPropertyName = "ProtocolTag";

        //analog alarm specific	
        public const string NormalizationDllNamePropertyName = "NormalizationDllName";

        // system event specific
        public const string PartnerNamePropertyName = "PartnerName";
        public const string DisplayClassPropertyName = "DisplayClass";
        public const string AlarmTypePropertyName = "AlarmType";
        public const string AlarmSRangePropertyName = "AlarmSRange";
        public const string TOTypePropertyName = "TOType";
        public const string TOGuidPropertyName = "TOGuid";
        public const string ProducerPropertyName = "Producer";
        /// <summary>
        /// A tag name, not a property name as the surrounding constants are.
        /// </summary>
        public const string ControllerAlarmRawDataTagName = "RDT_RawEvent";
        public const string UserModifiedPropertyName = "UserModified";
        public const string IsNormalEventPropertyName = "IsNormalEvent";

        /// <summary>
        /// A custom DateTime format: four-digit year, then two-digit month and day separated by
        /// dots, then a 24-hour clock with minutes and seconds. Uppercase MM means month and
        /// lowercase mm means minutes, so swapping their case changes the meaning.
        /// </summary>
        public const string SystemEventTimeStampFormat = "yyyy.MM.dd HH:mm:ss";
        /// <summary>
        /// A culture name with a language part and no region part.
        /// </summary>
        public const string SystemEventDefaultNeutralCulture = "de";
        /// <summary>
        /// Joined with a suffix to form names; for example, the prefix followed by 12 gives
        /// SystemEvent_12.
        /// </summary>
        public const string SystemEventDefaultNamePrefix = "SystemEvent_";

        /// <summary>
        /// Resource ids for the import message box. Each value is its constant name minus the
        /// trailing Id, and the progress box, Synchronize and Delete all message box ids that
        /// follow use the same pattern.
        /// </summary>
        public const string SystemEventEditorImportMsgBoxCaptionId = "SystemEventEditorImportMsgBoxCaption";
        public const string SystemEventEditorImportMsgBoxCoreTextId = "SystemEventEditorImportMsgBoxCoreText";
        public const string SystemEventEditorImportMsgBoxMessageTextId = "SystemEventEditorImportMsgBoxMessageText";

        /// <summary>
        /// The progress box has a separate success text beside its normal core text, so two strings
        /// are looked up for the two outcomes.
        /// </summary>
        public const string SystemEventEditorImportProgressBoxCaptionId = "SystemEventEditorImportProgressBoxCaption";
        public const string SystemEventEditorImportProgressBoxCoreTextId = "SystemEventEditorImportProgressBoxCoreText";
        public const string SystemEventEditorImportProgressBoxSuccessCoreTextId = "SystemEventEditorImportProgressBoxSuccessCoreText";

        // Synchronize
        public const string SystemEventEditorSynchronizeMsgBoxCaptionId = "SystemEventEditorSynchronizeMsgBoxCaption";
        public const string SystemEventEditorSynchronizeMsgBoxCoreTextId = "SystemEventEditorSynchronizeMsgBoxCoreText";
        public const string SystemEventEditorSynchronizeMsgBoxMessageTextId = "SystemEventEditorSynchronizeMsgBoxMessageText";

        public const string SystemEventEditorSynchronizeProgressBoxCaptionId = "SystemEventEditorSynchronizeProgressBoxCaption";
        public const string SystemEventEditorSynchronizeProgressBoxCoreTextId = "SystemEventEditorSynchronizeProgressBoxCoreText";
        public const string SystemEventEditorSynchronizeProgressBoxSuccessCoreTextId = "SystemEventEditorSynchronizeProgressBoxSuccessCoreText";

        // Progressbox texts
        public const string SystemEventEditorProgressBoxText1Id = "SystemEventEditorProgressBoxText1Id";
        /// <summary>
        /// Unlike the message box ids around them, these values keep Id inside the string, for
        /// example SystemEventEditorProgressBoxText2Id, so a lookup has to use the full text.
        /// </summary>
        public const string SystemEventEditorProgressBoxText2Id = "SystemEventEditorProgressBoxText2Id";
        public const string SystemEventEditorProgressBoxText3Id = "SystemEventEditorProgressBoxText3Id";

        // Delete all
        public const string SystemEventEditorDeleteAllMsgBoxCaptionId = "SystemEventEditorDeleteAllMsgBoxCaption";
        public const string SystemEventEditorDeleteAllMsgBoxCoreTextId = "SystemEventEditorDeleteAllMsgBoxCoreText";
        public const string SystemEventEditorDeleteAllMsgBoxMessageTextId = "SystemEventEditorDeleteAllMsgBoxMessageText";

        // AlarmClasses
        public const string IsUndeletablePropertyName = "IsUndeletable";
        /// <summary>
        /// Several groups below repeat the same strings under different constant names, for example
        /// DisplayName, Visible, Name and BlockConfig. The values are equal only because each is
        /// written out, so editing one constant leaves the others unchanged.
        /// </summary>
        public const string DisplayNamePropertyName = "DisplayName";
        public const string CommonAlarmClassPropertyName = "CommonAlarmClass";
        public const string InternalAlarmClassPropertyName = "InternalAlarmClass";
        /// <summary>
        /// AlarmLogging and AlarmLog are different strings, and AlarmLog is also written out again
        /// as AlarmViewPropertyName_AlarmLog.
        /// </summary>
        public const string AlarmLoggingPropertyName = "AlarmLogging";
        public const string AlarmLogPropertyName = "AlarmLog";
        public const string EmailAddressPropertyName = "EmailAddress";
        public const string AcknowledgementModelPropertyName = "AcknowledgementModel";
        public const string AcknowledgementPropertyName = "Acknowledgement";
        public const string UniqueUserCommentPropertyName = "UniqueUserComment";
        public const string UseComingAlarmCommentPropertyName = "UseComingAlarmComment";
        public const string AlarmAlertAcknowledgementPropertyName = "AlarmAlertAcknowledgement";
        public const string AlarmAlertAcknowledgementTagPropertyName = "AlarmAlertAcknowledgementTag";

        /// <summary>
        /// Text and color names are built from the state words Coming, Going and Acknowledged. For
        /// example, ComingGoingAcknowledgedBackColor is a single property name for the combined
        /// state.
        /// </summary>
        public const string ComingTextPropertyName = "ComingText";
        public const string GoingTextPropertyName = "GoingText";
        public const string AcknowledgedTextPropertyName = "AcknowledgedText";
        public const string ComingGoingTextPropertyName = "ComingGoingText";
        public const string ComingBackColorPropertyName = "ComingBackColor";
        public const string GoingBackColorPropertyName = "GoingBackColor";
        public const string AcknowledgedBackColorPropertyName = "AcknowledgedBackColor";
        public const string ComingGoingBackColorPropertyName = "ComingGoingBackColor";
        public const string ComingAcknowledgedBackColorPropertyName = "ComingAcknowledgedBackColor";
        public const string ComingGoingAcknowledgedBackColorPropertyName = "ComingGoingAcknowledgedBackColor";
        public const string ComingTextColorPropertyName = "ComingTextColor";
        public const string GoingTextColorPropertyName = "GoingTextColor";
        public const string AcknowledgedTextColorPropertyName = "AcknowledgedTextColor";

        /// <summary>
        /// Every flashing name starts with Coming, and no Going-only or Acknowledged-only flashing
        /// name is declared.
        /// </summary>
        public const string ComingFlashingPropertyName = "ComingFlashing";
        public const string ComingGoingFlashingPropertyName = "ComingGoingFlashing";
        public const string ComingAcknowledgedFlashingPropertyName = "ComingAcknowledgedFlashing";
        public const string ComingGoingAcknowledgedFlashingPropertyName = "ComingGoingAcknowledgedFlashing";

        public const int EmailAddressMaxLength = 50;

        /// <summary>
        /// The constant name ends in Id, while the string it holds ends in ClassNumber. The string
        /// is what names the property.
        /// </summary>
        public const string FirstUserDefinedIdPropertyName = "FirstUserDefinedClassNumber";
        /// <summary>
        /// FirstNotSystemAlarmClassId is 5 and MaxAlarmClassId is 2048. All class numbers further
        /// down, from 10 to 48, fall between these two values.
        /// </summary>
        public const int FirstNotSystemAlarmClassId = 5;
        public const int MaxAlarmClassId = 2048; // int16 interval is smaller (0..32767)

        // Alarmview:
        public const string AlarmViewPropertyName_Authorization = "Authorization";
        /// <summary>
        /// Alarm view property names. Authorization here holds the same string as
        /// ToolbarPropertyName_Authorization, but each is written out on its own.
        /// </summary>
        public const string AlarmViewPropertyName_AlarmLog = "AlarmLog";
        public const string AlarmViewPropertyName_FilterTag = "FilterTag";
        public const string AlarmViewPropertyName_ShowAlarmsFromDate = "ShowAlarmsFromDate";
        public const string AlarmViewPropertyName_ShowAlarmsToAcknowledge = "ShowAlarmsToAcknowledge";
        public const string AlarmViewPropertyName_ShowPendingAlarms = "ShowPendingAlarms";
        public const string AlarmViewPropertyName_AlarmClasses = "AlarmClasses";

        /// <summary>
        /// DefaultAlarmTextBlockCount is 39, the same as the number of pairs in
        /// AlarmColumnIDMatrix, AlarmColumnIDMatrixReverse and AlarmColumnIDAndFilterColumnNames.
        /// </summary>
        public const int DefaultAlarmTextBlockCount = 39;
        /// <summary>
        /// Operator message numbers for five operations. Lock, unlock and acknowledge are
        /// consecutive, from 1003099 to 1003101, and hide and unhide are consecutive at 1003107 and
        /// 1003108, with a gap between the two runs. The same five operations appear again, in the
        /// same order, as the codes LOCK, UNLOCK, ACK, HIDE and UNHIDE and as five
        /// OperatorMessageResourceName constants.
        /// </summary>
        public const int LockAlarmNumber = 1003099;
        public const int UnlockAlarmNumber = 1003100;
        public const int AcknowledgeAlarmNumber = 1003101;
        public const int HideAlarmNumber = 1003107;
        public const int UnHideAlarmNumber = 1003108;

        /// <summary>
        /// HotKeyIndexEsRTMatrix holds 27 entries, one of which is AlarmViewButtons.None. That
        /// leaves 26 entries besides None, which equals this count.
        /// </summary>
        public const int ToolbarCount = 26;

        /// <summary>
        /// Backing fields for the tables built on first use below. Each stays null until its
        /// property is first read, and after that the same instance is returned for the life of the
        /// process.
        /// </summary>
        private static Dictionary<AlarmBlockID, AlarmTextBlockIds> m_AlarmColumnIDsMatrix;
        private static Dictionary<AlarmTextBlockIds, AlarmBlockID> m_AlarmColumnIDsMatrixReverse;
        private static Dictionary<AlarmBlockID, string> m_AlarmColumnIDAndColumnFilterNames;
        private static Dictionary<int, bool> m_DefaultHitListItems;
        private static Dictionary<int, string> m_StatictHitListItemsFormats;
        private static List<AlarmBlockID> m_NonAvailableHitListBlocks;
        /// <summary>
        /// The field is named EsRdp while its property is named HotKeyIndexEsRT; both refer to this
        /// one field.
        /// </summary>
        private static Hashtable m_HotKeyIndexEsRdpMatrix;
        /// <summary>
        /// These hold StringBuilders rather than strings: the XML is appended once, and each read
        /// of the property calls ToString on the builder.
        /// </summary>
        private static StringBuilder m_AlarmBlockConfigXmlString;
        private static StringBuilder m_AlarmColumnConfigXmlString;

        /// <summary>
        /// Message block property names. Visible, Name, Format and Alignment also appear, with the
        /// same values, in other groups below.
        /// </summary>
        public const string MessageBlockPropertyName_Visible = "Visible";
        public const string MessageBlockPropertyName_Flashing = "Flashing";
        public const string MessageBlockPropertyName_Length = "Length";
        public const string MessageBlockPropertyName_Name = "Name";
        public const string MessageBlockPropertyName_Format = "Format";
        public const string MessageBlockPropertyName_Alignment = "Alignment";

        /// <summary>
        /// BlockConfig and FilterStringSql reappear with the same values in the hit list column
        /// group.
        /// </summary>
        public const string AlarmColumPropertyName_BlockConfig = "BlockConfig";
        public const string AlarmColumPropertyName_FilterStringSql = "FilterStringSql";
        public const string AlarmColumPropertyName_DisplayName = "DisplayName";

        /// <summary>
        /// Process value column property names. Index is a property name here and is separate from
        /// the numbered process value names above.
        /// </summary>
        public const string ProcessValuePropertyName_BlockID = "BlockID";
        public const string ProcessValuePropertyName_PassValueAs = "PassValueAs";
        public const string ProcessValuePropertyName_Index = "Index";

        /// <summary>
        /// Operator message rows carry a visibility flag, a message number and an operation. The
        /// numbers and codes declared in this class supply values for the last two.
        /// </summary>
        public const string OperatorMessagePropertyName_Visible = "Visible";
        public const string OperatorMessagePropertyName_MessageNumber = "MessageNumber";
        public const string OperatorMessagePropertyName_Operation = "Operation";

        /// <summary>
        /// Each toolbar entry has four properties: visibility, a button id, an authorization and a
        /// hotkey.
        /// </summary>
        public const string ToolbarPropertyName_Visible = "Visible";
        public const string ToolbarPropertyName_ButtonId = "ButtonId";
        public const string ToolbarPropertyName_Authorization = "Authorization";
        public const string ToolbarPropertyName_Hotkey = "Hotkey";

        /// <summary>
        /// Hit list columns add formatting, width and sorting properties on top of the alarm column
        /// ones, and sort direction and sort order are separate properties.
        /// </summary>
        public const string HitListColumnPropertyName_BlockConfig = "BlockConfig";
        public const string HitListColumnPropertyName_DisplayName = "DisplayName";
        public const string HitListColumnPropertyName_Name = "Name";
        public const string HitListColumnPropertyName_Alignment = "Alignment";
        public const string HitListColumnPropertyName_FormatType = "FormatType";
        public const string HitListColumnPropertyName_FormatText = "FormatText";
        public const string HitListColumnPropertyName_WidthMode = "WidthMode";
        public const string HitListColumnPropertyName_Width = "Width";
        public const string HitListColumnPropertyName_SortDirection = "SortDirection";
        public const string HitListColumnPropertyName_SortOrder = "SortOrder";
        public const string HitListColumnPropertyName_FilterStringSql = "FilterStringSql";

        /// <summary>
        /// Short operation codes in the same order as the five operator message numbers above.
        /// </summary>
        public const string LockAlarmCode = "LOCK";
        public const string UnlockAlarmCode = "UNLOCK";
        public const string AcknowledgeAlarmCode = "ACK";
        public const string SuppressAlarmCode = "HIDE";
        public const string UnspressAlarmCode = "UNHIDE";

        /// <summary>
        /// UnLockAlarm in the constant name becomes UnlockAlarm, with a lowercase l, in the string
        /// it holds.
        /// </summary>
        public const string OperatorMessageResourceName_LockAlarm = "LockAlarm";
        public const string OperatorMessageResourceName_UnLockAlarm = "UnlockAlarm";
        public const string OperatorMessageResourceName_AcknowledgedAlarm = "AcknowledgeAlarm";
        public const string OperatorMessageResourceName_SuppressAlarm = "SuppressAlarm";
        public const string OperatorMessageResourceName_UnsuppressedAlarm = "UnsuppressAlarm";

        /// <summary>
        /// Resource ids whose values repeat their own constant names exactly, unlike the property
        /// name constants above, which hold the bare property names.
        /// </summary>
        public const string HitListColumnResourceName_BlockConfig = "HitListColumnResourceName_BlockConfig";
        public const string HitListColumnResourceName_DisplayName = "HitListColumnResourceName_DisplayName";
        public const string HitListColumnResourceName_Name = "HitListColumnResourceName_Name";
        public const string HitListColumnResourceName_Alignment = "HitListColumnResourceName_Alignment";
        public const string HitListColumnResourceName_FormatType = "HitListColumnResourceName_FormatType";
        public const string HitListColumnResourceName_FormatText = "HitListColumnResourceName_FormatText";
        public const string HitListColumnResourceName_WidthMode = "HitListColumnResourceName_WidthMode";
        public const string HitListColumnResourceName_Width = "HitListColumnResourceName_Width";
        public const string HitListColumnResourceName_SortDirection = "HitListColumnResourceName_SortDirection";
        public const string HitListColumnResourceName_SortOrder = "HitListColumnResourceName_SortOrder";
        public const string HitListColumnResourceName_FilterStringSql = "HitListColumnResourceName_FilterStringSql";

        public const string ToolbarColumnResourceName_Visible = "ToolbarColumnResourceName_Visible";
        public const string ToolbarColumnResourceName_ButtonId = "ToolbarColumnResourceName_ButtonId";
        public const string ToolbarColumnResourceName_Authorization = "ToolbarColumnResourceName_Authorization";
        public const string ToolbarColumnResourceName_Hotkey = "ToolbarColumnResourceName_Hotkey";

        public const string ProcessValueColumnResourceName_Index = "ProcessValueColumnResourceName_Index";
        public const string ProcessValueColumnResourceName_BlockID = "ProcessValueColumnResourceName_BlockID";
        public const string ProcessValueColumnResourceName_PassValueAs = "ProcessValueColumnResourceName_PassValueAs";

        public const string OperationColumnResourceName_Visible = "OperationColumnResourceName_Visible";
        public const string OperationColumnResourceName_Operation = "OperationColumnResourceName_Operation";

        public const string AlarmColumnResourceName_Visible = "AlarmColumnResourceName_Visible";
        public const string AlarmColumnResourceName_Block = "AlarmColumnResourceName_Block";
        public const string AlarmColumnResourceName_Filter = "AlarmColumnResourceName_Filter";

        /// <summary>
        /// The Pending and Acknowledged constants hold names ending in Enabled, so the string
        /// differs from the suffix of the constant name.
        /// </summary>
        public const string AlarmClassesForGridControlProperty_Enabled = "Enabled";
        public const string AlarmClassesForGridControlProperty_Pending = "PendingEnabled";
        public const string AlarmClassesForGridControlProperty_Acknowledged = "AcknowledgedEnabled";
        public const string AlarmClassesForGridControlProperty_LocalizedName = "LocalizedName";

        public const string AlarmBlockColumnResourceName_Visible = "AlarmBlockColumnResourceName_Visible";
        public const string AlarmBlockColumnResourceName_Flashing = "AlarmBlockColumnResourceName_Flashing";
        public const string AlarmBlockColumnResourceName_Length = "AlarmBlockColumnResourceName_Length";
        public const string AlarmBlockColumnResourceName_Name = "AlarmBlockColumnResourceName_Name";
        public const string AlarmBlockColumnResourceName_Format = "AlarmBlockColumnResourceName_Format";
        public const string AlarmBlockColumnResourceName_Alignment = "AlarmBlockColumnResourceName_Alignment";

        /// <summary>
        /// Column resource ids for the alarm class grid. Each value repeats its constant name.
        /// </summary>
        public const string AlarmClassesGridControlColumnResourceName_AlarmClass = "AlarmClassesGridControlColumnResourceName_AlarmClass";
        public const string AlarmClassesGridControlColumnResourceName_Enable = "AlarmClassesGridControlColumnResourceName_Enable";
        public const string AlarmClassesGridControlColumnResourceName_Pending = "AlarmClassesGridControlColumnResourceName_Pending";
        public const string AlarmClassesGridControlColumnResourceName_Acknowledged = "AlarmClassesGridControlColumnResourceName_Acknowledged";

        /// <summary>
        /// FirstAddonClassNumber and NCAlarmsClassNumber both hold 10, so a switch statement cannot
        /// list both as case labels. The S7 class numbers run consecutively from 32 to 42, then
        /// jump to 48 for S7StatusAlarmClassNumber.
        /// </summary>
        public const int FirstAddonClassNumber = 10;
        public const int NCAlarmsClassNumber = 10;
        public const int NCEventsClassNumber = 11;
        public const int S7NoAlarmClassNumber = 32;
        public const int S7AlarmClassNumber = 33;
        public const int S7WarningClassNumber = 34;
        public const int S7ToleranceClassNumber = 35;
        public const int S7ProcessControlSystemEventPlcClassNumber = 36;
        public const int S7ProcessControlSystemEventOsClassNumber = 37;
        public const int S7ProcessControlMaintainanceClassNumber = 38;
        public const int S7ProcessAlarmAlarmClassNumber = 39;
        public const int S7ProcessAlarmEventClassNumber = 40;
        public const int S7OperatorInputRequestClassNumber = 41;
        public const int S7OperationAlarmClassNumber = 42;
        public const int S7StatusAlarmClassNumber = 48;

        // AlarmGroup:
        public const string HierarchyLevelPropertyName = "HierarchyLevel";
        /// <summary>
        /// Alarm group properties. Lock and display suppression are driven by tags, with
        /// LockBitNumber choosing a bit for the lock.
        /// </summary>
        public const string LockTagPropertyName = "LockTag";
        public const string LockBitNumberPropertyName = "LockBitNumber";
        public const string DisplaySuppressionTagPropertyName = "DisplaySuppressionTag";
        public const string ParentGroupPropertyName = "ParentGroup";

        /// <summary>
        /// PermanentAlarmGroupCount is 16 and MaxHierarchyLevel is 6. These are two separate
        /// limits, one on how many groups there are and one on how deep they nest.
        /// </summary>
        public const int PermanentAlarmGroupCount = 16;
        public const string AcknowledgementGroupNameId = "AcknowledgeGroupName";

        public const int MaxHierarchyLevel = 6;

        // AlarmTextBlock text
        public const string AlarmTextBlockIdPropertyName = "Id";
        /// <summary>
        /// The text block id property holds the plain string Id, the same value as IdPropertyName.
        /// Length, Flashing, Alignment and Format likewise repeat message block names.
        /// </summary>
        public const string AlarmTextBlockLengthPropertyName = "Length";
        public const string AlarmTextBlockFlashingPropertyName = "Flashing";
        public const string AlarmTextBlockAlignmentPropertyName = "Alignment";
        public const string AlarmTextBlockSelectedPropertyName = "Selected";
        public const string AlarmTextBlockFormatPropertyName = "Format";
        public const string AlarmTextBlockPreviewPropertyName = "Preview";

        public const string ConnectionCollectionPropertyName = "ConnectionCollection";

        // values for AlarmValue display in editor preview
        public const string ValueToDisplayForParameter1 = "Limit";
        /// <summary>
        /// Together with ValueToDisplaySuffix these form derived names; for example, Limit joined
        /// with the suffix gives Limit_ValueToDisplay.
        /// </summary>
        public const string ValueToDisplayForParameter2 = "Deadband";
        public const string ValueToDisplayForParameter3 = "CurrentValue";

        public const string ValueToDisplaySuffix = "_ValueToDisplay";

        public const string SystemEventTypesPropertyName = "SystemEventTypes";
        public const string WelratorS7PlcMinPropertyName = "WelratorS7PlcMin";
        public const string WelratorS7PlcStdPropertyName = "WelratorS7PlcStd";
        public const string SimotionPlcPropertyName = "SimotionPlc";
        /// <summary>
        /// Each combined name is SystemEventTypesPropertyName, then an underscore, then one of the
        /// three PLC names above; for example, SystemEventTypes_SimotionPlc.
        /// </summary>
        public const string SystemEventTypesWelratorS7PlcMinPropertyName = "SystemEventTypes_WelratorS7PlcMin";
        public const string SystemEventTypesWelratorS7PlcStdPropertyName = "SystemEventTypes_WelratorS7PlcStd";
        public const string SystemEventTypesSimotionPlcPropertyName = "SystemEventTypes_SimotionPlc";

        public const string SystemEventDurationPropertyName = "SystemEventDuration";

        //alarm settings

        public const string AlarmSettingsReportPropertyName = "Report";
        /// <summary>
        /// The settings Report name just above holds the same string as ReportPropertyName, but the
        /// two are written out separately.
        /// </summary>
        public const string AcknowledgementGroupTextPropertyName = "AcknowledgementGroupText";
        public const string BufferOverflowPropertyName = "BufferOverflow";
        public const string UseAlarmClassColorPropertyName = "UseAlarmClassColor";
        public const string AlarmDisplaySuppressionTimeoutPropertyName = "AlarmDisplaySuppressionTimeout";
        public const string AlarmReloadCountPropertyName = "AlarmReloadCount";
        public const string AlarmDisplayClassesPropertyName = "AlarmDisplayClasses";
        public const string ReceiveNcAlarmsPropertyName = "ReceiveNcAlarms";
        public const string ReceiveNcMessagesPropertyName = "ReceiveNcMessages";
        /// <summary>
        /// The lowest and highest priority bounds are stored as two separate properties.
        /// </summary>
        public const string PriorityRangeLowestPriorityPropertyName = "PriorityRangeLowestPriority";
        public const string PriorityRangeHighestPriorityPropertyName = "PriorityRangeHighestPriority";
        public const string EventMappingEnabledPropertyName = "EventMappingEnabled";
        public const string EventMappingUseOpcAreasPropertyName = "EventMappingUseOpcAreas";
        public const string OpcEventSourcePropertyName = "OpcEventSource";
        public const string OpcEventMessagePropertyName = "OpcEventMessage";
        /// <summary>
        /// Not a property name but a slash-separated key path whose first segment starts with an
        /// underscore, to be used exactly as written.
        /// </summary>
        public const string GUILanguageKey = "_PREDEFINED/LANGUAGE/CURRENT_GUI_LANGUAGE";

        //alarm texts
        public const int AlarmText1Id = 1;
        /// <summary>
        /// Text ids: the info text is 0, directly below the first alarm text at 1.
        /// </summary>
        public const int InfoTextId = 0;

        /// <summary>
        /// Three field count names that each end in 0.
        /// </summary>
        public const string MaxTagFieldCount0PropertyName = "MaxTagFieldCount0";
        public const string MaxTextlistFieldCount0PropertyName = "MaxTextlistFieldCount0";
        public const string MaxReferenceFieldCount0PropertyName = "MaxReferenceFieldCount0";

        /// <summary>
        /// Fixed layout sizes for the editor caption and its left margin.
        /// </summary>
        public const int EditorCaptionHeight = 40;
        public const int LeftEditorMarginWidth = 5;

        /// <summary>
        /// Error ids whose values repeat their constant names, trailing Id included.
        /// </summary>
        public const string IdOutOfRangeId = "IdOutOfRangeId";
        public const string IdAlreadyUsedId = "IdAlreadyUsedId";
        public const string NoBitNumberLeftId = "NoBitNumberLeftId";
        public const string TagForBinaryFieldWrongId = "TagForBinaryFieldWrongId";
        public const string TagForDecHexFieldWrongId = "TagForDecHexFieldWrongId";
        public const string TagForStringFieldWrongId = "TagForStringFieldWrongId";
        public const string TagForTextlistFieldWrongId = "TagForTextlistFieldWrongId";
        public const string UnallowedMultiplexedTagId = "UnallowedMultiplexedTagId";
        public const string DeletedReferenceErrorId = "DeletedReferenceErrorId";
        public const string LengthExceededErrorId = "LengthExceededErrorId";
        public const string TriggerTagForAcknowledgementTagErrorId = "TriggerTagForAcknowledgementTagErrorId";
        public const string AcknowledgementTagOverlapErrorId = "AcknowledgementTagOverlapErrorId";

        /// <summary>
        /// Maps toolbar buttons to hotkey indexes. The keys are boxed AlarmViewButtons values, so a
        /// lookup has to use that enum type: a boxed int with the same number does not equal a
        /// boxed enum, and the indexer returns null.
        /// </summary>
        public static Hashtable HotKeyIndexEsRTMatrix
        {
            get {
                // First read builds the table, and later reads return the same Hashtable.
                // Hashtable.Add throws on a repeated key, so listing a button twice would fail on
                // the first read.
                if (m_HotKeyIndexEsRdpMatrix == null)
                {
                    m_HotKeyIndexEsRdpMatrix = new Hashtable();
                    // Entries are listed out of index order. The values cover 0 to 28 except 9, 10
                    // and 19.
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.AcknowledgeAllButton, 3);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.CustomButton4, 25);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.AcknowledgeButton, 0);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.SuppressButton, 6);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.ViewMessageWindowButton, 17);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.DockBottomButton, 11);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.NextAlarmButton, 5);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.PreviousAlarmButton, 2);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.FirstAlarmButton, 1);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.EditColumnsButton, 16);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.FilterByDateButton, 12);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.ShowHideAcknowledgedAlarmsButton, 13);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.HideDeactivatedAlarmButton, 8);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.CutToClipboardButton, 21);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.CopyToClipboardButton, 22);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.FilterAlarmClassesButton, 18);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.EditRowButton, 14);
                    // None and AcknowledgeButton both map to 0, so the table cannot be turned
                    // around into a one-to-one lookup from index to button.
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.None, 0);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.ViewSingleAcknowledgeWindowButton, 15);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.ViewColumnTextConfigWindowButton, 20);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.DockRightButton, 7);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.PasteFromClipboardButton, 23);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.DockOffButton, 4);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.SaveConfigButton, 28);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.ReloadAlarmsButton, 26);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.HitListButton, 27);
                    m_HotKeyIndexEsRdpMatrix.Add(AlarmViewButtons.CustomButton, 24);
                }
                return m_HotKeyIndexEsRdpMatrix;
            }

        }

        /// <summary>
        /// Fifteen block ids: alarm state, acknowledge status, suppression text, zone id, zone
        /// description and ProcessValue1 through ProcessValue10. The getter returns the cached List
        /// itself through IList, so an Add or Remove by a caller changes the list for every later
        /// reader.
        /// </summary>
        public static IList<AlarmBlockID> NonAvailableHitListBlocks
        {
            get {
                if (m_NonAvailableHitListBlocks == null)
                {
                    m_NonAvailableHitListBlocks = new List<AlarmBlockID>();
                    m_NonAvailableHitListBlocks.Add(AlarmBlockID.AlarmState);
                    m_NonAvailableHitListBlocks.Add(AlarmBlockID.AcknowledgeStatus);
                    m_NonAvailableHitListBlocks.Add(AlarmBlockID.AlarmSuppressionText);
                    m_NonAvailableHitListBlocks.Add(AlarmBlockID.ZoneId);
                    m_NonAvailableHitListBlocks.Add(AlarmBlockID.ZoneDescription);
                    m_NonAvailableHitListBlocks.Add(AlarmBlockID.ProcessValue1);
                    m_NonAvailableHitListBlocks.Add(AlarmBlockID.ProcessValue2);
                    m_NonAvailableHitListBlocks.Add(AlarmBlockID.ProcessValue3);
                    m_NonAvailableHitListBlocks.Add(AlarmBlockID.ProcessValue4);
                    m_NonAvailableHitListBlocks.Add(AlarmBlockID.ProcessValue5);
                    m_NonAvailableHitListBlocks.Add(AlarmBlockID.ProcessValue6);
                    m_NonAvailableHitListBlocks.Add(AlarmBlockID.ProcessValue7);
                    m_NonAvailableHitListBlocks.Add(AlarmBlockID.ProcessValue8);
                    m_NonAvailableHitListBlocks.Add(AlarmBlockID.ProcessValue9);
                    m_NonAvailableHitListBlocks.Add(AlarmBlockID.ProcessValue10);
                }
                return m_NonAvailableHitListBlocks;
            }
        }

        /// <summary>
        /// Nine integer keys, 983041 through 983049, each listed once. The keys are raw ints, not
        /// AlarmBlockID values. The odd keys from 983041 to 983047 map to true, and the even keys
        /// and 983049 map to false. Indexing with any other key throws KeyNotFoundException, while
        /// TryGetValue returns false instead.
        /// </summary>
        public static Dictionary<int, bool> DefaultHitListItems
        {
            get {
                if (m_DefaultHitListItems == null)
                {
                    m_DefaultHitListItems = new Dictionary<int, bool>();

                    m_DefaultHitListItems.Add(983049, false);
                    m_DefaultHitListItems.Add(983045, true);
                    m_DefaultHitListItems.Add(983047, true);
                    m_DefaultHitListItems.Add(983043, true);
                    m_DefaultHitListItems.Add(983041, true);

                    m_DefaultHitListItems.Add(983048, false);
                    m_DefaultHitListItems.Add(983044, false);
                    m_DefaultHitListItems.Add(983046, false);
                    m_DefaultHitListItems.Add(983042, false);
                }
                return m_DefaultHitListItems;
            }
        }

        /// <summary>
        /// Holds the same nine keys as DefaultHitListItems, so a key found in one is found in the
        /// other. The values are printf-style formats: "%.3f" for 983043, 983045, 983047 and
        /// 983049, and "%u" for 983041, 983042, 983044, 983046 and 983048. So 983041 is true by
        /// default but formatted with "%u", while 983049 is false by default but formatted with
        /// "%.3f".
        /// </summary>
        public static Dictionary<int, string> StatictHitListItemsFormats
        {
            get {
                if (m_StatictHitListItemsFormats == null)
                {
                    m_StatictHitListItemsFormats = new Dictionary<int, string>();

                    m_StatictHitListItemsFormats.Add(983049, "%.3f");
                    m_StatictHitListItemsFormats.Add(983045, "%.3f");
                    m_StatictHitListItemsFormats.Add(983047, "%.3f");
                    m_StatictHitListItemsFormats.Add(983043, "%.3f");
                    m_StatictHitListItemsFormats.Add(983041, "%u");

                    m_StatictHitListItemsFormats.Add(983048, "%u");
                    m_StatictHitListItemsFormats.Add(983044, "%u");
                    m_StatictHitListItemsFormats.Add(983046, "%u");
                    m_StatictHitListItemsFormats.Add(983042, "%u");
                }
                return m_StatictHitListItemsFormats;
            }
        }

        /// <summary>
        /// Maps each of the 39 alarm block ids to its text block id. Several names differ between
        /// the two enums: AcknowledgeStatus maps to Status, AlarmState to State, DateInA to Date,
        /// TimeInA to Time, AlarmComments to UserComment, AlarmPriority to Priority,
        /// TimeInDaylightSaving to IsDayLightSaving and TextBlock3 to AlarmText3.
        /// </summary>
        public static Dictionary<AlarmBlockID, AlarmTextBlockIds> AlarmColumnIDMatrix
        {
            get {
                if (m_AlarmColumnIDsMatrix == null)
                {
                    // The field is assigned before the Add calls run. If an Add throws on a
                    // repeated key, later reads skip the null check and get the partly filled
                    // table. The other lazily built tables here follow the same order.
                    m_AlarmColumnIDsMatrix = new Dictionary<AlarmBlockID, AlarmTextBlockIds>();
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.AcknowledgeStatus, AlarmTextBlockIds.Status);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.ComingGoingText, AlarmTextBlockIds.ComingGoingText);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.AlarmCategory, AlarmTextBlockIds.Category);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.AlarmClass, AlarmTextBlockIds.AlarmClass);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.AlarmComments, AlarmTextBlockIds.UserComment);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.ZoneId, AlarmTextBlockIds.ZoneId);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.DateInA, AlarmTextBlockIds.Date);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.Duration, AlarmTextBlockIds.Duration);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.InfoText, AlarmTextBlockIds.InfoText);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.LoopInAlarm, AlarmTextBlockIds.LoopInAlarm);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.AlarmNumber, AlarmTextBlockIds.AlarmNumber);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.PlcNumber, AlarmTextBlockIds.PlcNumber);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.AlarmPriority, AlarmTextBlockIds.Priority);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.AlarmLockText, AlarmTextBlockIds.AlarmLockText);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.AlarmState, AlarmTextBlockIds.State);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.TimeInDaylightSaving, AlarmTextBlockIds.IsDayLightSaving);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.AlarmSuppressionText, AlarmTextBlockIds.AlarmSuppressionText);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.TimeInA, AlarmTextBlockIds.Time);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.ZoneDescription, AlarmTextBlockIds.ZoneDescription);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.TextBlock1, AlarmTextBlockIds.AlarmText1);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.TextBlock2, AlarmTextBlockIds.AlarmText2);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.TextBlock3, AlarmTextBlockIds.AlarmText3);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.TextBlock4, AlarmTextBlockIds.AlarmText4);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.TextBlock5, AlarmTextBlockIds.AlarmText5);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.TextBlock6, AlarmTextBlockIds.AlarmText6);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.TextBlock7, AlarmTextBlockIds.AlarmText7);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.TextBlock8, AlarmTextBlockIds.AlarmText8);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.TextBlock9, AlarmTextBlockIds.AlarmText9);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.TextBlock10, AlarmTextBlockIds.AlarmText10);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.ProcessValue1, AlarmTextBlockIds.ProcessValue1);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.ProcessValue2, AlarmTextBlockIds.ProcessValue2);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.ProcessValue3, AlarmTextBlockIds.ProcessValue3);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.ProcessValue4, AlarmTextBlockIds.ProcessValue4);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.ProcessValue5, AlarmTextBlockIds.ProcessValue5);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.ProcessValue6, AlarmTextBlockIds.ProcessValue6);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.ProcessValue7, AlarmTextBlockIds.ProcessValue7);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.ProcessValue8, AlarmTextBlockIds.ProcessValue8);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.ProcessValue9, AlarmTextBlockIds.ProcessValue9);
                    m_AlarmColumnIDsMatrix.Add(AlarmBlockID.ProcessValue10, AlarmTextBlockIds.ProcessValue10);
                }
                return m_AlarmColumnIDsMatrix;
            }
        }

        /// <summary>
        /// Built separately, not inverted from AlarmColumnIDMatrix. Every pair here mirrors one
        /// pair there, so a round trip returns the starting id. A block added to only one of the
        /// two maps is found in one direction and throws KeyNotFoundException in the other.
        /// </summary>
        public static Dictionary<AlarmTextBlockIds, AlarmBlockID> AlarmColumnIDMatrixReverse
        {
            get {
                if (m_AlarmColumnIDsMatrixReverse == null)
                {
                    m_AlarmColumnIDsMatrixReverse = new Dictionary<AlarmTextBlockIds, AlarmBlockID>();
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.Status, AlarmBlockID.AcknowledgeStatus);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.ComingGoingText, AlarmBlockID.ComingGoingText);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.Category, AlarmBlockID.AlarmCategory);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.AlarmClass, AlarmBlockID.AlarmClass);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.UserComment, AlarmBlockID.AlarmComments);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.ZoneId, AlarmBlockID.ZoneId);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.Date, AlarmBlockID.DateInA);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.Duration, AlarmBlockID.Duration);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.InfoText, AlarmBlockID.InfoText);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.LoopInAlarm, AlarmBlockID.LoopInAlarm);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.AlarmNumber, AlarmBlockID.AlarmNumber);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.PlcNumber, AlarmBlockID.PlcNumber);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.Priority, AlarmBlockID.AlarmPriority);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.AlarmLockText, AlarmBlockID.AlarmLockText);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.State, AlarmBlockID.AlarmState);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.IsDayLightSaving, AlarmBlockID.TimeInDaylightSaving);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.AlarmSuppressionText, AlarmBlockID.AlarmSuppressionText);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.Time, AlarmBlockID.TimeInA);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.ZoneDescription, AlarmBlockID.ZoneDescription);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.AlarmText1, AlarmBlockID.TextBlock1);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.AlarmText2, AlarmBlockID.TextBlock2);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.AlarmText3, AlarmBlockID.TextBlock3);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.AlarmText4, AlarmBlockID.TextBlock4);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.AlarmText5, AlarmBlockID.TextBlock5);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.AlarmText6, AlarmBlockID.TextBlock6);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.AlarmText7, AlarmBlockID.TextBlock7);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.AlarmText8, AlarmBlockID.TextBlock8);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.AlarmText9, AlarmBlockID.TextBlock9);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.AlarmText10, AlarmBlockID.TextBlock10);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.ProcessValue1, AlarmBlockID.ProcessValue1);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.ProcessValue2, AlarmBlockID.ProcessValue2);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.ProcessValue3, AlarmBlockID.ProcessValue3);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.ProcessValue4, AlarmBlockID.ProcessValue4);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.ProcessValue5, AlarmBlockID.ProcessValue5);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.ProcessValue6, AlarmBlockID.ProcessValue6);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.ProcessValue7, AlarmBlockID.ProcessValue7);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.ProcessValue8, AlarmBlockID.ProcessValue8);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.ProcessValue9, AlarmBlockID.ProcessValue9);
                    m_AlarmColumnIDsMatrixReverse.Add(AlarmTextBlockIds.ProcessValue10, AlarmBlockID.ProcessValue10);
                }
                return m_AlarmColumnIDsMatrixReverse;
            }
        }

        /// <summary>
        /// Filter column names for the same 39 block ids. An empty string marks 12 blocks that have
        /// no filter name. DateInA maps to DATETIME and TimeInA to TIMEDATE, two names that are
        /// easy to swap. AlarmColumnIDAndDataTypes reads these strings to pick each block's data
        /// type.
        /// </summary>
        public static Dictionary<AlarmBlockID, string> AlarmColumnIDAndFilterColumnNames
        {
            get {
                if (m_AlarmColumnIDAndColumnFilterNames == null)
                {
                    m_AlarmColumnIDAndColumnFilterNames = new Dictionary<AlarmBlockID, string>();
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.AcknowledgeStatus, "");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.ComingGoingText, "");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.AlarmCategory, "");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.AlarmClass, "CLASS");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.AlarmComments, "");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.ZoneId, "");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.DateInA, "DATETIME");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.Duration, "");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.InfoText, "");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.LoopInAlarm, "");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.AlarmNumber, "MSGNR");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.PlcNumber, "AGNR");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.AlarmPriority, "PRIORITY");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.AlarmLockText, "");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.AlarmState, "STATE");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.TimeInDaylightSaving, "");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.AlarmSuppressionText, "");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.TimeInA, "TIMEDATE");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.ZoneDescription, "");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.TextBlock1, "TEXT1");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.TextBlock2, "TEXT2");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.TextBlock3, "TEXT3");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.TextBlock4, "TEXT4");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.TextBlock5, "TEXT5");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.TextBlock6, "TEXT6");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.TextBlock7, "TEXT7");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.TextBlock8, "TEXT8");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.TextBlock9, "TEXT9");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.TextBlock10, "TEXT10");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.ProcessValue1, "PVALUE1");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.ProcessValue2, "PVALUE2");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.ProcessValue3, "PVALUE3");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.ProcessValue4, "PVALUE4");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.ProcessValue5, "PVALUE5");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.ProcessValue6, "PVALUE6");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.ProcessValue7, "PVALUE7");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.ProcessValue8, "PVALUE8");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.ProcessValue9, "PVALUE9");
                    m_AlarmColumnIDAndColumnFilterNames.Add(AlarmBlockID.ProcessValue10, "PVALUE10");
                }
                return m_AlarmColumnIDAndColumnFilterNames;
            }
        }

        /// <summary>
        /// Not cached: each read builds a new dictionary from AlarmColumnIDAndFilterColumnNames, so
        /// it always has the same 39 keys, and changes a caller makes to the result are not kept.
        /// </summary>
        public static Dictionary<AlarmBlockID, XmlConfig.AlarmBlockDataType> AlarmColumnIDAndDataTypes
        {
            get {
                Dictionary<AlarmBlockID, XmlConfig.AlarmBlockDataType> dataTypes = new Dictionary<AlarmBlockID, XmlConfig.AlarmBlockDataType>();
                foreach (KeyValuePair<AlarmBlockID, string> column in AlarmColumnIDAndFilterColumnNames)
                {
                    // A switch on exact strings. For example, PlcNumber maps to AGNR and so to
                    // Integers, and AlarmClass maps to CLASS and so to MaskedWord. A null value
                    // would reach default and throw on StartsWith, but the filter table holds
                    // none.
                    switch (column.Value)
                    {
                        case "": dataTypes.Add(column.Key, XmlConfig.AlarmBlockDataType.NoEdit); break;
                        case "DATETIME": dataTypes.Add(column.Key, XmlConfig.AlarmBlockDataType.Date); break;
                        case "TIMEDATE": dataTypes.Add(column.Key, XmlConfig.AlarmBlockDataType.Time); break;
                        case "STATE": case "CLASS": dataTypes.Add(column.Key, XmlConfig.AlarmBlockDataType.MaskedWord); break;
                        case "MSGNR": case "AGNR": case "PRIORITY": dataTypes.Add(column.Key, XmlConfig.AlarmBlockDataType.Integers); break;
                        // Names not matched above land here. PVALUE7 starts with PVALUE and
                        // becomes Integers, while TEXT3 or TEXT10 becomes TextList. Any new filter
                        // name not listed above and not starting with PVALUE would also become
                        // TextList.
                        default: dataTypes.Add(column.Key, column.Value.StartsWith("PVALUE") ? XmlConfig.AlarmBlockDataType.Integers : XmlConfig.AlarmBlockDataType.TextList); break;
                    }
                }
                // With the current table, the 12 empty names give NoEdit, the ten TEXT names give
                // TextList, and the ten PVALUE names plus MSGNR, AGNR and PRIORITY give Integers.
                return dataTypes;
            }
        }

        /// <summary>
        /// Builds one MsgBlockConfig XML string on the first read, holding 12 MsgBlock elements in
        /// a fixed order, each with a zero Length, a zero Format and an English display name. Later
        /// reads render the cached builder again.
        /// </summary>
        public static string DefaultAlarmMessageConfig
        {
            get {
                if (m_AlarmBlockConfigXmlString == null)
                {
                    m_AlarmBlockConfigXmlString = new StringBuilder();

                    m_AlarmBlockConfigXmlString.Append("<MsgBlockConfig>");
                    // The LCID here is a fixed literal, while DefaultAlarmColumnConfig reads it
                    // from the current thread culture. The names below are written in English
                    // whatever this value is.
                    m_AlarmBlockConfigXmlString.Append("<LCID VARTYPE=\"3\">1031</LCID>");

                    m_AlarmBlockConfigXmlString.Append("<MsgBlock>");
                    // Every MsgBlock repeats four children in the same order: Type, Length, Format
                    // and Name. The space after each child tag ends up as whitespace between
                    // elements.
                    m_AlarmBlockConfigXmlString.Append("<Type VARTYPE=\"3\">65542</Type> ");  // AcknowledgementStatus            
                    m_AlarmBlockConfigXmlString.Append("<Length VARTYPE=\"3\">0</Length> ");
                    m_AlarmBlockConfigXmlString.Append("<Format VARTYPE=\"3\">0</Format> "); // Left
                    // Name is the only child tagged VARTYPE 8; the numeric children are tagged 3.
                    m_AlarmBlockConfigXmlString.Append("<Name VARTYPE=\"8\">Acknowledgement status</Name> ");
                    m_AlarmBlockConfigXmlString.Append("</MsgBlock>");

                    m_AlarmBlockConfigXmlString.Append("<MsgBlock>");
                    m_AlarmBlockConfigXmlString.Append("<Type VARTYPE=\"3\">65545</Type> ");  // Category
                    m_AlarmBlockConfigXmlString.Append("<Length VARTYPE=\"3\">0</Length> ");
                    m_AlarmBlockConfigXmlString.Append("<Format VARTYPE=\"3\">0</Format> "); // Left
                    m_AlarmBlockConfigXmlString.Append("<Name VARTYPE=\"8\">Category</Name> ");
                    m_AlarmBlockConfigXmlString.Append("</MsgBlock>");

                    m_AlarmBlockConfigXmlString.Append("<MsgBlock>");
                    m_AlarmBlockConfigXmlString.Append("<Type VARTYPE=\"3\">65544</Type> ");  // class
                    m_AlarmBlockConfigXmlString.Append("<Length VARTYPE=\"3\">0</Length> ");
                    m_AlarmBlockConfigXmlString.Append("<Format VARTYPE=\"3\">0</Format> "); // Left
                    m_AlarmBlockConfigXmlString.Append("<Name VARTYPE=\"8\">Class</Name> ");
                    m_AlarmBlockConfigXmlString.Append("</MsgBlock>");

                    m_AlarmBlockConfigXmlString.Append("<MsgBlock>");
                    m_AlarmBlockConfigXmlString.Append("<Type VARTYPE=\"3\">65551</Type> ");  // comments
                    m_AlarmBlockConfigXmlString.Append("<Length VARTYPE=\"3\">0</Length> ");
                    m_AlarmBlockConfigXmlString.Append("<Format VARTYPE=\"3\">0</Format> "); // Left
                    m_AlarmBlockConfigXmlString.Append("<Name VARTYPE=\"8\">Comments</Name> "); // Comments
                    m_AlarmBlockConfigXmlString.Append("</MsgBlock>");

                    m_AlarmBlockConfigXmlString.Append("<MsgBlock>");
                    m_AlarmBlockConfigXmlString.Append("<Type VARTYPE=\"3\">65537</Type> ");  // Date
                    m_AlarmBlockConfigXmlString.Append("<Length VARTYPE=\"3\">0</Length> ");
                    m_AlarmBlockConfigXmlString.Append("<Format VARTYPE=\"3\">0</Format> "); // Left
                    m_AlarmBlockConfigXmlString.Append("<Name VARTYPE=\"8\">Date</Name> ");
                    m_AlarmBlockConfigXmlString.Append("</MsgBlock>");

                    m_AlarmBlockConfigXmlString.Append("<MsgBlock>");
                    m_AlarmBlockConfigXmlString.Append("<Type VARTYPE=\"3\">65539</Type> ");  // Duration               
                    m_AlarmBlockConfigXmlString.Append("<Length VARTYPE=\"3\">0</Length> ");
                    m_AlarmBlockConfigXmlString.Append("<Format VARTYPE=\"3\">0</Format> "); // Left
                    m_AlarmBlockConfigXmlString.Append("<Name VARTYPE=\"8\">Duration</Name> ");
                    m_AlarmBlockConfigXmlString.Append("</MsgBlock>");

                    m_AlarmBlockConfigXmlString.Append("<MsgBlock>");
                    m_AlarmBlockConfigXmlString.Append("<Type VARTYPE=\"3\">65552</Type> ");  // InfoText
                    m_AlarmBlockConfigXmlString.Append("<Length VARTYPE=\"3\">0</Length> ");
                    m_AlarmBlockConfigXmlString.Append("<Format VARTYPE=\"3\">0</Format> "); // Left
                    m_AlarmBlockConfigXmlString.Append("<Name VARTYPE=\"8\">Info text</Name> ");
                    m_AlarmBlockConfigXmlString.Append("</MsgBlock>");

                    m_AlarmBlockConfigXmlString.Append("<MsgBlock>");
                    m_AlarmBlockConfigXmlString.Append("<Type VARTYPE=\"3\">65553</Type> ");  // Loop
                    m_AlarmBlockConfigXmlString.Append("<Length VARTYPE=\"3\">0</Length> ");
                    m_AlarmBlockConfigXmlString.Append("<Format VARTYPE=\"3\">0</Format> "); // Left
                    m_AlarmBlockConfigXmlString.Append("<Name VARTYPE=\"8\">Loop in alarm</Name> ");
                    m_AlarmBlockConfigXmlString.Append("</MsgBlock>");

                    m_AlarmBlockConfigXmlString.Append("<MsgBlock>");
                    m_AlarmBlockConfigXmlString.Append("<Type VARTYPE=\"3\">65543</Type> ");  // MsgNr 
                    m_AlarmBlockConfigXmlString.Append("<Length VARTYPE=\"3\">0</Length> ");
                    m_AlarmBlockConfigXmlString.Append("<Format VARTYPE=\"3\">0</Format> "); // Left
                    m_AlarmBlockConfigXmlString.Append("<Name VARTYPE=\"8\">Number</Name> ");
                    m_AlarmBlockConfigXmlString.Append("</MsgBlock>");

                    m_AlarmBlockConfigXmlString.Append("<MsgBlock>");
                    m_AlarmBlockConfigXmlString.Append("<Type VARTYPE=\"3\">65541</Type> ");  // Status 
                    m_AlarmBlockConfigXmlString.Append("<Length VARTYPE=\"3\">0</Length> ");
                    m_AlarmBlockConfigXmlString.Append("<Format VARTYPE=\"3\">0</Format> "); // Left
                    m_AlarmBlockConfigXmlString.Append("<Name VARTYPE=\"8\">Status</Name> ");
                    m_AlarmBlockConfigXmlString.Append("</MsgBlock>");

                    m_AlarmBlockConfigXmlString.Append("<MsgBlock>");
                    m_AlarmBlockConfigXmlString.Append("<Type VARTYPE=\"3\">65540</Type> "); // TimeForDayLightSaveing   
                    m_AlarmBlockConfigXmlString.Append("<Length VARTYPE=\"3\">0</Length> ");
                    m_AlarmBlockConfigXmlString.Append("<Format VARTYPE=\"3\">0</Format> "); // Left
                    m_AlarmBlockConfigXmlString.Append("<Name VARTYPE=\"8\">Daylight saving/standard time</Name> ");
                    m_AlarmBlockConfigXmlString.Append("</MsgBlock>");

                    m_AlarmBlockConfigXmlString.Append("<MsgBlock>");
                    m_AlarmBlockConfigXmlString.Append("<Type VARTYPE=\"3\">65538</Type> ");  // Time
                    m_AlarmBlockConfigXmlString.Append("<Length VARTYPE=\"3\">0</Length> ");
                    m_AlarmBlockConfigXmlString.Append("<Format VARTYPE=\"3\">0</Format> "); // Left
                    m_AlarmBlockConfigXmlString.Append("<Name VARTYPE=\"8\">Time</Name> ");
                    m_AlarmBlockConfigXmlString.Append("</MsgBlock>");

                    // The closing tag completes the XML. Nothing is appended after this point, so
                    // each ToString call returns the same text.
                    m_AlarmBlockConfigXmlString.Append("</MsgBlockConfig>");

                }
                // ToString allocates a new string on every read, even though the builder itself is
                // built only once.
                return m_AlarmBlockConfigXmlString.ToString();
            }
        }

        /// <summary>
        /// Builds one ColumnConfig XML string on the first read, with five columns: date, message
        /// number, time and the first two alarm text blocks. Their widths are 80, 30, 110, 100 and
        /// 100 pixels, 420 in total.
        /// </summary>
        public static string DefaultAlarmColumnConfig
        {
            get {
                if (m_AlarmColumnConfigXmlString == null)
                {
                    m_AlarmColumnConfigXmlString = new StringBuilder();

                    m_AlarmColumnConfigXmlString.Append("<ColumnConfig>");
                    // The LCID comes from the culture of whichever thread reads this property
                    // first. Because the builder is cached, later reads on threads with another
                    // culture still get that first LCID.
                    m_AlarmColumnConfigXmlString.Append("<LCID VARTYPE=\"3\">" + Thread.CurrentThread.CurrentCulture.LCID.ToString() + "</LCID>");

                    m_AlarmColumnConfigXmlString.Append("<Column>");
                    m_AlarmColumnConfigXmlString.Append("<BlockID VARTYPE=\"3\">65537</BlockID>");  // Date
                    // Every column repeats BlockConfig -1 with VARTYPE 11; only BlockID, Width and
                    // SortIndex change from column to column.
                    m_AlarmColumnConfigXmlString.Append("<BlockConfig VARTYPE=\"11\">-1</BlockConfig>");
                    m_AlarmColumnConfigXmlString.Append("<Width VARTYPE=\"3\">80</Width>");  // in pixel
                    // SortIndex values run from 0 to 4 in the order the columns are appended, each
                    // value used once.
                    m_AlarmColumnConfigXmlString.Append("<SortIndex VARTYPE=\"3\">0</SortIndex>");
                    m_AlarmColumnConfigXmlString.Append("</Column>");

                    m_AlarmColumnConfigXmlString.Append("<Column>");
                    m_AlarmColumnConfigXmlString.Append("<BlockID VARTYPE=\"3\">65543</BlockID>");  // MsgNr
                    m_AlarmColumnConfigXmlString.Append("<BlockConfig VARTYPE=\"11\">-1</BlockConfig>");
                    m_AlarmColumnConfigXmlString.Append("<Width VARTYPE=\"3\">30</Width>");  // in pixel
                    m_AlarmColumnConfigXmlString.Append("<SortIndex VARTYPE=\"3\">1</SortIndex>");
                    m_AlarmColumnConfigXmlString.Append("</Column>");

                    m_AlarmColumnConfigXmlString.Append("<Column>");
                    m_AlarmColumnConfigXmlString.Append("<BlockID VARTYPE=\"3\">65538</BlockID>");  // Time
                    m_AlarmColumnConfigXmlString.Append("<BlockConfig VARTYPE=\"11\">-1</BlockConfig>");
                    m_AlarmColumnConfigXmlString.Append("<Width VARTYPE=\"3\">110</Width>");  // in pixel
                    m_AlarmColumnConfigXmlString.Append("<SortIndex VARTYPE=\"3\">2</SortIndex>");
                    m_AlarmColumnConfigXmlString.Append("</Column>");

                    m_AlarmColumnConfigXmlString.Append("<Column>");
                    // The two alarm text block ids, 131073 and 131074, come from a different
                    // numeric range than the 655xx ids used for the other columns and message
                    // blocks.
                    m_AlarmColumnConfigXmlString.Append("<BlockID VARTYPE=\"3\">131073</BlockID>");  // Alarm Text Block 1
                    m_AlarmColumnConfigXmlString.Append("<BlockConfig VARTYPE=\"11\">-1</BlockConfig>");
                    m_AlarmColumnConfigXmlString.Append("<Width VARTYPE=\"3\">100</Width>");  // in pixel
                    m_AlarmColumnConfigXmlString.Append("<SortIndex VARTYPE=\"3\">3</SortIndex>");
                    m_AlarmColumnConfigXmlString.Append("</Column>");

                    m_AlarmColumnConfigXmlString.Append("<Column>");
                    m_AlarmColumnConfigXmlString.Append("<BlockID VARTYPE=\"3\">131074</BlockID>");  // Alarm Text Block 2
                    m_AlarmColumnConfigXmlString.Append("<BlockConfig VARTYPE=\"11\">-1</BlockConfig>");
                    m_AlarmColumnConfigXmlString.Append("<Width VARTYPE=\"3\">100</Width>");  // in pixel
                    m_AlarmColumnConfigXmlString.Append("<SortIndex VARTYPE=\"3\">4</SortIndex>");
                    m_AlarmColumnConfigXmlString.Append("</Column>");

                    m_AlarmColumnConfigXmlString.Append("</ColumnConfig>");


                }
                // Same caching as DefaultAlarmMessageConfig: a new string from the one builder on
                // each read, with the LCID fixed at the first read.
                return m_AlarmColumnConfigXmlString.ToString();
            }
        }


    }
}
