/*
 * Exposes an HmiDevice for property-grid style editing and publishes static capability data for
 * that device type. Each instance keeps the device twice: once as IHmiObject in the base
 * DeviceProxy and once as a typed HmiDevice field. Apart from BaseHmiObject, every instance
 * property forwards its get and set to that typed field. The static part is built once when the
 * type initializes: each Dynamics_* list is passed with a default through an AttributeBase add-in
 * lookup and then cached. AllowedSystemMessages is rebuilt on each read by appending add-in
 * message numbers, found through ProxyManager in loaded types and XML files, to a fixed list.
 * GetTargetType registers the device type name with TypeResolver once and then resolves it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing.Design;
using System.Reflection;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Editors;
using Siemens.Welrator.Hmi.Utah.Common.Localize;
using Siemens.Welrator.Hmi.Utah.Dynamics;
using Siemens.Welrator.HwConfiguration.Hmi.Model;

namespace Siemens.Welrator.Hmi.Utah.Device
{
    /// <summary>
    /// The proxy is described to designers through LocalizableTypeConverter. DefaultMember names
    /// Item as the member that reflection treats as the type's default, for example when
    /// Type.InvokeMember is called with an empty name.
    /// </summary>
    [TypeConverter(typeof(LocalizableTypeConverter))]
    [DefaultMember("Item")]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Device_HmiDevice : DeviceProxy
    {
        /// <summary>
        /// Typed view of the same device that the base class stores as IHmiObject. All forwarding
        /// properties below dereference it, so it must be non-null before any of them is used. It
        /// is written by the constructor and by the BaseHmiObject setter.
        /// </summary>
        private HmiDevice baseHmiObject;
        /// <summary>
        /// Static, so it is shared by all proxy instances. It starts true, and GetTargetType sets
        /// it to false after the first TypeResolver registration, so later calls go straight to
        /// Resolve.
        /// </summary>
        private static bool IsNotRegistered = true;

        /// <summary>
        /// Enum.GetValues returns every FlashingTypeXML value, sorted by underlying value. The cast
        /// array is built once at type initialization, and Dynamics_FlashingFrequency hands out
        /// that same instance.
        /// </summary>
        private static FlashingTypeXML[] s_Dynamics_FlashingFrequency = ((FlashingTypeXML[])(Enum.GetValues(typeof(FlashingTypeXML))));
        /// <summary>
        /// Each add-in lookup below receives the same assembly name, the ".HmiDevice" suffix, its
        /// own attribute name and a default list, and its result is cached for the type's lifetime.
        /// Here the default is a one-element array, whereas the property-tag and
        /// report-property-tag lookups further down pass zero-length arrays.
        /// </summary>
        private static string[] s_Dynamics_RestrictedAnimationsForGroups = AttributeBase.AddInAttribute_Dynamics_RestrictedAnimationsForGroups(null, "Siemens.Welrator.Hmi.Device.DeviceServices.Scan", ".HmiDevice", "Dynamics_RestrictedAnimationsForGroups", new string[] {
                ""});
        /// <summary>
        /// At 26 names this is the largest default list and the only one containing DynamicsFlash.
        /// The direct-movement and visibility defaults are subsets of it, except for
        /// ReleaseButtonOnLeave.
        /// </summary>
        private static string[] s_Dynamics_SupportedSnapinsForAppearance = AttributeBase.AddInAttribute_Dynamics_SupportedSnapinsForAppearance(null, "Siemens.Welrator.Hmi.Device.DeviceServices.Scan", ".HmiDevice", "Dynamics_SupportedSnapinsForAppearance", new string[] {
                "DynamicsTagValue",
                "DynamicsExpression",
                "DynamicsFlash",
                "DynamicsLinking",
                "AlarmInformation_ff",
                "DynamicsScreenSettings",
                "HmiApplicationData",
                "DynamicsSelectPasswordText",
                "DynamicsDeniedMessage",
                "DynamicsSelectUserLevel",
                "DynamicsCScript",
                "DynamicsReportCScripts",
                "DynamicsPropertyChangedEvents",
                "DynamicsVBScript",
                "DynamicsReportPropertyTag",
                "DynamicsObjectEnable",
                "DynamicsIndirectPropertyTag",
                "DynamicsCrossLinking",
                "DynamicsPasswordNetSelector",
                "DynamicsPanelMessageDisplay",
                "DynamicsPanelMessageAcknowledge",
                "AlarmMessageType",
                "AlarmMessageClass",
                "DynamicsPanelMessageQuitAll",
                "DynamicsCalculationTaskExecutionRate",
                "DynamicsReportCScriptsEnableForSingleAction"});
        /// <summary>
        /// Diagonal, horizontal and vertical movement share the same two-entry default,
        /// DynamicsTagValue and DynamicsExpression, each looked up under its own attribute name.
        /// </summary>
        private static string[] s_Dynamics_SupportedSnapinsForDiagonalMovement = AttributeBase.AddInAttribute_Dynamics_SupportedSnapinsForDiagonalMovement(null, "Siemens.Welrator.Hmi.Device.DeviceServices.Scan", ".HmiDevice", "Dynamics_SupportedSnapinsForDiagonalMovement", new string[] {
                "DynamicsTagValue",
                "DynamicsExpression"});
        /// <summary>
        /// Direct movement defaults to 25 names: the appearance list without DynamicsFlash and
        /// DynamicsObjectEnable, plus ReleaseButtonOnLeave, which is also the name of an instance
        /// property of this proxy.
        /// </summary>
        private static string[] s_Dynamics_SupportedSnapinsForDirectMovement = AttributeBase.AddInAttribute_Dynamics_SupportedSnapinsForDirectMovement(null, "Siemens.Welrator.Hmi.Device.DeviceServices.Scan", ".HmiDevice", "Dynamics_SupportedSnapinsForDirectMovement", new string[] {
                "DynamicsTagValue",
                "DynamicsExpression",
                "DynamicsLinking",
                "DynamicsCrossLinking",
                "DynamicsScreenSettings",
                "HmiApplicationData",
                "AlarmInformation_ff",
                "DynamicsCScript",
                "DynamicsReportCScripts",
                "DynamicsPropertyChangedEvents",
                "DynamicsVBScript",
                "DynamicsReportPropertyTag",
                "DynamicsIndirectPropertyTag",
                "DynamicsDeniedMessage",
                "DynamicsSelectUserLevel",
                "DynamicsSelectPasswordText",
                "DynamicsPasswordNetSelector",
                "DynamicsPanelMessageDisplay",
                "DynamicsPanelMessageAcknowledge",
                "AlarmMessageType",
                "AlarmMessageClass",
                "DynamicsPanelMessageQuitAll",
                "ReleaseButtonOnLeave",
                "DynamicsCalculationTaskExecutionRate",
                "DynamicsReportCScriptsEnableForSingleAction"});
        /// <summary>
        /// Same two-name default as diagonal movement, looked up under the horizontal attribute
        /// name.
        /// </summary>
        private static string[] s_Dynamics_SupportedSnapinsForHorizontalMovement = AttributeBase.AddInAttribute_Dynamics_SupportedSnapinsForHorizontalMovement(null, "Siemens.Welrator.Hmi.Device.DeviceServices.Scan", ".HmiDevice", "Dynamics_SupportedSnapinsForHorizontalMovement", new string[] {
                "DynamicsTagValue",
                "DynamicsExpression"});
        /// <summary>
        /// Property-tag and report-property-tag lookups pass a zero-length default. By contrast,
        /// several getters further down return null outright without any lookup.
        /// </summary>
        private static string[] s_Dynamics_SupportedSnapinsForPropertyTag = AttributeBase.AddInAttribute_Dynamics_SupportedSnapinsForPropertyTag(null, "Siemens.Welrator.Hmi.Device.DeviceServices.Scan", ".HmiDevice", "Dynamics_SupportedSnapinsForPropertyTag", new string[0]);
        private static string[] s_Dynamics_SupportedSnapinsForReportPropertyTag = AttributeBase.AddInAttribute_Dynamics_SupportedSnapinsForReportPropertyTag(null, "Siemens.Welrator.Hmi.Device.DeviceServices.Scan", ".HmiDevice", "Dynamics_SupportedSnapinsForReportPropertyTag", new string[0]);
        /// <summary>
        /// Vertical movement uses the same two-name default as the other axis movements.
        /// </summary>
        private static string[] s_Dynamics_SupportedSnapinsForVerticalMovement = AttributeBase.AddInAttribute_Dynamics_SupportedSnapinsForVerticalMovement(null, "Siemens.Welrator.Hmi.Device.DeviceServices.Scan", ".HmiDevice", "Dynamics_SupportedSnapinsForVerticalMovement", new string[] {
                "DynamicsTagValue",
                "DynamicsExpression"});
        /// <summary>
        /// Visibility default of 21 names. Compared with appearance it omits DynamicsFlash,
        /// DynamicsScreenSettings, HmiApplicationData, DynamicsDeniedMessage and
        /// DynamicsPasswordNetSelector.
        /// </summary>
        private static string[] s_Dynamics_SupportedSnapinsForVisibility = AttributeBase.AddInAttribute_Dynamics_SupportedSnapinsForVisibility(null, "Siemens.Welrator.Hmi.Device.DeviceServices.Scan", ".HmiDevice", "Dynamics_SupportedSnapinsForVisibility", new string[] {
                "DynamicsLinking",
                "DynamicsExpression",
                "DynamicsTagValue",
                "DynamicsSelectPasswordText",
                "DynamicsSelectUserLevel",
                "DynamicsCScript",
                "DynamicsReportCScripts",
                "DynamicsPropertyChangedEvents",
                "DynamicsVBScript",
                "AlarmInformation_ff",
                "DynamicsIndirectPropertyTag",
                "DynamicsReportPropertyTag",
                "DynamicsObjectEnable",
                "DynamicsCrossLinking",
                "DynamicsPanelMessageDisplay",
                "DynamicsPanelMessageAcknowledge",
                "AlarmMessageType",
                "AlarmMessageClass",
                "DynamicsPanelMessageQuitAll",
                "DynamicsCalculationTaskExecutionRate",
                "DynamicsReportCScriptsEnableForSingleAction"});
        /// <summary>
        /// A plain constant that is not routed through an add-in lookup like the lists above, so
        /// ES2RT_GeneratorAssembly always returns exactly this string.
        /// </summary>
        private static string s_ES2RT_GeneratorAssembly = "";
        /// <summary>
        /// Unlike ES2RT_GeneratorAssembly, this string goes through the add-in lookup, with an
        /// empty string passed as its default.
        /// </summary>
        private static string s_HmiSettingEditorIDs = AttributeBase.AddInAttribute_HmiSettingEditorIDs(null, "Siemens.Welrator.Hmi.Device.DeviceServices.Scan", ".HmiDevice", "HmiSettingEditorIDs", "");
        /// <summary>
        /// Constant returned as-is by RequiredEdition; nothing in this class interprets it.
        /// </summary>
        private static string s_RequiredEdition = "*025";

        /// <summary>
        /// Passes the same object to the base class as IHmiObject and keeps it as HmiDevice, so the
        /// forwarding properties need no cast on each access. Both references point to one
        /// instance.
        /// </summary>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_Device_HmiDevice(HmiDevice BaseHmiObject) : base(((IHmiObject)(BaseHmiObject)))
        {
            this.baseHmiObject = BaseHmiObject;
        }

        /// <summary>
        /// Overridden so the typed field stays in step with the base storage: reads come from the
        /// base, and every write updates both.
        /// </summary>
        public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
        {
            get
            {
                return base.BaseHmiObject;
            }
            set
            {
                base.BaseHmiObject = value;
                // The as-cast leaves the field null when the new value is not an HmiDevice, while
                // the base still holds that value. The forwarding properties therefore need an
                // HmiDevice to be assigned here before they are used again.
                this.baseHmiObject = value as HmiDevice;
            }
        }

        /// <summary>
        /// Factory used polymorphically through DeviceProxy. The explicit cast throws
        /// InvalidCastException for an argument that is not an HmiDevice, while null passes the
        /// cast and produces a proxy with no device.
        /// </summary>
        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
        {
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Device_HmiDevice(((HmiDevice)(hmiObject)));
        }

        /// <summary>
        /// Registration must come before resolution. The first call maps the HmiDevice type name to
        /// its assembly in TypeResolver, and every call, including the first, then resolves the
        /// name to a Type.
        /// </summary>
        public static Type GetTargetType()
        {
            if (IsNotRegistered)
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Device.HmiDevice", "Siemens.Welrator.Hmi.Device.DeviceManagers.Scan");
                // The flag is cleared only after RegisterType returns, so if registration throws,
                // the next call tries again.
                IsNotRegistered = false;
            }
            // Resolve runs on every call; the resulting Type is not cached in this class.
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Device.HmiDevice");
        }

        /// <summary>
        /// Each read allocates a new result: the fixed numbers below followed by whatever
        /// AddIn_AllowedSystemMessages collects for this device. The numbers are not sorted and
        /// duplicates are not removed.
        /// </summary>
        public static int[] AllowedSystemMessages
        {
            get
            {
                // Built-in message numbers, recreated on each read, so a caller that edits the
                // returned array does not change what later reads see.
                int[] addInAllowedMessages_1 = new int[] {
                        9999,
                        10111,
                        10112,
                        30010,
                        30011,
                        30012,
                        50000,
                        50001,
                        70016,
                        70024,
                        70025,
                        70026,
                        70032,
                        70042,
                        70043,
                        110000,
                        110001,
                        110002,
                        110003,
                        110004,
                        110005,
                        110006,
                        120003,
                        120004,
                        120005,
                        120006,
                        120007,
                        130000,
                        140000,
                        140001,
                        140003,
                        140005,
                        140006,
                        140009,
                        140010,
                        140011,
                        140012,
                        140013,
                        140014,
                        140015,
                        140016,
                        140017,
                        150001,
                        190000,
                        190001,
                        190004,
                        190005,
                        190006,
                        190008,
                        190009,
                        190010,
                        190011,
                        190012,
                        190013,
                        190100,
                        190101,
                        190102,
                        200000,
                        200002,
                        200003,
                        200004,
                        200005,
                        210000,
                        210002,
                        210003,
                        210004,
                        210005,
                        210006,
                        230000,
                        230003,
                        230005,
                        230301,
                        230400,
                        230401,
                        230402,
                        230403,
                        230404,
                        230405,
                        230406,
                        230407,
                        230408,
                        230409,
                        230500,
                        230501,
                        260000,
                        260001,
                        260002,
                        260003,
                        260004,
                        260005,
                        260006,
                        260007,
                        260009,
                        260010,
                        260011,
                        260012,
                        260013,
                        260014,
                        260023,
                        260024,
                        260025,
                        260026,
                        260027,
                        260041,
                        260042,
                        270001,
                        290000,
                        290001,
                        290002,
                        290003,
                        290004,
                        290005,
                        290006,
                        290007,
                        290008,
                        290010,
                        290011,
                        290012,
                        290013,
                        290014,
                        290020,
                        290021,
                        290022,
                        290023,
                        290024,
                        290025,
                        290026,
                        290027,
                        290030,
                        290031,
                        290032,
                        290033,
                        290040,
                        290041,
                        290042,
                        290043,
                        290044,
                        290050,
                        290051,
                        290052,
                        290053,
                        290054,
                        290055,
                        290056,
                        290057,
                        290058,
                        290059,
                        290060,
                        290061,
                        290062,
                        290063,
                        290064,
                        290065,
                        290066,
                        290067,
                        290068,
                        290069,
                        290070,
                        290071,
                        290072,
                        290073,
                        290074,
                        290075,
                        290111,
                        330001,
                        330002,
                        330003,
                        330004,
                        330005,
                        330006,
                        330007,
                        330008,
                        330011,
                        330012,
                        330013,
                        330015,
                        330016,
                        330017,
                        330018,
                        330019,
                        330020,
                        330021,
                        330022,
                        330023,
                        330024,
                        330025,
                        330026,
                        330027,
                        330032,
                        330046,
                        330047,
                        340001,
                        340002,
                        340003,
                        340004,
                        340005};
                // Looks up add-in message numbers registered for this device name under the given
                // class and property names.
                int[] addInAllowedMessages_2 = AddIn_AllowedSystemMessages("", "DeviceProxy_Siemens_Welrator_Hmi_Utah_AllowedSystemMessages", "AllowedSystemMessages", "Lean15pnColor_PE0604");
                int[] retArr = null;
                // Concatenation keeps the built-in numbers first. For example, if the add-ins
                // yield 500 and 9999, the result is the fixed list followed by 500 and 9999, so
                // 9999 appears twice.
                if (addInAllowedMessages_2 != null)
                {
                    retArr = new int[addInAllowedMessages_1.Length + addInAllowedMessages_2.Length];
                    addInAllowedMessages_1.CopyTo(retArr, 0);
                    addInAllowedMessages_2.CopyTo(retArr, addInAllowedMessages_1.Length);
                }
                else
                {
                    // Without add-in data, the freshly built fixed array itself is returned.
                    retArr = addInAllowedMessages_1;
                }
                return retArr;
            }
        }

        /// <summary>
        /// Gathers add-in message numbers from two sources, in order. First come static int[]
        /// properties on types that ProxyManager reports as loaded, then values read from add-in
        /// XML files in the Message group. Results are appended in that order, and an empty array,
        /// never null, is returned when nothing is found.
        /// </summary>
        private static int[] AddIn_AllowedSystemMessages(string assemblyName, string className, string propertyName, string deviceName)
        {
            string groupName = "Message";

            int[] addInMessages_1 = new int[] { };
            int[] addInMessages_2 = new int[] { };

            // A null type list is treated like an empty one: the loop is skipped.
            List<Type> loadedTypeList = ProxyManager.GetLoadedTypeList(deviceName, className, propertyName);

            if (loadedTypeList != null)
            {
                foreach (Type type in loadedTypeList)
                {
                    // Reads a static property by reflection; the object passed as target is
                    // ignored for static properties. Each listed type must declare a public
                    // property with this name. Values that are not int[] come back as null from
                    // the as-cast and are skipped.
                    addInMessages_2 = type.GetProperty(propertyName).GetValue(type, null) as int[];
                    if (addInMessages_2 != null)
                        addInMessages_1 = appendInt32ListArray(addInMessages_1, addInMessages_2);

                }
            }

            // Second source: XML files for the Message group and this property name. Each file is
            // asked for this device's values as a flat list of strings.
            List<string> addInMessages_xml_List = ProxyManager.GetAddInXmlFiles(groupName, propertyName);
            if (addInMessages_xml_List != null)
            {
                foreach (string addInMessages_xml in addInMessages_xml_List)
                {
                    List<string> addInMessages = ProxyManager.GetAddInDevValuesFromXmlFlat(addInMessages_xml, deviceName, propertyName);
                    if (addInMessages != null)
                    {
                        int str_index = 0;
                        // Sized from the string count and filled in list order through the running
                        // index.
                        int[] msg_list = new int[addInMessages.Count];
                        foreach (String str in addInMessages)
                        {
                            // Convert.ToInt32 turns a null entry into 0. It throws FormatException
                            // for non-numeric text and OverflowException outside the Int32 range,
                            // either of which aborts the whole read of AllowedSystemMessages.
                            msg_list[str_index++] = Convert.ToInt32(str);
                        }
                        // Each file's values are appended after everything gathered so far, so the
                        // file order decides the order of the tail.
                        addInMessages_1 = appendInt32ListArray(addInMessages_1, msg_list);
                    }
                }
            }

            return addInMessages_1;
        }

        /// <summary>
        /// Returns a new array holding initArray followed by appendArray; neither input is changed,
        /// and both must be non-null. Example: [10, 20] and [30] give [10, 20, 30], of length 3.
        /// </summary>
        private static int[] appendInt32ListArray(int[] initArray, int[] appendArray)
        {
            int[] retArr = new int[0];
            retArr = new int[initArray.Length + appendArray.Length];

            initArray.CopyTo(retArr, 0);
            appendArray.CopyTo(retArr, initArray.Length);

            return retArr;
        }
        /// <summary>
        /// The capability getters below return either a cached static field or a fixed value. A
        /// cached array is the same instance on every read, so a caller that writes into one
        /// changes it for all later readers.
        /// </summary>
        public static FlashingTypeXML[] Dynamics_FlashingFrequency
        {
            get
            {
                return s_Dynamics_FlashingFrequency;
            }
        }

        public static string[] Dynamics_RestrictedAnimationsForGroups
        {
            get
            {
                return s_Dynamics_RestrictedAnimationsForGroups;
            }
        }

        public static string[] Dynamics_SupportedSnapinsForAppearance
        {
            get
            {
                return s_Dynamics_SupportedSnapinsForAppearance;
            }
        }

        /// <summary>
        /// Returns null rather than an empty array, as do the other list getters here that have no
        /// backing field, so callers need a null check.
        /// </summary>
        public static string[] Dynamics_SupportedSnapinsForCScripts
        {
            get
            {
                return null;
            }
        }

        public static string[] Dynamics_SupportedSnapinsForDiagonalMovement
        {
            get
            {
                return s_Dynamics_SupportedSnapinsForDiagonalMovement;
            }
        }

        public static string[] Dynamics_SupportedSnapinsForDirectMovement
        {
            get
            {
                return s_Dynamics_SupportedSnapinsForDirectMovement;
            }
        }

        public static string[] Dynamics_SupportedSnapinsForHorizontalMovement
        {
            get
            {
                return s_Dynamics_SupportedSnapinsForHorizontalMovement;
            }
        }

        public static string[] Dynamics_SupportedSnapinsForIndirectPropertyTag
        {
            get
            {
                return null;
            }
        }

        public static string[] Dynamics_SupportedSnapinsForObjectEnable
        {
            get
            {
                return null;
            }
        }

        public static string[] Dynamics_SupportedSnapinsForPropertyChangedEvents
        {
            get
            {
                return null;
            }
        }

        public static string[] Dynamics_SupportedSnapinsForPropertyTag
        {
            get
            {
                return s_Dynamics_SupportedSnapinsForPropertyTag;
            }
        }

        public static string[] Dynamics_SupportedSnapinsForReportCScripts
        {
            get
            {
                return null;
            }
        }

        public static string[] Dynamics_SupportedSnapinsForReportPropertyTag
        {
            get
            {
                return s_Dynamics_SupportedSnapinsForReportPropertyTag;
            }
        }

        public static string[] Dynamics_SupportedSnapinsForVBScripts
        {
            get
            {
                return null;
            }
        }

        public static string[] Dynamics_SupportedSnapinsForVerticalMovement
        {
            get
            {
                return s_Dynamics_SupportedSnapinsForVerticalMovement;
            }
        }

        public static string[] Dynamics_SupportedSnapinsForVisibility
        {
            get
            {
                return s_Dynamics_SupportedSnapinsForVisibility;
            }
        }

        /// <summary>
        /// Fixed false; it does not go through an add-in lookup.
        /// </summary>
        public static bool Dynamics_SupportsDynamicsOverview
        {
            get
            {
                return false;
            }
        }

        public static Hashtable ES2RT_Event
        {
            get
            {
                return null;
            }
        }

        public static string ES2RT_GeneratorAssembly
        {
            get
            {
                return s_ES2RT_GeneratorAssembly;
            }
        }

        public static string HmiSettingEditorIDs
        {
            get
            {
                return s_HmiSettingEditorIDs;
            }
        }

        public static bool Reports_SupportsSystemPrintConfigurations
        {
            get
            {
                return false;
            }
        }

        public static string RequiredEdition
        {
            get
            {
                return s_RequiredEdition;
            }
        }

        /// <summary>
        /// From here on, each instance property forwards get and set straight to the wrapped
        /// HmiDevice, with no validation or change notification of its own. Any checks, defaults or
        /// side effects live in HmiDevice. Category only groups the property under General in a
        /// property grid.
        /// </summary>
        [Category("General")]
        public Siemens.Welrator.HwConfiguration.Hmi.Model.AccessPoint1Enum AccessPoint1
        {
            get
            {
                return this.baseHmiObject.AccessPoint1;
            }
            set
            {
                this.baseHmiObject.AccessPoint1 = value;
            }
        }

        [Category("General")]
        public Siemens.Welrator.HwConfiguration.Hmi.Model.AccessPointMasterEnum AccessPoint1Master
        {
            get
            {
                return this.baseHmiObject.AccessPoint1Master;
            }
            set
            {
                this.baseHmiObject.AccessPoint1Master = value;
            }
        }

        [Category("General")]
        public Siemens.Welrator.HwConfiguration.Hmi.Model.AccessPoint2Enum AccessPoint2
        {
            get
            {
                return this.baseHmiObject.AccessPoint2;
            }
            set
            {
                this.baseHmiObject.AccessPoint2 = value;
            }
        }

        [Category("General")]
        public Siemens.Welrator.HwConfiguration.Hmi.Model.AccessPointMasterEnum AccessPoint2Master
        {
            get
            {
                return this.baseHmiObject.AccessPoint2Master;
            }
            set
            {
                this.baseHmiObject.AccessPoint2Master = value;
            }
        }

        [Category("General")]
        [NotClonedAttribute()]
        public string AccessPointPhysical1
        {
            get
            {
                return this.baseHmiObject.AccessPointPhysical1;
            }
            set
            {
                this.baseHmiObject.AccessPointPhysical1 = value;
            }
        }

        [Category("General")]
        [NotClonedAttribute()]
        public string AccessPointPhysical2
        {
            get
            {
                return this.baseHmiObject.AccessPointPhysical2;
            }
            set
            {
                this.baseHmiObject.AccessPointPhysical2 = value;
            }
        }

        [Category("General")]
        [NotClonedAttribute()]
        public bool ActivateTimeSync
        {
            get
            {
                return this.baseHmiObject.ActivateTimeSync;
            }
            set
            {
                this.baseHmiObject.ActivateTimeSync = value;
            }
        }

        [Category("General")]
        [NotClonedAttribute()]
        public bool AlarmEvents
        {
            get
            {
                return this.baseHmiObject.AlarmEvents;
            }
            set
            {
                this.baseHmiObject.AlarmEvents = value;
            }
        }

        [Category("General")]
        [NotClonedAttribute()]
        public string Author
        {
            get
            {
                return this.baseHmiObject.Author;
            }
            set
            {
                this.baseHmiObject.Author = value;
            }
        }

        [Category("General")]
        public bool BackTransfer
        {
            get
            {
                return this.baseHmiObject.BackTransfer;
            }
            set
            {
                this.baseHmiObject.BackTransfer = value;
            }
        }

        /// <summary>
        /// The property type is BitTextListsAnalysisId, yet the editor is the Boolean check-box
        /// editor, so display and parsing depend on BitTextListsAnalysisTypeConverter. With no
        /// Category, a property grid lists it under its default category.
        /// </summary>
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(BitTextListsAnalysisTypeConverter))]
        public BitTextListsAnalysisId BitTextListsAnalysis
        {
            get
            {
                return this.baseHmiObject.BitTextListsAnalysis;
            }
            set
            {
                this.baseHmiObject.BitTextListsAnalysis = value;
            }
        }

        [Category("General")]
        public int CompilerBuildNumber
        {
            get
            {
                return this.baseHmiObject.CompilerBuildNumber;
            }
            set
            {
                this.baseHmiObject.CompilerBuildNumber = value;
            }
        }

        [Category("General")]
        [NotClonedAttribute()]
        public string Computer1
        {
            get
            {
                return this.baseHmiObject.Computer1;
            }
            set
            {
                this.baseHmiObject.Computer1 = value;
            }
        }

        [Category("General")]
        [NotClonedAttribute()]
        public string Computer2
        {
            get
            {
                return this.baseHmiObject.Computer2;
            }
            set
            {
                this.baseHmiObject.Computer2 = value;
            }
        }

        /// <summary>
        /// Get-only: the proxy offers no setter, so this value changes only through HmiDevice
        /// itself.
        /// </summary>
        public string ComputerName
        {
            get
            {
                return this.baseHmiObject.ComputerName;
            }
        }

        [Category("General")]
        public string ComputerNameOrIP
        {
            get
            {
                return this.baseHmiObject.ComputerNameOrIP;
            }
            set
            {
                this.baseHmiObject.ComputerNameOrIP = value;
            }
        }

        /// <summary>
        /// Get-only here; the proxy passes through whatever IDictionary HmiDevice returns.
        /// </summary>
        [NotClonedAttribute()]
        public System.Collections.IDictionary CustomFontHashTableforES2RT
        {
            get
            {
                return this.baseHmiObject.CustomFontHashTableforES2RT;
            }
        }

        [NotClonedAttribute()]
        public System.Collections.ArrayList CustomFontLists
        {
            get
            {
                return this.baseHmiObject.CustomFontLists;
            }
        }

        [Category("General")]
        [NotClonedAttribute()]
        public bool DataLogFast
        {
            get
            {
                return this.baseHmiObject.DataLogFast;
            }
            set
            {
                this.baseHmiObject.DataLogFast = value;
            }
        }

        [Category("General")]
        [NotClonedAttribute()]
        public bool DataLogSlow
        {
            get
            {
                return this.baseHmiObject.DataLogSlow;
            }
            set
            {
                this.baseHmiObject.DataLogSlow = value;
            }
        }

        [Category("General")]
        public System.DateTime DateOfLastCompile
        {
            get
            {
                return this.baseHmiObject.DateOfLastCompile;
            }
            set
            {
                this.baseHmiObject.DateOfLastCompile = value;
            }
        }

        [Category("General")]
        public System.DateTime DateOfLastTransfer
        {
            get
            {
                return this.baseHmiObject.DateOfLastTransfer;
            }
            set
            {
                this.baseHmiObject.DateOfLastTransfer = value;
            }
        }

        [NotClonedAttribute()]
        public System.Collections.IDictionary DefaultFontHashTableforES2RT
        {
            get
            {
                return this.baseHmiObject.DefaultFontHashTableforES2RT;
            }
        }

        /// <summary>
        /// Carries no Category, Editor or TypeConverter, so a grid uses its defaults for this
        /// handle, unlike DefaultTemplate and StartScreen.
        /// </summary>
        public HmiObjectHandle DefaultFontList
        {
            get
            {
                return this.baseHmiObject.DefaultFontList;
            }
            set
            {
                this.baseHmiObject.DefaultFontList = value;
            }
        }

        /// <summary>
        /// ApplicableTypes names .GraphX.HmiScreen for the object picker and uses
        /// ValidationStyle.NullNotAllowed. The trailing "Template" argument is the only difference
        /// from StartScreen's attribute.
        /// </summary>
        [ApplicableTypes(".GraphX.HmiScreen", "UIObjectPickerEditor", "", "", true, true, ValidationStyle.NullNotAllowed, "Template")]
        [Browsable(true)]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(HmiObjectHandleTypeConverter))]
        public HmiObjectHandle DefaultTemplate
        {
            get
            {
                return this.baseHmiObject.DefaultTemplate;
            }
            set
            {
                this.baseHmiObject.DefaultTemplate = value;
            }
        }

        [Category("General")]
        [NotClonedAttribute()]
        public Siemens.Welrator.HwConfiguration.Hmi.Model.DeltaTransferModeEnum DeltaTransfer
        {
            get
            {
                return this.baseHmiObject.DeltaTransfer;
            }
            set
            {
                this.baseHmiObject.DeltaTransfer = value;
            }
        }

        [Category("General")]
        public string DeviceApplicationType
        {
            get
            {
                return this.baseHmiObject.DeviceApplicationType;
            }
        }

        public bool DeviceInMigration
        {
            get
            {
                return this.baseHmiObject.DeviceInMigration;
            }
        }

        /// <summary>
        /// DeviceInterfaceInfo is handed through unchanged in both directions.
        /// </summary>
        public DeviceInterfaceInfo DeviceInterface
        {
            get
            {
                return this.baseHmiObject.DeviceInterface;
            }
            set
            {
                this.baseHmiObject.DeviceInterface = value;
            }
        }

        /// <summary>
        /// Read-only here and returned as a long, not as a formatted address string.
        /// </summary>
        [Category("General")]
        public long DeviceIpAddress
        {
            get
            {
                return this.baseHmiObject.DeviceIpAddress;
            }
        }

        /// <summary>
        /// In a designer, changes go through ChangeDeviceEditor and DeviceTypeTypeConverter; the
        /// setter itself only assigns the Type to HmiDevice.
        /// </summary>
        [Editor("Siemens.Welrator.Hmi.Utah.Device.ChangeDeviceEditor,Siemens.Welrator.Hmi.Device.DeviceSnapins.Scan", typeof(UITypeEditor))]
        [TypeConverter(typeof(DeviceTypeTypeConverter))]
        public Type DeviceType
        {
            get
            {
                return this.baseHmiObject.DeviceType;
            }
            set
            {
                this.baseHmiObject.DeviceType = value;
            }
        }

        [Category("General")]
        public string FileTargetDir
        {
            get
            {
                return this.baseHmiObject.FileTargetDir;
            }
            set
            {
                this.baseHmiObject.FileTargetDir = value;
            }
        }

        [Category("General")]
        public bool FullTransfer
        {
            get
            {
                return this.baseHmiObject.FullTransfer;
            }
            set
            {
                this.baseHmiObject.FullTransfer = value;
            }
        }

        /// <summary>
        /// DefaultValue(true) lets a property grid show true in normal weight and offer Reset. It
        /// does not set the initial value, which comes from HmiDevice.
        /// </summary>
        [DefaultValue(true)]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public bool GoOnline
        {
            get
            {
                return this.baseHmiObject.GoOnline;
            }
            set
            {
                this.baseHmiObject.GoOnline = value;
            }
        }

        /// <summary>
        /// The three hotkey properties share these attributes. DefaultValue(0) drives Reset and
        /// bold display in a grid. The hotkey editor and converter handle entry of the int code.
        /// RefreshProperties.Repaint makes the grid repaint after a change.
        /// </summary>
        [DeltaOnlineLoadRelevant(true, false, false)]
        [DefaultValue(0)]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIHotkeyEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [TypeConverter("Siemens.Welrator.Hmi.Utah.Common.HotkeyValueTypeConverter,Siemens.Welrator.Hmi.Common")]
        public int HardcopyHotkeys
        {
            get
            {
                return this.baseHmiObject.HardcopyHotkeys;
            }
            set
            {
                this.baseHmiObject.HardcopyHotkeys = value;
            }
        }

        [NotClonedAttribute()]
        public string HmiStationName
        {
            get
            {
                return this.baseHmiObject.HmiStationName;
            }
        }

        [Category("General")]
        public string HttpAddress
        {
            get
            {
                return this.baseHmiObject.HttpAddress;
            }
            set
            {
                this.baseHmiObject.HttpAddress = value;
            }
        }

        [Category("General")]
        public string HttpUserName
        {
            get
            {
                return this.baseHmiObject.HttpUserName;
            }
            set
            {
                this.baseHmiObject.HttpUserName = value;
            }
        }

        [Category("General")]
        public bool HttpUseSSL
        {
            get
            {
                return this.baseHmiObject.HttpUseSSL;
            }
            set
            {
                this.baseHmiObject.HttpUseSSL = value;
            }
        }

        public bool IsOnlySupportsMBCS
        {
            get
            {
                return this.baseHmiObject.IsOnlySupportsMBCS;
            }
        }

        [Category("General")]
        public bool IsRegulatedApplication
        {
            get
            {
                return this.baseHmiObject.IsRegulatedApplication;
            }
            set
            {
                this.baseHmiObject.IsRegulatedApplication = value;
            }
        }

        public bool IsS7RtmInstalled
        {
            get
            {
                return this.baseHmiObject.IsS7RtmInstalled;
            }
        }

        /// <summary>
        /// Same attribute set as HardcopyHotkeys, so a code of 0 counts as the default value.
        /// </summary>
        [DeltaOnlineLoadRelevant(true, false, false)]
        [DefaultValue(0)]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIHotkeyEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [TypeConverter("Siemens.Welrator.Hmi.Utah.Common.HotkeyValueTypeConverter,Siemens.Welrator.Hmi.Common")]
        public int LogoffHotkeys
        {
            get
            {
                return this.baseHmiObject.LogoffHotkeys;
            }
            set
            {
                this.baseHmiObject.LogoffHotkeys = value;
            }
        }

        [DeltaOnlineLoadRelevant(true, false, false)]
        [DefaultValue(0)]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIHotkeyEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [RefreshProperties(RefreshProperties.Repaint)]
        [TypeConverter("Siemens.Welrator.Hmi.Utah.Common.HotkeyValueTypeConverter,Siemens.Welrator.Hmi.Common")]
        public int LogonHotkeys
        {
            get
            {
                return this.baseHmiObject.LogonHotkeys;
            }
            set
            {
                this.baseHmiObject.LogonHotkeys = value;
            }
        }

        /// <summary>
        /// Stored as a long, so values beyond the int range pass through unchanged.
        /// </summary>
        [Category("General")]
        public long MemoryNeededAtRuntime
        {
            get
            {
                return this.baseHmiObject.MemoryNeededAtRuntime;
            }
            set
            {
                this.baseHmiObject.MemoryNeededAtRuntime = value;
            }
        }

        [Category("General")]
        public string MPIAddress
        {
            get
            {
                return this.baseHmiObject.MPIAddress;
            }
            set
            {
                this.baseHmiObject.MPIAddress = value;
            }
        }

        [Category("General")]
        public string MPIRouter
        {
            get
            {
                return this.baseHmiObject.MPIRouter;
            }
            set
            {
                this.baseHmiObject.MPIRouter = value;
            }
        }

        [Category("General")]
        public bool MPIRouting
        {
            get
            {
                return this.baseHmiObject.MPIRouting;
            }
            set
            {
                this.baseHmiObject.MPIRouting = value;
            }
        }

        [Category("General")]
        [NotClonedAttribute()]
        public Siemens.Welrator.HwConfiguration.Hmi.Model.NoExternalTimeSourceEnum NoExternalTimeSource
        {
            get
            {
                return this.baseHmiObject.NoExternalTimeSource;
            }
            set
            {
                this.baseHmiObject.NoExternalTimeSource = value;
            }
        }

        /// <summary>
        /// Unlike RegularlyMinutes and UserVersion, this declares no Range.
        /// </summary>
        [Category("General")]
        public int NumberOfPowerTags
        {
            get
            {
                return this.baseHmiObject.NumberOfPowerTags;
            }
            set
            {
                this.baseHmiObject.NumberOfPowerTags = value;
            }
        }

        /// <summary>
        /// A single string; any ordering format is interpreted by HmiDevice, not here.
        /// </summary>
        public string OnlineLanguageOrder
        {
            get
            {
                return this.baseHmiObject.OnlineLanguageOrder;
            }
            set
            {
                this.baseHmiObject.OnlineLanguageOrder = value;
            }
        }

        [Category("General")]
        [NotClonedAttribute()]
        public bool OverwritePassword
        {
            get
            {
                return this.baseHmiObject.OverwritePassword;
            }
            set
            {
                this.baseHmiObject.OverwritePassword = value;
            }
        }

        [Category("General")]
        [NotClonedAttribute()]
        public bool OverwriteRecipie
        {
            get
            {
                return this.baseHmiObject.OverwriteRecipie;
            }
            set
            {
                this.baseHmiObject.OverwriteRecipie = value;
            }
        }

        [Category("General")]
        [NotClonedAttribute()]
        public string PathToTargetOS
        {
            get
            {
                return this.baseHmiObject.PathToTargetOS;
            }
            set
            {
                this.baseHmiObject.PathToTargetOS = value;
            }
        }

        [Category("General")]
        [NotClonedAttribute()]
        public bool RedundantPartners
        {
            get
            {
                return this.baseHmiObject.RedundantPartners;
            }
            set
            {
                this.baseHmiObject.RedundantPartners = value;
            }
        }

        /// <summary>
        /// Range declares 0 to 10000 inclusive for the designer. The setter itself forwards any int
        /// to HmiDevice, negatives included.
        /// </summary>
        [Category("General")]
        [NotClonedAttribute()]
        [Range(MinValue = 0, MaxValue = 10000)]
        public int RegularlyMinutes
        {
            get
            {
                return this.baseHmiObject.RegularlyMinutes;
            }
            set
            {
                this.baseHmiObject.RegularlyMinutes = value;
            }
        }

        /// <summary>
        /// DefaultValue(false) affects only grid display and Reset. The same name appears in the
        /// direct-movement snap-in list.
        /// </summary>
        [DefaultValue(false)]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public bool ReleaseButtonOnLeave
        {
            get
            {
                return this.baseHmiObject.ReleaseButtonOnLeave;
            }
            set
            {
                this.baseHmiObject.ReleaseButtonOnLeave = value;
            }
        }

        public string RuntimeCompilerFamily
        {
            get
            {
                return this.baseHmiObject.RuntimeCompilerFamily;
            }
        }

        /// <summary>
        /// Size is a struct, so the getter returns a copy; to change the screen size, assign a
        /// whole new Size.
        /// </summary>
        [Editor("Siemens.Welrator.Hmi.Utah.Device.UIDeviceComboBoxEditor,Siemens.Welrator.Hmi.Device.DeviceSnapins.Scan", typeof(UITypeEditor))]
        public System.Drawing.Size ScreenSize
        {
            get
            {
                return this.baseHmiObject.ScreenSize;
            }
            set
            {
                this.baseHmiObject.ScreenSize = value;
            }
        }

        [Category("General")]
        [NotClonedAttribute()]
        public Siemens.Welrator.HwConfiguration.Hmi.Model.SendOnceEnum SendOnce
        {
            get
            {
                return this.baseHmiObject.SendOnce;
            }
            set
            {
                this.baseHmiObject.SendOnce = value;
            }
        }

        [Category("General")]
        public Siemens.Welrator.HwConfiguration.Hmi.Model.SerialBaudRateEnum SerialBaudRate
        {
            get
            {
                return this.baseHmiObject.SerialBaudRate;
            }
            set
            {
                this.baseHmiObject.SerialBaudRate = value;
            }
        }

        /// <summary>
        /// DefaultValue("None") is a string comparison, so a grid shows "None" in normal weight.
        /// Like the hotkeys, this carries DeltaOnlineLoadRelevant(true, false, false).
        /// </summary>
        [DefaultValue("None")]
        [DeltaOnlineLoadRelevant(true, false, false)]
        [Editor("Siemens.Welrator.Hmi.Utah.Device.UIDeviceComboBoxEditor,Siemens.Welrator.Hmi.Device.DeviceSnapins.Scan", typeof(UITypeEditor))]
        public string SerialConnection
        {
            get
            {
                return this.baseHmiObject.SerialConnection;
            }
            set
            {
                this.baseHmiObject.SerialConnection = value;
            }
        }

        [Category("General")]
        public string SerialPort
        {
            get
            {
                return this.baseHmiObject.SerialPort;
            }
            set
            {
                this.baseHmiObject.SerialPort = value;
            }
        }

        /// <summary>
        /// Same picker setup as DefaultTemplate, minus the trailing "Template" argument.
        /// </summary>
        [ApplicableTypes(".GraphX.HmiScreen", "UIObjectPickerEditor", "", "", true, true, ValidationStyle.NullNotAllowed)]
        [Browsable(true)]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(HmiObjectHandleTypeConverter))]
        public HmiObjectHandle StartScreen
        {
            get
            {
                return this.baseHmiObject.StartScreen;
            }
            set
            {
                this.baseHmiObject.StartScreen = value;
            }
        }

        [Category("General")]
        [NotClonedAttribute()]
        public string SymbolicName
        {
            get
            {
                return this.baseHmiObject.SymbolicName;
            }
            set
            {
                this.baseHmiObject.SymbolicName = value;
            }
        }

        [Category("General")]
        [NotClonedAttribute()]
        public bool SymbolicNameOfAccessPoints
        {
            get
            {
                return this.baseHmiObject.SymbolicNameOfAccessPoints;
            }
            set
            {
                this.baseHmiObject.SymbolicNameOfAccessPoints = value;
            }
        }

        [Category("General")]
        [NotClonedAttribute()]
        public Siemens.Welrator.HwConfiguration.Hmi.Model.TimeDisplayEnum TimeDisplay
        {
            get
            {
                return this.baseHmiObject.TimeDisplay;
            }
            set
            {
                this.baseHmiObject.TimeDisplay = value;
            }
        }

        [Category("General")]
        [NotClonedAttribute()]
        public Siemens.Welrator.HwConfiguration.Hmi.Model.TimeFormattingEnum TimeFormatting
        {
            get
            {
                return this.baseHmiObject.TimeFormatting;
            }
            set
            {
                this.baseHmiObject.TimeFormatting = value;
            }
        }

        [Category("General")]
        public Siemens.Welrator.HwConfiguration.Hmi.Model.TransferModeEnum TransferMode
        {
            get
            {
                return this.baseHmiObject.TransferMode;
            }
            set
            {
                this.baseHmiObject.TransferMode = value;
            }
        }

        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public bool TransferNames
        {
            get
            {
                return this.baseHmiObject.TransferNames;
            }
            set
            {
                this.baseHmiObject.TransferNames = value;
            }
        }

        [Category("General")]
        public bool UseDeviceAddress
        {
            get
            {
                return this.baseHmiObject.UseDeviceAddress;
            }
            set
            {
                this.baseHmiObject.UseDeviceAddress = value;
            }
        }

        /// <summary>
        /// The range 0 to 255 inclusive is mirrored by UserVersion_IsValid below. The setter does
        /// not call that check, so validation happens only where a caller asks for it.
        /// </summary>
        [DefaultValue(0)]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor,Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [Range(MinValue = 0, MaxValue = 255)]
        public int UserVersion
        {
            get
            {
                return this.baseHmiObject.UserVersion;
            }
            set
            {
                this.baseHmiObject.UserVersion = value;
            }
        }

        /// <summary>
        /// Returns true for 0 through 255 inclusive: 0 and 255 give true, while -1 and 256 give
        /// false. The value is passed in rather than read from the device, so a candidate can be
        /// checked before it is assigned.
        /// </summary>
        public bool UserVersion_IsValid(int currentValue)
        {
            return !(((currentValue < 0)
                        || (currentValue > 255)));
        }

        /// <summary>
        /// ViaSystemBus and ViaTerminalBus are independent booleans here; the proxy does not keep
        /// them mutually exclusive.
        /// </summary>
        [Category("General")]
        [NotClonedAttribute()]
        public bool ViaSystemBus
        {
            get
            {
                return this.baseHmiObject.ViaSystemBus;
            }
            set
            {
                this.baseHmiObject.ViaSystemBus = value;
            }
        }

        [Category("General")]
        [NotClonedAttribute()]
        public bool ViaTerminalBus
        {
            get
            {
                return this.baseHmiObject.ViaTerminalBus;
            }
            set
            {
                this.baseHmiObject.ViaTerminalBus = value;
            }
        }
    }
}
