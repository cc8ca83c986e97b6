/*
 * Wraps one HmiGraphicList behind DeviceProxy and exposes its entries collection, list range and
 * mode through accessors that forward to the wrapped list. Mode is the one property that checks
 * its value: the getter tests the stored mode with Mode_IsValid and, when the test fails,
 * substitutes the default that the base class reports. The constructor and the BaseHmiObject
 * setter keep the typed field and the base reference on the same object. GetTargetType registers
 * the target type name once and then resolves it.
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
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_TextAndGraphicLists_HmiGraphicList : DeviceProxy
    {
        /// <summary>
        /// Typed copy of the base reference; the constructor and the BaseHmiObject setter keep both
        /// pointing at the same list.
        /// </summary>
        private Siemens.Welrator.Hmi.Utah.TextAndGraphicLists.HmiGraphicList baseHmiObject;

        public DeviceProxy_Siemens_Welrator_Hmi_Utah_TextAndGraphicLists_HmiGraphicList(Siemens.Welrator.Hmi.Utah.TextAndGraphicLists.HmiGraphicList BaseHmiObject)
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
                // A value that is not an HmiGraphicList leaves this field null, and every typed
                // accessor below would then throw.
                this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.TextAndGraphicLists.HmiGraphicList;
            }
        }

        public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
        {
            // The cast throws InvalidCastException when hmiObject is of another type.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_TextAndGraphicLists_HmiGraphicList((Siemens.Welrator.Hmi.Utah.TextAndGraphicLists.HmiGraphicList)hmiObject);
        }

        public static System.Type GetTargetType()
        {
            // The flag is static per proxy class, so RegisterType runs once and each later call
            // only resolves.
            if (IsNotRegistered)
            {
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.TextAndGraphicLists.HmiGraphicList", @"Siemens.Welrator.Hmi.TextGraphicLists.Managers.Scan");
                IsNotRegistered = false;
            }
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.TextAndGraphicLists.HmiGraphicList");
        }
        /// <summary>
        /// Fixed constant read through the type, so it does not depend on any wrapped list.
        /// </summary>
        public static int MaxNrOfInstances { get { return 3500; } }

        /// <summary>
        /// Read-only, so the collection reference can't be replaced through the proxy; it returns
        /// whatever the wrapped list returns.
        /// </summary>
        public Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObjectCollection Entries
        {
            get { return this.baseHmiObject.Entries; }
        }

        /// <summary>
        /// The attribute converts the string Decimal to ListRangeType to give the declared default.
        /// </summary>
        [DefaultValue(typeof(ListRangeType), "Decimal")]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [Category("General")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        public Siemens.Welrator.Hmi.Utah.TextAndGraphicLists.ListRangeType ListRange
        {
            get { return this.baseHmiObject.ListRange; }
            set { this.baseHmiObject.ListRange = value; }
        }

        /// <summary>
        /// The Range attribute names Simple as the only allowed mode, which is the same rule
        /// Mode_IsValid checks.
        /// </summary>
        [DefaultValue(typeof(GraphicListMode), "Simple")]
        [Category("General")]
        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter))]
        [Range(GraphicListMode.Simple)]
        public Siemens.Welrator.Hmi.Utah.TextAndGraphicLists.GraphicListMode Mode
        {
            get
            {
                Siemens.Welrator.Hmi.Utah.TextAndGraphicLists.GraphicListMode mode = this.baseHmiObject.Mode;
                PropertyResults result;
                // Example: if the stored mode is anything other than Simple,
                // GetDefaultValue("Mode") is asked for a replacement; a RuntimeObject result keeps
                // the stored value, and any other result casts the default to GraphicListMode.
                if (!this.Mode_IsValid(mode))
                {
                    object obj = base.GetDefaultValue("Mode", out result);
                    if (result != PropertyResults.RuntimeObject)
                    {
                        // The cast assumes the default object is a GraphicListMode; an object of
                        // another type would throw InvalidCastException.
                        mode = (Siemens.Welrator.Hmi.Utah.TextAndGraphicLists.GraphicListMode)obj;
                    }
                }
                return mode;
            }
            // The setter stores any value unchecked, so the wrapped list keeps an unsupported mode
            // and only reads through this getter replace it.
            set { this.baseHmiObject.Mode = value; }
        }
        /// <summary>
        /// Accepts Simple alone; every other member and any undefined numeric value cast to the
        /// enum returns false.
        /// </summary>
        public bool Mode_IsValid(Siemens.Welrator.Hmi.Utah.TextAndGraphicLists.GraphicListMode currentValue)
        {
            if (currentValue != GraphicListMode.Simple)
            {
                return false;
            }
            return true;
        }

        /// <summary>
        /// Static, so each proxy class has its own flag, shared by all of its instances.
        /// </summary>
        private static bool IsNotRegistered = true;
    }
}
