// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Curve): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Curve
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Globalization;
    using System.Reflection;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.DomainServices;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;

    /// <summary>The business object HmiCurve (its properties are the attributes of its core object).</summary>
    public partial class HmiCurve : HmiObject
    {
        public int SortIndex { get { return GetAttribute<int>("SortIndex"); } set { SetAttribute("SortIndex", value); } }
    }

    /// <summary>The business object HmiTableViewColumn: a column of a table view, a curve shown as values (its properties are the attributes of its core object).</summary>
    public partial class HmiTableViewColumn : HmiCurve
    {
    }

    public partial class AxisSegmentCustomRangesTypeConverter : TypeConverter
    {
    }

    public partial class AxisSegmentNamesTypeConverter : TypeConverter
    {
    }

    public enum AxisSide
    {
        Left = 0
    }

    public enum CurveMode
    {
        Bar = 0,
        BarChart = 1,
        Constant = 2,
        Histogram1 = 3,
        Histogram2 = 4,
        Interpolated = 5,
        LinearInterpolated = 6,
        StepAfter = 7
    }

    public partial class FunctionTrendViewCurveDataSourceTypeConverter : TypeConverter
    {
    }

    public partial class FunctionTrendViewCurveLimitsTypeConverter : TypeConverter
    {
    }

    public partial class FunctionTrendViewCurveSetpointTrendTypeConverter : TypeConverter
    {
    }

    public partial class FunctionTrendViewCurveStyleTypeConverter : TypeConverter
    {
    }

    public partial class FunctionTrendViewCurveXAxisTypeConverter : TypeConverter
    {
    }

    public partial class FunctionTrendViewCurveYAxisTypeConverter : TypeConverter
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class IncludeInPropertyListAttribute : Attribute
    {
        public IncludeInPropertyListAttribute(params object[] args)
        {
            Arguments = args;
        }

        public IncludeInPropertyListAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    public partial class OnlineTrendViewCurveDataSourceTypeConverter : TypeConverter
    {
    }

    public partial class OnlineTrendViewCurveLimitsTypeConverter : TypeConverter
    {
    }

    public partial class OnlineTrendViewCurveStyleTypeConverter : TypeConverter
    {
    }

    public partial class OnlineTrendViewCurveTimeAxisTypeConverter : TypeConverter
    {
    }

    public partial class OnlineTrendViewCurveValueAxisTypeConverter : TypeConverter
    {
    }

    public enum SourceType
    {
        AlarmLog = 0,
        Internal = 1,
        LoggingTags = 2,
        Tag = 3,
        Unknown = 4,
        UserArchive = 5
    }

    public partial class TableViewColumnTimeColumnTypeConverter : TypeConverter
    {
    }

    public partial class TableViewColumnValuesColumnTypeConverter : TypeConverter
    {
    }

    public enum TagLoggingTimeUnit
    {
        Day = 0,
        Hour = 1,
        Millisecond = 2,
        Minute = 3,
        Second = 4,
        ms = 5
    }

    public enum TimeFormat
    {
        DD = 0,
        Day_HH_MM = 1,
        HH_MM = 2,
        HH_MM_SS = 3,
        HH_MM_SS_MS = 4,
        Local = 5,
        MM_DD_HH_MM = 6,
        MM_DD_HH_MM_SS = 7,
        MM_DD_HH_MM_SS_MS = 8,
        MM_SS = 9,
        MM_SS_MS = 10
    }

    public enum TimeRangeMode
    {
        Automatic = 0,
        BeginEndTime = 1,
        EndTime = 2,
        Sliding = 3,
        TimeRange = 4,
        TimeSpan = 5
    }

    public partial class TrendSourceTypeConverter : TypeConverter
    {
    }

    public enum TrendType
    {
        CyclicTriggeredRealTime = 0
    }

    public partial class TrendViewCurveLimitsTypeConverter : TypeConverter
    {
    }

    public partial class TrendViewCurveStyleTypeConverter : TypeConverter
    {
    }

    public partial class UICustomRangeCurveAxisSegmentModalGridEditor : UITypeEditor
    {
    }

    public partial class UIDateTimeEditor : UITypeEditor
    {
    }

    public partial class UIFunctionTrendViewCurveDataSourceEditor : UITypeEditor
    {
    }

    public partial class UIFunctionTrendViewCurveLimitsEditor : UITypeEditor
    {
    }

    public partial class UIFunctionTrendViewCurveSetpointTrendEditor : UITypeEditor
    {
    }

    public partial class UIFunctionTrendViewCurveStyleEditor : UITypeEditor
    {
    }

    public partial class UIFunctionTrendViewCurveXAxisEditor : UITypeEditor
    {
    }

    public partial class UIFunctionTrendViewCurveYAxisEditor : UITypeEditor
    {
    }

    public partial class UINamedCurveAxisSegmentModalGridEditor : UITypeEditor
    {
    }

    public partial class UIOnlineTrendViewCurveDataSourceEditor : UITypeEditor
    {
    }

    public partial class UIOnlineTrendViewCurveLimitsEditor : UITypeEditor
    {
    }

    public partial class UIOnlineTrendViewCurveStyleEditor : UITypeEditor
    {
    }

    public partial class UIOnlineTrendViewCurveTimeAxisEditor : UITypeEditor
    {
    }

    public partial class UIOnlineTrendViewCurveValueAxisEditor : UITypeEditor
    {
    }

    public partial class UITableViewColumnTimeColumnEditor : UITypeEditor
    {
    }

    public partial class UITableViewColumnValuesColumnEditor : UITypeEditor
    {
    }

    public partial class UITrendViewCurveDataSourceEditor : UITypeEditor
    {
    }

    public partial class UITrendViewCurveLimitsEditor : UITypeEditor
    {
    }

    public partial class UITrendViewCurveStyleEditor : UITypeEditor
    {
    }
}
