/*
 * Exposes a TrendView screen item as a typed proxy whose properties read and write named values on
 * a wrapped property store. Every property setter writes its value into the baseHmiObject indexer
 * under the property's own name. Most getters read the value back through the inherited
 * GetIndexedValue with the expected type, then unbox or cast it; color and font getters also pass
 * it through GetNearestColor or GetNearestFont. Paired _IsValid methods restate each
 * RangeAttribute as inclusive bounds or allowed values, and two enum getters use them to fall back
 * to GetDefaultValue. A few getters return fixed values and have no setter.
 */
using RangeAttribute = Siemens.Welrator.Hmi.Utah.Common.Base.RangeAttribute;
namespace Siemens.Welrator.Hmi.Utah.Device
{
    
    
    /// <summary> 
    /// Represents a HmiObject "TrendView" 
    /// </summary> 
    [global::Siemens.Welrator.Hmi.Utah.Common.Base.AnimationAppearanceFlashingAttribute(new string[] {
            "Flashing"})]
    [global::Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventGroupAttribute("OCX")]
    [global::Siemens.Welrator.Hmi.Utah.Common.Base.AnimationAppearanceBackColorAttribute(new string[] {
            "BackColor"})]
    [global::Siemens.Welrator.Hmi.Utah.Common.Base.AnimationAppearanceForeColorAttribute(new string[] {
            "ScaleColor"})]
    [global::Siemens.Welrator.Hmi.Utah.Common.Base.ColorPropertyNamesAttribute(Pipette_BackColor="BackColor", Pipette_TextColor="ScaleColor")]
    [global::Siemens.Welrator.Hmi.Utah.Common.Base.FontPropertyNameAttribute(FontPropertyName="Font")]
    [System.ComponentModel.DesignerCategory("None")]
    [System.Reflection.DefaultMember("Item")]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_TrendView : Siemens.Welrator.Hmi.Utah.Device.DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
    {
        
        /// <summary> 
        /// This field is only used to avoid an InvalidCastException in BaseHmiObject setter 
        /// </summary> 
        private Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess baseHmiObject;
        
        // Static, so it is shared by all instances. It starts true so that the first GetTargetType
        // call registers the TrendView type name with TypeResolver, and it is cleared right after,
        // so later calls skip registration and only resolve. Nothing in this class sets it back to
        // true.
        private static bool IsNotRegistered = true;
        
        /// <summary> 
        /// TrendView Constructor 
        /// </summary> 
        ///  
        /// <param name="BaseHmiObject">InternalObject</param> 
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_TrendView(Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess BaseHmiObject) : 
                base(((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)(BaseHmiObject)))
        {
            // Keeps the same argument typed as IPropertyAccess because every property setter below
            // writes through its indexer. The base constructor received it cast to HmiScreenItem,
            // so an argument that is not an HmiScreenItem throws InvalidCastException before this
            // line runs.
            this.baseHmiObject = BaseHmiObject;
        }
        
        /// <summary> 
        /// Gets or sets the current Base Hmi Object it can be also a IProxyHmiObject if this proxy is inherited by another proxy. 
        /// </summary> 
        public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
        {
            // Reads only the base class's value. The private field is not consulted, so the two
            // can disagree after the setter receives an object that lacks IPropertyAccess.
            get
            {
                return base.BaseHmiObject;
            }
            set
            {
                // Base is updated first, so base.BaseHmiObject holds the new object even when the
                // next line produces null.
                base.BaseHmiObject = value;
                // Uses as rather than a cast, so a value without IPropertyAccess, or null, sets
                // the field to null instead of throwing. From then on, every property setter in
                // this class dereferences null and throws NullReferenceException. Getters that go
                // through GetIndexedValue do not touch this field.
                this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess;
            }
        }
        
        /// <summary> 
        /// Performs a conversion of the type of IPropertyAccess to a known type. 
        /// </summary> 
        ///  
        /// <param name="hmiObject">The IHmiObject that needs to be converted. </param> 
        /// <returns>IHmiDeviceProxy representing the converted hmiObject object</returns> 
        public override Siemens.Welrator.Hmi.Utah.Device.IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
        {
            // Builds a new proxy around the given object. The explicit cast throws
            // InvalidCastException if hmiObject lacks IPropertyAccess, and the constructor then
            // casts it to HmiScreenItem as well, so a non-null hmiObject must satisfy both types.
            // A null hmiObject passes both casts, because casting null to a reference type
            // succeeds.
            return new Siemens.Welrator.Hmi.Utah.Device.DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_TrendView(((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyAccess)(hmiObject)));
        }
        
        /// <summary> 
        /// Returns the Type of the HmiObject for which this Proxy is designed. 
        /// </summary> 
        ///  
        /// <returns>The Type for which this Proxy class is intended</returns> 
        public static System.Type GetTargetType()
        {
            // Registration runs on the first call, while the flag is still true. The two strings
            // passed are the full TrendView type name and a second name that TypeResolver receives
            // along with it.
            if (IsNotRegistered)
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.TrendView", "Siemens.Welrator.Hmi.GraphX.TagLogging");
                // Cleared only after RegisterType returns. If RegisterType throws, the flag stays
                // true and the next call tries to register again.
                IsNotRegistered = false;
            }
            // Resolve runs on every call, including the first, with the same literal used for
            // registration above. Changing one literal without the other makes this lookup use a
            // name that was not registered here.
            return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.TrendView");
        }
        
        /// <summary> 
        /// Gets the value whether all TagTypes are allowed. 
        /// </summary> 
        public static bool AllTagTypesAllowed
        {
            get
            {
                // Static with no backing state, so every caller gets false regardless of instance.
                return false;
            }
        }
        
        /// <summary> 
        /// Maximum number of curves supported by the device. 
        /// </summary> 
        public static int MaxNrOfCurves
        {
            get
            {
                // Pairs with MinNrOfCurves to give an inclusive range of 0..4 curves. Nothing in
                // this class compares Curves against it.
                return 4;
            }
        }
        
        /// <summary> 
        /// Minimum number of curves. 
        /// </summary> 
        public static int MinNrOfCurves
        {
            get
            {
                // Lower end of the 0..4 curve range; zero curves is allowed.
                return 0;
            }
        }
        
        /// <summary> 
        /// The Security property allows you to assign an object to an authorization. 
        /// </summary> 
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_Security")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".RTSecurity.HmiRTAuthorization", "ShortName", true)]
        public new Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle Authorization
        {
            get
            {
                // Uses as, so a null or non-HmiObjectHandle result comes back as null rather than
                // throwing. The new modifier hides the base Authorization, so code holding a
                // base-typed reference reaches the base member, not this one.
                return (this.GetIndexedValue("Authorization", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle);
            }
            set
            {
                // Writes through the private field under the key "Authorization". The base member
                // hidden by new is not touched by this setter.
                baseHmiObject["Authorization"] = value;
            }
        }
        
        /// <summary> 
        /// Number of bunches on the X-axis. 
        /// </summary> 
        [System.ComponentModel.Category("UTAH_X-axis")]
        [System.ComponentModel.DefaultValue(typeof(int), "4")]
        [System.ComponentModel.Description("axis X bunch Count")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(MinValue=1, MaxValue=10)]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("AxisXBunchCount")]
        public int AxisXBunchCount
        {
            get
            {
                // Unboxes the stored value as int: a null result throws NullReferenceException,
                // and a boxed value of another numeric type throws InvalidCastException instead of
                // converting. The key "AxisXBunchCount" here matches the MapPropertyAttribute
                // name.
                return ((int)(this.GetIndexedValue("AxisXBunchCount", typeof(int))));
            }
            set
            {
                // No range check happens here. A value outside 1..10 reaches the store unless the
                // caller first asks AxisXBunchCount_IsValid.
                baseHmiObject["AxisXBunchCount"] = value;
            }
        }
        
        /// <summary> 
        /// Validation function for TrendView.AxisXBunchCount 
        /// </summary> 
        /// <param name="currentValue">The value that would be set to TrendView.AxisXBunchCount property</param> 
        /// <returns>
        /// Is true if no limit is violated.
        /// </returns>
        public bool AxisXBunchCount_IsValid(int currentValue)
        {
            // Bounds are inclusive and mirror RangeAttribute(MinValue=1, MaxValue=10). Example: 0
            // fails this test, 1 and the default 4 pass both tests, and 11 fails the next one.
            if (currentValue < 1)
            {
                return false;
            }
            if (currentValue > 10)
            {
                return false;
            }
            return true;
        }
        
