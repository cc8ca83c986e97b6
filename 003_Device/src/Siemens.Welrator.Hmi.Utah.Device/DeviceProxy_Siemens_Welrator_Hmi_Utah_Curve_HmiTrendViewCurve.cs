/*
 * Wraps one curve object behind typed properties for a property grid. Every setter writes through
 * the IPropertyAccess indexer under a key equal to the property name, and every getter reads back
 * through GetIndexedValue with the expected type. The wrapped object is held twice, once by the
 * base proxy and once in baseHmiObject for writes, and the BaseHmiObject setter keeps both in
 * step. Enum getters that have an _IsValid method check the stored value and fall back to
 * GetDefaultValue when the check fails. Static members give the target type, which is registered
 * with TypeResolver on the first GetTargetType call, plus an instance limit and two supported tag
 * type lists.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Drawing.Design;
  using Siemens.Welrator.Hmi.Utah.Common.Base;
  using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
  using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    
/// <summary>
/// Adds the trend-view specific properties on top of the HmiCurve proxy it derives from.
/// </summary>
[NoReplace]
  public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiTrendViewCurve : DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiCurve
  {
	 /// <summary>
	 /// Write-side reference to the wrapped object. All setters go through its string indexer, so
	 /// it must be non-null before any property is assigned, while reads never use it.
	 /// </summary>
	 private IPropertyAccess baseHmiObject;
	 /// <summary>
	 /// The explicit cast to HmiCurve throws InvalidCastException when the object is some other
	 /// IPropertyAccess, while null passes through the cast. The same reference is then kept for
	 /// writes.
	 /// </summary>
	 public DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiTrendViewCurve(IPropertyAccess BaseHmiObject) : base((Siemens.Welrator.Hmi.Utah.Curve.HmiCurve)BaseHmiObject)
	 {
		baseHmiObject = BaseHmiObject;
	}
	 /// <summary>
	 /// Setting forwards to the base first, then refreshes baseHmiObject with an as-cast. A value
	 /// that doesn't implement IPropertyAccess leaves the field null, so later property writes have
	 /// no target. Reading just returns the base's value.
	 /// </summary>
	 public override IHmiObject BaseHmiObject
   	 {
		set
		{
			base.BaseHmiObject = value;
			baseHmiObject = value as IPropertyAccess;
		}
		get
		{return base.BaseHmiObject;}
	 }

	 /// <summary>
	 /// Builds a proxy of this same type for another object. The cast here throws
	 /// InvalidCastException if hmiObject doesn't implement IPropertyAccess, and the constructor's
	 /// cast further requires an HmiCurve.
	 /// </summary>
	 public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
	 {
		return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiTrendViewCurve((IPropertyAccess)hmiObject);
   	 }

	 /// <summary>
	 /// Registers the type name, paired with the second string, only while the static
	 /// IsNotRegistered flag is still set. It then resolves by that same name on every call, so
	 /// both calls must use the identical name string.
	 /// </summary>
	 public static Type GetTargetType()
	 {
		if ( IsNotRegistered)
		{
			TypeResolver.RegisterType( "Siemens.Welrator.Hmi.Utah.Curve.HmiTrendViewCurve", "Siemens.Welrator.Hmi.Curve.CurveManagers.Scan");
			// Clearing the flag after registration makes later calls go straight to Resolve, so
			// RegisterType runs once for as long as the static field lives.
			IsNotRegistered = false;
		}
		return TypeResolver.Resolve( "Siemens.Welrator.Hmi.Utah.Curve.HmiTrendViewCurve");
	 }

/// <summary>
/// Fixed at 25 for every caller; nothing in this class reads it.
/// </summary>
public static int MaxNrOfInstances
{
get {return 25;}
}

/// <summary>
/// Returns the shared static array itself, not a copy, so a caller that writes into it changes the
/// list for all later callers.
/// </summary>
public static Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes[] SupportedTagTypes
{
get {return s_SupportedTagTypes;}
}

/// <summary>
/// Shares its array the same way as SupportedTagTypes. This list holds the first eight of those
/// twelve types, ending at LREAL, without USINT, UINT, UDINT and LWORD.
/// </summary>
public static Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes[] SupportedTagTypesForAreaPointer
{
get {return s_SupportedTagTypesForAreaPointer;}
}

#region Properties

       /// <summary>
       /// BarWidth sits in the "(General)" category, separate from the "General" one most
       /// properties use. The getter unboxes to int, so a null or non-int stored value throws
       /// instead of yielding a default.
       /// </summary>
       [Category("(General)")]
       [Description("Width of bars")]
       [Editor(typeof(UISpinEditor), typeof(System.Drawing.Design.UITypeEditor))]
       [System.ComponentModel.DefaultValueAttribute(typeof(int), "50")]
       [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList]
       [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.IntegerTypeConverter))]
       public int BarWidth
       {
               set
               {
                baseHmiObject["BarWidth"] = value;
               }
            get
            {
        return   (int) this.GetIndexedValue("BarWidth", typeof(int));
               }
       }


       /// <summary>
       /// Repaint only redraws the grid after a change. It does not re-query other properties, as
       /// RefreshProperties.All does on the tag handle properties below.
       /// </summary>
       [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
       [Category("General")]
       [Description("Bit")]
       [System.ComponentModel.DefaultValueAttribute(typeof(int), "1")]
       [Editor(typeof(UISpinEditor), typeof(System.Drawing.Design.UITypeEditor))]
       [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList]
       [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.IntegerTypeConverter))]
       public int Bit
       {
               set
               {
                baseHmiObject["Bit"] = value;
               }
            get
            {
        return   (int) this.GetIndexedValue("Bit", typeof(int));
               }
       }


       /// <summary>
       /// The bool getter unboxes like the int properties, so a missing stored value throws
       /// NullReferenceException rather than reading as false.
       /// </summary>
       [Category("General")]
       [System.ComponentModel.DefaultValueAttribute(typeof(bool), "false")]
       [Description("switch buffer")]
       [Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
       [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList]
       [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
       public bool Buffer
       {
               set
               {
                baseHmiObject["Buffer"] = value;
               }
            get
            {
        return   (bool) this.GetIndexedValue("Buffer", typeof(bool));
               }
       }


       /// <summary>
       /// This ApplicableTypes condition is the strictest of the tag handles: it adds
       /// TrendBufferValid=1 and ArrayCount&gt;1 to UseMultiplexing=0. RefreshProperties.All makes
       /// the grid re-read every property after a change.
       /// </summary>
       [Category("General")]
       [Description("Tag for buffer")]
       [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(@".Tag.HmiTag", @"Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", @"Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", @"TrendBufferValid=1 AND ArrayCount>1 AND UseMultiplexing=0", true, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.Strict)]
       [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList]
       [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All)]
       public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle BufferTag
       {
               set
               {
                baseHmiObject["BufferTag"] = value;
               }
            get
            {
        // The as-cast yields null for a null stored value or one of another type, so callers must
        // allow a null handle.
        return   this.GetIndexedValue("BufferTag", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
               }
       }


       /// <summary>
       /// The Range attribute lists the same four modes that CurveDisplayMode_IsValid accepts.
       /// Changing one without the other lets the editor offer values that the getter then
       /// replaces.
       /// </summary>
       [System.ComponentModel.DefaultValueAttribute(typeof(Siemens.Welrator.Hmi.Utah.Curve.CurveMode), "Interpolated")]
       [Range(Siemens.Welrator.Hmi.Utah.Curve.CurveMode.Histogram1,Siemens.Welrator.Hmi.Utah.Curve.CurveMode.Interpolated,Siemens.Welrator.Hmi.Utah.Curve.CurveMode.Bar,Siemens.Welrator.Hmi.Utah.Curve.CurveMode.Histogram2)]
       [Editor(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
       [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList]
       [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
       [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
       public Siemens.Welrator.Hmi.Utah.Curve.CurveMode CurveDisplayMode
       {
               set
               {
                baseHmiObject["CurveDisplayMode"] = value;
               }
            get
            {
			// Reads the raw stored mode first; it can be any value of the enum type, including
			// integers with no named member.
			Siemens.Welrator.Hmi.Utah.Curve.CurveMode CurveDisplayModeValue = (Siemens.Welrator.Hmi.Utah.Curve.CurveMode) this.GetIndexedValue("CurveDisplayMode", typeof(Siemens.Welrator.Hmi.Utah.Curve.CurveMode));
            // The initial result is only a placeholder. GetDefaultValue overwrites it through the
            // out parameter before it is compared, and it is never read on the valid path.
            Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults result = new Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults();
            // For example, a stored Bar passes and is returned as is, while a stored mode outside
            // the four triggers the default lookup.
            if (CurveDisplayMode_IsValid(CurveDisplayModeValue) == false)
            {
                object defaultValue = this.GetDefaultValue("CurveDisplayMode", out result);
                // When the default lookup itself reports InvalidValue, the invalid stored mode is
                // returned unchanged rather than throwing.
                if(result != PropertyResults.InvalidValue)
                {
                     CurveDisplayModeValue = (Siemens.Welrator.Hmi.Utah.Curve.CurveMode) defaultValue;
                }
            }
            return CurveDisplayModeValue;
               }
       }


        /// <summary>
        /// Membership test against the four modes. Being public, it can also be called from outside
        /// the getter.
        /// </summary>
        public  bool CurveDisplayMode_IsValid(Siemens.Welrator.Hmi.Utah.Curve.CurveMode currentValue)
        {
            if (currentValue != Siemens.Welrator.Hmi.Utah.Curve.CurveMode.Histogram1 && currentValue != Siemens.Welrator.Hmi.Utah.Curve.CurveMode.Interpolated && currentValue != Siemens.Welrator.Hmi.Utah.Curve.CurveMode.Bar && currentValue != Siemens.Welrator.Hmi.Utah.Curve.CurveMode.Histogram2)
            {
                return false;
            }
            return true;
        }




       /// <summary>
       /// The getter returns GetNearestColor's result for the stored color, not the stored color
       /// itself.
       /// </summary>
       [Category("General")]
       [Description("Foreground color")]
       [Editor(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
       [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList]
       [System.ComponentModel.DefaultValueAttribute(typeof(Color), "Black")]
       [TypeConverter(typeof(ColorToRGBConverter))]
       public Color ForeColor
       {
               set
               {
                baseHmiObject["ForeColor"] = value;
               }
            get
            {
        return  this.GetNearestColor( (Color) this.GetIndexedValue("ForeColor", typeof(Color)));
               }
       }


       /// <summary>
       /// Holds its data as a single string handled by a dedicated editor and converter, with an
       /// empty string as its declared default. Unlike most properties here, it has no
       /// IncludeInPropertyList attribute.
       /// </summary>
       [Category("General")]
       [Description("Limits configuration properties for the trend")]
       [Editor(typeof(Siemens.Welrator.Hmi.Utah.Curve.UITrendViewCurveLimitsEditor), typeof(System.Drawing.Design.UITypeEditor))]
       [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
       [System.ComponentModel.Browsable(true)]
       [System.ComponentModel.DefaultValueAttribute(typeof(string), "")]
       [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Curve.TrendViewCurveLimitsTypeConverter))]
       public string GridEditorLimits
       {
               set
               {
                baseHmiObject["GridEditorLimits"] = value;
               }
            get
            {
        // The as-cast returns null for a null or non-string stored value, not the declared ""
        // default.
        return   this.GetIndexedValue("GridEditorLimits", typeof(string)) as string;
               }
       }


       /// <summary>
       /// Follows the same pattern as GridEditorLimits, using the style editor and converter.
       /// </summary>
       [Category("General")]
       [Description("Curve style properties for the trend")]
       [Editor(typeof(Siemens.Welrator.Hmi.Utah.Curve.UITrendViewCurveStyleEditor), typeof(System.Drawing.Design.UITypeEditor))]
       [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
       [System.ComponentModel.Browsable(true)]
       [System.ComponentModel.DefaultValueAttribute(typeof(string), "")]
       [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Curve.TrendViewCurveStyleTypeConverter))]
       public string GridEditorStyle
       {
               set
               {
                baseHmiObject["GridEditorStyle"] = value;
               }
            get
            {
        return   this.GetIndexedValue("GridEditorStyle", typeof(string)) as string;
               }
       }


       /// <summary>
       /// Uses BooleanTypeConverter, while Buffer declares no converter. Its getter unboxes and so
       /// needs a stored bool.
       /// </summary>
       [Category("General")]
       [Description("Limit value line")]
       [Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
       [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList]
       [System.ComponentModel.DefaultValueAttribute(typeof(bool), "false")]
       [TypeConverter(typeof(BooleanTypeConverter))]
       public bool LimitValueLine
       {
               set
               {
                baseHmiObject["LimitValueLine"] = value;
               }
            get
            {
        return   (bool) this.GetIndexedValue("LimitValueLine", typeof(bool));
               }
       }


       /// <summary>
       /// Range and LineStyle_IsValid both allow only Solid and Dot. The getter applies the same
       /// validate-then-default steps as CurveDisplayMode.
       /// </summary>
       [Range(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Solid,Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Dot)]
       [System.ComponentModel.DefaultValueAttribute(typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle), "Solid")]
       [Editor(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
       [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList]
       [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
       public Siemens.Welrator.Hmi.Utah.GraphX.LineStyle LineStyle
       {
               set
               {
                baseHmiObject["LineStyle"] = value;
               }
            get
            {
			Siemens.Welrator.Hmi.Utah.GraphX.LineStyle LineStyleValue = (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle) this.GetIndexedValue("LineStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle));
            Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults result = new Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults();
            if (LineStyle_IsValid(LineStyleValue) == false)
            {
                object defaultValue = this.GetDefaultValue("LineStyle", out result);
                // With no usable default, the invalid stored style is returned as is.
                if(result != PropertyResults.InvalidValue)
                {
                     LineStyleValue = (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle) defaultValue;
                }
            }
            return LineStyleValue;
               }
       }


        /// <summary>
        /// Two-value membership check; any other LineStyle member counts as invalid, even if the
        /// enum defines it.
        /// </summary>
        public  bool LineStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle currentValue)
        {
            if (currentValue != Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Solid && currentValue != Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Dot)
            {
                return false;
            }
            return true;
        }




       /// <summary>
       /// Read through GetNearestColor in the same way as ForeColor.
       /// </summary>
       [Category("General")]
       [Description("Color to display at runtime for lower limit value")]
       [Editor(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
       [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList]
       [System.ComponentModel.DefaultValueAttribute(typeof(Color), "Yellow")]
       [TypeConverter(typeof(ColorToRGBConverter))]
       public Color LowerLimitColor
       {
               set
               {
                baseHmiObject["LowerLimitColor"] = value;
               }
            get
            {
        return  this.GetNearestColor( (Color) this.GetIndexedValue("LowerLimitColor", typeof(Color)));
               }
       }


       /// <summary>
       /// MergableProperty(false) keeps the grid from showing this property when several objects
       /// are selected at once. Unlike most properties here, it declares no default value.
       /// </summary>
       [Browsable(true)]
       [Category("Misc")]
       [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList]
       [MergableProperty(false)]
       public string Name
       {
               set
               {
                baseHmiObject["Name"] = value;
               }
            get
            {
        return   this.GetIndexedValue("Name", typeof(string)) as string;
               }
       }


       /// <summary>
       /// Stored and read as decimal. The unbox cast requires a boxed decimal, so a stored int or
       /// double throws InvalidCastException.
       /// </summary>
       [System.ComponentModel.DefaultValueAttribute(typeof(decimal), "1")]
       [Category("General")]
       [Description("Pulse")]
       [Editor(typeof(UISpinEditor), typeof(System.Drawing.Design.UITypeEditor))]
       [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList]
       [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.DecimalTypeConverter))]
       public decimal Pulse
       {
               set
               {
                baseHmiObject["Pulse"] = value;
               }
            get
            {
        return   (decimal) this.GetIndexedValue("Pulse", typeof(decimal));
               }
       }


       /// <summary>
       /// Shares the "(General)" category with BarWidth, and reads unbox to int like the other int
       /// properties.
       /// </summary>
       [Category("(General)")]
       [Description("Samples")]
       [Editor(typeof(UISpinEditor), typeof(System.Drawing.Design.UITypeEditor))]
       [System.ComponentModel.DefaultValueAttribute(typeof(int), "100")]
       [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList]
       [Browsable(true)]
       [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.IntegerTypeConverter))]
       public int Samples
       {
               set
               {
                baseHmiObject["Samples"] = value;
               }
            get
            {
        return   (int) this.GetIndexedValue("Samples", typeof(int));
               }
       }



       /// <summary>
       /// Unlike CurveDisplayMode, LineStyle and TrendType, this enum getter has no validity check,
       /// so an undefined AxisSide value is returned as stored.
       /// </summary>
       [Browsable(true)]
       [Category("General")]
       [Description("axis side for the trend")]
       [Editor(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
       [System.ComponentModel.DefaultValueAttribute(typeof(Siemens.Welrator.Hmi.Utah.Curve.AxisSide), "Left")]
       [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList]
       [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
       public Siemens.Welrator.Hmi.Utah.Curve.AxisSide Side
       {
               set
               {
                baseHmiObject["Side"] = value;
               }
            get
            {
        return   (Siemens.Welrator.Hmi.Utah.Curve.AxisSide) this.GetIndexedValue("Side", typeof(Siemens.Welrator.Hmi.Utah.Curve.AxisSide));
               }
       }


       /// <summary>
       /// Browsable(false) hides it from the grid and it lacks IncludeInPropertyList, so it is
       /// reached only through code.
       /// </summary>
       [Browsable(false)]
       [System.ComponentModel.DefaultValueAttribute(typeof(int), "0")]
       public int SortIndex
       {
               set
               {
                baseHmiObject["SortIndex"] = value;
               }
            get
            {
        return   (int) this.GetIndexedValue("SortIndex", typeof(int));
               }
       }


       /// <summary>
       /// String-backed like the GridEditor properties, edited through the data-source editor and
       /// converted by TrendSourceTypeConverter.
       /// </summary>
       [Browsable(true)]
       [Category("General")]
       [Description("Source properties for the trend")]
       [Editor(typeof(Siemens.Welrator.Hmi.Utah.Curve.UITrendViewCurveDataSourceEditor), typeof(System.Drawing.Design.UITypeEditor))]
       [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
       [System.ComponentModel.DefaultValueAttribute(typeof(string), "")]
       [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Curve.TrendSourceTypeConverter))]
       public string SourceProp
       {
               set
               {
                baseHmiObject["SourceProp"] = value;
               }
            get
            {
        return   this.GetIndexedValue("SourceProp", typeof(string)) as string;
               }
       }


       /// <summary>
       /// Read through GetNearestColor in the same way as ForeColor.
       /// </summary>
       [Category("General")]
       [Description("Color to display at runtime for uncertain status")]
       [Editor(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
       [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList]
       [System.ComponentModel.DefaultValueAttribute(typeof(Color), "Blue")]
       [TypeConverter(typeof(ColorToRGBConverter))]
       public Color StatusColor
       {
               set
               {
                baseHmiObject["StatusColor"] = value;
               }
            get
            {
        return  this.GetNearestColor( (Color) this.GetIndexedValue("StatusColor", typeof(Color)));
               }
       }


       /// <summary>
       /// Its ApplicableTypes condition requires AreaPointerValid=1 as well as UseMultiplexing=0,
       /// the same condition TrendTransferOne and TrendTransferTwo use. It has no
       /// IncludeInPropertyList.
       /// </summary>
       [Category("General")]
       [Description("Trend request")]
       [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(@".Tag.HmiTag", @"Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", @"Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", @"AreaPointerValid=1 AND UseMultiplexing=0", true, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.Strict)]
       [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All)]
       public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle TrendRequest
       {
               set
               {
                baseHmiObject["TrendRequest"] = value;
               }
            get
            {
        return   this.GetIndexedValue("TrendRequest", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
               }
       }


       /// <summary>
       /// Its condition only requires UseMultiplexing=0, the loosest of the four tag handles.
       /// Unlike the area-pointer handles, it carries IncludeInPropertyList.
       /// </summary>
       [Category("General")]
       [Description("Tag for a trend")]
       [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(@".Tag.HmiTag", @"Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", @"Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", @"UseMultiplexing=0", true, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.Strict)]
       [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList]
       [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All)]
       public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle TrendTag
       {
               set
               {
                baseHmiObject["TrendTag"] = value;
               }
            get
            {
        return   this.GetIndexedValue("TrendTag", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
               }
       }


       /// <summary>
       /// Same attributes and read path as TrendRequest, under its own key.
       /// </summary>
       [Category("General")]
       [Description("Trend transfer 1")]
       [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(@".Tag.HmiTag", @"Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", @"Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", @"AreaPointerValid=1 AND UseMultiplexing=0", true, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.Strict)]
       [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All)]
       public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle TrendTransferOne
       {
               set
               {
                baseHmiObject["TrendTransferOne"] = value;
               }
            get
            {
        return   this.GetIndexedValue("TrendTransferOne", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
               }
       }


       /// <summary>
       /// Same as TrendTransferOne apart from the key and description.
       /// </summary>
       [Category("General")]
       [Description("Trend transfer 2")]
       [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(@".Tag.HmiTag", @"Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", @"Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", @"AreaPointerValid=1 AND UseMultiplexing=0", true, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.Strict)]
       [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All)]
       public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle TrendTransferTwo
       {
               set
               {
                baseHmiObject["TrendTransferTwo"] = value;
               }
            get
            {
        return   this.GetIndexedValue("TrendTransferTwo", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
               }
       }


       /// <summary>
       /// The Range attribute names only CyclicTriggeredRealTime, which is also the only value
       /// TrendType_IsValid accepts.
       /// </summary>
       [System.ComponentModel.DefaultValueAttribute(typeof(Siemens.Welrator.Hmi.Utah.Curve.TrendType), "CyclicTriggeredRealTime")]
       [Range(Siemens.Welrator.Hmi.Utah.Curve.TrendType.CyclicTriggeredRealTime)]
       [Category("General")]
       [Browsable(true)]
       [Description("Trend type")]
       [Editor(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
       [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList]
       [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
       [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
       public Siemens.Welrator.Hmi.Utah.Curve.TrendType TrendType
       {
               set
               {
                baseHmiObject["TrendType"] = value;
               }
            get
            {
			Siemens.Welrator.Hmi.Utah.Curve.TrendType TrendTypeValue = (Siemens.Welrator.Hmi.Utah.Curve.TrendType) this.GetIndexedValue("TrendType", typeof(Siemens.Welrator.Hmi.Utah.Curve.TrendType));
            Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults result = new Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults();
            // For example, a stored value of any other member fails the check and is swapped for
            // GetDefaultValue's result, unless that lookup reports InvalidValue.
            if (TrendType_IsValid(TrendTypeValue) == false)
            {
                object defaultValue = this.GetDefaultValue("TrendType", out result);
                if(result != PropertyResults.InvalidValue)
                {
                     TrendTypeValue = (Siemens.Welrator.Hmi.Utah.Curve.TrendType) defaultValue;
                }
            }
            return TrendTypeValue;
               }
       }


        /// <summary>
        /// Single-member check: anything other than CyclicTriggeredRealTime is invalid.
        /// </summary>
        public  bool TrendType_IsValid(Siemens.Welrator.Hmi.Utah.Curve.TrendType currentValue)
        {
            if (currentValue != Siemens.Welrator.Hmi.Utah.Curve.TrendType.CyclicTriggeredRealTime)
            {
                return false;
            }
            return true;
        }




       /// <summary>
       /// Read through GetNearestColor like the other colors, but it declares no TypeConverter,
       /// unlike ForeColor, LowerLimitColor and StatusColor.
       /// </summary>
       [Editor(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
       [System.ComponentModel.DefaultValueAttribute(typeof(Color), "Red")]
       [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList]
       [Category("General")]
       [Description("Color to display at runtime for upper limit value")]
       public Color UpperLimitColor
       {
               set
               {
                baseHmiObject["UpperLimitColor"] = value;
               }
            get
            {
        return  this.GetNearestColor( (Color) this.GetIndexedValue("UpperLimitColor", typeof(Color)));
               }
       }


#endregion Properties


	 #region private SupportedTagTypes
	 /// <summary>
	 /// Static flag shared by all instances; it starts true and GetTargetType clears it once after
	 /// RegisterType.
	 /// </summary>
	 private static bool IsNotRegistered = true;
	 /// <summary>
	 /// Twelve tag types handed out by SupportedTagTypes, in this array order.
	 /// </summary>
	 private static Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes[] s_SupportedTagTypes = new Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes[] 
    {  
	Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.BYTE	,
	Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.WORD	,
	Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.DWORD	,
	Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.SINT	,
	Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.INT	,
	Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.DINT	,
	Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.REAL	,
	Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.LREAL	,
	Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.USINT	,
	Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.UINT	,
	Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.UDINT	,
	Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.LWORD	}; 

	 /// <summary>
	 /// Eight tag types for area pointers: the leading eight of s_SupportedTagTypes, in the same
	 /// order.
	 /// </summary>
	 private static Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes[] s_SupportedTagTypesForAreaPointer = new Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes[] 
    {  
	Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.BYTE	,
	Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.WORD	,
	Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.DWORD	,
	Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.SINT	,
	Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.INT	,
	Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.DINT	,
	Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.REAL	,
	Siemens.Welrator.Hmi.Utah.Tag.InternalDataTypes.LREAL	}; 
	#endregion
  }
}
