/*
 * Exposes the settings of a table-view column object as typed, attribute-annotated properties for
 * a designer property grid. It wraps the column object and hands it to its base proxy class. Each
 * getter reads a value by property name through the inherited GetIndexedValue, and each setter
 * boxes the new value and writes it under the same name through the object's string indexer, kept
 * in the baseHmiObject field. The enum getters check the value they read and, if it is outside the
 * allowed members, ask the base for the property's default. The static GetTargetType registers a
 * type-name mapping once per process through a static flag, then resolves the type.
 */
using System;
using System.ComponentModel;
using System.Drawing;

using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Common.UI.TypeConverterHmi;
using Siemens.Welrator.Hmi.Utah.GraphX;

namespace Siemens.Welrator.Hmi.Utah.Device
{
    /// <summary>
    /// Report metadata for this proxy: the property "Editable", its type Boolean and its default
    /// text "False", which match the DefaultValue on the Editable property. The proxy derives from
    /// the curve proxy, so it inherits GetIndexedValue, GetDefaultValue and GetNearestColor, which
    /// the properties below call.
    /// </summary>
    [PropertiesInfoForReports(
        new string[] { "Editable" },
        new Type[] { typeof(System.Boolean) },
        new string[] { "False" })]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiTableViewColumn : DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiCurve
    {
        // The wrapped object as IPropertyAccess; every setter writes through its indexer. It holds
        // the same object the base class holds, so the constructor and the BaseHmiObject setter
        // both assign it.
        private IPropertyAccess baseHmiObject = null;
        // The argument is cast to HmiCurve for the base constructor, so an object that implements
        // IPropertyAccess but is not an HmiCurve throws InvalidCastException before this body
        // runs.
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiTableViewColumn(IPropertyAccess BaseHmiObject)
            : base((Siemens.Welrator.Hmi.Utah.Curve.HmiCurve)BaseHmiObject)
        {
            // Kept here in its IPropertyAccess form so that setters can use the indexer without
            // casting again.
            baseHmiObject = BaseHmiObject;
        }
        public override IHmiObject BaseHmiObject
        {
            get { return base.BaseHmiObject; }
            // Replacing the wrapped object has to update both references, or the getters (through
            // the base) and the setters (through this field) would act on different objects.
            set
            {
                base.BaseHmiObject = value;
                // The "as" cast leaves the field null when the new value does not implement
                // IPropertyAccess.
                baseHmiObject = value as IPropertyAccess;
            }
        }
        // Factory used through the base proxy type to make a proxy of this same class for another
        // object; the hard cast throws InvalidCastException if hmiObject does not implement
        // IPropertyAccess.
        public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
        {
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiTableViewColumn((IPropertyAccess)hmiObject);
        }
        
        // Hides the base class's static GetTargetType with "new", so the method that runs depends
        // on the static type it is called through. The first call registers the column type name
        // with TypeResolver and clears IsNotRegistered; every call, including the first, then
        // resolves that name.
        public static new Type GetTargetType()
        {
            // IsNotRegistered is declared private static in this class, so it is shared by all
            // instances and kept apart from any flag in the base class.
            if (IsNotRegistered)
            {
                Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Curve.HmiTableViewColumn", "Siemens.Welrator.Hmi.Curve.CurveManagers.Scan");
                IsNotRegistered = false;
            }
            // Uses the same type-name string as the registration above; the two must stay
            // identical or the lookup will not match the entry registered.
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Curve.HmiTableViewColumn");
        }

        
        // Read-only: there is no setter, so the value can be read here but not written through
        // this proxy.
        [SupportedDynamicTypes(SupportedDynamicTypes.Constant | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Placeholder | SupportedDynamicTypes.String | SupportedDynamicTypes.Script)]
        [DefaultValue("")]
        [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList()]
        public string Archive
        {
            get
            {
                // The "as string" cast returns null when the stored value is null or not a string.
                return this.GetIndexedValue("Archive", typeof(System.String)) as string;
            }
        }

        
        [SupportedDynamicTypes(SupportedDynamicTypes.Constant | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Placeholder | SupportedDynamicTypes.String | SupportedDynamicTypes.Script)]
        [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList()]
        [DefaultValue(typeof(System.DateTime), "01/01/2000")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Curve.UIDateTimeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        public DateTime BeginTime
        {
            get
            {
                // Unboxing to DateTime needs the returned object to be a boxed DateTime; null or
                // another type throws here.
                return (DateTime)this.GetIndexedValue("BeginTime", typeof(System.DateTime));
            }
            set
            {
                // Boxes the value and writes it under the same name the getter reads. The same
                // pattern, with a matching name string, holds for every setter below.
                this.baseHmiObject["BeginTime"] = (object)value;
            }
        }

        
        [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList()]
        [DefaultValue(typeof(System.Drawing.Color), "Black")]
        [TypeConverter(typeof(ColorToRGBConverter))]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.Constant | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Placeholder | SupportedDynamicTypes.String | SupportedDynamicTypes.Script)]
        public Color ColumnColor
        {
            get
            {
                // The stored color is passed through the base's GetNearestColor before it is
                // returned, so the getter can return a different Color than the setter last wrote.
                return base.GetNearestColor((System.Drawing.Color)this.GetIndexedValue("ColumnColor", typeof(System.Drawing.Color)));
            }
            set
            {
                this.baseHmiObject["ColumnColor"] = (object)value;
            }
        }

        
        [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList()]
        [DefaultValue(typeof(System.Boolean), "True")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.Constant | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Script)]
        public bool ColumnUpdateEnabled
        {
            get
            {
                // Unboxing cast: the stored value must be a boxed Boolean, or this throws. No
                // validation or default fallback is applied, unlike the enum getters.
                return (System.Boolean)this.GetIndexedValue("ColumnUpdateEnabled", typeof(System.Boolean));
            }
            set
            {
                this.baseHmiObject["ColumnUpdateEnabled"] = (object)value;
            }
        }

        
        // ScriptPropertyNameForScreenItems gives this property a second name, "ColumnDisplayName",
        // while the grid and the indexer both use "DisplayName".
        [SupportedDynamicTypes(SupportedDynamicTypes.Constant | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Placeholder | SupportedDynamicTypes.String | SupportedDynamicTypes.Script)]
        [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList()]
        [Browsable(true)]
        [DefaultValue("")]
        [ScriptPropertyNameForScreenItems("ColumnDisplayName")]
        [HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle")]
        [TextCategory(CategoryName="OtherTC_Curve")]  
        public string DisplayName
        {
            get
            {
                return this.GetIndexedValue("DisplayName", typeof(System.String)) as string;
            }
            set
            {
                this.baseHmiObject["DisplayName"] = (object)value;
            }
        }

        
        [DefaultValue(typeof(System.Boolean), "False")]
        [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList()]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Browsable(true)]
        [SupportedDynamicTypes(SupportedDynamicTypes.Constant | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Script)]
        public bool Editable
        {
            get
            {
                // Read with the same unboxing cast as the other Boolean properties; its default
                // "False" matches the entry in the class's report metadata.
                return (System.Boolean)this.GetIndexedValue("Editable", typeof(System.Boolean));
            }
            set
            {
                this.baseHmiObject["Editable"] = (object)value;
            }
        }

        
        [DefaultValue(typeof(System.DateTime), "01/01/2000")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Curve.UIDateTimeEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.Constant | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Placeholder | SupportedDynamicTypes.String | SupportedDynamicTypes.Script)]
        [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList()]
        public DateTime EndTime
        {
            get
            {
                return (DateTime)this.GetIndexedValue("EndTime", typeof(System.DateTime));
            }
            set
            {
                this.baseHmiObject["EndTime"] = (object)value;
            }
        }

        
        // Unlike most properties here, this one has no IncludeInPropertyList or
        // SupportedDynamicTypes attribute, and it sets its own category, description, editor and
        // type converter. RefreshProperties.Repaint makes the property grid repaint after the
        // value changes.
        [DefaultValue("")]
        [Description("Time column configuration properties for the column")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Curve.UITableViewColumnTimeColumnEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Category("General")]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Curve.TableViewColumnTimeColumnTypeConverter))]
        public string GridEditorTimeColumn
        {
            get
            {
                return this.GetIndexedValue("GridEditorTimeColumn", typeof(System.String)) as string;
            }
            set
            {
                this.baseHmiObject["GridEditorTimeColumn"] = (object)value;
            }
        }

        
        // Same attribute pattern as GridEditorTimeColumn, but with the values-column editor and
        // converter; a change also repaints the property grid.
        [DefaultValue("")]
        [Description("Values column configuration properties for the column")]
        [RefreshProperties(RefreshProperties.Repaint)]
        [Browsable(true)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Curve.UITableViewColumnValuesColumnEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Curve.TableViewColumnValuesColumnTypeConverter))]
        [Category("General")]
        public string GridEditorValuesColumn
        {
            get
            {
                return this.GetIndexedValue("GridEditorValuesColumn", typeof(System.String)) as string;
            }
            set
            {
                this.baseHmiObject["GridEditorValuesColumn"] = (object)value;
            }
        }

        
        // Two ApplicableTypes entries, ending in 1 and 2, each list a logging-tag type together
        // with a picker editor and a handle converter. The multi-type converter and the
        // multi-chooser editor are named by assembly-qualified strings rather than typeof.
        [ApplicableTypes(".Logging.HmiDataLoggingTag", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", "", true, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.Online, 1)]
        [TypeConverter("Siemens.Welrator.Hmi.Utah.Common.Base.HmiMultiTypeConverter, Siemens.Welrator.Hmi.Common")]
        [ApplicableTypes(".Logging.HmiCompressedDataLoggingTag", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common", "", false, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.Online, 2)]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIMultiChooserEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList()]
        public HmiObjectHandle LoggingTag
        {
            get
            {
                // The "as" cast yields null when no handle is stored or the stored value is of
                // another type.
                return this.GetIndexedValue("LoggingTag", typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle)) as HmiObjectHandle;
            }
            set
            {
                this.baseHmiObject["LoggingTag"] = (object)value;
            }
        }

        // MergableProperty(false) stops the property grid from showing this property when several
        // objects are selected together, because each column keeps its own name.
        [MergableProperty(false)]
        [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList()]
        [Category("Misc")]
        [Browsable(true)]
        public string Name
        {
            get
            {
                return this.GetIndexedValue("Name", typeof(System.String)) as string;
            }
            set
            {
                this.baseHmiObject["Name"] = (object)value;
            }
        }

        
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [DefaultValue(typeof(System.Boolean), "True")]
        [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList()]
        [Browsable(true)]
        [SupportedDynamicTypes(SupportedDynamicTypes.Constant | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Placeholder | SupportedDynamicTypes.String | SupportedDynamicTypes.Script)]
        public bool ShowColumn
        {
            get
            {
                return (System.Boolean)this.GetIndexedValue("ShowColumn", typeof(System.Boolean));
            }
            set
            {
                this.baseHmiObject["ShowColumn"] = (object)value;
            }
        }

        
        // Hidden from the property grid by Browsable(false), but it can still be read and written
        // in code.
        [DefaultValue(typeof(System.Int32), "0")]
        [Browsable(false)]
        public int SortIndex
        {
            get
            {
                return (System.Int32)this.GetIndexedValue("SortIndex", typeof(System.Int32));
            }
            set
            {
                this.baseHmiObject["SortIndex"] = (object)value;
            }
        }

        
        [DefaultValue(typeof(HorizontalAlignment), "Right")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Constant | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Placeholder | SupportedDynamicTypes.String | SupportedDynamicTypes.Script)]
        [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList()]
        [Range(HorizontalAlignment.Left, HorizontalAlignment.Center, HorizontalAlignment.Right)]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public HorizontalAlignment TimeColumnAlignment
        {
            get
            {
                // Reads the stored value and casts it to the GraphX HorizontalAlignment enum; the
                // three checks below use members of that enum.
                HorizontalAlignment currentValue = (HorizontalAlignment)this.GetIndexedValue("TimeColumnAlignment", typeof(Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment));
                PropertyResults results;
                // Fallback when the stored value is not Left, Center or Right: the base supplies
                // the property's default, and it replaces the value only if the result is not Bad.
                // For example, a stored value outside the three members with a good default result
                // returns that default (the attribute names Right). With a Bad result, the invalid
                // value is returned as it was read.
                if (!TimeColumnAlignment_IsValid(currentValue)) { object value = base.GetDefaultValue("TimeColumnAlignment", out results); if (results != PropertyResults.Bad) { currentValue = (HorizontalAlignment)value; } }
                return currentValue;
            }
            set
            {
                this.baseHmiObject["TimeColumnAlignment"] = (object)value;
            }
        }
        
        // True only for Left, Center and Right, the same members listed in the Range attribute on
        // TimeColumnAlignment. Any other value, such as an integer cast to the enum, returns
        // false.
        public bool TimeColumnAlignment_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment currentValue)
        {
            if ((Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment.Left != currentValue) && (Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment.Center != currentValue) && (Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment.Right != currentValue))
            {
                return false;
            }
            return true;
        }

        
        // The Range attribute lists Local, HH_MM_SS_MS and HH_MM, the three members that
        // TimeColumnFormat_IsValid accepts; the default HH_MM_SS_MS is one of them.
        [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.Curve.TimeFormat), "HH_MM_SS_MS")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Constant | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Placeholder | SupportedDynamicTypes.String | SupportedDynamicTypes.Script)]
        [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList()]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Range(Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.Local, Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.HH_MM_SS_MS, Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.HH_MM)]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public Siemens.Welrator.Hmi.Utah.Curve.TimeFormat TimeColumnFormat
        {
            get
            {
                Siemens.Welrator.Hmi.Utah.Curve.TimeFormat currentValue = (Siemens.Welrator.Hmi.Utah.Curve.TimeFormat)this.GetIndexedValue("TimeColumnFormat", typeof(Siemens.Welrator.Hmi.Utah.Curve.TimeFormat));
                PropertyResults results;
                // Same fallback as TimeColumnAlignment: an unlisted format is replaced by the
                // base's default unless that lookup reports Bad.
                if (!TimeColumnFormat_IsValid(currentValue)) { object value = base.GetDefaultValue("TimeColumnFormat", out results); if (results != PropertyResults.Bad) { currentValue = (Siemens.Welrator.Hmi.Utah.Curve.TimeFormat)value; } }
                return currentValue;
            }
            set
            {
                this.baseHmiObject["TimeColumnFormat"] = (object)value;
            }
        }
        
        // Returns false for any value other than the three formats listed in the Range attribute,
        // which makes the getter fall back to the default.
        public bool TimeColumnFormat_IsValid(Siemens.Welrator.Hmi.Utah.Curve.TimeFormat currentValue)
        {
            if ((Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.Local != currentValue) && (Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.HH_MM_SS_MS != currentValue) && (Siemens.Welrator.Hmi.Utah.Curve.TimeFormat.HH_MM != currentValue))
            {
                return false;
            }
            return true;
        }

        
        // Five time units are allowed, from ms to Day; the default Minute is among them, so the
        // fallback in the getter can produce a valid value.
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList()]
        [Range(Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.ms, Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Second, Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Minute, Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Hour, Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Day)]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [SupportedDynamicTypes(SupportedDynamicTypes.Constant | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Placeholder | SupportedDynamicTypes.String | SupportedDynamicTypes.Script)]
        [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit), "Minute")]
        public Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit TimeRangeBase
        {
            get
            {
                Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit currentValue = (Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit)this.GetIndexedValue("TimeRangeBase", typeof(Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit));
                PropertyResults results;
                // Same fallback as the other enum getters: a unit outside the five accepted by
                // TimeRangeBase_IsValid is replaced by the base's default if the result is not
                // Bad.
                if (!TimeRangeBase_IsValid(currentValue)) { object value = base.GetDefaultValue("TimeRangeBase", out results); if (results != PropertyResults.Bad) { currentValue = (Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit)value; } }
                return currentValue;
            }
            set
            {
                this.baseHmiObject["TimeRangeBase"] = (object)value;
            }
        }
        
        // Uses a switch rather than chained comparisons: the five listed units fall through to
        // true, and every other value reaches the final return false.
        public bool TimeRangeBase_IsValid(Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit currentValue)
        {
            switch (currentValue) {
                case Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.ms:
                case Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Second:
                case Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Minute:
                case Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Hour:
                case Siemens.Welrator.Hmi.Utah.Curve.TagLoggingTimeUnit.Day:
                    return true;
            }
            return false;
        }

        
        // There is no SupportedDynamicTypes attribute here, unlike the neighbouring enum
        // properties. RefreshProperties.Repaint makes the property grid repaint after a change.
        [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode), "TimeSpan")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Range(Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode.Automatic, Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode.TimeSpan)]
        [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList()]
        [RefreshProperties(RefreshProperties.Repaint)]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        public Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode TimeRangeDefinition
        {
            get
            {
                Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode currentValue = (Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode)this.GetIndexedValue("TimeRangeDefinition", typeof(Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode));
                PropertyResults results;
                // Same fallback as the other enum getters: only Automatic and TimeSpan are kept,
                // and anything else is replaced by the base's default unless the lookup reports
                // Bad.
                if (!TimeRangeDefinition_IsValid(currentValue)) { object value = base.GetDefaultValue("TimeRangeDefinition", out results); if (results != PropertyResults.Bad) { currentValue = (Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode)value; } }
                return currentValue;
            }
            set
            {
                this.baseHmiObject["TimeRangeDefinition"] = (object)value;
            }
        }
        
        // Accepts exactly the two members named in the Range attribute, Automatic and TimeSpan.
        public bool TimeRangeDefinition_IsValid(Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode currentValue)
        {
            if ((Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode.Automatic != currentValue) && (Siemens.Welrator.Hmi.Utah.Curve.TimeRangeMode.TimeSpan != currentValue))
            {
                return false;
            }
            return true;
        }

        
        // The Range attribute gives 1 to 32767, which the spin editor named in the Editor
        // attribute is set up to use. The getter does not call TimeRangeFactor_IsValid, so an
        // out-of-range stored value is returned unchanged.
        [DefaultValue(typeof(System.Int16), "1")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [SupportedDynamicTypes(SupportedDynamicTypes.Constant | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Placeholder | SupportedDynamicTypes.String | SupportedDynamicTypes.Script)]
        [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList()]
        [Range(MinValue = 1, MaxValue = 32767)]
        public short TimeRangeFactor
        {
            get
            {
                // The stored value must be a boxed Int16 for this unboxing cast to succeed; a
                // boxed Int32 would throw.
                return (System.Int16)this.GetIndexedValue("TimeRangeFactor", typeof(System.Int16));
            }
            set
            {
                this.baseHmiObject["TimeRangeFactor"] = (object)value;
            }
        }
        
        // A short cannot be above 32767, so only values below 1 fail. For example, 0 and -5 return
        // false, while 1 and 32767 return true.
        public bool TimeRangeFactor_IsValid(short currentValue)
        {
            if ((currentValue < 1) || (currentValue > 32767))
            {
                return false;
            }
            return true;
        }

        
        // Hidden from the grid and read-only, with no setter; the DefaultValue of True only tells
        // the designer what the default is.
        [Browsable(false)]
        [DefaultValue(typeof(System.Boolean), "True")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Constant | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Script)]
        public bool UseTimeRange
        {
            get
            {
                return (System.Boolean)this.GetIndexedValue("UseTimeRange", typeof(System.Boolean));
            }
        }

        
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList()]
        [TypeConverter(typeof(UIEnumTypeConverter))]
        [Range(Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment.Left, Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment.Center, Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment.Right)]
        [DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment), "Right")]
        [SupportedDynamicTypes(SupportedDynamicTypes.Constant | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Placeholder | SupportedDynamicTypes.String | SupportedDynamicTypes.Script)]
        public Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment ValueColumnAlignment
        {
            get
            {
                // Same read-and-cast as TimeColumnAlignment, but for the value column's own stored
                // alignment.
                Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment currentValue = (Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment)this.GetIndexedValue("ValueColumnAlignment", typeof(Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment));
                PropertyResults results;
                // Falls back to the base's default (the attribute says Right) when the stored
                // alignment is not Left, Center or Right and the default lookup does not report
                // Bad.
                if (!ValueColumnAlignment_IsValid(currentValue)) { object value = base.GetDefaultValue("ValueColumnAlignment", out results); if (results != PropertyResults.Bad) { currentValue = (Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment)value; } }
                return currentValue;
            }
            set
            {
                this.baseHmiObject["ValueColumnAlignment"] = (object)value;
            }
        }
        
        // Same three-member check as TimeColumnAlignment_IsValid, kept separate so that each
        // property has its own validator.
        public bool ValueColumnAlignment_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment currentValue)
        {
            if ((Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment.Left != currentValue) && (Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment.Center != currentValue) && (Siemens.Welrator.Hmi.Utah.GraphX.HorizontalAlignment.Right != currentValue))
            {
                return false;
            }
            return true;
        }

        
        // The allowed range is 0 to 16 with a default of 2. As with TimeRangeFactor, the getter
        // returns the stored value without checking it.
        [SupportedDynamicTypes(SupportedDynamicTypes.Constant | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Placeholder | SupportedDynamicTypes.String | SupportedDynamicTypes.Script)]
        [DefaultValue(typeof(System.Int16), "2")]
        [Editor(typeof(Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
        [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList()]
        [Range(MinValue = 0, MaxValue = 16)]
        public short ValueColumnPrecision
        {
            get
            {
                return (System.Int16)this.GetIndexedValue("ValueColumnPrecision", typeof(System.Int16));
            }
            set
            {
                this.baseHmiObject["ValueColumnPrecision"] = (object)value;
            }
        }
        
        // Both bounds matter here. For example, -1 and 17 return false, while 0, 2 and 16 return
        // true.
        public bool ValueColumnPrecision_IsValid(short currentValue)
        {
            if ((currentValue < 0) || (currentValue > 16))
            {
                return false;
            }
            return true;
        }

        
        // Read-only like Archive; there is no setter, so the value is only read through
        // GetIndexedValue.
        [DefaultValue("")]
        [Siemens.Welrator.Hmi.Utah.Curve.IncludeInPropertyList()]
        [SupportedDynamicTypes(SupportedDynamicTypes.Constant | SupportedDynamicTypes.Tag | SupportedDynamicTypes.Placeholder | SupportedDynamicTypes.String | SupportedDynamicTypes.Script)]
        public string Variable
        {
            get
            {
                return this.GetIndexedValue("Variable", typeof(System.String)) as string;
            }
        }




        #region IsNotRegistered
        // Starts true, and the first call to GetTargetType sets it false, so
        // TypeResolver.RegisterType runs once for this class rather than on every call.
        private static bool IsNotRegistered = true;

        #endregion
    }
}
