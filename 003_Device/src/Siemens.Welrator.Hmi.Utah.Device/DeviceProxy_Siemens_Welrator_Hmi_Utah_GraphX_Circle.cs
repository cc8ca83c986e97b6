/*
 * Exposes one circle screen item as a set of typed properties, each backed by a named slot on the
 * wrapped object. The item properties read through the inherited GetIndexedValue, while their
 * setters write straight into the IPropertyAccess indexer held in baseHmiObject, so both handles
 * must refer to the same object; the constructor and the BaseHmiObject setter keep them in step.
 * The *_IsValid methods check the allowed values of their properties. Only three enum getters call
 * their check and fall back to GetDefaultValue when the stored value fails. GetTargetType
 * registers the target type name once and then resolves it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using Siemens.Automation.DomainServices.Interfaces;
using Siemens.Automation.Basics;
using Siemens.Welrator.Hmi.GraphX.GraphXScreen;
using Siemens.Welrator.Hmi.GraphX.Interfaces;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.GraphX.Design;

namespace Siemens.Welrator.Hmi.Utah.Device
{
	/// <summary>
	/// The class attributes tie the proxy to its designer and list which properties feed reports,
	/// animations and the colour pipette. The report attribute pairs each name with the type and
	/// default string at the same position, so the three arrays must stay the same length and
	/// order.
	/// </summary>
	[DesignerAttribute(typeof(ScreenItemViewCircleDesigner))]
	[PropertiesInfoForReportsAttribute(new string[] { "Visible","BorderFlashingEnabled","BorderFlashingRate","BorderFlashingColorOn","BorderFlashingColorOff","BorderFlashingEnabled","DrawInsideFrame","Flashing","FlashingColorOff","FlashingColorOn","FlashingRate","FlashingEnabled","LineEndShapeStyle","ToolTipText","ShowFillLevel","RelativeFillLevel","Enabled","Authorization","CornerStyle","TabIndex" }, new Type[] { typeof(bool), typeof(bool), typeof(FlashingRate), typeof(System.Drawing.Color), typeof(System.Drawing.Color), typeof(bool), typeof(bool), typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType), typeof(System.Drawing.Color), typeof(System.Drawing.Color), typeof(FlashingRate), typeof(bool), typeof(LineEndShapeStyle), typeof(string), typeof(bool), typeof(int), typeof(bool), typeof(string), typeof(CornerStyle), typeof(int) }, new string[] { "true","false","","","","false","true","None","","","","","Round","","false","0","false","","Round","0" })]
	[DesignerCategory("None")]
	[AnimationAppearanceBackColor(new string[] { "BackColor" })]
	[AnimationAppearanceFlashing(new string[] { "Flashing" })]
	[AnimationAppearanceForeColor(new string[] { "BorderColor" })]
	[ColorPropertyNames(Pipette_BackColor = "BackColor", Pipette_BorderBackColor = "BorderBackColor", Pipette_BorderColor = "BorderColor", Pipette_BorderStyle = "EdgeStyle", Pipette_BorderWidth = "BorderWidth")]
	public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Circle : DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
	{
		// Shared by all instances, so type registration in GetTargetType happens once per process
		// rather than once per proxy.
		private static bool IsNotRegistered = true;
		// Write handle for the same object the base class holds. Setters use its string indexer,
		// so it must be non-null before any property is assigned.
		private IPropertyAccess baseHmiObject;
		// The argument is cast to HmiScreenItem for the base constructor, so an object that does
		// not derive from it throws InvalidCastException before this body runs.
		public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Circle(IPropertyAccess BaseHmiObject) : base((HmiScreenItem)BaseHmiObject)
		{
			baseHmiObject = BaseHmiObject;
		}
		public override IHmiObject BaseHmiObject
		{
			get
			{
				return base.BaseHmiObject;
			}
			// Replacing the wrapped object must also refresh the write handle, or setters would
			// keep writing to the previous object while getters read the new one. A value that
			// does not implement IPropertyAccess leaves the handle null because of the 'as' cast.
			set
			{
				base.BaseHmiObject = value;
				baseHmiObject = value as IPropertyAccess;
			}
		}
		// Factory used to wrap another object of the same kind. The cast throws
		// InvalidCastException if the object does not implement IPropertyAccess.
		public override IHmiDeviceProxy CreateProxy(IHmiObject hmiObject)
		{
			return new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Circle((IPropertyAccess)hmiObject);
		}
		// On the first call, registers the type name together with the assembly name, clears the
		// flag, and then resolves it. For example, the first call registers and resolves, while a
		// second call only resolves. Resolve depends on that registration having happened first.
		public static Type GetTargetType()
		{
			if (true == IsNotRegistered)
			{
				TypeResolver.RegisterType("Siemens.Welrator.Hmi.Utah.GraphX.Circle", "Siemens.Welrator.Hmi.GraphX.GraphXScreen");
				IsNotRegistered = false;
			} 
			return TypeResolver.Resolve("Siemens.Welrator.Hmi.Utah.GraphX.Circle");
		}
		// Static and constant, so the answer is the same for every circle regardless of its state.
		public static bool AllTagTypesAllowed { get { return false; } }
		
		
		// Read as an object handle with 'as', so a stored value of another type comes back as null
		// rather than throwing.
		[TypeConverter(typeof(HmiObjectHandleTypeConverter))]
		[Category("Security")]
		[ApplicableTypes(".RTSecurity.HmiRTAuthorization", "ShortName", true)]
		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Browsable(false)]
		public HmiObjectHandle Authorization
		{
			get
			{
				return GetIndexedValue("Authorization", typeof(HmiObjectHandle)) as HmiObjectHandle;
			} 
			set
			{
				baseHmiObject["Authorization"] = value;
			} 
		}
		// Colour getters pass the stored colour through the inherited GetNearestColor before
		// returning it. What is read back therefore goes through that mapping, while the setter
		// stores the colour exactly as given.
		[Category("UTAH_Appearance")]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(System.Drawing.Color), "White")]
		[Editor(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color BackColor
		{
			get
			{
				return base.GetNearestColor((System.Drawing.Color)GetIndexedValue("BackColor", typeof(System.Drawing.Color)));
			} 
			set
			{
				baseHmiObject["BackColor"] = value;
			} 
		}
		// This getter does not return the raw stored value. If the value fails
		// BackFillStyle_IsValid, the default is used instead.
		[PropertyChangedEvent]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[Range(FillStyle.cUserDesign, FillStyle.cBackground)]
		[DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle), "Solid")]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Category("UTAH_Appearance")]
		[Editor(typeof(UIFillStyleTypeEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Siemens.Welrator.Hmi.Utah.GraphX.FillStyle BackFillStyle
		{
			get
			{
				Siemens.Welrator.Hmi.Utah.GraphX.FillStyle propValue = (Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)GetIndexedValue("BackFillStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle));
				PropertyResults propertyResult = default(PropertyResults);
				// A stored style other than the two accepted values triggers a default lookup.
				// Accepted values are returned untouched.
				if (!BackFillStyle_IsValid(propValue))
				{
					object defaultValue = this.GetDefaultValue("BackFillStyle", out propertyResult);
					// If the default lookup reports Error, the invalid stored value is still
					// returned instead of the default, so callers can receive a value that fails
					// the check.
					if (propertyResult != PropertyResults.Error)
					{
						propValue = (Siemens.Welrator.Hmi.Utah.GraphX.FillStyle)defaultValue;
					}
				}
				return propValue;
			} 
			set
			{
				baseHmiObject["BackFillStyle"] = value;
			} 
		}
		// Accepts exactly cUserDesign or cBackground and rejects every other FillStyle member,
		// including any whose numeric value lies between the two.
		public bool BackFillStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.FillStyle currentValue)
		{
			if(currentValue != Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.cUserDesign && currentValue != Siemens.Welrator.Hmi.Utah.GraphX.FillStyle.cBackground) return false;
			return true;
		}
		[DefaultValue(typeof(System.Drawing.Color), "White")]
		[Browsable(false)]
		[Category("UTAH_Appearance")]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Editor(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public Color BorderBackColor
		{
			get
			{
				return base.GetNearestColor((System.Drawing.Color)GetIndexedValue("BorderBackColor", typeof(System.Drawing.Color)));
			} 
			set
			{
				baseHmiObject["BorderBackColor"] = value;
			} 
		}
		[Category("UTAH_Appearance")]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Editor(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue(typeof(System.Drawing.Color), "Black")]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		public Color BorderColor
		{
			get
			{
				return base.GetNearestColor((System.Drawing.Color)GetIndexedValue("BorderColor", typeof(System.Drawing.Color)));
			} 
			set
			{
				baseHmiObject["BorderColor"] = value;
			} 
		}
		[PropertyChangedEvent]
		[Editor(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Browsable(false)]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Category("Flashing")]
		[DefaultValue(typeof(System.Drawing.Color), "Aqua")]
		public Color BorderFlashingColorOff
		{
			get
			{
				return base.GetNearestColor((System.Drawing.Color)GetIndexedValue("BorderFlashingColorOff", typeof(System.Drawing.Color)));
			} 
			set
			{
				baseHmiObject["BorderFlashingColorOff"] = value;
			} 
		}
		[TypeConverter(typeof(ColorToRGBConverter))]
		[Browsable(false)]
		[Editor(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue(typeof(System.Drawing.Color), "Red")]
		[Category("Flashing")]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		public Color BorderFlashingColorOn
		{
			get
			{
				return base.GetNearestColor((System.Drawing.Color)GetIndexedValue("BorderFlashingColorOn", typeof(System.Drawing.Color)));
			} 
			set
			{
				baseHmiObject["BorderFlashingColorOn"] = value;
			} 
		}
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Category("Flashing")]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[PropertyChangedEvent]
		[DefaultValue(typeof(bool), "false")]
		[Browsable(false)]
		public bool BorderFlashingEnabled
		{
			get
			{
				return (bool)GetIndexedValue("BorderFlashingEnabled", typeof(bool));
			} 
			set
			{
				baseHmiObject["BorderFlashingEnabled"] = value;
			} 
		}
		[Editor(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue(typeof(FlashingRate), "Medium")]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Browsable(false)]
		[Category("Flashing")]
		public FlashingRate BorderFlashingRate
		{
			get
			{
				return (FlashingRate)GetIndexedValue("BorderFlashingRate", typeof(FlashingRate));
			} 
			set
			{
				baseHmiObject["BorderFlashingRate"] = value;
			} 
		}
		// Read-only in this proxy: there is no setter, so the value can only change on the
		// underlying object.
		[PropertyChangedEvent]
		[Browsable(false)]
		[Category("UTAH_Appearance")]
		[DefaultValue(typeof(int), "0")]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		public int BorderStyle
		{
			get
			{
				return (int)GetIndexedValue("BorderStyle", typeof(int));
			} 
		}
		// The setter stores any int without calling BorderWidth_IsValid, so range enforcement
		// relies on the editor and on callers checking first.
		[Range(1, 30)]
		[Category("UTAH_Appearance")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue(typeof(int), "1")]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		public int BorderWidth
		{
			get
			{
				return (int)GetIndexedValue("BorderWidth", typeof(int));
			} 
			set
			{
				baseHmiObject["BorderWidth"] = value;
			} 
		}
		// Inclusive range 1 to 30, so zero is rejected. For example, 1 and 30 pass, while 0 and 31
		// fail.
		public bool BorderWidth_IsValid(int currentValue)
		{
			if(currentValue < 1 || currentValue > 30) return false;
			return true;
		}
		// Read-only flag with no attributes, so it does not pick up the category, default or
		// editor settings the other properties declare.
		public bool CanBeDeleted
		{
			get
			{
				return (bool)GetIndexedValue("CanBeDeleted", typeof(bool));
			} 
		}
		// Read-only, with true as its declared default.
		[Browsable(false)]
		[SupportedDynamicTypes]
		[DefaultValue(typeof(bool), "true")]
		public bool CanBeGrouped
		{
			get
			{
				return (bool)GetIndexedValue("CanBeGrouped", typeof(bool));
			} 
		}
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[Editor(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.EdgeStyle)]
		[Browsable(false)]
		[DefaultValue(typeof(CornerStyle), "Round")]
		public CornerStyle CornerStyle
		{
			get
			{
				return (CornerStyle)GetIndexedValue("CornerStyle", typeof(CornerStyle));
			} 
			set
			{
				baseHmiObject["CornerStyle"] = value;
			} 
		}
		// The setter accepts false, but DrawInsideFrame_IsValid treats only true as valid. The
		// getter does not consult the check, so a stored false is returned as is.
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[Category("UTAH_Appearance")]
		[DefaultValue(typeof(bool), "True")]
		[Range(true)]
		[PropertyChangedEvent]
		[Browsable(false)]
		public bool DrawInsideFrame
		{
			get
			{
				return (bool)GetIndexedValue("DrawInsideFrame", typeof(bool));
			} 
			set
			{
				baseHmiObject["DrawInsideFrame"] = value;
			} 
		}
		// Only true passes. This matches the single-value Range(true) on the property.
		public bool DrawInsideFrame_IsValid(bool currentValue)
		{
			if(currentValue == false) return false;
			return true;
		}
		[DefaultValue(typeof(LineStyle), "Solid")]
		[Range(LineStyle.LS_SOLID, LineStyle.LS_DOT)]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[PropertyChangedEvent]
		[Category("UTAH_Appearance")]
		[Editor(typeof(UIEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		public LineStyle EdgeStyle
		{
			get
			{
				// Same fallback pattern as BackFillStyle: read, check, then substitute the default
				// unless the default lookup reports Error.
				Siemens.Welrator.Hmi.Utah.GraphX.LineStyle propValue = (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)GetIndexedValue("EdgeStyle", typeof(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle));
				PropertyResults propertyResult = default(PropertyResults);
				if (!EdgeStyle_IsValid(propValue))
				{
					object defaultValue = this.GetDefaultValue("EdgeStyle", out propertyResult);
					if (propertyResult != PropertyResults.Error)
					{
						propValue = (Siemens.Welrator.Hmi.Utah.GraphX.LineStyle)defaultValue;
					}
				}
				return propValue;
			} 
			set
			{
				baseHmiObject["EdgeStyle"] = value;
			} 
		}
		// Accepts exactly LS_SOLID or LS_DOT and rejects every other LineStyle member.
		public bool EdgeStyle_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.LineStyle currentValue)
		{
			if(currentValue != Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.LS_SOLID && currentValue != Siemens.Welrator.Hmi.Utah.GraphX.LineStyle.LS_DOT) return false;
			return true;
		}
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Browsable(false)]
		[Category("Security")]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[DefaultValue(typeof(bool), "True")]
		[PropertyChangedEvent]
		public bool Enabled
		{
			get
			{
				return (bool)GetIndexedValue("Enabled", typeof(bool));
			} 
			set
			{
				baseHmiObject["Enabled"] = value;
			} 
		}
		[Editor(typeof(UIColorEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(ColorToRGBConverter))]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Browsable(false)]
		[Category("UTAH_Appearance")]
		[DefaultValue(typeof(System.Drawing.Color), "Lime")]
		public Color FillPatternColor
		{
			get
			{
				return base.GetNearestColor((System.Drawing.Color)GetIndexedValue("FillPatternColor", typeof(System.Drawing.Color)));
			} 
			set
			{
				baseHmiObject["FillPatternColor"] = value;
			} 
		}
		// Flashing is limited to None for this item. Any other stored FlashingType is replaced by
		// the default when read, provided the default lookup succeeds.
		[PropertyChangedEvent]
		[Category("Flashing")]
		[DefaultValue(typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType), "None")]
		[Range(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType.None)]
		[RefreshProperties(RefreshProperties.Repaint)]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[Browsable(false)]
		[Editor(typeof(UIEnumComboEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[SupportedDynamicTypes(SupportedDynamicTypes.BackColor)]
		public Siemens.Welrator.Hmi.Utah.GraphX.FlashingType Flashing
		{
			get
			{
				Siemens.Welrator.Hmi.Utah.GraphX.FlashingType propValue = (Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)GetIndexedValue("Flashing", typeof(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType));
				PropertyResults propertyResult = default(PropertyResults);
				// For example, a stored type other than None fails the check, GetDefaultValue is
				// queried, and its result is cast and returned. If that lookup reports Error, the
				// stored type is returned unchanged.
				if (!Flashing_IsValid(propValue))
				{
					object defaultValue = this.GetDefaultValue("Flashing", out propertyResult);
					if (propertyResult != PropertyResults.Error)
					{
						propValue = (Siemens.Welrator.Hmi.Utah.GraphX.FlashingType)defaultValue;
					}
				}
				return propValue;
			} 
			set
			{
				baseHmiObject["Flashing"] = value;
			} 
		}
		// Only FlashingType.None is valid, matching the single-value Range attribute.
		public bool Flashing_IsValid(Siemens.Welrator.Hmi.Utah.GraphX.FlashingType currentValue)
		{
			if (currentValue != Siemens.Welrator.Hmi.Utah.GraphX.FlashingType.None) return false;
			return true;
		}
		[PropertyChangedEvent]
		[Category("UTAH_Layout")]
		[RefreshProperties(RefreshProperties.Repaint)]
		[DefaultValue(typeof(int), "30")]
		[Range(0, 5000)]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		public int Height
		{
			get
			{
				return (int)GetIndexedValue("Height", typeof(int));
			} 
			set
			{
				baseHmiObject["Height"] = value;
			} 
		}
		// Inclusive range 0 to 5000. A height of 0 is accepted, while -1 and 5001 are rejected.
		public bool Height_IsValid(int currentValue)
		{
			if(currentValue < 0 || currentValue > 5000) return false;
			return true;
		}
		// Read-only. The slot name passed to GetIndexedValue must match the property name exactly
		// as written, because the lookup is by string.
		public bool IsTarnsparent
		{
			get
			{
				return (bool)GetIndexedValue("IsTarnsparent", typeof(bool));
			} 
		}
		[DefaultValue(typeof(int), "1")]
		[PropertyChangedEvent]
		[SupportedDynamicTypes]
		[Browsable(true)]
		[Category("UTAH_Misc")]
		[Editor("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen")]
		[Range(0, 31)]
		public int Layer
		{
			get
			{
				return (int)GetIndexedValue("Layer", typeof(int));
			} 
			set
			{
				baseHmiObject["Layer"] = value;
			} 
		}
		// Inclusive range 0 to 31, which allows 32 layers. For example, 31 passes and 32 fails.
		public bool Layer_IsValid(int currentValue)
		{
			if(currentValue < 0 || currentValue > 31) return false;
			return true;
		}
		[Category("UTAH_Layout")]
		[Range(-32767, 32767)]
		[SupportedDynamicTypes(SupportedDynamicTypes.BackColor)]
		[DefaultValue(typeof(int), "0")]
		[PropertyChangedEvent]
		public int Left
		{
			get
			{
				return (int)GetIndexedValue("Left", typeof(int));
			} 
			set
			{
				baseHmiObject["Left"] = value;
			} 
		}
		// Inclusive range -32767 to 32767, so -32768 is rejected even though it fits in a 16-bit
		// signed value. Top uses the same bounds.
		public bool Left_IsValid(int currentValue)
		{
			if(currentValue < -32767 || currentValue > 32767) return false;
			return true;
		}
		[DefaultValue(typeof(LineEndShapeStyle), "Round")]
		[SupportedDynamicTypes(SupportedDynamicTypes.EdgeStyle)]
		[Category("UTAH_Appearance")]
		[PropertyChangedEvent]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[Browsable(false)]
		[Editor(typeof(UIEnumEditor), typeof(System.Drawing.Design.UITypeEditor))]
		public LineEndShapeStyle LineEndShapeStyle
		{
			get
			{
				return (LineEndShapeStyle)GetIndexedValue("LineEndShapeStyle", typeof(LineEndShapeStyle));
			} 
			set
			{
				baseHmiObject["LineEndShapeStyle"] = value;
			} 
		}
		// Location, Left and Top are separate named slots here. Any link between them lives on the
		// underlying object, not in this proxy.
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.EdgeStyle)]
		public System.Drawing.Point Location
		{
			get
			{
				return (System.Drawing.Point)GetIndexedValue("Location", typeof(System.Drawing.Point));
			} 
			set
			{
				baseHmiObject["Location"] = value;
			} 
		}
		// Read with 'as string', so a non-string stored value yields null rather than an
		// exception.
		[CharacterRestriction]
		[Browsable(true)]
		[Category("UTAH_Misc")]
		[SupportedDynamicTypes]
		[PropertyChangedEvent]
		public string Name
		{
			get
			{
				return GetIndexedValue("Name", typeof(string)) as string;
			} 
			set
			{
				baseHmiObject["Name"] = value;
			} 
		}
		// Radius, RadiusHeight and RadiusWidth are stored in independent slots with the same 0 to
		// 2500 bounds. Setting one does not update the others in this proxy.
		[Range(0, 2500)]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[RefreshProperties(RefreshProperties.Repaint)]
		[DefaultValue(typeof(int), "25")]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Category("UTAH_Layout")]
		public int Radius
		{
			get
			{
				return (int)GetIndexedValue("Radius", typeof(int));
			} 
			set
			{
				baseHmiObject["Radius"] = value;
			} 
		}
		// Inclusive range 0 to 2500. For example, 2500 passes and 2501 fails.
		public bool Radius_IsValid(int currentValue)
		{
			if(currentValue < 0 || currentValue > 2500) return false;
			return true;
		}
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Range(0, 2500)]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[PropertyChangedEvent]
		[DefaultValue(typeof(int), "25")]
		[Browsable(false)]
		public int RadiusHeight
		{
			get
			{
				return (int)GetIndexedValue("RadiusHeight", typeof(int));
			} 
			set
			{
				baseHmiObject["RadiusHeight"] = value;
			} 
		}
		public bool RadiusHeight_IsValid(int currentValue)
		{
			if(currentValue < 0 || currentValue > 2500) return false;
			return true;
		}
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Browsable(false)]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[PropertyChangedEvent]
		[Range(0, 2500)]
		[DefaultValue(typeof(int), "25")]
		public int RadiusWidth
		{
			get
			{
				return (int)GetIndexedValue("RadiusWidth", typeof(int));
			} 
			set
			{
				baseHmiObject["RadiusWidth"] = value;
			} 
		}
		public bool RadiusWidth_IsValid(int currentValue)
		{
			if(currentValue < 0 || currentValue > 2500) return false;
			return true;
		}
		[Browsable(false)]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(int), "0")]
		[Category("UTAH_Appearance")]
		[Editor(typeof(UISpinEditorPrxLimits), typeof(System.Drawing.Design.UITypeEditor))]
		[Range(0, 100)]
		public int RelativeFillLevel
		{
			get
			{
				return (int)GetIndexedValue("RelativeFillLevel", typeof(int));
			} 
			set
			{
				baseHmiObject["RelativeFillLevel"] = value;
			} 
		}
		// A percentage from 0 to 100 inclusive. For example, 100 passes and 101 fails.
		public bool RelativeFillLevel_IsValid(int currentValue)
		{
			if(currentValue < 0 || currentValue > 100) return false;
			return true;
		}
		[Range(false)]
		[Browsable(false)]
		[Editor(typeof(UIBooleanCheckBoxEditor), typeof(System.Drawing.Design.UITypeEditor))]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[DefaultValue(typeof(bool), "false")]
		[Category("UTAH_Appearance")]
		public bool ShowFillLevel
		{
			get
			{
				return (bool)GetIndexedValue("ShowFillLevel", typeof(bool));
			} 
			set
			{
				baseHmiObject["ShowFillLevel"] = value;
			} 
		}
		// Only false is valid, matching Range(false) on ShowFillLevel.
		public bool ShowFillLevel_IsValid(bool currentValue)
		{
			if(currentValue == true) return false;
			return true;
		}
		// Stored as its own slot, separate from Width and Height. The declared default of 30,30
		// matches their default of 30 each.
		[SupportedDynamicTypes(SupportedDynamicTypes.EdgeStyle)]
		[DefaultValue(typeof(System.Drawing.Size), "30,30")]
		[PropertyChangedEvent]
		public System.Drawing.Size Size
		{
			get
			{
				return (System.Drawing.Size)GetIndexedValue("Size", typeof(System.Drawing.Size));
			} 
			set
			{
				baseHmiObject["Size"] = value;
			} 
		}
		// The declared default is -1, while the report attribute lists 0 as the default for
		// TabIndex.
		[PropertyChangedEvent]
		[Browsable(false)]
		[DefaultValue(typeof(int), "-1")]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		public int TabIndex
		{
			get
			{
				return (int)GetIndexedValue("TabIndex", typeof(int));
			} 
			set
			{
				baseHmiObject["TabIndex"] = value;
			} 
		}
		// The attributes mark this string to be handled as a text object handle. The getter still
		// returns it through 'as string', yielding null for a non-string value.
		[PropertyChangedEvent]
		[TextCategory(CategoryName = "InfoHelpTC_Screen02")]
		[Category("UTAH_Misc")]
		[DefaultValue(typeof(string), "")]
		[HandleAs("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle", ".Globalization.HmiText")]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Browsable(false)]
		public string ToolTipText
		{
			get
			{
				return GetIndexedValue("ToolTipText", typeof(string)) as string;
			} 
			set
			{
				baseHmiObject["ToolTipText"] = value;
			} 
		}
		[SupportedDynamicTypes(SupportedDynamicTypes.BackColor)]
		[DefaultValue(typeof(int), "0")]
		[Range(-32767, 32767)]
		[PropertyChangedEvent]
		[Category("UTAH_Layout")]
		public int Top
		{
			get
			{
				return (int)GetIndexedValue("Top", typeof(int));
			} 
			set
			{
				baseHmiObject["Top"] = value;
			} 
		}
		// Uses the same inclusive bounds as Left_IsValid, -32767 to 32767.
		public bool Top_IsValid(int currentValue)
		{
			if(currentValue < -32767 || currentValue > 32767) return false;
			return true;
		}
		[DefaultValue(typeof(bool), "false")]
		[Browsable(false)]
		[Range(false)]
		public bool UseGDI
		{
			get
			{
				return (bool)GetIndexedValue("UseGDI", typeof(bool));
			} 
			set
			{
				baseHmiObject["UseGDI"] = value;
			} 
		}
		// Only false passes, matching Range(false). The setter still stores true if given.
		public bool UseGDI_IsValid(bool currentValue)
		{
			if(currentValue == true) return false;
			return true;
		}
		// The editor is named by an assembly-qualified string rather than a type, so a renamed
		// editor type is not caught at compile time.
		[DefaultValue(typeof(bool), "true")]
		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
		[PropertyChangedEvent]
		[SupportedDynamicTypes(SupportedDynamicTypes.BackColor)]
		[Browsable(false)]
		[Category("UTAH_Misc")]
		public bool Visible
		{
			get
			{
				return (bool)GetIndexedValue("Visible", typeof(bool));
			} 
			set
			{
				baseHmiObject["Visible"] = value;
			} 
		}
		[PropertyChangedEvent]
		[DefaultValue(typeof(int), "30")]
		[Range(0, 5000)]
		[SupportedDynamicTypes(SupportedDynamicTypes.None)]
		[Category("UTAH_Layout")]
		[RefreshProperties(RefreshProperties.Repaint)]
		public int Width
		{
			get
			{
				return (int)GetIndexedValue("Width", typeof(int));
			} 
			set
			{
				baseHmiObject["Width"] = value;
			} 
		}
		// Inclusive range 0 to 5000, the same bounds as Height.
		public bool Width_IsValid(int currentValue)
		{
			if(currentValue < 0 || currentValue > 5000) return false;
			return true;
		}
	}
}
