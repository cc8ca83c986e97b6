/*
 * Base proxy for screen items, which hands the object to DeviceProxyIPropertyTable as an
 * IPropertyTable and also keeps it typed as HmiScreenItem for direct member access. Most of its
 * properties are read-only pass-throughs that read the same-named member of the wrapped object,
 * and HmiSubType also writes back. GetTargetType registers and resolves the screen item type name
 * through TypeResolver once per class. The static ES2RT members return fixed values.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;


using Siemens.Welrator.Hmi.GraphX.GraphXManagers.Scan;
using Siemens.Welrator.Hmi.Utah.Alarm;


namespace Siemens.Welrator.Hmi.Utah.Device
{
	/// <summary>
	/// Object Proxy for - Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem
	/// </summary>
	[System.Reflection.DefaultMember("Item")]
	[Siemens.Welrator.Hmi.Utah.Common.Base.NoReplace()]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem : DeviceProxyIPropertyTable
	{		
		/// <summary>
		/// Typed reference to the wrapped object; the constructor and the BaseHmiObject setter keep
		/// it equal to the base class's reference.
		/// </summary>
		private  Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem baseHmiObject;

		// hierdurch werden multiple Registrierungen vermieden, d.h. 
		// das erste device wins
		//
		private static bool IsNotRegistered = true;

		/// <summary>
		/// The object is passed to the base as IPropertyTable, so it must implement that interface
		/// or the cast throws InvalidCastException.
		/// </summary>
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem (Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem BaseHmiObject) : base((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyTable)BaseHmiObject)
		{
			this.baseHmiObject = BaseHmiObject;
		}
	
	
		/// <summary>
		/// BaseHmiObject
		/// </summary>
		public override Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject BaseHmiObject
		{
			get 
			{ 
				return base.BaseHmiObject; 
			}
			set 
			{ 
				base.BaseHmiObject = value;
				// A value that is not an HmiScreenItem leaves this field null while the base keeps
				// the value, so the pass-through getters below would then throw
				// NullReferenceException.
				this.baseHmiObject = value as Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem; 
			}
		}

		/// <summary>
		/// object instatiation
		/// </summary>
		public override IHmiDeviceProxy CreateProxy(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject hmiObject) 
		{ 
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)hmiObject); 
		}



		// Hier haben wir eine Runtime-Typauflösung
		// hier mappen wir von einem Schnittstellen- auf einen Implementierungstyp
		public static System.Type GetTargetType()
		{
			// This flag belongs to this class only; the derived alarm indicator proxy keeps its
			// own, so each class registers its own type name once.
			if (IsNotRegistered)
			{
				Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem", "Siemens.Welrator.Hmi.GraphX.GraphXManagers.Scan");
				IsNotRegistered = false;
			}
			
			return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem");
		}


		// ES2RT-Stuff
		private static string s_ES2RT_GeneratorAssembly = "Smart1_3";
		/// <summary>
		/// Always returns null.
		/// </summary>
		public static System.Collections.Hashtable ES2RT_Event
		{
			get { return null; }
		}
		/// <summary>
		/// Returns the string held in s_ES2RT_GeneratorAssembly, which nothing in this class
		/// changes.
		/// </summary>
		public static string ES2RT_GeneratorAssembly
		{
			get 
			{ 
				return DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem.s_ES2RT_GeneratorAssembly; 
			}
		}
	

		[System.ComponentModel.Browsable(false)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned()]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ES2RTGetNextItem
		{
			get 
			{ 
				// Reads through the typed field; like the other ES2RT accessors here, it is marked
				// NotCloned and hidden from the grid.
				return ((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)this.baseHmiObject).ES2RTGetNextItem; 
			}
		}


		[System.ComponentModel.Browsable(false)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned()]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle ES2RTGetPreviousItem
		{
			get 
			{ 
				return ((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)this.baseHmiObject).ES2RTGetPreviousItem; 
			}
		}


		[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned()]
		[System.ComponentModel.Browsable(false)]
		public System.Collections.ArrayList ES2RTHmiScreenItems
		{
			get 
			{ 
				return ((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)this.baseHmiObject).ES2RTHmiScreenItems; 
			}
		}


		[System.ComponentModel.Browsable(false)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned()]
		public bool ES2RTIsDynamicDisabled
		{
			get 
			{ 
				return ((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)this.baseHmiObject).ES2RTIsDynamicDisabled; 
			}
		}

		public string HmiSubType
		{
			get 
			{ 
				return ((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)this.baseHmiObject).HmiSubType; 
			}
			// The only pass-through here with a setter; the value is written straight to the
			// wrapped object.
			set 
			{ 
				((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)this.baseHmiObject).HmiSubType = (string)value;
			}
		}	

		public System.Collections.ICollection Names
		{
			get 
			{ 
				return ((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)this.baseHmiObject).Names; 
			}
		}


		/// <summary>
		/// Returns the screen item itself, whereas ES2RTGetNextItem above returns an
		/// HmiObjectHandle.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		[Siemens.Welrator.Hmi.Utah.Common.Base.NotCloned()]
		public Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem NextValidHmiScreenItem
		{
			get 
			{ 
				return ((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)this.baseHmiObject).NextValidHmiScreenItem; 
			}
		}

		[System.ComponentModel.Browsable(false)]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle RDPContainer
		{
			get 
			{ 
				return ((Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem)this.baseHmiObject).RDPContainer; 
			}
		}
	}
}
