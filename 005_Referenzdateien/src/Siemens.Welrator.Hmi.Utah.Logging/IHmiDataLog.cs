namespace Siemens.Welrator.Hmi.Utah.Logging
{
  using Siemens.Welrator.Hmi.Utah.Common.Base;
  using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;

  /// <summary>
  /// Interface for HmiDataLog objects.
  /// </summary>
  public interface IHmiDataLog : IHmiObject, ICachedObject
  {
    /// <summary>
    /// Gets or sets the storage medium.
    /// </summary>
    StorageMedia StorageMedia { get; set; }

    /// <summary>
    /// Gets or sets the behavior when reaching the threshold.
    /// </summary>
    ThresholdBehavior ThresholdBehavior { get; set; }

    /// <summary>
    /// Gets or sets the maximum number of logs in a segment.
    /// </summary>
    int MaximumNoOfLogsInSegment { get; set; }

    /// <summary>
    /// Gets or sets the number of datarecords per log.
    /// </summary>
    int NoOfDataRecordsPerLog { get; set; }

    /// <summary>
    /// Gets or sets the threshold value (filling level) in percent of the maximum number of segments in the log.
    /// </summary>
    int FillingLevel { get; set; }
    
    /// <summary>
    /// Gets or sets the restart options.
    /// </summary>
    LogHandling RestartOptions { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether logging is enabled at system start or not.
    /// Disabling is necessary e.g. for added components.
    /// </summary>
    /// <value><c>true</c> if [enable at sys start]; otherwise, <c>false</c>.</value>
    bool EnableAtSysStart { get; set; }

    /// <summary>
    /// Gets or sets the path for storing the data log.
    /// </summary>
    string Path { get; set; }

    /// <summary>
    /// Gets the size in file.
    /// </summary>
    string SizeInFile { get; }

    /// <summary>
    /// In case of drive "ODBC logging" under WINCC: 
    /// Gets or sets the mode of the data source of the PC/PC logging. 
    /// Not for package and project level.
    /// </summary>
    /// <value>The data source mode.</value>
    DataSourceMode DsnMode { get; set; }

    /// <summary>
    /// In case of drive "ODBC logging" under WINCC:
    /// Gets or sets the source of the table for PC/PC logging.
    /// </summary>
    /// <value>The name of the data source.</value>
    string DataSourceName { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether checksum mechanism for data log is enabled.
    /// </summary>
    /// <value><c>true</c> if checksum mechanism is enabled; otherwise, <c>false</c>.</value>
    bool EnableChecksum { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether log is locked or not.
    /// </summary>
    bool Locked { get; set; }

    /// <summary>
    /// Gets or sets the number of datarecords per loggingtag.
    /// </summary>
    int NoOfDataRecordsPerLoggingTag { get; set; }

    /// <summary>
    /// Gets the logging tags of DataLog.
    /// </summary>
    IGetHmiCollection LoggingTags { get; }
  }
}
