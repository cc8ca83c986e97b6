/*
 * Exposes the settings of one online trend view curve as typed properties for property grids and
 * editors. Each getter reads a named value through the inherited GetIndexedValue, and each setter
 * writes through the IPropertyAccess indexer of the wrapped object kept in baseHmiObject. The
 * constructor and the BaseHmiObject override keep that field pointing at the same object the base
 * class wraps. Enum getters pass through GetValidatedValue with a matching *_IsValid predicate,
 * which swaps a value that matches none of the listed members for a default when one is found. The
 * static GetTargetType registers a type name once per process and then resolves it, and
 * CreateProxy builds a fresh proxy for another object.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Curve;
using Siemens.Welrator.Hmi.Utah.Common.UI;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.GraphX;

namespace Siemens.Welrator.Hmi.Utah.Device
{
    /// <summary>
    /// The three arrays line up by position: UpdateCycle pairs with HmiObjectHandle, OnlineTag with
    /// HmiObjectHandle and ProviderClsid with string, each with one entry in the third array.
    /// Renaming or retyping any of these properties means editing this attribute by hand, because
    /// nothing ties it to the declarations below.
    /// </summary>
    [PropertiesInfoForReports(new string[] { "UpdateCycle", "OnlineTag", "ProviderClsid" }, new Type[] { typeof(HmiObjectHandle), typeof(HmiObjectHandle), typeof(string) }, new string[] { "", "", "" })]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiOnlineTrendViewCurve : DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiCurve
    {
        // Holds the same object the base class wraps, typed as IPropertyAccess, so the setters can
        // write through its string indexer. It is reassigned only in the constructor and in the
        // BaseHmiObject setter, and every setter in the class dereferences it without a null
        // check.
        private IPropertyAccess baseHmiObject;

        #region Constructors
        // The argument must be both an IPropertyAccess and an HmiCurve. The cast to HmiCurve in
        // the base call throws InvalidCastException for any other object before the field is
        // assigned.
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiOnlineTrendViewCurve(IPropertyAccess BaseHmiObject) : base((HmiCurve)BaseHmiObject)
        {
            // Storing the argument here lets the setters use the indexer directly. Without this
            // assignment every setter would throw NullReferenceException, while getters, which go
            // through the base class, would still work.
            baseHmiObject = BaseHmiObject;
        }
        #endregion

        #region Public Methods
        // Overridden so that replacing the wrapped object also refreshes the local baseHmiObject
        // field. If only the base were updated, getters would read the new object while setters
        // kept writing to the old one.
        public override IHmiObject BaseHmiObject
        {
            get
            {
                return base.BaseHmiObject;
            }
            set
            {
                // The base is updated first, so it sees the value before the local field changes.
                // The getter simply returns the base value.
                base.BaseHmiObject = value;
                // The "as" conversion yields null for an object that does not implement
                // IPropertyAccess. The assignment still succeeds, but every later setter call then
                // throws NullReferenceException, while getters keep working through the base.
                baseHmiObject = value as IPropertyAccess;
            }
        }
        #endregion
        
        #region meta-code
        // Acts as a factory. The returned proxy is a new instance wrapping hmiObject, and it
        // shares no instance state with this one, apart from the static registration flag.
        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
        {
            // The cast to IPropertyAccess throws InvalidCastException for an object without that
            // interface. The constructor then casts the same object to HmiCurve, so the object has
            // to satisfy both.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiOnlineTrendViewCurve((IPropertyAccess)hmiObject);
        }
        #endregion

        // Returns the type whose name is the first string below. On the first call it registers
        // that name with TypeResolver, using the second string, and it resolves the name again on
        // every call.
        public static Type GetTargetType()
        {
            // IsNotRegistered is static, so a single registration covers all instances. The check
            // and the update use no lock.
            if (IsNotRegistered == true)
            {
                TypeResolver.RegisterType(@"Siemens.Welrator.Hmi.Utah.Curve.HmiOnlineTrendViewCurve", @"Siemens.Welrator.Hmi.Curve.CurveManagers.Scan");
                // The flag is cleared only after RegisterType returns. If registration throws, the
                // flag stays true and the next call tries to register again.
                IsNotRegistered = false;
            }
            // Resolution is not cached and runs on every call, even after registration has already
            // happened.
            return TypeResolver.Resolve(@"Siemens.Welrator.Hmi.Utah.Curve.HmiOnlineTrendViewCurve");
        }


// Starts true for the process lifetime and is set to false once by GetTargetType. No other member
// in the class reads or writes it.
static bool IsNotRegistered = true;

        #region Validated enum access
        // Shared path for every enum getter that has a predicate. It reads the raw value, asks
        // isValid, and only when that fails looks up a default. Example: a stored CurveDisplayMode
        // that matches none of Interpolated, StepAfter or BarChart fails CurveDisplayMode_IsValid,
        // so the getter returns the default from GetDefaultValue instead.
        private T GetValidatedValue<T>(string propertyName, Func<T, bool> isValid)
        {
            // This unboxing cast requires the stored object to be a boxed T. A null or a boxed
            // value of another type throws before validation is ever reached.
            T value = (T)GetIndexedValue(propertyName, typeof(T));
            // Only read after GetDefaultValue has overwritten it through the out parameter. On the
            // valid path it is never inspected.
            PropertyResults result = default(PropertyResults);
            // Valid values return unchanged, and GetDefaultValue is never called for them.
            if (!isValid(value))
            {
                object defaultValue = GetDefaultValue(propertyName, out result);
                // When no default is found, the invalid value itself is returned, so callers can
                // still see a value outside the predicate's set.
                if (result != PropertyResults.NotFound)
                {
                    // The default is cast to T as well. A default of another type throws
                    // InvalidCastException here.
                    value = (T)defaultValue;
                }
            }
            // Nothing is written back, so the stored value stays invalid and each later read
            // repeats the check and the substitution.
            return value;
        }

        // The six private getters below differ only in the property name string and the predicate
        // they pass in. The name must match the indexed property name exactly, because it is used
        // for both the read and the default lookup.
        private Siemens.Welrator.Hmi.Utah.Curve.CurveMode getCurveDisplayMode()
        {
            return GetValidatedValue<Siemens.Welrator.Hmi.Utah.Curve.CurveMode>("CurveDisplayMode", CurveDisplayMode_IsValid);
        }

        private Siemens.Welrator.Hmi.Utah.GraphX.LineStyle getLineStyle()
        {
            return GetValidatedValue<Siemens.Welrator.Hmi.Utah.GraphX.LineStyle>("LineStyle", LineStyle_IsValid);
        }

        private Siemens.Welrator.Hmi.Utah.Curve.SourceType getSourceType()
        {
            return GetValidatedValue<Siemens.Welrator.Hmi.Utah.Curve.SourceType>("SourceType", SourceType_IsValid);
        }

        private Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode getTimeAxisRangeDefinition()
        {
            return GetValidatedValue<Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode>("TimeAxisRangeDefinition", TimeAxisRangeDefinition_IsValid);
        }

        private Siemens.Welrator.Hmi.Utah.Curve.TimeFormat getTimeAxisTimeFormat()
        {
            return GetValidatedValue<Siemens.Welrator.Hmi.Utah.Curve.TimeFormat>("TimeAxisTimeFormat", TimeAxisTimeFormat_IsValid);
        }

        private Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit getTimeRangeBase()
        {
            return GetValidatedValue<Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit>("TimeRangeBase", TimeRangeBase_IsValid);
        }
        #endregion

        // Read-only and hidden from property grids through Browsable(false), so only code can read
        // it through this proxy. DefaultValue is metadata for designers and does not set the
        // stored value.
        [System.ComponentModel.Browsable(false)]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        // IndexedProperty return type: System.Boolean
        [DefaultValue(typeof(bool), "True")]
        public bool Autorange
        {
            get
            {
                // The (bool) unboxing cast needs a boxed Boolean. A null from GetIndexedValue
                // throws NullReferenceException, and another boxed type throws
                // InvalidCastException. The same holds for every bool getter below.
                return (bool)GetIndexedValue("Autorange", typeof(bool));
            }
        }

        // Read-only and hidden, with the same pattern as Autorange: there is no setter, so the
        // value can only be read through this proxy.
        [System.ComponentModel.Browsable(false)]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        // IndexedProperty return type: System.Boolean
        [DefaultValue(typeof(bool), "True")]
        public bool CoarseGrid
        {
            get
            {
                return (bool)GetIndexedValue("CoarseGrid", typeof(bool));
            }
        }

        // A third read-only hidden flag. Code that needs to change it has to go through the
        // wrapped object, because the proxy offers no setter.
        [System.ComponentModel.Browsable(false)]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        // IndexedProperty return type: System.Boolean
        [DefaultValue(typeof(bool), "True")]
        public bool ConfigureTimeAxis
        {
            get
            {
                return (bool)GetIndexedValue("ConfigureTimeAxis", typeof(bool));
            }
        }

        // Edited with the color editor and converted through ColorToRGBConverter. Its
        // SupportedDynamicTypes set includes STRING_TYPE and COM_COMMON_PROXY_TYPE, unlike the
        // other color properties in the class.
        [System.ComponentModel.Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        // IndexedProperty return type: System.Drawing.Color
        [System.ComponentModel.TypeConverter(typeof(ColorToRGBConverter))]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.STRING_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_COMMON_PROXY_TYPE)]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        public System.Drawing.Color CurveColor
        {
            get
            {
                
                System.Drawing.Color curvecolorValue = (System.Drawing.Color)GetIndexedValue("CurveColor", typeof(System.Drawing.Color));
                // The getter returns GetNearestColor's result, not the raw stored color. A read
                // after a write therefore goes through GetNearestColor, while the stored value
                // stays exactly as written.
                return GetNearestColor(curvecolorValue);
            }
            set
            {
                // The setter stores the given Color with no conversion or validation.
                baseHmiObject["CurveColor"] = value;
            }
        }

        // The Range attribute lists the same three members that CurveDisplayMode_IsValid accepts.
        // The two lists are independent, so adding a curve mode means updating both. Repaint asks
        // the property grid to redraw after a change.
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [Range(Siemens.Welrator.Hmi.Utah.Curve.CurveMode.Interpolated, Siemens.Welrator.Hmi.Utah.Curve.CurveMode.StepAfter, Siemens.Welrator.Hmi.Utah.Curve.CurveMode.BarChart)]
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        [System.ComponentModel.Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [IncludeInPropertyList()]
        // IndexedProperty return type: Siemens.Welrator.Hmi.Utah.Curve.CurveMode
        [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.Curve.CurveMode), "Interpolated")]
        public Siemens.Welrator.Hmi.Utah.Curve.CurveMode CurveDisplayMode
        {
            get
            {

                // Routed through GetValidatedValue, so a stored value outside the three accepted
                // members comes back as the default when one exists.
                return getCurveDisplayMode();
            }
            set
            {
                // Writes are not checked against CurveDisplayMode_IsValid, so an out-of-range
                // value is stored and is only corrected on the next read.
                baseHmiObject["CurveDisplayMode"] = value;
            }
        }

        // Returns true only for Interpolated, StepAfter and BarChart. An enum variable can hold
        // any integer of its underlying type, so a cast number that matches no member falls to
        // default and returns false.
        public bool CurveDisplayMode_IsValid(Siemens.Welrator.Hmi.Utah.Curve.CurveMode currentValue)
        {
            switch (currentValue)
            {
              case Siemens.Welrator.Hmi.Utah.Curve.CurveMode.Interpolated:
              case Siemens.Welrator.Hmi.Utah.Curve.CurveMode.StepAfter:
              case Siemens.Welrator.Hmi.Utah.Curve.CurveMode.BarChart:
              break;
              default:
                return false;
            }
            return true;
        }        

        // IndexedProperty return type: System.Int32
        [System.ComponentModel.Browsable(false)]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.STRING_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_COMMON_PROXY_TYPE)]
        [DefaultValue(typeof(int), "-1")]
        public int CurveDrawMode
        {
            // Read-only and hidden. The int unboxing cast throws if the stored object is not a
            // boxed Int32.
            get
            {
                return (int)GetIndexedValue("CurveDrawMode", typeof(int));
            }
        }

        // The Range attribute (1 to 10) feeds the spin editor, but the setter itself does not
        // enforce it. CurveLineWidth_IsValid repeats the same bounds as separate code.
        [Range(MinValue = 1, MaxValue = 10)]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        // IndexedProperty return type: System.Int32
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.STRING_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_COMMON_PROXY_TYPE)]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(int), "1")]
        public int CurveLineWidth
        {
            get
            {
                return (int)GetIndexedValue("CurveLineWidth", typeof(int));
            }
            set
            {

                // No range check happens here, so a value such as 0 or 25 is passed straight to
                // the wrapped object.
                baseHmiObject["CurveLineWidth"] = value;
            }
        }

        // Inclusive bounds. For example, 1 and 10 return true, while 0 and 11 return false. The
        // getter and setter do not call this method.
        public bool CurveLineWidth_IsValid(int currentValue)
        {
            if (currentValue < (int)1 || currentValue > (int)10)
              return false;
            return true;
        }        

        // Read and written as a plain bool through the indexer, with no validation in either
        // direction.
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        // IndexedProperty return type: System.Boolean
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(bool), "True")]
        public bool CurveUpdateEnabled
        {
            get
            {
                return (bool)GetIndexedValue("CurveUpdateEnabled", typeof(bool));
            }
            set
            {
                baseHmiObject["CurveUpdateEnabled"] = value;
            }
        }

        // The property type is string, but HandleAs names HmiObjectHandle, and the script
        // attribute pairs it with the name CurveDisplayName, which differs from the property name.
        // The "as string" read returns null rather than throwing when the stored object is not a
        // string.
        [ScriptPropertyNameForScreenItemsAttribute("CurveDisplayName")]
        [System.ComponentModel.Browsable(true)]
        [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        [TextCategoryAttribute(CategoryName = "OtherTC_Curve")]
        // IndexedProperty return type: System.String
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(string), "")]
        public string DisplayName
        {
            get
            {
                // "as" yields null for both a missing value and a non-string value, so callers
                // cannot tell the two apart from the result alone.
                return GetIndexedValue("DisplayName", typeof(string)) as string;
            }
            set
            {
                baseHmiObject["DisplayName"] = value;
            }
        }

        // Read-only and hidden, like CoarseGrid. The proxy gives no way to change it.
        [System.ComponentModel.Browsable(false)]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        [DefaultValue(typeof(bool), "True")]
        public bool FineGrid
        {
            get
            {
                return (bool)GetIndexedValue("FineGrid", typeof(bool));
            }
        }

        // Shown under General in the grid with a custom converter and editor pair. The value is
        // stored and returned as a raw string, and the proxy does not parse or validate it.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.TypeConverter(typeof(OnlineTrendViewCurveDataSourceTypeConverter))]
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Data source configuration of the trend")]
        [System.ComponentModel.Editor(typeof(UIOnlineTrendViewCurveDataSourceEditor), typeof(UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        // IndexedProperty return type: System.String
        [DefaultValue(typeof(string), "")]
        public string GridEditorDataSource
        {
            get
            {
                return GetIndexedValue("GridEditorDataSource", typeof(string)) as string;
            }
            set
            {
                baseHmiObject["GridEditorDataSource"] = value;
            }
        }

        // Same shape as GridEditorDataSource, with its own editor and converter. Repaint asks the
        // grid to redraw after an edit.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Limits configuration properties for the trend")]
        [System.ComponentModel.Editor(typeof(UIOnlineTrendViewCurveLimitsEditor), typeof(UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.TypeConverter(typeof(OnlineTrendViewCurveLimitsTypeConverter))]
        // IndexedProperty return type: System.String
        [DefaultValue(typeof(string), "")]
        public string GridEditorLimits
        {
            get
            {
                return GetIndexedValue("GridEditorLimits", typeof(string)) as string;
            }
            set
            {
                baseHmiObject["GridEditorLimits"] = value;
            }
        }

        // A string handled by the style editor and converter. Like the other GridEditor
        // properties, its read uses "as string" and returns null for a non-string value.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Curve style properties for the trend")]
        [System.ComponentModel.Editor(typeof(UIOnlineTrendViewCurveStyleEditor), typeof(UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.TypeConverter(typeof(OnlineTrendViewCurveStyleTypeConverter))]
        // IndexedProperty return type: System.String
        [DefaultValue(typeof(string), "")]
        public string GridEditorStyle
        {
            get
            {
                return GetIndexedValue("GridEditorStyle", typeof(string)) as string;
            }
            set
            {
                baseHmiObject["GridEditorStyle"] = value;
            }
        }

        // The time axis editor and converter work on this string, and the proxy passes it through
        // unchanged in both directions.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Time axis configuration properties for the trend")]
        [System.ComponentModel.Editor(typeof(UIOnlineTrendViewCurveTimeAxisEditor), typeof(UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.TypeConverter(typeof(OnlineTrendViewCurveTimeAxisTypeConverter))]
        // IndexedProperty return type: System.String
        [DefaultValue(typeof(string), "")]
        public string GridEditorTimeAxis
        {
            get
            {
                return GetIndexedValue("GridEditorTimeAxis", typeof(string)) as string;
            }
            set
            {
                baseHmiObject["GridEditorTimeAxis"] = value;
            }
        }

        // Last of the five GridEditor strings. All five share the General category, Repaint
        // refresh and unvalidated pass-through.
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.Description("Value axis configuration properties for the trend")]
        [System.ComponentModel.Editor(typeof(UIOnlineTrendViewCurveValueAxisEditor), typeof(UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.TypeConverter(typeof(OnlineTrendViewCurveValueAxisTypeConverter))]
        // IndexedProperty return type: System.String
        [DefaultValue(typeof(string), "")]
        public string GridEditorValueAxis
        {
            get
            {
                return GetIndexedValue("GridEditorValueAxis", typeof(string)) as string;
            }
            set
            {
                baseHmiObject["GridEditorValueAxis"] = value;
            }
        }

        // Another read-only hidden flag that follows the Autorange pattern.
        [System.ComponentModel.Browsable(false)]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        // IndexedProperty return type: System.Boolean
        [DefaultValue(typeof(bool), "True")]
        public bool GridLines
        {
            get
            {
                return (bool)GetIndexedValue("GridLines", typeof(bool));
            }
        }

        // Read-only and hidden. It returns null when the stored object is not a string.
        [System.ComponentModel.Browsable(false)]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        // IndexedProperty return type: System.String
        [DefaultValue(typeof(string), "")]
        public string Label
        {
            get
            {
                return GetIndexedValue("Label", typeof(string)) as string;
            }
        }

        // Range lists only Solid and DashDotDot, and LineStyle_IsValid accepts the same two. Any
        // other LineStyle member fails validation on read and is replaced by the default when
        // GetDefaultValue finds one.
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        [System.ComponentModel.Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [IncludeInPropertyList()]
        [Range(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Solid, Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.DashDotDot)]
        // IndexedProperty return type: Siemens.Welrator.Hmi.Utah.GraphX.LineStyle
        [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle), "Solid")]
        public Siemens.Welrator.Hmi.Utah.GraphX.LineStyle LineStyle
        {
            get
            {

                // Goes through GetValidatedValue with LineStyle_IsValid.
                return getLineStyle();
            }
            set
            {
                baseHmiObject["LineStyle"] = value;
            }
        }

        // Only the two named cases break out to return true. Every other member of the enum, and
        // any unnamed integer value, returns false.
        public bool LineStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle currentValue)
        {
            switch (currentValue)
            {
              case Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Solid:
              case Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.DashDotDot:
              break;
              default:
                return false;
            }
            return true;
        }        
        // Two ApplicableTypes attributes allow picking from two object kinds. They differ in the
        // fifth argument and in the trailing 1 and 2. The property has no DefaultValue attribute.
        [ApplicableTypes(".Logging.HmiDataLoggingTag", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", "", true, true, ValidationStyle.SuppressNotification, 1)]
        [ApplicableTypes(".Logging.HmiCompressedDataLoggingTag", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", "", false, true, ValidationStyle.SuppressNotification, 2)]
        [System.ComponentModel.TypeConverter("Siemens.Welrator.Hmi.Utah.Common.Base.HmiMultiTypeConverter, Siemens.Welrator.Hmi.Common")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIMultiChooserEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [IncludeInPropertyList()]
        // IndexedProperty return type: Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle LoggingTag
        {
            get
            {
                // "as HmiObjectHandle" returns null both when nothing is set and when another type
                // is stored.
                return GetIndexedValue("LoggingTag", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
            }
            set
            {
                baseHmiObject["LoggingTag"] = value;
            }
        }

        // Follows the CurveColor pattern: GetNearestColor is applied on read, and the raw value is
        // stored on write.
        [System.ComponentModel.Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        // IndexedProperty return type: System.Drawing.Color
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        [System.ComponentModel.TypeConverter(typeof(ColorToRGBConverter))]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        public System.Drawing.Color LowerLimitColor
        {
            get
            {
                System.Drawing.Color lowerlimitcolorValue = (System.Drawing.Color)GetIndexedValue("LowerLimitColor", typeof(System.Drawing.Color));
                return GetNearestColor(lowerlimitcolorValue);
            }
            set
            {
                baseHmiObject["LowerLimitColor"] = value;
            }
        }

        // Repaint asks the grid to redraw after the checkbox changes. The value is stored as a
        // plain bool.
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        // IndexedProperty return type: System.Boolean
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(bool), "False")]
        public bool LowerLimitEnabled
        {
            get
            {
                return (bool)GetIndexedValue("LowerLimitEnabled", typeof(bool));
            }
            set
            {
                baseHmiObject["LowerLimitEnabled"] = value;
            }
        }

        // The (double) unboxing cast needs a boxed Double exactly. For example, a boxed Int32
        // holding 5 throws InvalidCastException instead of converting to 5.0.
        [System.ComponentModel.TypeConverter(typeof(DoubleTypeConverter))]
        // IndexedProperty return type: System.Double
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(double), "0.0")]
        public double LowerLimitValue
        {
            get
            {
                return (double)GetIndexedValue("LowerLimitValue", typeof(double));
            }
            set
            {
                baseHmiObject["LowerLimitValue"] = value;
            }
        }

        // MergableProperty(false) keeps it out of the grid when several objects are selected
        // together, so each object's name is edited on its own. It carries no DefaultValue
        // attribute.
        [System.ComponentModel.Category("Misc")]
        [System.ComponentModel.MergableProperty(false)]
        [System.ComponentModel.Browsable(true)]
        [IncludeInPropertyList()]
        // IndexedProperty return type: System.String
        public string Name
        {
            get
            {
                return GetIndexedValue("Name", typeof(string)) as string;
            }
            set
            {
                baseHmiObject["Name"] = value;
            }
        }

        // The single ApplicableTypes attribute passes a condition string joining three terms with
        // AND. The LoggingTag and UpdateCycle attributes pass an empty string in that position.
        [ApplicableTypes(".Tag.HmiTag", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", "TrendBufferValid=1 AND ArrayCount>1 AND UseMultiplexing=0", true, true, ValidationStyle.SuppressNotification)]
        [IncludeInPropertyList()]
        // IndexedProperty return type: Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle OnlineTag
        {
            get
            {
                return GetIndexedValue("OnlineTag", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
            }
            set
            {
                baseHmiObject["OnlineTag"] = value;
            }
        }

        // Read-only and hidden, and listed in the class-level PropertiesInfoForReports attribute
        // with type string.
        [System.ComponentModel.Browsable(false)]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        // IndexedProperty return type: System.String
        [DefaultValue(typeof(string), "")]
        public string ProviderClsid
        {
            get
            {
                return GetIndexedValue("ProviderClsid", typeof(string)) as string;
            }
        }

        // The declared range is 0 to 16, which matches RulerPrecision_IsValid. The (short)
        // unboxing cast needs a boxed Int16, so a boxed Int32 holding 1 throws.
        [Range(MinValue = 0, MaxValue = 16)]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        // IndexedProperty return type: System.Int16
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(short), "1")]
        public short RulerPrecision
        {
            get
            {
                return (short)GetIndexedValue("RulerPrecision", typeof(short));
            }
            set
            {

                baseHmiObject["RulerPrecision"] = value;
            }
        }

        // Inclusive bounds 0 to 16. For example, -1 and 17 return false and 16 returns true. The
        // setter does not call it.
        public bool RulerPrecision_IsValid(short currentValue)
        {
            if (currentValue < (short)0 || currentValue > (short)16)
              return false;
            return true;
        }        

        // Read-only, with no Browsable attribute and no DefaultValue attribute.
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        [IncludeInPropertyList()]
        // IndexedProperty return type: System.Object
        public object ServerData
        {
            get
            {
                // Returned with no cast at all, so any stored object, including null, comes back
                // as it is.
                return GetIndexedValue("ServerData", typeof(object));
            }
        }

        // Explicitly Browsable(true) and edited with a checkbox. The value is not validated on
        // either path.
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        // IndexedProperty return type: System.Boolean
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.STRING_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_COMMON_PROXY_TYPE)]
        [System.ComponentModel.Browsable(true)]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(bool), "True")]
        public bool ShowCurve
        {
            get
            {
                return (bool)GetIndexedValue("ShowCurve", typeof(bool));
            }
            set
            {
                baseHmiObject["ShowCurve"] = value;
            }
        }

        // The script attribute pairs it with the name ShowSpanNames. Repaint asks the grid to
        // redraw after a toggle.
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [ScriptPropertyNameForScreenItemsAttribute("ShowSpanNames")]
        // IndexedProperty return type: System.Boolean
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(bool), "False")]
        public bool ShowValueAxisSegmentNames
        {
            get
            {
                return (bool)GetIndexedValue("ShowValueAxisSegmentNames", typeof(bool));
            }
            set
            {
                baseHmiObject["ShowValueAxisSegmentNames"] = value;
            }
        }

        // Hidden from grids but writable from code. The (int) cast needs a boxed Int32.
        [System.ComponentModel.Browsable(false)]
        // IndexedProperty return type: System.Int32
        [DefaultValue(typeof(int), "0")]
        public int SortIndex
        {
            get
            {
                return (int)GetIndexedValue("SortIndex", typeof(int));
            }
            set
            {
                baseHmiObject["SortIndex"] = value;
            }
        }

        // Range lists LoggingTags and Tag, the same two values SourceType_IsValid accepts. The
        // getter corrects other values through GetValidatedValue, while the setter stores whatever
        // it is given.
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [Range(Siemens.Welrator.Hmi.Utah.Curve.SourceType.LoggingTags, Siemens.Welrator.Hmi.Utah.Curve.SourceType.Tag)]
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        [System.ComponentModel.Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [IncludeInPropertyList()]
        // IndexedProperty return type: Siemens.Welrator.Hmi.Utah.Curve.SourceType
        [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.Curve.SourceType), "LoggingTags")]
        public Siemens.Welrator.Hmi.Utah.Curve.SourceType SourceType
        {
            get
            {

                // Validated read. A stored value that is neither LoggingTags nor Tag comes back as
                // the default when one is found.
                return getSourceType();
            }
            set
            {
                baseHmiObject["SourceType"] = value;
            }
        }

        // Accepts exactly two members. Any other value returns false.
        public bool SourceType_IsValid(Siemens.Welrator.Hmi.Utah.Curve.SourceType currentValue)
        {
            switch (currentValue)
            {
              case Siemens.Welrator.Hmi.Utah.Curve.SourceType.LoggingTags:
              case Siemens.Welrator.Hmi.Utah.Curve.SourceType.Tag:
              break;
              default:
                return false;
            }
            return true;
        }        
        // Read-only but shown in the grid, because no Browsable(false) is set. It returns null for
        // a non-string value.
        [IncludeInPropertyList()]
        // IndexedProperty return type: System.String
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.STRING_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_COMMON_PROXY_TYPE)]
        [DefaultValue(typeof(string), "")]
        public string TagName
        {
            get
            {
                return GetIndexedValue("TagName", typeof(string)) as string;
            }
        }

        // The (DateTime) unboxing cast needs a boxed DateTime. The setter stores the value without
        // checking it against TimeAxisEndTime.
        [System.ComponentModel.Editor(typeof(UIDateTimeEditor), typeof(UITypeEditor))]
        // IndexedProperty return type: System.DateTime
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.STRING_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_COMMON_PROXY_TYPE)]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(System.DateTime), "01/01/2000")]
        public System.DateTime TimeAxisBeginTime
        {
            get
            {
                return (System.DateTime)GetIndexedValue("TimeAxisBeginTime", typeof(System.DateTime));
            }
            set
            {
                baseHmiObject["TimeAxisBeginTime"] = value;
            }
        }

        // The declared range is 2 up to int.MaxValue. Only the lower bound can reject a value,
        // because no int exceeds int.MaxValue.
        [Range(MinValue = 2, MaxValue = int.MaxValue)]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        // IndexedProperty return type: System.Int32
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.STRING_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_COMMON_PROXY_TYPE)]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(int), "100")]
        public int TimeAxisCountPoints
        {
            get
            {
                return (int)GetIndexedValue("TimeAxisCountPoints", typeof(int));
            }
            set
            {

                // Stored without a range check, so 0 or 1 reaches the wrapped object unchanged.
                baseHmiObject["TimeAxisCountPoints"] = value;
            }
        }

        // Only the first comparison can be true: 1, 0 and negatives return false, and every value
        // from 2 upward returns true.
        public bool TimeAxisCountPoints_IsValid(int currentValue)
        {
            if (currentValue < (int)2 || currentValue > int.MaxValue)
              return false;
            return true;
        }        

        // The counterpart to TimeAxisBeginTime. Neither setter compares the two times.
        [System.ComponentModel.Editor(typeof(UIDateTimeEditor), typeof(UITypeEditor))]
        // IndexedProperty return type: System.DateTime
        [IncludeInPropertyList()]
        [DefaultValue(typeof(System.DateTime), "01/01/2000")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.STRING_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_COMMON_PROXY_TYPE)]
        public System.DateTime TimeAxisEndTime
        {
            get
            {
                return (System.DateTime)GetIndexedValue("TimeAxisEndTime", typeof(System.DateTime));
            }
            set
            {
                baseHmiObject["TimeAxisEndTime"] = value;
            }
        }

        // A string handled as HmiObjectHandle under the OtherTC_Curve text category, the same
        // pairing used by DisplayName and ValueAxisLabel.
        [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategoryAttribute(CategoryName = "OtherTC_Curve")]
        // IndexedProperty return type: System.String
        [IncludeInPropertyList()]
        [DefaultValue(typeof(string), "")]
        public string TimeAxisLabel
        {
            get
            {
                return GetIndexedValue("TimeAxisLabel", typeof(string)) as string;
            }
            set
            {
                baseHmiObject["TimeAxisLabel"] = value;
            }
        }

        // Range lists TimeSpan, TimeRange and Sliding, and TimeAxisRangeDefinition_IsValid accepts
        // the same three. Repaint asks the grid to redraw after a change.
        [Range(Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode.TimeSpan, Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode.TimeRange, Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode.Sliding)]
        [System.ComponentModel.Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        [IncludeInPropertyList()]
        // IndexedProperty return type: Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode
        [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode), "TimeSpan")]
        public Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode TimeAxisRangeDefinition
        {
            get
            {

                // Validated read through GetValidatedValue with TimeAxisRangeDefinition_IsValid.
                return getTimeAxisRangeDefinition();
            }
            set
            {
                baseHmiObject["TimeAxisRangeDefinition"] = value;
            }
        }

        // True only for the three listed modes. Anything else falls to default and returns false.
        public bool TimeAxisRangeDefinition_IsValid(Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode currentValue)
        {
            switch (currentValue)
            {
              case Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode.TimeSpan:
              case Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode.TimeRange:
              case Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode.Sliding:
              break;
              default:
                return false;
            }
            return true;
        }        

        // Plain checkbox bool. Unlike most other bools here, it has no SupportedDynamicTypes
        // attribute.
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        // IndexedProperty return type: System.Boolean
        [IncludeInPropertyList()]
        [DefaultValue(typeof(bool), "False")]
        public bool TimeAxisShowGridlines
        {
            get
            {
                return (bool)GetIndexedValue("TimeAxisShowGridlines", typeof(bool));
            }
            set
            {
                baseHmiObject["TimeAxisShowGridlines"] = value;
            }
        }

        // Plain checkbox bool with no SupportedDynamicTypes attribute, read and written without
        // validation.
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        // IndexedProperty return type: System.Boolean
        [IncludeInPropertyList()]
        [DefaultValue(typeof(bool), "True")]
        public bool TimeAxisShowLargeIncrements
        {
            get
            {
                return (bool)GetIndexedValue("TimeAxisShowLargeIncrements", typeof(bool));
            }
            set
            {
                baseHmiObject["TimeAxisShowLargeIncrements"] = value;
            }
        }

        // The third time axis checkbox, with the same unvalidated bool pass-through as the two
        // above.
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        // IndexedProperty return type: System.Boolean
        [DefaultValue(typeof(bool), "True")]
        [IncludeInPropertyList()]
        public bool TimeAxisShowSmallIncrements
        {
            get
            {
                return (bool)GetIndexedValue("TimeAxisShowSmallIncrements", typeof(bool));
            }
            set
            {
                baseHmiObject["TimeAxisShowSmallIncrements"] = value;
            }
        }

        // Range lists ten formats in the same order that TimeAxisTimeFormat_IsValid checks them.
        // Adding a format means updating both lists.
        [Range(Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.DD, Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.Day_HH_MM, Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.MM_DD_HH_MM, Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.MM_DD_HH_MM_SS, Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.MM_DD_HH_MM_SS_MS, Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.HH_MM, Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.HH_MM_SS, Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.HH_MM_SS_MS, Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.MM_SS, Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.MM_SS_MS)]
        [System.ComponentModel.Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.Curve.TimeFormat), "HH_MM_SS_MS")]
        public Siemens.Welrator.Hmi.Utah.Curve.TimeFormat TimeAxisTimeFormat
        {
            get
            {

                // Validated read. A value outside the ten formats comes back as the default when
                // one is found.
                return getTimeAxisTimeFormat();
            }
            set
            {
                baseHmiObject["TimeAxisTimeFormat"] = value;
            }
        }

        // Ten cases share one break. A value that matches none of them returns false.
        public bool TimeAxisTimeFormat_IsValid(Siemens.Welrator.Hmi.Utah.Curve.TimeFormat currentValue)
        {
            switch (currentValue)
            {
              case Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.DD:
              case Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.Day_HH_MM:
              case Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.MM_DD_HH_MM:
              case Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.MM_DD_HH_MM_SS:
              case Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.MM_DD_HH_MM_SS_MS:
              case Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.HH_MM:
              case Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.HH_MM_SS:
              case Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.HH_MM_SS_MS:
              case Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.MM_SS:
              case Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.MM_SS_MS:
              break;
              default:
                return false;
            }
            return true;
        }        

        // Same color pattern: GetNearestColor is applied on read, and the value is stored as given
        // on write.
        [System.ComponentModel.Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        // IndexedProperty return type: System.Drawing.Color
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        [System.ComponentModel.TypeConverter(typeof(ColorToRGBConverter))]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        public System.Drawing.Color TimeJumpColor
        {
            get
            {
                System.Drawing.Color timejumpcolorValue = (System.Drawing.Color)GetIndexedValue("TimeJumpColor", typeof(System.Drawing.Color));
                return GetNearestColor(timejumpcolorValue);
            }
            set
            {
                baseHmiObject["TimeJumpColor"] = value;
            }
        }

        // Checkbox bool with a Repaint refresh. It is stored separately from TimeJumpColor, and
        // neither setter reads the other.
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        // IndexedProperty return type: System.Boolean
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(bool), "False")]
        public bool TimeJumpEnabled
        {
            get
            {
                return (bool)GetIndexedValue("TimeJumpEnabled", typeof(bool));
            }
            set
            {
                baseHmiObject["TimeJumpEnabled"] = value;
            }
        }

        // Color pattern as above: the read passes through GetNearestColor and the write stores the
        // raw Color.
        [System.ComponentModel.Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        // IndexedProperty return type: System.Drawing.Color
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        [System.ComponentModel.TypeConverter(typeof(ColorToRGBConverter))]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        public System.Drawing.Color TimeOverlapColor
        {
            get
            {
                System.Drawing.Color timeoverlapcolorValue = (System.Drawing.Color)GetIndexedValue("TimeOverlapColor", typeof(System.Drawing.Color));
                return GetNearestColor(timeoverlapcolorValue);
            }
            set
            {
                baseHmiObject["TimeOverlapColor"] = value;
            }
        }

        // Checkbox bool with a Repaint refresh. It is not linked in code to TimeOverlapColor.
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        // IndexedProperty return type: System.Boolean
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(bool), "False")]
        public bool TimeOverlapEnabled
        {
            get
            {
                return (bool)GetIndexedValue("TimeOverlapEnabled", typeof(bool));
            }
            set
            {
                baseHmiObject["TimeOverlapEnabled"] = value;
            }
        }

        // Range lists five units, Millisecond to Day, which match TimeRangeBase_IsValid.
        [System.ComponentModel.Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        [Range(Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Millisecond, Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Second, Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Minute, Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Hour, Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Day)]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.STRING_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_COMMON_PROXY_TYPE)]
        [IncludeInPropertyList()]
        // IndexedProperty return type: Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit
        [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit), "Minute")]
        public Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit TimeRangeBase
        {
            get
            {

                // Validated read through GetValidatedValue with TimeRangeBase_IsValid.
                return getTimeRangeBase();
            }
            set
            {
                baseHmiObject["TimeRangeBase"] = value;
            }
        }

        // True for the five listed units and false for anything else.
        public bool TimeRangeBase_IsValid(Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit currentValue)
        {
            switch (currentValue)
            {
              case Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Millisecond:
              case Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Second:
              case Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Minute:
              case Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Hour:
              case Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Day:
              break;
              default:
                return false;
            }
            return true;
        }        

        // The declared range is 1 to 32767. The upper bound equals short.MaxValue, so only values
        // below 1 can fall outside it.
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.STRING_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_COMMON_PROXY_TYPE)]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(short), "1")]
        [Range(MinValue = 1, MaxValue = 32767)]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        // IndexedProperty return type: System.Int16
        public short TimeRangeFactor
        {
            get
            {
                return (short)GetIndexedValue("TimeRangeFactor", typeof(short));
            }
            set
            {

                // Stored without a range check, so 0 or a negative short reaches the wrapped
                // object unchanged.
                baseHmiObject["TimeRangeFactor"] = value;
            }
        }

        // Only the lower bound can reject a value, because no short exceeds 32767. For example, 0
        // returns false and 1 returns true.
        public bool TimeRangeFactor_IsValid(short currentValue)
        {
            if (currentValue < (short)1 || currentValue > (short)32767)
              return false;
            return true;
        }        

        // Color pattern: GetNearestColor is applied on read, and the value is stored unchanged on
        // write.
        [System.ComponentModel.Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        // IndexedProperty return type: System.Drawing.Color
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        [System.ComponentModel.TypeConverter(typeof(ColorToRGBConverter))]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        public System.Drawing.Color UncertainStateColor
        {
            get
            {
                System.Drawing.Color uncertainstatecolorValue = (System.Drawing.Color)GetIndexedValue("UncertainStateColor", typeof(System.Drawing.Color));
                return GetNearestColor(uncertainstatecolorValue);
            }
            set
            {
                baseHmiObject["UncertainStateColor"] = value;
            }
        }

        // Checkbox bool with a Repaint refresh, stored and returned without validation.
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        // IndexedProperty return type: System.Boolean
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(bool), "False")]
        public bool UncertainStateEnabled
        {
            get
            {
                return (bool)GetIndexedValue("UncertainStateEnabled", typeof(bool));
            }
            set
            {
                baseHmiObject["UncertainStateEnabled"] = value;
            }
        }

        // Listed in the class-level PropertiesInfoForReports attribute as HmiObjectHandle. The
        // read returns null when the stored object is not a handle.
        [ApplicableTypes(".Cycles.HmiCycle", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", "", true, true, ValidationStyle.SuppressNotification)]
        [IncludeInPropertyList()]
        // IndexedProperty return type: Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle UpdateCycle
        {
            get
            {
                return GetIndexedValue("UpdateCycle", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
            }
            set
            {
                baseHmiObject["UpdateCycle"] = value;
            }
        }

        // The last color property. Like the others, it is corrected through GetNearestColor only
        // when read.
        [System.ComponentModel.Editor(typeof(UIColorEditor), typeof(UITypeEditor))]
        // IndexedProperty return type: System.Drawing.Color
        [IncludeInPropertyList()]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        [System.ComponentModel.TypeConverter(typeof(ColorToRGBConverter))]
        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        public System.Drawing.Color UpperLimitColor
        {
            get
            {
                System.Drawing.Color upperlimitcolorValue = (System.Drawing.Color)GetIndexedValue("UpperLimitColor", typeof(System.Drawing.Color));
                return GetNearestColor(upperlimitcolorValue);
            }
            set
            {
                baseHmiObject["UpperLimitColor"] = value;
            }
        }

        // Checkbox bool with a Repaint refresh. The setter does not compare it with
        // LowerLimitEnabled or the limit values.
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        // IndexedProperty return type: System.Boolean
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(bool), "False")]
        public bool UpperLimitEnabled
        {
            get
            {
                return (bool)GetIndexedValue("UpperLimitEnabled", typeof(bool));
            }
            set
            {
                baseHmiObject["UpperLimitEnabled"] = value;
            }
        }

        // Needs a boxed Double, just like LowerLimitValue. Neither setter checks that the upper
        // limit is above the lower limit.
        [System.ComponentModel.TypeConverter(typeof(DoubleTypeConverter))]
        // IndexedProperty return type: System.Double
        [IncludeInPropertyList()]
        [DefaultValue(typeof(double), "0.0")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        public double UpperLimitValue
        {
            get
            {
                return (double)GetIndexedValue("UpperLimitValue", typeof(double));
            }
            set
            {
                baseHmiObject["UpperLimitValue"] = value;
            }
        }

        // Read-only and hidden. It is the last of the bools that the proxy exposes without a
        // setter.
        [System.ComponentModel.Browsable(false)]
        // IndexedProperty return type: System.Boolean
        [DefaultValue(typeof(bool), "True")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        public bool UseTimeRange
        {
            get
            {
                return (bool)GetIndexedValue("UseTimeRange", typeof(bool));
            }
        }

        // The script attribute pairs it with the name UseRangeSubstitutes. Repaint asks the grid
        // to redraw after a toggle.
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        // IndexedProperty return type: System.Boolean
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        [ScriptPropertyNameForScreenItemsAttribute("UseRangeSubstitutes")]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(bool), "False")]
        public bool UseValueAxisCustomRangeSegments
        {
            get
            {
                return (bool)GetIndexedValue("UseValueAxisCustomRangeSegments", typeof(bool));
            }
            set
            {
                baseHmiObject["UseValueAxisCustomRangeSegments"] = value;
            }
        }

        // A writable checkbox bool, separate from the read-only Autorange above. The two are read
        // from different indexed names.
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        // IndexedProperty return type: System.Boolean
        [IncludeInPropertyList()]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [DefaultValue(typeof(bool), "True")]
        public bool ValueAxisAutorange
        {
            get
            {
                return (bool)GetIndexedValue("ValueAxisAutorange", typeof(bool));
            }
            set
            {
                baseHmiObject["ValueAxisAutorange"] = value;
            }
        }

        // RefreshProperties.All makes the grid query all properties again after a change, not just
        // redraw. The setter does not compare it with ValueAxisEnd.
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        [System.ComponentModel.TypeConverter(typeof(DoubleTypeConverter))]
        // IndexedProperty return type: System.Double
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.STRING_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_COMMON_PROXY_TYPE)]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(double), "0")]
        public double ValueAxisBegin
        {
            get
            {
                return (double)GetIndexedValue("ValueAxisBegin", typeof(double));
            }
            set
            {
                baseHmiObject["ValueAxisBegin"] = value;
            }
        }

        // Returned as IHmiObjectCollection through "as", so a stored object of any other type
        // reads as null. The setter replaces the whole collection reference.
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Curve.AxisSegmentCustomRangesTypeConverter))]
        [System.ComponentModel.Editor(typeof(UICustomRangeCurveAxisSegmentModalGridEditor), typeof(UITypeEditor))]
        [IncludeInPropertyList()]
        // IndexedProperty return type: Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObjectCollection
        public Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObjectCollection ValueAxisCustomRangeSegments
        {
            get
            {
                return GetIndexedValue("ValueAxisCustomRangeSegments", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObjectCollection)) as Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObjectCollection;
            }
            set
            {
                baseHmiObject["ValueAxisCustomRangeSegments"] = value;
            }
        }

        // The declared range is 0 to 16, which matches ValueAxisDecimalPrecision_IsValid. The
        // getter needs a boxed Int16.
        [Range(MinValue = 0, MaxValue = 16)]
        [System.ComponentModel.Editor(typeof(UISpinEditorPrxLimits), typeof(UITypeEditor))]
        // IndexedProperty return type: System.Int16
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(short), "1")]
        public short ValueAxisDecimalPrecision
        {
            get
            {
                return (short)GetIndexedValue("ValueAxisDecimalPrecision", typeof(short));
            }
            set
            {

                baseHmiObject["ValueAxisDecimalPrecision"] = value;
            }
        }

        // Inclusive bounds 0 to 16, the same as RulerPrecision_IsValid. The setter does not call
        // it.
        public bool ValueAxisDecimalPrecision_IsValid(short currentValue)
        {
            if (currentValue < (short)0 || currentValue > (short)16)
              return false;
            return true;
        }        

        // Also uses RefreshProperties.All. Nothing here keeps ValueAxisEnd greater than
        // ValueAxisBegin, so a write of 0 with a begin of 100 is stored as given.
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.All)]
        [System.ComponentModel.TypeConverter(typeof(DoubleTypeConverter))]
        // IndexedProperty return type: System.Double
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.STRING_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_COMMON_PROXY_TYPE)]
        [DefaultValue(typeof(double), "100")]
        [IncludeInPropertyList()]
        public double ValueAxisEnd
        {
            get
            {
                return (double)GetIndexedValue("ValueAxisEnd", typeof(double));
            }
            set
            {
                baseHmiObject["ValueAxisEnd"] = value;
            }
        }

        // A double passed through without a range check, so zero or a negative interval is stored
        // unchanged.
        [System.ComponentModel.TypeConverter(typeof(DoubleTypeConverter))]
        // IndexedProperty return type: System.Double
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(double), "0.1")]
        public double ValueAxisGridlineInterval
        {
            get
            {
                return (double)GetIndexedValue("ValueAxisGridlineInterval", typeof(double));
            }
            set
            {
                baseHmiObject["ValueAxisGridlineInterval"] = value;
            }
        }

        // A string handled as HmiObjectHandle in the OtherTC_Curve text category, matching
        // TimeAxisLabel.
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategoryAttribute(CategoryName = "OtherTC_Curve")]
        [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        // IndexedProperty return type: System.String
        [IncludeInPropertyList()]
        [DefaultValue(typeof(string), "")]
        public string ValueAxisLabel
        {
            get
            {
                return GetIndexedValue("ValueAxisLabel", typeof(string)) as string;
            }
            set
            {
                baseHmiObject["ValueAxisLabel"] = value;
            }
        }

        // A double with no validation. Nothing compares it with ValueAxisSmallIncrementSize.
        [System.ComponentModel.TypeConverter(typeof(DoubleTypeConverter))]
        // IndexedProperty return type: System.Double
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        [IncludeInPropertyList()]
        [DefaultValue(typeof(double), "1")]
        public double ValueAxisLargeIncrementSize
        {
            get
            {
                return (double)GetIndexedValue("ValueAxisLargeIncrementSize", typeof(double));
            }
            set
            {
                baseHmiObject["ValueAxisLargeIncrementSize"] = value;
            }
        }

        // Unlike the other enum properties, this one is cast directly and does not go through
        // GetValidatedValue. A stored value outside AxisScalingType's members is returned as it
        // is.
        [System.ComponentModel.Editor(typeof(UIEnumComboEditor), typeof(UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.TypeConverter(typeof(UIEnumTypeConverter))]
        [IncludeInPropertyList()]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        // IndexedProperty return type: Siemens.Welrator.Hmi.Utah.GraphX.AxisScalingType
        [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.AxisScalingType), "Linear")]
        public Siemens.Welrator.Hmi.Utah.GraphX.AxisScalingType ValueAxisScalingType
        {
            get
            {
                return (Siemens.Welrator.Hmi.Utah.GraphX.AxisScalingType)GetIndexedValue("ValueAxisScalingType", typeof(Siemens.Welrator.Hmi.Utah.GraphX.AxisScalingType));
            }
            set
            {
                baseHmiObject["ValueAxisScalingType"] = value;
            }
        }

        // The same collection pattern as ValueAxisCustomRangeSegments, but with its own converter
        // and editor.
        [System.ComponentModel.TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Curve.AxisSegmentNamesTypeConverter))]
        [System.ComponentModel.Editor(typeof(UINamedCurveAxisSegmentModalGridEditor), typeof(UITypeEditor))]
        [IncludeInPropertyList()]
        // IndexedProperty return type: Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObjectCollection
        public Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObjectCollection ValueAxisSegmentNames
        {
            get
            {
                return GetIndexedValue("ValueAxisSegmentNames", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObjectCollection)) as Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObjectCollection;
            }
            set
            {
                baseHmiObject["ValueAxisSegmentNames"] = value;
            }
        }

        // Checkbox bool with a Repaint refresh, stored without validation.
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        // IndexedProperty return type: System.Boolean
        [IncludeInPropertyList()]
        [DefaultValue(typeof(bool), "False")]
        public bool ValueAxisShowGridlines
        {
            get
            {
                return (bool)GetIndexedValue("ValueAxisShowGridlines", typeof(bool));
            }
            set
            {
                baseHmiObject["ValueAxisShowGridlines"] = value;
            }
        }

        // Checkbox bool with a Repaint refresh, mirroring TimeAxisShowLargeIncrements for the
        // value axis.
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        // IndexedProperty return type: System.Boolean
        [IncludeInPropertyList()]
        [DefaultValue(typeof(bool), "True")]
        public bool ValueAxisShowLargeIncrements
        {
            get
            {
                return (bool)GetIndexedValue("ValueAxisShowLargeIncrements", typeof(bool));
            }
            set
            {
                baseHmiObject["ValueAxisShowLargeIncrements"] = value;
            }
        }

        // Checkbox bool with a Repaint refresh, mirroring TimeAxisShowSmallIncrements for the
        // value axis.
        [System.ComponentModel.Editor(typeof(UIBooleanCheckBoxEditor), typeof(UITypeEditor))]
        [System.ComponentModel.RefreshProperties(System.ComponentModel.RefreshProperties.Repaint)]
        // IndexedProperty return type: System.Boolean
        [IncludeInPropertyList()]
        [DefaultValue(typeof(bool), "True")]
        public bool ValueAxisShowSmallIncrements
        {
            get
            {
                return (bool)GetIndexedValue("ValueAxisShowSmallIncrements", typeof(bool));
            }
            set
            {
                baseHmiObject["ValueAxisShowSmallIncrements"] = value;
            }
        }

        // The last property. It is a double with no check against ValueAxisLargeIncrementSize, and
        // its getter needs a boxed Double.
        [System.ComponentModel.TypeConverter(typeof(DoubleTypeConverter))]
        // IndexedProperty return type: System.Double
        [IncludeInPropertyList()]
        [DefaultValue(typeof(double), "0.1")]
        [SupportedDynamicTypesAttribute(SupportedDynamicTypes.COM_UINT32_TYPE | SupportedDynamicTypes.COM_INT32_TYPE | SupportedDynamicTypes.COM_BOOLEC_TYPE | SupportedDynamicTypes.COM_UI4_TYPE | SupportedDynamicTypes.COM_I4_TYPE | SupportedDynamicTypes.COM_BOOL_TYPE | SupportedDynamicTypes.COM_BOOLTN_TYPE | SupportedDynamicTypes.COM_OPC_BOOL_TYPE | SupportedDynamicTypes.COM_COR_BOOLEC_TYPE | SupportedDynamicTypes.COM_DPU_BOOL_TYPE | SupportedDynamicTypes.COM_FDL_BOOL_TYPE)]
        public double ValueAxisSmallIncrementSize
        {
            get
            {
                return (double)GetIndexedValue("ValueAxisSmallIncrementSize", typeof(double));
            }
            set
            {
                baseHmiObject["ValueAxisSmallIncrementSize"] = value;
            }
        }
    }
}
