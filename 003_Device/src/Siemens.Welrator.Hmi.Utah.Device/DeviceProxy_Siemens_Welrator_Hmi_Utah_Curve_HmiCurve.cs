/*
 * Wraps one HmiCurve object behind the DeviceProxy base so that its Name and SortIndex can be read
 * and written through the proxy, and every accessor forwards straight to the wrapped object. The
 * base class and the typed field baseHmiObject hold the same object, and the constructor and the
 * BaseHmiObject setter keep them in step. CreateProxy builds a new proxy for another object, and
 * GetTargetType registers the wrapped type name on first use and then resolves it.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.Utah.Curve;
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
    [NoReplace()]
    public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiCurve : DeviceProxy
    {
        /// <summary>
        /// Typed copy of the base reference, so the accessors need no cast; it must point at the
        /// same object as base.BaseHmiObject.
        /// </summary>
        private Siemens.Welrator.Hmi.Utah.Curve.HmiCurve baseHmiObject;

        public DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiCurve(Siemens.Welrator.Hmi.Utah.Curve.HmiCurve BaseHmiObject)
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
                // The as cast leaves this field null when value is not an HmiCurve, so Name and
                // SortIndex would then throw NullReferenceException while the base still holds the
                // object.
                this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.Curve.HmiCurve;
            }
        }

        public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject)
        {
            // The direct cast throws InvalidCastException for any other object type instead of
            // building a proxy around a null field.
            return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Curve_HmiCurve((Siemens.Welrator.Hmi.Utah.Curve.HmiCurve)hmiObject);
        }

        public static System.Type GetTargetType()
        {
            // IsNotRegistered is static, so registration runs only on the first call for this
            // proxy class; later calls only resolve the name.
            if (IsNotRegistered)
            {
                TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Curve.HmiCurve", @"Siemens.Welrator.Hmi.Curve.CurveManagers.Scan");
                IsNotRegistered = false;
            }
            return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Curve.HmiCurve");
        }

        /// <summary>
        /// Declared with new, so it hides the base Name only when the proxy is used through this
        /// class type; a DeviceProxy reference still reaches the base member.
        /// </summary>
        [MergableProperty(false)]
        [Category("Misc")]
        [IncludeInPropertyList()]
        [Browsable(true)]
        public new string Name
        {
            get { return this.baseHmiObject.Name; }
            set { this.baseHmiObject.Name = value; }
        }

        /// <summary>
        /// Hidden from browsing, with 0 declared as its default value.
        /// </summary>
        [Browsable(false)]
        [DefaultValue(typeof(int), "0")]
        public int SortIndex
        {
            get { return this.baseHmiObject.SortIndex; }
            set { this.baseHmiObject.SortIndex = value; }
        }

        private static bool IsNotRegistered = true;
    }
}
