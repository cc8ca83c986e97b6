using System;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.HwConfiguration.Basics.Basics;

namespace Siemens.Welrator.SystemDiagnosis.Sdal.SdalPE
{
    /// <summary>
    /// The lookup of the life list scope (accessible devices without a project): the objects of the
    /// life list are online and offline object at once, and the graph carrier is the module itself
    /// (or the module holding a submodule).
    /// </summary>
    public class ObjectLookupLifeList : ObjectLookup
    {
        public ObjectLookupLifeList(IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// In the life list an object is its own online and offline counterpart, so both directions
        /// return the input unchanged, null included.
        /// </summary>
        protected override ICoreObject InternalGetOnlineObject(ICoreObject offlineObject)
        {
            return offlineObject;
        }

        protected override ICoreObject InternalGetOfflineObject(ICoreObject onlineObject)
        {
            return onlineObject;
        }

        protected override IConfigBase FindGraphCarrier(IConfigBase configObject)
        {
            // Only the carrier search differs from the project scope. The id and table handling is
            // inherited unchanged.
            return configObject == null ? null : HardwareNavigation.FindGraphCarrierForLifelist(configObject);
        }
    }
}
