/*
 * Maps a configured hardware object to its online counterpart and back, and to a pair of host id
 * and dnn id and back, by overriding the lookup hooks of LookupBase. Online and offline objects
 * are found through IOnlineService. The id pair goes through the DnnIdTable of the graph carrier:
 * the host id is the carrier's object id as text, and the dnn id is the object's entry in that
 * table. FindGraphCarrier is virtual, so a subclass can pick a different carrier without changing
 * the id logic.
 */
using System;
using Siemens.Automation.DomainServices;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;
using Siemens.Welrator.SystemDiagnosis.Sdal.Interface;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    /// <summary>
    /// The lookup of the project scope: an online object is the online counterpart of a configured
    /// (offline) hardware object. The host is the graph carrier of the offline object (the CPU that
    /// the module belongs to); the dnn id is the object's id in the host's DnnIdTable.
    /// </summary>
    public class ObjectLookup : LookupBase
    {
        /// <summary>
        /// Marker for "no dnn id"; InternalGetIds hands it out whenever it cannot find the host or
        /// its table.
        /// </summary>
        private const ushort InvalidDnnId = 0xFFFF;

        private readonly IServiceProvider m_ServiceProvider;

        public ObjectLookup(IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
            m_ServiceProvider = serviceProvider;
        }

        /// <summary>
        /// Looked up again on every access rather than cached; when the provider lacks the service,
        /// the lookups below return null instead of throwing.
        /// </summary>
        private IOnlineService OnlineService
        {
            get { return (IOnlineService)m_ServiceProvider.GetService(typeof(IOnlineService)); }
        }

        private IHwcnBasicsFacade Facade
        {
            get { return (IHwcnBasicsFacade)m_ServiceProvider.GetService(typeof(IHwcnBasicsFacade)); }
        }

        protected override ICoreObject InternalGetOnlineObject(ICoreObject offlineObject)
        {
            if (offlineObject == null || OnlineService == null)
            {
                return null;
            }
            return OnlineService.GetOnlineObject(offlineObject, false, OnlineCreateMode.TraverseOfflineConnection);
        }

        protected override ICoreObject InternalGetOfflineObject(ICoreObject onlineObject)
        {
            if (onlineObject == null || OnlineService == null)
            {
                return null;
            }
            return OnlineService.FindOfflineObject(onlineObject);
        }

        protected override ICoreObject InternalGetOfflineObject(string hostId, ushort dnnId)
        {
            ObjectId hostObjectId;
            // The host id has to parse as an ObjectId, as the Id.ToString() text written by
            // InternalGetIds does; null, empty or unparsable text gives null.
            if (string.IsNullOrEmpty(hostId) || !ObjectId.TryParse(hostId, out hostObjectId))
            {
                return null;
            }
            ICoreObject host = CoreContext.LookupInstance(hostObjectId);
            DnnIdTable table = GetDnnIdTable(host);
            if (table == null)
            {
                return null;
            }
            return CoreContext.LookupInstance(table.GetObjectId(dnnId));
        }

        protected override void InternalGetIds(ICoreObject offlineObject, out string hostId, out ushort dnnId)
        {
            hostId = null;
            // Both out values are set before any check, so every early return leaves hostId null
            // and dnnId at InvalidDnnId.
            dnnId = InvalidDnnId;
            if (offlineObject == null || Facade == null)
            {
                return;
            }
            IConfigBase graphCarrier = FindGraphCarrier(Facade.GetConfigObject(offlineObject));
            if (graphCarrier == null)
            {
                return;
            }
            DnnIdTable table = GetDnnIdTable(graphCarrier.CoreObject);
            if (table != null)
            {
                // hostId and dnnId are filled in together and only when the carrier has a table,
                // so a null hostId always comes with InvalidDnnId.
                hostId = graphCarrier.CoreObject.Id.ToString();
                dnnId = table.GetDnnId(offlineObject.Id);
            }
        }

        /// <summary>The object whose host description holds the given object.</summary>
        protected virtual IConfigBase FindGraphCarrier(IConfigBase configObject)
        {
            // A null config object yields null without calling the hardware navigation.
            return configObject == null ? null : HardwareNavigation.FindGraphCarrierForOffline(configObject);
        }
    }
}
