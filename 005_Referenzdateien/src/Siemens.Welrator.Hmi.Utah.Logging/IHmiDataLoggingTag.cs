namespace Siemens.Welrator.Hmi.Utah.Logging
{
  using Siemens.Welrator.Hmi.Utah.Common.Base;

  /// <summary>
  /// Interface for HmiDataLoggingTag objects.
  /// </summary>
  public interface IHmiDataLoggingTag : IHmiObject, ICachedObject
  {
    /// <summary>
    /// Gets or sets the upper value.
    /// </summary>
    Limit UpperValue { get; set; }

    /// <summary>
    /// Gets or sets the lower value.
    /// </summary>
    Limit LowerValue { get; set; }

    /// <summary>
    /// Gets or sets the logtag (tag for measured variables).
    /// </summary>
    HmiObjectHandle ProcessTag { get; set; }

    /// <summary>
    /// Gets or sets the type of the stored process tag.
    /// </summary>
    LoggingTagDataTypes StoredProcessTagDataType { get; set; }

    /// <summary>
    /// Gets or sets the acquisition mode: Cyclic, changedriven or OnDemand.
    /// </summary>
    AcquisitionMode AcquisitionMode { get; set; }

    /// <summary>
    /// Gets or sets the logging cycle (cyclic acquisition mode only).
    /// </summary>
    HmiObjectHandle LoggingCycle { get; set; }

    /// <summary>
    /// Gets or sets the assigned datalog.
    /// </summary>
    HmiObjectHandle AssignedDataLog { get; set; }

    /// <summary>
    /// Gets or sets the upper valuetype.
    /// </summary>
    LimitType UpperValueType { get; set; }

    /// <summary>
    /// Gets or sets the upper value constant.
    /// </summary>
    string UpperValueConstant { get; set; }

    /// <summary>
    /// Gets or sets the lower valuetype.
    /// </summary>
    LimitType LowerValueType { get; set; }

    /// <summary>
    /// Gets or sets the lower value constant.
    /// </summary>
    string LowerValueConstant { get; set; }

    /// <summary>
    /// Gets or sets the name of the normalization DLL.
    /// </summary>
    string NormalizationDllName { get; set; }

    /// <summary>
    /// Gets or sets the internal name of the logging tag.
    /// </summary>
    string InternalLoggingTagName { get; set; }

    /// <summary>
    /// Gets or sets the copy value to tag. Not UI relevant.
    /// </summary>
    HmiObjectHandle CopyValueToTag { get; set; }

    /// <summary>
    /// Gets or sets the aquisition cycle.
    /// </summary>
    HmiObjectHandle AcquisitionCycle { get; set; }

    /// <summary>
    /// Gets or sets the display cycle.
    /// </summary>
    HmiObjectHandle DisplayCycle { get; set; }

    /// <summary>
    /// Gets or sets the logging cycle factor.
    /// </summary>
    int LoggingCycleFactor { get; set; }

    /// <summary>
    /// Gets or sets the display cycle factor.
    /// </summary>
    int DisplayCycleFactor { get; set; }

    /// <summary>
    /// Gets or sets the leader (only used on OnDemand espacially binary.
    /// </summary>
    int Leader { get; set; }

    /// <summary>
    /// Gets or sets the trailer (only used on OnDemand espacially binary.
    /// </summary>
    int Trailer { get; set; }

    /// <summary>
    /// Gets or sets the start condition.
    /// </summary>
    HmiObjectHandle StartConditionTag { get; set; }

    /// <summary>
    /// Gets or sets the trigger.
    /// </summary>
    HmiObjectHandle TriggerTag { get; set; }

    /// <summary>
    /// Gets or sets the hysteresis in % ExlE = 0.18 << means 18% or 0.18 * (TagValue in % /Changed Value in %) is the value to log newly HysteresisValue.
    /// </summary>
    double Hysteresis { get; set; }

    /// <summary>
    /// Gets or sets the hysteresis mode. Ration, logging value delay (In % 0.18), first before start Time, after start time.
    /// </summary>
    HysteresisMode HysteresisMode { get; set; }

    /// <summary>
    /// Gets or sets the calculation script, which will be called.
    /// </summary>
    HmiObjectHandle CalculationScript { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether log at segment change.
    /// </summary>
    bool AdditionalLoggingAtSegmentChange { get; set; }

    /// <summary>
    /// Gets or sets the type of the binary processing.
    /// </summary>
    BinaryProcessingMethod BinaryProcessingMethod { get; set; }

    /// <summary>
    /// Gets or sets the type of the analog processing.
    /// </summary>
    AnalogProcessingMethod AnalogProcessingMethod { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether measured value changes are locked or not.
    /// </summary>
    /// <value><c>true</c> if locked; otherwise, <c>false</c>.</value>
    bool Locked { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether hysteresis is enabled.
    /// </summary>
    bool EnableHysteresis { get; set; }

    /// <summary>
    /// Gets or sets the tolerance option.
    /// </summary>
    ToleranceOption ToleranceOption { get; set; }

    /// <summary>
    /// Gets or sets the upper value handle (not available in uiwizards).
    /// </summary>
    HmiObjectHandle UpperValueTag { get; set; }

    /// <summary>
    /// Gets or sets the lower value handle (not available in uiwizards).
    /// </summary>
    HmiObjectHandle LowerValueTag { get; set; }
  }
}
