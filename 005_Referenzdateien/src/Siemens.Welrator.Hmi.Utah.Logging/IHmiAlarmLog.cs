namespace Siemens.Welrator.Hmi.Utah.Logging
{
  using Siemens.Welrator.Hmi.Utah.Common.Base;

  /// <summary>
  /// Interface for HmiAlarmLog objects.
  /// </summary>
  public interface IHmiAlarmLog : IHmiObject, ICachedObject
  {              
    /// <summary>
    /// Gets or sets the behavior when reaching the threshold.
    /// </summary>
    /// <value>The behavior when reaching the threshold.</value>
    ThresholdBehavior ThresholdBehavior { get; set; }

    /// <summary>
    /// Gets or sets the maximum number of logs in a segment.
    /// </summary>
    /// <value>The number of logs.</value>
    int NoOfLogs { get; set; }

    /// <summary>
    /// Gets or sets the threshold value (filling level) in percent of the 
    /// maximum number of segments in the log.
    /// </summary>
    /// <value>The filling level.</value>
    int FillingLevel { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether errors shall be logged
    /// per alarm or not ("LogAlarmErrorLocation").
    /// </summary>
    /// <value>
    /// 	<c>true</c> if errors are logged per alarm; otherwise, <c>false</c>.
    /// </value>
    bool LogAlarmErrorLocation { get; set; }

    /// <summary>
    /// Gets or sets the restart options.
    /// </summary>
    /// <value>The restart options.</value>
    LogHandling RestartOptions { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether logging is enabled at system start or not.
    /// Disabling is necessary e.g. for added components.
    /// </summary>
    /// <value><c>true</c> if [enable at sys start]; otherwise, <c>false</c>.</value>
    bool EnableAtSysStart { get; set; }

    /// <summary>
    /// Gets or sets the path for storing the alarm log.
    /// </summary>
    /// <value>The path.</value>
    string Path { get; set; }

    /// <summary>
    /// Gets or sets the storage medium.
    /// </summary>
    /// <value>The storage medium.</value>
    StorageMedia StorageMedia { get; set; }

    /// <summary>
    /// Gets or sets the number of entries in a segment.
    /// </summary>
    /// <value>The entries.</value>
    int Entries { get; set; }

    /// <summary>
    /// Gets the size in bytes.
    /// </summary>
    /// <value>The size.</value>
    string Size { get; }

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
    /// Gets or sets a value indicating whether checksum mechanism for alarm log is enabled.
    /// </summary>
    /// <value><c>true</c> if checksum mechanism is enabled; otherwise, <c>false</c>.</value>
    bool EnableChecksum { get; set; } 
  }
}
