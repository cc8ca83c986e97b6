/*
 * Exposes an HMI device's settings as typed properties, each a thin wrapper that reads or writes
 * one attribute, under a key equal to the property's own name, through GetAttribute<T> and
 * SetAttribute. Properties without a setter can only be read through this class. Beside the
 * settings, the class numbers the device's communication partners: GetPartnerId keeps a
 * ";"-separated list of partner ids in the "Partners" attribute and hands out each partner's
 * 1-based position, appending unknown partners. CleanUpPartners empties that list, so numbering
 * starts again at 1.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.HwConfiguration.Hmi.Model;

    /// <summary>
    /// An HMI device (panel or PC runtime) as a business object: its settings are the attributes of its core
    /// object (the project file's values), read and written under the names the device proxy uses.
    /// </summary>
    public partial class HmiDevice : HmiObject, IHmiDevice
    {
        /// <summary>
        /// Each key string is written twice, once in the getter and once in the setter, and the two
        /// copies must stay equal; changing only one sends reads and writes to different
        /// attributes. SystemEventCreationTime is kept as a string, not a DateTime.
        /// </summary>
        public string SystemEventCreationTime { get { return GetAttribute<string>("SystemEventCreationTime"); } set { SetAttribute("SystemEventCreationTime", value); } }
        /// <summary>
        /// Each access point has its own enum type, AccessPoint1Enum or AccessPoint2Enum, while
        /// both masters share AccessPointMasterEnum, so a value of one access point cannot be
        /// assigned to the other without a cast.
        /// </summary>
        public AccessPoint1Enum AccessPoint1 { get { return GetAttribute<AccessPoint1Enum>("AccessPoint1"); } set { SetAttribute("AccessPoint1", value); } }
        public AccessPointMasterEnum AccessPoint1Master { get { return GetAttribute<AccessPointMasterEnum>("AccessPoint1Master"); } set { SetAttribute("AccessPoint1Master", value); } }
        public AccessPoint2Enum AccessPoint2 { get { return GetAttribute<AccessPoint2Enum>("AccessPoint2"); } set { SetAttribute("AccessPoint2", value); } }
        public AccessPointMasterEnum AccessPoint2Master { get { return GetAttribute<AccessPointMasterEnum>("AccessPoint2Master"); } set { SetAttribute("AccessPoint2Master", value); } }
        public string AccessPointPhysical1 { get { return GetAttribute<string>("AccessPointPhysical1"); } set { SetAttribute("AccessPointPhysical1", value); } }
        public string AccessPointPhysical2 { get { return GetAttribute<string>("AccessPointPhysical2"); } set { SetAttribute("AccessPointPhysical2", value); } }
        public bool ActivateTimeSync { get { return GetAttribute<bool>("ActivateTimeSync"); } set { SetAttribute("ActivateTimeSync", value); } }
        public bool AlarmEvents { get { return GetAttribute<bool>("AlarmEvents"); } set { SetAttribute("AlarmEvents", value); } }
        public string Author { get { return GetAttribute<string>("Author"); } set { SetAttribute("Author", value); } }
        public bool BackTransfer { get { return GetAttribute<bool>("BackTransfer"); } set { SetAttribute("BackTransfer", value); } }
        /// <summary>
        /// Stored as a BitTextListsAnalysisId, whose only members, Disabled = 0 and Enabled = 1,
        /// make the setting an on/off switch.
        /// </summary>
        public BitTextListsAnalysisId BitTextListsAnalysis { get { return GetAttribute<BitTextListsAnalysisId>("BitTextListsAnalysis"); } set { SetAttribute("BitTextListsAnalysis", value); } }
        public int CompilerBuildNumber { get { return GetAttribute<int>("CompilerBuildNumber"); } set { SetAttribute("CompilerBuildNumber", value); } }
        public string Computer1 { get { return GetAttribute<string>("Computer1"); } set { SetAttribute("Computer1", value); } }
        public string Computer2 { get { return GetAttribute<string>("Computer2"); } set { SetAttribute("Computer2", value); } }
        /// <summary>
        /// ComputerName has no setter, unlike ComputerNameOrIP next to it, so this class gives no
        /// way to change it.
        /// </summary>
        public string ComputerName { get { return GetAttribute<string>("ComputerName"); } }
        public string ComputerNameOrIP { get { return GetAttribute<string>("ComputerNameOrIP"); } set { SetAttribute("ComputerNameOrIP", value); } }
        /// <summary>
        /// The font tables come back as the untyped IDictionary and ArrayList stored under these
        /// keys, with no setter; callers must know the element types.
        /// </summary>
        public IDictionary CustomFontHashTableforES2RT { get { return GetAttribute<IDictionary>("CustomFontHashTableforES2RT"); } }
        public ArrayList CustomFontLists { get { return GetAttribute<ArrayList>("CustomFontLists"); } }
        public bool DataLogFast { get { return GetAttribute<bool>("DataLogFast"); } set { SetAttribute("DataLogFast", value); } }
        public bool DataLogSlow { get { return GetAttribute<bool>("DataLogSlow"); } set { SetAttribute("DataLogSlow", value); } }
        /// <summary>
        /// The compile and transfer dates are DateTime values, so they can never be null, and a
        /// caller cannot use null to tell a missing date from a stored one.
        /// </summary>
        public DateTime DateOfLastCompile { get { return GetAttribute<DateTime>("DateOfLastCompile"); } set { SetAttribute("DateOfLastCompile", value); } }
        public DateTime DateOfLastTransfer { get { return GetAttribute<DateTime>("DateOfLastTransfer"); } set { SetAttribute("DateOfLastTransfer", value); } }
        public IDictionary DefaultFontHashTableforES2RT { get { return GetAttribute<IDictionary>("DefaultFontHashTableforES2RT"); } }
        /// <summary>
        /// These settings hold HmiObjectHandle references to other objects (the font list, the
        /// template and, further down, the start screen) rather than the objects themselves.
        /// </summary>
        public HmiObjectHandle DefaultFontList { get { return GetAttribute<HmiObjectHandle>("DefaultFontList"); } set { SetAttribute("DefaultFontList", value); } }
        public HmiObjectHandle DefaultTemplate { get { return GetAttribute<HmiObjectHandle>("DefaultTemplate"); } set { SetAttribute("DefaultTemplate", value); } }
        public DeltaTransferModeEnum DeltaTransfer { get { return GetAttribute<DeltaTransferModeEnum>("DeltaTransfer"); } set { SetAttribute("DeltaTransfer", value); } }
        public string DeviceApplicationType { get { return GetAttribute<string>("DeviceApplicationType"); } }
        public bool DeviceInMigration { get { return GetAttribute<bool>("DeviceInMigration"); } }
        /// <summary>
        /// DeviceInterfaceInfo carries only a Name and overrides ToString but not Equals, so two
        /// instances with the same name do not compare equal.
        /// </summary>
        public DeviceInterfaceInfo DeviceInterface { get { return GetAttribute<DeviceInterfaceInfo>("DeviceInterface"); } set { SetAttribute("DeviceInterface", value); } }
        /// <summary>
        /// The IP address is kept as a long and can only be read here.
        /// </summary>
        public long DeviceIpAddress { get { return GetAttribute<long>("DeviceIpAddress"); } }
        /// <summary>
        /// DeviceType stores a System.Type, whose Name is what DeviceTypeTypeConverter shows in
        /// place of the full type name.
        /// </summary>
        public Type DeviceType { get { return GetAttribute<Type>("DeviceType"); } set { SetAttribute("DeviceType", value); } }
        public string FileTargetDir { get { return GetAttribute<string>("FileTargetDir"); } set { SetAttribute("FileTargetDir", value); } }
        public bool FullTransfer { get { return GetAttribute<bool>("FullTransfer"); } set { SetAttribute("FullTransfer", value); } }
        public bool GoOnline { get { return GetAttribute<bool>("GoOnline"); } set { SetAttribute("GoOnline", value); } }
        /// <summary>
        /// The hardcopy, logoff and logon hotkeys are plain ints, not the System.Windows.Forms.Keys
        /// values that ToolbarButton uses.
        /// </summary>
        public int HardcopyHotkeys { get { return GetAttribute<int>("HardcopyHotkeys"); } set { SetAttribute("HardcopyHotkeys", value); } }
        public string HmiStationName { get { return GetAttribute<string>("HmiStationName"); } }
        public string HttpAddress { get { return GetAttribute<string>("HttpAddress"); } set { SetAttribute("HttpAddress", value); } }
        public bool HttpUseSSL { get { return GetAttribute<bool>("HttpUseSSL"); } set { SetAttribute("HttpUseSSL", value); } }
        public string HttpUserName { get { return GetAttribute<string>("HttpUserName"); } set { SetAttribute("HttpUserName", value); } }
        public bool IsOnlySupportsMBCS { get { return GetAttribute<bool>("IsOnlySupportsMBCS"); } }
        public bool IsRegulatedApplication { get { return GetAttribute<bool>("IsRegulatedApplication"); } set { SetAttribute("IsRegulatedApplication", value); } }
        public bool IsS7RtmInstalled { get { return GetAttribute<bool>("IsS7RtmInstalled"); } }
        public int LogoffHotkeys { get { return GetAttribute<int>("LogoffHotkeys"); } set { SetAttribute("LogoffHotkeys", value); } }
        public int LogonHotkeys { get { return GetAttribute<int>("LogonHotkeys"); } set { SetAttribute("LogonHotkeys", value); } }
        public string MPIAddress { get { return GetAttribute<string>("MPIAddress"); } set { SetAttribute("MPIAddress", value); } }
        public string MPIRouter { get { return GetAttribute<string>("MPIRouter"); } set { SetAttribute("MPIRouter", value); } }
        public bool MPIRouting { get { return GetAttribute<bool>("MPIRouting"); } set { SetAttribute("MPIRouting", value); } }
        public long MemoryNeededAtRuntime { get { return GetAttribute<long>("MemoryNeededAtRuntime"); } set { SetAttribute("MemoryNeededAtRuntime", value); } }
        public NoExternalTimeSourceEnum NoExternalTimeSource { get { return GetAttribute<NoExternalTimeSourceEnum>("NoExternalTimeSource"); } set { SetAttribute("NoExternalTimeSource", value); } }
        public int NumberOfPowerTags { get { return GetAttribute<int>("NumberOfPowerTags"); } set { SetAttribute("NumberOfPowerTags", value); } }
        public string OnlineLanguageOrder { get { return GetAttribute<string>("OnlineLanguageOrder"); } set { SetAttribute("OnlineLanguageOrder", value); } }
        public bool OverwritePassword { get { return GetAttribute<bool>("OverwritePassword"); } set { SetAttribute("OverwritePassword", value); } }
        /// <summary>
        /// The key keeps the property's spelling "OverwriteRecipie"; the stored attribute must
        /// carry this exact spelling for reads and writes to find it.
        /// </summary>
        public bool OverwriteRecipie { get { return GetAttribute<bool>("OverwriteRecipie"); } set { SetAttribute("OverwriteRecipie", value); } }
        public string PathToTargetOS { get { return GetAttribute<string>("PathToTargetOS"); } set { SetAttribute("PathToTargetOS", value); } }
        public bool RedundantPartners { get { return GetAttribute<bool>("RedundantPartners"); } set { SetAttribute("RedundantPartners", value); } }
        public int RegularlyMinutes { get { return GetAttribute<int>("RegularlyMinutes"); } set { SetAttribute("RegularlyMinutes", value); } }
        public bool ReleaseButtonOnLeave { get { return GetAttribute<bool>("ReleaseButtonOnLeave"); } set { SetAttribute("ReleaseButtonOnLeave", value); } }
        public string RuntimeCompilerFamily { get { return GetAttribute<string>("RuntimeCompilerFamily"); } }
        /// <summary>
        /// Size is a struct, so the getter returns a copy: changing Width or Height on the result
        /// does not change the device, and only assigning a whole Size through the setter does.
        /// </summary>
        public Size ScreenSize { get { return GetAttribute<Size>("ScreenSize"); } set { SetAttribute("ScreenSize", value); } }
        public SendOnceEnum SendOnce { get { return GetAttribute<SendOnceEnum>("SendOnce"); } set { SetAttribute("SendOnce", value); } }
        public SerialBaudRateEnum SerialBaudRate { get { return GetAttribute<SerialBaudRateEnum>("SerialBaudRate"); } set { SetAttribute("SerialBaudRate", value); } }
        public string SerialConnection { get { return GetAttribute<string>("SerialConnection"); } set { SetAttribute("SerialConnection", value); } }
        public string SerialPort { get { return GetAttribute<string>("SerialPort"); } set { SetAttribute("SerialPort", value); } }
        public HmiObjectHandle StartScreen { get { return GetAttribute<HmiObjectHandle>("StartScreen"); } set { SetAttribute("StartScreen", value); } }
        public string SymbolicName { get { return GetAttribute<string>("SymbolicName"); } set { SetAttribute("SymbolicName", value); } }
        public bool SymbolicNameOfAccessPoints { get { return GetAttribute<bool>("SymbolicNameOfAccessPoints"); } set { SetAttribute("SymbolicNameOfAccessPoints", value); } }
        public TimeDisplayEnum TimeDisplay { get { return GetAttribute<TimeDisplayEnum>("TimeDisplay"); } set { SetAttribute("TimeDisplay", value); } }
        public TimeFormattingEnum TimeFormatting { get { return GetAttribute<TimeFormattingEnum>("TimeFormatting"); } set { SetAttribute("TimeFormatting", value); } }
        public TransferModeEnum TransferMode { get { return GetAttribute<TransferModeEnum>("TransferMode"); } set { SetAttribute("TransferMode", value); } }
        public bool TransferNames { get { return GetAttribute<bool>("TransferNames"); } set { SetAttribute("TransferNames", value); } }
        public bool UseDeviceAddress { get { return GetAttribute<bool>("UseDeviceAddress"); } set { SetAttribute("UseDeviceAddress", value); } }
        public int UserVersion { get { return GetAttribute<int>("UserVersion"); } set { SetAttribute("UserVersion", value); } }
        public bool ViaSystemBus { get { return GetAttribute<bool>("ViaSystemBus"); } set { SetAttribute("ViaSystemBus", value); } }
        public bool ViaTerminalBus { get { return GetAttribute<bool>("ViaTerminalBus"); } set { SetAttribute("ViaTerminalBus", value); } }

        /// <summary>The runtime of the device and its runtime type name.</summary>
        public HmiApplicationRtId Runtime { get { return GetAttribute<HmiApplicationRtId>("Runtime"); } }
        /// <summary>
        /// The runtime type name is a plain string beside the typed Runtime id, and both can only
        /// be read here.
        /// </summary>
        public string RuntimeType { get { return GetAttribute<string>("RuntimeType"); } }

        /// <summary>The number of a communication partner (a PLC) of the device, from 1; a new partner is registered after the known ones.</summary>
        public int GetPartnerId(ICoreObject partner)
        {
            // Partners is a single ";"-separated string of core-object ids. A null attribute
            // counts as empty, and RemoveEmptyEntries drops empty pieces, so both "" and ";;" give
            // an empty list. partner must not be null, because its Id is read.
            List<string> partners = new List<string>((GetAttribute<string>("Partners") ?? string.Empty).Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries));
            // Ids are compared as strings with ordinal equality, so a partner matches its earlier
            // entry as long as its Id prints the same text.
            int index = partners.IndexOf(partner.Id.ToString());
            // An unknown partner is appended and the whole list is written back, so even a call
            // that only wants a number changes the device's attributes and registers the partner.
            if (index < 0)
            {
                partners.Add(partner.Id.ToString());
                SetAttribute("Partners", string.Join(";", partners.ToArray()));
                index = partners.Count - 1;
            }
            // The list position is turned into a 1-based number. With Partners "17;42", id 42 is
            // at index 1 and returns 2; id 99 makes Partners "17;42;99" and returns 3; with no
            // Partners yet, id 99 returns 1.
            return index + 1;
        }

        /// <summary>Forgets the registered partners (the device has no connection left).</summary>
        public void CleanUpPartners()
        {
            // Clearing the list resets the numbering: the next GetPartnerId call starts again at
            // 1, so numbers handed out before no longer belong to their partners.
            SetAttribute("Partners", string.Empty);
        }
    }
}
