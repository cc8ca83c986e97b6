// Stand-in for the engineering platform (the SDAL core's result types, Siemens.Welrator.SystemDiagnosis.Sdal):
// not part of this product. The SDAL core, its communication layers and the PE layer exchange these.
namespace Siemens.Welrator.SystemDiagnosis.Sdal
{
    using System;

    /// <summary>The result of an SDAL core access.</summary>
    public enum SdalResultcode
    {
        Undefined = 0,
        OK = 1,
        SDAL_RESULTCODE_GOOD = OK,
        SDAL_RESULTCODE_PARAM_ERROR,
        SDAL_RESULTCODE_PROTOCOL_ERROR,
        SDAL_RESULTCODE_REMOTE_ERROR,
        SDAL_RESULTCODE_SIZE_ERROR,
        SDAL_RESULTCODE_BUSY_ERROR,
        SDAL_RESULTCODE_RESOURCE_ERROR,
        SDAL_RESULTCODE_COMMUNICATION_ERROR
    }

    /// <summary>Where a value of the SDAL core comes from.</summary>
    public enum SdalValueOrigin
    {
        SDAL_VALUE_ORIGIN_UNSPECIFIC = 0,
        SDAL_VALUE_ORIGIN_FROM_DEVICE,
        SDAL_VALUE_ORIGIN_CONSTANT,
        SDAL_VALUE_ORIGIN_DEFAULT
    }

    /// <summary>Result code, value origin and error ids of an SDAL core access.</summary>
    public struct SdalResultinfo
    {
        public SdalResultinfo(SdalResultcode resultcode, SdalValueOrigin valueOrigin, int errorServiceId, int errorId)
            : this()
        {
            Resultcode = resultcode;
            ValueOrigin = valueOrigin;
            ErrorServiceId = errorServiceId;
            ErrorId = errorId;
        }

        public SdalResultcode Resultcode { get; set; }
        public SdalValueOrigin ValueOrigin { get; set; }
        public int ErrorServiceId { get; set; }
        public int ErrorId { get; set; }

        /// <summary>A value read from the device.</summary>
        public static SdalResultinfo Good()
        {
            return new SdalResultinfo(SdalResultcode.OK, SdalValueOrigin.SDAL_VALUE_ORIGIN_FROM_DEVICE, 0, 0);
        }

        /// <summary>A failed access with the given code (the service id of the SDAL core, 0x208).</summary>
        public static SdalResultinfo Failed(SdalResultcode resultcode, int errorId)
        {
            return new SdalResultinfo(resultcode, SdalValueOrigin.SDAL_VALUE_ORIGIN_UNSPECIFIC, 0x208, errorId);
        }

        public override string ToString()
        {
            return Resultcode + " (service " + ErrorServiceId + ", error " + ErrorId + ")";
        }
    }

    /// <summary>An error of the SDAL layers, with the service and error number of the SDAL error catalogue.</summary>
    [Serializable]
    public class SdalException : Exception
    {
        public SdalException(string message)
            : base(message)
        {
        }

        public SdalException(string message, int serviceNumber, int errorNumber)
            : base(message)
        {
            ServiceNumber = serviceNumber;
            ErrorNumber = errorNumber;
        }

        public SdalException(string message, Exception innerException, int serviceNumber, int errorNumber)
            : base(message, innerException)
        {
            ServiceNumber = serviceNumber;
            ErrorNumber = errorNumber;
        }

        public int ServiceNumber { get; private set; }
        public int ErrorNumber { get; private set; }
    }

    /// <summary>Marshals the results of the communication layers to the thread of the PE layer.</summary>
    public interface ISdalSynchronizeInvoke
    {
        void EnqueueClassicResult(Delegate method, byte[] result, DateTime timestamp, int oamCounter,
            SdalResultinfo sdalResultinfo, bool ignoreCounter, string diagnosticDataKind,
            uint[] diagnosticDataKindParameter, string connectionIdentifier);

        void EnqueueInnovationResult(Delegate method, object[] args, int counter, string diagnosticDataKind,
            uint[] diagnosticDataKindParameter, string connectionIdentifier);
    }

    /// <summary>The event of an attribute subscription of the SDAL core.</summary>
    public class AttributeEventArgs : EventArgs
    {
        public AttributeEventArgs(string attributeName, object clientObject, SdalResultinfo resultinfo, object result, DateTime timestamp)
        {
            AttributeName = attributeName;
            ClientObject = clientObject;
            Resultinfo = resultinfo;
            Result = result;
            Timestamp = timestamp;
        }

        public string AttributeName { get; private set; }
        public object ClientObject { get; private set; }
        public SdalResultinfo Resultinfo { get; private set; }
        public object Result { get; private set; }
        public DateTime Timestamp { get; private set; }
    }

    /// <summary>The signature of a classic communication result (SSL or data record) for the synchronizer.</summary>
    public delegate void ClassicResultHandler(byte[] result, DateTime timestamp, int oamCounter, SdalResultinfo sdalResultinfo, bool ignoreCounter);
}
