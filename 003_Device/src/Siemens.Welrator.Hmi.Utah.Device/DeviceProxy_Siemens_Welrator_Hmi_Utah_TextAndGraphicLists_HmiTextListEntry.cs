/*
 * Wraps one HmiTextListEntry behind DeviceProxy so that its default flag, entry type, From and To
 * bounds, value text and text handle can be edited through the proxy. Each property forwards
 * straight to the wrapped entry without checking. EntryType_IsValid is a separate test that the
 * EntryType accessors never call. The constructor and the BaseHmiObject setter keep the typed
 * field and the base reference on the same object, CreateProxy wraps another entry, and
 * GetTargetType registers the entry type name on first use and then resolves it.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.Utah.TextAndGraphicLists;
using Siemens.Welrator.Hmi.Utah.Common.UI;
using Siemens.Welrator.Hmi.Utah.Common.Serialization;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Localize;
using Siemens.Welrator.Hmi.Utah.Common.Wokflow;
using Siemens.Welrator.Hmi.Utah.Common.Utils;
using Siemens.Welrator.Hmi.Utah.Tag;
using Siemens.Welrator.Hmi.Utah.Cycles;
using Siemens.Welrator.Hmi.Utah.Scheduler.JobManager;
using System.ComponentModel.Design.Serialization;


namespace Siemens.Welrator.Hmi.Utah.Device
{
    [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Localize.LocalizableTypeConverter))]
    [NoReplace()]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_TextAndGraphicLists_HmiTextListEntry : DeviceProxy
    {
        /// <summary>
        /// Typed copy of the base reference that every accessor reads; it must stay on the same
        /// object as base.BaseHmiObject.
        /// </summary>
        private Siemens.Welrator.Hmi.Utah.TextAndGraphicLists.HmiTextListEntry baseHmiObject;

        public DeviceProxy_Siemens_Welrator_Hmi_Utah_TextAndGraphicLists_HmiTextListEntry(Siemens.Welrator.Hmi.Utah.TextAndGraphicLists.HmiTextListEntry BaseHmiObject)
        : base((Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject)BaseHmiObject)
        {
            this.baseHmiObject = BaseHmiObject;
        }

        public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
        {
            get
            {
                return base.BaseHmiObject;
            }
            set
            {
                base.BaseHmiObject = value;
                // The as cast gives null for an object that is not an HmiTextListEntry, and each
                // typed property would then throw NullReferenceException.
                this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.TextAndGraphicLists.HmiTextListEntry;
            }
        }

        public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
        {
            // The direct cast throws InvalidCastException when hmiObject is of another type.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_TextAndGraphicLists_HmiTextListEntry((Siemens.Welrator.Hmi.Utah.TextAndGraphicLists.HmiTextListEntry)hmiObject);
        }

        public static System.Type GetTargetType()
        {
            // The flag is static, so registration happens once per proxy class and later calls
            // only resolve the name.
            if (IsNotRegistered)
            {
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.TextAndGraphicLists.HmiTextListEntry", @"Siemens.Welrator.Hmi.TextGraphicLists.Managers.Scan");
                IsNotRegistered = false;
            }
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.TextAndGraphicLists.HmiTextListEntry");
        }

        /// <summary>
        /// False is declared as the default value for component-model tools.
        /// </summary>
        [DefaultValue(typeof(bool), "False")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIBooleanEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [Category("General")]
        public bool DefaultEntry
        {
            get { return this.baseHmiObject.DefaultEntry; }
            set { this.baseHmiObject.DefaultEntry = value; }
        }

        /// <summary>
        /// The Range attribute names the two bounds in its comment, but the getter and setter store
        /// and return any value.
        /// </summary>
        [Category("General")]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [Range(ListEntryType.Range, ListEntryType.Value)] // min value, max value
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public Siemens.Welrator.Hmi.Utah.TextAndGraphicLists.ListEntryType EntryType
        {
            get { return this.baseHmiObject.EntryType; }
            set { this.baseHmiObject.EntryType = value; }
        }
        /// <summary>
        /// Accepts exactly Range and Value; every other member and any undefined numeric value cast
        /// to the enum returns false.
        /// </summary>
        public bool EntryType_IsValid(Siemens.Welrator.Hmi.Utah.TextAndGraphicLists.ListEntryType currentValue)
        {
            if (currentValue != ListEntryType.Range && currentValue != ListEntryType.Value)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// From and To are separate stored integers, and this proxy keeps no ordering between them.
        /// </summary>
        [Category("General")]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.IntegerTypeConverter))]
        [Description("From value")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public int From
        {
            get { return this.baseHmiObject.From; }
            set { this.baseHmiObject.From = value; }
        }

        /// <summary>
        /// Holds a handle to a text object rather than the text itself; PropertyAdapter names an
        /// adapter class, ApplicableTypes names the text type with its editor and converter, and
        /// TextCategory supplies a category name.
        /// </summary>
        [Category("General")]
        [PropertyAdapter(@"Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
        [Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(@".Globalization.HmiText", @"Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", @"Siemens.Welrator.Hmi.Utah.Globalization.CoreTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan", @"", true)]
        [Siemens.Welrator.Hmi.Utah.Common.Base.TextCategory(CategoryName = "OtherTC_TextList")]
        public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle Text
        {
            get { return this.baseHmiObject.Text; }
            set { this.baseHmiObject.Text = value; }
        }

        /// <summary>
        /// Uses the same converter and spin editor as From, with no check against it.
        /// </summary>
        [Category("General")]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.IntegerTypeConverter))]
        [Description("To value")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public int To
        {
            get { return this.baseHmiObject.To; }
            set { this.baseHmiObject.To = value; }
        }

        /// <summary>
        /// A string edited through RangeTypeConverter and UIRangeEditor and stored apart from From
        /// and To; nothing here derives one from the other.
        /// </summary>
        [Category("General")]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.TextAndGraphicLists.RangeTypeConverter))]
        [Description("Value")]
        [Editor("Siemens.Welrator.Hmi.Utah.TextAndGraphicLists.UIRangeEditor, Siemens.Welrator.Hmi.TextGraphicLists.Snapins.Scan", typeof(UITypeEditor))]
        public string Value
        {
            get { return this.baseHmiObject.Value; }
            set { this.baseHmiObject.Value = value; }
        }

        /// <summary>
        /// Static, so one flag serves all instances of this proxy class.
        /// </summary>
        private static bool IsNotRegistered = true;
    }
}
