using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    /// <summary>
    /// Service to retrieve core objects corresponding to CDB objects.
    /// </summary>
	public interface IObjectLookup
	{
        /// <summary>
        /// Retrieval of Ids from offline object
        /// </summary>
        /// <param name="offlineObject">object to map</param>
        /// <param name="hostId">host id.</param>
        /// <param name="dnnId">dnn id.</param>
		void GetIdsFromOfflineObject(ICoreObject offlineObject, out string hostId, out ushort dnnId);
        
        /// <summary>
        /// Retrieval of Ids from online object
        /// </summary>
        /// <param name="onlineObject">object to map.</param>
        /// <param name="hostId">host id.</param>
        /// <param name="dnnId">dnn id.</param>
		void GetIdsFromOnlineObject(ICoreObject onlineObject, out string hostId, out ushort dnnId);
        
        /// <summary>
        /// Get corresponding offline object.
        /// </summary>
        /// <param name="onlineObject">object to map</param>
        /// <returns>corresponding offline object.</returns>
		ICoreObject GetOfflineObject(ICoreObject onlineObject);

        /// <summary>
        /// Get host defining object.
        /// </summary>
        /// <param name="hostId">host id of the object.</param>
        /// <returns>host defining object.</returns>
		ICoreObject GetHostDefiningObject(string hostId);
        
        /// <summary>
        /// Get offline object.
        /// </summary>
        /// <param name="hostId">stationId.</param>
        /// <param name="dnnId">dnn id.</param>
        /// <returns>offline object.</returns>
		ICoreObject GetOfflineObject(string hostId, ushort dnnId);
        
        /// <summary>
        /// Get online object.
        /// </summary>
        /// <param name="offlineObject">offline object to map</param>
        /// <returns>corresponding online object.</returns>
		ICoreObject GetOnlineObject(ICoreObject offlineObject);
        
        /// <summary>
        /// Get online object.
        /// </summary>
        /// <param name="hostId">host id.</param>
        /// <param name="dnnId">dnn id.</param>
        /// <returns>online object.</returns>
		ICoreObject GetOnlineObject(string hostId, ushort dnnId);

        /// <summary>
        /// Get online target of online object.
        /// </summary>
        /// <param name="onlineObject">online object</param>
        /// <returns>target online object.</returns>
		ICoreObject GetOnlineTarget(ICoreObject onlineObject);

        /// <summary>
        /// Invalidate caches for host
        /// </summary>
        /// <param name="hostId">host id.</param>
		void Invalidate(string hostId);
        
        /// <summary>
        /// Invalidate all caches
        /// </summary>
		void Invalidate();
	}
}
