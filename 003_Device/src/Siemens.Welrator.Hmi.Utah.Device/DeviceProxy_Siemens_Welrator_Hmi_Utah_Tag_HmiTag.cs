/*
 * Wraps one HmiTag and exposes its settings to a property grid: each instance property and event
 * forwards to the wrapped tag. The System.ComponentModel attributes on each member choose the
 * category, editor, type converter, visibility and refresh behaviour the grid uses, while the
 * wrapped tag holds the actual state. The constructor and the BaseHmiObject setter keep a typed
 * copy of the wrapped object in step with the base class copy, and every forwarding member reads
 * that typed copy. Static members return fixed limits and name tables and do not touch any
 * instance. GetTargetType registers the tag type with TypeResolver on its first call and resolves
 * it by name on every call.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing.Design;
    using System.Reflection;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.DomainServices;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
    using Siemens.Welrator.Hmi.Utah.Common.Localize;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    using Siemens.Welrator.Hmi.Utah.Tag;

    /// <summary>
    /// The type converter is named by a string, so its assembly is loaded by name at runtime rather
    /// than referenced at compile time; DefaultMember names Item as the default member for
    /// reflection-based callers.
    /// </summary>
    [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Common.Localize.LocalizableTypeConverter, Siemens.Welrator.Hmi.Common")]
    [DefaultMember("Item")]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Tag_HmiTag : DeviceProxy
    {
        #region Declarations
        /// <summary>
        /// Typed copy of the wrapped tag that every forwarding member reads, so it must refer to
        /// the same object as base.BaseHmiObject; if it is null, any forwarding member throws
        /// NullReferenceException.
        /// </summary>
        private Siemens.Welrator.Hmi.Utah.Tag.HmiTag baseHmiObject;
        #endregion Declarations

        #region Constructor and Factory methods
        /// <summary>
        /// Hands the tag to the base class and also stores it in the typed field, so both copies
        /// point at the same object from the start.
        /// </summary>
        public DeviceProxy_Siemens_Welrator_Hmi_Utah_Tag_HmiTag(
            Siemens.Welrator.Hmi.Utah.Tag.HmiTag BaseHmiObject)
            : base(BaseHmiObject)
        {
            this.baseHmiObject = BaseHmiObject;
        }

        /// <summary>
        /// Overridden so that replacing the wrapped object through the base property also updates
        /// the typed field; without it the forwarding members would keep reading the old tag.
        /// </summary>
        public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
        {
            get
            {
                // Reads from the base class, so the getter reports whatever was last stored there,
                // even when the typed field is null.
                return base.BaseHmiObject;
            }

            set
            {
                // The base copy is stored first and unconditionally, whatever the runtime type of
                // value.
                base.BaseHmiObject = value;
                // The as cast gives null instead of throwing when value is not an HmiTag, so the
                // base holds the object while the typed field is null and the forwarding members
                // then throw.
                this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Tag.HmiTag;
            }
        }

        /// <summary>
        /// Factory used through an existing proxy instance; the direct cast throws
        /// InvalidCastException for any object that is not an HmiTag, while a null hmiObject passes
        /// the cast and is handed on to the constructor.
        /// </summary>
        public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
        {
            // Each call builds a new proxy, so two proxies over the same tag share its state but
            // not the typed field.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Tag_HmiTag((Siemens.Welrator.Hmi.Utah.Tag.HmiTag)hmiObject);
        }

        /// <summary>
        /// Registration must happen before Resolve can find the type, so the first call registers
        /// the type name together with the assembly that holds it, and the static flag stops later
        /// calls from registering again.
        /// </summary>
        public static Type GetTargetType()
        {
            if (IsNotRegistered)
            {
                // Registration runs at most once per flag reset, because the flag is static and
                // shared by every proxy of this class.
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Tag.HmiTag", "Siemens.Welrator.Hmi.Tag.Managers.Scan");
                IsNotRegistered = false;
            }

            // Resolved on every call, including the first, so the result always comes from
            // TypeResolver and is not cached here.
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Tag.HmiTag");
        }
        #endregion Constructor And Factory Methods

        #region Static generated properties
        /// <summary>
        /// Like the other static properties below, returns a constant that does not depend on any
        /// instance or on the wrapped tag.
        /// </summary>
        public static bool ArrayValid
        {
            get
            {
                return true;
            }
        }

        public static bool CheckDeltaLoadByDelete
        {
            get
            {
                return false;
            }
        }

        public static bool ConstantLimitsOnly
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// The value 1000 is returned as is; this class applies no unit or conversion to it.
        /// </summary>
        public static int DefaultCycleTime
        {
            get
            {
                return 1000;
            }
        }

        /// <summary>
        /// A new Hashtable is built on every read, so a caller can change the returned table
        /// without affecting later reads. The capacity of 33 equals the number of entries added.
        /// Each key is a property or event name and each value is either Normal or BackRef.
        /// Hashtable.Add throws ArgumentException on a repeated key, so the names must stay unique.
        /// </summary>
        public static Hashtable ES2RT_Event
        {
            get
            {
                Hashtable ht = new Hashtable(33);
                ht.Add("AcquisitionCycle", "Normal");
                ht.Add("AcquisitionTriggerMode", "BackRef");
                ht.Add("Address", "BackRef");
                ht.Add("ArrayCount", "BackRef");
                ht.Add("Coding", "Normal");
                ht.Add("Connection", "BackRef");
                ht.Add("ControllerTag", "Normal");
                ht.Add("DataType", "BackRef");
                // The Dyn.* keys carry the names of the three events declared below, each paired
                // with a second key that ends in .Scripting#.
                ht.Add("Dyn.AboveUpperLimit", "BackRef");
                ht.Add("Dyn.AboveUpperLimit.Scripting#", "BackRef");
                ht.Add("Dyn.BelowLowerLimit", "BackRef");
                ht.Add("Dyn.BelowLowerLimit.Scripting#", "BackRef");
                ht.Add("Dyn.ChangeValue", "BackRef");
                ht.Add("Dyn.ChangeValue.Scripting#", "BackRef");
                ht.Add("JobNumber", "Normal");
                ht.Add("Length", "BackRef");
                ht.Add("LimitHigh", "BackRef");
                ht.Add("LimitHighExtern", "BackRef");
                ht.Add("LimitHighMessage", "Normal");
                ht.Add("LimitLow", "BackRef");
                ht.Add("LimitLowExtern", "BackRef");
                ht.Add("LimitLowMessage", "Normal");
                ht.Add("LinearScaling", "Normal");
                ht.Add("MultiplexArray", "Normal");
                ht.Add("MultiplexEntries", "Normal");
                ht.Add("MultiplexIndex", "Normal");
                ht.Add("MultiplexTags", "Normal");
                ht.Add("ScalingHmiHigh", "Normal");
                ht.Add("ScalingHmiLow", "Normal");
                ht.Add("ScalingPlcHigh", "Normal");
                ht.Add("ScalingPlcLow", "Normal");
                ht.Add("StartValue", "BackRef");
                ht.Add("UseMultiplexing", "BackRef");
                return ht;
            }
        }

        /// <summary>
        /// Same pattern as ES2RT_Event but for the two members Name and Parent; again a fresh table
        /// with exactly two entries on each read.
        /// </summary>
        public static Hashtable ES2RT_EventBase
        {
            get
            {
                Hashtable ht = new Hashtable(2);
                ht.Add("Name", "Normal");
                ht.Add("Parent", "Normal");
                return ht;
            }
        }

        /// <summary>
        /// Returns the private static field set at its declaration; nothing in this class assigns
        /// it again.
        /// </summary>
        public static string ES2RT_GeneratorAssembly
        {
            get
            {
                return s_ES2RT_GeneratorAssembly;
            }
        }

        /// <summary>
        /// Returns the constant 255; the Length setter does not compare against it.
        /// </summary>
        public static int MaxLength
        {
            get
            {
                return 255;
            }
        }

        /// <summary>
        /// Returned as long; nothing in this class counts controller tags against it.
        /// </summary>
        public static long MaxNrOfControllerTags
        {
            get
            {
                return 2048;
            }
        }

        /// <summary>
        /// Returned as long; nothing in this class counts instances against it.
        /// </summary>
        public static long MaxNrOfInstances
        {
            get
            {
                return 500;
            }
        }
        #endregion Static generated properties

        // Properties
        #region Machine generated properties
        [Category("General")]
        [ApplicableTypes(".Cycles.HmiCycle", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Common.Base.CycleTypeConverter, Siemens.Welrator.Hmi.Cycles.Snapin.Scan", "", "", true, true, ValidationStyle.Restricted, "", ObjectPickerInfo.InsideOpenedStructure)]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.CycleTypeConverter, Siemens.Welrator.Hmi.Cycles.Snapin.Scan")]
        [Description("AcquisitionCycle")]
        public HmiObjectHandle AcquisitionCycle
        {
            // Pure pass-through to the wrapped tag; the picker and cycle converter named in the
            // attributes only shape how the grid edits the handle.
            get
            {
                return this.baseHmiObject.AcquisitionCycle;
            }

            set
            {
                this.baseHmiObject.AcquisitionCycle = value;
            }
        }

        /// <summary>
        /// The Range attribute lists the three allowed modes; the setter itself forwards any enum
        /// value unchecked.
        /// </summary>
        [Category("General")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter, Siemens.Welrator.Hmi.Common")]
        [Range(AcquisitionModes.Cyclic, AcquisitionModes.EventBased, AcquisitionModes.OnAddressAccess)]
        public AcquisitionModes AcquisitionTriggerMode
        {
            get
            {
                return this.baseHmiObject.AcquisitionTriggerMode;
            }

            set
            {
                this.baseHmiObject.AcquisitionTriggerMode = value;
            }
        }

        /// <summary>
        /// Returns true only when currentValue equals Cyclic, EventBased or OnAddressAccess; the
        /// negated chain of inequalities is the same test as "is one of the three". Any other
        /// value, such as an integer cast to the enum, gives false. The setter does not call this
        /// method, so the check must be called separately.
        /// </summary>
        public bool AcquisitionTriggerMode_IsValid(Siemens.Welrator.Hmi.Utah.Tag.AcquisitionModes currentValue)
        {
            return !(currentValue != Siemens.Welrator.Hmi.Utah.Tag.AcquisitionModes.Cyclic && currentValue != Siemens.Welrator.Hmi.Utah.Tag.AcquisitionModes.EventBased && currentValue != Siemens.Welrator.Hmi.Utah.Tag.AcquisitionModes.OnAddressAccess);
        }

        /// <summary>
        /// Repaint refresh makes the grid redraw after an edit; the address converter and editor
        /// are loaded by name from their assemblies.
        /// </summary>
        [Category("General")]
        [Editor("Siemens.Welrator.Hmi.Utah.Tag.UIAddressEditor, Siemens.Welrator.Hmi.Tag.Snapin.Scan", typeof(UITypeEditor))]
        [CharacterRestrictionAttribute]
        [RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Tag.TypeSafeAddressConverter, Siemens.Welrator.Hmi.Tag.Managers.Scan")]
        [Description("Address")]
        public string Address
        {
            get
            {
                return this.baseHmiObject.Address;
            }

            set
            {
                this.baseHmiObject.Address = value;
            }
        }

        /// <summary>
        /// Hidden from the grid; DefaultValue(Fix) tells the grid and designer serializers that Fix
        /// counts as the default for reset and change marking.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(AddressAccessModes.Fix)]
        public AddressAccessModes AddressAccessMode
        {
            get
            {
                return this.baseHmiObject.AddressAccessMode;
            }

            set
            {
                this.baseHmiObject.AddressAccessMode = value;
            }
        }

        /// <summary>
        /// Read-only; returns the dictionary object that the tag returns, and NotCloned excludes it
        /// from cloning.
        /// </summary>
        [NotCloned]
        public IDictionary AddressCategoriesAndValues
        {
            get
            {
                return this.baseHmiObject.AddressCategoriesAndValues;
            }
        }

        /// <summary>
        /// Read-only and hidden; a list of ints supplied by the tag and excluded from cloning.
        /// </summary>
        [NotCloned]
        [Browsable(false)]
        public System.Collections.Generic.IList<int> AddressMultiplexIndexList
        {
            get
            {
                return this.baseHmiObject.AddressMultiplexIndexList;
            }
        }

        [NotCloned]
        [Browsable(false)]
        public IHmiObjectHandleEnumerable AddressMultiplexTagList
        {
            get
            {
                return this.baseHmiObject.AddressMultiplexTagList;
            }
        }

        /// <summary>
        /// RefreshProperties.All makes the grid re-query every property after a change, since other
        /// properties may change with the array size. Range states 1 to 100, but the setter
        /// forwards any int.
        /// </summary>
        [Category("General")]
        [Description("ArrayCount")]
        [RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All)]
        [Range(MinValue = 1, MaxValue = 100)]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public int ArrayCount
        {
            get
            {
                return this.baseHmiObject.ArrayCount;
            }

            set
            {
                this.baseHmiObject.ArrayCount = value;
            }
        }

        /// <summary>
        /// Inclusive range test: 1 and 100 give true, 0 and 101 give false. Like the other validity
        /// check, the setter does not call it.
        /// </summary>
        public bool ArrayCount_IsValid(System.Int32 currentValue)
        {
            return !(currentValue < 1 || currentValue > 100);
        }

        /// <summary>
        /// Casts the wrapped tag to HmiObject to reach CanPaste; the explicit cast throws
        /// InvalidCastException if the tag does not derive from HmiObject.
        /// </summary>
        public bool CanPaste
        {
            get
            {
                return ((HmiObject)this.baseHmiObject).CanPaste;
            }
        }

        /// <summary>
        /// DeepCopy marks this handle for deep copying; the picker is given the connection type
        /// name and restricted validation.
        /// </summary>
        [DeepCopyAttribute]
        [Category("General")]
        [ApplicableTypes(".Communication.HmiConnection", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "", "", "", true, true, ValidationStyle.Restricted, "", ObjectPickerInfo.IndividualSingleTag)]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [Description("PLC")]
        [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common")]
        public HmiObjectHandle Connection
        {
            get
            {
                return this.baseHmiObject.Connection;
            }

            set
            {
                this.baseHmiObject.Connection = value;
            }
        }

        /// <summary>
        /// This converter is referenced with typeof, which needs a compile-time reference to its
        /// assembly, unlike the converters named by string elsewhere in this class.
        /// </summary>
        [Category("General")]
        [Editor("Siemens.Welrator.Hmi.Utah.Tag.UIObjectPickerEditorControllerTag, Siemens.Welrator.Hmi.Tag.Snapin.Scan", typeof(UITypeEditor))]
        [ApplicableTypes("Siemens.Automation.DomainModel.ControllerTagData", "Siemens.Welrator.Hmi.Utah.Tag.UIObjectPickerEditorControllerTag, Siemens.Welrator.Hmi.Tag.Snapin.Scan", "Siemens.Welrator.Hmi.Utah.Tag.ControllerTagTypeConverter, Siemens.Welrator.Hmi.Tag.Managers.Scan", "", "", true, true, ValidationStyle.Restricted, "", ObjectPickerInfo.DataComposition)]
        [TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Tag.ControllerTagTypeConverter))]
        [Description("ControllerTag")]
        public IBLTag ControllerTag
        {
            get
            {
                return this.baseHmiObject.ControllerTag;
            }

            set
            {
                this.baseHmiObject.ControllerTag = value;
            }
        }

        /// <summary>
        /// Read-only and hidden from the grid; forwards the handle exposed by the tag.
        /// </summary>
        [Browsable(false)]
        public HmiObjectHandle ControllerTagConsistencyES2RT
        {
            get
            {
                return this.baseHmiObject.ControllerTagConsistencyES2RT;
            }
        }

        /// <summary>
        /// Read-only and hidden from the grid, like ControllerTagConsistencyES2RT.
        /// </summary>
        [Browsable(false)]
        public HmiObjectHandle ControllerTagES2RT
        {
            get
            {
                return this.baseHmiObject.ControllerTagES2RT;
            }
        }

        /// <summary>
        /// RefreshProperties.All makes the grid reload all properties after the data type changes;
        /// OpenReferenceCopy marks it for the copy logic that reads that attribute.
        /// </summary>
        [Category("General")]
        [Editor("Siemens.Welrator.Hmi.Utah.Tag.UITagDataTypeListEditor, Siemens.Welrator.Hmi.Tag.Snapin.Scan", typeof(UITypeEditor))]
        [OpenReferenceCopyAttribute]
        [RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All)]
        [TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Tag.TagDataTypeConverter))]
        [Description("DataType")]
        public HmiObjectHandle DataType
        {
            get
            {
                return this.baseHmiObject.DataType;
            }

            set
            {
                this.baseHmiObject.DataType = value;
            }
        }

        /// <summary>
        /// Read-only; the value comes straight from the tag and is not cached.
        /// </summary>
        public bool HasAlarms
        {
            get
            {
                return this.baseHmiObject.HasAlarms;
            }
        }

        /// <summary>
        /// Read-only; the value comes straight from the tag.
        /// </summary>
        public bool IsArrayTemplate
        {
            get
            {
                return this.baseHmiObject.IsArrayTemplate;
            }
        }

        /// <summary>
        /// The converter named by string handles grid display and parsing; the setter forwards any
        /// int.
        /// </summary>
        [Category("BaseValues")]
        [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.JobNumberTypeConverter, Siemens.Welrator.Hmi.Common")]
        [Description("JobNumber")]
        public int JobNumber
        {
            get
            {
                return this.baseHmiObject.JobNumber;
            }

            set
            {
                this.baseHmiObject.JobNumber = value;
            }
        }

        /// <summary>
        /// No Range attribute and no check, so any int reaches the tag; MaxLength is not applied
        /// here.
        /// </summary>
        [Category("General")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverterAttribute(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.IntegerTypeConverter))]
        [Description("Length")]
        public int Length
        {
            get
            {
                return this.baseHmiObject.Length;
            }

            set
            {
                this.baseHmiObject.Length = value;
            }
        }

        /// <summary>
        /// Typed as object because the attributes offer more than one kind of value: a string
        /// constant edited with the constant editor, a tag reference picked with the object picker,
        /// and a disabled special entry. HmiMultiTypeConverter handles conversion, and the
        /// accessors pass the object through unchanged, so the tag decides how the value is read.
        /// </summary>
        [Category("Limits")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIMultiChooserEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [ApplicableTypes("System.String", "Siemens.Welrator.Hmi.Utah.Tag.UIConstValueEditor, Siemens.Welrator.Hmi.Tag.Snapin.Scan", "Siemens.Welrator.Hmi.Utah.Common.Base.LimitConstantTypeConverter, Siemens.Welrator.Hmi.Common", "", false, 1, "ConstantRepresentation")]
        [RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [ApplicableTypes(".Tag.HmiTag", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Common.Base.LimitTagTypeConverter, Siemens.Welrator.Hmi.Common", "", false, true, ValidationStyle.Tolerant, 2)]
        [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiMultiTypeConverter, Siemens.Welrator.Hmi.Common")]
        [ApplicableTypes("#DisabledSpecialApplicableType", "", "Siemens.Welrator.Hmi.Utah.Common.Base.LimitConstantTypeConverter, Siemens.Welrator.Hmi.Common", "", true)]
        [Description("LimitHigh")]
        public object LimitHigh
        {
            get
            {
                return this.baseHmiObject.LimitHigh;
            }

            set
            {
                this.baseHmiObject.LimitHigh = value;
            }
        }

        /// <summary>
        /// Read-only view supplied by the tag; it has no setter, so the constant can be changed
        /// only through LimitHigh.
        /// </summary>
        [Category("Limits")]
        [Description("LimitHighConstant")]
        [CharacterRestrictionAttribute]
        public string LimitHighConstant
        {
            get
            {
                return this.baseHmiObject.LimitHighConstant;
            }
        }

        /// <summary>
        /// Carries no attributes, so a property grid treats it as browsable with no category; it
        /// forwards any object.
        /// </summary>
        public object LimitHighExtern
        {
            get
            {
                return this.baseHmiObject.LimitHighExtern;
            }

            set
            {
                this.baseHmiObject.LimitHighExtern = value;
            }
        }

        /// <summary>
        /// Attribute-free pass-through like LimitHighExtern.
        /// </summary>
        public object LimitHighLowExtern
        {
            get
            {
                return this.baseHmiObject.LimitHighLowExtern;
            }

            set
            {
                this.baseHmiObject.LimitHighLowExtern = value;
            }
        }

        /// <summary>
        /// DependsOn ties this flag to LimitHigh, and Repaint makes the grid redraw after a change.
        /// </summary>
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIBooleanEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [Category("Limits")]
        [DependsOn(new string[] {"LimitHigh"})]
        [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.BooleanTypeConverter, Siemens.Welrator.Hmi.Common")]
        [Description("LimitHighMessage")]
        public bool LimitHighMessage
        {
            get
            {
                return this.baseHmiObject.LimitHighMessage;
            }

            set
            {
                this.baseHmiObject.LimitHighMessage = value;
            }
        }

        /// <summary>
        /// Read-only; the tag reference that backs LimitHigh, as reported by the tag.
        /// </summary>
        [Description("LimitHighTag")]
        [Category("Limits")]
        public HmiObjectHandle LimitHighTag
        {
            get
            {
                return this.baseHmiObject.LimitHighTag;
            }
        }

        /// <summary>
        /// Read-only; reports which kind of value LimitHigh holds, as computed by the tag.
        /// </summary>
        [Category("Limits")]
        [Description("LimitHighType")]
        public LimitType LimitHighType
        {
            get
            {
                return this.baseHmiObject.LimitHighType;
            }
        }

        /// <summary>
        /// Mirrors LimitHigh with the same three applicable kinds and converter; the attribute
        /// order differs but has no effect on the forwarding.
        /// </summary>
        [Category("Limits")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIMultiChooserEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [ApplicableTypes("System.String", "Siemens.Welrator.Hmi.Utah.Tag.UIConstValueEditor, Siemens.Welrator.Hmi.Tag.Snapin.Scan", "Siemens.Welrator.Hmi.Utah.Common.Base.LimitConstantTypeConverter, Siemens.Welrator.Hmi.Common", "", false, 1, "ConstantRepresentation")]
        [RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [ApplicableTypes(".Tag.HmiTag", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "Siemens.Welrator.Hmi.Utah.Common.Base.LimitTagTypeConverter, Siemens.Welrator.Hmi.Common", "", false, true, ValidationStyle.Tolerant, 2)]
        [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiMultiTypeConverter, Siemens.Welrator.Hmi.Common")]
        [Description("LimitLow")]
        [ApplicableTypes("#DisabledSpecialApplicableType", "", "Siemens.Welrator.Hmi.Utah.Common.Base.LimitConstantTypeConverter, Siemens.Welrator.Hmi.Common", "", true)]
        public object LimitLow
        {
            get
            {
                return this.baseHmiObject.LimitLow;
            }

            set
            {
                this.baseHmiObject.LimitLow = value;
            }
        }

        /// <summary>
        /// Read-only counterpart of LimitHighConstant for the low limit.
        /// </summary>
        [Category("Limits")]
        [CharacterRestrictionAttribute]
        [Description("LimitLowConstant")]
        public string LimitLowConstant
        {
            get
            {
                return this.baseHmiObject.LimitLowConstant;
            }
        }

        /// <summary>
        /// Attribute-free pass-through, the low-limit counterpart of LimitHighExtern.
        /// </summary>
        public object LimitLowExtern
        {
            get
            {
                return this.baseHmiObject.LimitLowExtern;
            }

            set
            {
                this.baseHmiObject.LimitLowExtern = value;
            }
        }

        /// <summary>
        /// Attribute-free pass-through like LimitHighLowExtern.
        /// </summary>
        public object LimitLowHighExtern
        {
            get
            {
                return this.baseHmiObject.LimitLowHighExtern;
            }

            set
            {
                this.baseHmiObject.LimitLowHighExtern = value;
            }
        }

        /// <summary>
        /// DependsOn ties this flag to LimitLow, as LimitHighMessage is tied to LimitHigh.
        /// </summary>
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIBooleanEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [Category("Limits")]
        [DependsOn(new string[] {"LimitLow"})]
        [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.BooleanTypeConverter, Siemens.Welrator.Hmi.Common")]
        [Description("LimitLowMessage")]
        public bool LimitLowMessage
        {
            get
            {
                return this.baseHmiObject.LimitLowMessage;
            }

            set
            {
                this.baseHmiObject.LimitLowMessage = value;
            }
        }

        /// <summary>
        /// Read-only; the tag reference behind LimitLow.
        /// </summary>
        [Category("Limits")]
        [Description("LimitLowTag")]
        public HmiObjectHandle LimitLowTag
        {
            get
            {
                return this.baseHmiObject.LimitLowTag;
            }
        }

        /// <summary>
        /// Read-only; the kind of value LimitLow holds.
        /// </summary>
        [Category("Limits")]
        [Description("LimitLowType")]
        public LimitType LimitLowType
        {
            get
            {
                return this.baseHmiObject.LimitLowType;
            }
        }

        /// <summary>
        /// Repaint makes the grid redraw after a change; the four scaling values below are edited
        /// separately.
        /// </summary>
        [Category("Scaling")]
        [Description("LinearScaling")]
        [RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.Repaint)]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIBooleanEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.BooleanTypeConverter, Siemens.Welrator.Hmi.Common")]
        public bool LinearScaling
        {
            get
            {
                return this.baseHmiObject.LinearScaling;
            }

            set
            {
                this.baseHmiObject.LinearScaling = value;
            }
        }

        /// <summary>
        /// The object picker gets the filter string IsArray=1 and tolerant validation.
        /// </summary>
        [Category("IndirectAddressing")]
        [ApplicableTypes(".Tag.HmiTag", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "", "IsArray=1", true, false, ValidationStyle.Tolerant)]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [Description("MultiplexArray")]
        [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common")]
        public HmiObjectHandle MultiplexArray
        {
            get
            {
                return this.baseHmiObject.MultiplexArray;
            }

            set
            {
                this.baseHmiObject.MultiplexArray = value;
            }
        }

        /// <summary>
        /// Read-only; returns the handle enumerable from the tag, with no attributes.
        /// </summary>
        public IHmiObjectHandleEnumerable MultiplexChildren
        {
            get
            {
                return this.baseHmiObject.MultiplexChildren;
            }
        }

        /// <summary>
        /// Read-only string supplied by the tag; listed in ES2RT_Event with the value Normal.
        /// </summary>
        public string MultiplexEntries
        {
            get
            {
                return this.baseHmiObject.MultiplexEntries;
            }
        }

        /// <summary>
        /// The picker filter UseMultiplexing=0 refers to the UseMultiplexing property declared
        /// below.
        /// </summary>
        [Category("IndirectAddressing")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [ApplicableTypes(".Tag.HmiTag", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "", "UseMultiplexing=0", true, false, ValidationStyle.Tolerant)]
        [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common")]
        [Description("MultiplexIndex")]
        public HmiObjectHandle MultiplexIndex
        {
            get
            {
                return this.baseHmiObject.MultiplexIndex;
            }

            set
            {
                this.baseHmiObject.MultiplexIndex = value;
            }
        }

        /// <summary>
        /// Edited with a dedicated list editor that is also named in the ApplicableTypes attribute.
        /// </summary>
        [Category("IndirectAddressing")]
        [Editor("Siemens.Welrator.Hmi.Utah.Tag.MultiplexListEditor, Siemens.Welrator.Hmi.Tag.Snapin.Scan", typeof(UITypeEditor))]
        [ApplicableTypes(".Tag.HmiTag", "Siemens.Welrator.Hmi.Utah.Tag.MultiplexListEditor, Siemens.Welrator.Hmi.Tag.Snapin.Scan", "", "", true)]
        [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common")]
        [Description("MultiplexTags")]
        public HmiObjectHandle MultiplexTags
        {
            get
            {
                return this.baseHmiObject.MultiplexTags;
            }

            set
            {
                this.baseHmiObject.MultiplexTags = value;
            }
        }

        /// <summary>
        /// The attribute limits names to 1 to 128 characters and excludes the apostrophe, but the
        /// setter forwards any string, so the limits hold only where the attribute is read. Both
        /// accessors go through an HmiObject cast, as CanPaste does.
        /// </summary>
        [CharacterRestrictionAttribute(MinTextLength = 1, MaxTextLength = 128, DeadCharacters = new char[] {'\''})]
        public string Name
        {
            get
            {
                return ((HmiObject)this.baseHmiObject).Name;
            }

            set
            {
                ((HmiObject)this.baseHmiObject).Name = value;
            }
        }

        /// <summary>
        /// No range or ordering check among the four scaling values; each double goes straight to
        /// the tag.
        /// </summary>
        [Category("Scaling")]
        [Description("ScalingHmiHigh")]
        public double ScalingHmiHigh
        {
            get
            {
                return this.baseHmiObject.ScalingHmiHigh;
            }

            set
            {
                this.baseHmiObject.ScalingHmiHigh = value;
            }
        }

        /// <summary>
        /// Forwarded unchecked, like ScalingHmiHigh.
        /// </summary>
        [Description("ScalingHmiLow")]
        [Category("Scaling")]
        public double ScalingHmiLow
        {
            get
            {
                return this.baseHmiObject.ScalingHmiLow;
            }

            set
            {
                this.baseHmiObject.ScalingHmiLow = value;
            }
        }

        /// <summary>
        /// Forwarded unchecked, like ScalingHmiHigh.
        /// </summary>
        [Description("ScalingPlcHigh")]
        [Category("Scaling")]
        public double ScalingPlcHigh
        {
            get
            {
                return this.baseHmiObject.ScalingPlcHigh;
            }

            set
            {
                this.baseHmiObject.ScalingPlcHigh = value;
            }
        }

        /// <summary>
        /// Forwarded unchecked, like ScalingHmiHigh.
        /// </summary>
        [Category("Scaling")]
        [Description("ScalingPlcLow")]
        public double ScalingPlcLow
        {
            get
            {
                return this.baseHmiObject.ScalingPlcLow;
            }

            set
            {
                this.baseHmiObject.ScalingPlcLow = value;
            }
        }

        /// <summary>
        /// Read-only and hidden; the tag supplies the value.
        /// </summary>
        [Browsable(false)]
        public int SortIndex
        {
            get
            {
                return this.baseHmiObject.SortIndex;
            }
        }

        /// <summary>
        /// Stored as a string and converted by ConstantValueTypeConverter for display and entry.
        /// </summary>
        [Category("BaseValues")]
        [CharacterRestrictionAttribute]
        [Editor("Siemens.Welrator.Hmi.Utah.Tag.UIConstValueEditor, Siemens.Welrator.Hmi.Tag.Snapin.Scan", typeof(UITypeEditor))]
        [TypeConverterAttribute(typeof(ConstantValueTypeConverter))]
        [Description("StartValue")]
        public string StartValue
        {
            get
            {
                return this.baseHmiObject.StartValue;
            }

            set
            {
                this.baseHmiObject.StartValue = value;
            }
        }

        /// <summary>
        /// Hidden but writable; set and read through the tag like the visible properties.
        /// </summary>
        [Browsable(false)]
        public HmiObjectHandle StructureTypeMember
        {
            get
            {
                return this.baseHmiObject.StructureTypeMember;
            }

            set
            {
                this.baseHmiObject.StructureTypeMember = value;
            }
        }

        /// <summary>
        /// RefreshProperties.All makes the grid reload every property after this flag changes.
        /// </summary>
        [RefreshPropertiesAttribute(System.ComponentModel.RefreshProperties.All)]
        [Category("IndirectAddressing")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIBooleanEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverterAttribute("Siemens.Welrator.Hmi.Utah.Common.Base.BooleanTypeConverter, Siemens.Welrator.Hmi.Common")]
        [Description("UseMultiplexing")]
        public bool UseMultiplexing
        {
            get
            {
                return this.baseHmiObject.UseMultiplexing;
            }

            set
            {
                this.baseHmiObject.UseMultiplexing = value;
            }
        }

        #endregion Machine generated properties

        #region Machine generated events
        /// <summary>
        /// Handlers are added to and removed from the wrapped tag's event, so they live on the tag,
        /// not on the proxy. Removing through another proxy over the same tag works. If
        /// BaseHmiObject is replaced later, handlers added before stay on the old tag.
        /// </summary>
        [ScriptEventAttribute(1)]
        public event EventHandler AboveUpperLimit
        {
            add
            {
                this.baseHmiObject.AboveUpperLimit += value;
            }

            remove
            {
                this.baseHmiObject.AboveUpperLimit -= value;
            }
        }

        /// <summary>
        /// Forwards subscriptions to the tag, as AboveUpperLimit does.
        /// </summary>
        [ScriptEventAttribute(2)]
        public event EventHandler BelowLowerLimit
        {
            add
            {
                this.baseHmiObject.BelowLowerLimit += value;
            }

            remove
            {
                this.baseHmiObject.BelowLowerLimit -= value;
            }
        }

        /// <summary>
        /// Forwards subscriptions to the tag, as AboveUpperLimit does.
        /// </summary>
        [ScriptEventAttribute(0)]
        public event EventHandler ChangeValue
        {
            add
            {
                this.baseHmiObject.ChangeValue += value;
            }

            remove
            {
                this.baseHmiObject.ChangeValue -= value;
            }
        }

        #endregion Machine generated events

        /// <summary>
        /// Shared by every instance because it is static; true until the first GetTargetType call
        /// registers the type.
        /// </summary>
        private static bool IsNotRegistered = true;
        /// <summary>
        /// Backing value returned by ES2RT_GeneratorAssembly; nothing in this class assigns it
        /// again.
        /// </summary>
        private static string s_ES2RT_GeneratorAssembly = "Smart1_3";
    }
}
