namespace Siemens.Welrator.Hmi.Utah.Logging
{
  using Siemens.Welrator.Hmi.Utah.Common.Base;

  /// <summary>
  /// Interface for HmiAuditTrailLog objects.
  /// </summary>
  public interface IHmiAuditTrailLog : IHmiObject, ICachedObject
  {
    /// <summary>
    /// Gets or sets a value indicating whether logging is enabled at runtime start or not.
    /// </summary>
    /// <value>
    /// <c>true</c> if [enable at sys start]; otherwise, <c>false</c>.
    /// </value>
    bool EnableLoggingAtRuntimeStart { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether forcing is alowed or not in case
    /// of not signable events/activities.
    /// </summary>
    bool ForcingAllowedBypassSigning { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether forcing is alowed or not in case
    /// of "space is exceeded" events/activities.
    /// </summary>
    bool ForcingAllowedSpaceExceeded { get; set; }

    /// <summary>
    /// Gets or sets the low free storage space in MB.
    /// </summary>
    decimal LowFreeStorageSpace { get; set; }

    /// <summary>
    /// Gets or sets the path where the audit trail log is stored.
    /// </summary>
    /// <value>The path.</value>
    string Path { get; set; }

    /// <summary>
    /// Gets or sets the storage medium.
    /// </summary>
    /// <value>The storage medium.</value>
    StorageMediaForAudit StorageMedia { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether alarm texts are logged or not.
    /// </summary>
    /// <value>
    ///   <c>true</c> if alarm texts are logged; otherwise, <c>false</c>.
    /// </value>
    bool LogAlarmText { get; set; }
  }
}
