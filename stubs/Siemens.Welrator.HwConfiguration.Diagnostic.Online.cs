// Stand-in for the engineering platform (the hardware configuration's online diagnosis interfaces,
// Siemens.Welrator.HwConfiguration.Diagnostic.Online): not part of this product.
namespace Siemens.Welrator.HwConfiguration.Diagnostic.Online
{
    using System;
    using Siemens.Automation.DomainServices;
    using Siemens.Automation.ObjectFrame;

    /// <summary>Where the value of an online access comes from.</summary>
    public enum AttributeOrigin
    {
        Undefined,
        NonSpecific,
        FromDevice,
        Constant,
        Default,
        BestKnown
    }

    /// <summary>The result of an online access of an ACF.</summary>
    public struct OnlineAccessResult
    {
        public OnlineErrorState ResultCode { get; set; }
        public int ErrorServiceID { get; set; }
        public int ErrorCode { get; set; }
        public AttributeOrigin QualityCode { get; set; }

        public override string ToString()
        {
            return ResultCode + " (service " + ErrorServiceID + ", error " + ErrorCode + ", " + QualityCode + ")";
        }
    }

    /// <summary>The cookie of an asynchronous online access; the ACF that gave it knows its content.</summary>
    public interface IAcfOnlineAccessCookie
    {
    }

    /// <summary>The event of an attribute access.</summary>
    public abstract class AcfOnlineAccessEventArgsBase : EventArgs
    {
        public abstract string AttributeName { get; }
        public abstract object ClientEventData { get; }
        public abstract OnlineAccessResult ErrorResult { get; }
        public abstract int EventCounter { get; }
        public abstract object Result { get; }
        public abstract DateTime Timestamp { get; }
    }

    /// <summary>The event of a data record access.</summary>
    public abstract class AcfOnlineDatasetAccessEventArgsBase : EventArgs
    {
        public abstract int DataRecordId { get; }
        public abstract object ClientEventData { get; }
        public abstract OnlineAccessResult ErrorResult { get; }
        public abstract int EventCounter { get; }
        public abstract object Result { get; }
        public abstract DateTime Timestamp { get; }
    }

    /// <summary>Online access to the diagnostic attributes and data records of a hardware object.</summary>
    public interface IAcfOnlineAccess
    {
        OnlineAccessResult GetAttribute(ICoreObject onlineCore, string attributeName, out object value);
        OnlineAccessResult SetAttribute(ICoreObject onlineCore, string attributeName, object value);
        void AsyncGetAttribute(ICoreObject onlineCore, string attributeName, EventHandler<AcfOnlineAccessEventArgsBase> attributeEventHandler, object clientEventData);
        IAcfOnlineAccessCookie GetNewCookie(ICoreObject onlineCore, string attributeName, EventHandler<AcfOnlineAccessEventArgsBase> attributeEventHandler, object clientEventData);
        void StartGetAttribute(IAcfOnlineAccessCookie cookie);
        void EndGetAttribute(IAcfOnlineAccessCookie cookie);
        void Invalidate(ICoreObject onlineCore, string attributeName);

        OnlineAccessResult GetDatasetSync(ICoreObject onlineCore, int dataRecordId, out byte[] dataset);
        OnlineAccessResult GetDatasetSync(ICoreObject onlineCore, int dataRecordId, uint datasetLength, out byte[] dataset);
        OnlineAccessResult SetDataset(ICoreObject onlineCore, int dataRecordId, byte[] dataset);
        void AsyncGetDataset(ICoreObject onlineCore, int dataRecordId, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData);
        void AsyncGetDataset(ICoreObject onlineCore, int dataRecordId, uint datasetLength, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData);
        IAcfOnlineAccessCookie GetNewCookie(ICoreObject onlineCore, int dataRecordId, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData);
        IAcfOnlineAccessCookie GetNewCookie(ICoreObject onlineCore, int dataRecordId, uint datasetLength, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData);
        void StartGetDataset(IAcfOnlineAccessCookie cookie);
        void EndGetDataset(IAcfOnlineAccessCookie cookie);

        void AsyncGetPeripheralData(ICoreObject onlineCore, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData);
        void AsyncGetPeripheralData(ICoreObject onlineCore, uint datasetLength, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData);
        IAcfOnlineAccessCookie GetNewCookie(ICoreObject onlineCore, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData);
        IAcfOnlineAccessCookie GetNewCookie(ICoreObject onlineCore, uint datasetLength, EventHandler<AcfOnlineDatasetAccessEventArgsBase> datasetEventHandler, object clientEventData);
        OnlineAccessResult GetPeripheralDataSync(ICoreObject onlineCore, out byte[] dataset);
        OnlineAccessResult GetPeripheralDataSync(ICoreObject onlineCore, uint datasetLength, out byte[] dataset);
        OnlineAccessResult SetPeripheralData(ICoreObject onlineCore, byte[] dataset);
        OnlineAccessResult SetPeripheralData(ICoreObject onlineCore, uint addressOffset, byte[] dataset);
        void StartGetPeripheralData(IAcfOnlineAccessCookie cookie);
        void EndGetPeripheralData(IAcfOnlineAccessCookie cookie);
    }
}

namespace Siemens.Welrator.HwConfiguration.Diagnostic.Online.Interface
{
    /// <summary>The core type of online targets (the devices of the life list).</summary>
    public abstract class CoreTarget
    {
    }
}
