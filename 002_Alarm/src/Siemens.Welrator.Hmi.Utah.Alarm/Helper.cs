/*
 * Static helpers for the HMI alarm editor. They fetch and cache per-context services and object
 * managers, query alarm classes, alarm groups, text blocks, connections and controller alarms
 * through member selectors and core-object links, and build sample strings that preview date,
 * duration and time formats. Most service and manager getters call CheckForContextSwitch first.
 * When a different context arrives, that call clears every cached service, remembers the new
 * context and subscribes to the project manager's Closed event. Closing the project drops the
 * per-device text block cache and the cached services. All state is static, so every caller in the
 * process shares the same caches.
 */
namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Text;
    using Siemens.Automation.CommonServices;
    using Siemens.Automation.CommonServices.SettingsService;
    using Siemens.Automation.CommonServices.Text;
    using Siemens.Automation.DomainModel;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Events;
    using Siemens.Automation.ObjectFrame.Filter;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Welrator.AlarmServices;
    using Siemens.Welrator.AlarmServices.Interfaces;
    using Siemens.Welrator.AlarmServices.Interfaces.AlarmClasses;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.Services;
    using Siemens.Welrator.Hmi.Utah.Communication;
    using Siemens.Welrator.Hmi.Utah.Device;
    using Siemens.Welrator.Hmi.Utah.Globalization;
    using Siemens.Welrator.Hmi.Utah.Tag;
