using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Xml;

using System.Globalization;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.HwConfiguration.Hmi.Model;

using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Alarm;

using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Localize;
using Siemens.Welrator.Hmi.Utah.Globalization;


namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// the manager for system events
    /// should be a high-ranked local manager
    /// should be the only one with the authority to edit system event lists
    /// </summary>
    [UtahManager]
    [UtahLocal]
    public class SystemEventManager : HmiOnlyAlarmManager, IRealListener
    {
        #region Constructor

        public SystemEventManager()
            : base(typeof(HmiSystemEvent))
        {
            
        }
        #endregion

        #region IHmiEntityManagerStructure Members

        
        /// <summary>
        /// data and device are ignored; every call returns a fresh HmiSystemEvent.
        /// </summary>
        protected override HmiObject CreateBusinessLogic(ICoreObject data, IHmiObject device)
        {
            return HmiSystemEvent.CreateHmiSystemEvent();
        }

        /// <summary>
        /// Imports system events, but only if they are not already imported.
        /// Takes into account which languages/cultures are selected in the project.
        /// </summary>
        public void ImportSystemEventsForSelectedProjectCultures(IHmiDevice device, UpdateProgressBoxDelegate updateProgressBoxDelegate, object progressBox)
        {
            ImportSystemEventsForCultures(Helper.GetGlobalizationService(Context).LanguageDlc.ProjectLanguages, 
                device, updateProgressBoxDelegate, progressBox);
        }

        /// <summary>
        /// Synchornizes system events. System events that are not already 
        /// imported are imported; system events that already exist are overwritten only if they
        /// are not user-modified.
        /// </summary>
        public void SynchronizeSystemEventsForSelectedProjectCultures(IHmiDevice device, UpdateProgressBoxDelegate updateProgressBoxDelegate, object progressBox)
        {
            SynchronizeSystemEventsForCultures(Helper.GetGlobalizationService(Context).LanguageDlc.ProjectLanguages, 
                device, updateProgressBoxDelegate, progressBox);
        }

        /// <summary>
        /// Imports system events for the given cultures, but only the ones that are not already imported.
        /// </summary>
        /// <param name="cultures">cultures for which system events will be imported</param>
        /// <param name="device">device for which system events will be imported</param>
        public void ImportSystemEventsForCultures(IList<CultureInfo> cultures, IHmiDevice device, UpdateProgressBoxDelegate updateProgressBoxDelegate, object progressBox)
        {


            MultiLanguageString cmdString = new MultiLanguageString("Undo_ImportSystemEvent", this.GetType());

            // The whole import runs as one transaction, labelled with the "Undo_ImportSystemEvent"
            // text.
            Context.ExecuteInTransaction(cmdString, delegate()
            {
                // false: only cultures that have no texts on the device yet are processed.
                GetSystemEventsForCultures(cultures, device, false, updateProgressBoxDelegate, progressBox);
                return new CommandResult(CommandReturnCodes.Success);
            });
        }

        /// <summary>
        /// SynchronizeSystemEventsForCultures imports the system events file for the given culture, but
        /// doesn't overwrite system events that are user-modified.
        /// </summary>
        /// <param name="cultures">cultures for which system events will be synchronized</param>
        /// <param name="device">device for which system events will be synchronized</param>
        public void SynchronizeSystemEventsForCultures(IList<CultureInfo> cultures, IHmiDevice device, UpdateProgressBoxDelegate updateProgressBoxDelegate, object progressBox)
        {
    
            MultiLanguageString cmdString = new MultiLanguageString("Undo_SynchronizeSystemEvent", this.GetType());

            Context.ExecuteInTransaction(cmdString, delegate()
            {
                // true: every given culture is processed. Texts are overwritten, except on
                // user-modified events for cultures already present.
                GetSystemEventsForCultures(cultures, device, true, updateProgressBoxDelegate, progressBox);
                return new CommandResult(CommandReturnCodes.Success);
            });
        }

        /// <summary>
        /// Queries whether any system events were imported for specific device.
        /// </summary>
        /// <param name="device">device for which the query is made</param>
        /// <returns>true if any system events are imported, false otherwise</returns>
        public bool QueryImportStateForDevice(IHmiObject device)
        {
            if (device == null)
                throw new ArgumentNullException("device");

            // Get all the HmiSystemEvents that are owned by the given HMI device
            MemberSelector selector = new MemberSelector();
            // This is the same selector as in GetSystemEventsForCultures and
            // QueryImportStateForCulture (events of the device's target); keep the three in step.
            selector.AddFilter(new ExcludeFilter(true, false, true));
            selector.AddFilter(new TargetFilter(device.Target));

            return GetObjectCount(selector) > 0;
        }

        /// <summary>
        /// Queries the synchronization of the system event data for a given device
        /// against current system event files.
        /// </summary>
        /// <param name="device">device for which the system events status is queried</param>
        /// <returns>true system event data for the given device is synchronized,
        /// false otherwise</returns>
        public bool QuerySynchronizedStateForDevice(IHmiDevice device)
        {
            // Only the CreationTime of the "de" file is compared with the time stored on the
            // device. When neither is present, both sides are DateTime.MinValue and the result is
            // true.
            return GetCreationTimeOfSystemEventsFromFiles(device) == GetCreationTimeOfSystemEventsFromDevice(device);
        }

        /// <summary>
        /// Checks is any new project languages are selected, and which language are they.
        /// </summary>
        public bool NewProjectCulturesSelected(IHmiDevice device, out IList<CultureInfo> newProjectCultures)
        {
            // The out list is always non-null, and it is empty when nothing is new.
            newProjectCultures = new List<CultureInfo>();
            bool newCulturesSelected = false;

            IList<CultureInfo> projectCultures = Helper.GetGlobalizationService(Context).LanguageDlc.ProjectLanguages;

            foreach (CultureInfo culture in projectCultures)
            {
                // QueryImportStateForCulture is true when texts for the culture already exist, so
                // only cultures without them are collected.
                if (!QueryImportStateForCulture(culture, device))
                {
                    newProjectCultures.Add(culture);
                    newCulturesSelected = true;
                }
            }

            return newCulturesSelected;
        }

        /// <summary>
        /// Deletes all system events for the given device.
        /// </summary>
        /// <param name="device">device for which system events will be deleted</param>
        public void DeleteAllSystemEventsForDevice(ICoreObject device)
        {
            if(device == null)
                throw new ArgumentNullException("device");

            // Creates linked objects collection "device -> HmiSystemEvents"
            using (ICoreObjectCollection collection = device.GetLinkedObjects(HmiDeviceData.ChildRelationToHmiSystemEventData,
                GetLinkedObjectsFlags.LinkeeAttribute | GetLinkedObjectsFlags.LinkeeRole | GetLinkedObjectsFlags.LinkType))
            {
                // Deletes every object linked to the device through
                // ChildRelationToHmiSystemEventData.
                foreach (ICoreObject coreObject in collection)
                {
                    // Deletes HmiSystemEvents
                    coreObject.Delete();
                }
            }
        }

        /// <summary>
        /// Queries whether the given language is selected as one of the
        /// project languages.
        /// </summary>
        /// <param name="languageToCheck">language to check</param>
        /// <returns>true if the language is found in the project languages collection, false otherwise</returns>
        public bool ProjectLanguageSelected(CultureInfo languageToCheck)
        {
            if (languageToCheck == null)
                throw new ArgumentNullException("languageToCheck");
            
            bool found = false;
            IList<CultureInfo> projectLanguages = Helper.GetGlobalizationService(Context).LanguageDlc.ProjectLanguages;
            if (projectLanguages != null)
            {
                // Matching is by LCID and stops at the first hit. Null project languages give
                // false.
                for (int idx = 0; !found && idx < projectLanguages.Count; idx++)
                {
                    if (projectLanguages[idx].LCID == languageToCheck.LCID)
                        found = true;
                }
            }
            return found;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Gets system events for given cultures.
        /// By default, system events that are already imported are not overwritten.
        /// </summary>
        /// <param name="cultures">cultures for which system events will be imported</param>
        /// <param name="device">device for which system events will be imported</param>
        /// <param name="synchronizingmode">whether to update already imported system events or not</param>
        private void GetSystemEventsForCultures(IList<CultureInfo> cultures, IHmiDevice device, bool synchronizingmode, 
            UpdateProgressBoxDelegate updateProgressBoxDelegate, object progressBox)
        {
            if (cultures == null)
                throw new ArgumentNullException("cultures");

            if (device == null)
                throw new ArgumentNullException("device");

            // The device's creation time is set before any event is read, inside the caller's
            // transaction. Without a "de" file it becomes the MinValue time.
            SetCreationTimeOfSystemEventsIntoDevice(device, GetCreationTimeOfSystemEventsFromFiles(device));

            // Create a dictionary with existing system events for the given device
            IHmiObjectManagerDataAccess hmiObjectManagerDataAccess = (IHmiObjectManagerDataAccess)this;
            MemberSelector selector = new MemberSelector();
            selector.AddFilter(new ExcludeFilter(true, false, true));
            selector.AddFilter(new TargetFilter(((IHmiObject)device).Target));

            // Existing events are indexed by Id, so two existing events with the same Id make Add
            // throw.
            using (IHmiObjectCollection existingSystemEvents = hmiObjectManagerDataAccess.GetHmiObjectCollection(selector, true))
            {
                m_SystemEventDictionary = new Dictionary<int, HmiSystemEvent>();
                foreach (IHmiObject hmiObject in existingSystemEvents)
                {
                    HmiSystemEvent systemEvent = (HmiSystemEvent)hmiObject.BaseHmiObject;
                    m_SystemEventDictionary.Add(systemEvent.Id, systemEvent);
                }
            }

            string caption1 = StringLocalizer.GetString(this.GetType(), "SystemEventEditorProgressBoxText1Id");
            string caption2 = StringLocalizer.GetString(this.GetType(), "SystemEventEditorProgressBoxText2Id");
            string caption3 = StringLocalizer.GetString(this.GetType(), "SystemEventEditorProgressBoxText3Id");

            // All files for all given cultures are read once in both modes; the mode only decides
            // which cultures are written below.
            IDictionary<int, IDictionary<string, object>> allEvents = SystemEventImporter.ImportAll(cultures, GetDeviceFamilyFromDevice(device));

            // Reset to false only at the end of this method.
            m_InProcessingState = true;      // For better performance. No need to itterate trough cultures later.

            // The text manager is looked up once and used for every text created below.
            ITextManager textManager = ManagerHost[TypeResolver.TextObject] as ITextManager;

            // Only import new languages:
            foreach (CultureInfo currentCulture in cultures)
            {
                // newCulture is true when texts for this culture already exist on the device.
                bool newCulture = QueryImportStateForCulture(currentCulture, device);

                // Synchronizing processes every culture; importing processes only cultures that
                // have no texts yet.
                if ( synchronizingmode || (!synchronizingmode && !newCulture))
                {
                    int count = 0;

                    foreach (KeyValuePair<int, IDictionary<string, object>> kvpSystemEvent in allEvents)
                    {
                        int eventId = kvpSystemEvent.Key;
                        IDictionary<string, object> eventAttributes = kvpSystemEvent.Value;
                        // count is the 1-based position within the current culture and restarts
                        // for each culture. The progress text reads e.g. "<caption1> de-DE,
                        // <caption2> 42, <caption3> 3".
                        count++;

                        if (updateProgressBoxDelegate != null)
                        {
                            StringBuilder sb = new StringBuilder();
                            sb.Append(caption1);
                            sb.Append(" ");
                            sb.Append(currentCulture.Name);
                            sb.Append(", ");
                            sb.Append(caption2);
                            sb.Append(" ");
                            sb.Append(eventId.ToString(NumberFormatInfo.CurrentInfo));
                            sb.Append(", ");
                            sb.Append(caption3);
                            sb.Append(" ");
                            sb.Append(count.ToString(NumberFormatInfo.CurrentInfo));
                            updateProgressBoxDelegate.Invoke(progressBox, sb.ToString());
                        }

                        HmiSystemEvent systemEvent = null;

                        // if system event is already imported or user-modified, just update it
                        if (!m_SystemEventDictionary.TryGetValue(eventId, out systemEvent))
                        {
                            // if system event doesn't exist yet
                            CreateHmiObjectParameterObject parameters = new CreateHmiObjectParameterObject();
                            // For example, id 42 gives the name "SystemEvent_42".
                            parameters.Name = "SystemEvent_" + eventId.ToString();
                            parameters.ReturnBase = true;
                            systemEvent = (HmiSystemEvent)CreateHmiObject(device.Handle, parameters);
                            // Registered here so the next culture updates this event instead of
                            // creating a second one.
                            m_SystemEventDictionary.Add(eventId, systemEvent);
                        }

                        if (systemEvent != null)
                        {
                            // Only a newly created event needs its Id set; indexed events already
                            // match their key.
                            if(systemEvent.Id != eventId)
                                systemEvent.Id = eventId;
                            
                            // Set properties:
                            foreach (KeyValuePair<string, object> kvpAttribute in eventAttributes)
                            {
                                string attributeName = kvpAttribute.Key;

                                // ***************** COMMENT/ALARM TEXT ATTRIBUTES:
                                if (kvpAttribute.Value is IDictionary<string, string>)
                                {
                                    // Texts are written unless the event is user-modified and the
                                    // culture already exists. A user-modified event still gains
                                    // texts for cultures it lacks.
                                    if (!systemEvent.UserModified || (systemEvent.UserModified && !newCulture))
                                    {
                                        // Get the attribute reference (text value):
                                        IDictionary<string, string> textAttribute = (IDictionary<string, string>)kvpAttribute.Value;

                                        if (textAttribute != null)
                                        {
                                            IPropertyAccess propertyAccess = systemEvent;
                                            PropertyResults propertyResult = PropertyResults.Undefined;
                                            HmiObjectHandle textHandle = (HmiObjectHandle)propertyAccess.GetProperty(attributeName, out propertyResult);
                                            ICoreText coreText = null;

                                            // On first use, the text object is created with an
                                            // empty text and "HMISystemEventTC", then linked to
                                            // the event under the attribute name.
                                            if (textHandle.IsEmpty)
                                            {
                                                textHandle = ((HmiObject)textManager.CreateHmiText(systemEvent.Handle,
                                                        attributeName, String.Empty, "HMISystemEventTC")).Handle;
                                                propertyAccess.SetProperty(attributeName, textHandle);
                                            }

                                            coreText = (ICoreText)textHandle.CoreObject;

                                            // Takes the text for the current culture:
                                            if (coreText != null)
                                            {
                                                string attrSourceText = null;
                                                // A culture missing from the file leaves the stored
                                                // text unchanged.
                                                if (textAttribute.TryGetValue(currentCulture.Name, out attrSourceText))
                                                {
                                                    coreText[currentCulture] = attrSourceText;
                                                }
                                            }
                                        }
                                    }

                                }
                                // ********************** NON-TEXT ATTRIBUTES:
                                else if (kvpAttribute.Value is string)
                                {
                                    // Of the plain attributes, only EventType is used, and it is
                                    // written even on user-modified events. Any value other than
                                    // exactly "Normal" (ordinal, case-sensitive) makes the event
                                    // non-normal.
                                    if (attributeName.Equals("EventType"))
                                    {
                                        string eventType = (string)kvpAttribute.Value;
                                        if (eventType.Equals("Normal"))
                                            systemEvent.IsNormalEvent = true;
                                        else
                                            systemEvent.IsNormalEvent = false;
                                    }
                                }
                            }
                        }
                    }
                }
            }

            // Cleared here so this state does not outlive the call.
            m_InProcessingState = false;
            m_SystemEventDictionary = null;

        }


        /// <summary>
        /// Queries whether the events for the given culture are imported for a specific device.
        /// </summary>
        /// <param name="culture">culture to check</param>
        /// <param name="device">device for which the query is made</param>
        /// <returns>true if the events for the given culture are imported, false otherwise</returns>
        private bool QueryImportStateForCulture(CultureInfo culture, IHmiDevice device)
        {
            if (culture == null)
                throw new ArgumentNullException("culture");

            if (device == null)
                throw new ArgumentNullException("device");

            bool systemEventsForCulturePresent = false;
            
            // Get all the HmiSystemEvents that are owned by the given HMI device
            MemberSelector selector = new MemberSelector();
            selector.AddFilter(new ExcludeFilter(true, false, true));
            selector.AddFilter(new TargetFilter(((IHmiObject)device).Target));

            using (IHmiObjectCollection collection = GetHmiObjectCollection(selector, true))
            {
                if (collection != null 
                    && collection.Count > 0)
                {
                    // We only need to check the first system event in the collection
                    // (since all other system events should have exactly the same culture states).

                    HmiSystemEvent hmiSystemEvent = (HmiSystemEvent)collection[0];

                    // If the first event has no AlarmText, every culture counts as not imported.
                    // Cultures are matched by LCID.
                    if (!HmiObjectHandle.IsNullOrEmpty(hmiSystemEvent.AlarmText))
                    {
                        // Go trough all the cultures in all texts of the first HmiSystemEvent 
                        // to check whether the culture is found
                        for (int cultureIndex = 0; !systemEventsForCulturePresent && cultureIndex < hmiSystemEvent.AlarmText_Internal.AllCultures.Length; cultureIndex++)
                        {
                            if ((culture.LCID == hmiSystemEvent.AlarmText_Internal.AllCultures[cultureIndex].LCID))
                            {
                                systemEventsForCulturePresent = true;
                            }
                        }
                    }
                }
            }

            return systemEventsForCulturePresent;
        }

        /// <summary>
        /// Get date and time for latest modification of the system event files.
        /// If no system events files are found, date 0 is returned.
        /// </summary>
        private DateTime GetCreationTimeOfSystemEventsFromFiles(IHmiDevice device)
        {
            // MinValue is the result when the folder or file is missing, or when the time does not
            // parse.
            DateTime creationTime = DateTime.MinValue;

            // Checks the default german system events file ("XML_de.xml")
            DirectoryInfo systemEventFolder = SystemEventImporter.GetSystemEventFolder(GetDeviceFamilyFromDevice(device));
            if (systemEventFolder != null && systemEventFolder.Exists)
            {
                // Builds e.g. "Panel.de.xml". Only the German file's time is used, whichever
                // cultures are imported.
                StringBuilder sb = new StringBuilder(systemEventFolder.Name);
                sb.Append(".");
                sb.Append("de");
                sb.Append(".xml");

                FileInfo deFile = new FileInfo(Path.Combine(systemEventFolder.FullName, sb.ToString()));
                
                if(deFile.Exists)
                {
                    using (XmlReader reader = new XmlTextReader(deFile.OpenRead()) { XmlResolver = null })
                    {
                        // Only the root's CreationTime is read, not the whole file. If the
                        // attribute is missing, reader.Value is empty and parsing leaves MinValue.
                        reader.ReadToFollowing("SystemEvents");
                        reader.MoveToAttribute("CreationTime");
                        DateTime.TryParseExact(reader.Value, "yyyy.MM.dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None, out creationTime);
                    }
                }
            }
            return creationTime;
        }

        /// <summary>
        /// Get the date and time for system events import from the HmiDevice object.
        /// </summary>
        private DateTime GetCreationTimeOfSystemEventsFromDevice(IHmiDevice device)
        {
            DateTime creationTime = DateTime.MinValue;
            string time = device.SystemEventCreationTime;
            
            // An empty, null or unparsable stored time gives MinValue.
            if (time != String.Empty)
            {
                DateTime.TryParseExact(time, "yyyy.MM.dd HH:mm:ss", DateTimeFormatInfo.InvariantInfo, DateTimeStyles.None, out creationTime);
            }
            return creationTime;
        }

        /// <summary>
        /// Store date and time for system events import to the HmiDevice object.
        /// </summary>
        private void SetCreationTimeOfSystemEventsIntoDevice(IHmiDevice device, DateTime creationTime)
        {
            // This must keep the format that both creation-time readers parse, or
            // QuerySynchronizedStateForDevice stops seeing equal times.
            device.SystemEventCreationTime = creationTime.ToString("yyyy.MM.dd HH:mm:ss");
        }


        /// <summary>
        /// Gets the device family for the device input.
        /// </summary>
        /// <returns>HMI device family</returns>
        private HmiDeviceFamily GetDeviceFamilyFromDevice(IHmiDevice device)
        {
            if (device == null)
                throw new ArgumentNullException("device");

            // Every runtime other than HTP reads the Panel files.
            HmiDeviceFamily deviceFamily = HmiDeviceFamily.Panel;

            // Only HTP panels have identifier 0 as runtimeid
            if (device.Runtime == HmiApplicationRtId.HTP)
                deviceFamily = HmiDeviceFamily.HTP;

            return deviceFamily;
        }
        #endregion

        #region IRealListener Members

        /// <summary>
        /// Only "ProjectCultureAdded" with CultureEventArgs is handled; everything else is ignored.
        /// </summary>
        void IRealListener.HandleEvent(string eventId, object sender, EventArgs args)
        {
            // Listen if new language is added in the project:
            if (eventId.Equals("ProjectCultureAdded"))
            {
                CultureEventArgs cultureArgs = args as CultureEventArgs;
                if (cultureArgs != null)
                {
                    List<IHmiObject> devices = Helper.GetHmiDevicesFromProject(Context.PeCoreContext.EnvironmentRootObject);

                    if (devices != null && devices.Count > 0)
                    {
                        // Check all devices in the project:
                        foreach (IHmiObject device in devices)
                        {
                            // Devices with no events yet are skipped, so adding a language never
                            // starts a first import.
                            if (QueryImportStateForDevice(device))
                            {
                                // If system events are imported, check the new cultures in args, if the events are not already imported:
                                List<CultureInfo> cultures = new List<CultureInfo>();
                                foreach (CultureInfo culture in cultureArgs.Cultures)
                                {
                                    if (!QueryImportStateForCulture(culture, (IHmiDevice)device))
                                        cultures.Add(culture);
                                }
                                if (cultures.Count > 0)
                                {
                                    // Runs without a progress box, as a separate transaction for
                                    // each device.
                                    ImportSystemEventsForCultures(cultures, (IHmiDevice)device, null, null);
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion

        #region Public Properties
        // Describes whether any items are being processed
        // for better performance, no need to itterate trough cultures later
        private bool m_InProcessingState = false;
        public bool InProcessingState
        {
            // True only from reading the files to the end of GetSystemEventsForCultures.
            get { return m_InProcessingState; }
        }   
        #endregion

        #region Private Fields
        /// <summary>
        /// Non-null only while GetSystemEventsForCultures runs; it maps each event id to its event.
        /// </summary>
        private IDictionary<int, HmiSystemEvent> m_SystemEventDictionary;
        #endregion
    }
}
