/*
 * Wraps a script function list so the designer sees its properties and events: instance members
 * forward to a typed HmiFunctionList field, and two delayed events attach handlers directly to the
 * wrapped object. Static members register the target type name with TypeResolver once and report
 * fixed facts such as the instance limit. AllowedSystemFunctions builds the set of permitted
 * system function IDs by joining a built-in list with IDs gathered from add-in types and XML
 * files. It then caches the array behind a WeakReference, so the array is rebuilt only after the
 * garbage collector has reclaimed it.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Events;
using Siemens.Automation.ObjectFrame;

using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Base.Localization;

using Siemens.Welrator.Hmi.Utah.Device;

using Siemens.Welrator.Hmi.Utah.Scripting;
using Siemens.Welrator.Hmi.Utah.Scripting.Properties;

namespace Siemens.Welrator.Hmi.Utah.Device
{
	[NonReusable]
	[ComparisonStyle(ComparisonStyles.Undefined, "")]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList : DeviceProxy
	{
		/// <summary>
		/// Holds the last built ID array weakly, so the garbage collector can reclaim it; the
		/// getter rebuilds whenever Target comes back null.
		/// </summary>
		private static WeakReference cacheAllowedSystemFunctions;

		/// <summary>
		/// Same object as the base BaseHmiObject, typed so the forwarding members can reach
		/// HmiFunctionList members directly.
		/// </summary>
		private HmiFunctionList baseHmiObject;


		public DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList(HmiFunctionList BaseHmiObject) : base(BaseHmiObject)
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
				// A value that is not an HmiFunctionList leaves this field null while the base
				// keeps the object, and the forwarding members then throw NullReferenceException.
				this.baseHmiObject = value as HmiFunctionList;
			}
		}

		public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
		{
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList((HmiFunctionList)hmiObject);
		}

		public static Type GetTargetType()
		{
			if (DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList.IsNotRegistered)
			{
				TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Scripting.HmiFunctionList", "Siemens.Welrator.Hmi.Scripting.Managers.Scan");
				DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList.IsNotRegistered = false;
			}
			return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Scripting.HmiFunctionList");
		}

		public static Guid[] AllowedSystemFunctions
		{
			get
			{
				// On the first call no WeakReference exists, so the array is built and a
				// WeakReference is created for it. Later calls return that same array while it is
				// alive; once it is collected, Target reads null, and the array is rebuilt and
				// stored into the existing WeakReference. Callers share the cached array, so
				// writing into its elements changes what other callers see until it is collected.
				Guid[] guidArr = null;
				if (DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList.cacheAllowedSystemFunctions != null)
				{
					guidArr = (Guid[])DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList.cacheAllowedSystemFunctions.Target;
				}
				if (guidArr == null)
				{
					guidArr = DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList.GetAllowedSystemFunctionsRaw();
					if (DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList.cacheAllowedSystemFunctions == null)
					{
						DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList.cacheAllowedSystemFunctions = new WeakReference(guidArr);
					}
					else
					{
						DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList.cacheAllowedSystemFunctions.Target = guidArr;
					}
				}
				return guidArr;
			}
		}

		/// <summary>
		/// Joins the built-in IDs and the add-in IDs in that order; duplicates are kept, so the
		/// result may list an ID more than once.
		/// </summary>
		private static Guid[] GetAllowedSystemFunctionsRaw()
		{
			Guid[] deviceFunctions = new Guid[] {
				new Guid("{BE740847-CF31-4C82-9238-9F0D1B68E626}"),
				new Guid("{EFD93A16-2665-4B85-BCB9-25EDDCB7B6F3}"),
				new Guid("{BEC8F1E5-2AB1-45F6-AD91-1D37C469EB91}"),
				new Guid("{ACD163FA-EE86-4170-88DA-C8D9EC58660C}"),
				new Guid("{CC93CBD2-8DC0-4382-A480-D643931612DB}"),
				new Guid("{D9204949-984C-48D2-91CB-B7459C6627E2}"),
				new Guid("{DF3472B5-71BB-475A-98E4-7C3A3DE7F87F}"),
				new Guid("{D651F514-D321-4048-92A3-386FFEA466AB}"),
				new Guid("{EE5B8808-8ED1-4E16-885B-61BD1A07F157}"),
				new Guid("{F101FD67-A5C7-4288-94FD-D77A9C4C8ED1}"),
				new Guid("{BC3E350C-339B-4596-B568-9ECC0D9F715C}"),
				new Guid("{A0EC91C2-A4F4-435A-A7F3-770AB6ED260C}"),
				new Guid("{E14CD482-9204-4000-9343-32C37C49FB2B}"),
				new Guid("{DCC94856-2D3D-4B64-87BB-A8A9EB0EB88E}"),
				new Guid("{B9B71300-3D7C-4EA7-A8DA-A34453F93D40}"),
				new Guid("{E1AB61DE-E5A2-437B-97C4-ABDA991A3A2E}"),
				new Guid("{E0FB1B3A-BE37-4C95-A4BE-D179819EE462}"),
				new Guid("{F41C6F6C-971D-4734-9362-16D81AC70597}"),
				new Guid("{DD21B452-1F19-4D0E-A51A-DE6B38EE1367}"),
				new Guid("{A01E434C-FD94-421D-884B-28B79908BA72}"),
				new Guid("{CD43EF6D-4AF9-40C6-AA76-7BAAF5848E36}"),
				new Guid("{DBE01993-061A-4AB6-8649-507B0FB29A42}"),
				new Guid("{F23EF4C9-C646-4629-BC3A-B05A43100A43}"),
				new Guid("{A9B89908-C625-4370-AD53-4EBFB8D097D7}"),
				new Guid("{E70C17C5-71C6-4CC0-B2AC-80948CAC1AB4}"),
				new Guid("{BE763222-7655-4BFD-B47C-404C20E3FADA}"),
				new Guid("{B9843780-1346-4E68-B811-7EBC9A83D4BF}"),
				new Guid("{A042F326-4E20-49B2-B9F9-B94D7C930F34}"),
				new Guid("{E44ADF99-1073-4D67-96D8-BC62E9C2B574}"),
				new Guid("{C44EBD25-724E-4BA9-8CA1-D1BFC94BF621}"),
				new Guid("{D30D1640-315E-4FC9-BFF8-1C538D37E2B2}"),
				new Guid("{F5CDEC3F-FC55-46BF-83F3-1B88191A2BBD}"),
				new Guid("{DFD4DB11-21DF-46CE-9EB1-39D943637244}"),
				new Guid("{AC24277F-C04C-42F0-AD33-378773A052CE}"),
				new Guid("{D55D51D1-9C93-469F-973E-78AE207AD85D}"),
				new Guid("{F753A70D-C0E0-4B7F-AD41-06626B1F67A1}"),
				new Guid("{A6665627-4200-498A-B001-EC4161BE01BA}"),
				new Guid("{F26567F4-9C92-4E0E-A154-F97BBAB3B53B}"),
				new Guid("{B8B2EBE3-0D59-448D-8DBD-60E20EBBD487}"),
				new Guid("{B22ACB07-2295-4E6D-8011-9975C249A1B7}"),
				new Guid("{DB265680-6104-4A2A-BB94-41FFDC16BE82}"),
				new Guid("{B14E0DD5-D5AC-4851-B162-F881B0D95344}"),
				new Guid("{FA7AA378-4A35-4E14-9F78-ABAB793E6FF7}"),
				new Guid("{BB44B551-0C52-43AC-8962-769397EE9E2F}"),
				new Guid("{FB9197E8-A610-468B-B8CE-8B860FB05564}"),
				new Guid("{B21D3EAF-4E31-425C-AD1A-BA4E4002CACC}"),
				new Guid("{F039C483-432F-4B7B-9D14-BB78CA56E7E4}"),
				new Guid("{EF3F5D25-2B76-4CDA-87A8-ABD73C366D16}"),
				new Guid("{A2A04561-0BA7-4F96-B746-01A85C22997C}"),
				new Guid("{F66BB5B7-377F-43CA-BDD7-EA9FB8A8AC90}"),
				new Guid("{F9C01323-3804-4392-ADF9-C9B93FDAE677}"),
				new Guid("{EA2E0C7C-99DB-47D0-86FA-57D3F372998D}"),
				new Guid("{DE9337DA-6D66-4F05-8045-A054064F8E7C}"),
				new Guid("{B4E726F8-18C1-4BCF-B377-DA99C5B05BD6}"),
				new Guid("{B22ECFCD-F982-4A7B-8DB0-02265CA493DC}"),
				new Guid("{F48C2799-3DA5-49A0-81BA-88317CDABAEB}"),
				new Guid("{A16A7CB4-0D51-4128-84AD-11AC6027E01D}"),
				new Guid("{C7513061-714E-4036-BDAC-9F3A0BFCBC09}"),
				new Guid("{C2CE674D-5FCB-438D-B6F9-DDFF147C47BD}"),
				new Guid("{F26FF0EC-6B6C-4F2D-B973-BE44B4499EBC}"),
				new Guid("{A3FBDC78-5E74-4413-8590-36271F57FC9C}"),
				new Guid("{E0F5D53A-3877-4A89-84BF-795A9CC02EE1}"),
				new Guid("{F5E3716B-6466-4F38-9179-607727CBD1BB}")
			};
			// The class name, property name and device name select which loaded add-in types and
			// XML entries contribute IDs.
			Guid[] addInFunctions = AddIn_AllowedSystemFunctions("", "DeviceProxy_Siemens_Welrator_Hmi_Utah_AllowedSystemFunctions", "AllowedSystemFunctions", "Lean15pnColor_PE0604");
			if (addInFunctions != null)
			{
				// With no add-ins the helper returns an empty array, and appending it still yields
				// a fresh copy of the built-in list.
				return appendGuidListArray(deviceFunctions, addInFunctions);
			}
			return deviceFunctions;
		}

		/// <summary>
		/// Collects IDs in two passes, loaded types first and then XML files, appending each
		/// source's IDs to the growing result in the order the sources are returned.
		/// </summary>
		private static Guid[] AddIn_AllowedSystemFunctions(string assemblyName, string className, string propertyName, string deviceName)
		{
			string scriptSubDir = "Script";
			Guid[] arrayValueFromAssembly = new Guid[0];
			Guid[] addInValue = new Guid[0];
			// A null list skips this pass. For each type, the public property named by
			// propertyName is read by reflection; the type itself is passed as the target, which
			// is ignored for a static property. A type lacking that property makes GetProperty
			// return null, and the call then throws.
			List<Type> loadedTypeList = ProxyManager.GetLoadedTypeList(deviceName, className, propertyName);
			if (loadedTypeList != null) {
				foreach (Type type in loadedTypeList) {
					// The as cast skips a value that is null or not a Guid array instead of
					// throwing.
					addInValue = (type.GetProperty(propertyName).GetValue(type, null) as Guid[]);
					if (addInValue != null) {
						arrayValueFromAssembly = appendGuidListArray(arrayValueFromAssembly, addInValue);
					}
				}
			}
			// XML add-in files are looked up under the Script subdirectory by property name.
			List<String> addInFileNames = ProxyManager.GetAddInXmlFiles(scriptSubDir, propertyName);
			if (addInFileNames != null) {
				foreach (String fileName in addInFileNames) {
					List<String> xmlValue = ProxyManager.GetAddInDevValuesFromXmlFlat(fileName, deviceName, propertyName);
					if (xmlValue != null) {
						// Each string is parsed by the Guid constructor, so one malformed entry
						// throws FormatException and aborts the whole build. For example, a file
						// yielding three strings adds three IDs after any IDs from earlier files.
						int tmpIndex = 0;
						Guid[] xmlValueArray = new Guid[xmlValue.Count];
						foreach (String s in xmlValue) {
							xmlValueArray[tmpIndex++] = new Guid(s.ToString());
						}
						arrayValueFromAssembly = appendGuidListArray(arrayValueFromAssembly, xmlValueArray);
					}
				}
			}
			return arrayValueFromAssembly;
		}

		/// <summary>
		/// Returns a new array with initArray first and appendArray after it: lengths 3 and 2 give
		/// length 5, with the appended IDs at indices 3 and 4. Neither input is modified, and a
		/// null input throws.
		/// </summary>
		private static Guid[] appendGuidListArray(Guid[] initArray, Guid[] appendArray)
		{
			Guid[] returnTmp = new Guid[0];
			returnTmp = new Guid[initArray.Length + appendArray.Length];
			initArray.CopyTo(returnTmp, 0);
			appendArray.CopyTo(returnTmp, initArray.Length);
			return returnTmp;
		}

		public static Hashtable ES2RT_Event
		{
			get
			{
				// No event table is supplied for this type.
				return null;
			}
		}

		public static string ES2RT_GeneratorAssembly
		{
			get
			{
				return DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList.s_ES2RT_GeneratorAssembly;
			}
		}

		public static bool IsConvertableToScript
		{
			get
			{
				return false;
			}
		}

		/// <summary>
		/// A fixed cap of 16, reported statically rather than read from the wrapped object.
		/// </summary>
		public static int MaxNrOfInstances
		{
			get
			{
				return 16;
			}
		}

		[NotCloned]
		public FunctionListConvertedTypes ConvertedTypeForRdp
		{
			get
			{
				return this.baseHmiObject.ConvertedTypeForRdp;
			}
		}

		public bool DisableChanges
		{
			get
			{
				return this.baseHmiObject.DisableChanges;
			}
		}

		public string EventName
		{
			get
			{
				return this.baseHmiObject.EventName;
			}
			set
			{
				this.baseHmiObject.EventName = value;
			}
		}

		public string EventTrigger
		{
			get
			{
				return this.baseHmiObject.EventTrigger;
			}
		}

		public IFunctionBrowserRestriction FunctionBrowserRestriction
		{
			get
			{
				return this.baseHmiObject.FunctionBrowserRestriction;
			}
			set
			{
				this.baseHmiObject.FunctionBrowserRestriction = value;
			}
		}

		public IFunctionListRestriction FunctionListRestriction
		{
			get
			{
				return this.baseHmiObject.FunctionListRestriction;
			}
			set
			{
				this.baseHmiObject.FunctionListRestriction = value;
			}
		}

		public string FunctionListString
		{
			get
			{
				return this.baseHmiObject.FunctionListString;
			}
			set
			{
				this.baseHmiObject.FunctionListString = value;
			}
		}

		public bool IsConvertableToC
		{
			get
			{
				return this.baseHmiObject.IsConvertableToC;
			}
		}

		public bool IsConvertableToVB
		{
			get
			{
				return this.baseHmiObject.IsConvertableToVB;
			}
		}

		public bool IsDirectConnection
		{
			get
			{
				return this.baseHmiObject.IsDirectConnection;
			}
		}

		public IList LinkedObjects
		{
			get
			{
				return this.baseHmiObject.LinkedObjects;
			}
		}

		[NotCloned]
		[NoCompare]
		public int NumberOfFunctionListEntries
		{
			get
			{
				return this.baseHmiObject.NumberOfFunctionListEntries;
			}
		}

		[NotCloned]
		public byte[] PCodeForRdp
		{
			get
			{
				return this.baseHmiObject.PCodeForRdp;
			}
		}

		public string PropertyName
		{
			get
			{
				return this.baseHmiObject.PropertyName;
			}
			set
			{
				this.baseHmiObject.PropertyName = value;
			}
		}

		public LinkedHmiObjects ReferencedObjects
		{
			get
			{
				return this.baseHmiObject.ReferencedObjects;
			}
		}

		public string Signatures
		{
			get
			{
				return this.baseHmiObject.Signatures;
			}
			set
			{
				this.baseHmiObject.Signatures = value;
			}
		}

		[NotCloned]
		public string SourceCodeForRdp
		{
			get
			{
				return this.baseHmiObject.SourceCodeForRdp;
			}
		}

		/// <summary>
		/// Subscriptions go straight onto the wrapped object's event. Handlers added before the
		/// BaseHmiObject setter swaps objects therefore stay on the old object, while a later
		/// removal targets the new one.
		/// </summary>
		public event RecordDelayEventHandler DelayedRebuildEvent
		{
			add
			{
				this.baseHmiObject.DelayedRebuildEvent += value;
			}
			remove
			{
				this.baseHmiObject.DelayedRebuildEvent -= value;
			}
		}

		public event RecordDelayEventHandler DelayedRedrawEvent
		{
			add
			{
				this.baseHmiObject.DelayedRedrawEvent += value;
			}
			remove
			{
				this.baseHmiObject.DelayedRedrawEvent -= value;
			}
		}

		/// <summary>
		/// Static, so type registration happens once per application domain for every instance.
		/// </summary>
		private static bool IsNotRegistered = true;

		private static string s_ES2RT_GeneratorAssembly = "Smart1_3";
	}
}
