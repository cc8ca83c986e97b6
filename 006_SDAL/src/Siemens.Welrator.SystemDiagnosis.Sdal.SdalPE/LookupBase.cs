#region using

using System;
using System.Collections.Generic;

using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.SystemDiagnosis.Sdal.Interface;
using Siemens.Welrator.SystemDiagnosis.Model;
using Siemens.Welrator.SystemDiagnosis.Basics;

using CoreAttributes = Siemens.Automation.ObjectFrame.ICoreAttributes;

#endregion  

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    /// <summary>
    /// The LookupBase class is used to lookup simple structures, containing HostId and DnnId, 
    /// from object instances - offline, as well as online - and vice versa. 
    /// Additionally this class establishes DnnIdTables which are used by the controller information service.
    /// </summary>
    /// <remarks>
    /// This class is base for implementations which are inherited by the <see cref="LookupUAB"/> or by the <see cref="LookupHWCN"/> class.
    /// Customer should not wrap or derive instances of this class themselves.
    /// </remarks>
    public abstract class LookupBase : IObjectLookup
    {
        #region Constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="LookupBase"/> with the specified 
        /// <see cref="IServiceProvider"/>, which can be used to request more specialized services needed.
        /// </summary>
        /// <param name="serviceProvider">The <see cref="IServiceProvider"/> to be used to request more specialized services.</param>
        public LookupBase(IServiceProvider serviceProvider)
        {
            // The provider is needed later for the core context and the connection facade, so it
            // is checked up front.
            if (serviceProvider == null)
                throw new ArgumentNullException("serviceProvider");

            m_ServiceProvider = serviceProvider;
            // GetService may return null. In that case GetDnnIdTable(ICoreObject) cannot fetch
            // uncached tables.
            m_HostDescriptionProvider = (IHostDescriptionProvider)serviceProvider.GetService(typeof(IHostDescriptionProvider));
        }

        /// <summary>
        /// Gets the CoreContext.
        /// </summary>
        protected ICoreContext CoreContext
        {
            // Resolved from the service provider on every access rather than stored.
            get { return (ICoreContext)m_ServiceProvider.GetService(typeof(ICoreContext)); }
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Determines the <see cref="UInt16"/> <paramref name="dnnId"/> and the <see cref="String"/> <paramref name="hostId"/>
        /// from the specified offline <see cref="ICoreObject"/>. 
        /// Only <see cref="ICoreObject"/> instances as returned by the <see cref="IConfigAccess"/> are supported.
        /// </summary>
        /// <param name="offlineObject">The <see cref="ICoreObject"/> representing this Dnn.</param>
        /// <param name="hostId">The <see cref="String"/> representation of the <see cref="ObjectId"/> reflecting the host-id on which the device has been configured.</param>
        /// <param name="dnnId">The <see cref="UInt16"/> representation of the <c>DnnId="HostObjectId.VendorId"</c> reflecting the host- and device-specific id for one device-specific instance set.</param>
        public void GetIdsFromOfflineObject(ICoreObject offlineObject, out string hostId, out ushort dnnId)
        {
            QuickLookupRecord @record;
            // Dictionary.TryGetValue throws ArgumentNullException for a null key, so a null object
            // is rejected here. A miss builds a record, which is cached only if it is valid and
            // not a connection.
            m_OfflineObjectToRecordTable.TryGetValue(offlineObject, out @record);
            if (@record == null)
            {
              @record = GetRecordFromOfflineObject(offlineObject);
              AddToTables(@record);
            }
            hostId = @record.HostId;
            dnnId = @record.DnnId;
        }

        /// <summary>
        /// Determines the <see cref="UInt16"/> <paramref name="dnnId"/> and the <see cref="String"/> <paramref name="hostId"/>
        /// from the specified online <see cref="ICoreObject"/>. 
        /// Only <see cref="ICoreObject"/> instances as returned by the <see cref="IOnlineAccess"/> are supported.
        /// </summary>
        /// <param name="onlineObject">The <see cref="ICoreObject"/> representing this Dnn.</param>
        /// <param name="hostId">The <see cref="String"/> representation of the <see cref="ObjectId"/> reflecting the host-id on which the device has been configured.</param>
        /// <param name="dnnId">The <see cref="UInt16"/> representation of the <c>DnnId="HostObjectId.VendorId"</c> reflecting the host- and device-specific id for one device-specific instance set.</param>
        public void GetIdsFromOnlineObject(ICoreObject onlineObject, out string hostId, out ushort dnnId)
        {
            QuickLookupRecord @record;
            // Same rule as the offline lookup. A null online object throws here.
            m_OnlineObjectToRecordTable.TryGetValue(onlineObject, out @record);
            if (@record == null)
            {
                @record = GetRecordFromOnlineObject(onlineObject);
               AddToTables(@record);
            }
            hostId = @record.HostId;
            dnnId = @record.DnnId;
        }

        /// <summary>
        /// Returns a <see cref="ICoreObject"/> representing the offline <see cref="IConfigObject"/> corresponding to one specified online <see cref="ICoreObject"/>. 
        /// Only <see cref="ICoreObject"/> instances as returned by the <see cref="IOnlineAccess"/> are supported.
        /// </summary>
        /// <param name="onlineObject">The online <see cref="ICoreObject"/> representing a device-specific instance set.</param>
        /// <returns>
        /// Returns the <see cref="ICoreObject"/> instance representing the corresponding offline <see cref="IConfigObject"/> instance. If the lookup fails, null is returned.
        /// </returns>
        public ICoreObject GetOfflineObject(ICoreObject onlineObject)
        {
            QuickLookupRecord @record;
            m_OnlineObjectToRecordTable.TryGetValue(onlineObject, out @record);
            if (@record == null)
            {
               @record = GetRecordFromOnlineObject(onlineObject);
               AddToTables(@record);
            }
            return record.OfflineObject;
        }

        /// <summary>
        /// Returns a <see cref="ICoreObject"/> representing the offline <see cref="IConfigObject"/> corresponding to the host- and vendor-specific ids id. 
        /// Only <see cref="ICoreObject"/> instances as returned by the <i>IOnlineAccess</i> are supported.
        /// </summary>
        /// <param name="hostId">The <i>String</i> representation of the <i>ObjectId</i> reflecting the host-id.</param>
        /// <param name="dnnId">The <i>UInt16</i> representation of the <c>DnnId="HostObjectId.VendorId"</c> reflecting the host- and device-specific id. See <i>VendorId</i> property of <i>DNNId</i> class.</param>
        /// <returns>
        /// Returns the <see cref="ICoreObject"/> instance representing the corresponding offline <see cref="IConfigObject"/> instance. If the lookup fails, null is returned.
        /// </returns>
        public ICoreObject GetOfflineObject(string hostId, ushort dnnId)
        {
            // This overload neither reads nor fills the caches, so every call goes to the derived
            // class.
            QuickLookupRecord @record = GetRecordFromIds(hostId, dnnId);
            return @record.OfflineObject;
        }

        /// <summary>
        /// Returns a <see cref="ICoreObject"/> representing the online <see cref="IConfigObject"/> corresponding to one specified offline <see cref="ICoreObject"/>. 
        /// Only <see cref="ICoreObject"/> instances as returned by the <see cref="IConfigAccess"/> are supported.
        /// </summary>
        /// <param name="offlineObject">The offline <see cref="ICoreObject"/> representing a device-specific instance set.</param>
        /// <returns>
        /// Returns the <see cref="ICoreObject"/> instance representing the corresponding online <see cref="IOnlineObject"/> instance. If the lookup fails, null is returned.
        /// </returns>
        public ICoreObject GetOnlineObject(ICoreObject offlineObject)
        {
            QuickLookupRecord @record;
            m_OfflineObjectToRecordTable.TryGetValue(offlineObject, out @record);
            if (@record == null)
            {
                    @record = GetRecordFromOfflineObject(offlineObject);
                    AddToTables(@record);
            }

            return @record.OnlineObject;
        }

        /// <summary>
        /// Returns a <see cref="ICoreObject"/> representing the online object corresponding to the host- and vendor-specific ids id. 
        /// Only <see cref="ICoreObject"/> instances as returned by the <see cref="IConfigAccess"/> are supported.
        /// </summary>
        /// <param name="hostId">The <see cref="String"/> representation of the <see cref="ObjectId"/> reflecting the host-id.</param>
        /// <param name="dnnId">The <see cref="UInt16"/> representation of the <c>DnnId="HostObjectId.VendorId"</c> reflecting the host- and device-specific id.</param>
        /// <returns>
        /// Returns the <see cref="ICoreObject"/> instance representing the corresponding online object instance. If the lookup fails, null is returned.
        /// </returns>
        public ICoreObject GetOnlineObject(string hostId, ushort dnnId)
        {
            QuickLookupRecord @record = GetRecordFromIds(hostId, dnnId);
            return @record.OnlineObject;
        }
       
        /// <summary>
        /// Invalidates all internal lookup caches regarding to a specific host id.
        /// </summary>
        /// <param name="hostId">The <see cref="String"/> representation of the <i>ObjectId</i> reflecting the host-id.</param>
        public void Invalidate(string hostId)
        {
            // A null host id is ignored. Records with an empty or null host id are never cached,
            // so there is nothing to remove for them.
            if (hostId != null)
            {
                // This removes a DnnIdTable only if it was cached under exactly this string.
                // GetDnnIdTable builds its keys from the carrier's Id.ToString().
                m_HostIdToDnnIdTable.Remove(hostId);
                Invalidate(m_OfflineObjectToRecordTable, hostId);
                Invalidate(m_OnlineObjectToRecordTable, hostId);
                Invalidate(m_IdsToRecordTable, hostId);
            }
        }

        /// <summary>
        /// Invalidates all internal lookup caches regarding to all host ids.
        /// </summary>
        /// <remarks>
        /// <b>
        /// The LookupBase class doesn't ensure that the cache is empty in case GoOffline 
        /// is called instead of GoOffline while there are still clients registered. 
        /// This may lead into inconsistent/outdated data.
        /// </b>
        /// </remarks>
        public void Invalidate()
        {
            // Clears every cache, including the DnnIdTables, so the next lookup of any object
            // resolves it again.
            m_HostIdToDnnIdTable.Clear();
            m_OnlineObjectToRecordTable.Clear();
            m_OfflineObjectToRecordTable.Clear();
            m_IdsToRecordTable.Clear();
        }
        #endregion

        #region Other
               
       /// <summary>
       /// Returns the online device object for a given hardware object part (module,submodule) if found, otherwise <b>null</b> is returned.
       /// </summary>
       ///  <remarks>
       /// This helper method is helpful for services which are callable via a drag on a submodule or module to first ask for the "chassis".
       /// </remarks>
       /// <param name="onlineObject">The to be examined online object.</param>
       /// <returns>The online device object if the lookup succeeds.</returns>
       public ICoreObject GetOnlineTarget(ICoreObject onlineObject)
       {
           ICoreObject onlineTarget = null;

           if (onlineObject != null)
           {
               CoreAttributes coreAttribute = (CoreAttributes)onlineObject.GetAttributeSet(typeof(CoreAttributes));
               bool isAdHocPrgConnection = false;
               bool isConnection = false;
               if (coreAttribute != null && !string.IsNullOrEmpty(coreAttribute.Subtype))
               {
                   // Contains is ordinal and case-sensitive. ".AdHocPrgConnections" has no "."
                   // directly before "Connection", so an ad-hoc subtype does not also set
                   // isConnection.
                   isAdHocPrgConnection = coreAttribute.Subtype.Contains(".AdHocPrgConnections");
                   isConnection = coreAttribute.Subtype.Contains(".Connection");
               }

               if (isAdHocPrgConnection || isConnection)
               {
                   // An ad-hoc connection's target is its direct parent. A connection's target is
                   // two levels up, and it stays null if either parent is missing.
                   onlineTarget = onlineObject.GetParent();

                   if (isConnection)
                   {
                       if (onlineTarget != null)
                           onlineTarget = onlineTarget.GetParent();
                   }
               }
               else
               {
                   string hostId;
                   ushort dnnId;
                   // Other objects are resolved through their ids. If the record is invalid,
                   // hostId can be null, and GetHostDefiningObject then returns null.
                   this.GetIdsFromOnlineObject(onlineObject, out hostId, out dnnId);
                   onlineTarget = this.GetHostDefiningObject(hostId);
               }
           }

           return onlineTarget;
       }
       
       /// <summary>
       /// Returns the online object to the host object with the specified technological id
       /// </summary>       
       /// <param name="hostId">The technological id of the host</param>
       /// <returns>The online object of a host</returns>
       public ICoreObject GetHostDefiningObject(string hostId)
       {
           ICoreObject objectHost = null;

           ObjectId objectId = new ObjectId();
           
           if (!string.IsNullOrEmpty( hostId))
           {  
               // A host id that does not parse as an ObjectId yields null, not an exception.
               if (ObjectId.TryParse( hostId, out objectId))
               {
                   ICoreObject onlineHost = CoreContext.LookupInstance( objectId);
                   if (onlineHost != null)
                   {
                       // The instance found for the parsed id is passed to GetOnlineObject as an
                       // offline object. That call also caches the pair when the record is valid.
                       objectHost = this.GetOnlineObject(onlineHost);
                   }
               }
           }

           return objectHost;
       }        
       #endregion

       #region Implementation

       /// <summary>
       /// Adds a record to the online, offline and id caches together, so the three tables stay in
       /// step. Invalid and connection records are skipped.
       /// </summary>
       private void AddToTables(QuickLookupRecord record)
       {
         // Add to caches
         if (!record.IsValid) //do NOT add invalid records.
           return;

         // Workaround HookupServices to prohibit having .AdHocPrgConnections wrongly added.
         // Because the .AdHocPrgConnections object is the same as the Device object in terms technological id.
         // But it should be treated as invalid 
         CoreAttributes coreAttribute = (CoreAttributes)record.OnlineObject.GetAttributeSet(typeof(CoreAttributes));
         bool isAdHocPrgConnection = false;
         bool isConnection = false;
         if (coreAttribute != null && !string.IsNullOrEmpty(coreAttribute.Subtype))
         {
             isAdHocPrgConnection = coreAttribute.Subtype.Contains(".AdHocPrgConnections");
             isConnection = coreAttribute.Subtype.Contains(".Connection");
         }

         // Connection and ad-hoc connection records are never cached, so every lookup for them
         // rebuilds the record through GetRecordFromOnlineObject.
         if (isAdHocPrgConnection || isConnection)
             return;
        
         // Key format example: hostId "A1" and dnnId 7 give "A1|7". Records reaching this point
         // passed IsValid, so hostId is non-empty and the key always has the "|" form.
         string key = CreateKeyForIds(record.HostId, record.DnnId);
         var isContained = m_IdsToRecordTable.ContainsKey(key);
         // Finding the same ids again means a record from an earlier session was never
         // invalidated. This check runs before the three Add calls, so the stale state is reported
         // as SdalException rather than as an ArgumentException from Dictionary.Add.
         if (isContained)
         {
           string text = "An inconsistency of cache is detected: at least one outdated entry found. Possible cause: ";
           text += "The clients (use DEBUG to show them) haven't unregistered their requests in a go-offline -or- a connection-lost case -or- the OnlineSequences have not been closed. ";
           text += "The cache was not cleared hence.";
           TraceHelper.TraceError("LookupBase.AddToTables", text);
           throw new SdalException(text);
         }

         m_OnlineObjectToRecordTable.Add(record.OnlineObject, record);
         m_OfflineObjectToRecordTable.Add(record.OfflineObject, record);
         m_IdsToRecordTable.Add(key, record);
       }

       protected static string CreateKeyForIds(string hostId, ushort dnnId)
       {
            // A null hostId gives just the number, e.g. dnnId 7 gives "7".
            return hostId == null ? dnnId.ToString() : hostId + "|" + dnnId;
       }

       /// <summary>
       /// Gets the DnnIdTable for a specific tree node.
       /// </summary>
       /// <param name="graphCarrier">A node inside a aclGraph object tree.</param>
       /// <returns>The <see cref="DnnIdTable"/> or null in case no such table exists.</returns>
       protected DnnIdTable GetDnnIdTable(ICoreObject graphCarrier)
       {
           DnnIdTable dnnIdTable = null;
           if (graphCarrier != null)
           {
               // Both GetDnnIdTable overloads share one cache keyed by the carrier's id string, so
               // a table cached by one overload is returned by the other.
               var key = graphCarrier.Id.ToString();
               m_HostIdToDnnIdTable.TryGetValue(key, out dnnIdTable);
               if (dnnIdTable == null)
               {
                   // Requires m_HostDescriptionProvider whenever the table is not yet cached. A
                   // null table is not stored, so it is requested again on the next call.
                   dnnIdTable = m_HostDescriptionProvider.GetDnnIdTable(graphCarrier);
                   if (dnnIdTable != null)
                   {
                       m_HostIdToDnnIdTable.Add(key, dnnIdTable);
                   }
               }
           }
           return dnnIdTable;
       }

       /// <summary>
       /// Gets the IDiagItemData for a specific hardware object (Siemens.Automation.ObjectFrame.ICoreObject).
       /// </summary>
       protected static IDiagItemData GetDiagItemData(ICoreObject hardwareObject)
       {
            IDiagItemData diagItemData = null;

            if (hardwareObject != null)
            {
                // Returns null when the object has no linked diagnosis item or the item has no
                // IDiagItemData.
                ICoreObject coreObjectModuleFor = hardwareObject.GetLinkedObject(DiagItemData.InRelations.DeviceItem2DiagItem, GetLinkedObjectsFlags.IgnoreObjectState);
                if (coreObjectModuleFor != null)
                     diagItemData = (IDiagItemData)coreObjectModuleFor.GetAttributeSet(typeof(IDiagItemData));                        
            }

            return diagItemData;
        }

        /// <summary>
        /// Gets the DnnIdTable for a specific tree node.
        /// </summary>
        /// <param name="graphCarrier">A node inside a aclGraph object tree.</param>
        /// <returns>The <see cref="DnnIdTable"/> or null in case no such table exists.</returns>
       protected DnnIdTable GetDnnIdTable(IConfigBase graphCarrier)
       {
           DnnIdTable dnnIdTable = null;

           if (graphCarrier != null)
           {
               ICoreObject coreObject = graphCarrier.CoreObject;
               string key = coreObject.Id.ToString();
               m_HostIdToDnnIdTable.TryGetValue(key, out dnnIdTable);
               if (dnnIdTable == null)
               {
                   IDiagItemData diagItemData = GetDiagItemData(coreObject);
                   if (diagItemData != null)
                   {
                       // The table is built from the diagnosis data linked to the carrier. Null
                       // results are not cached, so the lookup repeats on later calls.
                       dnnIdTable = DnnIdTable.GetTable(diagItemData);
                       if (dnnIdTable != null)
                       {
                           m_HostIdToDnnIdTable.Add(key, dnnIdTable);
                       }
                   }
               }
           }
           return dnnIdTable;
       }

       /// <summary>
       /// Matching keys are collected first, because removing from a Dictionary while enumerating
       /// it throws InvalidOperationException.
       /// </summary>
       private static void Invalidate<T>(Dictionary<T, QuickLookupRecord> dictionary, string hostId)
       {
           var objectGraphsToBeRemoved = new List<T>();
           foreach (var item in dictionary)
           {
               if (item.Value.HostId == hostId)
               {
                   objectGraphsToBeRemoved.Add(item.Key);
               }
           }

           foreach (var item in objectGraphsToBeRemoved)
           {
               dictionary.Remove(item);
           }
           objectGraphsToBeRemoved.Clear();
       }

       /// <summary>
       /// The ids come from InternalGetIds and the online object from InternalGetOnlineObject. Both
       /// are resolved by the derived class.
       /// </summary>
       private QuickLookupRecord GetRecordFromOfflineObject(ICoreObject offlineObject)
       {
         string hostId;
         ushort dnnId;
         
          // Determnine keys for third cache
         InternalGetIds(offlineObject, out hostId, out dnnId);
         
         // Lookup IDs
         ICoreObject onlineObject = InternalGetOnlineObject(offlineObject);

         // Create record
         return new QuickLookupRecord(offlineObject, onlineObject, hostId, dnnId);
         
       }

       private QuickLookupRecord GetRecordFromOnlineObject(ICoreObject onlineObject)
       {
         ICoreObject offlineObject;
         string hostId = null;
         ushort dnnId;

           // Get offline object
           CoreAttributes coreAttribute = (CoreAttributes)onlineObject.GetAttributeSet(typeof(CoreAttributes));
           bool isAdHocPrgConnection = false;
           bool isConnection = false;
           if (coreAttribute != null && !string.IsNullOrEmpty(coreAttribute.Subtype))
           {
               isAdHocPrgConnection = coreAttribute.Subtype.Contains(".AdHocPrgConnections");
               isConnection = coreAttribute.Subtype.Contains(".Connection");
           }

         // Connections bypass the derived-class lookup. The online object stands in as its own
         // offline object, and the ids are taken from the object itself or from its parent.
         if (isAdHocPrgConnection || isConnection)
         {
           offlineObject = onlineObject;
           ICoreObject container;
          if ( isAdHocPrgConnection)
          {
            container = onlineObject;
            // Ad-hoc connections get a fixed dnnId of 12 and use their own id as host id.
            dnnId = 12;
            hostId = container.Id.ToString();
          }
          else
          {
            // Starts at 65535 and stays there unless the parent, the facade, the config object and
            // the attribute are all found. If there is no parent, hostId also stays null.
            dnnId = 65535;
          
            container = onlineObject.GetParent();
            if (container != null)
            {
              hostId = container.Id.ToString();
              IHwcnBasicsFacade hwcnBasicsFacade = (IHwcnBasicsFacade)m_ServiceProvider.GetService(typeof(IHwcnBasicsFacade));
              if (hwcnBasicsFacade != null)
              {
                IConfigBase configBase = hwcnBasicsFacade.GetConfigObject(onlineObject);
                if (configBase != null)
                  dnnId = (ushort) ((IConfigObject) configBase).AttributeAccess.GetAnyAttribute<Int32>("ConnectionDnnId", new AttributeAccessCode(), dnnId);
              }
                    
            }
          }
         }
         else
         {
             offlineObject = InternalGetOfflineObject(onlineObject);
             InternalGetIds(offlineObject, out hostId, out dnnId);
         }

         // Create record
         return new QuickLookupRecord(offlineObject, onlineObject, hostId, dnnId);
       }

       /// <summary>
       /// Resolves the offline object first and then its online counterpart. A null offline object
       /// is passed on to the derived class unchanged.
       /// </summary>
       private QuickLookupRecord GetRecordFromIds(string hostId, ushort dnnId)
       {
         // Determine objects
         ICoreObject offlineObject = InternalGetOfflineObject(hostId, dnnId);
         ICoreObject onlineObject = InternalGetOnlineObject(offlineObject);

         // Create record
         return new QuickLookupRecord(offlineObject, onlineObject, hostId, dnnId);
       }


       // Method to be overwritten by derived classes
       protected abstract ICoreObject InternalGetOnlineObject(ICoreObject offlineObject);

       // Method to be overwritten by derived classes
       protected abstract ICoreObject InternalGetOfflineObject(string hostId, ushort dnnId);

       // Method to be overwritten by derived classes
       protected abstract void InternalGetIds(ICoreObject offlineObject, out string hostId, out ushort dnnId);

       // Method to be overwritten by derived classes
       protected abstract ICoreObject InternalGetOfflineObject(ICoreObject onlineObject);


       /// <summary>
       /// Immutable pairing of offline object, online object, host id and dnnId. The same instance
       /// is shared by all three caches.
       /// </summary>
       internal class QuickLookupRecord
       {
         public QuickLookupRecord(ICoreObject offlineObject, ICoreObject onlineObject, string hostId, ushort dnnId)
         {
           m_OfflineObject = offlineObject;
           m_OnlineObject = onlineObject;
           m_DnnId = dnnId;
           m_HostId = hostId;
         }

         public ICoreObject OfflineObject
         {
           get { return m_OfflineObject; }
         }

         public ICoreObject OnlineObject
         {
           get { return m_OnlineObject; }
         }

         public string HostId
         {
           get { return m_HostId; }
         }

         public ushort DnnId
         {
           get { return m_DnnId; }
         }

         public virtual bool IsValid
         {
           // A record is valid only if both objects are set, the host id is non-empty and DnnId is
           // not 65535. AddToTables relies on this, dereferencing OnlineObject and building a key
           // from HostId.
           get { return m_OfflineObject != null && m_OnlineObject != null && m_DnnId != 65535 && !string.IsNullOrEmpty(m_HostId); }
         }

        
         ICoreObject m_OnlineObject;
         ICoreObject m_OfflineObject;
         string m_HostId;
         ushort m_DnnId;
      }
                
       IServiceProvider m_ServiceProvider = null;
       IHostDescriptionProvider m_HostDescriptionProvider;
       /// <summary>
       /// DnnIdTables keyed by the carrier id string. They are removed by Invalidate(hostId) only
       /// when that string matches.
       /// </summary>
       Dictionary<string, DnnIdTable> m_HostIdToDnnIdTable = new Dictionary<string, DnnIdTable>();
       /// <summary>
       /// Each valid, non-connection record appears once in each of these tables. Invalidate
       /// removes it from all three by host id.
       /// </summary>
       Dictionary<ICoreObject, QuickLookupRecord> m_OnlineObjectToRecordTable = new Dictionary<ICoreObject, QuickLookupRecord>();
       Dictionary<ICoreObject, QuickLookupRecord> m_OfflineObjectToRecordTable = new Dictionary<ICoreObject, QuickLookupRecord>();
       Dictionary<string, QuickLookupRecord> m_IdsToRecordTable = new Dictionary<string, QuickLookupRecord>();
      #endregion
    }
}