using ObjectChangedEventArgs = Siemens.Automation.ObjectFrame.Events.ObjectChangedEventArgs;

    /// <summary>
    /// Provides various helper and utility methods to deal with Hmi alarm related information.
    /// </summary>
    public class Helper
    {
        #region members

        // context
        private static IContext s_CurrentContext = null;

        // hmi object manager services
        private static HmiBusinessLogicDataService s_HmiBusinessLogicDataService = null;

        // services
        private static IAlarmServices s_AlarmService = null;
        /// <summary>
        /// Both fields are filled lazily by GetSettingsService and GetGlobalizationService.
        /// ResetContextDependingMembers sets them back to null, so the first call after a context
        /// switch loads them again from the new context.
        /// </summary>
        private static ISettingsService s_SettingService = null;
        private static IGlobalizationService s_GlobalizationService = null;

        // managers
        private static IHmiObjects s_AlarmClassManager = null;
        /// <summary>
        /// Like s_AlarmClassManager, these are taken from context.ManagerHost on first use by
        /// GetControllerAlarmManager and GetAlarmGroupManager. They are nulled on a context switch
        /// or when the project closes.
        /// </summary>
        private static IHmiObjects s_ControllerAlarmManager = null;
        private static IHmiObjects s_AlarmGroupManager = null;

        // project manager
        private static IProjectManager s_ProjectManager = null;

        /// <summary>
        /// Text block handles keyed first by device handle and then by text block id. The outer
        /// dictionary is created on the first LoadHmiAlarmTextBlocksFromDevice call. Each device is
        /// loaded once and never refreshed until FreeHmiAlarmTextBlocks empties everything on
        /// project close. ResetContextDependingMembers does not touch it, so a context switch alone
        /// keeps the cached handles.
        /// </summary>
        private static IDictionary<HmiObjectHandle, IDictionary<AlarmTextBlockIds, HmiObjectHandle>> s_DeviceHmiAlarmTextBlockHandleCollection = null;

        // acknowledgement models and related alarm text blocks
        private static Collection<AcknowledgementModels> s_AcknowledgeableAckModels;
        /// <summary>
        /// Lazily built lists behind GetAcknowledgeableAckModels and
        /// GetNotAcknowledgeableAckModels. They do not depend on any context, so context switches
        /// and project close leave them in place.
        /// </summary>
        private static Collection<AcknowledgementModels> s_NotAcknowledgeableAckModels;
        /// <summary>
        /// Lazily built property-name to text-block-id map behind GetRelatedAlarmTextBlocks. Like
        /// the acknowledgement lists, it survives context switches.
        /// </summary>
        private static IDictionary<string, AlarmTextBlockIds> s_RelatedAlarmTextBlocks;

        // color converter
        private static TypeConverter s_ColorConverter = TypeDescriptor.GetConverter(typeof(Color));
        #endregion

        #region public methods

        /// <summary>
        /// Returns the color in it's known form based on the known colors like Color.Gray etc.
        /// </summary>
        /// <param name="color">The color object represents the color.</param>
        /// <returns></returns>
        public static Color KnownColor(Color color)
        {
            // The parameter color is of an unkown type that is why this "hack" is neccessary
            return (Color)s_ColorConverter.ConvertFromString(null, @"0x" + color.ToArgb().ToString("X8", NumberFormatInfo.CurrentInfo));
        }

        /// <summary>
        /// Returns the argument itself when it already is a CoreTextChangedEventArgs. Any other
        /// CoreObjectEventArgs is wrapped into a new text-changed argument that carries only the
        /// affected object.
        /// </summary>
        public static CoreTextChangedEventArgs GetCoreTextChangedEventsArgs(CoreObjectEventArgs e)
        {
            CoreTextChangedEventArgs textChangedEventArgs = null;

            if (e is CoreTextChangedEventArgs)
            {
                textChangedEventArgs = (CoreTextChangedEventArgs)e;
            }
            else
            {
                // Only e.Object is carried over. The other three ObjectChangedEventArgs arguments
                // are null, so handlers see which object changed but get no further change
                // details.
                textChangedEventArgs = new CoreTextChangedEventArgs(new ObjectChangedEventArgs(e.Object, null, null, null));
            }

            return textChangedEventArgs;
        }

        /// <summary>
        /// Overload for a raw ObjectChangedEventArgs. It wraps it without the type test the
        /// CoreObjectEventArgs overload needs.
        /// </summary>
        public static CoreTextChangedEventArgs GetCoreTextChangedEventsArgs(ObjectChangedEventArgs e)
        {
            CoreTextChangedEventArgs textChangedEventArgs = new CoreTextChangedEventArgs(e);
            return textChangedEventArgs;
        }

        /// <summary>
        /// Returns null for a null context. Otherwise it returns the PE core context's
        /// DefaultLanguage. GetRuntimeCultureForUI uses this as its fallback when the GUI language
        /// is not a runtime language.
        /// </summary>
        public static CultureInfo GetDefaultRuntimeCulture(IContext context)
        {
            CultureInfo cultureInfo = null;
            if (context != null)
            {
                cultureInfo = context.PeCoreContext.DefaultLanguage;
            }

            return cultureInfo;
        }

        /// <summary>
        /// Returns null when the device is null or no alarm class manager is available.
        /// GetAlarmClassManager also runs the context-switch check with the device's context, so
        /// calling this for a device of another context drops every cached service.
        /// </summary>
        public static IHmiObjectCollection GetAlarmClassesFromDevice(IHmiObject device)
        {
            IHmiObjectCollection alarmClasses = null;

            if (device != null)
            {
                IHmiObjects alarmClassManager = GetAlarmClassManager(device.Context);
                if (alarmClassManager != null)
                {
                    // The selector restricts the query to the device's target and also names the
                    // device, so the manager returns only that device's alarm classes.
                    IHmiObjectMemberSelector ms = new MemberSelector(
                        new TargetFilter(device.Target), null);
                    ms.Device = device;

                    alarmClasses = alarmClassManager.GetHmiObjectCollection(ms);
                }
            }

            return alarmClasses;
        }

        /// <summary>
        /// Returns the alarm classes depending on the device and the permitted ids
        /// </summary>
        /// <param name="context">in case of a wintab it is the hmi device otherwise the hmi object from the context</param>
        /// <param name="filterIDs">Collection of permitted ids</param>
        /// <returns>Collection of hmi alarm classes</returns>
        public static IHmiObjectCollection GetAlarmClasses(ITypeDescriptorContext context, IList filterIDs)
        {
            IHmiObjectCollection alarmClasseCollection = null;

            if (context != null)
            {
                // context.Instance is resolved either as an IHmiObject or as a component whose
                // site carries one. Without such an object the method returns null.
                IHmiObject hmiObject = GetSelectedHmiObject(context.Instance);
                if (hmiObject != null)
                {
                    // The same query runs twice: the first collection is enumerated and the second
                    // receives the removals, so the loop never removes from the collection it is
                    // walking. Example: device classes with ids 1, 2, 3 and filterIDs {1, 3} leave
                    // ids 1 and 3 in the returned collection.
                    IHmiObjectCollection hmiObjectCollection = GetAlarmClassesFromDevice(hmiObject.Device);
                    IHmiObjectCollection alarmClasses = GetAlarmClassesFromDevice(hmiObject.Device);
                    if (hmiObjectCollection != null)
                    {
                        foreach (IHmiObject ho in hmiObjectCollection)
                        {
                            // Each entry is cast to HmiAlarmClass through BaseHmiObject to read
                            // its Id. filterIDs is used without a null check, and IList.Contains
                            // compares with Equals, so the ids in the list must be of the same
                            // type as Id.
                            if (!filterIDs.Contains(((HmiAlarmClass)ho.BaseHmiObject).Id))
                            {
                                alarmClasses.Remove(ho);
                            }
                        }
                        alarmClasseCollection = alarmClasses;
                    }
                }
            }

            return alarmClasseCollection;
        }

        /// <summary>
        /// Returns all alarm classes from the device.
        /// </summary>
        /// <param name="device">Device containing the alarm classes.</param>
        /// <returns>Alarm classes.</returns>
        public static IAlarmClass[] GetCommonAlarmClasses(IHmiObject device)
        {
            // device is dereferenced without a null check. The result is null when the alarm
            // service cannot be loaded for the device's context.
            IAlarmClass[] commonAlarmClasses = null;
            IAlarmServices alarmService = GetAlarmService(device.Context);
            if (alarmService != null)
            {
                // The alarm service is queried with the core object of the device's environment,
                // not with the HMI device object itself.
                commonAlarmClasses = alarmService.AlarmClassManager.GetAlarmClasses(device.Environment.CoreObject);
            }

            return commonAlarmClasses;
        }

        /// <summary>
        /// Returns the hmi controller alarm group by the specified id and the device
        /// </summary>
        /// <param name="device">The hmi device</param>
        /// <param name="id">The id of the alarm group</param>
        /// <returns>The alarm group with the specified id (1..16)</returns>
        public static IHmiAlarmGroup GetHmiAlarmGroup(IHmiObject device, int id)
        {
            // Only ids 1 to 16 inclusive are looked up. For example, 0 or 17 return null without
            // touching the manager.
            IHmiAlarmGroup retVal = null;

            if (id > 0 && id < 17)
            {
                // The manager is cast to the concrete AlarmGroupManager to reach the query variant
                // that leaves controller alarm groups out of the result.
                AlarmGroupManager hag = (AlarmGroupManager)GetAlarmGroupManager(device.Context);
                MemberSelector ms = new MemberSelector();
                ms.AddFilter(new TargetFilter(device.Target));
                // Two filters combine here: the device's target and an integer equality on the Id
                // attribute of IHmiAlarmGroupAttributes.
                ms.AddFilter(new ArithmeticIntFilter(id, ArithmeticIntFilter.Operation.Eq, "Id", typeof(IHmiAlarmGroupAttributes)));
                // ReturnBase is set on the selector, and the entries are then cast straight to
                // IHmiAlarmGroup below.
                ms.ReturnBase = true;
                IHmiObjectCollection hagCollection = hag.GetHmiObjectCollection_WithoutControllerAlarmGroups(ms);
                // When several groups match, the first entry wins. An empty result leaves the
                // return value null.
                if (hagCollection.Count > 0)
                {
                    retVal = (IHmiAlarmGroup)hagCollection[0];
                }
            }

            return retVal;
        }

        /// <summary>
        /// Creates an alarm group depending on the id if the id is between 1 and 16. Returns null otherwise
        /// </summary>
        /// <param name="device">The hmi device</param>
        /// <param name="id">The id of the alarm group to create in the range between 1 and 16</param>
        /// <returns>A new created alarm group with id and IsUndeleteable set to true</returns>
        public static IHmiAlarmGroup CreateHmiAlarmGroup(IHmiObject device, int id)
        {
            // Uses the same 1 to 16 range as GetHmiAlarmGroup. Out-of-range ids create nothing and
            // return null.
            IHmiAlarmGroup retVal = null;

            if (id > 0 && id < 17)
            {
                AlarmGroupManager hag = (AlarmGroupManager)GetAlarmGroupManager(device.Context);

                // The capacity of 2 matches the two init values, Id and IsUndeletable. The new
                // group is created under the device handle with these values already set.
                IDictionary initData = new Dictionary<string, object>(2);
                CreateHmiObjectParameterObject createParam = new CreateHmiObjectParameterObject();
                createParam.ReturnBase = true;
                createParam.InitData = initData;
                createParam.InitData.Add("Id", id);
                createParam.InitData.Add("IsUndeletable", true);

                retVal = (IHmiAlarmGroup)hag.CreateHmiObject(device.Handle, createParam);
            }

            return retVal;
        }



        /// <summary>
        /// Returns the acknowlegdgement models for acknowledgeable alarms
        /// </summary>
        public static Collection<AcknowledgementModels> GetAcknowledgeableAckModels
        {
            get
            {
                // The list is built on the first read and the same Collection instance is returned
                // every time. Anything a caller adds or removes therefore changes the result of
                // CheckValidationOfAcknowledgementModel for every later caller. It holds six
                // models.
                if (s_AcknowledgeableAckModels == null)
                {
                    s_AcknowledgeableAckModels = new Collection<AcknowledgementModels>();
                    s_AcknowledgeableAckModels.Add(AcknowledgementModels.SingleStep);
                    s_AcknowledgeableAckModels.Add(AcknowledgementModels.AutoAfterSingleStep);
                    s_AcknowledgeableAckModels.Add(AcknowledgementModels.WithoutDisplayInAlarmWindow);
                    s_AcknowledgeableAckModels.Add(AcknowledgementModels.UserAffected);
                    s_AcknowledgeableAckModels.Add(AcknowledgementModels.NotAccusable);
                    s_AcknowledgeableAckModels.Add(AcknowledgementModels.MultiStep);
                }

                return s_AcknowledgeableAckModels;
            }
        }

        /// <summary>
        /// Returns the acknowlegdgement models for not acknowledgeable alarms
        /// </summary>
        public static Collection<AcknowledgementModels> GetNotAcknowledgeableAckModels
        {
            get
            {
                // Same lazy, shared pattern as GetAcknowledgeableAckModels, with two models.
                // CheckValidationOfAcknowledgementModel tests against this list when the PE
                // acknowledgement flag is false.
                if (s_NotAcknowledgeableAckModels == null)
                {
                    s_NotAcknowledgeableAckModels = new Collection<AcknowledgementModels>();
                    s_NotAcknowledgeableAckModels.Add(AcknowledgementModels.NotAcknowledgeable);
                    s_NotAcknowledgeableAckModels.Add(AcknowledgementModels.WithDisplayInAlarmWindowNoAcknowledgeable);
                }

                return s_NotAcknowledgeableAckModels;
            }
        }

        /// <summary>
        /// Maps alarm property names to the text block ids they relate to. There are 23 keys but
        /// only 21 distinct ids, because two pairs of names share an id.
        /// </summary>
        public static IDictionary<string, AlarmTextBlockIds> GetRelatedAlarmTextBlocks
        {
            get
            {
                if (s_RelatedAlarmTextBlocks == null)
                {
                    s_RelatedAlarmTextBlocks = new Dictionary<string, AlarmTextBlockIds>();
                    // "AlarmText" and "AlarmText1" both resolve to AlarmText1, and further down
                    // "CpuNumber" and "PlcNumber" both resolve to CpuNumber. Dictionary.Add throws
                    // on a repeated key, so any new name added here must be unique.
                    s_RelatedAlarmTextBlocks.Add("AlarmText", AlarmTextBlockIds.AlarmText1);
                    s_RelatedAlarmTextBlocks.Add("AlarmText1", AlarmTextBlockIds.AlarmText1);
                    s_RelatedAlarmTextBlocks.Add("AlarmText2", AlarmTextBlockIds.AlarmText2);
                    s_RelatedAlarmTextBlocks.Add("AlarmText3", AlarmTextBlockIds.AlarmText3);
                    s_RelatedAlarmTextBlocks.Add("AlarmText4", AlarmTextBlockIds.AlarmText4);
                    s_RelatedAlarmTextBlocks.Add("AlarmText5", AlarmTextBlockIds.AlarmText5);
                    s_RelatedAlarmTextBlocks.Add("AlarmText6", AlarmTextBlockIds.AlarmText6);
                    s_RelatedAlarmTextBlocks.Add("AlarmText7", AlarmTextBlockIds.AlarmText7);
                    s_RelatedAlarmTextBlocks.Add("AlarmText8", AlarmTextBlockIds.AlarmText8);
                    s_RelatedAlarmTextBlocks.Add("AlarmText9", AlarmTextBlockIds.AlarmText9);
                    s_RelatedAlarmTextBlocks.Add("AlarmText10", AlarmTextBlockIds.AlarmText10);
                    s_RelatedAlarmTextBlocks.Add("ProcessValueTag1", AlarmTextBlockIds.ProcessValue1);
                    s_RelatedAlarmTextBlocks.Add("ProcessValueTag2", AlarmTextBlockIds.ProcessValue2);
                    s_RelatedAlarmTextBlocks.Add("ProcessValueTag3", AlarmTextBlockIds.ProcessValue3);
                    s_RelatedAlarmTextBlocks.Add("ProcessValueTag4", AlarmTextBlockIds.ProcessValue4);
                    s_RelatedAlarmTextBlocks.Add("ProcessValueTag5", AlarmTextBlockIds.ProcessValue5);
                    s_RelatedAlarmTextBlocks.Add("ProcessValueTag6", AlarmTextBlockIds.ProcessValue6);
                    s_RelatedAlarmTextBlocks.Add("ProcessValueTag7", AlarmTextBlockIds.ProcessValue7);
                    s_RelatedAlarmTextBlocks.Add("ProcessValueTag8", AlarmTextBlockIds.ProcessValue8);
                    s_RelatedAlarmTextBlocks.Add("ProcessValueTag9", AlarmTextBlockIds.ProcessValue9);
                    s_RelatedAlarmTextBlocks.Add("ProcessValueTag10", AlarmTextBlockIds.ProcessValue10);
                    s_RelatedAlarmTextBlocks.Add("CpuNumber", AlarmTextBlockIds.CpuNumber);
                    s_RelatedAlarmTextBlocks.Add("PlcNumber", AlarmTextBlockIds.CpuNumber);
                }

                return s_RelatedAlarmTextBlocks;
            }
        }

        /// <summary>
        /// Loads all or a certain alarm text block
        /// </summary>
        /// <param name="context">Extended service provider</param>
        /// <param name="target">Target filter</param>
        /// <param name="subTypeName">Subtype name</param>
        /// <returns>A collection of alarm text blocks</returns>
        public static IHmiObjectCollection GetAlarmTextBlocks(IExtendedServiceProvider context, ICoreObject target, string subTypeName)
        {
            // context is used without a null check. The result is null only when the host has no
            // manager registered for TypeResolver.AlarmTextBlock.
            IHmiObjectCollection alarmTextBlocks = null;

            // The manager is looked up in the manager host by the alarm text block type key and
            // cast to IBaseHmiObjects.
            IBaseHmiObjects alarmTextBlockManager = (IBaseHmiObjects)context.ManagerHost[TypeResolver.AlarmTextBlock];
            if (alarmTextBlockManager != null)
            {
                MemberSelector ms = new MemberSelector();
                ms.AddFilter(new TargetFilter(target));
                // Every call filters on the Subtype core attribute being equal to subTypeName,
                // together with the target filter, so the result holds only blocks of that subtype
                // on that target.
                ms.AddFilter(new AttributeFilter(subTypeName, AttributeFilter.Operation.Eq, "Subtype", typeof(ICoreAttributes)));
                alarmTextBlocks = alarmTextBlockManager.GetHmiObjectCollection(ms, true);
            }

            return alarmTextBlocks;
        }

        /// <summary>
        /// Loads all hmi alarm text blocks of the specified device
        /// </summary>
        /// <param name="device">The device</param>
        /// <returns>A collection of hmi alarm text blocks mapped by their id if load was successfull, false otherwise</returns>
        public static bool LoadHmiAlarmTextBlocksFromDevice(IHmiObject device, out IDictionary<AlarmTextBlockIds, HmiObjectHandle> hmiAlarmTextBlocks)
        {
            // Cached entry point for text block handles. It returns false with a null dictionary
            // for a null device or a failed load. It returns true with the cached or freshly
            // loaded map otherwise.
            bool retVal = false;
            hmiAlarmTextBlocks = null;

            if (device != null)
            {
                if (s_DeviceHmiAlarmTextBlockHandleCollection == null)
                {
                    // The outer cache is created on first use and also after
                    // FreeHmiAlarmTextBlocks. That method only clears the dictionary and does not
                    // null it, so this branch runs once per process.
                    s_DeviceHmiAlarmTextBlockHandleCollection = new Dictionary<HmiObjectHandle, IDictionary<AlarmTextBlockIds, HmiObjectHandle>>();
                }

                // The assignment inside the condition stores the TryGetValue result in retVal. A
                // cache hit returns true with the cached dictionary straight away. A miss moves on
                // to a fresh load.
                if (!(retVal = s_DeviceHmiAlarmTextBlockHandleCollection.TryGetValue(device.Handle, out hmiAlarmTextBlocks)))
                {
                    // Only a successful load is cached. When the device has no linked text block
                    // collection, no entry is added and the next call tries the load again.
                    if (retVal = LoadHmiAlarmTextBlocks(device, out hmiAlarmTextBlocks))
                    {
                        s_DeviceHmiAlarmTextBlockHandleCollection.Add(device.Handle, hmiAlarmTextBlocks);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Builds the id to handle map by following the device core object's relation to its alarm
        /// text block data. Linked type references are discarded. An empty link set still yields
        /// true with an empty map.
        /// </summary>
        private static bool LoadHmiAlarmTextBlocks(IHmiObject device, out IDictionary<AlarmTextBlockIds, HmiObjectHandle> hmiAlarmTextBlocks)
        {
            bool retVal = false;
            hmiAlarmTextBlocks = null;

            // TryGetLinkedObjects may return null; that case yields false. The using statement
            // disposes the collection once the handles have been copied out of it.
            using (ICoreObjectCollection coreAlarmTextBlocks = device.CoreObject.TryGetLinkedObjects(HmiAlarmTextBlockData.InRelations.ChildRelationToHmiAlarmTextBlockData, GetLinkedObjectsFlags.DiscardTrefs))
            {
                if (coreAlarmTextBlocks != null)
                {
                    hmiAlarmTextBlocks = new Dictionary<AlarmTextBlockIds, HmiObjectHandle>();
                    foreach (ICoreObject coreAlarmTextBlock in coreAlarmTextBlocks)
                    {
                        IHmiAlarmTextBlockAttributes alarmTextBlockAttributes = (IHmiAlarmTextBlockAttributes)coreAlarmTextBlock.GetAttributeSet(typeof(IHmiAlarmTextBlockAttributes));
                        HmiObjectHandle alarmTextBlock = HmiObjectConstants.GetHmiBaseObjectFromCoreObject(coreAlarmTextBlock).Handle;
                        // Each linked block must carry a distinct Id, because Dictionary.Add
                        // throws on a repeated key. The map stores handles rather than objects,
                        // and GetAlarmTextBlock resolves them again on each use.
                        hmiAlarmTextBlocks.Add(alarmTextBlockAttributes.Id, alarmTextBlock);
                    }
                    retVal = true;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Called only from OnProjectClosed. Each per-device map is cleared before the outer map,
        /// so callers still holding a map they received through the out parameter now see it empty.
        /// </summary>
        private static void FreeHmiAlarmTextBlocks()
        {
            if (s_DeviceHmiAlarmTextBlockHandleCollection != null)
            {
                // The loop reads the Keys view while clearing only the inner dictionaries. The
                // outer dictionary is not modified until the loop has finished, which keeps the
                // enumeration valid.
                ICollection<HmiObjectHandle> devices = s_DeviceHmiAlarmTextBlockHandleCollection.Keys;
                IDictionary<AlarmTextBlockIds, HmiObjectHandle> alarmTextBlocks;
                foreach (HmiObjectHandle device in devices)
                {
                    if (s_DeviceHmiAlarmTextBlockHandleCollection.TryGetValue(device, out alarmTextBlocks))
                    {
                        alarmTextBlocks.Clear();
                    }
                }
                s_DeviceHmiAlarmTextBlockHandleCollection.Clear();
            }
        }

        /// <summary>
        /// Loads a hmi alarm text block of the specified device by id
        /// </summary>
        /// <param name="device">The device</param>
        /// <param name="id">The alarm block type</param>
        /// <returns>The hmi alarm text blocks if found, null otherwise</returns>
        public static IHmiAlarmTextBlock GetAlarmTextBlock(IHmiObject device, AlarmTextBlockIds id)
        {
            // The lookup goes through the per-device cache to get a handle, resolves the handle's
            // core object to an HMI object, and returns its base object as an IHmiAlarmTextBlock.
            // Any failed step returns null.
            IHmiAlarmTextBlock retVal = null;

            IDictionary<AlarmTextBlockIds, HmiObjectHandle> hmiAlarmTextBlocks;
            HmiObjectHandle hmiAlarmTextBlockHandle;
            if (LoadHmiAlarmTextBlocksFromDevice(device, out hmiAlarmTextBlocks) && hmiAlarmTextBlocks.TryGetValue(id, out hmiAlarmTextBlockHandle))
            {
                // The HMI object is resolved from the stored handle's core object each time, so
                // the cache holds no live object references.
                IHmiObject hmiAlarmTextBlock = HmiObjectConstants.GetHmiObjectFromCoreObject(hmiAlarmTextBlockHandle.CoreObject);
                if (hmiAlarmTextBlock != null)
                {
                    retVal = hmiAlarmTextBlock.BaseHmiObject as IHmiAlarmTextBlock;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Checks the validation of a hmi acknowledgement model depending if the acknoledgeOfPEAlarmClass is set or not.
        /// </summary>
        /// <param name="acknowledgementModel">The acknowledgement model to check</param>
        /// <param name="acknowledgementOfPEAlarmClass">Flag if we are in s7 600 mode</param>
        /// <returns>True, if the alarm model is not null and valid, false otherwise</returns>
        public static bool CheckValidationOfAcknowledgementModel(AcknowledgementModels acknowledgementModelToCheck, bool acknowledgementOfPEAlarmClass, bool hmiOnlyAlarmClass)
        {
            // An HMI-only class accepts any model. Otherwise the PE flag chooses which list must
            // contain the model: acknowledgeable models when true, not-acknowledgeable models when
            // false. Example: NotAcknowledgeable with the PE flag true and hmiOnlyAlarmClass false
            // returns false, but the same model with the flag false returns true.
            bool retVal = false;
            if (hmiOnlyAlarmClass
                || ((acknowledgementOfPEAlarmClass && GetAcknowledgeableAckModels.Contains(acknowledgementModelToCheck))
                    || (!acknowledgementOfPEAlarmClass && GetNotAcknowledgeableAckModels.Contains(acknowledgementModelToCheck))))
            {
                retVal = true;
            }

            return retVal;
        }

        /// <summary>
        /// Checks the validation of a format depending on the enabled formats.
        /// </summary>
        /// <param name="formatToCheck">The format to check.</param>
        /// <param name="enabledFormats">enabled formats
        /// <returns></returns>
        public static bool CheckValidationOfFormat(AlarmTextBlockFormats formatToCheck, AlarmTextBlockFormats enabledFormats)
        {
            // This is a flag-containment test: every bit of formatToCheck must also be set in
            // enabledFormats. Example: with A|B enabled, checking A gives true and checking A|C
            // gives false. A zero format value passes against any enabled set.
            return ((enabledFormats & formatToCheck) == formatToCheck);
        }

        /// <summary>
        /// Produces a sample of the current date in the chosen format for display. The default
        /// pattern is yyyy-MM-dd with a hyphen separator. That pattern is built before the switch,
        /// so formats without a case, and all non-local formatting, keep the hyphen.
        /// </summary>
        public static string GetPreviewForDate(AlarmTextBlockFormats format, Siemens.Welrator.HwConfiguration.Hmi.Model.TimeFormattingEnum timeFormatting)
        {
            string dateSeparator = @"-";

            StringBuilder dateFormatString = new StringBuilder("yyyy");
            dateFormatString.Append(dateSeparator);
            dateFormatString.Append("MM");
            dateFormatString.Append(dateSeparator);
            dateFormatString.Append("dd");

            // Every branch formats the current UTC instant; only the pattern changes. The result
            // is formatted with the current culture's DateTimeFormatInfo.
            DateTime time = DateTime.UtcNow;
            if (timeFormatting == Siemens.Welrator.HwConfiguration.Hmi.Model.TimeFormattingEnum.TimeFormatLocal)
            {
                // For local formatting, the separator comes from the current culture and the
                // switch below rebuilds the whole pattern. Example: a culture with "." as
                // separator and DateLocal gives the pattern dd.MM.yyyy. DateShortLocalShort gives
                // MM.dd.yy.
                dateSeparator = CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;
                // Prepare the format to something like yyyy-MM-dd
                switch (format)
                {
                    case AlarmTextBlockFormats.DateShortLocal:
                        dateFormatString = new StringBuilder("yy");
                        dateFormatString.Append(dateSeparator);
                        dateFormatString.Append("MM");
                        dateFormatString.Append(dateSeparator);
                        dateFormatString.Append("dd");
                        break;
                    case AlarmTextBlockFormats.DateLocalShort:
                        dateFormatString = new StringBuilder("dd");
                        dateFormatString.Append(dateSeparator);
                        dateFormatString.Append("MM");
                        dateFormatString.Append(dateSeparator);
                        dateFormatString.Append("yy");
                        break;
                    case AlarmTextBlockFormats.DateShortLocalShort:
                        dateFormatString = new StringBuilder("MM");
                        dateFormatString.Append(dateSeparator);
                        dateFormatString.Append("dd");
                        dateFormatString.Append(dateSeparator);
                        dateFormatString.Append("yy");
                        break;
                    case AlarmTextBlockFormats.DateLocal:
                        dateFormatString = new StringBuilder("dd");
                        dateFormatString.Append(dateSeparator);
                        dateFormatString.Append("MM");
                        dateFormatString.Append(dateSeparator);
                        dateFormatString.Append("yyyy");
                        break;
                    case AlarmTextBlockFormats.DateShortLocalLong:
                        dateFormatString = new StringBuilder("MM");
                        dateFormatString.Append(dateSeparator);
                        dateFormatString.Append("dd");
                        dateFormatString.Append(dateSeparator);
                        dateFormatString.Append("yyyy");
                        break;
                    case AlarmTextBlockFormats.DateLocalLong:
                        dateFormatString = new StringBuilder("yyyy");
                        dateFormatString.Append(dateSeparator);
                        dateFormatString.Append("MM");
                        dateFormatString.Append(dateSeparator);
                        dateFormatString.Append("dd");
                        break;
                }
            }

            return time.ToString(dateFormatString.ToString(), DateTimeFormatInfo.CurrentInfo);
        }

        /// <summary>
        /// Previews a duration format by formatting the time of day of the current UTC instant, so
        /// the "d" field shows the day of the month. The default pattern "d HH:mm:ss" uses a colon
        /// and is built before the separator is replaced, so formats without a case keep the colon.
        /// </summary>
        public static string GetPreviewForDuration(AlarmTextBlockFormats format, Siemens.Welrator.HwConfiguration.Hmi.Model.TimeFormattingEnum timeFormatting)
        {
            string timeSeparator = @":";

            StringBuilder timeFormatString = new StringBuilder("d HH");
            timeFormatString.Append(timeSeparator);
            timeFormatString.Append("mm");
            timeFormatString.Append(timeSeparator);
            timeFormatString.Append("ss");

            DateTime time = DateTime.UtcNow;
            if (timeFormatting == Siemens.Welrator.HwConfiguration.Hmi.Model.TimeFormattingEnum.TimeFormatLocal)
            {
                // The local time separator is chosen before the switch, so, unlike in
                // GetPreviewForDate, the switch cases use it whatever their format. Non-local
                // formatting keeps ":" in the cases as well.
                timeSeparator = CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator;
            }

            switch (format)
            {
                case AlarmTextBlockFormats.DurationTimeSLocal:
                    // DurationTimeSLocal renders hours only. The sample shows the hour field even
                    // though the format name ends in seconds.
                    timeFormatString = new StringBuilder("HH");
                    break;
                case AlarmTextBlockFormats.DurationHMLocal:
                    timeFormatString = new StringBuilder("HH");
                    timeFormatString.Append(timeSeparator);
                    timeFormatString.Append("mm");
                    break;
                case AlarmTextBlockFormats.DurationHMSLocal:
                    timeFormatString = new StringBuilder("HH");
                    timeFormatString.Append(timeSeparator);
                    timeFormatString.Append("mm");
                    timeFormatString.Append(timeSeparator);
                    timeFormatString.Append("ss");
                    break;
                case AlarmTextBlockFormats.DurationDTimeSLocal:
                    // A lone "d" would be read as the .NET short-date standard format. The "%"
                    // prefix forces the custom day-of-month specifier, so the result is one or two
                    // digits.
                    timeFormatString = new StringBuilder("%d");
                    break;
                case AlarmTextBlockFormats.DurationDTimeHLocal:
                    // The "d HH" patterns put the day-of-month digits, a space and the 24-hour
                    // hour before any minutes and seconds that follow.
                    timeFormatString = new StringBuilder("d HH");
                    break;
                case AlarmTextBlockFormats.DurationDTimeHMLocal:
                    timeFormatString = new StringBuilder("d HH");
                    timeFormatString.Append(timeSeparator);
                    timeFormatString.Append("mm");
                    break;
                case AlarmTextBlockFormats.DurationDTimeHMSLocal:
                    timeFormatString = new StringBuilder("d HH");
                    timeFormatString.Append(timeSeparator);
                    timeFormatString.Append("mm");
                    timeFormatString.Append(timeSeparator);
                    timeFormatString.Append("ss");
                    break;
            }

            return time.ToString(timeFormatString.ToString(), DateTimeFormatInfo.CurrentInfo);
        }

        /// <summary>
        /// Previews a time-of-day format from the current UTC instant. The default pattern
        /// "HH:mm:sszzz" is fixed before the formatting options are applied, so unknown formats
        /// always keep the colon and the zzz offset.
        /// </summary>
        public static string GetPreviewForTime(AlarmTextBlockFormats format, Siemens.Welrator.HwConfiguration.Hmi.Model.TimeFormattingEnum timeFormatting, Siemens.Welrator.HwConfiguration.Hmi.Model.TimeDisplayEnum timeDisplay)
        {
            string timeSeparator = @":";
            string millisSeparator = @",";
            string offset = @"zzz";

            StringBuilder timeFormatString = new StringBuilder("HH");
            timeFormatString.Append(timeSeparator);
            timeFormatString.Append("mm");
            timeFormatString.Append(timeSeparator);
            timeFormatString.Append("ss");
            timeFormatString.Append(offset);

            DateTime time = DateTime.UtcNow;
            // For WinCC formatting, the time display chooses the offset suffix: zzz for local
            // display, nothing for UTC display, and a literal "Z" for UTC with offset. .NET copies
            // "Z" to the output unchanged because it is not a custom DateTime specifier.
            if (timeFormatting == Siemens.Welrator.HwConfiguration.Hmi.Model.TimeFormattingEnum.TimeFormatWinCC)
            {
                if (timeDisplay == Siemens.Welrator.HwConfiguration.Hmi.Model.TimeDisplayEnum.TimeDisplayLocal)
                {
                    offset = @"zzz";
                }
                else if (timeDisplay == Siemens.Welrator.HwConfiguration.Hmi.Model.TimeDisplayEnum.TimeDisplayUTC)
                {
                    offset = @"";
                }
                else if (timeDisplay == Siemens.Welrator.HwConfiguration.Hmi.Model.TimeDisplayEnum.TimeDisplayUTCOffset)
                {
                    time = DateTime.UtcNow;
                    offset = @"Z";
                }
            }
            else
            {
                // Any other formatting uses the culture's time separator, a dot before
                // milliseconds and no offset suffix.
                timeSeparator = CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator;
                millisSeparator = @".";
                offset = @"";
            }
            // Prepare the format to something like HH:mm:ss zzz
            switch (format)
            {
                // The "hh ... tt" cases use a 12-hour clock followed by the culture's AM/PM
                // designator, which is empty in cultures that have none.
                case AlarmTextBlockFormats.TimeAmPmHLocal:
                    timeFormatString = new StringBuilder("hh tt");
                    break;
                case AlarmTextBlockFormats.TimeOffsetTimeHLocal:
                    timeFormatString = new StringBuilder("HH");
                    break;
                case AlarmTextBlockFormats.TimeAmPmHMLocal:
                    timeFormatString = new StringBuilder("hh");
                    timeFormatString.Append(timeSeparator);
                    timeFormatString.Append("mm tt");
                    break;
                case AlarmTextBlockFormats.TimeOffsetTimeHMLocal:
                    timeFormatString = new StringBuilder("HH");
                    timeFormatString.Append(timeSeparator);
                    timeFormatString.Append("mm");
                    break;
                case AlarmTextBlockFormats.TimeAmPmHMSLocal:
                    timeFormatString = new StringBuilder("hh");
                    timeFormatString.Append(timeSeparator);
                    timeFormatString.Append("mm");
                    timeFormatString.Append(timeSeparator);
                    timeFormatString.Append("ss tt");
                    break;
                // Only the two TimeOffset cases with seconds append the offset chosen above.
                // Example: WinCC with UTC-offset display and TimeOffsetTimeHMSwMsLocal gives
                // "HH:mm:ss,fffZ", for instance 14:05:09,123Z.
                case AlarmTextBlockFormats.TimeOffsetTimeHMSLocal:
                    timeFormatString = new StringBuilder("HH");
                    timeFormatString.Append(timeSeparator);
                    timeFormatString.Append("mm");
                    timeFormatString.Append(timeSeparator);
                    timeFormatString.Append("ss");
                    timeFormatString.Append(offset);
                    break;
                // Millisecond cases put millisSeparator before "fff". With non-WinCC formatting
                // and a colon culture, this case gives hh:mm:ss.fff tt.
                case AlarmTextBlockFormats.TimeAmPmHMSwMsLocal:
                    timeFormatString = new StringBuilder("hh");
                    timeFormatString.Append(timeSeparator);
                    timeFormatString.Append("mm");
                    timeFormatString.Append(timeSeparator);
                    timeFormatString.Append("ss");
                    timeFormatString.Append(millisSeparator);
                    timeFormatString.Append("fff tt");
                    break;
                case AlarmTextBlockFormats.TimeOffsetTimeHMSwMsLocal:
                    timeFormatString = new StringBuilder("HH");
                    timeFormatString.Append(timeSeparator);
                    timeFormatString.Append("mm");
                    timeFormatString.Append(timeSeparator);
                    timeFormatString.Append("ss");
                    timeFormatString.Append(millisSeparator);
                    timeFormatString.Append("fff");
                    timeFormatString.Append(offset);
                    break;
            }

            return time.ToString(timeFormatString.ToString(), DateTimeFormatInfo.CurrentInfo);
        }

        /// <summary>
        /// A null context skips the context-switch check and returns whatever is already cached. A
        /// non-null context first clears the caches if the context changed, then loads the alarm
        /// services DLC by name on the first call.
        /// </summary>
        public static IAlarmServices GetAlarmService(IContext context)
        {
            if (context != null)
            {
                CheckForContextSwitch(context);
                if (s_AlarmService == null)
                {
                    s_AlarmService = context.LoadDlc("Siemens.Welrator.AlarmServices") as IAlarmServices;
                }
            }
            return s_AlarmService;
        }

        /// <summary>
        /// Returns null unless context, parent and a non-empty name are all given. The new
        /// HmiProcessValueData is created under parent with a one-entry initializer whose Name may
        /// be renamed for analog alarms.
        /// </summary>
        public static ICoreObject CreateHmiProcessValueObject(ICoreContext coreContext, ICoreObject parent, string name)
        {
            ICoreObject hmiProcessValueObject = null;

            if ((coreContext != null) && (parent != null) && !string.IsNullOrEmpty(name))
            {
                ICreateParams createParams = new CreateParams();
                IDictionary customInitializer = new Dictionary<string, object>(1);
                customInitializer.Add("Name", GetProcessValuePropertyName(parent, name));
                createParams.CustomInitializer = customInitializer;

                hmiProcessValueObject = HmiProcessValueData.CreateInstance(coreContext, parent, createParams);
            }

            return hmiProcessValueObject;
        }

        /// <summary>
        /// For parents of type HmiAnalogAlarmData, the first three process values get fixed names:
        /// ProcessValue1 becomes Limit, ProcessValue2 becomes Deadband and ProcessValue3 becomes
        /// CurrentValue. Every other name, and every name under any other parent, is kept as given.
        /// </summary>
        private static string GetProcessValuePropertyName(ICoreObject parent, string name)
        {
            string propertyName = name;
            if (parent.IsTypeOf(typeof(HmiAnalogAlarmData)))
            {
                switch (name)
                {
                    case "ProcessValue1":
                        propertyName = "Limit";
                        break;
                    case "ProcessValue2":
                        propertyName = "Deadband";
                        break;
                    case "ProcessValue3":
                        propertyName = "CurrentValue";
                        break;
                }
            }
            return propertyName;
        }

        /// <summary>
        /// Converts a zero-based index to a one-based name. Index 4 gives "ProcessValue5". Indexes
        /// outside 0 to 9 give null.
        /// </summary>
        public static string GetProcessValuePropertyName(int index)
        {
            string propertyName = null;
            if ((index >= 0) && (index < 10))
            {
                propertyName = "ProcessValue" + Convert.ToString(index + 1);
            }

            return propertyName;
        }

        /// <summary>
        /// Inverse of the ProcessValue entries in GetRelatedAlarmTextBlocks: ProcessValueN ids
        /// return "ProcessValueN". Every other id returns null.
        /// </summary>
        public static string GetProcessValuePropertyNameFromBlockId(AlarmTextBlockIds id)
        {
            string retVal = null;
            switch (id)
            {
                case AlarmTextBlockIds.ProcessValue1: retVal = "ProcessValue1"; break;
                case AlarmTextBlockIds.ProcessValue2: retVal = "ProcessValue2"; break;
                case AlarmTextBlockIds.ProcessValue3: retVal = "ProcessValue3"; break;
                case AlarmTextBlockIds.ProcessValue4: retVal = "ProcessValue4"; break;
                case AlarmTextBlockIds.ProcessValue5: retVal = "ProcessValue5"; break;
                case AlarmTextBlockIds.ProcessValue6: retVal = "ProcessValue6"; break;
                case AlarmTextBlockIds.ProcessValue7: retVal = "ProcessValue7"; break;
                case AlarmTextBlockIds.ProcessValue8: retVal = "ProcessValue8"; break;
                case AlarmTextBlockIds.ProcessValue9: retVal = "ProcessValue9"; break;
                case AlarmTextBlockIds.ProcessValue10: retVal = "ProcessValue10"; break;
            }

            return retVal;
        }

        /// <summary>
        /// Zero-based like GetProcessValuePropertyName(int): index 0 gives "ProcessValueTag1".
        /// Out-of-range indexes return an empty string rather than null.
        /// </summary>
        public static string GetProcessValueTagPropertyName(int index)
        {
            string tagPropertyName = string.Empty;
            if ((index >= 0) && (index < 10))
            {
                tagPropertyName = "ProcessValueTag" + Convert.ToString(index + 1);
            }

            return tagPropertyName;
        }

       /// <summary>
       /// Returns null for a null parent, an unavailable alarm service or a failed creation. The
       /// alarm service's class manager creates the class under the parent's core object, and its
       /// core object is reached through IBusinessLogicObject.
       /// </summary>
       internal static ICoreObject CreatePeAlarmClassCoreObject(IHmiAlarmClass parent)
        {
            ICoreObject result = null;
            if (parent != null)
            {
                IAlarmServices alarmService = GetAlarmService(parent.Context);
                if (alarmService != null)
                {
                    IAlarmClass alarmClass = alarmService.AlarmClassManager.CreateAlarmClass(parent.CoreObject, null);
                    if (alarmClass != null)
                    {
                        result = ((IBusinessLogicObject)alarmClass).CoreObject;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// For every controller alarm on the target of the device found in the selector, reads the
        /// property named propertyName and calls CreateInstance on the HmiFailurePriority value it
        /// returns. An empty property name or a missing device does nothing.
        /// </summary>
        public static void CreateNestedHmiObjectsFromControllerAlarms(IHmiObjectMemberSelector memberSelector, string propertyName)
        {
            if (!string.IsNullOrEmpty(propertyName))
            {
                IHmiDevice device = GetDeviceFromMemberSelector(memberSelector);
                if (device != null)
                {
                    // The controller alarm manager is taken from this device's ManagerHost rather
                    // than from the cached s_ControllerAlarmManager, so this path triggers no
                    // context-switch check.
                    IHmiObjects hmiControllerAlarmManager = device.Context.ManagerHost[typeof(HmiControllerAlarm)];
                    if (hmiControllerAlarmManager != null)
                    {
                        IHmiObjectMemberSelector ms = new MemberSelector(new TargetFilter(device.Target), null);
                        using (IHmiObjectCollection alarms = hmiControllerAlarmManager.GetHmiObjectCollection(ms))
                        {
                            if (alarms != null)
                            {
                                PropertyResults pr = PropertyResults.Forbidden;
                                foreach (IHmiObject alarm in alarms)
                                {
                                    object failureOrPriority = ((IPropertyAccess)alarm.BaseHmiObject).GetProperty(propertyName, out pr);
                                    (failureOrPriority as HmiFailurePriority).CreateInstance();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Replaces an object's DisplayName with an HMI text in the AlarmTC_AlarmClass02 category
        /// of the device and keeps the old text and flags. The context check runs before the null
        /// test, so a null context still resets the cached services.
        /// </summary>
        internal static void ChangeDisplayNameToHmiText(ICoreObject peCoreObject, IContext context)
        {
            CheckForContextSwitch(context);

            if ((context != null) && (peCoreObject != null))
            {
                ICoreText coreDisplayName = null;
                string displayName = string.Empty;
                IHmiObject device = HmiObjectConstants.GetHmiDeviceFromCoreObject(peCoreObject);
                IDisplayNaming displayNaming = peCoreObject.GetAttributeSet(typeof(IDisplayNaming)) as IDisplayNaming;
                if (displayNaming != null)
                {
                    // The old core text is kept in a local and detached by setting DisplayName to
                    // null. Its reference stays valid, so its values can be copied after the new
                    // text is created for the same property.
                    coreDisplayName = displayNaming.DisplayName;
                    displayName = coreDisplayName.Text;
                    displayNaming.DisplayName = null;
                }

                ICoreObject category = HmiTextHelper.GetCategory("AlarmTC_AlarmClass02", context.PeCoreContext, ((ICachedObject)device).CoreObject);
                // The new text starts with the old default text. For an object without
                // IDisplayNaming, it starts empty and nothing is copied or deleted.
                ICoreText newDisplayName = HmiTextHelper.CreateInstance(peCoreObject, "Siemens.Automation.DomainModel.IDisplayNaming.DisplayName", displayName, category);

                if (coreDisplayName != null)
                {
                    newDisplayName.IsFormatted = coreDisplayName.IsFormatted;
                    newDisplayName.IsModifiedByUser = coreDisplayName.IsModifiedByUser;
                    // The text of every culture and both flags are read from the old text before
                    // it is deleted on the next step. Changing this order would lose the
                    // per-language values.
                    CultureInfo[] cultures = coreDisplayName.AllCultures;
                    foreach (CultureInfo culture in cultures)
                    {
                        newDisplayName[culture] = coreDisplayName[culture];
                    }
                    ((ICoreObject)coreDisplayName).Delete();
                }
            }
        }

        /// <summary>
        /// Read limits from a device instance
        /// </summary>
        /// <param name="propertyName">name of the property to read range for</param>
        /// <param name="proxy">hmi device proxy to read limits for</param>
        /// <returns>limits or empty if something is wrong</returns>
        public static Limits ReadLimitsFromProxy(string propertyName, IHmiDeviceProxy proxy)
        {
            // Returns Limits.Empty for a null property name, a null proxy, or a missing or empty
            // range. Otherwise the range's minimum and maximum are cast to int.
            Limits limits = Limits.Empty;
            if (propertyName != null && proxy != null)
            {
                IRangeAttribute range = proxy.GetRangeValues(propertyName);
                if (range != null && range != RangeAttribute.Empty)
                {
                    limits = new Limits((int)range.MinValue, (int)range.MaxValue);
                }
            }

            return limits;
        }

        /// <summary>
        /// Returns the collection of connections depending on the device
        /// </summary>
        /// <param name="device">Hmi device</param>
        /// <returns>The connections</returns>
        public static IHmiObjectCollection GetConnectionCollection(IHmiObject device, bool integratedOnly)
        {
            // Returns null for a null device or a missing connection manager. Every query keeps
            // only connections on the device's target that are not being deleted. integratedOnly
            // decides how the PLC-id and connection-point filters combine.
            IHmiObjectCollection connections = null;
            if (device != null)
            {
                IHmiObjects connectionManager = GetConnectionManager(device.Context);
                if (connectionManager != null)
                {
                    MemberSelector ms = new MemberSelector();
                    IMemberSelectorFilter alarmConnectionFilter = GetAlarmConnectionFilter(device);
                    // Negating the null-link filter keeps only connections whose ConnectionPoint
                    // link is set.
                    IMemberSelectorFilter connectionPointNotNullFilter = new NotFilter(new PropertyLinkNullFilter("ConnectionPoint", typeof(IHmiConnectionAttributes)));
                    // Excludes connections whose IsDeleting core attribute is true, so connections
                    // in the middle of deletion are not offered.
                    IMemberSelectorFilter isBeingDeletedFalseFilter = new NotFilter(new AttributeFilter(true, AttributeFilter.Operation.Eq, "IsDeleting", typeof(ICoreAttributes)));
                    ms.AddFilter(new TargetFilter(device.Target));
                    ms.AddFilter(isBeingDeletedFalseFilter);
                    if (integratedOnly)
                    {
                        // Integrated only: the PlcId must be in the in/out alarm PLC list and the
                        // connection point must be set.
                        ms.AddFilter(alarmConnectionFilter);
                        ms.AddFilter(connectionPointNotNullFilter);
                    }
                    else
                    {
                        // Otherwise a connection qualifies if its PlcId is in the bidirectional
                        // list with or without a connection point, or if it is in the in/out list
                        // and has a connection point.
                        IMemberSelectorFilter alarmConnectionFilterForBidirectional = GetAlarmConnectionFilter(device, PlcAlarmTypes.Bidirectional);
                        MemberSelector msForConnectionPointNull = new MemberSelector();
                        msForConnectionPointNull.AddFilter(alarmConnectionFilterForBidirectional);

                        MemberSelector msForConnectionPointNotNull = new MemberSelector();
                        msForConnectionPointNotNull.AddFilter(alarmConnectionFilter);
                        msForConnectionPointNotNull.AddFilter(connectionPointNotNullFilter);
                        ms.AddFilter(new OrFilter(msForConnectionPointNull, msForConnectionPointNotNull));
                    }


                    connections = connectionManager.GetHmiObjectCollection(ms);
                }
            }

            return connections;
        }

        /// <summary>
        /// Loads the PLC service DLC on every call and asks it for the alarm PLC ids of the device
        /// and alarm type. The filter matches connections whose PlcId is one of them. Without a
        /// service or ids, it returns null.
        /// </summary>
        private static IMemberSelectorFilter GetAlarmConnectionFilter(IHmiObject device, PlcAlarmTypes alarmType)
        {
            IMemberSelectorFilter alarmConnectionFilter = null;
            if (device != null)
            {
                IPlcService plcService = device.Context.LoadDlc("Siemens.Welrator.Hmi.Utah.Communication.PlcService") as IPlcService;
                if (plcService != null)
                {
                    string[] alarmConnections = plcService.GetAlarmPlcIds((IHmiDevice)device, alarmType);
                    if ((alarmConnections != null) && (0 < alarmConnections.Length))
                    {
                        alarmConnectionFilter = new AttributeInFilter(alarmConnections, "PlcId", typeof(IHmiConnectionAttributes));
                    }
                }
            }

            return alarmConnectionFilter;
        }

        /// <summary>
        /// Default variant used for the in/out alarm PLC list.
        /// </summary>
        private static IMemberSelectorFilter GetAlarmConnectionFilter(IHmiObject device)
        {
            return GetAlarmConnectionFilter(device, PlcAlarmTypes.InOrOut);
        }

        /// <summary>
        /// Returns the connection manager
        /// </summary>
        /// <param name="context">The context</param>
        /// <returns>The connection manager</returns>
        public static IHmiObjects GetConnectionManager(IContext context)
        {
            // Not cached, unlike the alarm managers. The manager host is fetched as a service on
            // every call, after the context-switch check.
            CheckForContextSwitch(context);

            IHmiObjects connectionManager = null;
            if (context != null)
            {
                IManagerHost mh = context.GetService(typeof(IManagerHost)) as IManagerHost;
                if (mh != null)
                {
                    connectionManager = mh[TypeResolver.Connection];
                }
            }

            return connectionManager;
        }

        /// <summary>
        /// Returns the raw data tag (RDT_Type = UplinkEvent) of the HmiConnection
        /// </summary>
        /// <param name="connection">The hmi connection</param>
        /// <returns>The tag</returns>
        public static ICoreObject GetEventRawDataTagForConnection(ICoreObject connection)
        {
            // Walks the connection's raw data tags, with type references discarded, and returns
            // the first one whose RDT_Type property reads Ok with value UplinkEvent. It returns
            // null when none matches or the connection is null.
            ICoreObject rawDataTag = null;

            if (connection != null)
            {
                using (ICoreObjectCollection tagsOfConnection = connection.GetLinkedObjects(HmiConnectionData.RawDataTags, GetLinkedObjectsFlags.AllCoreObjects | GetLinkedObjectsFlags.DiscardTrefs))
                {
                    if ((tagsOfConnection != null) && (0 < tagsOfConnection.Count))
                    {
                        foreach (ICoreObject cItem in tagsOfConnection)
                        {
                            IHmiObject item = HmiObjectConstants.GetHmiBaseObjectFromCoreObject(cItem);
                            IPropertyAccess itemWithProperty = item.Proxy as IPropertyAccess;
                            if (itemWithProperty != null)
                            {
                                object rdt = null;
                                // The initial value is replaced by the out parameter of
                                // GetProperty. A value is cast to RawDataMode only after the read
                                // reports Ok.
                                PropertyResults propertyResult = new PropertyResults();
                                rdt = itemWithProperty.GetProperty(HmiRawDataTagAttributesForRulesEngine.RDT_Type, out propertyResult);
                                if ((propertyResult == PropertyResults.Ok) && ((RawDataMode)rdt == RawDataMode.UplinkEvent))
                                {
                                    rawDataTag = cItem;
                                    break;
                                }
                            }
                        }
                    }
                }
            }

            return rawDataTag;
        }

        /// <summary>
        /// Checks value if it fits with the type of the tag
        /// </summary>
        /// <param name="tag">The tag</param>
        /// <param name="value">The value to check</param>
        /// <returns>True, if the value is valid according to the type of the tag</returns>
        public static bool IsValueValidForTagType(IHmiObject tag, string value)
        {
            // A null tag or a type-reference tag accepts any value and returns true. Otherwise the
            // check is delegated to the data type service with the tag manager's data type group
            // helper.
            bool retVal = true;

            if (tag != null && !tag.CoreObject.IsTRef)
            {
                IHmiTagManager htm = tag.Manager as IHmiTagManager;

                IDataTypeGroupHelper dth = htm.DataTypeGroupHelper;

                retVal = DataTypeServiceHelper.ValidateDataType(tag.Handle, value, dth);
            }

            return retVal;
        }

        /// <summary>
        /// Missing inputs, or a proxy without IPropertyAccess, leave the result true. Once the
        /// proxy qualifies, the default flips to false and only a matching master data type makes
        /// it true again.
        /// </summary>
        public static bool IsTagDataTypeValidForProperty(IHmiObject hmiObject, string propertyName, HmiObjectHandle tagToValidate)
        {
            bool valid = true;
            if (hmiObject != null && !HmiObjectHandle.IsNullOrEmpty(tagToValidate) && hmiObject.Proxy != null && !string.IsNullOrEmpty(propertyName))
            {
                IPropertyAccess alarm = hmiObject.Proxy as IPropertyAccess;
                if (alarm != null)
                {
                    valid = false;
                    IHmiTag tag = tagToValidate.GetHmiBaseObject() as IHmiTag;

                    if (tag != null)
                    {
                        // A tag with ArrayCount above zero is checked against the array list of
                        // allowed types for the property, any other tag against the scalar list.
                        bool isArray = tag.ArrayCount > 0;
                        AlarmDataTypes[] dataTypeCollection = GetAllowedDataTypesForProperty(hmiObject, propertyName, isArray);
                        if (dataTypeCollection != null)
                        {
                            valid = AlarmDataTypeHelper.IsMasterDataTypeValid(tagToValidate, dataTypeCollection);
                        }
                    }
                }
            }

            return valid;
        }

        /// <summary>
        /// The caller receives a new collection and must dispose it. With a concrete trigger tag,
        /// it gathers the limits of every analog alarm triggered by that tag. Otherwise it gathers
        /// only this alarm's own limits. Both paths drop limits whose IsDeleting is true.
        /// </summary>
        internal static ICoreObjectCollection GetAllSiblingAnalogAlarmLimits(HmiAnalogAlarm hmiAnalogAlarm)
        {
            ICoreObjectCollection peLimitlessProjection = null;

            if (hmiAnalogAlarm != null)
            {
                HmiObjectHandle peCoreTagAddress = hmiAnalogAlarm.TriggerTag;
                if (!HmiObjectHandle.IsNullOrEmpty(peCoreTagAddress) && !peCoreTagAddress.CoreObject.IsTRef)
                {
                    StringBuilder queryString = null;
                    // The query starts at the trigger tag, follows the inverse of the analog alarm
                    // TriggerTag attribute to every analog alarm using the tag, then goes to their
                    // limit relation. Type names come from the generated FullName constants.
                    queryString = new StringBuilder("SELECT analogAlarmLimit.OBJECTS FROM OBJECTS(DERIVED(");
                    queryString.Append(HmiCoreTagData.FullName);
                    queryString.Append("))->HmiAnalogAlarmData_IHmiAnalogAlarmAttributes_TriggerTag_Inverse<");
                    queryString.Append(HmiAnalogAlarmData.FullName);
                    queryString.Append(">->HmiAnalogAlarmLimitRelation analogAlarmLimit WHERE analogAlarmLimit.");
                    queryString.Append(typeof(ICoreAttributes).FullName);
                    queryString.Append(".IsDeleting = false");

                    IQueryExpression queryExpr = peCoreTagAddress.CoreObject.Context.CreateQuery(queryString.ToString());
                    // The tag's core object is passed as the query root, so the DERIVED source
                    // resolves to this tag only.
                    peLimitlessProjection = peCoreTagAddress.CoreObject.Context.GetCoreObjectCollection(queryExpr, new ICoreObject[] { peCoreTagAddress.CoreObject }, CollectionFlag.None);
                }
                else
                {
                    // Fallback for a missing or type-reference trigger tag. The linked collection
                    // is disposed in finally once the filtered projection has been created from
                    // it.
                    ICoreObjectCollection peLimitlessObjects = hmiAnalogAlarm.CoreObject.GetLinkedObjects(HmiAnalogAlarmData.HmiAnalogAlarmLimitRelation, GetLinkedObjectsFlags.AllCoreObjects | GetLinkedObjectsFlags.DiscardTrefs);
                    try
                    {
                        FilterExpression fi = new EqualExpression(new AttributeReferenceExpression(hmiAnalogAlarm.Context.PeCoreContext, typeof(ICoreAttributes), "IsDeleting"), new ConstantExpression(false));
                        peLimitlessProjection = peLimitlessObjects.GetFilteredCollection(new FilterCondition(hmiAnalogAlarm.Context.PeCoreContext, fi), CollectionFlag.None);
                    }
                    finally
                    {
                        if (peLimitlessObjects != null)
                        {
                            peLimitlessObjects.Dispose();
                        }
                    }

                }
            }

            return peLimitlessProjection;
        }

        /// <summary>
        /// Returns the group's child groups through the group relation, with type references
        /// discarded. Unlike the analog limit path, objects being deleted are not filtered out. The
        /// caller owns the collection.
        /// </summary>
        internal static ICoreObjectCollection GetAllChildAlarmGroups(HmiAlarmGroup hmiAlarmGroup)
        {
            ICoreObjectCollection peLimitlessProjection = null;

            if (hmiAlarmGroup != null)
            {
                peLimitlessProjection = hmiAlarmGroup.CoreObject.GetLinkedObjects(HmiAlarmGroupData.HmiAlarmGroupDataRelation, GetLinkedObjectsFlags.AllCoreObjects | GetLinkedObjectsFlags.DiscardTrefs);
            }

            return peLimitlessProjection;
        }

        /// <summary>
        /// The name of a static manager property is composed and read for the object's subtype.
        /// Example: propertyName "TriggerTag" with array types requested reads
        /// AllowedArrayDataTypes + "_TriggerTag". Null or empty inputs return null.
        /// </summary>
        public static AlarmDataTypes[] GetAllowedDataTypesForProperty(IHmiObject hmiObject, string propertyName, bool getAllowedArrayDataTypes)
        {
            AlarmDataTypes[] dataTypesCollection = null;
            if ((hmiObject != null) && !string.IsNullOrEmpty(propertyName))
            {
                string prop = (getAllowedArrayDataTypes ? AlarmProperties.AllowedArrayDataTypes : AlarmProperties.AllowedDataTypes) + "_" + propertyName;
                hmiObject.Manager.GetStaticPropertyValue<AlarmDataTypes[]>(hmiObject, hmiObject.SubType, prop, out dataTypesCollection);
            }

            return dataTypesCollection;
        }

        /// <summary>
        /// Loads the PLC service DLC on each call and returns the normalization DLL descriptions
        /// for the connection's PlcId. A null connection or a missing service gives null.
        /// </summary>
        public static IList<IPlcNormDllDesc> GetPlcNormDlldescriptionList(IHmiConnection hmiConnection)
        {
            IList<IPlcNormDllDesc> dllDescCol = null;
            if (hmiConnection != null)
            {
                IPlcService plcService = hmiConnection.Context.LoadDlc("Siemens.Welrator.Hmi.Utah.Communication.PlcService") as IPlcService;
                if (plcService != null)
                {
                    dllDescCol = plcService.GetPlcNormDlls(hmiConnection.PlcId);
                }
            }
            return dllDescCol;
        }

        /// <summary>
        /// Only the concrete HmiControllerAlarm exposes the Connection handle used here. The first
        /// DLL description's display name is the default, and an empty list gives null.
        /// </summary>
        public static string GetDefaultNormalizationDllName(IHmiControllerAlarm hmiControllerAlarm)
        {
            string defaultNormalizationDllName = null;

            if ((hmiControllerAlarm != null) && (hmiControllerAlarm is HmiControllerAlarm))
            {
                IList<IPlcNormDllDesc> dllDescCol = GetPlcNormDlldescriptionList(((HmiControllerAlarm)hmiControllerAlarm).Connection.GetHmiBaseObject() as IHmiConnection);

                if ((dllDescCol != null) && (0 < dllDescCol.Count))
                {
                    defaultNormalizationDllName = dllDescCol[0].DisplayName;
                }
            }
            return defaultNormalizationDllName;
        }

        /// <summary>
        /// Reads Parent from the ICoreAttributes set. It returns null for a null object or one
        /// without that attribute set.
        /// </summary>
        public static ICoreObject GetParnetFromCoreObject(ICoreObject coreObject)
        {
            ICoreObject parent = null;
            if (coreObject != null)
            {
                ICoreAttributes coreObjectAttributes = coreObject.GetAttributeSet(typeof(ICoreAttributes)) as ICoreAttributes;
                if (coreObjectAttributes != null)
                {
                    parent = coreObjectAttributes.Parent;
                }
            }

            return parent;
        }

        /// <summary>
        /// DateTime.MinValue means no core attributes or a null object, and that value is returned
        /// unconverted. A real ModifiedTime is converted to local time.
        /// </summary>
        public static DateTime GetModifiedTimeFromCoreObject(ICoreObject coreObject)
        {
            DateTime result = DateTime.MinValue;
            if (coreObject != null)
            {
                ICoreAttributes coreObjectAttributes = coreObject.GetAttributeSet(typeof(ICoreAttributes)) as ICoreAttributes;
                if (coreObjectAttributes != null)
                {
                    result = (coreObjectAttributes.ModifiedTime).ToLocalTime();
                }
            }

            return result;
        }

        /// <summary>
        /// Same attribute-set lookup as the parent and time helpers; null when unavailable.
        /// </summary>
        public static string GetNameFromCoreObject(ICoreObject coreObject)
        {
            string name = null;
            if (coreObject != null)
            {
                ICoreAttributes coreObjectAttributes = coreObject.GetAttributeSet(typeof(ICoreAttributes)) as ICoreAttributes;
                if (coreObjectAttributes != null)
                {
                    name = coreObjectAttributes.Name;
                }
            }

            return name;
        }

        /// <summary>
        /// A null context still runs the context check. That resets all caches if a context was
        /// active, and a null context can never fill them, so the call returns null.
        /// </summary>
        public static ISettingsService GetSettingsService(IContext context)
        {
            CheckForContextSwitch(context);

            if ((s_SettingService == null) && (context != null))
            {
                s_SettingService = context.LoadDlc("Siemens.Automation.CommonServices.SettingsService") as ISettingsService;
            }

            return s_SettingService;
        }

        /// <summary>
        /// Rough width estimate: character count times the font's Size, rounded by Convert.ToInt32.
        /// The height stays 0. Example: 12 characters at 10-pixel Arial give width 120.
        /// </summary>
        public static Size GetStringLength(int characterCount, Font font)
        {
            Size s = new Size();
            s.Width = Convert.ToInt32(characterCount * font.Size);
            return s;
        }

        public static Size GetStringLength(int characterCount)
        {
            // Uses a new 10-pixel Arial font on each call, so the width is ten pixels per
            // character.
            return GetStringLength(characterCount, new Font("Arial", 10.0F, GraphicsUnit.Pixel));
        }

        public static HmiBusinessLogicDataService GetHmiBusinessLogicDataService(IContext context)
        {
            CheckForContextSwitch(context);

            if ((s_HmiBusinessLogicDataService == null) && (context != null))
            {
                // The DLC is loaded by the full type name of HmiBusinessLogicDataService and
                // cached until the next context switch.
                s_HmiBusinessLogicDataService = context.LoadDlc(typeof(HmiBusinessLogicDataService).ToString()) as HmiBusinessLogicDataService;
            }

            return s_HmiBusinessLogicDataService;
        }

        public static IGlobalizationService GetGlobalizationService(IContext context)
        {
            CheckForContextSwitch(context);

            if ((s_GlobalizationService == null) && (context != null))
            {
                // Unlike the other services, this one is resolved by casting the context to
                // IUtahServiceContainer and asking for the service by type name.
                s_GlobalizationService = ((IUtahServiceContainer)context).GetService(typeof(IGlobalizationService).ToString()) as IGlobalizationService;
            }

            return s_GlobalizationService;
        }

        public static CultureInfo GetGUILanguage(IContext context)
        {
            CheckForContextSwitch(context);

            CultureInfo ci = null;
            if (context != null)
            {
                string currentGUILanguage = GetSettingsService(context).GetValue<string>("_PREDEFINED/LANGUAGE/CURRENT_GUI_LANGUAGE");
                if (currentGUILanguage != null)
                {
                    // The settings value is treated as a culture name. The CultureInfo constructor
                    // throws if the name is not a valid culture.
                    ci = new CultureInfo(currentGUILanguage);
                }
            }

            return ci;
        }

        /// <summary>
        /// Splits the device's ';'-separated language order. "de-DE;en-US" gives two entries, and a
        /// trailing ';' adds an empty last entry.
        /// </summary>
        public static string[] GetRuntimeLanguagesFromDevice(IHmiDevice device)
        {
            string[] res = null;
            if (device != null)
            {
                // fetch runtime languages
                res = device.OnlineLanguageOrder.Split(';');
            }

            return res;
        }

        public static string[] GetRuntimeLanguagesFromProject(IContext context)
        {
            string[] projectLanguages = null;

            if (context != null)
            {
                IGlobalizationService gs = GetGlobalizationService(context);
                if (gs != null)
                {
                    // The array is sized from the project language count and filled in enumeration
                    // order with culture names. Without a globalization service, the result is
                    // null.
                    projectLanguages = new string[gs.LanguageDlc.ProjectLanguages.Count];
                    int index = 0;
                    foreach (CultureInfo ci in gs.LanguageDlc.ProjectLanguages)
                    {
                        projectLanguages[index] = ci.Name;
                        index++;
                    }
                }
            }

            return projectLanguages;
        }

        /// <summary>
        /// Device resolution order: the selector's Device property first, then the filters in
        /// order. A DeviceFilter, a ParentFilter with exactly one handle, or a TargetFilter can
        /// supply the device, and the first non-null result stops the scan.
        /// </summary>
        public static IHmiDevice GetDeviceFromMemberSelector(IHmiObjectMemberSelector memberSelector)
        {
            IHmiDevice device = null;

            if (memberSelector != null)
            {
                // First look into HmiObjectCollectionParams
                if (memberSelector.Device != null)
                {
                    device = (IHmiDevice)memberSelector.Device.BaseHmiObject;
                }

                // if not found search into all filters for device
                else if (memberSelector.Filters != null)
                {
                    IHmiDevice d = null;
                    foreach (IMemberSelectorFilter filter in memberSelector.Filters)
                    {
                        if (filter is DeviceFilter)
                        {
                            d = (IHmiDevice)((DeviceFilter)filter).Device;
                        }
                        else if (filter is ParentFilter)
                        {
                            // A parent filter with zero or several handles cannot name a single
                            // device, so it is skipped and the next filter is tried.
                            if (((ParentFilter)filter).Handles.Count == 1)
                            {
                                HmiObjectHandle handle = ((ParentFilter)filter).Handles[0];
                                d = (IHmiDevice)handle.GetHmiBaseObject().Device;
                            }
                        }
                        else if (filter is TargetFilter)
                        {
                            d = (IHmiDevice)HmiObjectConstants.GetHmiDeviceFromTarget(((TargetFilter)filter).Target);
                        }

                        device = d;
                        if (device != null)
                        {
                            break;
                        }
                    }
                }
            }

            return device;
        }

        /// <summary>
        /// Walks the project's devices and their device items. Each item whose type is
        /// HmiApplicationData is mapped to its HMI device and kept only if it has an instance
        /// proxy. The result is null without devices, and an empty list if devices exist but none
        /// qualify.
        /// </summary>
        public static List<IHmiObject> GetHmiDevicesFromProject(ICoreObject project)
        {
            List<IHmiObject> deviceCollection = null;

            if (project != null)
            {
                using (ICoreObjectCollection devices = project.GetLinkedObjects(ProjectData.Devices, GetLinkedObjectsFlags.OnlyCoreObjects))
                {
                    if ((devices != null) && (0 < devices.Count))
                    {
                        deviceCollection = new List<IHmiObject>();
                        foreach (ICoreObject device in devices)
                        {
                            using (ICoreObjectCollection deviceItems = device.GetLinkedObjects(HWObjectData.DeviceItems, GetLinkedObjectsFlags.OnlyCoreObjects))
                            {
                                if ((deviceItems != null) && (0 < deviceItems.Count))
                                {
                                    foreach (ICoreObject cdevIt in deviceItems)
                                    {
                                        if (cdevIt.GetObjectType().IsTypeOf(typeof(Siemens.Welrator.HwConfiguration.Hmi.Model.HmiApplicationData)))
                                        {
                                            IHmiObject hmiDevice = HmiObjectConstants.GetHmiDeviceFromTarget(cdevIt);
                                            if ((hmiDevice != null) && (hmiDevice.InstanceProxy != null))
                                            {
                                                deviceCollection.Add(hmiDevice);
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return deviceCollection;
        }

        /// <summary>
        /// Gets the runtime culture to be used by the UI for texts and date as well as time formatting.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public static CultureInfo GetRuntimeCultureForUI(IContext context)
        {
            // Picks the GUI language when its name equals one of the project's runtime languages,
            // otherwise the default runtime language. Example: GUI "en-US" with runtime languages
            // "de-DE" and "en-US" returns the GUI culture.
            CultureInfo retVal = null;

            if (context != null)
            {
                // get the runtime language
                string[] rlangs = GetRuntimeLanguagesFromProject(context);

                // the gui language
                CultureInfo gui = GetGUILanguage(context);

                // check gui language with runtime language. if they macht the
                // default language is gui language
                foreach (string rl in rlangs)
                {
                    // string.Equals compares ordinally, so culture names must match exactly,
                    // including case.
                    if (rl.Equals(gui.Name))
                    {
                        retVal = gui;
                        break;
                    }
                }

                // if there is no match then the default runtime language
                // should be used.
                if (retVal == null)
                {
                    retVal = GetDefaultRuntimeCulture(context);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Gets the string value of a given core text object according to the managers informations.
        /// </summary>
        /// <param name="context">The manager context.</param>
        /// <param name="coreText">The core text object to get the string value from.</param>
        /// <returns>Null if core text or context is null or the core text string value invariant culture default language.</returns>
        public static string GetCoreTextStringLocalizedForUI(IContext context, ICoreText coreText)
        {
            // Reads the text in the UI runtime culture. A null or empty translation falls back to
            // the core text's default Text.
            string retVal = null;

            if ((coreText != null) && (context != null))
            {
                // get the language
                CultureInfo ci = GetRuntimeCultureForUI(context);
                if (ci != null)
                {
                    retVal = coreText[ci];
                }

                // get the invariant culture default if the language is undefined
                if (string.IsNullOrEmpty(retVal))
                {
                    // Take the default languages text
                    retVal = coreText.Text;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns the Utah context of a type decriptor
        /// </summary>
        /// <param name="context">The type decriptor</param>
        /// <returns>The context or null, if none could be found</returns>
        public static IContext GetUtahContext(ITypeDescriptorContext context)
        {
            // context itself must be non-null because its Instance is read first. The selected HMI
            // object's context is preferred, and the service provider is asked for IContext only
            // when that yields nothing.
            IContext retVal = null;

            IHmiObject hmiObject = GetSelectedHmiObject(context.Instance);
            if (hmiObject != null)
            {
                retVal = hmiObject.Context;
            }

            if (retVal == null)
            {
                IServiceProvider serviceProvider = context;
                if (serviceProvider != null)
                {
                    retVal = serviceProvider.GetService(typeof(IContext)) as IContext;
                }
            }

            return retVal;
        }

        /// <summary>
        /// Retrieves a hmi object from the selected instance.
        /// </summary>
        /// <param name="selected">The selected instance.</param>
        /// <returns>Hmi object if selected instance is an hmi object or a component or null.</returns>
        public static IHmiObject GetSelectedHmiObject(object selected)
        {
            // Accepts an HMI object directly, or a component whose Site is an IUtahSite carrying
            // the HMI object. Any other input returns null.
            IHmiObject retVal = null;

            if (selected != null)
            {
                if (selected is IHmiObject)
                {
                    retVal = selected as IHmiObject;
                }
                else if (selected is IComponent)
                {
                    IUtahSite site = ((IComponent)selected).Site as IUtahSite;
                    if (site != null)
                    {
                        retVal = site.HmiObject;
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Retrieves the alarm class manager.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns>Null if context = null.
        /// A hmi object manager that manages hmi alarm class es.
        /// </returns>
        public static IHmiObjects GetAlarmClassManager(IContext context)
        {
            // Cached until the next context switch or project close. With a null context, the
            // check resets the caches, so the result is null.
            CheckForContextSwitch(context);

            if ((s_AlarmClassManager == null) && (context != null))
            {
                s_AlarmClassManager = context.ManagerHost[typeof(HmiAlarmClass)];
            }

            return s_AlarmClassManager;
        }

        /// <summary>
        /// Same caching as the alarm class manager, keyed on HmiControllerAlarm in the manager
        /// host.
        /// </summary>
        public static IHmiObjects GetControllerAlarmManager(IContext context)
        {
            CheckForContextSwitch(context);

            if ((s_ControllerAlarmManager == null) && (context != null))
            {
                s_ControllerAlarmManager = context.ManagerHost[typeof(HmiControllerAlarm)];
            }

            return s_ControllerAlarmManager;
        }

        /// <summary>
        /// Same caching as the alarm class manager, keyed on HmiAlarmGroup. The group helpers cast
        /// the result to AlarmGroupManager.
        /// </summary>
        public static IHmiObjects GetAlarmGroupManager(IContext context)
        {
            CheckForContextSwitch(context);

            if ((s_AlarmGroupManager == null) && (context != null))
            {
                s_AlarmGroupManager = context.ManagerHost[typeof(HmiAlarmGroup)];
            }

            return s_AlarmGroupManager;
        }

        /// <summary>
        /// Check for in-prozess context switch.
        /// Sometimes the DT can be opened and closed without the whole prozess
        /// is shut down. If this happens we have to release context depending members
        /// and update the current context.
        /// </summary>
        /// <param name="context"></param>
        private static void CheckForContextSwitch(IContext context)
        {
            // Contexts are compared by reference. The reset runs before the new context is stored
            // because it sets s_CurrentContext to null and unhooks the old project manager.
            // Storing first would wipe the new context.
            if (context != s_CurrentContext)
            {
                ResetContextDependingMembers();

                s_CurrentContext = context;

                if (s_CurrentContext != null)
                {
                    // The project manager is loaded once per context switch through the working
                    // context's DLC manager.
                    s_ProjectManager = context.PeWorkingContext.DlcManager.Load("Siemens.Automation.CommonServices.ProjectManager") as IProjectManager;
                }

                if (s_ProjectManager != null)
                {
                    // The handler is attached only when a project manager was found.
                    // ResetContextDependingMembers detaches it again, so each manager carries at
                    // most one subscription from here.
                    s_ProjectManager.Closed += new EventHandler(OnProjectClosed);
                }
            }
        }

        /// <summary>
        /// Invokes task clean up methods.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="args"></param>
        private static void OnProjectClosed(object sender, EventArgs args)
        {
            // The text block cache is freed before the reset. Afterwards s_CurrentContext is null,
            // so the next call, even with the same context, counts as a switch and reloads
            // everything.
            FreeHmiAlarmTextBlocks();

            ResetContextDependingMembers();
        }

        /// <summary>
        /// Reset all context depending members to initial state.
        /// </summary>
        private static void ResetContextDependingMembers()
        {
            // Clears every cached service and manager and the remembered context. Detaching from
            // the old project manager stops it from calling OnProjectClosed after the switch. The
            // text block cache and the lookup tables are left alone.
            s_CurrentContext = null;

            s_HmiBusinessLogicDataService = null;
            s_AlarmService = null;
            s_SettingService = null;
            s_GlobalizationService = null;

            s_AlarmClassManager = null;
            s_AlarmGroupManager = null;
            s_ControllerAlarmManager = null;

            if (s_ProjectManager != null)
            {
                s_ProjectManager.Closed -= OnProjectClosed;
                s_ProjectManager = null;
            }
        }

        /// <summary>
        /// Gets the text for an alarm block lable.
        /// </summary>
        /// <param name="context">utah context</param>
        /// <param name="id">id of the alarm text block for looking up the the lable.</param>
        /// <returns>Lable description in case of availability or null if the alarm service is not available.</returns>
        public static ICoreText GetAlarmTextLableCoreText(IContext context, int id)
        {
            // Asks the alarm service's data converter for the label text of the given numeric
            // block id. It returns null when the alarm service cannot be loaded.
            ICoreText txt = null;
            IAlarmServices srv = GetAlarmService(context);
            if (srv != null)
            {
                txt = srv.AlarmDataConverter.GetTextName(id);
            }
            return txt;
        }

        /// <summary>
        /// The category name is derived from the object and property. The category is then looked
        /// up under the device's core object in the PE core context, and a missing name returns
        /// null.
        /// </summary>
        public static ICoreObject GetTextCategoryFromHmiObject(IHmiObject hmiObject, string propertyName)
        {
            ICoreObject category = null;

            if (hmiObject != null)
            {
                // fetch category name to fetch the category by category name and context core object
                string name = HmiTextHelper.GetCategoryNameFromHmiObject(hmiObject, propertyName);
                if (name != null)
                {
                    category = HmiTextHelper.GetCategory(name, hmiObject.Context.PeCoreContext, hmiObject.Device.CoreObject);
                }
            }

            return category;
        }

        /// <summary>
        /// Gets the physical length of an hmi tag
        /// </summary>
        /// <param name="tagHandle">hmi tag id</param>
        /// <param name="defaultRetVal">return value if tagId or rsn == null</param>
        /// <returns></returns>
        public static int GetMaxLengthOfTag(HmiObjectHandle tagHandle, int defaultRetVal)
        {
            // Returns the tag's master data type length, multiplied by ArrayCount for array tags.
            // Example: length 16 with ArrayCount 4 gives 64. An empty handle, a non-tag object or
            // an unknown length returns defaultRetVal.
            int retVal = defaultRetVal;
            IHmiTag tag = null;

            if (!HmiObjectHandle.IsNullOrEmpty(tagHandle))
            {
                tag = tagHandle.GetHmiBaseObject() as IHmiTag;
                if (tag != null)
                {
                    int? length = TagHelper.GetMasterDataTypeLength(tag);
                    if (length != null)
                    {
                        // now consider array count
                        int arrayCount = tag.ArrayCount;

                        retVal = (int)length;
                        if (arrayCount > 0)
                        {
                            retVal *= arrayCount;
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Checks, if the new bit number is valid and increments prev bit number
        /// </summary>
        /// <param name="prevBitNumber">prev bit number</param>
        /// <param name="newBitNumber">new bit number</param>
        /// <returns>success = true; maximum value = false</returns>
        public static bool CheckAndIncrementBitnumber(string tagPropertyName, HmiObjectHandle tagHandle, int prevBitNumber, out int newBitNumber)
        {
            // Computes the highest usable bit number for the tag and advances prevBitNumber by one
            // within that limit. It returns false with newBitNumber 0 once the limit is passed.
            bool retVal = true;
            int max = 0;
            if (tagPropertyName == "StatusTag")
            {
                // A status tag needs one bit for the occurrence and one for the acknowledgement,
                // so only half its length is usable. Example: length 16 gives max 7, and a
                // non-status tag of length 16 gives max 15.
                max = (GetMaxLengthOfTag(tagHandle, int.MaxValue) / 2) - 1; // we have a state, so we need bits for both, occurance and ack
            }
            else
            {
                max = GetMaxLengthOfTag(tagHandle, int.MaxValue) - 1;
            }

            // The previous number is clamped to max before incrementing, so the increment cannot
            // overflow even with the int.MaxValue default. Example: max 7 and prev 3 gives 4 and
            // true, while prev 7 gives 8, which exceeds 7 and returns 0 and false.
            int actualBitNumber = Math.Min(prevBitNumber, max);
            if ((++actualBitNumber) <= max)
            {
                newBitNumber = actualBitNumber;
            }
            else
            {
                newBitNumber = 0; // if 0 we need to check if the start tag changed, to prevent that we start at the beginning when reusing the start tag
                retVal = false;   // maximum value is reached !
            }

            return retVal;
        }

        /// <summary>
        /// Removes the name space part of the full name 
        /// </summary>
        public static string RemoveNameSpace(string fullName)
        {
            // Keeps the text after the last dot. "A.B.C" gives "C", "A." gives an empty string, a
            // name without a dot is returned unchanged and null stays null.
            string name = null;

            if (fullName != null)
            {
                int index = fullName.LastIndexOf('.');
                if (index != -1)
                {
                    name = fullName.Substring(index + 1);
                }
                else
                {
                    name = fullName;
                }
            }

            return name;
        }

        /// <summary>
        /// Index 0 maps to "InfoText" and any other index n to "AlarmText" followed by n, so 3
        /// gives "AlarmText3".
        /// </summary>
        public static string GetAlarmTextPropertyName(int index)
        {
            string propertyName = null;

            if (index == 0)
            {
                propertyName = "InfoText";
            }
            else
            {
                propertyName = "AlarmText" + Convert.ToString(index);
            }

            return propertyName;
        }

        /// <summary>
        /// Returns true when any controller alarm of the device is either one of the class's alarms
        /// or a relevant instance of one of its type alarms. Null or type-reference classes, a null
        /// device and classes without alarms give false.
        /// </summary>
        internal static bool IsCommonClassConnectedToRelevantControllerAlarm(IContext context, IHmiObject device, ICoreObject commonAlarmClass)
        {
            bool retVal = false;
            if (commonAlarmClass != null && !commonAlarmClass.IsTRef)
            {
                if (device != null)
                {
                    using (ICoreObjectCollection alarms = commonAlarmClass.GetLinkedObjects("Alarms", GetLinkedObjectsFlags.OnlyCoreObjects))
                    {
                        if (alarms != null && alarms.Count > 0)
                        {
                            // The cached controller alarm manager is cast to the concrete
                            // ControllerAlarmManager to query by device handle. Without it, the
                            // result stays false.
                            ControllerAlarmManager cam = GetControllerAlarmManager(context) as ControllerAlarmManager;
                            if (cam != null)
                            {
                                using (IHmiObjectCollection hmiAlarms = cam.GetHmiObjectCollection(device.Handle))
                                {
                                    ICoreObjectCollection instanceAlarms = hmiAlarms.CoreCollection;
                                    foreach (ICoreObject item in instanceAlarms)
                                    {
                                        foreach (ICoreObject alarm in alarms)
                                        {
                                            // For a type alarm, the relevant instances are those
                                            // without their own alarm class. For any other alarm,
                                            // the query returns null and the alarm itself is
                                            // compared. A using statement accepts null, so no
                                            // dispose is attempted then.
                                            using (ICoreObjectCollection relInstanceAlarms = GetRelevantInstanceAlarms(alarm))
                                            {
                                                if (relInstanceAlarms != null)
                                                {
                                                    foreach (ICoreObject relAlarm in relInstanceAlarms)
                                                    {
                                                        if (item == relAlarm)
                                                        {
                                                            retVal = true;
                                                            break;
                                                        }
                                                    }
                                                }
                                                else
                                                {
                                                    if (item == alarm)
                                                    {
                                                        retVal = true;
                                                        break;
                                                    }
                                                }
                                            }

                                            // The break above leaves only the innermost loop. The
                                            // checks here and after the class-alarm loop carry the
                                            // match out of all three nested loops.
                                            if (retVal)
                                            {
                                                break;
                                            }
                                        }

                                        if (retVal)
                                        {
                                            break;
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// For a type alarm, merges the devices of all its instances without duplicates and returns
        /// a list even when it is empty. For any other subtype, returns the devices of that single
        /// alarm, which may be null.
        /// </summary>
        public static List<IHmiObject> GetDevicesOfSimpleControllerAlarm(ICoreObject simpleControllerAlarm)
        {
            List<IHmiObject> retVal = null;
            if (simpleControllerAlarm != null && !simpleControllerAlarm.IsTRef)
            {
                ICoreAttributes coreAttributes = simpleControllerAlarm.GetAttributeSet(typeof(ICoreAttributes)) as ICoreAttributes;
                if (coreAttributes != null)
                {
                    if (coreAttributes.Subtype.Equals("TypeAlarm"))
                    {
                        ICoreObjectCollection instances = simpleControllerAlarm.GetLinkedObjects("InstanceAlarms", GetLinkedObjectsFlags.OnlyCoreObjects);
                        retVal = new List<IHmiObject>();
                        foreach (ICoreObject instance in instances)
                        {
                            IList<IHmiObject> devices = GetDevicesOfSimpleControllerAlarmInstance(instance);
                            if (devices != null)
                            {
                                foreach (IHmiObject device in devices)
                                {
                                    if (!retVal.Contains(device))
                                    {
                                        retVal.Add(device);
                                    }
                                }
                            }
                        }
                    }
                    else
                    {
                        retVal = GetDevicesOfSimpleControllerAlarmInstance(simpleControllerAlarm);
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// The internal display class comes from the instance itself, or failing that from its type
        /// alarm. The result is the device of each HMI object linked to that display class, listed
        /// once each. It returns null when no display class or no HMI objects exist.
        /// </summary>
        private static List<IHmiObject> GetDevicesOfSimpleControllerAlarmInstance(ICoreObject simpleControllerAlarmInstance)
        {
            List<IHmiObject> retVal = null;

            if (simpleControllerAlarmInstance != null && !simpleControllerAlarmInstance.IsTRef)
            {
                ICoreObject idc = simpleControllerAlarmInstance.GetLinkedObject("InternalDisplayClass", GetLinkedObjectsFlags.OnlyCoreObjects);
                if (idc == null)
                {
                    ICoreObject typeAlarm = simpleControllerAlarmInstance.GetLinkedObject("TypeAlarm", GetLinkedObjectsFlags.OnlyCoreObjects);
                    if (typeAlarm != null)
                    {
                        idc = typeAlarm.GetLinkedObject("InternalDisplayClass", GetLinkedObjectsFlags.OnlyCoreObjects);
                    }
                }

                if (idc != null)
                {
                    using (ICoreObjectCollection hmiAlarms = idc.GetLinkedObjects("HmiObjects", GetLinkedObjectsFlags.OnlyCoreObjects))
                    {
                        if (hmiAlarms.Count > 0)
                        {
                            retVal = new List<IHmiObject>();
                            foreach (ICoreObject hmiAlarm in hmiAlarms)
                            {
                                IHmiObject hmiObject = HmiObjectConstants.GetHmiBaseObjectFromCoreObject(hmiAlarm);
                                if (hmiObject != null && !retVal.Contains(hmiObject.Device))
                                {
                                    retVal.Add(hmiObject.Device);
                                }
                            }
                        }
                    }
                }
            }

            return retVal;
        }

        /// <summary>
        /// Only type alarms yield a collection. The query follows InstanceAlarms and keeps
        /// instances whose AlarmClass equals ObjectId.Null, rendered into the query text, which
        /// means instances without their own class. The caller must dispose the result.
        /// </summary>
        public static ICoreObjectCollection GetRelevantInstanceAlarms(ICoreObject simpleControllerAlarm)
        {
            ICoreObjectCollection retVal = null;
            if (simpleControllerAlarm != null && !simpleControllerAlarm.IsTRef)
            {
                ICoreAttributes coreAttributes = simpleControllerAlarm.GetAttributeSet(typeof(ICoreAttributes)) as ICoreAttributes;
                if (coreAttributes != null && coreAttributes.Subtype.Equals("TypeAlarm"))
                {
                    StringBuilder queryString = null;
                    queryString = new StringBuilder("SELECT instanceAlarms.OBJECTS FROM OBJECTS(DERIVED(");
                    queryString.Append("Siemens.Welrator.AlarmServices.ObjectFrame.Private.SimpleControllerAlarmData");
                    queryString.Append("))->InstanceAlarms instanceAlarms WHERE instanceAlarms.");
                    queryString.Append(typeof(Siemens.Welrator.AlarmServices.ObjectFrame.IAlarmData).FullName);
                    queryString.Append(".AlarmClass = ObjectId('");
                    queryString.Append(ObjectId.Null);
                    queryString.Append("')");

                    IQueryExpression queryExpr = simpleControllerAlarm.Context.CreateQuery(queryString.ToString());
                    retVal = simpleControllerAlarm.Context.GetCoreObjectCollection(queryExpr, new ICoreObject[] { simpleControllerAlarm }, CollectionFlag.None);
                }
            }

            return retVal;
        }

        /// <summary>
        /// Returns an empty string for an empty handle, for bitNumber int.MaxValue, or when the
        /// handle is not a tag. Otherwise TagHelper computes the bit offset text from the tag and
        /// bit number.
        /// </summary>
        public static string GetAbsolutePlcAddress(HmiObjectHandle tag, int bitNumber)
        {
            string bitOffsetAsString = string.Empty;
            if (!HmiObjectHandle.IsNullOrEmpty(tag) && bitNumber != int.MaxValue)
            {
                IHmiTag t = tag.GetHmiBaseObject() as IHmiTag;
                if (t != null)
                {
                    bitOffsetAsString = TagHelper.GetBitOffsetForTagAddress(t, bitNumber);
                }
            }

            return bitOffsetAsString;
        }

        /// <summary>
        /// True only for a device in migration whose runtime type maps to the SCADA runtime OS
        /// string in the device type service.
        /// </summary>
        public static bool IsScadaFamilyMemberInMigration(IHmiObject device)
        {
            bool isScadaMember = false;
            IHmiDevice hmiDevice = device as IHmiDevice;
            if ((hmiDevice != null) && (hmiDevice.DeviceInMigration))
            {
                IDeviceTypeService deviceTypeService = hmiDevice.Context.GetService(typeof(IDeviceTypeService)) as IDeviceTypeService;
                if ((deviceTypeService != null)
                    && (deviceTypeService.GetDeviceTypeInfoRuntimeOS(hmiDevice.RuntimeType) == RuntimeType_SCADA))
                {
                    isScadaMember = true;
                }
            }
            return isScadaMember;
        }
        #endregion

        /// <summary>
        /// Compared by exact string equality with the device type service's runtime OS value in
        /// IsScadaFamilyMemberInMigration.
        /// </summary>
        private const string RuntimeType_SCADA = "SCADA RT";
    }
}
