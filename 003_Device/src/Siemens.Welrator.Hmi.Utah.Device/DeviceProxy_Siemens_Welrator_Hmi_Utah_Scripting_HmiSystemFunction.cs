/*
 * Wraps a system function so the designer can read its identity, names, filters, parameter data
 * and script language through forwarding properties; FunctionId is the only one that can also be
 * set. It registers its target type name with TypeResolver on the first GetTargetType call and
 * resolves that name on every call.
 */
using System;
using System.Collections;
using System.ComponentModel;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Events;
using Siemens.Automation.ObjectFrame;

using Siemens.Welrator.Hmi.Utah.Common.Base;

using Siemens.Welrator.Hmi.Utah.Device;

using Siemens.Welrator.Hmi.Utah.Scripting;

namespace Siemens.Welrator.Hmi.Utah.Device
{
	[NoReplace]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiSystemFunction : DeviceProxy
	{
		/// <summary>
		/// Typed copy of the base BaseHmiObject; all forwarding properties read from it.
		/// </summary>
		private HmiSystemFunction baseHmiObject;


		public DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiSystemFunction(HmiSystemFunction BaseHmiObject) : base(BaseHmiObject)
		{
			this.baseHmiObject = BaseHmiObject;
		}

		public override IHmiObject BaseHmiObject
		{
			get
			{
				return base.BaseHmiObject;
			}
			set
			{
				base.BaseHmiObject = value;
				// An object that is not an HmiSystemFunction leaves this field null while the base
				// still holds it, so the forwarding properties then throw.
				this.baseHmiObject = value as HmiSystemFunction;
			}
		}

		public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
		{
			// The cast throws InvalidCastException for any other object type, so only system
			// functions get this proxy.
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiSystemFunction((HmiSystemFunction)hmiObject);
		}

		public static Type GetTargetType()
		{
			if (DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiSystemFunction.IsNotRegistered)
			{
				TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Scripting.HmiSystemFunction", "Siemens.Welrator.Hmi.Scripting.Managers.Scan");
				DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiSystemFunction.IsNotRegistered = false;
			}
			return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Scripting.HmiSystemFunction");
		}

		public static Hashtable ES2RT_Event
		{
			get
			{
				return null;
			}
		}

		public static string ES2RT_GeneratorAssembly
		{
			get
			{
				return DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiSystemFunction.s_ES2RT_GeneratorAssembly;
			}
		}

		public IHmiObject BaseObject
		{
			get
			{
				return this.baseHmiObject.BaseObject;
			}
		}

		public string DisplayName
		{
			get
			{
				return this.baseHmiObject.DisplayName;
			}
		}

		public FunctionFilter FunctionFilters
		{
			get
			{
				return this.baseHmiObject.FunctionFilters;
			}
		}

		/// <summary>
		/// The only settable member; the value is written straight into the wrapped function.
		/// </summary>
		public Guid FunctionId
		{
			get
			{
				return this.baseHmiObject.FunctionId;
			}
			set
			{
				this.baseHmiObject.FunctionId = value;
			}
		}

		public MultiLanguageString MultiLanguageDisplayName
		{
			get
			{
				return this.baseHmiObject.MultiLanguageDisplayName;
			}
		}

		public ParameterDependence ParameterDependencies
		{
			get
			{
				return this.baseHmiObject.ParameterDependencies;
			}
		}

		[NotCloned]
		public IList ParameterDirectionsForEs2Rt
		{
			get
			{
				return this.baseHmiObject.ParameterDirectionsForEs2Rt;
			}
		}

		public ScriptLanguages ScriptingLanguage
		{
			get
			{
				return this.baseHmiObject.ScriptingLanguage;
			}
		}

		public string ScriptName
		{
			get
			{
				return this.baseHmiObject.ScriptName;
			}
		}

		public TemplateInfo TemplateInfoFromSystemFunction
		{
			get
			{
				return this.baseHmiObject.TemplateInfoFromSystemFunction;
			}
		}

		/// <summary>
		/// Shared by all instances, so registration is done once per application domain.
		/// </summary>
		private static bool IsNotRegistered = true;

		private static string s_ES2RT_GeneratorAssembly = "Smart1_3";
	}
}
