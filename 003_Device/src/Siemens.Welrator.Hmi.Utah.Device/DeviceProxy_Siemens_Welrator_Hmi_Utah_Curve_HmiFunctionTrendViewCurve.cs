/*
 * Wraps a curve object so a designer property grid can read and edit its settings by name. Each
 * public property reads its value through the inherited GetIndexedValue, passing a property name
 * and a CLR type, and writes it through the string indexer of the IPropertyAccess reference held
 * in baseHmiObject. The constructor and the BaseHmiObject setter keep that reference and the base
 * class's object pointing at the same instance, so reads and writes reach one object. Enumeration
 * getters check the stored value against an accepted set with a matching _IsValid method and fall
 * back to whatever GetDefaultValue reports. Color getters pass the stored color through
 * GetNearestColor. The attributes supply defaults, ranges, editors, converters and the kinds of
 * dynamic binding each property accepts.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Drawing.Design;
using Siemens.Welrator.Hmi.Utah;
using Siemens.Welrator.Hmi.Utah.Curve;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.GraphX;

namespace Siemens.Welrator.Hmi.Utah.Device
{
   /// <summary>
   /// The three arrays are parallel: entry i of the name list goes with entry i of the type list
   /// and entry i of the string list. Here UpdateCycle, XOnlineTag and YOnlineTag are paired with
   /// HmiObjectHandle, which matches their property types below, and the two provider-data
   /// properties are paired with Object. Adding or removing a name means changing all three arrays
   /// at the same position, or every later pairing shifts by one.
   /// </summary>
   [PropertiesInfoForReports(new string[] { "UpdateCycle", "XOnlineTag", "YOnlineTag", "XTagProviderData", "YTagProviderData" }, new Type[] { typeof( HmiObjectHandle ), typeof( HmiObjectHandle ), typeof( HmiObjectHandle ), typeof( System.Object ), typeof( System.Object ) }, new string[] { "", "", "", "", "" })]
   public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiFunctionTrendViewCurve : DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiCurve
   {
      // The same incoming object is used twice. The base constructor gets it cast to HmiCurve, and
      // this class keeps it as IPropertyAccess. The explicit reference cast throws
      // InvalidCastException when the object is not an HmiCurve, so a proxy can only be built
      // around curve objects. A null argument passes both casts and leaves both references null.
      public DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiFunctionTrendViewCurve( IPropertyAccess BaseHmiObject ) : base( ( Siemens.Welrator.Hmi.Utah.Curve.HmiCurve )BaseHmiObject )
      {
         // Assigned after the base constructor has finished. Every setter in this class indexes
         // this field, so without it each write would dereference null even though reads through
         // the base class would still work.
         baseHmiObject = BaseHmiObject;
      }

      // This is the writable view of the wrapped object: all setters call its string indexer with
      // a literal property name. Getters never use it; they go through GetIndexedValue, which is
      // inherited, so this field and the base object must always refer to the same instance.
      private IPropertyAccess baseHmiObject;
      // Overridden only to keep the private indexer reference in step whenever the wrapped object
      // is replaced after construction.
      public override IHmiObject BaseHmiObject 
      {
         set
         {
            // The base class is updated first, so inherited reads such as GetIndexedValue see the
            // new object before this class's writes can target it.
            base.BaseHmiObject = value;
            // The `as` conversion yields null when the new object does not implement
            // IPropertyAccess. In that case getters keep working through the base class, but every
            // setter in this class would throw NullReferenceException on its indexer call.
            baseHmiObject = value as IPropertyAccess;
         }
         get
         {
            // Reads return the base class's reference rather than the private field. The setter
            // above keeps the two equal, so either one names the same wrapped object.
            return base.BaseHmiObject;
         }
      }

      // Builds a fresh proxy of this same type around another object. The direct cast throws
      // InvalidCastException when hmiObject does not implement IPropertyAccess, and the
      // constructor's HmiCurve cast then applies as well, so the argument must satisfy both.
      public override IHmiDeviceProxy CreateProxy( IHmiObject hmiObject )
      {
         return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiFunctionTrendViewCurve( ( IPropertyAccess )hmiObject );
      }


      // A static field, so it is shared by every proxy instance in the process. Registration
      // therefore runs once, not once per proxy or per call.
      private static bool IsNotRegistered = true;
      // Maps the curve's full type name to a second name in TypeResolver on the first call, then
      // resolves the curve type name to a System.Type. Later calls skip registration and only
      // resolve, so callers always get the lookup done after the mapping exists.
      public static System.Type GetTargetType()
      {
         // The flag is cleared only after RegisterType returns. If that call throws, the flag
         // stays true and the next call tries to register again.
         if ( IsNotRegistered )
         {
            Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType( "Siemens.Welrator.Hmi.Utah.Curve.HmiFunctionTrendViewCurve", "Siemens.Welrator.Hmi.Curve.CurveManagers.Scan" );
            IsNotRegistered = false;
         }
         // Resolve is handed the same string that was registered above; changing one literal
         // without the other would make the lookup miss the registration.
         return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve( "Siemens.Welrator.Hmi.Utah.Curve.HmiFunctionTrendViewCurve" );
      }




      /// <summary>
      /// Color of the curve
      /// </summary>
      [DefaultValue(typeof( System.Drawing.Color ), "Black")]
      [IncludeInPropertyList()]
      [TypeConverter( typeof( ColorToRGBConverter ) )]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      public System.Drawing.Color CurveColor
      {
         set
         {
            // The color is written exactly as given. No nearest-color step runs on write, so the
            // stored value may differ from what the getter later returns.
            baseHmiObject[@"CurveColor"] = value;
         }
         get
         {
            // The stored object is unboxed to Color, which throws InvalidCastException for a
            // different boxed type and NullReferenceException for null, and is then passed to
            // GetNearestColor. LowerLimitColor, SetpointTrendColor, UncertainStateColor and
            // UpperLimitColor read their values the same way.
            return GetNearestColor( ( System.Drawing.Color )GetIndexedValue( "CurveColor", typeof( System.Drawing.Color ) ) );
         }
      }

      /// <summary>
      /// Choose the display mode for the curve
      /// </summary>
      [Range(new object[] { Siemens.Welrator.Hmi.Utah.Curve.CurveMode.Constant, Siemens.Welrator.Hmi.Utah.Curve.CurveMode.Interpolated, Siemens.Welrator.Hmi.Utah.Curve.CurveMode.LinearInterpolated })]
      [DefaultValue(typeof( Siemens.Welrator.Hmi.Utah.Curve.CurveMode ), "Interpolated")]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      [TypeConverter( typeof( UIEnumTypeConverter ) )]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [IncludeInPropertyList()]
      public Siemens.Welrator.Hmi.Utah.Curve.CurveMode CurveDisplayMode
      {
         set
         {
            // The setter stores any CurveMode without calling CurveDisplayMode_IsValid. A value
            // outside the accepted set is therefore kept in the object and corrected only when it
            // is read back.
            baseHmiObject[@"CurveDisplayMode"] = value;
         }
         get
         {
            // The raw stored value is unboxed first; an object that is not a boxed CurveMode
            // throws here, before any validity check can run.
            Siemens.Welrator.Hmi.Utah.Curve.CurveMode returnValue = ( Siemens.Welrator.Hmi.Utah.Curve.CurveMode )GetIndexedValue( "CurveDisplayMode", typeof( Siemens.Welrator.Hmi.Utah.Curve.CurveMode ) );
            // Initialised so the variable has a value on every path. It only carries meaning after
            // GetDefaultValue has assigned it through the out parameter.
            Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults result = default( Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults );
            // For example, a CurveMode cast from an integer that matches none of the three named
            // members fails this test and triggers the default lookup. Constant, Interpolated and
            // LinearInterpolated go straight to the return.
            if ( !CurveDisplayMode_IsValid( returnValue ) )
            {
               // The default comes from GetDefaultValue, not from the DefaultValue attribute
               // above. The attribute names Interpolated, but whatever the lookup returns is what
               // replaces the invalid value.
               object defaultValue = GetDefaultValue("CurveDisplayMode", out result);
               // When the lookup reports NotFound, the invalid stored value is returned unchanged,
               // so callers can still receive a CurveMode outside the accepted set. The unboxing
               // cast on the next line throws if the default is not a boxed CurveMode.
               if (result != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.NotFound)
                  returnValue = (Siemens.Welrator.Hmi.Utah.Curve.CurveMode) defaultValue;
            }
            return returnValue;
         }
      }

      // Tests membership in the same three members the Range attribute lists. Adding a display
      // mode means updating both places, otherwise the getter would swap the new mode for the
      // default.
      public bool CurveDisplayMode_IsValid(Siemens.Welrator.Hmi.Utah.Curve.CurveMode currentValue)
      {
         if (currentValue != Siemens.Welrator.Hmi.Utah.Curve.CurveMode.Constant && currentValue != Siemens.Welrator.Hmi.Utah.Curve.CurveMode.Interpolated && currentValue != Siemens.Welrator.Hmi.Utah.Curve.CurveMode.LinearInterpolated)
            return false;
         else
            return true;
      }

      /// <summary>
      /// Draw Mode
      /// </summary>
      [IncludeInPropertyList()]
      [DefaultValue(typeof( int ), "-1")]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      public int CurveDrawMode
      {
         // Read-only: there is no setter, so this value cannot be changed through the proxy. The
         // DefaultValue attribute gives -1.
         get
         {
            // Unboxing to int requires a boxed int exactly; a boxed short or long would throw
            // InvalidCastException rather than convert.
            return ( int )GetIndexedValue( "CurveDrawMode", typeof( int ) );
         }
      }

      /// <summary>
      /// Choose the width of the curve line
      /// </summary>
      [Range(MinValue = 1, MaxValue = 10)]
      [DefaultValue(typeof( int ), "1")]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [IncludeInPropertyList()]
      public int CurveLineWidth
      {
         set
         {
            // No range check runs on write; values outside 1 to 10 are stored as given.
            baseHmiObject[@"CurveLineWidth"] = value;
         }
         get
         {
            // Returned without clamping or fallback, unlike the enumeration getters. A stored 0 or
            // 11 reaches the caller as is.
            return ( int )GetIndexedValue( "CurveLineWidth", typeof( int ) );
         }
      }

      // Inclusive bounds matching the Range attribute: 0 and 11 return false, while 1 and 10
      // return true.
      public bool CurveLineWidth_IsValid(int currentValue)
      {
         if (currentValue < 1 || currentValue > 10)
            return false;
         else
            return true;
      }
      // Hidden from the property browser and read-only here. It can be bound to a constant, script
      // or tag, but its dynamic types omit VBScript, which many other properties in this class
      // include.
      [DefaultValue(typeof( int ), "-1")]
      [Browsable(false)]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public int DataIndex
      {
         get
         {
            // Unboxed as int; the attribute default of -1 only applies if the underlying object
            // supplies it.
            return ( int )GetIndexedValue( "DataIndex", typeof( int ) );
         }
      }

      // The default is given as the string "01/01/2000" and converted to DateTime through the
      // attribute. ScriptPropertyNameForScreenItems gives this property the script name
      // SourceBeginTime, which differs from its property name.
      [DefaultValue(typeof( System.DateTime ), "01/01/2000")]
      /// <summary>
      /// Specify the Range definition for the Curve
      /// Start time of the data
      /// </summary>
      [Editor(typeof( UIDateTimeEditor ), typeof( UITypeEditor ))]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      [IncludeInPropertyList()]
      [ScriptPropertyNameForScreenItems("SourceBeginTime")]
      public System.DateTime DataRangeBeginTime
      {
         set
         {
            // Any DateTime is accepted; nothing checks its order against DataRangeEndTime.
            baseHmiObject[@"DataRangeBeginTime"] = value;
         }
         get
         {
            // Unboxed to DateTime; a null or non-DateTime stored value throws instead of yielding
            // a default.
            return ( System.DateTime )GetIndexedValue( "DataRangeBeginTime", typeof( System.DateTime ) );
         }
      }

      /// <summary>
      /// Time range definition of the Curve.
      /// End/beginning time and number of values.
      /// Or beginning/end time of the timespan 
      /// </summary>
      [TypeConverter( typeof( UIEnumTypeConverter ) )]
      [Range(new object[] { Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode.BeginEndTime, Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode.EndTime, Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode.TimeSpan })]
      [IncludeInPropertyList()]
      [DefaultValue(typeof( Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode ), "EndTime")]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      public Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode DataRangeDefinition
      {
         set
         {
            // Stored without calling DataRangeDefinition_IsValid, so an out-of-set TimeRangeMode
            // is kept until read.
            baseHmiObject[@"DataRangeDefinition"] = value;
         }
         get
         {
            // Follows the same read, check and fallback sequence as CurveDisplayMode, applied to
            // TimeRangeMode.
            Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode returnValue = ( Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode )GetIndexedValue( "DataRangeDefinition", typeof( Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode ) );
            Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults result = default( Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults );
            // BeginEndTime, EndTime and TimeSpan all pass. XAxisTimeRangeDefinition below accepts
            // only two of these, so the same mode can be valid here and replaced there.
            if ( !DataRangeDefinition_IsValid( returnValue ) )
            {
               object defaultValue = GetDefaultValue("DataRangeDefinition", out result);
               // NotFound keeps the invalid value; any other result substitutes the default, which
               // must be a boxed TimeRangeMode or the cast throws.
               if (result != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.NotFound)
                  returnValue = (Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode) defaultValue;
            }
            return returnValue;
         }
      }

      // Mirrors the three-member Range list on the property; both have to change together.
      public bool DataRangeDefinition_IsValid(Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode currentValue)
      {
         if (currentValue != Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode.BeginEndTime && currentValue != Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode.EndTime && currentValue != Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode.TimeSpan)
            return false;
         else
            return true;
      }

      // Same date default as DataRangeBeginTime. The script name is SourceEndTime.
      [DefaultValue(typeof( System.DateTime ), "01/01/2000")]
      /// <summary>
      /// Defines end time of data range for curve source type reading from Alarm logging
      /// </summary>
      [Editor(typeof( UIDateTimeEditor ), typeof( UITypeEditor ))]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      [IncludeInPropertyList()]
      [ScriptPropertyNameForScreenItems("SourceEndTime")]
      public System.DateTime DataRangeEndTime
      {
         set
         {
            // Written as given; nothing compares it with the begin time.
            baseHmiObject[@"DataRangeEndTime"] = value;
         }
         get
         {
            // Unboxed to DateTime, with the same exception behavior as the begin time getter.
            return ( System.DateTime )GetIndexedValue( "DataRangeEndTime", typeof( System.DateTime ) );
         }
      }

      /// <summary>
      /// Defines number of values for curve source type reading from Alarm logging
      /// </summary>
      [Range(MinValue = 0, MaxValue = int.MaxValue)]
      [DefaultValue(typeof( int ), "100")]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      [IncludeInPropertyList()]
      [ScriptPropertyNameForScreenItems("SourceNumberOfValues")]
      public int DataRangeNumberOfValues
      {
         set
         {
            // Negative counts are stored as given; only the _IsValid method below rejects them.
            baseHmiObject[@"DataRangeNumberOfValues"] = value;
         }
         get
         {
            // Returned raw, with no fallback to the attribute default of 100.
            return ( int )GetIndexedValue( "DataRangeNumberOfValues", typeof( int ) );
         }
      }

      // An int can never exceed int.MaxValue, so only the lower bound can fail. For example, -1
      // returns false, while 0 and 2147483647 return true.
      public bool DataRangeNumberOfValues_IsValid(int currentValue)
      {
         if (currentValue < 0 || currentValue > int.MaxValue)
            return false;
         else
            return true;
      }

      /// <summary>
      /// Specify the Range definition for the Curve
      /// Time base for or data time stamp.
      /// </summary>
      [Range(new object[] { Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Second, Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Minute, Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Hour, Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Day })]
      [TypeConverter( typeof( UIEnumTypeConverter ) )]
      [DefaultValue(typeof( Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit ), "Minute")]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [IncludeInPropertyList()]
      public Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit DataRangeTimeBase
      {
         set
         {
            // Stored without validation; an out-of-set unit is corrected only on read.
            baseHmiObject[@"DataRangeTimeBase"] = value;
         }
         get
         {
            // Read, check and fallback as for the other enumeration getters, over the four
            // TagLoggingTimeUnit members Second, Minute, Hour and Day.
            Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit returnValue = ( Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit )GetIndexedValue( "DataRangeTimeBase", typeof( Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit ) );
            Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults result = default( Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults );
            // Any of the four listed units skips the lookup; any other TagLoggingTimeUnit value
            // triggers it.
            if ( !DataRangeTimeBase_IsValid( returnValue ) )
            {
               object defaultValue = GetDefaultValue("DataRangeTimeBase", out result);
               // If no default is registered, the out-of-set unit is returned unchanged.
               if (result != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.NotFound)
                  returnValue = (Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit) defaultValue;
            }
            return returnValue;
         }
      }

      // Same four members as the Range attribute; XAxisTimeRangeBase uses an identical list.
      public bool DataRangeTimeBase_IsValid(Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit currentValue)
      {
         if (currentValue != Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Second && currentValue != Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Minute && currentValue != Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Hour && currentValue != Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Day)
            return false;
         else
            return true;
      }

      /// <summary>
      /// Time factor for the range time definition
      /// Time factor for or data time stamp.
      /// </summary>
      [Range(MinValue = 1, MaxValue = 32767)]
      [DefaultValue(typeof( int ), "1")]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [IncludeInPropertyList()]
      public int DataRangeTimeFactor
      {
         set
         {
            // The factor is stored as given; 0 or values above 32767 are not rejected here.
            baseHmiObject[@"DataRangeTimeFactor"] = value;
         }
         get
         {
            // Unboxed as int and returned without clamping.
            return ( int )GetIndexedValue( "DataRangeTimeFactor", typeof( int ) );
         }
      }

      // Inclusive 1 to 32767, the largest value a short can hold, although the property is an int.
      // For example, 0 and 32768 return false, while 1 and 32767 return true.
      public bool DataRangeTimeFactor_IsValid(int currentValue)
      {
         if (currentValue < 1 || currentValue > 32767)
            return false;
         else
            return true;
      }
      // Hidden and read-only. It is typed as Object, so no cast happens on read and the caller
      // must check the runtime type itself.
      [Browsable(false)]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public System.Object DataX
      {
         get
         {
            // The value is passed through untouched, so null or any type can come back without an
            // exception.
            return GetIndexedValue( "DataX", typeof( System.Object ) );
         }
      }
      // Also hidden, read-only and untyped. It shares DataX's bindings of constant, script and
      // tag.
      [Browsable(false)]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public System.Object DataXY
      {
         get
         {
            // Returned without a cast, like DataX.
            return GetIndexedValue( "DataXY", typeof( System.Object ) );
         }
      }

      // Read-only double with a default of 0.0.
      [Browsable(false)]
      [DefaultValue(typeof( double ), "0.0")]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public double DataY
      {
         get
         {
            // Unboxing needs a boxed double exactly; a boxed float or int stored under this name
            // would throw InvalidCastException.
            return ( double )GetIndexedValue( "DataY", typeof( double ) );
         }
      }

      /// <summary>
      /// Flag to indicate if data have to be deleted
      /// </summary>
      [DefaultValue(typeof( bool ), "False")]
      [Browsable(false)]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public bool DeleteData
      {
         // A hidden, read-only flag; no setter exists, so the proxy cannot raise it.
         get
         {
            // A null stored value throws NullReferenceException on this unboxing.
            return ( bool )GetIndexedValue( "DeleteData", typeof( bool ) );
         }
      }
      /// <summary>
      /// Display name of the trend
      /// </summary>
      [Browsable(true)]
      [DefaultValue(typeof( System.String ), "")]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      [IncludeInPropertyList()]
      [TextCategory( CategoryName="OtherTC_Curve" )]
      [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
      public System.String DisplayName
      {
         // The property is a string, but HandleAs names HmiObjectHandle and TextCategory places it
         // in OtherTC_Curve. The setter still writes a plain string.
         set
         {
            baseHmiObject[@"DisplayName"] = value;
         }
         get
         {
            // The `as` cast turns a stored value of another type into null instead of throwing.
            // Every string getter in this class reads this way.
            return GetIndexedValue( "DisplayName", typeof( System.String ) ) as System.String;
         }
      }

      /// <summary>
      /// Data source configuration of the trend
      /// </summary>
      [Browsable(true)]
      [DefaultValue(typeof( System.String ), "")]
      [Editor(typeof( UIFunctionTrendViewCurveDataSourceEditor ), typeof( UITypeEditor ))]
      [Category("General")]
      [Description("Data source configuration of the trend")]
      [TypeConverter( typeof( FunctionTrendViewCurveDataSourceTypeConverter ) )]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      public System.String GridEditorDataSource
      {
         // One of six GridEditor string properties. Each pairs a dedicated editor with a type
         // converter and repaints the grid on change, while the proxy itself stores and returns
         // only the string.
         set
         {
            baseHmiObject[@"GridEditorDataSource"] = value;
         }
         get
         {
            // Returned as an opaque string; any structure inside it is handled by the editor and
            // converter named in the attributes, not here.
            return GetIndexedValue( "GridEditorDataSource", typeof( System.String ) ) as System.String;
         }
      }

      /// <summary>
      /// Limits configuration properties for the trend
      /// </summary>
      [Browsable(true)]
      [DefaultValue(typeof( System.String ), "")]
      [Editor(typeof( UIFunctionTrendViewCurveLimitsEditor ), typeof( UITypeEditor ))]
      [Category("General")]
      [Description("Limits configuration properties for the trend")]
      [TypeConverter( typeof( FunctionTrendViewCurveLimitsTypeConverter ) )]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      public System.String GridEditorLimits
      {
         set
         {
            // Written verbatim; the limits editor and converter produce and parse this text.
            baseHmiObject[@"GridEditorLimits"] = value;
         }
         get
         {
            // Null when the stored value is not a string, as with the other string getters.
            return GetIndexedValue( "GridEditorLimits", typeof( System.String ) ) as System.String;
         }
      }

      /// <summary>
      /// Setpoint trend configuration properties for the trend
      /// </summary>
      [Browsable(true)]
      [DefaultValue(typeof( System.String ), "")]
      [Editor(typeof( UIFunctionTrendViewCurveSetpointTrendEditor ), typeof( UITypeEditor ))]
      [Category("General")]
      [Description("Setpoint trend configuration properties for the trend")]
      [TypeConverter( typeof( FunctionTrendViewCurveSetpointTrendTypeConverter ) )]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      public System.String GridEditorSetpointTrend
      {
         set
         {
            // Stored as raw text, the same way as the other GridEditor properties.
            baseHmiObject[@"GridEditorSetpointTrend"] = value;
         }
         get
         {
            return GetIndexedValue( "GridEditorSetpointTrend", typeof( System.String ) ) as System.String;
         }
      }

      /// <summary>
      /// Curve style properties for the trend
      /// </summary>
      [Browsable(true)]
      [DefaultValue(typeof( System.String ), "")]
      [Editor(typeof( UIFunctionTrendViewCurveStyleEditor ), typeof( UITypeEditor ))]
      [Category("General")]
      [Description("Curve style properties for the trend")]
      [TypeConverter( typeof( FunctionTrendViewCurveStyleTypeConverter ) )]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      public System.String GridEditorStyle
      {
         set
         {
            // Style settings arrive as one string; nothing here splits or checks it.
            baseHmiObject[@"GridEditorStyle"] = value;
         }
         get
         {
            return GetIndexedValue( "GridEditorStyle", typeof( System.String ) ) as System.String;
         }
      }

      /// <summary>
      /// X axis configuration properties for the trend
      /// </summary>
      [Browsable(true)]
      [DefaultValue(typeof( System.String ), "")]
      [Editor(typeof( UIFunctionTrendViewCurveXAxisEditor ), typeof( UITypeEditor ))]
      [Category("General")]
      [Description("X axis configuration properties for the trend")]
      [TypeConverter( typeof( FunctionTrendViewCurveXAxisTypeConverter ) )]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      public System.String GridEditorXAxis
      {
         set
         {
            // The X-axis editor's text is stored unchanged; the separate XAxis properties further
            // down are not updated from it by this setter.
            baseHmiObject[@"GridEditorXAxis"] = value;
         }
         get
         {
            return GetIndexedValue( "GridEditorXAxis", typeof( System.String ) ) as System.String;
         }
      }

      /// <summary>
      /// Y axis configuration properties for the trend
      /// </summary>
      [Browsable(true)]
      [DefaultValue(typeof( System.String ), "")]
      [Editor(typeof( UIFunctionTrendViewCurveYAxisEditor ), typeof( UITypeEditor ))]
      [Category("General")]
      [Description("Y axis configuration properties for the trend")]
      [TypeConverter( typeof( FunctionTrendViewCurveYAxisTypeConverter ) )]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      public System.String GridEditorYAxis
      {
         set
         {
            // The Y-axis editor's text is stored unchanged, as for the X axis.
            baseHmiObject[@"GridEditorYAxis"] = value;
         }
         get
         {
            return GetIndexedValue( "GridEditorYAxis", typeof( System.String ) ) as System.String;
         }
      }
      /// <summary>
      /// Flag to indicate if data have to be inserted
      /// </summary>
      [DefaultValue(typeof( bool ), "False")]
      [Browsable(false)]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public bool InsertData
      {
         // A hidden, read-only flag, read like DeleteData.
         get
         {
            return ( bool )GetIndexedValue( "InsertData", typeof( bool ) );
         }
      }

      /// <summary>
      /// Choose the style of the curve line
      /// </summary>
      [Range(new object[] { Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Solid, Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Dashed, Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.DashDot, Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Dotted })]
      [DefaultValue(typeof( Siemens.Welrator.Hmi.Utah.GraphX.LineStyle ), "Solid")]
      [TypeConverter( typeof( UIEnumTypeConverter ) )]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [IncludeInPropertyList()]
      public Siemens.Welrator.Hmi.Utah.GraphX.LineStyle LineStyle
      {
         set
         {
            // Any LineStyle is stored; DashDot is accepted here.
            baseHmiObject[@"LineStyle"] = value;
         }
         get
         {
            // The accepted set has four members: Solid, Dashed, DashDot and Dotted.
            Siemens.Welrator.Hmi.Utah.GraphX.LineStyle returnValue = ( Siemens.Welrator.Hmi.Utah.GraphX.LineStyle )GetIndexedValue( "LineStyle", typeof( Siemens.Welrator.Hmi.Utah.GraphX.LineStyle ) );
            Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults result = default( Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults );
            // For example, a stored DashDot passes here and is returned, whereas
            // SetpointTrendLineStyle below treats the same value as invalid.
            if ( !LineStyle_IsValid( returnValue ) )
            {
               object defaultValue = GetDefaultValue("LineStyle", out result);
               // The invalid value survives when no default is registered.
               if (result != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.NotFound)
                  returnValue = (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle) defaultValue;
            }
            return returnValue;
         }
      }

      // Four-member check matching this property's Range list.
      public bool LineStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle currentValue)
      {
         if (currentValue != Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Solid && currentValue != Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Dashed && currentValue != Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.DashDot && currentValue != Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Dotted)
            return false;
         else
            return true;
      }

      /// <summary>
      /// Color of lower boundary
      /// </summary>
      [DefaultValue(typeof( System.Drawing.Color ), "Black")]
      [IncludeInPropertyList()]
      [TypeConverter( typeof( ColorToRGBConverter ) )]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public System.Drawing.Color LowerLimitColor
      {
         set
         {
            // Stored as given; snapping happens only on read through GetNearestColor.
            baseHmiObject[@"LowerLimitColor"] = value;
         }
         get
         {
            // Same unbox-then-GetNearestColor read as CurveColor.
            return GetNearestColor( ( System.Drawing.Color )GetIndexedValue( "LowerLimitColor", typeof( System.Drawing.Color ) ) );
         }
      }
      // Default False. The Repaint refresh redraws the grid when this flag changes.
      [DefaultValue(typeof( bool ), "False")]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      [IncludeInPropertyList()]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public bool LowerLimitEnabled
      {
         set
         {
            // Only the flag is stored; LowerLimitValue and LowerLimitColor are left as they are.
            baseHmiObject[@"LowerLimitEnabled"] = value;
         }
         get
         {
            // A null stored value throws on unboxing to bool.
            return ( bool )GetIndexedValue( "LowerLimitEnabled", typeof( bool ) );
         }
      }
      // Edited through DoubleTypeConverter, with a default of 0.0. Nothing here relates it to
      // UpperLimitValue.
      [TypeConverter( typeof( DoubleTypeConverter ) )]
      [IncludeInPropertyList()]
      [DefaultValue(typeof( double ), "0.0")]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public double LowerLimitValue
      {
         set
         {
            // The limit is stored whether or not LowerLimitEnabled is set.
            baseHmiObject[@"LowerLimitValue"] = value;
         }
         get
         {
            // Requires a boxed double, as with DataY.
            return ( double )GetIndexedValue( "LowerLimitValue", typeof( double ) );
         }
      }
      /// <summary>
      /// Name of the Curve
      /// </summary>
      [Browsable(true)]
      [Category("Misc")]
      [MergableProperty(false)]
      [IncludeInPropertyList()]
      public System.String Name
      {
         // MergableProperty(false), the standard ComponentModel attribute, keeps this property out
         // of a multi-object selection in a PropertyGrid. There is no DefaultValue attribute.
         set
         {
            baseHmiObject[@"Name"] = value;
         }
         get
         {
            // Null when the stored value is missing or is not a string.
            return GetIndexedValue( "Name", typeof( System.String ) ) as System.String;
         }
      }

      /// <summary>
      /// Number of decimal digits displayed for data X
      /// </summary>
      [Range(MinValue = 0, MaxValue = 16)]
      [DefaultValue(typeof( short ), "1")]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      [IncludeInPropertyList()]
      public short RulerXPrecision
      {
         // The short passed in is stored as given; the 0 to 16 range is not enforced on write.
         set
         {
            baseHmiObject[@"RulerXPrecision"] = value;
         }
         get
         {
            // Unboxing needs a boxed short exactly; a boxed int stored under this name would
            // throw.
            return ( short )GetIndexedValue( "RulerXPrecision", typeof( short ) );
         }
      }

      // Inclusive 0 to 16. For example, -1 and 17 return false, while 0 and 16 return true.
      public bool RulerXPrecision_IsValid(short currentValue)
      {
         if (currentValue < 0 || currentValue > 16)
            return false;
         else
            return true;
      }

      /// <summary>
      /// Number of decimal digits displayed for data Y
      /// </summary>
      [Range(MinValue = 0, MaxValue = 16)]
      [DefaultValue(typeof( short ), "1")]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      [IncludeInPropertyList()]
      public short RulerYPrecision
      {
         // Stored without a range check, like RulerXPrecision.
         set
         {
            baseHmiObject[@"RulerYPrecision"] = value;
         }
         get
         {
            // Exact boxed-short unboxing, as for the X precision.
            return ( short )GetIndexedValue( "RulerYPrecision", typeof( short ) );
         }
      }

      // Same bounds as RulerXPrecision_IsValid.
      public bool RulerYPrecision_IsValid(short currentValue)
      {
         if (currentValue < 0 || currentValue > 16)
            return false;
         else
            return true;
      }
      // Read-only string with an empty default and all four dynamic binding kinds.
      [IncludeInPropertyList()]
      [DefaultValue(typeof( System.String ), "")]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      public System.String SetpointTrendArchiveName
      {
         get
         {
            // A non-string stored value yields null.
            return GetIndexedValue( "SetpointTrendArchiveName", typeof( System.String ) ) as System.String;
         }
      }

      /// <summary>
      /// Defines the start id for reading data from user archive.
      /// </summary>
      [Range(MinValue = 0, MaxValue = int.MaxValue)]
      [DefaultValue(typeof( int ), "0")]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      [IncludeInPropertyList()]
      public int SetpointTrendArchiveStartId
      {
         set
         {
            // Negative ids are stored as given.
            baseHmiObject[@"SetpointTrendArchiveStartId"] = value;
         }
         get
         {
            // Unboxed as int and not clamped.
            return ( int )GetIndexedValue( "SetpointTrendArchiveStartId", typeof( int ) );
         }
      }

      // Only negative ids fail, because an int cannot exceed int.MaxValue; for example, 0 returns
      // true and -5 returns false.
      public bool SetpointTrendArchiveStartId_IsValid(int currentValue)
      {
         if (currentValue < 0 || currentValue > int.MaxValue)
            return false;
         else
            return true;
      }

      /// <summary>
      /// Color of the setpoint trend
      /// </summary>
      [DefaultValue(typeof( System.Drawing.Color ), "Black")]
      [IncludeInPropertyList()]
      [TypeConverter( typeof( ColorToRGBConverter ) )]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      public System.Drawing.Color SetpointTrendColor
      {
         set
         {
            // Stored as given, like the other color setters.
            baseHmiObject[@"SetpointTrendColor"] = value;
         }
         get
         {
            // Same GetNearestColor read as CurveColor.
            return GetNearestColor( ( System.Drawing.Color )GetIndexedValue( "SetpointTrendColor", typeof( System.Drawing.Color ) ) );
         }
      }
      // ApplicableTypes limits the picker to objects whose type path ends in
      // .UserArchive.HmiUAArchiveElement and names the picker editor and the handle converter. The
      // script name is SetpointTrendColumnNameX.
      [ApplicableTypes( ".UserArchive.HmiUAArchiveElement", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", "", true, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.DisableReadWrite )]
      [IncludeInPropertyList()]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      [ScriptPropertyNameForScreenItems("SetpointTrendColumnNameX")]
      public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle SetpointTrendColumnX
      {
         set
         {
            // Any handle, including null, is written through the indexer.
            baseHmiObject[@"SetpointTrendColumnX"] = value;
         }
         get
         {
            // A stored value that is not an HmiObjectHandle comes back as null rather than
            // throwing.
            return GetIndexedValue( "SetpointTrendColumnX", typeof( Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ) ) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
         }
      }

      // Same ApplicableTypes filter as SetpointTrendColumnX; the script name is
      // SetpointTrendColumnNameY.
      [IncludeInPropertyList()]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      [ScriptPropertyNameForScreenItems("SetpointTrendColumnNameY")]
      [ApplicableTypes( ".UserArchive.HmiUAArchiveElement", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", "", true, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.DisableReadWrite )]
      public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle SetpointTrendColumnY
      {
         set
         {
            // Written as given, like the X column.
            baseHmiObject[@"SetpointTrendColumnY"] = value;
         }
         get
         {
            // Same `as`-based read, so a wrong type gives null.
            return GetIndexedValue( "SetpointTrendColumnY", typeof( Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ) ) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
         }
      }

      /// <summary>
      /// Choose the display mode for the curve
      /// </summary>
      [Range(new object[] { Siemens.Welrator.Hmi.Utah.Curve.CurveMode.Constant, Siemens.Welrator.Hmi.Utah.Curve.CurveMode.Interpolated, Siemens.Welrator.Hmi.Utah.Curve.CurveMode.LinearInterpolated })]
      [DefaultValue(typeof( Siemens.Welrator.Hmi.Utah.Curve.CurveMode ), "Interpolated")]
      [TypeConverter( typeof( UIEnumTypeConverter ) )]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      [IncludeInPropertyList()]
      public Siemens.Welrator.Hmi.Utah.Curve.CurveMode SetpointTrendCurveDisplayMode
      {
         // Stored without validation under its own key, independent of CurveDisplayMode.
         set
         {
            baseHmiObject[@"SetpointTrendCurveDisplayMode"] = value;
         }
         get
         {
            // Same three-member check and fallback as CurveDisplayMode.
            Siemens.Welrator.Hmi.Utah.Curve.CurveMode returnValue = ( Siemens.Welrator.Hmi.Utah.Curve.CurveMode )GetIndexedValue( "SetpointTrendCurveDisplayMode", typeof( Siemens.Welrator.Hmi.Utah.Curve.CurveMode ) );
            Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults result = default( Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults );
            // A CurveMode outside Constant, Interpolated and LinearInterpolated leads to the
            // default lookup.
            if ( !SetpointTrendCurveDisplayMode_IsValid( returnValue ) )
            {
               object defaultValue = GetDefaultValue("SetpointTrendCurveDisplayMode", out result);
               // NotFound leaves the invalid mode in place.
               if (result != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.NotFound)
                  returnValue = (Siemens.Welrator.Hmi.Utah.Curve.CurveMode) defaultValue;
            }
            return returnValue;
         }
      }

      // Duplicates CurveDisplayMode_IsValid; the two lists must be kept alike by hand if they are
      // meant to match.
      public bool SetpointTrendCurveDisplayMode_IsValid(Siemens.Welrator.Hmi.Utah.Curve.CurveMode currentValue)
      {
         if (currentValue != Siemens.Welrator.Hmi.Utah.Curve.CurveMode.Constant && currentValue != Siemens.Welrator.Hmi.Utah.Curve.CurveMode.Interpolated && currentValue != Siemens.Welrator.Hmi.Utah.Curve.CurveMode.LinearInterpolated)
            return false;
         else
            return true;
      }

      /// <summary>
      /// Choose the width of the curve line
      /// </summary>
      [Range(MinValue = 1, MaxValue = 10)]
      [DefaultValue(typeof( int ), "1")]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [IncludeInPropertyList()]
      public int SetpointTrendCurveLineWidth
      {
         set
         {
            // Any int is stored; no range check runs on write.
            baseHmiObject[@"SetpointTrendCurveLineWidth"] = value;
         }
         get
         {
            // Returned raw, without clamping.
            return ( int )GetIndexedValue( "SetpointTrendCurveLineWidth", typeof( int ) );
         }
      }

      // Inclusive 1 to 10, like CurveLineWidth_IsValid.
      public bool SetpointTrendCurveLineWidth_IsValid(int currentValue)
      {
         if (currentValue < 1 || currentValue > 10)
            return false;
         else
            return true;
      }
      // Read-only int with a default of -1, bindable to all four dynamic kinds.
      [DefaultValue(typeof( int ), "-1")]
      [IncludeInPropertyList()]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      public int SetpointTrendDrawMode
      {
         get
         {
            // Needs a boxed int exactly.
            return ( int )GetIndexedValue( "SetpointTrendDrawMode", typeof( int ) );
         }
      }

      /// <summary>
      /// Choose the style of the line
      /// </summary>
      [Range(new object[] { Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Solid, Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Dashed, Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Dotted })]
      [DefaultValue(typeof( Siemens.Welrator.Hmi.Utah.GraphX.LineStyle ), "Solid")]
      [TypeConverter( typeof( UIEnumTypeConverter ) )]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [IncludeInPropertyList()]
      public Siemens.Welrator.Hmi.Utah.GraphX.LineStyle SetpointTrendLineStyle
      {
         set
         {
            // DashDot can be written here even though the getter will not return it.
            baseHmiObject[@"SetpointTrendLineStyle"] = value;
         }
         get
         {
            // The accepted set here has only three members: Solid, Dashed and Dotted.
            Siemens.Welrator.Hmi.Utah.GraphX.LineStyle returnValue = ( Siemens.Welrator.Hmi.Utah.GraphX.LineStyle )GetIndexedValue( "SetpointTrendLineStyle", typeof( Siemens.Welrator.Hmi.Utah.GraphX.LineStyle ) );
            Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults result = default( Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults );
            // A stored DashDot fails this check and is replaced by the looked-up default, if there
            // is one.
            if ( !SetpointTrendLineStyle_IsValid( returnValue ) )
            {
               object defaultValue = GetDefaultValue("SetpointTrendLineStyle", out result);
               // Without a registered default, the DashDot or other invalid style is returned as
               // stored.
               if (result != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.NotFound)
                  returnValue = (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle) defaultValue;
            }
            return returnValue;
         }
      }

      // Three-member list matching this property's Range attribute; it differs from
      // LineStyle_IsValid by excluding DashDot.
      public bool SetpointTrendLineStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle currentValue)
      {
         if (currentValue != Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Solid && currentValue != Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Dashed && currentValue != Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.Dotted)
            return false;
         else
            return true;
      }

      /// <summary>
      /// Defines the number of values for reading data from user archive.
      /// </summary>
      [Range(MinValue = 0, MaxValue = int.MaxValue)]
      [DefaultValue(typeof( int ), "100")]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      [IncludeInPropertyList()]
      public int SetpointTrendNumberOfValues
      {
         set
         {
            // Stored without a check.
            baseHmiObject[@"SetpointTrendNumberOfValues"] = value;
         }
         get
         {
            // Unboxed int with an attribute default of 100.
            return ( int )GetIndexedValue( "SetpointTrendNumberOfValues", typeof( int ) );
         }
      }

      // Only values below 0 fail; 0 and 100 both pass.
      public bool SetpointTrendNumberOfValues_IsValid(int currentValue)
      {
         if (currentValue < 0 || currentValue > int.MaxValue)
            return false;
         else
            return true;
      }

      /// <summary>
      /// Flag to indicate if the curve should be displayed
      /// </summary>
      [Browsable(true)]
      [DefaultValue(typeof( bool ), "True")]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      [IncludeInPropertyList()]
      public bool ShowCurve
      {
         // Default True, unlike most flags in this class, which default to False.
         set
         {
            baseHmiObject[@"ShowCurve"] = value;
         }
         get
         {
            // Throws on a null stored value, as with every bool getter here.
            return ( bool )GetIndexedValue( "ShowCurve", typeof( bool ) );
         }
      }
      // Default False; the grid repaints when it changes.
      [DefaultValue(typeof( bool ), "False")]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      [IncludeInPropertyList()]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      public bool ShowSetpointTrend
      {
         set
         {
            // Setting this flag does not change any of the SetpointTrend settings above.
            baseHmiObject[@"ShowSetpointTrend"] = value;
         }
         get
         {
            // Read as a boxed bool.
            return ( bool )GetIndexedValue( "ShowSetpointTrend", typeof( bool ) );
         }
      }
      // Default False, edited as a checkbox; no repaint refresh is declared.
      [DefaultValue(typeof( bool ), "False")]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [IncludeInPropertyList()]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public bool ShowXValuesExponential
      {
         set
         {
            // Stored as given.
            baseHmiObject[@"ShowXValuesExponential"] = value;
         }
         get
         {
            return ( bool )GetIndexedValue( "ShowXValuesExponential", typeof( bool ) );
         }
      }
      // The Y-axis counterpart of ShowXValuesExponential, with the same attributes.
      [DefaultValue(typeof( bool ), "False")]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [IncludeInPropertyList()]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public bool ShowYValuesExponential
      {
         set
         {
            // Stored as given.
            baseHmiObject[@"ShowYValuesExponential"] = value;
         }
         get
         {
            return ( bool )GetIndexedValue( "ShowYValuesExponential", typeof( bool ) );
         }
      }
      // Hidden and writable, but it carries no IncludeInPropertyList or SupportedDynamicTypes
      // attribute, unlike most properties here.
      [Browsable(false)]
      [DefaultValue(typeof( int ), "0")]
      public int SortIndex
      {
         set
         {
            // Any int, including negatives, is stored.
            baseHmiObject[@"SortIndex"] = value;
         }
         get
         {
            // Unboxed as int; the attribute default is 0.
            return ( int )GetIndexedValue( "SortIndex", typeof( int ) );
         }
      }
      // Hidden, read-only flag with a default of True.
      [Browsable(false)]
      [DefaultValue(typeof( bool ), "True")]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public bool SourceTimeRange
      {
         get
         {
            // A null stored value throws on unboxing.
            return ( bool )GetIndexedValue( "SourceTimeRange", typeof( bool ) );
         }
      }

      /// <summary>
      /// Defines where data are read from
      /// </summary>
      [Range(new object[] { Siemens.Welrator.Hmi.Utah.Curve.SourceType.Unknown, Siemens.Welrator.Hmi.Utah.Curve.SourceType.AlarmLog, Siemens.Welrator.Hmi.Utah.Curve.SourceType.Internal, Siemens.Welrator.Hmi.Utah.Curve.SourceType.UserArchive })]
      [DefaultValue(typeof( Siemens.Welrator.Hmi.Utah.Curve.SourceType ), "Unknown")]
      [TypeConverter( typeof( UIEnumTypeConverter ) )]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      [IncludeInPropertyList()]
      public Siemens.Welrator.Hmi.Utah.Curve.SourceType SourceType
      {
         set
         {
            // Stored without validation; a SourceType outside the four members is kept until read.
            baseHmiObject[@"SourceType"] = value;
         }
         get
         {
            // Read, check and fallback over Unknown, AlarmLog, Internal and UserArchive.
            Siemens.Welrator.Hmi.Utah.Curve.SourceType returnValue = ( Siemens.Welrator.Hmi.Utah.Curve.SourceType )GetIndexedValue( "SourceType", typeof( Siemens.Welrator.Hmi.Utah.Curve.SourceType ) );
            Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults result = default( Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults );
            // Unknown counts as valid, so it is returned as is rather than triggering the default
            // lookup.
            if ( !SourceType_IsValid( returnValue ) )
            {
               object defaultValue = GetDefaultValue("SourceType", out result);
               // A non-NotFound result replaces the invalid value; the default must be a boxed
               // SourceType.
               if (result != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.NotFound)
                  returnValue = (Siemens.Welrator.Hmi.Utah.Curve.SourceType) defaultValue;
            }
            return returnValue;
         }
      }

      // Four-member check matching the Range attribute, including Unknown.
      public bool SourceType_IsValid(Siemens.Welrator.Hmi.Utah.Curve.SourceType currentValue)
      {
         if (currentValue != Siemens.Welrator.Hmi.Utah.Curve.SourceType.Unknown && currentValue != Siemens.Welrator.Hmi.Utah.Curve.SourceType.AlarmLog && currentValue != Siemens.Welrator.Hmi.Utah.Curve.SourceType.Internal && currentValue != Siemens.Welrator.Hmi.Utah.Curve.SourceType.UserArchive)
            return false;
         else
            return true;
      }

      /// <summary>
      /// Color of uncertain state
      /// </summary>
      [DefaultValue(typeof( System.Drawing.Color ), "Black")]
      [IncludeInPropertyList()]
      [TypeConverter( typeof( ColorToRGBConverter ) )]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public System.Drawing.Color UncertainStateColor
      {
         set
         {
            // Stored as given.
            baseHmiObject[@"UncertainStateColor"] = value;
         }
         get
         {
            // Same GetNearestColor read as the other colors.
            return GetNearestColor( ( System.Drawing.Color )GetIndexedValue( "UncertainStateColor", typeof( System.Drawing.Color ) ) );
         }
      }
      // Default False with a grid repaint on change. It is bindable to constant, script and tag,
      // but not VBScript.
      [DefaultValue(typeof( bool ), "False")]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      [IncludeInPropertyList()]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public bool UncertainStateEnabled
      {
         set
         {
            // Only the flag is written; UncertainStateColor is not touched.
            baseHmiObject[@"UncertainStateEnabled"] = value;
         }
         get
         {
            // Unboxed bool.
            return ( bool )GetIndexedValue( "UncertainStateEnabled", typeof( bool ) );
         }
      }
      // The picker is limited to type paths ending in .Cycles.HmiCycle. It has no
      // SupportedDynamicTypes attribute, and it is one of the names listed in the class's report
      // attribute.
      [ApplicableTypes( ".Cycles.HmiCycle", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", "", true, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.DisableReadWrite )]
      [IncludeInPropertyList()]
      public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle UpdateCycle
      {
         set
         {
            // Any handle, including null, is stored.
            baseHmiObject[@"UpdateCycle"] = value;
         }
         get
         {
            // Returns null when the stored value is not an HmiObjectHandle.
            return GetIndexedValue( "UpdateCycle", typeof( Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ) ) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
         }
      }

      /// <summary>
      /// Color of upper boundary
      /// </summary>
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [IncludeInPropertyList()]
      [TypeConverter( typeof( ColorToRGBConverter ) )]
      [DefaultValue(typeof( System.Drawing.Color ), "Black")]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public System.Drawing.Color UpperLimitColor
      {
         // Stored as given.
         set
         {
            baseHmiObject[@"UpperLimitColor"] = value;
         }
         get
         {
            // Same GetNearestColor read as LowerLimitColor.
            return GetNearestColor( ( System.Drawing.Color )GetIndexedValue( "UpperLimitColor", typeof( System.Drawing.Color ) ) );
         }
      }
      // The upper counterpart of LowerLimitEnabled, with the same default and repaint.
      [DefaultValue(typeof( bool ), "False")]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      [IncludeInPropertyList()]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      public bool UpperLimitEnabled
      {
         set
         {
            // Only the flag changes.
            baseHmiObject[@"UpperLimitEnabled"] = value;
         }
         get
         {
            // Unboxed bool.
            return ( bool )GetIndexedValue( "UpperLimitEnabled", typeof( bool ) );
         }
      }
      // Default 0.0, the same as LowerLimitValue, so both limits start out equal.
      [DefaultValue(typeof( double ), "0.0")]
      [IncludeInPropertyList()]
      [TypeConverter( typeof( DoubleTypeConverter ) )]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public double UpperLimitValue
      {
         set
         {
            // Nothing compares this value with LowerLimitValue.
            baseHmiObject[@"UpperLimitValue"] = value;
         }
         get
         {
            // Requires a boxed double.
            return ( double )GetIndexedValue( "UpperLimitValue", typeof( double ) );
         }
      }
      // Same archive-element filter as the setpoint columns; the script name is
      // UserArchiveColumnNameX.
      [ApplicableTypes( ".UserArchive.HmiUAArchiveElement", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", "", true, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.DisableReadWrite )]
      [IncludeInPropertyList()]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      [ScriptPropertyNameForScreenItems("UserArchiveColumnNameX")]
      public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle UserArchiveColumnX
      {
         set
         {
            // Stored as given.
            baseHmiObject[@"UserArchiveColumnX"] = value;
         }
         get
         {
            // A wrong type yields null.
            return GetIndexedValue( "UserArchiveColumnX", typeof( Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ) ) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
         }
      }
      // The script name is UserArchiveColumnNameY; the filter is the same as for
      // UserArchiveColumnX.
      [ScriptPropertyNameForScreenItems("UserArchiveColumnNameY")]
      [ApplicableTypes( ".UserArchive.HmiUAArchiveElement", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", "", true, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.DisableReadWrite )]
      [IncludeInPropertyList()]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle UserArchiveColumnY
      {
         set
         {
            // Stored as given.
            baseHmiObject[@"UserArchiveColumnY"] = value;
         }
         get
         {
            // A wrong type yields null.
            return GetIndexedValue( "UserArchiveColumnY", typeof( Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ) ) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
         }
      }
      // Read-only string with an empty default.
      [DefaultValue(typeof( System.String ), "")]
      [IncludeInPropertyList()]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      public System.String UserArchiveName
      {
         get
         {
            // Null when the stored value is not a string.
            return GetIndexedValue( "UserArchiveName", typeof( System.String ) ) as System.String;
         }
      }

      /// <summary>
      /// Number of data points taken from the archive
      /// </summary>
      [Range(MinValue = 0, MaxValue = int.MaxValue)]
      [DefaultValue(typeof( int ), "100")]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      [IncludeInPropertyList()]
      public int UserArchiveNumberOfValues
      {
         set
         {
            // Stored without a check.
            baseHmiObject[@"UserArchiveNumberOfValues"] = value;
         }
         get
         {
            // Unboxed int with an attribute default of 100.
            return ( int )GetIndexedValue( "UserArchiveNumberOfValues", typeof( int ) );
         }
      }

      // Only negatives fail, as in the other int.MaxValue-bounded validators.
      public bool UserArchiveNumberOfValues_IsValid(int currentValue)
      {
         if (currentValue < 0 || currentValue > int.MaxValue)
            return false;
         else
            return true;
      }

      /// <summary>
      /// Defines the start id for reading data from user archive.
      /// </summary>
      [Range(MinValue = 0, MaxValue = int.MaxValue)]
      [DefaultValue(typeof( int ), "0")]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      [IncludeInPropertyList()]
      public int UserArchiveStartId
      {
         set
         {
            // Negative ids are accepted on write.
            baseHmiObject[@"UserArchiveStartId"] = value;
         }
         get
         {
            // Unboxed int with an attribute default of 0.
            return ( int )GetIndexedValue( "UserArchiveStartId", typeof( int ) );
         }
      }

      // For example, -1 returns false and 0 returns true; the upper test never fails for an int.
      public bool UserArchiveStartId_IsValid(int currentValue)
      {
         if (currentValue < 0 || currentValue > int.MaxValue)
            return false;
         else
            return true;
      }
      // Default True. XAxisBegin, XAxisBeginTime, XAxisEnd, XAxisEndTime, XAxisTimeRangeBase,
      // XAxisTimeRangeDefinition and XAxisTimeRangeFactor all list this property in their
      // DependsOn attributes.
      [DefaultValue(typeof( bool ), "True")]
      [IncludeInPropertyList()]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      public bool XAxisAutorange
      {
         set
         {
            // Only the flag is written; the dependent range values keep whatever is stored.
            baseHmiObject[@"XAxisAutorange"] = value;
         }
         get
         {
            // Unboxed bool.
            return ( bool )GetIndexedValue( "XAxisAutorange", typeof( bool ) );
         }
      }
      // Declared as depending on XAxisAutorange. The default of 0 pairs with XAxisEnd's default of
      // 100 to give an initial span of 0 to 100.
      [DependsOn(new string[] { "XAxisAutorange" })]
      [TypeConverter( typeof( DoubleTypeConverter ) )]
      [IncludeInPropertyList()]
      [DefaultValue(typeof( double ), "0")]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      public double XAxisBegin
      {
         set
         {
            // Any double is stored; nothing checks it against XAxisEnd.
            baseHmiObject[@"XAxisBegin"] = value;
         }
         get
         {
            // Requires a boxed double.
            return ( double )GetIndexedValue( "XAxisBegin", typeof( double ) );
         }
      }

      // The date-based begin of the X axis. It depends on XAxisAutorange and, unlike XAxisBegin,
      // carries no SupportedDynamicTypes attribute.
      [DependsOn(new string[] { "XAxisAutorange" })]
      [Editor(typeof( UIDateTimeEditor ), typeof( UITypeEditor ))]
      [IncludeInPropertyList()]
      [DefaultValue(typeof( System.DateTime ), "01/01/2000")]
      public System.DateTime XAxisBeginTime
      {
         set
         {
            // Stored as given.
            baseHmiObject[@"XAxisBeginTime"] = value;
         }
         get
         {
            // Unboxed DateTime.
            return ( System.DateTime )GetIndexedValue( "XAxisBeginTime", typeof( System.DateTime ) );
         }
      }
      // Short precision with a range of 0 to 16 and a default of 1.
      [Range(MinValue = 0, MaxValue = 16)]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [IncludeInPropertyList()]
      [DefaultValue(typeof( short ), "1")]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public short XAxisDecimalPrecision
      {
         set
         {
            // No range check on write.
            baseHmiObject[@"XAxisDecimalPrecision"] = value;
         }
         get
         {
            // Needs a boxed short exactly.
            return ( short )GetIndexedValue( "XAxisDecimalPrecision", typeof( short ) );
         }
      }

      // Inclusive 0 to 16, like the ruler precision checks.
      public bool XAxisDecimalPrecision_IsValid(short currentValue)
      {
         if (currentValue < 0 || currentValue > 16)
            return false;
         else
            return true;
      }
      // Default 100; like XAxisBegin, it depends on XAxisAutorange.
      [DependsOn(new string[] { "XAxisAutorange" })]
      [TypeConverter( typeof( DoubleTypeConverter ) )]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      [DefaultValue(typeof( double ), "100")]
      [IncludeInPropertyList()]
      public double XAxisEnd
      {
         set
         {
            // Stored without comparison to XAxisBegin.
            baseHmiObject[@"XAxisEnd"] = value;
         }
         get
         {
            // Requires a boxed double.
            return ( double )GetIndexedValue( "XAxisEnd", typeof( double ) );
         }
      }

      // Depends on three properties at once: XAxisAutorange, XAxisBeginTime and
      // XAxisTimeRangeDefinition.
      [IncludeInPropertyList()]
      [DefaultValue(typeof( System.DateTime ), "01/01/2000")]
      [DependsOn(new string[] { "XAxisAutorange", "XAxisBeginTime", "XAxisTimeRangeDefinition" })]
      [Editor(typeof( UIDateTimeEditor ), typeof( UITypeEditor ))]
      public System.DateTime XAxisEndTime
      {
         set
         {
            // Stored as given.
            baseHmiObject[@"XAxisEndTime"] = value;
         }
         get
         {
            // Unboxed DateTime.
            return ( System.DateTime )GetIndexedValue( "XAxisEndTime", typeof( System.DateTime ) );
         }
      }
      // The script name XAxisGridLineInterval differs from the property name only in the capital
      // L. Default 0.1.
      [DefaultValue(typeof( double ), "0.1")]
      [ScriptPropertyNameForScreenItems("XAxisGridLineInterval")]
      [TypeConverter( typeof( DoubleTypeConverter ) )]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      [IncludeInPropertyList()]
      public double XAxisGridlineInterval
      {
         set
         {
            // Stored as given; zero or negative intervals are not rejected here.
            baseHmiObject[@"XAxisGridlineInterval"] = value;
         }
         get
         {
            // Requires a boxed double.
            return ( double )GetIndexedValue( "XAxisGridlineInterval", typeof( double ) );
         }
      }
      // A string marked HandleAs HmiObjectHandle and placed in the OtherTC_Curve text category,
      // like DisplayName.
      [DefaultValue(typeof( System.String ), "")]
      [IncludeInPropertyList()]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      [TextCategory( CategoryName="OtherTC_Curve" )]
      [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
      public System.String XAxisLabel
      {
         set
         {
            // Stored as given.
            baseHmiObject[@"XAxisLabel"] = value;
         }
         get
         {
            // Null when the stored value is not a string.
            return GetIndexedValue( "XAxisLabel", typeof( System.String ) ) as System.String;
         }
      }
      // Default 0.1, ten times the small increment default of 0.01.
      [DefaultValue(typeof( double ), "0.1")]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      [TypeConverter( typeof( DoubleTypeConverter ) )]
      [IncludeInPropertyList()]
      public double XAxisLargeIncrementSize
      {
         set
         {
            // Stored as given.
            baseHmiObject[@"XAxisLargeIncrementSize"] = value;
         }
         get
         {
            // Requires a boxed double.
            return ( double )GetIndexedValue( "XAxisLargeIncrementSize", typeof( double ) );
         }
      }

      /// <summary>
      /// Mode for the X-Axis
      /// </summary>
      [Range(new object[] { Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode.ConstantAndChangingTymestamps, Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode.FlyByMode })]
      [DefaultValue(typeof( Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode ), "Const")]
      [TypeConverter( typeof( UIEnumTypeConverter ) )]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      [IncludeInPropertyList()]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      public Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode XAxisMode
      {
         set
         {
            // Stored without validation.
            baseHmiObject[@"XAxisMode"] = value;
         }
         get
         {
            // The accepted set has two members: ConstantAndChangingTymestamps and FlyByMode.
            Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode returnValue = ( Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode )GetIndexedValue( "XAxisMode", typeof( Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode ) );
            Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults result = default( Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults );
            // Any other TrendViewTimeAxisMode value triggers the default lookup.
            if ( !XAxisMode_IsValid( returnValue ) )
            {
               object defaultValue = GetDefaultValue("XAxisMode", out result);
               // NotFound leaves the invalid mode in place.
               if (result != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.NotFound)
                  returnValue = (Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode) defaultValue;
            }
            return returnValue;
         }
      }

      // Two-member check matching this property's Range attribute.
      public bool XAxisMode_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode currentValue)
      {
         if (currentValue != Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode.ConstantAndChangingTymestamps && currentValue != Siemens.Welrator.Hmi.Utah.GraphX.TrendViewTimeAxisMode.FlyByMode)
            return false;
         else
            return true;
      }
      // Unlike the other enumeration properties, it has no Range attribute and no _IsValid method,
      // and its getter returns the unboxed value without fallback.
      [DefaultValue(typeof( Siemens.Welrator.Hmi.Utah.GraphX.AxisScalingType ), "Linear")]
      [TypeConverter( typeof( UIEnumTypeConverter ) )]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      [IncludeInPropertyList()]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      public Siemens.Welrator.Hmi.Utah.GraphX.AxisScalingType XAxisScalingType
      {
         set
         {
            // Stored as given.
            baseHmiObject[@"XAxisScalingType"] = value;
         }
         get
         {
            // Any AxisScalingType value, named member or not, is returned as stored.
            return ( Siemens.Welrator.Hmi.Utah.GraphX.AxisScalingType )GetIndexedValue( "XAxisScalingType", typeof( Siemens.Welrator.Hmi.Utah.GraphX.AxisScalingType ) );
         }
      }
      // The script name XAxisShowGridLines differs from the property name only in the capital L.
      // Default False with repaint.
      [DefaultValue(typeof( bool ), "False")]
      [ScriptPropertyNameForScreenItems("XAxisShowGridLines")]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      [IncludeInPropertyList()]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      public bool XAxisShowGridlines
      {
         set
         {
            // Stored as given.
            baseHmiObject[@"XAxisShowGridlines"] = value;
         }
         get
         {
            // Unboxed bool.
            return ( bool )GetIndexedValue( "XAxisShowGridlines", typeof( bool ) );
         }
      }
      // Default True with repaint.
      [IncludeInPropertyList()]
      [DefaultValue(typeof( bool ), "True")]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      public bool XAxisShowLargeIncrements
      {
         set
         {
            // Stored as given.
            baseHmiObject[@"XAxisShowLargeIncrements"] = value;
         }
         get
         {
            // Unboxed bool.
            return ( bool )GetIndexedValue( "XAxisShowLargeIncrements", typeof( bool ) );
         }
      }
      // Default True with repaint, matching the large increments flag.
      [RefreshProperties( RefreshProperties.Repaint ) ]
      [DefaultValue(typeof( bool ), "True")]
      [IncludeInPropertyList()]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      public bool XAxisShowSmallIncrements
      {
         set
         {
            // Stored as given.
            baseHmiObject[@"XAxisShowSmallIncrements"] = value;
         }
         get
         {
            // Unboxed bool.
            return ( bool )GetIndexedValue( "XAxisShowSmallIncrements", typeof( bool ) );
         }
      }
      // Default 0.01.
      [DefaultValue(typeof( double ), "0.01")]
      [IncludeInPropertyList()]
      [TypeConverter( typeof( DoubleTypeConverter ) )]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public double XAxisSmallIncrementSize
      {
         set
         {
            // Stored as given.
            baseHmiObject[@"XAxisSmallIncrementSize"] = value;
         }
         get
         {
            // Requires a boxed double.
            return ( double )GetIndexedValue( "XAxisSmallIncrementSize", typeof( double ) );
         }
      }
      // Depends on XAxisAutorange and XAxisTimeRangeDefinition, and uses the same four-unit list
      // as DataRangeTimeBase, written here with the full RangeAttribute name.
      [DependsOn(new string[] { "XAxisAutorange", "XAxisTimeRangeDefinition" })]
      [RangeAttribute(new object[] { Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Second, Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Minute, Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Hour, Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Day })]
      [IncludeInPropertyList()]
      [DefaultValue(typeof( Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit ), "Minute")]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [TypeConverter( typeof( UIEnumTypeConverter ) )]
      public Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit XAxisTimeRangeBase
      {
         set
         {
            // Stored without validation.
            baseHmiObject[@"XAxisTimeRangeBase"] = value;
         }
         get
         {
            // Same four-unit read, check and fallback as DataRangeTimeBase.
            Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit returnValue = ( Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit )GetIndexedValue( "XAxisTimeRangeBase", typeof( Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit ) );
            Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults result = default( Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults );
            // An unlisted unit triggers the default lookup.
            if ( !XAxisTimeRangeBase_IsValid( returnValue ) )
            {
               object defaultValue = GetDefaultValue("XAxisTimeRangeBase", out result);
               // NotFound keeps the unlisted unit.
               if (result != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.NotFound)
                  returnValue = (Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit) defaultValue;
            }
            return returnValue;
         }
      }

      // Same four members as DataRangeTimeBase_IsValid.
      public bool XAxisTimeRangeBase_IsValid(Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit currentValue)
      {
         if (currentValue != Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Second && currentValue != Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Minute && currentValue != Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Hour && currentValue != Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Day)
            return false;
         else
            return true;
      }
      // Default TimeSpan, with only BeginEndTime and TimeSpan in range. EndTime, which
      // DataRangeDefinition accepts, is invalid here.
      [DefaultValue(typeof( Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode ), "TimeSpan")]
      [Range(new object[] { Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode.BeginEndTime, Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode.TimeSpan })]
      [TypeConverter( typeof( UIEnumTypeConverter ) )]
      [DependsOn(new string[] { "XAxisAutorange" })]
      [IncludeInPropertyList()]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      public Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode XAxisTimeRangeDefinition
      {
         set
         {
            // EndTime can be stored here even though the getter will not return it.
            baseHmiObject[@"XAxisTimeRangeDefinition"] = value;
         }
         get
         {
            // Read, check and fallback over the two accepted TimeRangeMode members.
            Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode returnValue = ( Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode )GetIndexedValue( "XAxisTimeRangeDefinition", typeof( Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode ) );
            Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults result = default( Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults );
            // For example, a stored EndTime fails this check and is replaced by the looked-up
            // default, if there is one.
            if ( !XAxisTimeRangeDefinition_IsValid( returnValue ) )
            {
               object defaultValue = GetDefaultValue("XAxisTimeRangeDefinition", out result);
               // Without a registered default, EndTime is returned as stored.
               if (result != Siemens.Welrator.Hmi.Utah.Common.Base.PropertyResults.NotFound)
                  returnValue = (Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode) defaultValue;
            }
            return returnValue;
         }
      }

      // Two-member check, narrower than DataRangeDefinition_IsValid.
      public bool XAxisTimeRangeDefinition_IsValid(Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode currentValue)
      {
         if (currentValue != Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode.BeginEndTime && currentValue != Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode.TimeSpan)
            return false;
         else
            return true;
      }
      // Range 1 to 32767 with a default of 1. It depends on XAxisAutorange and
      // XAxisTimeRangeDefinition.
      [DependsOn(new string[] { "XAxisAutorange", "XAxisTimeRangeDefinition" })]
      [DefaultValue(typeof( int ), "1")]
      [Range(MinValue = 1, MaxValue = 32767)]
      [IncludeInPropertyList()]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      public int XAxisTimeRangeFactor
      {
         set
         {
            // No range check on write.
            baseHmiObject[@"XAxisTimeRangeFactor"] = value;
         }
         get
         {
            // Unboxed int.
            return ( int )GetIndexedValue( "XAxisTimeRangeFactor", typeof( int ) );
         }
      }

      // Same bounds as DataRangeTimeFactor_IsValid: 0 and 32768 fail.
      public bool XAxisTimeRangeFactor_IsValid(int currentValue)
      {
         if (currentValue < 1 || currentValue > 32767)
            return false;
         else
            return true;
      }

      /// <summary>
      /// Tag logging to use as curve x information
      /// </summary>
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIMultiChooserEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [TypeConverter( "Siemens.Welrator.Hmi.Utah.Common.Base.HmiMultiTypeConverter, Siemens.Welrator.Hmi.Common" )]
      [IncludeInPropertyList()]
      [ApplicableTypes( ".Logging.HmiDataLoggingTag", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", "", true, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.DisableReadWrite, 1 )]
      [ApplicableTypes( ".Logging.HmiCompressedDataLoggingTag", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", "", false, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.DisableReadWrite, 2 )]
      public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle XLoggingTag
      {
         // A multi-chooser editor with two ApplicableTypes entries, one for each kind of logging
         // tag, which differ in their first boolean flag and their trailing number. Stored as
         // given.
         set
         {
            baseHmiObject[@"XLoggingTag"] = value;
         }
         get
         {
            // A wrong type yields null.
            return GetIndexedValue( "XLoggingTag", typeof( Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ) ) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
         }
      }

      /// <summary>
      /// Data tag X
      /// </summary>
      [ApplicableTypes( ".Tag.HmiTag", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", "TrendBufferValid=1 AND ArrayCount>1 AND UseMultiplexing=0", true, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.DisableReadWrite )]
      [IncludeInPropertyList()]
      public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle XOnlineTag
      {
         // The picker is limited to .Tag.HmiTag objects, with the condition string
         // TrendBufferValid=1 AND ArrayCount>1 AND UseMultiplexing=0 passed to the attribute. The
         // value is stored as given.
         set
         {
            baseHmiObject[@"XOnlineTag"] = value;
         }
         get
         {
            // A wrong type yields null. This is one of the report-listed properties.
            return GetIndexedValue( "XOnlineTag", typeof( Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ) ) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
         }
      }
      // Read-only string with an empty default.
      [DefaultValue(typeof( System.String ), "")]
      [IncludeInPropertyList()]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      public System.String XTagName
      {
         get
         {
            // Null when the stored value is not a string.
            return GetIndexedValue( "XTagName", typeof( System.String ) ) as System.String;
         }
      }

      /// <summary>
      /// X-Axis tag specific properties
      /// </summary>
      [Browsable(false)]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public System.Object XTagProviderData
      {
         // Hidden and untyped; the value is returned without a cast, so any type or null can come
         // back.
         get
         {
            return GetIndexedValue( "XTagProviderData", typeof( System.Object ) );
         }
      }
      // The script name is ValueAxisAutorange. Every Y-axis property except YAxisScalingType maps
      // to a ValueAxis script name, while the X axis keeps its X names.
      [DefaultValue(typeof( bool ), "True")]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      [IncludeInPropertyList()]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [ScriptPropertyNameForScreenItems("ValueAxisAutorange")]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      public bool YAxisAutorange
      {
         set
         {
            // Stored as given; unlike the X axis, no Y property declares a dependency on this
            // flag.
            baseHmiObject[@"YAxisAutorange"] = value;
         }
         get
         {
            // Unboxed bool.
            return ( bool )GetIndexedValue( "YAxisAutorange", typeof( bool ) );
         }
      }
      // Default 0, pairing with YAxisEnd's default of 100. The script name is ValueAxisBegin.
      [ScriptPropertyNameForScreenItems("ValueAxisBegin")]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      [TypeConverter( typeof( DoubleTypeConverter ) )]
      [IncludeInPropertyList()]
      [DefaultValue(typeof( double ), "0")]
      public double YAxisBegin
      {
         set
         {
            // Stored without comparison to YAxisEnd.
            baseHmiObject[@"YAxisBegin"] = value;
         }
         get
         {
            // Requires a boxed double.
            return ( double )GetIndexedValue( "YAxisBegin", typeof( double ) );
         }
      }
      // Short precision with a range of 0 to 16; the script name is ValueAxisDecimalPrecision.
      [ScriptPropertyNameForScreenItems("ValueAxisDecimalPrecision")]
      [IncludeInPropertyList()]
      [Range(MinValue = 0, MaxValue = 16)]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [DefaultValue(typeof( short ), "1")]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public short YAxisDecimalPrecision
      {
         set
         {
            // No range check on write.
            baseHmiObject[@"YAxisDecimalPrecision"] = value;
         }
         get
         {
            // Needs a boxed short exactly.
            return ( short )GetIndexedValue( "YAxisDecimalPrecision", typeof( short ) );
         }
      }

      // Inclusive 0 to 16.
      public bool YAxisDecimalPrecision_IsValid(short currentValue)
      {
         if (currentValue < 0 || currentValue > 16)
            return false;
         else
            return true;
      }

      // Default 100; the script name is ValueAxisEnd.
      [ScriptPropertyNameForScreenItems("ValueAxisEnd")]
      [DefaultValue(typeof( double ), "100")]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      [TypeConverter( typeof( DoubleTypeConverter ) )]
      [IncludeInPropertyList()]
      public double YAxisEnd
      {
         set
         {
            // Stored as given.
            baseHmiObject[@"YAxisEnd"] = value;
         }
         get
         {
            // Requires a boxed double.
            return ( double )GetIndexedValue( "YAxisEnd", typeof( double ) );
         }
      }
      // The script name is ValueAxisGridLineInterval. Default 0.1.
      [TypeConverter( typeof( DoubleTypeConverter ) )]
      [DefaultValue(typeof( double ), "0.1")]
      [ScriptPropertyNameForScreenItems("ValueAxisGridLineInterval")]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      [IncludeInPropertyList()]
      public double YAxisGridlineInterval
      {
         set
         {
            // Stored as given.
            baseHmiObject[@"YAxisGridlineInterval"] = value;
         }
         get
         {
            // Requires a boxed double.
            return ( double )GetIndexedValue( "YAxisGridlineInterval", typeof( double ) );
         }
      }
      // Handled like XAxisLabel; the script name is ValueAxisLabel.
      [DefaultValue(typeof( System.String ), "")]
      [ScriptPropertyNameForScreenItems("ValueAxisLabel")]
      [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
      [IncludeInPropertyList()]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      [TextCategory( CategoryName="OtherTC_Curve" )]
      public System.String YAxisLabel
      {
         set
         {
            // Stored as given.
            baseHmiObject[@"YAxisLabel"] = value;
         }
         get
         {
            // Null when the stored value is not a string.
            return GetIndexedValue( "YAxisLabel", typeof( System.String ) ) as System.String;
         }
      }
      // Default 0.1; the script name is ValueAxisLargeIncrementSize.
      [TypeConverter( typeof( DoubleTypeConverter ) )]
      [ScriptPropertyNameForScreenItems("ValueAxisLargeIncrementSize")]
      [DefaultValue(typeof( double ), "0.1")]
      [IncludeInPropertyList()]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public double YAxisLargeIncrementSize
      {
         set
         {
            // Stored as given.
            baseHmiObject[@"YAxisLargeIncrementSize"] = value;
         }
         get
         {
            // Requires a boxed double.
            return ( double )GetIndexedValue( "YAxisLargeIncrementSize", typeof( double ) );
         }
      }

      /// <summary>
      /// Scaling type for the Y-Axis
      /// </summary>
      [DefaultValue(typeof( Siemens.Welrator.Hmi.Utah.GraphX.AxisScalingType ), "Linear")]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [IncludeInPropertyList()]
      [TypeConverter( typeof( UIEnumTypeConverter ) )]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public Siemens.Welrator.Hmi.Utah.GraphX.AxisScalingType YAxisScalingType
      {
         set
         {
            // Stored as given; this Y-axis property has no script-name attribute.
            baseHmiObject[@"YAxisScalingType"] = value;
         }
         get
         {
            // Like XAxisScalingType, it returns the unboxed value with no validity check or
            // fallback.
            return ( Siemens.Welrator.Hmi.Utah.GraphX.AxisScalingType )GetIndexedValue( "YAxisScalingType", typeof( Siemens.Welrator.Hmi.Utah.GraphX.AxisScalingType ) );
         }
      }
      // The script name is ValueAxisShowGridLines. Default False with repaint.
      [ScriptPropertyNameForScreenItems("ValueAxisShowGridLines")]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      [DefaultValue(typeof( bool ), "False")]
      [IncludeInPropertyList()]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      public bool YAxisShowGridlines
      {
         set
         {
            // Stored as given.
            baseHmiObject[@"YAxisShowGridlines"] = value;
         }
         get
         {
            // Unboxed bool.
            return ( bool )GetIndexedValue( "YAxisShowGridlines", typeof( bool ) );
         }
      }
      // Default True; the script name is ValueAxisShowLargeIncrements.
      [DefaultValue(typeof( bool ), "True")]
      [ScriptPropertyNameForScreenItems("ValueAxisShowLargeIncrements")]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [IncludeInPropertyList()]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public bool YAxisShowLargeIncrements
      {
         set
         {
            // Stored as given.
            baseHmiObject[@"YAxisShowLargeIncrements"] = value;
         }
         get
         {
            // Unboxed bool.
            return ( bool )GetIndexedValue( "YAxisShowLargeIncrements", typeof( bool ) );
         }
      }
      // Default True; the script name is ValueAxisShowSmallIncrements.
      [DefaultValue(typeof( bool ), "True")]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [IncludeInPropertyList()]
      [ScriptPropertyNameForScreenItems("ValueAxisShowSmallIncrements")]
      [RefreshProperties( RefreshProperties.Repaint ) ]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public bool YAxisShowSmallIncrements
      {
         set
         {
            // Stored as given.
            baseHmiObject[@"YAxisShowSmallIncrements"] = value;
         }
         get
         {
            // Unboxed bool.
            return ( bool )GetIndexedValue( "YAxisShowSmallIncrements", typeof( bool ) );
         }
      }
      // Default 0.01; the script name is ValueAxisSmallIncrementSize.
      [IncludeInPropertyList()]
      [ScriptPropertyNameForScreenItems("ValueAxisSmallIncrementSize")]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      [TypeConverter( typeof( DoubleTypeConverter ) )]
      [DefaultValue(typeof( double ), "0.01")]
      public double YAxisSmallIncrementSize
      {
         set
         {
            // Stored as given.
            baseHmiObject[@"YAxisSmallIncrementSize"] = value;
         }
         get
         {
            // Requires a boxed double.
            return ( double )GetIndexedValue( "YAxisSmallIncrementSize", typeof( double ) );
         }
      }

      /// <summary>
      /// Tag logging to use as curve y information
      /// </summary>
      [ApplicableTypes( ".Logging.HmiCompressedDataLoggingTag", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", "", false, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.DisableReadWrite, 2 )]
      [ApplicableTypes( ".Logging.HmiDataLoggingTag", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", "", true, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.DisableReadWrite, 1 )]
      [IncludeInPropertyList()]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIMultiChooserEditor, Siemens.Welrator.Hmi.Common.UI", typeof( UITypeEditor ))]
      [TypeConverter( "Siemens.Welrator.Hmi.Utah.Common.Base.HmiMultiTypeConverter, Siemens.Welrator.Hmi.Common" )]
      public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle YLoggingTag
      {
         // The same two logging-tag entries as XLoggingTag, listed in the opposite order. Stored
         // as given.
         set
         {
            baseHmiObject[@"YLoggingTag"] = value;
         }
         get
         {
            // A wrong type yields null.
            return GetIndexedValue( "YLoggingTag", typeof( Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ) ) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
         }
      }

      /// <summary>
      /// Data tag Y
      /// </summary>
      [ApplicableTypes( ".Tag.HmiTag", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", "TrendBufferValid=1 AND ArrayCount>1 AND UseMultiplexing=0", true, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.DisableReadWrite )]
      [IncludeInPropertyList()]
      public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle YOnlineTag
      {
         // Same tag filter condition as XOnlineTag. Stored as given.
         set
         {
            baseHmiObject[@"YOnlineTag"] = value;
         }
         get
         {
            // A wrong type yields null. This is one of the report-listed properties.
            return GetIndexedValue( "YOnlineTag", typeof( Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ) ) as Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle;
         }
      }
      // Read-only string with an empty default.
      [DefaultValue(typeof( System.String ), "")]
      [IncludeInPropertyList()]
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.VBScript)]
      public System.String YTagName
      {
         get
         {
            // Null when the stored value is not a string.
            return GetIndexedValue( "YTagName", typeof( System.String ) ) as System.String;
         }
      }

      /// <summary>
      /// Y-Axis tag specific properties
      /// </summary>
      [SupportedDynamicTypes(Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Constant | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Script | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Tag)]
      public System.Object YTagProviderData
      {
         // Untyped and read-only. Unlike XTagProviderData, it has no Browsable(false), so the
         // property browser shows it by default.
         get
         {
            // Returned without a cast, so the caller must check the runtime type.
            return GetIndexedValue( "YTagProviderData", typeof( System.Object ) );
         }
      }
   }
}
