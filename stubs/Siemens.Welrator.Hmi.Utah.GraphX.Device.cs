// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.GraphX): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.GraphX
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

    public abstract partial class HmiScreenItem : IPropertyTable, IPropertyAccess
    {
        /// <summary>By name, a position or size that the core object does not hold is unset (null): its device proxy shows the device's default (Size while Width or Height is unset).</summary>
        object IPropertyAccess.this[string propertyName]
        {
            get { return Array.IndexOf(new[] { "Left", "Top", "Width", "Height" }, propertyName) >= 0 && GetScreenItemProperty(propertyName, false) == null || propertyName == "Size" && (GetScreenItemProperty("Width", false) == null || GetScreenItemProperty("Height", false) == null) ? null : base[propertyName]; }
            set { base[propertyName] = value; }
        }
    }

    public partial class HmiScreen : IPropertyTable
    {
        object IPropertyTable.this[object key]
        {
            get { return this[(string)key]; }
            set { this[(string)key] = value; }
        }

        bool IPropertyTable.Contains(object key)
        {
            return this[(string)key] != null;
        }
    }

    /// <summary>The screen item Bar (its properties are the attributes of its core object).</summary>
    public partial class Bar : HmiScreenItem
    {
    }

    /// <summary>The screen item Button (its properties are the attributes of its core object).</summary>
    public partial class Button : HmiScreenItem
    {
    }

    /// <summary>The screen item Circle (its properties are the attributes of its core object).</summary>
    public partial class Circle : HmiScreenItem
    {
    }

    /// <summary>The screen item DateTimeField (its properties are the attributes of its core object).</summary>
    public partial class DateTimeField : HmiScreenItem
    {
    }

    /// <summary>The screen item Ellipse (its properties are the attributes of its core object).</summary>
    public partial class Ellipse : HmiScreenItem
    {
    }

    /// <summary>The screen item GraphicIOField (its properties are the attributes of its core object).</summary>
    public partial class GraphicIOField : HmiScreenItem
    {
    }

    /// <summary>The screen item GraphicView (its properties are the attributes of its core object).</summary>
    public partial class GraphicView : HmiScreenItem
    {
    }

    /// <summary>The screen item IOField (its properties are the attributes of its core object).</summary>
    public partial class IOField : HmiScreenItem
    {
    }

    /// <summary>The screen item Line (its properties are the attributes of its core object).</summary>
    public partial class Line : HmiScreenItem
    {
    }

    // Rectangle and Group: the device proxies know them by name only (TypeResolver), as their home is an assembly
    // that the device package does not reference; internal here, so that they clash neither with System.Drawing's
    // Rectangle nor with RegularExpressions' Group in the files that import both namespaces.

    /// <summary>The screen item Rectangle (its properties are the attributes of its core object).</summary>
    internal partial class Rectangle : HmiScreenItem
    {
    }

    /// <summary>The screen item Group: screen items grouped as one (its properties are the attributes of its core object).</summary>
    internal partial class Group : HmiScreenItem
    {
    }

    /// <summary>The screen item Switch (its properties are the attributes of its core object).</summary>
    public partial class Switch : HmiScreenItem
    {
    }

    /// <summary>The screen item SymbolicIOField (its properties are the attributes of its core object).</summary>
    public partial class SymbolicIOField : HmiScreenItem
    {
    }

    /// <summary>The screen item TextField (its properties are the attributes of its core object).</summary>
    public partial class TextField : HmiScreenItem
    {
    }

    /// <summary>The screen item TrendView (its properties are the attributes of its core object).</summary>
    public partial class TrendView : HmiScreenItem
    {
    }

    /// <summary>The screen item UserView (its properties are the attributes of its core object).</summary>
    public partial class UserView : HmiScreenItem
    {
    }

    /// <summary>The screen item RecipeView (its properties are the attributes of its core object).</summary>
    public partial class RecipeView : HmiScreenItem
    {
    }

    /// <summary>The screen kind GlobalElementsView.</summary>
    public partial class GlobalElementsView : HmiScreen
    {
    }

    /// <summary>The screen kind PreviewScreen.</summary>
    public partial class PreviewScreen : HmiScreen
    {
    }

    /// <summary>The screen kind ScreenView.</summary>
    public partial class ScreenView : HmiScreen
    {
    }

    /// <summary>The screen kind Template.</summary>
    public partial class Template : HmiScreen
    {
    }

    /// <summary>The business object HmiScreen (its properties are the attributes of its core object).</summary>
    public partial class HmiScreen : HmiObject
    {
        public HmiObjectHandle ES2RTGetFirstItem { get { return GetAttribute<HmiObjectHandle>("ES2RTGetFirstItem"); } }
        public ArrayList ES2RTGetFirstItems { get { return GetAttribute<ArrayList>("ES2RTGetFirstItems"); } }
        public ArrayList ES2RTLayerBlob { get { return GetAttribute<ArrayList>("ES2RTLayerBlob"); } }
        public ArrayList ES2RTSoftkeys { get { return GetAttribute<ArrayList>("ES2RTSoftkeys"); } }
        public bool HasOverview { get { return GetAttribute<bool>("HasOverview"); } }
        public string HmiSubType { get { return GetAttribute<string>("HmiSubType"); } set { SetAttribute("HmiSubType", value); } }
        public ICollection Names { get { return GetAttribute<ICollection>("Names"); } }
        public HmiObjectHandle RDPContainer { get { return GetAttribute<HmiObjectHandle>("RDPContainer"); } }
        public bool UpdateScreen { get { return GetAttribute<bool>("UpdateScreen"); } set { SetAttribute("UpdateScreen", value); } }
    }

    /// <summary>The business object HmiScreenItem (its properties are the attributes of its core object).</summary>
    public partial class HmiScreenItem : HmiObject
    {
        public HmiObjectHandle ES2RTGetNextItem { get { return GetAttribute<HmiObjectHandle>("ES2RTGetNextItem"); } }
        public HmiObjectHandle ES2RTGetPreviousItem { get { return GetAttribute<HmiObjectHandle>("ES2RTGetPreviousItem"); } }
        public ArrayList ES2RTHmiScreenItems { get { return GetAttribute<ArrayList>("ES2RTHmiScreenItems"); } }
        public bool ES2RTIsDynamicDisabled { get { return GetAttribute<bool>("ES2RTIsDynamicDisabled"); } }
        public string HmiSubType { get { return GetAttribute<string>("HmiSubType"); } set { SetAttribute("HmiSubType", value); } }
        public ICollection Names { get { return GetAttribute<ICollection>("Names"); } }
        public HmiScreenItem NextValidHmiScreenItem { get { return GetAttribute<HmiScreenItem>("NextValidHmiScreenItem"); } }
        public HmiObjectHandle RDPContainer { get { return GetAttribute<HmiObjectHandle>("RDPContainer"); } }
    }


    /// <summary>The screen items' view in the screen editor.</summary>
    public static partial class ScreenItemView
    {
        /// <summary>Whether screen items accept tags of every type (set by the platform for the device).</summary>
        public static bool AllTagTypesAllowed { get; set; }
    }

    public partial class Template
    {
        /// <summary>The device limits of templates (set by the platform for the device).</summary>
        public static int MaxNrOfItemsPerScreen { get; set; }
        public static int MaxNrOfTagsPerScreen { get; set; }
        public static bool SupportActiveXControls { get; set; }
    }

    [Flags]
    public enum AdaptType
    {
        AdaptSize = 0x1,
        None = 0x0,
        StretchPicture = 0x2
    }

    public enum AutoSizingType
    {
        StretchPicture = 0
    }

    public enum AxisScalingType
    {
        Linear = 0
    }

    public enum BarScaleLabelHorizontalAlignment
    {
        Right = 0
    }

    public enum BarScaleStart
    {
        Zero = 0
    }

    public enum BarScalingType
    {
        Linear = 0
    }

    public enum ButtonType
    {
        BitCheckBox = 0,
        Symbol = 1,
        SymbolCheckBox = 2,
        TagSymbol = 3,
        TagText = 4,
        Text = 5,
        TextCheckBack = 6
    }

    public enum CornerStyle
    {
        Pointed = 0,
        RightCut = 1,
        Round = 2,
        TriangleLowerRight = 3
    }

    public partial class CurveListTypeConverter : TypeConverter
    {
    }

    public enum CurveWriterOrientation
    {
        Left = 0,
        Right = 1
    }

    /// <summary>The fill styles of screen items (the runtime's values).</summary>
    public enum FillStyle
    {
        Transparent = 0,
        None = Transparent,
        Solid = 0x10000,
        Pattern = 0x20000,
        Pattern_38 = Pattern + 38,
        cUserDesign = 0x30000,
        cBackground = 0x40000
    }

    public enum FlashingRate
    {
        Medium = 0
    }

    /// <summary>How a screen item flashes.</summary>
    public enum FlashingType
    {
        None = 0,
        NoFlashing = None,
        TagBackColor = 1
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class FontStyleRangeAttribute : Attribute
    {
        public FontStyleRangeAttribute(params object[] args)
        {
            Arguments = args;
        }

        public FontStyleRangeAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    public enum GraphicIOFieldType
    {
        InOutput = 0
    }

    public enum HorizontalAlignment
    {
        Center = 0,
        Left = 1,
        Right = 2
    }

    public enum IOFieldDataFormat
    {
        Decimal = 0
    }

    public enum IOFieldType
    {
        InOutput = 0
    }

    public partial class IOFieldValueTypeConverter : TypeConverter
    {
    }

    public partial class InvisiblePropertyConverter : TypeConverter
    {
    }

    public enum LineEndShapeStyle
    {
        None = 0,
        PartialShaded = 1,
        Round = 2
    }

    /// <summary>The line styles; the generator versions name the same style differently (LS_SOLID, LS_DOT, Dotted).</summary>
    public enum LineStyle
    {
        None = 0,
        Solid = 1,
        LS_SOLID = Solid,
        Dashed = 2,
        Dot = 3,
        Dotted = Dot,
        LS_DOT = Dot,
        DashDot = 4,
        DashDotDot = 5,
        Double = 6,
        Hollow = 7,
        Default = Solid
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class MapPropertyAttribute : Attribute
    {
        public MapPropertyAttribute(params object[] args)
        {
            Arguments = args;
        }

        public MapPropertyAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    public partial class PointsCollection
    {
    }

    public enum RecipeViewBasicEntryValuePos
    {

    }

    public enum RecipeViewBasicViewType
    {

    }

    public partial class ScreenLayerCollection
    {
    }

    public enum ScrollBarType
    {

    }

    public enum SwitchDirection
    {
        LeftToRight = 0
    }

    [Flags]
    public enum SwitchType
    {
        BasicSwitch = 0x1,
        TextSwitchButton = 0x2
    }

    public enum TextOrientation
    {
        Default = 0,
        Horizontal = 1
    }

    public enum TrendViewButtonBarStyle
    {
        Hmi = 0,
        Windows = 1
    }

    public enum TrendViewTimeAxisMode
    {
        Const = 0,
        ConstantAndChangingTymestamps = 1,
        Custom = 2,
        Date_And_Time = 3,
        FlyByMode = 4,
        Time = 5
    }

    public partial class TrendViewToolbarButton
    {
    }

    public partial class TrendViewToolbarButtonsTypeConverter : TypeConverter
    {
    }

    public partial class UIFillStyleTypeEditor : UITypeEditor
    {
    }

    public partial class UIHotKeyTypeConverter : TypeConverter
    {
    }

    public partial class UIIOOutputFormatEditor : UITypeEditor
    {
    }

    public partial class UIIOOutputFormatTypeConverter : TypeConverter
    {
    }

    public partial class UITrendViewToolbarButtonModalGridEditor : UITypeEditor
    {
    }

    public enum VerticalAlignment
    {
        Middle = 0,
        Top = 1
    }

    public enum ViewTypeEs
    {

    }

    public enum BarOrientation
    {
        Up = 0
    }

    public enum BarSegmentColoring
    {
        Entire = 0
    }

    public enum BarType
    {
        Normal = 0
    }

    public enum DateTimeType
    {
        Output = 0
    }

    public enum LineEndStyle
    {
        Arrow = 0,
        NoEnd = 1
    }

    public enum LineFillStyle
    {
        Solid = 0,
        Transparent = 1
    }

    public enum PasswordViewType
    {
        fwViewTypeComplex = 0,
        fwViewTypeExtended = 1,
        fwViewTypeSimple = 2
    }

    public partial class PointsCollectionTypeConverter : TypeConverter
    {
    }

    public enum ScalePosition
    {
        RightDown = 0
    }

    public enum SymbolicIOFieldType
    {
        InOutput = 0
    }

    public enum UserViewAppearance
    {
        Appearance3D = 0
    }

    public partial class GroupVisiblePropertiesConverter : TypeConverter
    {
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class PropertiesInfoForScreensAttribute : Attribute
    {
        public PropertiesInfoForScreensAttribute(params object[] args)
        {
            Arguments = args;
        }

        public PropertiesInfoForScreensAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    public partial class UIIOOutputCountDivisionsEditor : UITypeEditor
    {
    }

    public partial class UIIOOutputCountDivisionsConverter : TypeConverter
    {
    }

    public partial class UIBooleanEditor : UITypeEditor
    {
    }

    public partial class TabSequence
    {
    }
}
