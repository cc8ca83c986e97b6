namespace Siemens.Welrator.Hmi.Utah.Logging
{
  using System;

  using Siemens.Welrator.Hmi.Utah.Common.Base;

  /// <summary>
  /// Interface for HmiLoggingSetting objects.
  /// </summary>
  public interface IHmiLoggingSetting : IHmiObject, ICachedObject
  {
    /// <summary>
    /// Gets or sets option for logging activation/deactivation.
    /// </summary>
    LoggingSettingType SettingType { get; set; }

    /// <summary>
    /// Gets or sets the period for all segments.
    /// </summary>
    int AllSegmentTimePeriod { get; set; }


    /// <summary>
    /// Gets or sets the unit of period for all segments.
    /// </summary>
    TimePeriodUnit AllSegmentTimePeriodUnit { get; set; }


    /// <summary>
    /// Gets or sets the maximum size for all segments.
    /// </summary>
    int AllSegmentMaxSize { get; set; }

    /// <summary>
    /// Gets or sets the unit of maximum size for all segmentd.
    /// </summary>
    SegmentSizeUnit AllSegmentMaxSizeUnit { get; set; }

    /// <summary>
    /// Gets or sets the period for one segment.
    /// </summary>
    int OneSegmentTimePeriod { get; set; }

    /// <summary>
    /// Gets or sets the unit of period for one segment.
    /// </summary>
    TimePeriodUnit OneSegmentTimePeriodUnit { get; set; }

    /// <summary>
    /// Gets or sets the maximum size of one segment.
    /// </summary>
    int OneSegmentMaxSize { get; set; }

    /// <summary>
    /// Gets or sets the unit of maximum size of one segment.
    /// </summary>
    SegmentSizeUnit OneSegmentMaxSizeUnit { get; set; }

    /// <summary>
    /// Gets or sets the segment change time.
    /// </summary>
    DateTime SegmentChangeTime { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether segment backup is activated.
    /// </summary>
    bool BackupActivated { get; set; }

    /// <summary>
    /// Gets or sets the destination path.
    /// </summary>
    string DestinationPath { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether the segment log backup is activated for both paths.
    /// </summary>
    bool BackupToBothPaths { get; set; }

    /// <summary>
    /// Gets or sets the alternative destination path.
    /// </summary>
    string AlternativeDestinationPath { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether sign off is activated or not.
    /// </summary>
    bool SignOffActivated { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether process controlled tags are logged or not.
    /// </summary>
    bool ProcessControlledTags { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether on demand measured values are logged or not.
    /// </summary>
    bool OnDemandMeasuredValues { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether cyclic measured values are logged or not.
    /// </summary>
    bool CyclicMeasuredValues { get; set; }

    /// <summary>
    /// Gets or sets the cyclic measured value cycle count.
    /// </summary>
    int CyclicMeasuredValueCycleCount { get; set; }

    /// <summary>
    /// Gets or sets the handle to cyclic measured value cycle.
    /// </summary>
    HmiObjectHandle CyclicMeasuredValueCycle { get; set; }

    /// <summary>
    /// Gets or sets a value indicating whether compressed measured values are logged or not.
    /// </summary>
    bool CompressedMeasuredValues { get; set; }

    /// <summary>
    /// Gets or sets the compressed measured value cycle count.
    /// </summary>
    int CompressedMeasuredValueCycleCount { get; set; }

    /// <summary>
    /// Gets or sets the handle to compressed measured value cycle.
    /// </summary>
    HmiObjectHandle CompressedMeasuredValueCycle { get; set; }
  }
}
