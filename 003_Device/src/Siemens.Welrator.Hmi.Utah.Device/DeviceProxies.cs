/*
 * Wraps three model types (the runtime security settings, a runtime user and a scheduler job) in
 * proxy classes derived from DeviceProxy, so that each instance property read or write is
 * forwarded to the wrapped object while the attributes on each property give the property grid its
 * category, default, editor, converter and range. Each proxy holds the wrapped object twice: once
 * in the base class and once in a typed private field. The constructor and the BaseHmiObject
 * setter assign both together. A static GetTargetType on each class registers the target type name
 * with TypeResolver on its first call and then resolves it by name, and each numeric
 * RangeAttribute is repeated in a matching _IsValid method.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Reflection;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;
using Siemens.Welrator.Hmi.Utah.Common.Localize;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.RTSecurity;
using Siemens.Welrator.Hmi.Utah.Scheduler;
namespace Siemens.Welrator.Hmi.Utah.Device
{
	/// <summary>
	/// Proxy for HmiRTSecuritySettings that keeps no values of its own, so a change made through
	/// any forwarding property is visible on the wrapped settings object at once.
	/// </summary>
	[TypeConverter(typeof(LocalizableTypeConverter)), DefaultMember("Item")]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTSecuritySettings : DeviceProxy
	{
		/// <summary>
		/// Typed copy of the object held by the base class, which lets the forwarding properties
		/// reach settings members without a cast on each access; it must refer to the same object
		/// as base.BaseHmiObject.
		/// </summary>
		private HmiRTSecuritySettings baseHmiObject;

		/// <summary>
		/// Hands the object to the base constructor first, then caches the same reference in the
		/// typed field; a null argument ends up in both places, leaving the forwarding properties
		/// nothing to read.
		/// </summary>
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTSecuritySettings(HmiRTSecuritySettings BaseHmiObject) : base(BaseHmiObject)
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
				// Because this uses as, a value of another type is still stored in the base while
				// the typed field becomes null, and the forwarding properties below then
				// dereference null and throw NullReferenceException.
				this.baseHmiObject = (value as HmiRTSecuritySettings);
			}
		}

		/// <summary>
		/// The direct cast throws InvalidCastException when hmiObject is not an
		/// HmiRTSecuritySettings, unlike the as in the setter; a null argument passes the cast and
		/// reaches the constructor.
		/// </summary>
		public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
		{
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTSecuritySettings((HmiRTSecuritySettings)hmiObject);
		}

		public static System.Type GetTargetType()
		{
			// IsNotRegistered starts true, so only the first call registers the type name with its
			// assembly name and later calls go straight to Resolve; the flag is a plain static
			// field with no lock.
			if (DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTSecuritySettings.IsNotRegistered)
			{
				Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.RTSecurity.HmiRTSecuritySettings", "Siemens.Welrator.Hmi.RTSecurity.Managers.Scan");
				DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTSecuritySettings.IsNotRegistered = false;
			}
			// Resolution is by the full type name string, so this literal and the one passed to
			// RegisterType must stay identical.
			return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.RTSecurity.HmiRTSecuritySettings");
		}

		/// <summary>
		/// Returns null rather than an empty table, as ES2RT_NoEvent does, so callers of either
		/// must handle null.
		/// </summary>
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
				return DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTSecuritySettings.s_ES2RT_GeneratorAssembly;
			}
		}

		public static Hashtable ES2RT_NoEvent
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Returns the stored string exactly as written, backslash sequences included; it is fixed
		/// when the type is initialized.
		/// </summary>
		public static string SpecialPwdChars
		{
			get
			{
				return DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTSecuritySettings.s_SpecialPwdChars;
			}
		}

		/// <summary>
		/// The setter does no range check and passes any int through; the 1 to 5 limit is enforced
		/// only by the attribute and by Generations_IsValid.
		/// </summary>
		[RangeAttribute(MaxValue = 5, MinValue = 1), TypeConverter(typeof(IntegerTypeConverter)), DefaultValue(3), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), Category("Password")]
		public int Generations
		{
			get
			{
				return this.baseHmiObject.Generations;
			}
			set
			{
				this.baseHmiObject.Generations = value;
			}
		}

		/// <summary>
		/// Inclusive check that repeats the RangeAttribute bounds, so 1 and 5 give true while 0 and
		/// 6 give false; if a bound changes, the attribute and this method must change together.
		/// </summary>
		public bool Generations_IsValid(int currentValue)
		{
			return currentValue >= 1 && currentValue <= 5;
		}

		[DefaultValue(3), RangeAttribute(MaxValue = 9, MinValue = 1), TypeConverter(typeof(IntegerTypeConverter)), Category("RuntimeServices"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
		public int InvalidAttempts
		{
			get
			{
				return this.baseHmiObject.InvalidAttempts;
			}
			set
			{
				this.baseHmiObject.InvalidAttempts = value;
			}
		}

		/// <summary>
		/// Same inclusive pattern for the 1 to 9 range declared on InvalidAttempts: 9 passes and 10
		/// fails.
		/// </summary>
		public bool InvalidAttempts_IsValid(int currentValue)
		{
			return currentValue >= 1 && currentValue <= 9;
		}

		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), Category("HierarchyLevel"), TypeConverter(typeof(BooleanTypeConverter)), DefaultValue(false)]
		public bool IsHierarchyLevel
		{
			get
			{
				return this.baseHmiObject.IsHierarchyLevel;
			}
			set
			{
				this.baseHmiObject.IsHierarchyLevel = value;
			}
		}

		[DefaultValue(false), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), Category("PasswordComplexity"), TypeConverter(typeof(BooleanTypeConverter))]
		public bool IsMinNumericChar
		{
			get
			{
				return this.baseHmiObject.IsMinNumericChar;
			}
			set
			{
				this.baseHmiObject.IsMinNumericChar = value;
			}
		}

		[Category("PasswordComplexity"), TypeConverter(typeof(BooleanTypeConverter)), DefaultValue(false), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
		public bool IsMinSpecialChar
		{
			get
			{
				return this.baseHmiObject.IsMinSpecialChar;
			}
			set
			{
				this.baseHmiObject.IsMinSpecialChar = value;
			}
		}

		/// <summary>
		/// RefreshProperties.Repaint makes the property grid redraw after this value changes, so
		/// displayed properties that depend on it are refreshed.
		/// </summary>
		[RefreshProperties(RefreshProperties.Repaint), TypeConverter(typeof(BooleanTypeConverter)), Category("RuntimeServices"), DefaultValue(false), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,  Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
		public bool IsPasswordLogin
		{
			get
			{
				return this.baseHmiObject.IsPasswordLogin;
			}
			set
			{
				this.baseHmiObject.IsPasswordLogin = value;
			}
		}

		[TypeConverter(typeof(IntegerTypeConverter)), RangeAttribute(MaxValue = 24, MinValue = 3), Category("PasswordComplexity"), DefaultValue(3), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
		public int MinNumPsswd
		{
			get
			{
				return this.baseHmiObject.MinNumPsswd;
			}
			set
			{
				this.baseHmiObject.MinNumPsswd = value;
			}
		}

		/// <summary>
		/// The bounds 3 and 24 match the RangeAttribute on MinNumPsswd and also appear as
		/// MinTextLength and MaxTextLength on the runtime user's Password, so changing one pair
		/// without the other lets the two limits disagree.
		/// </summary>
		public bool MinNumPsswd_IsValid(int currentValue)
		{
			return currentValue >= 3 && currentValue <= 24;
		}

		[RefreshProperties(RefreshProperties.Repaint), DefaultValue(true), Category("RuntimeServices"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(BooleanTypeConverter))]
		public bool ModifyInvalidAttempts
		{
			get
			{
				return this.baseHmiObject.ModifyInvalidAttempts;
			}
			set
			{
				this.baseHmiObject.ModifyInvalidAttempts = value;
			}
		}

		[RefreshProperties(RefreshProperties.Repaint), DefaultValue(false), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), Category("Password"), TypeConverter(typeof(BooleanTypeConverter))]
		public bool PasswordAging
		{
			get
			{
				return this.baseHmiObject.PasswordAging;
			}
			set
			{
				this.baseHmiObject.PasswordAging = value;
			}
		}

		/// <summary>
		/// Range 1 to 365 with default 90; Repaint redraws the grid after a change.
		/// </summary>
		[RangeAttribute(MaxValue = 365, MinValue = 1), RefreshProperties(RefreshProperties.Repaint), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), DefaultValue(90), Category("Password"), TypeConverter(typeof(IntegerTypeConverter))]
		public int ValidDays
		{
			get
			{
				return this.baseHmiObject.ValidDays;
			}
			set
			{
				this.baseHmiObject.ValidDays = value;
			}
		}

		/// <summary>
		/// Inclusive at both ends: 1 and 365 are accepted, 0 and 366 rejected.
		/// </summary>
		public bool ValidDays_IsValid(int currentValue)
		{
			return currentValue >= 1 && currentValue <= 365;
		}

		/// <summary>
		/// Unlike the other numeric settings, this carries no RangeAttribute and has no _IsValid
		/// method, so any int is written through to the settings object.
		/// </summary>
		[Category("Password"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter(typeof(IntegerTypeConverter)), DefaultValue(7)]
		public int WarningDays
		{
			get
			{
				return this.baseHmiObject.WarningDays;
			}
			set
			{
				this.baseHmiObject.WarningDays = value;
			}
		}
		/// <summary>
		/// Registration guard that only GetTargetType reads and clears; each proxy class has its
		/// own, so registering one type leaves the others unregistered.
		/// </summary>
		private static bool IsNotRegistered = true;
		/// <summary>
		/// Returned by ES2RT_GeneratorAssembly; all three proxy classes store the same string.
		/// </summary>
		private static string s_ES2RT_GeneratorAssembly = "Smart1_3";
		private static string s_SpecialPwdChars = "-+.,/*:\\\\\"?_()=\\s!%'\\[\\]<>#\\$;&|@";
	}
}
namespace Siemens.Welrator.Hmi.Utah.Device
{
	/// <summary>
	/// Proxy for HmiRTUser that uses the same forwarding, typed-field and registration pattern as
	/// the settings proxy, plus static constants for users.
	/// </summary>
	[TypeConverter(typeof(LocalizableTypeConverter)), DefaultMember("Item")]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTUser : DeviceProxy
	{
		private HmiRTUser baseHmiObject;

		public DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTUser(HmiRTUser BaseHmiObject) : base(BaseHmiObject)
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
				// A value that is not an HmiRTUser leaves the base holding it while the typed
				// field becomes null.
				this.baseHmiObject = (value as HmiRTUser);
			}
		}

		public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
		{
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTUser((HmiRTUser)hmiObject);
		}

		public static System.Type GetTargetType()
		{
			// Registers once per class through its own flag, then resolves by the same name string
			// on every call.
			if (DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTUser.IsNotRegistered)
			{
				Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.RTSecurity.HmiRTUser", "Siemens.Welrator.Hmi.RTSecurity.Managers.Scan");
				DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTUser.IsNotRegistered = false;
			}
			return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.RTSecurity.HmiRTUser");
		}

		/// <summary>
		/// Returns the stored static string unchanged; it is not read from any user object.
		/// </summary>
		public static string AdministratorPassword
		{
			get
			{
				return DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTUser.s_AdministratorPassword;
			}
		}

		/// <summary>
		/// A fixed true that does not depend on any instance.
		/// </summary>
		public static bool CanCreateCustomObjects
		{
			get
			{
				return true;
			}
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
				return DeviceProxy_Siemens_Welrator_Hmi_Utah_RTSecurity_HmiRTUser.s_ES2RT_GeneratorAssembly;
			}
		}

		public static Hashtable ES2RT_NoEvent
		{
			get
			{
				return null;
			}
		}

		/// <summary>
		/// Fixed limit of 100, returned as a constant; nothing in this class counts instances
		/// against it.
		/// </summary>
		public static int MaxNumberOfInstances
		{
			get
			{
				return 100;
			}
		}

		[DefaultValue("")]
		public string EncryptedPassword
		{
			get
			{
				return this.baseHmiObject.EncryptedPassword;
			}
			set
			{
				this.baseHmiObject.EncryptedPassword = value;
			}
		}

		/// <summary>
		/// Read-only: callers receive the user's collection object itself and change membership
		/// through it, since no setter exists here.
		/// </summary>
		[Category("General")]
		public IGetHmiCollection Groups
		{
			get
			{
				return this.baseHmiObject.Groups;
			}
		}

		[Category("AutomaticLogout"), RefreshProperties(RefreshProperties.Repaint), DefaultValue(true), TypeConverter(typeof(BooleanTypeConverter)), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
		public bool LogoutFlag
		{
			get
			{
				return this.baseHmiObject.LogoutFlag;
			}
			set
			{
				this.baseHmiObject.LogoutFlag = value;
			}
		}

		/// <summary>
		/// Range 1 to 60 with default 5, checked only by the attribute and LogoutTime_IsValid, not
		/// by the setter.
		/// </summary>
		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), DefaultValue(5), Category("AutomaticLogout"), TypeConverter(typeof(IntegerTypeConverter)), RangeAttribute(MaxValue = 60, MinValue = 1)]
		public int LogoutTime
		{
			get
			{
				return this.baseHmiObject.LogoutTime;
			}
			set
			{
				this.baseHmiObject.LogoutTime = value;
			}
		}

		/// <summary>
		/// Inclusive: 1 and 60 pass, 0 and 61 fail.
		/// </summary>
		public bool LogoutTime_IsValid(int currentValue)
		{
			return currentValue >= 1 && currentValue <= 60;
		}

		/// <summary>
		/// The pattern needs at least one letter, digit or underscore first and allows at most one
		/// whitespace character before more of the same characters: "Op 1" and "Op " match, while
		/// "Op  1" with two spaces or a leading space do not. Length is limited to 1 to 40 Latin-1
		/// characters, and the attribute lists one dead word.
		/// </summary>
		[CharacterRestrictionAttribute(CaseSensitive_Chars = false, RegularExpression = "^[a-zA-Z0-9_]+\\s?[a-zA-Z0-9_]{0,}$", AllowedCharacterSets = CharacterSets.Latin1, MinTextLength = 1, MaxTextLength = 40, DeadWords = new string[] {
			"PLC User"})]
		public string Name
		{
			get
			{
				// Name is reached through a cast to HmiObject, which throws InvalidCastException
				// if the wrapped user is not an HmiObject.
				return ((HmiObject)this.baseHmiObject).Name;
			}
			set
			{
				((HmiObject)this.baseHmiObject).Name = value;
			}
		}

		[DefaultValue(0), Category("General"), TypeConverter(typeof(IntegerTypeConverter)), RangeAttribute(MaxValue = 2147483647, MinValue = 1), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
		public int Number
		{
			get
			{
				return this.baseHmiObject.Number;
			}
			set
			{
				this.baseHmiObject.Number = value;
			}
		}

		/// <summary>
		/// Since 2147483647 is int.MaxValue, the upper test always holds and the check reduces to
		/// currentValue &gt;= 1: 1 passes, while 0 and any negative value fail.
		/// </summary>
		public bool Number_IsValid(int currentValue)
		{
			return currentValue >= 1 && currentValue <= 2147483647;
		}

		/// <summary>
		/// Declared case-sensitive with 3 to 24 Latin-1 characters; the setter stores the value
		/// directly on the user, and the grid converts it through PasswordConverter and edits it
		/// with a dedicated editor.
		/// </summary>
		[DefaultValue(""), Category("General"), Editor("Siemens.Welrator.Hmi.Utah.RTSecurity.UIRuntimeUserPasswordEditor, Siemens.Welrator.Hmi.RTSecurity.Snapins.Scan", typeof(System.Drawing.Design.UITypeEditor)), Description("Password of the run time user."), CharacterRestrictionAttribute(CaseSensitive_Chars = true, AllowedCharacterSets = CharacterSets.Latin1, MinTextLength = 3, MaxTextLength = 24), TypeConverter(typeof(PasswordConverter))]
		public string Password
		{
			get
			{
				return this.baseHmiObject.Password;
			}
			set
			{
				this.baseHmiObject.Password = value;
			}
		}

		/// <summary>
		/// Read-only and forwarded on each read without caching, so it always reflects the wrapped
		/// user's current state.
		/// </summary>
		public bool ValidAssignment
		{
			get
			{
				return this.baseHmiObject.ValidAssignment;
			}
		}
		/// <summary>
		/// Separate guard from the settings proxy's, so each type registers independently.
		/// </summary>
		private static bool IsNotRegistered = true;
		private static string s_AdministratorPassword = "100";
		private static string s_ES2RT_GeneratorAssembly = "Smart1_3";
	}
}
namespace Siemens.Welrator.Hmi.Utah.Device
{
	/// <summary>
	/// Proxy for HmiJob; unlike the other two, it names its type converter by an assembly-qualified
	/// string instead of typeof and declares no DefaultMember.
	/// </summary>
	[TypeConverter("Siemens.Welrator.Hmi.Utah.Common.Localize.LocalizableTypeConverter, Siemens.Welrator.Hmi.Common")]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_Scheduler_HmiJob : DeviceProxy
	{
		private HmiJob baseHmiObject;

		public DeviceProxy_Siemens_Welrator_Hmi_Utah_Scheduler_HmiJob(HmiJob BaseHmiObject) : base(BaseHmiObject)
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
				// A value that is not an HmiJob nulls the typed field while the base still holds
				// it.
				this.baseHmiObject = (value as HmiJob);
			}
		}

		public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
		{
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_Scheduler_HmiJob((HmiJob)hmiObject);
		}

		public static System.Type GetTargetType()
		{
			// Registers with a different assembly name string than the two security types.
			if (DeviceProxy_Siemens_Welrator_Hmi_Utah_Scheduler_HmiJob.IsNotRegistered)
			{
				Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.Scheduler.HmiJob", "Siemens.Welrator.Hmi.Scheduler.JobManager.Scan");
				DeviceProxy_Siemens_Welrator_Hmi_Utah_Scheduler_HmiJob.IsNotRegistered = false;
			}
			return Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.Scheduler.HmiJob");
		}

		/// <summary>
		/// Always returns false.
		/// </summary>
		public static bool DisplaySecond
		{
			get
			{
				return false;
			}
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
				return DeviceProxy_Siemens_Welrator_Hmi_Utah_Scheduler_HmiJob.s_ES2RT_GeneratorAssembly;
			}
		}

		/// <summary>
		/// Returns the shared static array itself rather than a copy, so a caller writing into it
		/// changes the range every later caller sees.
		/// </summary>
		public static object[] JobEventRange
		{
			get
			{
				return DeviceProxy_Siemens_Welrator_Hmi_Utah_Scheduler_HmiJob.s_JobEventRange;
			}
		}

		/// <summary>
		/// Fixed limit of 48 jobs, returned as a constant.
		/// </summary>
		public static int MaxNumberOfInstances
		{
			get
			{
				return 48;
			}
		}

		/// <summary>
		/// Returns an empty array rather than null, so callers can iterate without a null check.
		/// </summary>
		public static object[] ReportJobEventRange
		{
			get
			{
				return DeviceProxy_Siemens_Welrator_Hmi_Utah_Scheduler_HmiJob.s_ReportJobEventRange;
			}
		}

		/// <summary>
		/// Holds a handle rather than the cycle object itself; ApplicableTypes names the
		/// .Cycle.HmiCycle type and an object picker for choosing it.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".Cycle.HmiCycle", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "", "", true, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.ObligatoryReference), Description("Scheduler Cycle"), TypeConverter("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common")]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle Cycle
		{
			get
			{
				return this.baseHmiObject.Cycle;
			}
			set
			{
				this.baseHmiObject.Cycle = value;
			}
		}

		/// <summary>
		/// Read-only, forwarded on each read, and marked NoCompare.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.NoCompare]
		public string Description
		{
			get
			{
				return this.baseHmiObject.Description;
			}
		}

		/// <summary>
		/// Typed as the IJobEvent interface, with its converter and editor loaded by name from a
		/// scheduler snap-in assembly; like Description, it is marked NoCompare.
		/// </summary>
		[TypeConverter("Siemens.Welrator.Hmi.Utah.Common.Base.SchedulerEventTypeConverter, Siemens.Welrator.Hmi.Scheduler.Snapin.Scan"), Editor("Siemens.Welrator.Hmi.Utah.Scheduler.UISchedulerEventEditor, Siemens.Welrator.Hmi.Scheduler.Snapin.Scan", typeof(System.Drawing.Design.UITypeEditor)), Description("JobEvent"), Siemens.Welrator.Hmi.Utah.Common.Base.NoCompare]
		public IJobEvent JobEvent
		{
			get
			{
				return this.baseHmiObject.JobEvent;
			}
			set
			{
				this.baseHmiObject.JobEvent = value;
			}
		}

		/// <summary>
		/// The range lists the single value (JobType)0, which matches JobType_IsValid.
		/// </summary>
		[RangeAttribute(new object[] {
			(JobType)0}), Description("Type for the Job."), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor)), TypeConverter("Siemens.Welrator.Hmi.Utah.Common.Base.UIEnumTypeConverter, Siemens.Welrator.Hmi.Common")]
		public JobType JobType
		{
			get
			{
				return this.baseHmiObject.JobType;
			}
			set
			{
				this.baseHmiObject.JobType = value;
			}
		}

		/// <summary>
		/// Accepts only (JobType)0; every other value, including numbers with no named enum member,
		/// returns false.
		/// </summary>
		public bool JobType_IsValid(JobType currentValue)
		{
			if (currentValue != (JobType)0)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// The default (SchedulerMode)30 is also the first SchedulerMode entry in s_JobEventRange.
		/// </summary>
		[DefaultValue((object)(SchedulerMode)30), Description("Mode")]
		public SchedulerMode Mode
		{
			get
			{
				return this.baseHmiObject.Mode;
			}
			set
			{
				this.baseHmiObject.Mode = value;
			}
		}

		/// <summary>
		/// Unlike the user proxy's Name, this carries no character restriction; it reaches Name
		/// through the same HmiObject cast.
		/// </summary>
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
		/// Stored on the job exactly as given, with no range attribute.
		/// </summary>
		[Description("Scheduletime for the job.")]
		public DateTime ScheduleTime
		{
			get
			{
				return this.baseHmiObject.ScheduleTime;
			}
			set
			{
				this.baseHmiObject.ScheduleTime = value;
			}
		}

		/// <summary>
		/// Handle to a tag object: ApplicableTypes names .Tag.HmiTag, and the same object picker
		/// serves as the editor.
		/// </summary>
		[Siemens.Welrator.Hmi.Utah.Common.Base.ApplicableTypes(".Tag.HmiTag", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", "", "", true, true, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.ObligatoryConstantValid), TypeConverter("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter, Siemens.Welrator.Hmi.Common"), Description("TimerTag"), Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
		public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle Timer
		{
			get
			{
				return this.baseHmiObject.Timer;
			}
			set
			{
				this.baseHmiObject.Timer = value;
			}
		}

		/// <summary>
		/// Forwarded directly with no range or validation method.
		/// </summary>
		[Description("Weekday when the job should be executed.")]
		public Weekdays Weekday
		{
			get
			{
				return this.baseHmiObject.Weekday;
			}
			set
			{
				this.baseHmiObject.Weekday = value;
			}
		}
		/// <summary>
		/// Registration guard for the job proxy, read and cleared only by its GetTargetType.
		/// </summary>
		private static bool IsNotRegistered = true;
		private static string s_ES2RT_GeneratorAssembly = "Smart1_3";
		/// <summary>
		/// Mixed-type array: one string followed by six SchedulerMode values from 30 to 80 in steps
		/// of 10, so consumers must handle both element types.
		/// </summary>
		private static object[] s_JobEventRange = new object[] {
			"100D",
			(SchedulerMode)30,
			(SchedulerMode)40,
			(SchedulerMode)50,
			(SchedulerMode)60,
			(SchedulerMode)70,
			(SchedulerMode)80};
		/// <summary>
		/// Empty array shared by every caller of ReportJobEventRange.
		/// </summary>
		private static object[] s_ReportJobEventRange = new object[0];
	}
}