        /// <summary> 
        /// Number of subdivisions on the X-axis. 
        /// </summary> 
        [System.ComponentModel.Category("UTAH_X-axis")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.DoubleTypeConverter))]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("AxisXMarkCount")]
        [System.ComponentModel.DefaultValue(typeof(double), "5.0")]
        [System.ComponentModel.Description("axis X mark Count")]
        public new double AxisXMarkCount
        {
            get
            {
                // Unboxed as double, so the stored object must be a boxed double. A boxed int 5,
                // for example, would throw InvalidCastException rather than become 5.0.
                return ((double)(this.GetIndexedValue("AxisXMarkCount", typeof(double))));
            }
            set
            {
                // There is no _IsValid partner and no RangeAttribute, so any double, including
                // negative values or NaN, is written as given.
                baseHmiObject["AxisXMarkCount"] = value;
            }
        }
        
        /// <summary> 
        /// Number of digits on the X-axis. 
        /// </summary> 
        [System.ComponentModel.DefaultValue(typeof(int), "8")]
        [System.ComponentModel.Description("axis X number of digits")]
        [RangeAttribute(MinValue=1, MaxValue=12)]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("AxisXNoOfDigits")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_X-axis")]
        public int AxisXNoOfDigits
        {
            get
            {
                // Browsable(false) hides it from the property grid, but code can still read and
                // write it. It is unboxed as int like the other integer getters.
                return ((int)(this.GetIndexedValue("AxisXNoOfDigits", typeof(int))));
            }
            set
            {
                // Accepts any int. The 1..12 limits live only in AxisXNoOfDigits_IsValid and the
                // RangeAttribute.
                baseHmiObject["AxisXNoOfDigits"] = value;
            }
        }
        
        /// <summary> 
        /// Validation function for TrendView.AxisXNoOfDigits 
        /// </summary> 
        /// <param name="currentValue">The value that would be set to TrendView.AxisXNoOfDigits property</param> 
        /// <returns>
        /// Is true if no limit is violated.
        /// </returns>
        public bool AxisXNoOfDigits_IsValid(int currentValue)
        {
            // Inclusive 1..12. With the default 8 both tests pass; 0 fails this test and 13 fails
            // the next.
            if (currentValue < 1)
            {
                return false;
            }
            if (currentValue > 12)
            {
                return false;
            }
            return true;
        }
        
        /// <summary> 
        /// Shows or hides the values at the bunch points of the X-axis. 
        /// </summary> 
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [System.ComponentModel.Description("show axis X bunch values")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("AxisXShowBunchValues")]
        [System.ComponentModel.Category("UTAH_X-axis")]
        public new bool AxisXShowBunchValues
        {
            get
            {
                // Unboxed as bool; the DefaultValue attribute gives false.
                return ((bool)(this.GetIndexedValue("AxisXShowBunchValues", typeof(bool))));
            }
            set
            {
                // Written under the key "AxisXShowBunchValues", the same string as its
                // MapPropertyAttribute. Renaming the property means updating both accessor
                // literals, since they are not derived from the property name.
                baseHmiObject["AxisXShowBunchValues"] = value;
            }
        }
        
        /// <summary> 
        /// Style of the X-axis scaling; kept for compatibility only. 
        /// </summary> 
        [System.ComponentModel.Description("axis X style")]
        [System.Obsolete("This property should not be used any more. Please access \'TimeAxisMode\', \'TimeAxisSide\', \'ShowTimeAxisLabeling\' and \'ShowTimeAxis\' properties seperately.")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_X-axis")]
        [System.ComponentModel.DefaultValue(typeof(int), "71")]
        public new int AxisXStyle
        {
            get
            {
                // Reads and writes its own key "AxisXStyle". Nothing here derives it from, or
                // pushes it to, the TimeAxisMode, TimeAxisSide, ShowTimeAxisLabeling or
                // ShowTimeAxis properties named in the Obsolete message.
                return ((int)(this.GetIndexedValue("AxisXStyle", typeof(int))));
            }
            set
            {
                // Carries no MapPropertyAttribute and no validator, so the int is stored exactly
                // as given.
                baseHmiObject["AxisXStyle"] = value;
            }
        }
        
        /// <summary> 
        /// Number of bunches on the left Y-axis. 
        /// </summary> 
        [System.ComponentModel.Description("left Y-axis bunch Count")]
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [System.ComponentModel.DefaultValue(typeof(int), "4")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(MinValue=1, MaxValue=10)]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("AxisY1BunchCount")]
        public new int AxisY1BunchCount
        {
            get
            {
                // Hides a base member of the same name through new. A call through a base-typed
                // reference therefore bypasses this GetIndexedValue read.
                return ((int)(this.GetIndexedValue("AxisY1BunchCount", typeof(int))));
            }
            set
            {
                // Stored unchecked; the left-axis 1..10 limit is only applied by
                // AxisY1BunchCount_IsValid.
                baseHmiObject["AxisY1BunchCount"] = value;
            }
        }
        
        /// <summary> 
        /// Validation function for TrendView.AxisY1BunchCount 
        /// </summary> 
        /// <param name="currentValue">The value that would be set to TrendView.AxisY1BunchCount property</param> 
        /// <returns>
        /// Is true if no limit is violated.
        /// </returns>
        public bool AxisY1BunchCount_IsValid(int currentValue)
        {
            // Same inclusive 1..10 rule as the X-axis bunch count. Example: 5 passes both tests,
            // while -3 fails here.
            if (currentValue < 1)
            {
                return false;
            }
            if (currentValue > 10)
            {
                return false;
            }
            return true;
        }
        
        /// <summary> 
        /// Number of subdivisions on the left Y-axis. 
        /// </summary> 
        [System.ComponentModel.Description("left Y-axis mark Count")]
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.DoubleTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(double), "5.0")]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("AxisY1MarkCount")]
        public new double AxisY1MarkCount
        {
            get
            {
                // Double unbox as for AxisXMarkCount. The key matches the MapPropertyAttribute
                // name "AxisY1MarkCount".
                return ((double)(this.GetIndexedValue("AxisY1MarkCount", typeof(double))));
            }
            set
            {
                // No bounds are defined for mark counts, so fractional or negative doubles pass
                // straight to the store.
                baseHmiObject["AxisY1MarkCount"] = value;
            }
        }
        
        /// <summary> 
        /// Shows or hides the values at the bunch points of the left Y-axis. 
        /// </summary> 
        [System.ComponentModel.Description("show axis Y bunch values")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("AxisY1ShowBunchValues")]
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        public new bool AxisY1ShowBunchValues
        {
            get
            {
                // Unboxed as bool; a missing stored value would throw NullReferenceException
                // rather than yield the attribute default false.
                return ((bool)(this.GetIndexedValue("AxisY1ShowBunchValues", typeof(bool))));
            }
            set
            {
                // Stored under "AxisY1ShowBunchValues". The right-axis twin uses
                // "AxisY2ShowBunchValues", so the two flags are independent entries.
                baseHmiObject["AxisY1ShowBunchValues"] = value;
            }
        }
        
        /// <summary> 
        /// Number of bunches on the right Y-axis. 
        /// </summary> 
        [System.ComponentModel.Description("left Y-axis bunch Count")]
        [System.ComponentModel.Category("ValueAxisLeft")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(MinValue=1, MaxValue=10)]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("AxisY2BunchCount")]
        [System.ComponentModel.DefaultValue(typeof(int), "4")]
        public new int AxisY2BunchCount
        {
            get
            {
                // Reads key "AxisY2BunchCount". Like the left axis, it has default 4 and a 1..10
                // limit checked separately.
                return ((int)(this.GetIndexedValue("AxisY2BunchCount", typeof(int))));
            }
            set
            {
                // Goes to the store unchecked, as with the other bunch counts.
                baseHmiObject["AxisY2BunchCount"] = value;
            }
        }
        
        /// <summary> 
        /// Validation function for TrendView.AxisY2BunchCount 
        /// </summary> 
        /// <param name="currentValue">The value that would be set to TrendView.AxisY2BunchCount property</param> 
        /// <returns>
        /// Is true if no limit is violated.
        /// </returns>
        public bool AxisY2BunchCount_IsValid(int currentValue)
        {
            // Inclusive 1..10: 10 passes, 11 returns false from the upper test.
            if (currentValue < 1)
            {
                return false;
            }
            if (currentValue > 10)
            {
                return false;
            }
            return true;
        }
        
        /// <summary> 
        /// Number of subdivisions on the right Y-axis. 
        /// </summary> 
        [System.ComponentModel.Description("left Y-axis mark Count")]
        [System.ComponentModel.Category("ValueAxisRight")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.DoubleTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(double), "5.0")]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("AxisY2MarkCount")]
        public new double AxisY2MarkCount
        {
            get
            {
                // Double unbox under key "AxisY2MarkCount"; independent of AxisY1MarkCount.
                return ((double)(this.GetIndexedValue("AxisY2MarkCount", typeof(double))));
            }
            set
            {
                // Written as given, with no range attribute or validator.
                baseHmiObject["AxisY2MarkCount"] = value;
            }
        }
        
        /// <summary> 
        /// Shows or hides the values at the bunch points of the right Y-axis. 
        /// </summary> 
        [System.ComponentModel.Category("ValueAxisRight")]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("AxisY2ShowBunchValues")]
        [System.ComponentModel.Description("show axis Y bunch values")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        public new bool AxisY2ShowBunchValues
        {
            get
            {
                // Bool unbox under key "AxisY2ShowBunchValues".
                return ((bool)(this.GetIndexedValue("AxisY2ShowBunchValues", typeof(bool))));
            }
            set
            {
                // Changing this flag does not affect AxisY1ShowBunchValues; each axis keeps its
                // own key.
                baseHmiObject["AxisY2ShowBunchValues"] = value;
            }
        }
        
        /// <summary> 
        /// Color of the back region. 
        /// </summary> 
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
        [System.ComponentModel.Description("Back Color of control")]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("BackColor")]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        public new System.Drawing.Color BackColor
        {
            get
            {
                // The stored Color is unboxed first and then handed to GetNearestColor, so callers
                // get that method's result, not the raw stored Color. The class-level attributes
                // also name "BackColor" as a string, so renaming this property would leave those
                // references pointing at the old name.
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("BackColor", typeof(System.Drawing.Color)))));
            }
            set
            {
                // Stores the Color unadjusted; only the getter applies GetNearestColor.
                baseHmiObject["BackColor"] = value;
            }
        }
        
        /// <summary> 
        /// The Bounds property indicates the position and size of the object within a screen. 
        /// </summary> 
        [System.ComponentModel.Browsable(false)]
        public new System.Drawing.Rectangle Bounds
        {
            get
            {
                // Rectangle is a struct, so the unbox yields a copy. Changing fields on the
                // returned value does not affect the store until the whole Rectangle is assigned
                // back through the setter.
                return ((System.Drawing.Rectangle)(this.GetIndexedValue("Bounds", typeof(System.Drawing.Rectangle))));
            }
            set
            {
                // Stored under its own key "Bounds". Nothing in this class keeps it in step with
                // Left, Top, Location, Size, Width or Height.
                baseHmiObject["Bounds"] = value;
            }
        }
        
        /// <summary> 
        /// Indicates if object can be deleted. 
        /// </summary> 
        public new bool CanBeDeleted
        {
            get
            {
                // Read-only here. There is no setter, so the proxy offers no way to write this
                // key.
                return ((bool)(this.GetIndexedValue("CanBeDeleted", typeof(bool))));
            }
        }
        
        /// <summary> 
        /// Indicates if Object properties can be grouped in design framework. 
        /// </summary> 
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute()]
        [RangeAttribute(new object[] {
                true})]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.Browsable(false)]
        public new bool CanBeGrouped
        {
            get
            {
                // Read-only even though a validator exists. CanBeGrouped_IsValid only reports
                // whether a candidate would meet the RangeAttribute list, which holds just true.
                return ((bool)(this.GetIndexedValue("CanBeGrouped", typeof(bool))));
            }
        }
        
        /// <summary> 
        /// Validation function for TrendView.CanBeGrouped 
        /// </summary> 
        /// <param name="currentValue">The value that would be set to TrendView.CanBeGrouped property</param> 
        /// <returns>
        /// Is true if no limit is violated.
        /// </returns>
        public bool CanBeGrouped_IsValid(bool currentValue)
        {
            // Only true passes, matching the single allowed value in the RangeAttribute; false
            // returns false.
            if (currentValue == false)
            {
                return false;
            }
            return true;
        }
        
        /// <summary> 
        /// Allows or disallows the movement of the columns 
        /// </summary> 
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("ColumnsMoveable")]
        [RangeAttribute(new object[] {
                false})]
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_Table")]
        [System.ComponentModel.Description("Columns move enable")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool ColumnsMoveable
        {
            get
            {
                // Returns the constant false without consulting the store, so nothing stored under
                // "ColumnsMoveable" is seen through this proxy. With no setter, it cannot be
                // changed here either.
                return false;
            }
        }
        
        /// <summary> 
        /// Validation function for TrendView.ColumnsMoveable 
        /// </summary> 
        /// <param name="currentValue">The value that would be set to TrendView.ColumnsMoveable property</param> 
        /// <returns>
        /// Is true if no limit is violated due to switching off this property (there it has to be false).
        /// </returns>
        public bool ColumnsMoveable_IsValid(bool currentValue)
        {
            // Returns true only for false, the one value the RangeAttribute allows, which agrees
            // with the getter's constant.
            if (currentValue == true)
            {
                return false;
            }
            return true;
        }
        
        /// <summary> 
        /// Number of data rows visible at once in the table. 
        /// </summary> 
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("VisibleItems")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Description("count visible items")]
        [RangeAttribute(MinValue=1, MaxValue=4)]
        [System.ComponentModel.DefaultValue(typeof(int), "1")]
        [System.ComponentModel.Category("UTAH_Table")]
        public int CountVisibleItems
        {
            get
            {
                // The key is "CountVisibleItems" while the MapPropertyAttribute names
                // "VisibleItems". The two strings are independent, so changing one does not change
                // the other.
                return ((int)(this.GetIndexedValue("CountVisibleItems", typeof(int))));
            }
            set
            {
                // Stored unchecked; the 1..4 range is left to CountVisibleItems_IsValid.
                baseHmiObject["CountVisibleItems"] = value;
            }
        }
        
        /// <summary> 
        /// Validation function for TrendView.CountVisibleItems 
        /// </summary> 
        /// <param name="currentValue">The value that would be set to TrendView.CountVisibleItems property</param> 
        /// <returns>
        /// Is true if no limit is violated.
        /// </returns>
        public bool CountVisibleItems_IsValid(int currentValue)
        {
            // Inclusive 1..4 with default 1. Example: 4 passes, 5 fails the upper test, and 0
            // fails this one.
            if (currentValue < 1)
            {
                return false;
            }
            if (currentValue > 4)
            {
                return false;
            }
            return true;
        }
        
        /// <summary> 
        /// Collection of predefined HmiCurves for TrendView 
        /// </summary> 
        [Siemens.Welrator.Hmi.Utah.Common.Base.IgnoreReferenceAttribute()]
        [System.ComponentModel.Category("UTAH_Curve")]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Curve.UITrendViewCurveListEditor, Siemens.Welrator.Hmi.C" +
            "urve.CurveManagers.Scan", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.GraphX.CurveListTypeConverter))]
        [System.ComponentModel.Browsable(true)]
        public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.SimpleCoreCollectionWrapper Curves
        {
            get
            {
                // Cast with as, so a null or differently typed stored value gives null; check for
                // null before enumerating.
                return (this.GetIndexedValue("Curves", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.Collections.SimpleCoreCollectionWrapper)) as Siemens.Welrator.Hmi.Utah.Common.Base.Collections.SimpleCoreCollectionWrapper);
            }
            set
            {
                // Hands the wrapper to the store as given. Nothing here checks the number of
                // curves against MinNrOfCurves or MaxNrOfCurves.
                baseHmiObject["Curves"] = value;
            }
        }
        
        /// <summary> 
        /// If the value of the Enabled property is "True", the user can select the object during runtime. 
        /// </summary> 
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("UTAH_Security")]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.Browsable(true)]
        public bool Enabled
        {
            get
            {
                // Plain bool unbox; the attribute default is true.
                return ((bool)(this.GetIndexedValue("Enabled", typeof(bool))));
            }
            set
            {
                // Stored under "Enabled" with no validator, so both values are accepted.
                baseHmiObject["Enabled"] = value;
            }
        }
        
        /// <summary> 
        /// Enabled/Disabled navigate buttons 
        /// </summary> 
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_Misc")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("EnableNavigateButtons")]
        [System.ComponentModel.Description("Enable navigate buttons")]
        public bool EnableNavigateButtons
        {
            get
            {
                // Bool unbox under key "EnableNavigateButtons", which matches its
                // MapPropertyAttribute.
                return ((bool)(this.GetIndexedValue("EnableNavigateButtons", typeof(bool))));
            }
            set
            {
                // Unlike EnableNavigateKeys, this one has a setter and reads the store, so it can
                // actually change.
                baseHmiObject["EnableNavigateButtons"] = value;
            }
        }
        
        /// <summary> 
        /// Enabled/Disabled keyboard navigation; always false on this device. 
        /// </summary> 
        [System.ComponentModel.DefaultValue(false)]
        [System.ComponentModel.Description("Enable navigate buttons")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(new object[] {
                false})]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("EnableNavigateKeys")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_Misc")]
        public bool EnableNavigateKeys
        {
            get
            {
                // Constant false regardless of the store, matching the single RangeAttribute
                // value. There is no setter.
                return false;
            }
        }
        
        /// <summary> 
        /// Validation function for TrendView.EnableNavigateKeys 
        /// </summary> 
        /// <param name="currentValue">The value that would be set to TrendView.EnableNavigateKeys property</param> 
        /// <returns>
        /// Is true if no limit is violated due to switching off this property (there it has to be false).
        /// </returns>
        public bool EnableNavigateKeys_IsValid(bool currentValue)
        {
            // Rejects true; only false meets the RangeAttribute list.
            if (currentValue == true)
            {
                return false;
            }
            return true;
        }
        
        /// <summary> 
        /// If true, the content is scaled when the TrendView is resized. 
        /// </summary> 
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Description("Fit to size")]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("FitToSize")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [System.ComponentModel.Category("UTAH_Layout")]
        public bool FitToSize
        {
            get
            {
                // Bool unbox; the default from the attribute is false.
                return ((bool)(this.GetIndexedValue("FitToSize", typeof(bool))));
            }
            set
            {
                // Stored under "FitToSize". No other property in this class reads it.
                baseHmiObject["FitToSize"] = value;
            }
        }
        
        /// <summary> 
        /// The Flashing property selects the kind of flashing for this object. 
        /// </summary> 
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [RangeAttribute(new object[] {
                Siemens.Welrator.Hmi.Utah.GraphX.FlashingType.NoFlashing})]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.IntegerDyn)]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_Flashing")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType.NoFlashing)]
        public Siemens.Welrator.Hmi.Utah.GraphX.FlashingType Flashing
        {
            get
            {
                // Reads the stored enum, then checks it with Flashing_IsValid. Because only
                // NoFlashing passes, any other stored value sends the getter to the default lookup
                // below.
                Siemens.Welrator.Hmi.Utah.GraphX.FlashingType currentValue = ((Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)(this.GetIndexedValue("Flashing", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType))));
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults _propertyResult;
                // Example: if the store holds a flashing kind other than NoFlashing, this test is
                // true and the default is fetched. With NoFlashing, the stored value is returned
                // untouched.
                if ((Flashing_IsValid(currentValue) == false))
                {
                    // Requests the registered default for "Flashing". The out result decides
                    // whether the returned object is used.
                    object retValue = this.GetDefaultValue("Flashing", out _propertyResult);
                    // When the result is HmiConversionRuleDoesNotExist, the stored value is
                    // returned as is, so the getter can still yield a value that Flashing_IsValid
                    // rejects. Any other result leads to the unboxing cast below.
                    if ((_propertyResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.HmiConversionRuleDoesNotExist))
                    {
                        // Unboxes retValue as FlashingType. A null retValue throws
                        // NullReferenceException here, and a boxed value of an unrelated type
                        // throws InvalidCastException.
                        currentValue = ((Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)(retValue));
                    }
                }
                return currentValue;
            }
            set
            {
                // Any FlashingType is stored, including values the getter will later replace with
                // the default.
                baseHmiObject["Flashing"] = value;
            }
        }
        
        /// <summary> 
        /// Validation function for TrendView.Flashing 
        /// </summary> 
        /// <param name="currentValue">The value that would be set to TrendView.Flashing property</param> 
        /// <returns>
        /// Is true if no limit is violated.
        /// </returns>
        public bool Flashing_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType currentValue)
        {
            // Only NoFlashing passes, matching the single RangeAttribute entry.
            if ((currentValue != Siemens.Welrator.Hmi.Utah.GraphX.FlashingType.NoFlashing))
            {
                return false;
            }
            return true;
        }
        
        /// <summary> 
        /// Focus width 
        /// </summary> 
        [System.ComponentModel.Description("Focus width")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(MinValue=1, MaxValue=1)]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("FocusWidth")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.DefaultValue(1)]
        public int FocusWidth
        {
            get
            {
                // Constant 1 with no setter, consistent with the 1..1 RangeAttribute.
                return 1;
            }
        }
        
        /// <summary> 
        /// Validation function for TrendView.FocusWidth 
        /// </summary> 
        /// <param name="currentValue">The value that would be set to TrendView.FocusWidth property</param> 
        /// <returns>
        /// Is true if no limit is violated.
        /// </returns>
        public bool FocusWidth_IsValid(int currentValue)
        {
            // Inclusive 1..1, so 1 is the only passing value: 0 fails this test and 2 fails the
            // next.
            if (currentValue < 1)
            {
                return false;
            }
            if (currentValue > 1)
            {
                return false;
            }
            return true;
        }
        
        /// <summary> 
        /// Font of TrendView Control. 
        /// </summary> 
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("UTAH_Text")]
        [System.ComponentModel.Description("Font")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIFontTypeConverter))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        [Siemens.Welrator.Hmi.Utah.GraphX.FontStyleRangeAttribute((((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
                    | System.Drawing.FontStyle.Underline)))]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("Font")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Font), "Tahoma, 13px")]
        public new System.Drawing.Font Font
        {
            get
            {
                // Uses as, so a null or non-Font stored value reaches GetNearestFont as null, and
                // that method decides the result. The class-level FontPropertyNameAttribute names
                // "Font" as a string literal, so renaming this property would leave that reference
                // stale.
                return this.GetNearestFont((this.GetIndexedValue("Font", typeof(System.Drawing.Font)) as System.Drawing.Font));
            }
            set
            {
                // Stores the Font as given; only the getter passes it through GetNearestFont.
                baseHmiObject["Font"] = value;
            }
        }
        
        /// <summary> 
        /// Height of the object. 
        /// </summary> 
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UTAH_Layout")]
        [System.ComponentModel.DefaultValue(typeof(int), "192")]
        [RangeAttribute(MinValue=0, MaxValue=1200)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.SizeDyn)]
        public int Height
        {
            get
            {
                // Int unbox under "Height", kept separate from the "Size" and "Bounds" keys.
                return ((int)(this.GetIndexedValue("Height", typeof(int))));
            }
            set
            {
                // No clamping happens here; a value outside 0..1200 is stored unless
                // Height_IsValid is checked first.
                baseHmiObject["Height"] = value;
            }
        }
        
        /// <summary> 
        /// Validation function for TrendView.Height 
        /// </summary> 
        /// <param name="currentValue">The value that would be set to TrendView.Height property</param> 
        /// <returns>
        /// Is true if no limit is violated.
        /// </returns>
        public bool Height_IsValid(int currentValue)
        {
            // Inclusive 0..1200 with default 192: 0 and 1200 pass, while -1 and 1201 fail.
            // Width_IsValid allows up to 1600 instead.
            if (currentValue < 0)
            {
                return false;
            }
            if (currentValue > 1200)
            {
                return false;
            }
            return true;
        }
        
        /// <summary> 
        /// Only for compability reasons. 
        /// </summary> 
        [System.ComponentModel.Category("General")]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("IsRunningUnderCE")]
        [System.ComponentModel.Browsable(false)]
        public bool IsRunningUnderCE
        {
            get
            {
                // Bool unbox under "IsRunningUnderCE". It is only hidden from the grid; it is
                // still readable in code.
                return ((bool)(this.GetIndexedValue("IsRunningUnderCE", typeof(bool))));
            }
            set
            {
                // Written as given, with no validator.
                baseHmiObject["IsRunningUnderCE"] = value;
            }
        }
        
        /// <summary> 
        /// The Layer property indicates the layer that the element is assigned to. 
        /// </summary> 
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.Graph" +
            "XScreen", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.Gra" +
            "phX.GraphXScreen")]
        [System.ComponentModel.DefaultValue(typeof(int), "1")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute()]
        [System.ComponentModel.Category("UTAH_Misc")]
        public int Layer
        {
            get
            {
                // No RangeAttribute or validator, so any int is read back exactly as stored; the
                // attribute default is 1.
                return ((int)(this.GetIndexedValue("Layer", typeof(int))));
            }
            set
            {
                // Stored under "Layer" with no check against the layers available on the screen.
                baseHmiObject["Layer"] = value;
            }
        }
        
        /// <summary> 
        /// Position of the left edge of the object. 
        /// </summary> 
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        [RangeAttribute(MinValue=-32767, MaxValue=32767)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.IntegerDyn)]
        [System.ComponentModel.Category("UTAH_Layout")]
        public int Left
        {
            get
            {
                // Int unbox under "Left". Location and Bounds are separate keys in the store.
                return ((int)(this.GetIndexedValue("Left", typeof(int))));
            }
            set
            {
                // Stored unchecked; the -32767..32767 limit is only checked by Left_IsValid.
                baseHmiObject["Left"] = value;
            }
        }
        
        /// <summary> 
        /// Validation function for TrendView.Left 
        /// </summary> 
        /// <param name="currentValue">The value that would be set to TrendView.Left property</param> 
        /// <returns>
        /// Is true if no limit is violated.
        /// </returns>
        public bool Left_IsValid(int currentValue)
        {
            // Inclusive -32767..32767. Because int reaches further, -32768 fails this test even
            // though it fits in an int, and 32768 fails the next one.
            if (currentValue < -32767)
            {
                return false;
            }
            if (currentValue > 32767)
            {
                return false;
            }
            return true;
        }
        
        /// <summary> 
        /// Coordinates of the left and top corner. 
        /// </summary> 
        public System.Drawing.Point Location
        {
            get
            {
                // Point is a struct, so the returned value is an unboxed copy. Assign a new Point
                // through the setter to change it.
                return ((System.Drawing.Point)(this.GetIndexedValue("Location", typeof(System.Drawing.Point))));
            }
            set
            {
                // Written under "Location" only. Left and Top live under their own keys and are
                // not updated by this setter.
                baseHmiObject["Location"] = value;
            }
        }
        
        /// <summary> 
        /// 3D look of the table; always false on this device. 
        /// </summary> 
        [System.ComponentModel.Category("UTAH_Table")]
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.Description("3D look")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(false)]
        [RangeAttribute(new object[] {
                false})]
        public bool Look3D
        {
            get
            {
                // Constant false regardless of the store, and get-only, so 3D look cannot be
                // switched on through this proxy.
                return false;
            }
        }
        
        /// <summary> 
        /// Validation function for TrendView.Look3D 
        /// </summary> 
        /// <param name="currentValue">The value that would be set to TrendView.Look3D property</param> 
        /// <returns>
        /// Is true if no limit is violated due to switching off this property (there it has to be false).
        /// </returns>
        public bool Look3D_IsValid(bool currentValue)
        {
            // Accepts only false, the single RangeAttribute value.
            if (currentValue == true)
            {
                return false;
            }
            return true;
        }
        
        /// <summary> 
        /// The Name property indicates the defined name of this instance of "TrendView". 
        /// </summary> 
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UTAH_Misc")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute()]
        [CharacterRestrictionAttribute()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
        public string Name
        {
            get
            {
                // Uses as string, so a missing or non-string value returns null. Neither accessor
                // enforces the CharacterRestrictionAttribute on the property.
                return (this.GetIndexedValue("Name", typeof(string)) as string);
            }
            set
            {
                // Stored under "Name" as given; null is passed through unchanged.
                baseHmiObject["Name"] = value;
            }
        }
        
        /// <summary> 
        /// This value return the internal generated object. 
        /// </summary> 
        [System.ComponentModel.Browsable(false)]
        public new object Object
        {
            get
            {
                // Returns the stored object untyped, so this getter performs no cast that could
                // throw. It hides the base Object member through new.
                return this.GetIndexedValue("Object", typeof(object));
            }
        }
        
        /// <summary> 
        /// Guid of given OCX. 
        /// </summary> 
        [System.ComponentModel.Browsable(false)]
        public System.Guid OcxGuid
        {
            get
            {
                // Unboxed as Guid, a struct: a null stored value throws NullReferenceException
                // rather than returning Guid.Empty.
                return ((System.Guid)(this.GetIndexedValue("OcxGuid", typeof(System.Guid))));
            }
            set
            {
                // Stored under "OcxGuid"; no other member here reads it.
                baseHmiObject["OcxGuid"] = value;
            }
        }
        
        /// <summary> 
        /// State of the ActiveX Control 
        /// </summary> 
        [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute()]
        [System.ComponentModel.Browsable(false)]
        public System.Windows.Forms.AxHost.State OcxState
        {
            get
            {
                // AxHost.State is a reference type, so the as cast yields null when the value is
                // absent or of another type.
                return (this.GetIndexedValue("OcxState", typeof(System.Windows.Forms.AxHost.State)) as System.Windows.Forms.AxHost.State);
            }
            set
            {
                // Stored under "OcxState". OcxStateForEs2Rt is a separate read-only key and is not
                // set here.
                baseHmiObject["OcxState"] = value;
            }
        }
        
        /// <summary> 
        /// Returns the state of the given OCX as an byte array. 
        /// </summary> 
        [Siemens.Welrator.Hmi.Utah.Common.Base.NotClonedAttribute()]
        [System.ComponentModel.Browsable(false)]
        public byte[] OcxStateForEs2Rt
        {
            get
            {
                // Read-only. The as cast returns null when the stored value is missing or is not a
                // byte array.
                return (this.GetIndexedValue("OcxStateForEs2Rt", typeof(byte[])) as byte[]);
            }
        }
        
        /// <summary> 
        /// Color of the reading line. 
        /// </summary> 
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("ReadlineColor")]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Description("ruler color")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public System.Drawing.Color RulerColor
        {
            get
            {
                // The key "RulerColor" differs from the MapPropertyAttribute name "ReadlineColor";
                // the result goes through GetNearestColor before return.
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("RulerColor", typeof(System.Drawing.Color)))));
            }
            set
            {
                // Stores the raw Color; only reads go through GetNearestColor.
                baseHmiObject["RulerColor"] = value;
            }
        }
        
        /// <summary> 
        /// Color of the axis. 
        /// </summary> 
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
        [System.ComponentModel.Description("Axis color")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("AxesColor")]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public System.Drawing.Color ScaleColor
        {
            get
            {
                // The key is "ScaleColor" while MapPropertyAttribute says "AxesColor". The
                // class-level fore-color and pipette attributes also name "ScaleColor" as a
                // string, so renaming this property would leave those references stale.
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("ScaleColor", typeof(System.Drawing.Color)))));
            }
            set
            {
                // Stored unadjusted under "ScaleColor".
                baseHmiObject["ScaleColor"] = value;
            }
        }
        
        /// <summary> 
        /// Show/hide reading line. 
        /// </summary> 
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("Readline")]
        [System.ComponentModel.Description("Show/hide ruler")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.Category("UTAH_Appearance")]
        public bool ShowRuler
        {
            get
            {
                // The key "ShowRuler" maps to "Readline" through its attribute. The ruler's color
                // comes separately from RulerColor.
                return ((bool)(this.GetIndexedValue("ShowRuler", typeof(bool))));
            }
            set
            {
                // Stored as given; RulerColor is unaffected.
                baseHmiObject["ShowRuler"] = value;
            }
        }
        
        /// <summary> 
        /// Display the grid lines. 
        /// </summary> 
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("GridVisible")]
        [System.ComponentModel.Category("UTAH_Table")]
        [System.ComponentModel.Description("show table grid lines")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool ShowTableGridlines
        {
            get
            {
                // The key "ShowTableGridlines" maps to "GridVisible". The line color is held
                // separately in TableGridlineColor.
                return ((bool)(this.GetIndexedValue("ShowTableGridlines", typeof(bool))));
            }
            set
            {
                // Bool written under "ShowTableGridlines".
                baseHmiObject["ShowTableGridlines"] = value;
            }
        }
        
        /// <summary> 
        /// Display the time axis (X-axis) 
        /// </summary> 
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Description("show X axis")]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.Category("UTAH_X-axis")]
        public bool ShowTimeAxis
        {
            get
            {
                // Bool unbox. This property carries no MapPropertyAttribute, unlike most X-axis
                // properties in this class.
                return ((bool)(this.GetIndexedValue("ShowTimeAxis", typeof(bool))));
            }
            set
            {
                // Stored independently of ShowTimeAxisLabeling; turning the axis off does not
                // clear the labeling flag.
                baseHmiObject["ShowTimeAxis"] = value;
            }
        }
        
        /// <summary> 
        /// Returns/sets the status of Time Axis Labeling display. 
        /// </summary> 
        [System.ComponentModel.Description("show labeling for X axis")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("UTAH_X-axis")]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        public bool ShowTimeAxisLabeling
        {
            get
            {
                // Bool unbox under "ShowTimeAxisLabeling"; the default is true.
                return ((bool)(this.GetIndexedValue("ShowTimeAxisLabeling", typeof(bool))));
            }
            set
            {
                // No validator; both values are stored.
                baseHmiObject["ShowTimeAxisLabeling"] = value;
            }
        }
        
        /// <summary> 
        /// Display the left value axis. 
        /// </summary> 
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Description("show value axis")]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        public bool ShowValueAxis1
        {
            get
            {
                // Bool unbox for the left value axis; the default is true.
                return ((bool)(this.GetIndexedValue("ShowValueAxis1", typeof(bool))));
            }
            set
            {
                // Independent of ShowValueAxis1Label and of the obsolete ValueAxis1Style; nothing
                // here keeps them consistent.
                baseHmiObject["ShowValueAxis1"] = value;
            }
        }
        
        /// <summary> 
        /// Returns/sets the status of Value Axis Labeling display. 
        /// </summary> 
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.Description("show labeling for value axis")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool ShowValueAxis1Label
        {
            get
            {
                // Bool unbox under "ShowValueAxis1Label".
                return ((bool)(this.GetIndexedValue("ShowValueAxis1Label", typeof(bool))));
            }
            set
            {
                // Written as given, separately from ShowValueAxis1.
                baseHmiObject["ShowValueAxis1Label"] = value;
            }
        }
        
        /// <summary> 
        /// Display the right value axis. 
        /// </summary> 
        [System.ComponentModel.Category("UTAH_ValueAxisRight")]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.Description("show value axis")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool ShowValueAxis2
        {
            get
            {
                // Right-axis counterpart of ShowValueAxis1, read from key "ShowValueAxis2".
                return ((bool)(this.GetIndexedValue("ShowValueAxis2", typeof(bool))));
            }
            set
            {
                // Not linked to ValueAxis2Style here; each key is written on its own.
                baseHmiObject["ShowValueAxis2"] = value;
            }
        }
        
        /// <summary> 
        /// Returns/sets the status of Value Axis Labeling display. 
        /// </summary> 
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.Category("UTAH_ValueAxisRight")]
        [System.ComponentModel.Description("show labeling for value axis")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool ShowValueAxis2Label
        {
            get
            {
                // Bool unbox under "ShowValueAxis2Label".
                return ((bool)(this.GetIndexedValue("ShowValueAxis2Label", typeof(bool))));
            }
            set
            {
                // Stored as given, independent of ShowValueAxis2.
                baseHmiObject["ShowValueAxis2Label"] = value;
            }
        }
        
        /// <summary> 
        /// The Valuetable property indicates, whether the "Value Table" is displayed on the screen. 
        /// </summary> 
        [System.ComponentModel.Category("UTAH_Table")]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("Valuetable")]
        [System.ComponentModel.Description("Show value table")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        public bool ShowValueTable
        {
            get
            {
                // The key "ShowValueTable" maps to "Valuetable"; the default is true.
                return ((bool)(this.GetIndexedValue("ShowValueTable", typeof(bool))));
            }
            set
            {
                // Stored as given. CountVisibleItems and the table colors and fonts are separate
                // keys.
                baseHmiObject["ShowValueTable"] = value;
            }
        }
        
        /// <summary> 
        /// The ShowY1HlpLine property indicates whether the value axis helpline is displayed. 
        /// </summary> 
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("ShowY1HlpLine")]
        [System.ComponentModel.Description("show value axis helpline")]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        public bool ShowY1HlpLine
        {
            get
            {
                // Bool unbox. The helpline's position is read separately from ValueY1HlpLine.
                return ((bool)(this.GetIndexedValue("ShowY1HlpLine", typeof(bool))));
            }
            set
            {
                // Written as given; ValueY1HlpLine is unaffected.
                baseHmiObject["ShowY1HlpLine"] = value;
            }
        }
        
        /// <summary> 
        /// The ShowY2HlpLine property indicates whether the value axis helpline of the right Y-axis is displayed. 
        /// </summary> 
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [System.ComponentModel.Description("show value axis helpline")]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("ShowY2HlpLine")]
        [System.ComponentModel.Category("UTAH_ValueAxisRight")]
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool ShowY2HlpLine
        {
            get
            {
                // Right-axis helpline flag, paired with ValueY2HlpLine for its position.
                return ((bool)(this.GetIndexedValue("ShowY2HlpLine", typeof(bool))));
            }
            set
            {
                // Stored under "ShowY2HlpLine" with no validator.
                baseHmiObject["ShowY2HlpLine"] = value;
            }
        }
        
        /// <summary> 
        /// The Size property sets or returns the size in pixels of an object. 
        /// </summary> 
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.SizeDyn)]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Size), "192,192")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
        public System.Drawing.Size Size
        {
            get
            {
                // Size is a struct, so the unbox yields a copy. Its key is separate from "Width",
                // "Height" and "Bounds".
                return ((System.Drawing.Size)(this.GetIndexedValue("Size", typeof(System.Drawing.Size))));
            }
            set
            {
                // Writes only "Size". Width and Height are not updated by this setter, and
                // Width_IsValid and Height_IsValid are not applied to it.
                baseHmiObject["Size"] = value;
            }
        }
        
        /// <summary> 
        /// Reserved for future use. 
        /// </summary> 
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(typeof(int), "1")]
        [RangeAttribute(MinValue=-1, MaxValue=32767)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.SizeDyn)]
        [System.ComponentModel.Category("General")]
        public int TabIndex
        {
            get
            {
                // Int unbox under "TabIndex"; the attribute default is 1.
                return ((int)(this.GetIndexedValue("TabIndex", typeof(int))));
            }
            set
            {
                // Stored unchecked; limits come only from TabIndex_IsValid.
                baseHmiObject["TabIndex"] = value;
            }
        }
        
        /// <summary> 
        /// Validation function for TrendView.TabIndex 
        /// </summary> 
        /// <param name="currentValue">The value that would be set to TrendView.TabIndex property</param> 
        /// <returns>
        /// Is true if no limit is violated.
        /// </returns>
        public bool TabIndex_IsValid(int currentValue)
        {
            // Inclusive -1..32767: -1 passes, while -2 fails this test and 32768 fails the next
            // one.
            if (currentValue < -1)
            {
                return false;
            }
            if (currentValue > 32767)
            {
                return false;
            }
            return true;
        }
        
        /// <summary> 
        /// Background color of the table. 
        /// </summary> 
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("TableBackColor")]
        [System.ComponentModel.Category("UTAH_Table")]
        [System.ComponentModel.Description("Table back color")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "White")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        public System.Drawing.Color TableBackColor
        {
            get
            {
                // Unboxes the Color and returns GetNearestColor's result for it; the default
                // attribute is White.
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("TableBackColor", typeof(System.Drawing.Color)))));
            }
            set
            {
                // Stores the raw Color under "TableBackColor".
                baseHmiObject["TableBackColor"] = value;
            }
        }
        
        /// <summary> 
        /// The TableColumnsWidthAndOrder property allows/returns the sequence and width of table columns. 
        /// </summary> 
        [System.ComponentModel.Browsable(false)]
        public int[,] TableColumnsWidthAndOrder
        {
            get
            {
                // Uses as, so a stored value that is not a two-dimensional int array comes back as
                // null.
                return (this.GetIndexedValue("TableColumnsWidthAndOrder", typeof(int[,])) as int[,]);
            }
            set
            {
                // The array is handed to the store as given. No check here ties its shape to the
                // table's columns.
                baseHmiObject["TableColumnsWidthAndOrder"] = value;
            }
        }
        
        /// <summary> 
        /// Font of the table. 
        /// </summary> 
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("ItemFont")]
        [System.ComponentModel.Category("UTAH_Text")]
        [System.ComponentModel.Description("Font of Table")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIFontTypeConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Font), "Tahoma, 13px")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        [Siemens.Welrator.Hmi.Utah.GraphX.FontStyleRangeAttribute((((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
                    | System.Drawing.FontStyle.Underline)))]
        public System.Drawing.Font TableFont
        {
            get
            {
                // The key "TableFont" maps to "ItemFont". As with Font, a null or non-Font value
                // reaches GetNearestFont as null.
                return this.GetNearestFont((this.GetIndexedValue("TableFont", typeof(System.Drawing.Font)) as System.Drawing.Font));
            }
            set
            {
                // Stores the Font as given under "TableFont".
                baseHmiObject["TableFont"] = value;
            }
        }
        
        /// <summary> 
        /// Color of the grid lines of the table. 
        /// </summary> 
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Category("UTAH_Table")]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("TableGridlineColor")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Gray")]
        [System.ComponentModel.Description("gridline color")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        public System.Drawing.Color TableGridlineColor
        {
            get
            {
                // Unboxes the Color and passes it through GetNearestColor; the default is Gray.
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("TableGridlineColor", typeof(System.Drawing.Color)))));
            }
            set
            {
                // Raw Color stored; it only has a visible role when ShowTableGridlines is true in
                // the store.
                baseHmiObject["TableGridlineColor"] = value;
            }
        }
        
        /// <summary> 
        /// Background color of the table header. 
        /// </summary> 
        [System.ComponentModel.Category("UTAH_Table")]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("TableHeaderBackColor")]
        [System.ComponentModel.Description("Table header back color")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Gray")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        public System.Drawing.Color TableHeaderBackColor
        {
            get
            {
                // Color unbox followed by GetNearestColor; the default attribute is Gray.
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("TableHeaderBackColor", typeof(System.Drawing.Color)))));
            }
            set
            {
                // Stored unadjusted under "TableHeaderBackColor".
                baseHmiObject["TableHeaderBackColor"] = value;
            }
        }
        
        /// <summary> 
        /// Font of the table header. 
        /// </summary> 
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Common.Base.HandleAsAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("HeaderFont")]
        [System.ComponentModel.Category("UTAH_Text")]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Font), "Tahoma, 13px")]
        [Siemens.Welrator.Hmi.Utah.GraphX.FontStyleRangeAttribute((((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic) 
                    | System.Drawing.FontStyle.Underline)))]
        [System.ComponentModel.Description("Font of table header")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIFontTypeConverter))]
        public System.Drawing.Font TableHeaderFont
        {
            get
            {
                // The key "TableHeaderFont" maps to "HeaderFont"; the stored value is passed
                // through GetNearestFont.
                return this.GetNearestFont((this.GetIndexedValue("TableHeaderFont", typeof(System.Drawing.Font)) as System.Drawing.Font));
            }
            set
            {
                // Font written as given.
                baseHmiObject["TableHeaderFont"] = value;
            }
        }
        
        /// <summary> 
        /// Text color of the table header. 
        /// </summary> 
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ColorToRGBConverter))]
        [System.ComponentModel.DefaultValue(typeof(System.Drawing.Color), "Black")]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("TableHeaderForeColor")]
        [System.ComponentModel.Category("UTAH_Table")]
        [System.ComponentModel.Description("Table header fore color")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public System.Drawing.Color TableHeaderForeColor
        {
            get
            {
                // Color unbox followed by GetNearestColor; the default is Black.
                return this.GetNearestColor(((System.Drawing.Color)(this.GetIndexedValue("TableHeaderForeColor", typeof(System.Drawing.Color)))));
            }
            set
            {
                // Stored unadjusted under "TableHeaderForeColor".
                baseHmiObject["TableHeaderForeColor"] = value;
            }
        }
        
        /// <summary> 
        /// The TimeAxisBegin property sets or returns the beginning of the value range at the X-axis. 
        /// </summary> 
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("AxisXMin")]
        [System.ComponentModel.DefaultValue(typeof(double), "0.0")]
        [System.ComponentModel.Browsable(true)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DoubleDyn)]
        [System.ComponentModel.Category("UTAH_X-axis")]
        [System.ComponentModel.Description("axis X min")]
        public double TimeAxisBegin
        {
            get
            {
                // The key "TimeAxisBegin" maps to "AxisXMin"; the value is unboxed as double.
                return ((double)(this.GetIndexedValue("TimeAxisBegin", typeof(double))));
            }
            set
            {
                // Nothing here requires it to stay below TimeAxisEnd, so begin 50 and end 10 would
                // both be stored.
                baseHmiObject["TimeAxisBegin"] = value;
            }
        }
        
        /// <summary> 
        /// The TimeAxisBeginTime property sets or returns the start time of the X-axis. 
        /// </summary> 
        [System.ComponentModel.Category("UTAH_X-axis")]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("AxisXStartTime")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(typeof(System.DateTime), "")]
        [System.ComponentModel.Description("axis X start time")]
        public System.DateTime TimeAxisBeginTime
        {
            get
            {
                // DateTime is a struct, so a null stored value throws NullReferenceException on
                // unboxing.
                return ((System.DateTime)(this.GetIndexedValue("TimeAxisBeginTime", typeof(System.DateTime))));
            }
            set
            {
                // Stored under "TimeAxisBeginTime". TimeAxisBegin is a separate double key and is
                // not changed.
                baseHmiObject["TimeAxisBeginTime"] = value;
            }
        }
        
        /// <summary> 
        /// The TimeAxisCountPoints property sets or returns the number of points on the X-axis. 
        /// </summary> 
        [RangeAttribute(MinValue=2, MaxValue=99999999)]
        [System.ComponentModel.DefaultValue(typeof(int), "100")]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("AxisXPoints")]
        [System.ComponentModel.Category("UTAH_X-axis")]
        [System.ComponentModel.Description("axis X points")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        public int TimeAxisCountPoints
        {
            get
            {
                // The key "TimeAxisCountPoints" maps to "AxisXPoints"; the value is an int unbox.
                return ((int)(this.GetIndexedValue("TimeAxisCountPoints", typeof(int))));
            }
            set
            {
                // Stored unchecked; the 2..99999999 range is only checked by
                // TimeAxisCountPoints_IsValid.
                baseHmiObject["TimeAxisCountPoints"] = value;
            }
        }
        
        /// <summary> 
        /// Validation function for TrendView.TimeAxisCountPoints 
        /// </summary> 
        /// <param name="currentValue">The value that would be set to TrendView.TimeAxisCountPoints property</param> 
        /// <returns>
        /// Is true if no limit is violated.
        /// </returns>
        public bool TimeAxisCountPoints_IsValid(int currentValue)
        {
            // Inclusive 2..99999999: 1 fails this test, the default 100 passes, and 100000000
            // fails the next test.
            if (currentValue < 2)
            {
                return false;
            }
            if (currentValue > 99999999)
            {
                return false;
            }
            return true;
        }
        
        /// <summary> 
        /// The TimeAxisEnd property sets or returns the end of the value range at the X-axis. 
        /// </summary> 
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(typeof(double), "100.0")]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("AxisXMax")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DoubleDyn)]
        [System.ComponentModel.Category("UTAH_X-axis")]
        [System.ComponentModel.Description("axis X max")]
        public double TimeAxisEnd
        {
            get
            {
                // The key "TimeAxisEnd" maps to "AxisXMax"; the value is a double unbox.
                return ((double)(this.GetIndexedValue("TimeAxisEnd", typeof(double))));
            }
            set
            {
                // Stored as given, with no comparison against TimeAxisBegin.
                baseHmiObject["TimeAxisEnd"] = value;
            }
        }
        
        /// <summary> 
        /// Returns/sets the mode of the Time Axis. 
        /// </summary> 
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [RangeAttribute(new object[] {
                Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode.Date_And_Time,
                Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode.Custom,
                Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode.Time})]
        [System.ComponentModel.Category("UTAH_X-axis")]
        [System.ComponentModel.Description("time axis mode")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode), "Time")]
        public Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode TimeAxisMode
        {
            get
            {
                // Returns the stored enum without validation or fallback, unlike TimeAxisSide,
                // even though the RangeAttribute lists three allowed modes.
                return ((Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode)(this.GetIndexedValue("TimeAxisMode", typeof(Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode))));
            }
            set
            {
                // Any TrendViewTimeAxisMode value is stored; there is no TimeAxisMode_IsValid in
                // this class.
                baseHmiObject["TimeAxisMode"] = value;
            }
        }
        
        /// <summary> 
        /// The TimeAxisRange property sets or returns the range of the time axis. 
        /// </summary> 
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.DecimalTypeConverter))]
        [RangeAttribute(MinValue=1, MaxValue=2.147483647e8)]
        [System.ComponentModel.DefaultValue(typeof(decimal), "100")]
        [System.ComponentModel.Category("UTAH_X-axis")]
        [System.ComponentModel.Description("axis X time length")]
        public decimal TimeAxisRange
        {
            get
            {
                // Unboxed as decimal, so a boxed double or int in the store throws
                // InvalidCastException rather than converting.
                return ((decimal)(this.GetIndexedValue("TimeAxisRange", typeof(decimal))));
            }
            set
            {
                // Stored unchecked; TimeAxisRange_IsValid holds the limits.
                baseHmiObject["TimeAxisRange"] = value;
            }
        }
        
        /// <summary> 
        /// Validation function for TrendView.TimeAxisRange 
        /// </summary> 
        /// <param name="currentValue">The value that would be set to TrendView.TimeAxisRange property</param> 
        /// <returns>
        /// Is true if no limit is violated.
        /// </returns>
        public bool TimeAxisRange_IsValid(decimal currentValue)
        {
            // Compared as decimal: 1 passes, while 0.5 and 0 fail here.
            if ((currentValue < 1))
            {
                return false;
            }
            // 214748364.7m is the RangeAttribute's MaxValue 2.147483647e8 written as a decimal
            // literal, so the attribute and this test agree: 214748364.7 passes and 214748364.8
            // fails.
            if ((currentValue > 214748364.7m))
            {
                return false;
            }
            return true;
        }
        
        /// <summary> 
        /// Returns/sets the side of the Curve Writer. 
        /// </summary> 
        [System.ComponentModel.DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.CurveWriterOrientation), "Right")]
        [RangeAttribute(new object[] {
                Siemens.Welrator.Hmi.Utah.GraphX.CurveWriterOrientation.Left,
                Siemens.Welrator.Hmi.Utah.GraphX.CurveWriterOrientation.Right})]
        [System.ComponentModel.Category("UTAH_Appearance")]
        [System.ComponentModel.Description("TrendView Writer Orientation")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        public Siemens.Welrator.Hmi.Utah.GraphX.CurveWriterOrientation TimeAxisSide
        {
            get
            {
                // Same read, validate and fall back pattern as Flashing. The stored orientation is
                // checked against Left and Right before it is returned.
                Siemens.Welrator.Hmi.Utah.GraphX.CurveWriterOrientation currentValue = ((Siemens.Welrator.Hmi.Utah.GraphX.CurveWriterOrientation)(this.GetIndexedValue("TimeAxisSide", typeof(Siemens.Welrator.Hmi.Utah.GraphX.CurveWriterOrientation))));
                Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults _propertyResult;
                // Example: a stored Left or Right skips this branch and is returned as is. Any
                // other enum value triggers the default lookup.
                if ((TimeAxisSide_IsValid(currentValue) == false))
                {
                    // Requests the registered default for "TimeAxisSide"; the out result controls
                    // whether the returned value is used.
                    object retValue = this.GetDefaultValue("TimeAxisSide", out _propertyResult);
                    // With HmiConversionRuleDoesNotExist, the out-of-range stored value is
                    // returned unchanged. Every other result leads to the unboxing cast.
                    if ((_propertyResult != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.HmiConversionRuleDoesNotExist))
                    {
                        // Unboxes as CurveWriterOrientation; a null retValue throws
                        // NullReferenceException.
                        currentValue = ((Siemens.Welrator.Hmi.Utah.GraphX.CurveWriterOrientation)(retValue));
                    }
                }
                return currentValue;
            }
            set
            {
                // Any enum value is stored, including ones the getter would replace on the next
                // read.
                baseHmiObject["TimeAxisSide"] = value;
            }
        }
        
        /// <summary> 
        /// Validation function for TrendView.TimeAxisSide 
        /// </summary> 
        /// <param name="currentValue">The value that would be set to TrendView.TimeAxisSide property</param> 
        /// <returns>
        /// Is true if no limit is violated.
        /// </returns>
        public bool TimeAxisSide_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.CurveWriterOrientation currentValue)
        {
            // Both comparisons must differ for rejection, so exactly Left and Right pass, matching
            // the RangeAttribute list.
            if ((currentValue != Siemens.Welrator.Hmi.Utah.GraphX.CurveWriterOrientation.Left) && (currentValue != Siemens.Welrator.Hmi.Utah.GraphX.CurveWriterOrientation.Right))
            {
                return false;
            }
            return true;
        }
        
        /// <summary> 
        /// Range of the time axis; replaced by TimeAxisRange. 
        /// </summary> 
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.DefaultValue(typeof(int), "1000")]
        [System.Obsolete("This property is obsolete and shall be removed soon. Please use the \'TimeAxisRange\'" +
            " property.")]
        [System.ComponentModel.Category("UTAH_X-axis")]
        [System.ComponentModel.Description("axis X time length")]
        public int TimeAxisTimeRange
        {
            get
            {
                // Int unbox under its own key "TimeAxisTimeRange". Nothing converts between it and
                // the decimal TimeAxisRange.
                return ((int)(this.GetIndexedValue("TimeAxisTimeRange", typeof(int))));
            }
            set
            {
                // Writing it leaves TimeAxisRange unchanged, and vice versa.
                baseHmiObject["TimeAxisTimeRange"] = value;
            }
        }
        
        /// <summary> 
        /// Toolbar buttons. 
        /// </summary> 
        [System.ComponentModel.Description("Toolbar buttons")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_Toolbar")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.GraphX.UITrendViewToolbarButtonModalGridEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.GraphX.TrendViewToolbarButtonsTypeConverter))]
        public Siemens.Welrator.Hmi.Utah.GraphX.TrendViewToolbarButton[] ToolbarButtons
        {
            get
            {
                // Uses as, so a null or wrongly typed stored value returns null rather than an
                // empty array.
                return (this.GetIndexedValue("ToolbarButtons", typeof(Siemens.Welrator.Hmi.Utah.GraphX.TrendViewToolbarButton[])) as Siemens.Welrator.Hmi.Utah.GraphX.TrendViewToolbarButton[]);
            }
            set
            {
                // The array is passed to the store as given under "ToolbarButtons".
                baseHmiObject["ToolbarButtons"] = value;
            }
        }
        
        /// <summary> 
        /// Visibility of the toolbar; always false on this device. 
        /// </summary> 
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(false)]
        [RangeAttribute(new object[] {
                false})]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_Toolbar")]
        [System.ComponentModel.Description("Toolbar visibility")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool ToolbarEnabled
        {
            get
            {
                // Constant false and get-only, so the toolbar cannot be shown through this proxy
                // whatever is stored.
                return false;
            }
        }
        
        /// <summary> 
        /// Validation function for TrendView.ToolbarEnabled 
        /// </summary> 
        /// <param name="currentValue">The value that would be set to TrendView.ToolbarEnabled property</param> 
        /// <returns>
        /// Is true if no limit is violated due to switching off this property (there it has to be false).
        /// </returns>
        public bool ToolbarEnabled_IsValid(bool currentValue)
        {
            // Only false passes, matching the RangeAttribute list.
            if (currentValue == true)
            {
                return false;
            }
            return true;
        }
        
        /// <summary> 
        /// Choose toolbar style. 
        /// </summary> 
        [System.ComponentModel.Description("Toolbar styles")]
        [System.ComponentModel.DefaultValue(Siemens.Welrator.Hmi.Utah.GraphX.TrendViewButtonBarStyle.Hmi)]
        [RangeAttribute(new object[] {
                Siemens.Welrator.Hmi.Utah.GraphX.TrendViewButtonBarStyle.Hmi,
                Siemens.Welrator.Hmi.Utah.GraphX.TrendViewButtonBarStyle.Windows})]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_Toolbar")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        public Siemens.Welrator.Hmi.Utah.GraphX.TrendViewButtonBarStyle ToolbarStyle
        {
            get
            {
                // Constant Hmi without reading the store, and there is no setter.
                return Siemens.Welrator.Hmi.Utah.GraphX.TrendViewButtonBarStyle.Hmi;
            }
        }
        
        /// <summary> 
        /// Validation function for TrendView.ToolbarStyle 
        /// </summary> 
        /// <param name="currentValue">The value that would be set to TrendView.ToolbarStyle property</param> 
        /// <returns>
        /// Is true if no limit is violated.
        /// </returns>
        public bool ToolbarStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.TrendViewButtonBarStyle currentValue)
        {
            // Accepts both Hmi and Windows, matching the RangeAttribute list, while the getter
            // itself only returns Hmi.
            if (currentValue != Siemens.Welrator.Hmi.Utah.GraphX.TrendViewButtonBarStyle.Hmi && currentValue != Siemens.Welrator.Hmi.Utah.GraphX.TrendViewButtonBarStyle.Windows)
            {
                return false;
            }
            return true;
        }
        
        /// <summary> 
        /// The Top property indicates the position of the top edge, in pixels, of the object relative to its 
        /// containing screen. 
        /// </summary> 
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.DefaultValue(typeof(int), "0")]
        [RangeAttribute(MinValue=-32767, MaxValue=32767)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.IntegerDyn)]
        [System.ComponentModel.Category("UTAH_Layout")]
        public int Top
        {
            get
            {
                // Int unbox under "Top", separate from the "Location" and "Bounds" keys.
                return ((int)(this.GetIndexedValue("Top", typeof(int))));
            }
            set
            {
                // Stored unchecked; limits live in Top_IsValid.
                baseHmiObject["Top"] = value;
            }
        }
        
        /// <summary> 
        /// Validation function for TrendView.Top 
        /// </summary> 
        /// <param name="currentValue">The value that would be set to TrendView.Top property</param> 
        /// <returns>
        /// Is true if no limit is violated.
        /// </returns>
        public bool Top_IsValid(int currentValue)
        {
            // Inclusive -32767..32767 like Left: -32768 fails this test, and 32767 passes both.
            if (currentValue < -32767)
            {
                return false;
            }
            if (currentValue > 32767)
            {
                return false;
            }
            return true;
        }
        
        /// <summary> 
        /// Trends prepared for printing. 
        /// </summary> 
        [System.ComponentModel.Browsable(false)]
        public string TrendsForPrinting
        {
            get
            {
                // Read-only, and as string gives null when the value is absent or not a string.
                return (this.GetIndexedValue("TrendsForPrinting", typeof(string)) as string);
            }
        }
        
        /// <summary> 
        /// Automatic range of the left value axis. 
        /// </summary> 
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("AxisY1Autorange")]
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [System.ComponentModel.Description("auto range")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool ValueAxis1AutoRange
        {
            get
            {
                // The key "ValueAxis1AutoRange" maps to "AxisY1Autorange"; the default is false.
                return ((bool)(this.GetIndexedValue("ValueAxis1AutoRange", typeof(bool))));
            }
            set
            {
                // Stored as given. ValueAxis1Begin and ValueAxis1End are not changed when this
                // flag is set.
                baseHmiObject["ValueAxis1AutoRange"] = value;
            }
        }
        
        /// <summary> 
        /// The ValueAxis1Begin property sets or returns the beginning of the value range at the left Y-axis. 
        /// </summary> 
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("AxisY1Min")]
        [System.ComponentModel.DefaultValue(typeof(double), "0.0")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DoubleDyn)]
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [System.ComponentModel.Description("value axis begin")]
        public double ValueAxis1Begin
        {
            get
            {
                // The key "ValueAxis1Begin" maps to "AxisY1Min"; the value is a double unbox.
                return ((double)(this.GetIndexedValue("ValueAxis1Begin", typeof(double))));
            }
            set
            {
                // Nothing checks it against ValueAxis1End, so begin may exceed end in the store.
                baseHmiObject["ValueAxis1Begin"] = value;
            }
        }
        
        /// <summary> 
        /// The ValueAxis1End property sets or returns the end of the value range at the left Y-axis. 
        /// </summary> 
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [System.ComponentModel.DefaultValue(typeof(double), "100.0")]
        [System.ComponentModel.Description("value axis end")]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("AxisY1Max")]
        [System.ComponentModel.Browsable(true)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DoubleDyn)]
        public double ValueAxis1End
        {
            get
            {
                // The key "ValueAxis1End" maps to "AxisY1Max"; the default is 100.0.
                return ((double)(this.GetIndexedValue("ValueAxis1End", typeof(double))));
            }
            set
            {
                // Stored as given, independent of ValueAxis1Begin.
                baseHmiObject["ValueAxis1End"] = value;
            }
        }
        
        /// <summary> 
        /// Pre-decimal length used for value axis description 
        /// </summary> 
        [System.ComponentModel.DefaultValue(typeof(int), "3")]
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [RangeAttribute(MinValue=1, MaxValue=12)]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("AxisY1NoOfDigits")]
        [System.ComponentModel.Description("number of digits")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        public int ValueAxis1LabelLength
        {
            get
            {
                // The key "ValueAxis1LabelLength" maps to "AxisY1NoOfDigits"; the default is 3.
                return ((int)(this.GetIndexedValue("ValueAxis1LabelLength", typeof(int))));
            }
            set
            {
                // Stored unchecked; ValueAxis1LabelLength_IsValid applies the 1..12 range.
                baseHmiObject["ValueAxis1LabelLength"] = value;
            }
        }
        
        /// <summary> 
        /// Validation function for TrendView.ValueAxis1LabelLength 
        /// </summary> 
        /// <param name="currentValue">The value that would be set to TrendView.ValueAxis1LabelLength property</param> 
        /// <returns>
        /// Is true if no limit is violated.
        /// </returns>
        public bool ValueAxis1LabelLength_IsValid(int currentValue)
        {
            // Inclusive 1..12: the default 3 passes, 13 fails the upper test and 0 fails this one.
            if (currentValue < 1)
            {
                return false;
            }
            if (currentValue > 12)
            {
                return false;
            }
            return true;
        }
        
        /// <summary> 
        /// Style of the left Y-axis scaling; kept for compatibility only. 
        /// </summary> 
        [System.ComponentModel.Description("value axis style")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [System.ComponentModel.DefaultValue(typeof(int), "3")]
        [System.Obsolete("This property should not be used any more. Please access \'ShowValueAxis1Label\'" +
            " and \'ShowValueAxis1\' properties seperately.")]
        public int ValueAxis1Style
        {
            get
            {
                // Still reads its own key "ValueAxis1Style". It is not computed from
                // ShowValueAxis1 or ShowValueAxis1Label, the properties named in the Obsolete
                // message.
                return ((int)(this.GetIndexedValue("ValueAxis1Style", typeof(int))));
            }
            set
            {
                // Writing it leaves ShowValueAxis1 and ShowValueAxis1Label untouched.
                baseHmiObject["ValueAxis1Style"] = value;
            }
        }
        
        /// <summary> 
        /// Automatic range of the right value axis. 
        /// </summary> 
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("AxisY2Autorange")]
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.Category("UTAH_ValueAxisRight")]
        [System.ComponentModel.DefaultValue(typeof(bool), "false")]
        [System.ComponentModel.Description("auto range")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public bool ValueAxis2AutoRange
        {
            get
            {
                // The key "ValueAxis2AutoRange" maps to "AxisY2Autorange"; the value is a bool
                // unbox.
                return ((bool)(this.GetIndexedValue("ValueAxis2AutoRange", typeof(bool))));
            }
            set
            {
                // Stored as given; the right axis begin and end stay as they were.
                baseHmiObject["ValueAxis2AutoRange"] = value;
            }
        }
        
        /// <summary> 
        /// The ValueAxis2Begin property sets or returns the beginning of the value range at the right Y-axis. 
        /// </summary> 
        [System.ComponentModel.DefaultValue(typeof(double), "0.0")]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("AxisY2Min")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [System.ComponentModel.Category("UTAH_ValueAxisRight")]
        [System.ComponentModel.Description("value axis begin")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DoubleDyn)]
        public double ValueAxis2Begin
        {
            get
            {
                // The key "ValueAxis2Begin" maps to "AxisY2Min"; the default is 0.0.
                return ((double)(this.GetIndexedValue("ValueAxis2Begin", typeof(double))));
            }
            set
            {
                // No comparison with ValueAxis2End is made.
                baseHmiObject["ValueAxis2Begin"] = value;
            }
        }
        
        /// <summary> 
        /// The ValueAxis2End property sets or returns the end of the value range at the right Y-axis. 
        /// </summary> 
        [System.ComponentModel.DefaultValue(typeof(double), "100.0")]
        [System.ComponentModel.RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.DoubleDyn)]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("AxisY2Max")]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.Category("UTAH_ValueAxisRight")]
        [System.ComponentModel.Description("value axis end")]
        public double ValueAxis2End
        {
            get
            {
                // The key "ValueAxis2End" maps to "AxisY2Max"; the value is a double unbox.
                return ((double)(this.GetIndexedValue("ValueAxis2End", typeof(double))));
            }
            set
            {
                // Stored as given under "ValueAxis2End".
                baseHmiObject["ValueAxis2End"] = value;
            }
        }
        
        /// <summary> 
        /// Pre-decimal length used for value axis description 
        /// </summary> 
        [System.ComponentModel.DefaultValue(typeof(int), "3")]
        [System.ComponentModel.Category("UTAH_ValueAxisRight")]
        [System.ComponentModel.Description("number of digits")]
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [RangeAttribute(MinValue=1, MaxValue=12)]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("AxisY2NoOfDigits")]
        public int ValueAxis2LabelLength
        {
            get
            {
                // The key "ValueAxis2LabelLength" maps to "AxisY2NoOfDigits"; the default is 3.
                return ((int)(this.GetIndexedValue("ValueAxis2LabelLength", typeof(int))));
            }
            set
            {
                // Stored unchecked; the 1..12 range is in ValueAxis2LabelLength_IsValid.
                baseHmiObject["ValueAxis2LabelLength"] = value;
            }
        }
        
        /// <summary> 
        /// Validation function for TrendView.ValueAxis2LabelLength 
        /// </summary> 
        /// <param name="currentValue">The value that would be set to TrendView.ValueAxis2LabelLength property</param> 
        /// <returns>
        /// Is true if no limit is violated.
        /// </returns>
        public bool ValueAxis2LabelLength_IsValid(int currentValue)
        {
            // Same inclusive 1..12 rule as the left axis: 12 passes, 13 fails.
            if (currentValue < 1)
            {
                return false;
            }
            if (currentValue > 12)
            {
                return false;
            }
            return true;
        }
        
        /// <summary> 
        /// Style of the right Y-axis scaling; kept for compatibility only. 
        /// </summary> 
        [System.ComponentModel.DefaultValue(typeof(int), "3")]
        [System.ComponentModel.Description("value axis style")]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_ValueAxisRight")]
        [System.Obsolete("This property should not be used any more. Please access \'ShowValueAxis2Label\'" +
            " and \'ShowValueAxis2\' properties seperately.")]
        public int ValueAxis2Style
        {
            get
            {
                // Reads its own key, with no link to ShowValueAxis2 or ShowValueAxis2Label.
                return ((int)(this.GetIndexedValue("ValueAxis2Style", typeof(int))));
            }
            set
            {
                // Writing it does not update the two properties named in its Obsolete message.
                baseHmiObject["ValueAxis2Style"] = value;
            }
        }
        
        /// <summary> 
        /// Position of value axis helpline for left Y-axis. 
        /// </summary> 
        [System.ComponentModel.Category("UTAH_ValueAxisLeft")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.DoubleTypeConverter))]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("ValueY1HlpLine")]
        [System.ComponentModel.DefaultValue(typeof(double), "0.0")]
        [System.ComponentModel.Description("value for axis helpline")]
        public double ValueY1HlpLine
        {
            get
            {
                // Double unbox; it only has a visible role when ShowY1HlpLine is true in the
                // store.
                return ((double)(this.GetIndexedValue("ValueY1HlpLine", typeof(double))));
            }
            set
            {
                // Any double is stored; nothing checks it against ValueAxis1Begin or
                // ValueAxis1End.
                baseHmiObject["ValueY1HlpLine"] = value;
            }
        }
        
        /// <summary> 
        /// Position of value axis helpline for right Y-axis. 
        /// </summary> 
        [System.ComponentModel.DefaultValue(typeof(double), "0.0")]
        [System.ComponentModel.Category("UTAH_ValueAxisRight")]
        [System.ComponentModel.Description("value for axis helpline")]
        [System.ComponentModel.TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.DoubleTypeConverter))]
        [Siemens.Welrator.Hmi.Utah.GraphX.MapPropertyAttribute("ValueY2HlpLine")]
        public double ValueY2HlpLine
        {
            get
            {
                // Right-axis helpline position, read as a double from "ValueY2HlpLine".
                return ((double)(this.GetIndexedValue("ValueY2HlpLine", typeof(double))));
            }
            set
            {
                // Stored as given, with no check against the right axis range.
                baseHmiObject["ValueY2HlpLine"] = value;
            }
        }
        
        /// <summary> 
        /// The Visible property indicates whether the control is displayed in the HMI Device. 
        /// </summary> 
        [System.ComponentModel.Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Si" +
            "matic.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(false)]
        [System.ComponentModel.Category("UTAH_Misc")]
        [System.ComponentModel.DefaultValue(typeof(bool), "true")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.IntegerDyn)]
        public bool Visible
        {
            get
            {
                // Bool unbox under "Visible"; the default is true.
                return ((bool)(this.GetIndexedValue("Visible", typeof(bool))));
            }
            set
            {
                // Stored as given. The property is hidden from the grid but writable in code.
                baseHmiObject["Visible"] = value;
            }
        }
        
        /// <summary> 
        /// Width of the object in pixels. 
        /// </summary> 
        [System.ComponentModel.Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue(typeof(int), "192")]
        [RangeAttribute(MinValue=0, MaxValue=1600)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.PropertyChangedEventAttribute()]
        [Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypesAttribute(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.SizeDyn)]
        [System.ComponentModel.Category("UTAH_Layout")]
        public int Width
        {
            get
            {
                // Int unbox under "Width", separate from the "Size" and "Bounds" keys.
                return ((int)(this.GetIndexedValue("Width", typeof(int))));
            }
            set
            {
                // Stored unchecked; Width_IsValid holds the 0..1600 range.
                baseHmiObject["Width"] = value;
            }
        }
        
        /// <summary> 
        /// Validation function for TrendView.Width 
        /// </summary> 
        /// <param name="currentValue">The value that would be set to TrendView.Width property</param> 
        /// <returns>
        /// Is true if no limit is violated.
        /// </returns>
        public bool Width_IsValid(int currentValue)
        {
            // Inclusive 0..1600 with default 192: 1600 passes, while 1601 and -1 fail.
            if (currentValue < 0)
            {
                return false;
            }
            if (currentValue > 1600)
            {
                return false;
            }
            return true;
        }
        
        // Declared with explicit add and remove accessors, so the event has no backing delegate
        // field in this class.
        [Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventAttribute(0)]
        public event System.EventHandler Activate
        {
            // Empty body: a handler passed here is not kept, and nothing in this class raises
            // Activate.
            add
            {
            }
            // Empty as well, so removing a handler changes nothing.
            remove
            {
            }
        }
        
        // Same empty-accessor shape as Activate; only the ScriptEventAttribute argument differs.
        [Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventAttribute(1)]
        public event System.EventHandler Deactivate
        {
            // A handler added here is discarded; no code in this class raises Deactivate.
            add
            {
            }
            remove
            {
            }
        }
    }
}
