/*
 * Wraps a recipe-view screen object in a typed proxy so a property editor can read and write its
 * values by name. Each getter asks the inherited GetIndexedValue helper for a named value of a
 * given type and casts the result, while each indexed setter writes the boxed value straight
 * through the string indexer of the IPropertyAccess reference kept in baseHmiObject. Attributes on
 * the class and on most properties tell the editor how to group, edit, default, map and limit each
 * value, and the _IsValid methods repeat the numeric limits of the Range attributes. GetTargetType
 * registers a name alias once, shared by all instances, before resolving the wrapped type, and
 * CreateProxy builds a new proxy for any object handed to it.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Drawing.Design;
  using System.Reflection;
  using System.Windows.Forms;
  using Siemens.Welrator.Hmi.Utah.Common.Base;
  using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace;
  using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
  using Siemens.Welrator.Hmi.Utah.GraphX;

  /// <summary>
  /// Class-level attributes point the pipette tool at BackColor and ForeColor, name BackColor,
  /// ForeColor and Flashing as the animated appearance properties, name Font as the font property
  /// and put script events in the "OCX" group. ToolboxBitmap takes the resource named
  /// "RecipeView.SmallImage" from the assembly of the GraphX RecipeView type rather than from this
  /// proxy's assembly.
  /// </summary>
  [ColorPropertyNamesAttribute (Pipette_BackColor = "BackColor", Pipette_TextColor = "ForeColor")]
  [AnimationAppearanceBackColorAttribute (new string[] {"BackColor"})]
  [AnimationAppearanceForeColorAttribute (new string[] {"ForeColor"})]
  [ScriptEventGroupAttribute ("OCX")]
  [FontPropertyNameAttribute (FontPropertyName="Font")]
  [DesignerCategory ("None")]
  [DefaultMember ("Item")]
  [ToolboxBitmap (typeof(global::Siemens.Welrator.Hmi.Utah.GraphX.RecipeView), "RecipeView.SmallImage")]
  [AnimationAppearanceFlashingAttribute (new string[] {"Flashing"})]
  public class DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_RecipeView : global::Siemens.Welrator.Hmi.Utah.Device.DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem
  {
    // Static, so one flag serves every instance. It starts true and is set to false after the
    // first GetTargetType call registers the alias, and nothing here sets it back.
    private static bool IsNotRegistered = true;
    // Holds the same wrapped object the base class holds, typed as IPropertyAccess so the setters
    // can use its string indexer. The constructor and the BaseHmiObject setter are the only places
    // that assign it, and both do so together with the base reference.
    private IPropertyAccess baseHmiObject;

    // The argument goes to the base as an HmiScreenItem. If the object is not an HmiScreenItem the
    // cast throws InvalidCastException before the body runs, so no half-built proxy exists. A null
    // argument passes the cast and is stored as null.
    public DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_RecipeView (IPropertyAccess BaseHmiObject)
      : base ((global::Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem) (object) BaseHmiObject)
    {
      // Assigned after the base constructor, so the base and this field refer to the same object
      // once construction ends.
      this.baseHmiObject = BaseHmiObject;
    }

    // Overridden so that replacing the wrapped object keeps the base reference and the indexer
    // reference in step. Setting only the base would leave the setters writing to the previous
    // object.
    public override IHmiObject BaseHmiObject
    {
      set
      {
        // The base is updated first, so the base-class read path sees the new object before the
        // indexer field changes.
        base.BaseHmiObject = value;
        // The "as" cast gives null when the new object does not implement IPropertyAccess. The
        // getters still read through the base helper, but every indexed setter would then
        // dereference null and throw NullReferenceException, so callers must pass an
        // IPropertyAccess.
        this.baseHmiObject = value as IPropertyAccess;
      }
      get
      {
        // Reads come from the base reference, not from baseHmiObject, so the getter and the
        // indexer field can point at different objects only if the setter ran with a
        // non-IPropertyAccess value.
        return base.BaseHmiObject;
      }
    }

    // Factory used to get a proxy of this exact type for another object. Each call builds a new
    // proxy, and nothing is cached or shared between calls.
    public override IHmiDeviceProxy CreateProxy (IHmiObject hmiObject)
    {
      // The hard cast throws InvalidCastException when hmiObject lacks IPropertyAccess. The
      // constructor then applies its own HmiScreenItem cast, so the object must satisfy both.
      return (IHmiDeviceProxy) new DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_RecipeView ((IPropertyAccess) hmiObject);
    }

    // Static, so it can be called without an instance. The first call registers the alias and
    // later calls skip straight to the lookup.
    public static Type GetTargetType ()
    {
      if (DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_RecipeView.IsNotRegistered)
      {
        // Pairs the "Utah"-qualified type name with the shorter GraphX name in TypeResolver. Both
        // strings must match the names the resolver and the wrapped assembly use.
        TypeResolver.RegisterType ("Siemens.Welrator.Hmi.Utah.GraphX.RecipeView", "Siemens.Welrator.Hmi.GraphX.RecipeView");
        // The flag is cleared only after RegisterType returns. If the registration throws, the
        // flag stays true and the next call tries again.
        DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_RecipeView.IsNotRegistered = false;
      }
      // The lookup runs on every call, including the first, always by the Utah-qualified name that
      // was just registered.
      return TypeResolver.Resolve ("Siemens.Welrator.Hmi.Utah.GraphX.RecipeView");
    }

    // The getter and setter use "AllowEdit" as the indexer key, while MapProperty carries
    // "AllowInput". The checkbox editor and the default of true apply in the "General" category.
    [System.ComponentModel.Category ("General"), MapProperty ("AllowInput"), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), System.ComponentModel.Description ("Allow edit"), System.ComponentModel.DefaultValue (typeof (bool), "true"), System.ComponentModel.Browsable (true)]
    public bool AllowEdit
    {
      get
      {
        // Unboxing with (bool) throws NullReferenceException if the helper returns null and
        // InvalidCastException if it returns a boxed value of another type. The same holds for
        // every value-type getter below.
        return (bool) this.GetIndexedValue ("AllowEdit", typeof (bool));
      }
      set
      {
        // The value is boxed and written unchanged, and no check runs here. Any validation belongs
        // to the wrapped object or to the editor's attributes.
        this.baseHmiObject ["AllowEdit"] = (object) value;
      }
    }

    // Static constant with no backing state, so it reports false for every instance and cannot be
    // changed through the proxy.
    public static bool AdvancedView
    {
      get
      {
        return false;
      }
    }

    public static bool AllTagTypesAllowed
    {
      get
      {
        // Forwards to ScreenItemView on every read with no caching, so this proxy always reports
        // the current value held there.
        return ScreenItemView.AllTagTypesAllowed;
      }
    }

    // Constant true for all instances. It is separate from the per-instance VerticalScrolling
    // value further down.
    public static bool IsVerticalScrollBarEnabled
    {
      get
      {
        return true;
      }
    }

    // The object picker is limited to library objects whose type is
    // ".RTSecurity.HmiRTAuthorization". The editor type is named by an assembly-qualified string
    // and loaded by name, and HmiObjectHandleTypeConverter turns the handle to and from text in
    // the grid.
    [TypeConverter (typeof (HmiObjectHandleTypeConverter)), ApplicableTypes (".RTSecurity.HmiRTAuthorization", ObjectPickerTypes.LibraryObject), System.ComponentModel.Category ("Security"), Editor ("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof (UITypeEditor)), System.ComponentModel.Browsable (true)]
    public HmiObjectHandle Authorization
    {
      get
      {
        // The "as" cast gives null for a missing value or a value of another type instead of
        // throwing, so callers must check for null.
        return this.GetIndexedValue ("Authorization", typeof (HmiObjectHandle)) as HmiObjectHandle;
      }
      set
      {
        this.baseHmiObject ["Authorization"] = (object) value;
      }
    }

    // RefreshProperties.All makes the property grid query every property again after this one
    // changes, so values that depend on it are shown fresh.
    [Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), MapProperty ("BackButtonVisible"), System.ComponentModel.Category ("Buttons"), RefreshProperties (RefreshProperties.All), System.ComponentModel.Description ("Back button is visible"), System.ComponentModel.DefaultValue (typeof (bool), "true"), System.ComponentModel.Browsable (true)]
    public bool BackButtonVisible
    {
      get
      {
        return (bool) this.GetIndexedValue ("BackButtonVisible", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["BackButtonVisible"] = (object) value;
      }
    }

    // Named by the class-level pipette and animation attributes as the background color.
    // ColorToRGBConverter converts it to and from text, and the grid shows White as its default.
    [System.ComponentModel.Category ("UTAH_Appearance"), TypeConverter (typeof (ColorToRGBConverter)), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof (UITypeEditor)), MapProperty ("BackColor"), System.ComponentModel.Description ("Back Color of control"), System.ComponentModel.DefaultValue (typeof (Color), "White"), System.ComponentModel.Browsable (true)]
    public Color BackColor
    {
      get
      {
        // GetNearestColor is applied on read only. The setter stores the color exactly as given,
        // so a read returns the stored color after that helper runs.
        return this.GetNearestColor ((Color) this.GetIndexedValue ("BackColor", typeof (Color)));
      }
      set
      {
        this.baseHmiObject ["BackColor"] = (object) value;
      }
    }

    // Browsable(false) hides it from the property grid, but code can still read and write it
    // through the indexer.
    [System.ComponentModel.Browsable (false)]
    public Rectangle Bounds
    {
      get
      {
        return (Rectangle) this.GetIndexedValue ("Bounds", typeof (Rectangle));
      }
      set
      {
        this.baseHmiObject ["Bounds"] = (object) value;
      }
    }

    // Read-only with no setter, so the proxy can report this value but never change it.
    public bool CanBeDeleted
    {
      get
      {
        return (bool) this.GetIndexedValue ("CanBeDeleted", typeof (bool));
      }
    }

    // Hidden from the grid and read-only. The Range attribute lists true as its only allowed
    // value, which is what CanBeGrouped_IsValid enforces.
    [SupportedDynamicTypes, Range (new object[] {(object) true}), System.ComponentModel.Browsable (false), System.ComponentModel.DefaultValue (typeof (bool), "true")]
    public bool CanBeGrouped
    {
      get
      {
        return (bool) this.GetIndexedValue ("CanBeGrouped", typeof (bool));
      }
    }

    // Accepts exactly the values listed in the Range attribute: true returns true, and false
    // returns false.
    public bool CanBeGrouped_IsValid (bool currentValue)
    {
      if (!currentValue)
        return false;
      return true;
    }

    // Edited with FontEditor and limited by FontStyleRange. HandleAs marks the stored value to be
    // treated as an HmiObjectHandle, and "Tahoma,16px" is the grid's default text.
    [FontStyleRange, TypeConverter (typeof (UIFontTypeConverter)), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof (UITypeEditor)), HandleAs ("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"), MapProperty ("ComboboxFont"), System.ComponentModel.Category ("UTAH_Text"), System.ComponentModel.DefaultValue (typeof (Font), "Tahoma,16px"), System.ComponentModel.Browsable (true)]
    public Font ComboboxFont
    {
      get
      {
        // A missing or non-Font value becomes null through the "as" cast, and that null, not an
        // exception, is what reaches GetNearestFont.
        return this.GetNearestFont (this.GetIndexedValue ("ComboboxFont", typeof (Font)) as Font);
      }
      set
      {
        this.baseHmiObject ["ComboboxFont"] = (object) value;
      }
    }

    // A string caption marked with HandleAs HmiObjectHandle and with TextCategory
    // "ScreenTC_Screen09", which places it in a text category. The grid treats the empty string as
    // its default.
    [MapProperty ("DataRecordNameCaption"), TextCategory (CategoryName="ScreenTC_Screen09"), System.ComponentModel.Category ("Labels"), HandleAs ("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"), System.ComponentModel.Description ("Caption for data record name"), System.ComponentModel.DefaultValue (typeof (string), ""), System.ComponentModel.Browsable (true)]
    public string DataRecordNameCaption
    {
      get
      {
        return this.GetIndexedValue ("DataRecordNameCaption", typeof (string)) as string;
      }
      set
      {
        this.baseHmiObject ["DataRecordNameCaption"] = (object) value;
      }
    }

    // Uses the same text category, grouping and HandleAs marking as the other "Labels" captions.
    // The indexer key is "DataRecordNrCaption".
    [HandleAs ("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"), MapProperty ("DataRecordNrCaption"), TextCategory (CategoryName="ScreenTC_Screen09"), System.ComponentModel.Category ("Labels"), System.ComponentModel.Description ("Caption for data record name"), System.ComponentModel.DefaultValue (typeof (string), ""), System.ComponentModel.Browsable (true)]
    public string DataRecordNrCaption
    {
      get
      {
        return this.GetIndexedValue ("DataRecordNrCaption", typeof (string)) as string;
      }
      set
      {
        this.baseHmiObject ["DataRecordNrCaption"] = (object) value;
      }
    }

    // Carries no MapProperty, unlike most neighbouring properties. RefreshProperties.All makes the
    // grid refresh every property after it changes.
    [Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), RefreshProperties (RefreshProperties.All), System.ComponentModel.Category ("Table"), System.ComponentModel.Description ("3D"), System.ComponentModel.DefaultValue (typeof (bool), "false"), System.ComponentModel.Browsable (true)]
    public bool Display3D
    {
      get
      {
        return (bool) this.GetIndexedValue ("Display3D", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["Display3D"] = (object) value;
      }
    }

    // The indexer key "DisplayButton2Plc" differs from the MapProperty name "ToPLCButtonVisible".
    // It defaults to true in the "Buttons" group.
    [System.ComponentModel.Description ("To PLC"), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), MapProperty ("ToPLCButtonVisible"), System.ComponentModel.Category ("Buttons"), System.ComponentModel.DefaultValue (typeof (bool), "true"), System.ComponentModel.Browsable (true)]
    public bool DisplayButton2Plc
    {
      get
      {
        return (bool) this.GetIndexedValue ("DisplayButton2Plc", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["DisplayButton2Plc"] = (object) value;
      }
    }

    // The indexer key is "DisplayButtonComparison" while MapProperty carries
    // "SynchronizeButtonVisible". It is one of the "Buttons" entries that default to false.
    [System.ComponentModel.Category ("Buttons"), MapProperty ("SynchronizeButtonVisible"), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), System.ComponentModel.Description ("Comparison"), System.ComponentModel.DefaultValue (typeof (bool), "false"), System.ComponentModel.Browsable (true)]
    public bool DisplayButtonComparison
    {
      get
      {
        return (bool) this.GetIndexedValue ("DisplayButtonComparison", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["DisplayButtonComparison"] = (object) value;
      }
    }

    // Mapped to "DeleteButtonVisible" and defaults to true. The checkbox editor writes a plain
    // bool through the setter.
    [System.ComponentModel.Category ("Buttons"), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), MapProperty ("DeleteButtonVisible"), System.ComponentModel.Description ("Delete"), System.ComponentModel.DefaultValue (typeof (bool), "true"), System.ComponentModel.Browsable (true)]
    public bool DisplayButtonDelete
    {
      get
      {
        return (bool) this.GetIndexedValue ("DisplayButtonDelete", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["DisplayButtonDelete"] = (object) value;
      }
    }

    // Mapped to "FromPLCButtonVisible". It uses the same checkbox editor and the same default of
    // true as the "To PLC" entry.
    [MapProperty ("FromPLCButtonVisible"), System.ComponentModel.DefaultValue (typeof (bool), "true"), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), System.ComponentModel.Description ("From PLC"), System.ComponentModel.Category ("Buttons"), System.ComponentModel.Browsable (true)]
    public bool DisplayButtonFromPlc
    {
      get
      {
        return (bool) this.GetIndexedValue ("DisplayButtonFromPlc", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["DisplayButtonFromPlc"] = (object) value;
      }
    }

    // Mapped to "HelpButtonVisible" and defaults to false, so the grid shows true in bold as a
    // changed value.
    [System.ComponentModel.Category ("Buttons"), MapProperty ("HelpButtonVisible"), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), System.ComponentModel.Description ("Help button"), System.ComponentModel.DefaultValue (typeof (bool), "false"), System.ComponentModel.Browsable (true)]
    public bool DisplayButtonHelp
    {
      get
      {
        return (bool) this.GetIndexedValue ("DisplayButtonHelp", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["DisplayButtonHelp"] = (object) value;
      }
    }

    // Mapped to "NewButtonVisible" and defaults to true in the "Buttons" category.
    [Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), MapProperty ("NewButtonVisible"), System.ComponentModel.Category ("Buttons"), System.ComponentModel.Description ("New"), System.ComponentModel.DefaultValue (typeof (bool), "true"), System.ComponentModel.Browsable (true)]
    public bool DisplayButtonNew
    {
      get
      {
        return (bool) this.GetIndexedValue ("DisplayButtonNew", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["DisplayButtonNew"] = (object) value;
      }
    }

    // Mapped to "SaveButtonVisible" and defaults to true. The related "Save As" entry below
    // defaults to false.
    [Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), MapProperty ("SaveButtonVisible"), System.ComponentModel.Category ("Buttons"), System.ComponentModel.Description ("Save"), System.ComponentModel.DefaultValue (typeof (bool), "true"), System.ComponentModel.Browsable (true)]
    public bool DisplayButtonSave
    {
      get
      {
        return (bool) this.GetIndexedValue ("DisplayButtonSave", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["DisplayButtonSave"] = (object) value;
      }
    }

    // Mapped to "SaveAsButtonVisible" and defaults to false.
    [System.ComponentModel.Category ("Buttons"), MapProperty ("SaveAsButtonVisible"), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), System.ComponentModel.Description ("Save As"), System.ComponentModel.DefaultValue (typeof (bool), "false"), System.ComponentModel.Browsable (true)]
    public bool DisplayButtonSaveAs
    {
      get
      {
        return (bool) this.GetIndexedValue ("DisplayButtonSaveAs", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["DisplayButtonSaveAs"] = (object) value;
      }
    }

    // The indexer key is "DisplayComboBox" while MapProperty carries "RecipeVisible". It sits in
    // the "General" category and defaults to true.
    [System.ComponentModel.Category ("General"), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), MapProperty ("RecipeVisible"), System.ComponentModel.Description ("Display combo box"), System.ComponentModel.DefaultValue (typeof (bool), "true"), System.ComponentModel.Browsable (true)]
    public bool DisplayComboBox
    {
      get
      {
        return (bool) this.GetIndexedValue ("DisplayComboBox", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["DisplayComboBox"] = (object) value;
      }
    }

    // Mapped to "GridVisible" in the "Table" category and defaults to true.
    [MapProperty ("GridVisible"), System.ComponentModel.DefaultValue (typeof (bool), "true"), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), System.ComponentModel.Category ("Table"), System.ComponentModel.Description ("GridLines"), System.ComponentModel.Browsable (true)]
    public bool DisplayGridLines
    {
      get
      {
        return (bool) this.GetIndexedValue ("DisplayGridLines", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["DisplayGridLines"] = (object) value;
      }
    }

    // Mapped to "CaptionVisible" in the "Labels" category and defaults to true.
    [Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), MapProperty ("CaptionVisible"), System.ComponentModel.DefaultValue (typeof (bool), "true"), System.ComponentModel.Category ("Labels"), System.ComponentModel.Description ("Display Labeling"), System.ComponentModel.Browsable (true)]
    public bool DisplayLabeling
    {
      get
      {
        return (bool) this.GetIndexedValue ("DisplayLabeling", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["DisplayLabeling"] = (object) value;
      }
    }

    // Mapped to "NumbersVisible" and grouped under "UTAH_Layout" rather than "Table".
    [Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), MapProperty ("NumbersVisible"), System.ComponentModel.Category ("UTAH_Layout"), System.ComponentModel.Description ("Display Numbers"), System.ComponentModel.DefaultValue (typeof (bool), "true"), System.ComponentModel.Browsable (true)]
    public bool DisplayNumbers
    {
      get
      {
        return (bool) this.GetIndexedValue ("DisplayNumbers", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["DisplayNumbers"] = (object) value;
      }
    }

    // Hidden from the grid, defaults to 0 and has no MapProperty or range check, so any int the
    // caller sets is written unchanged.
    [System.ComponentModel.DefaultValue (typeof (int), "0"), System.ComponentModel.Browsable (false), System.ComponentModel.Category ("General")]
    public int DisplaySize
    {
      get
      {
        return (int) this.GetIndexedValue ("DisplaySize", typeof (int));
      }
      set
      {
        this.baseHmiObject ["DisplaySize"] = (object) value;
      }
    }

    // Mapped to "StatuslineVisible" under "UTAH_Appearance". StatuslineFont further down is the
    // matching font.
    [Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), MapProperty ("StatuslineVisible"), System.ComponentModel.Category ("UTAH_Appearance"), System.ComponentModel.Description ("Display Status Bar"), System.ComponentModel.DefaultValue (typeof (bool), "true"), System.ComponentModel.Browsable (true)]
    public bool DisplayStatusBar
    {
      get
      {
        return (bool) this.GetIndexedValue ("DisplayStatusBar", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["DisplayStatusBar"] = (object) value;
      }
    }

    // Mapped to "LvVisibility" in the "Table" category and defaults to true.
    [Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), System.ComponentModel.Category ("Table"), MapProperty ("LvVisibility"), System.ComponentModel.Description ("Display table"), System.ComponentModel.DefaultValue (typeof (bool), "true"), System.ComponentModel.Browsable (true)]
    public bool DisplayTable
    {
      get
      {
        return (bool) this.GetIndexedValue ("DisplayTable", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["DisplayTable"] = (object) value;
      }
    }

    // Grouped under "Security" and marked as taking Double dynamic values. It has no MapProperty,
    // so only the indexer key "Enabled" links it to the wrapped object.
    [Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), SupportedDynamicTypes (Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Double), System.ComponentModel.Category ("Security"), System.ComponentModel.DefaultValue (typeof (bool), "true"), System.ComponentModel.Browsable (true)]
    public bool Enabled
    {
      get
      {
        return (bool) this.GetIndexedValue ("Enabled", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["Enabled"] = (object) value;
      }
    }

    // Uses TextCategory "ScreenTC_Screen08" rather than the "Screen09" category of the recipe and
    // data-record captions. ValueCaption shares this category.
    [MapProperty ("EntryNameCaption"), TextCategory (CategoryName="ScreenTC_Screen08"), System.ComponentModel.Category ("Labels"), HandleAs ("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"), System.ComponentModel.Description ("Caption for entry name"), System.ComponentModel.DefaultValue (typeof (string), ""), System.ComponentModel.Browsable (true)]
    public string EntryNameCaption
    {
      get
      {
        return this.GetIndexedValue ("EntryNameCaption", typeof (string)) as string;
      }
      set
      {
        this.baseHmiObject ["EntryNameCaption"] = (object) value;
      }
    }

    // Has no Browsable attribute, so the grid shows it by default. It belongs to the "SimpleView"
    // group with a default of false.
    [Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), System.ComponentModel.DefaultValue (typeof (bool), "false"), MapProperty ("EntryValueColFirst"), System.ComponentModel.Category ("SimpleView"), System.ComponentModel.Description ("First Position of entry value column")]
    public bool EntryValueColFirst
    {
      get
      {
        return (bool) this.GetIndexedValue ("EntryValueColFirst", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["EntryValueColFirst"] = (object) value;
      }
    }

    // Range limits it to 0 through 0x7FFF, that is 32767, and EntryValueFieldLength_IsValid checks
    // the same bounds. The spin editor starts from the default of 4.
    [Range (MinValue = 0, MaxValue = 0x00007FFF), MapProperty ("EntryValueFieldLength"), System.ComponentModel.DefaultValue (typeof (int), "4"), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor), typeof (UITypeEditor)), System.ComponentModel.Category ("SimpleView"), System.ComponentModel.Description ("Entry value field length")]
    public int EntryValueFieldLength
    {
      get
      {
        return (int) this.GetIndexedValue ("EntryValueFieldLength", typeof (int));
      }
      set
      {
        this.baseHmiObject ["EntryValueFieldLength"] = (object) value;
      }
    }

    // Checks the same bounds as the Range attribute, inclusive at both ends. For example, 0 and
    // 32767 return true, while -1 and 32768 each fail one of the two tests and return false.
    public bool EntryValueFieldLength_IsValid (int currentValue)
    {
      if (currentValue < 0)
        return false;
      if (currentValue > 0x00007FFF)
        return false;
      return true;
    }

    // MapProperty has no argument here, unlike the named mappings elsewhere. UIEnumComboEditor and
    // UIEnumTypeConverter offer the RecipeViewBasicEntryValuePos values, and "Top" is the default.
    [MapProperty, System.ComponentModel.DefaultValue (typeof (RecipeViewBasicEntryValuePos), "Top"), System.ComponentModel.Category ("SimpleView"), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof (UITypeEditor)), System.ComponentModel.Description ("First Position of entry value column"), TypeConverter (typeof (UIEnumTypeConverter))]
    public RecipeViewBasicEntryValuePos EntryValuePos
    {
      get
      {
        return (RecipeViewBasicEntryValuePos) this.GetIndexedValue ("EntryValuePos", typeof (RecipeViewBasicEntryValuePos));
      }
      set
      {
        this.baseHmiObject ["EntryValuePos"] = (object) value;
      }
    }

    // Boolean "SimpleView" setting with a default of false and no Browsable attribute, so it shows
    // in the grid.
    [System.ComponentModel.Description ("Fit to size"), System.ComponentModel.Category ("SimpleView"), MapProperty ("FitToSize"), System.ComponentModel.DefaultValue (typeof (bool), "false"), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor))]
    public bool FitToSize
    {
      get
      {
        return (bool) this.GetIndexedValue ("FitToSize", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["FitToSize"] = (object) value;
      }
    }

    // Hidden from the grid. It is named by the class-level AnimationAppearanceFlashing attribute,
    // its Range lists FlashingType.None as the only allowed value, and None is also the default.
    [System.ComponentModel.Category ("Flashing"), SupportedDynamicTypes (Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Double), Range (new object[] {global::Siemens.Welrator.Hmi.Utah.GraphX.FlashingType.None}), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof (UITypeEditor)), TypeConverter (typeof (UIEnumTypeConverter)), System.ComponentModel.DefaultValue (global::Siemens.Welrator.Hmi.Utah.GraphX.FlashingType.None), System.ComponentModel.Browsable (false)]
    public global::Siemens.Welrator.Hmi.Utah.GraphX.FlashingType Flashing
    {
      get
      {
        return (global::Siemens.Welrator.Hmi.Utah.GraphX.FlashingType) this.GetIndexedValue ("Flashing", typeof (global::Siemens.Welrator.Hmi.Utah.GraphX.FlashingType));
      }
      set
      {
        this.baseHmiObject ["Flashing"] = (object) value;
      }
    }

    // Stored unchanged by the setter but passed through GetNearestColor on read, like the other
    // color properties. The default is White.
    [Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof (UITypeEditor)), MapProperty ("FocusColor"), System.ComponentModel.Category ("UTAH_Appearance"), TypeConverter (typeof (ColorToRGBConverter)), System.ComponentModel.Description ("Color of focus"), System.ComponentModel.DefaultValue (typeof (Color), "White"), System.ComponentModel.Browsable (true)]
    public Color FocusColor
    {
      get
      {
        return this.GetNearestColor ((Color) this.GetIndexedValue ("FocusColor", typeof (Color)));
      }
      set
      {
        this.baseHmiObject ["FocusColor"] = (object) value;
      }
    }

    // Uses a spin editor with a default of 1, but it has no Range attribute and no _IsValid
    // method, so no bounds are declared for it.
    [Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor), typeof (UITypeEditor)), MapProperty ("FocusWidth"), System.ComponentModel.Category ("UTAH_Appearance"), System.ComponentModel.Description ("Focus width"), System.ComponentModel.DefaultValue (typeof (int), "1"), System.ComponentModel.Browsable (true)]
    public int FocusWidth
    {
      get
      {
        return (int) this.GetIndexedValue ("FocusWidth", typeof (int));
      }
      set
      {
        this.baseHmiObject ["FocusWidth"] = (object) value;
      }
    }

    // The class-level FontPropertyName attribute names this as the control's main font. Reads pass
    // through GetNearestFont after an "as Font" cast that can yield null.
    [Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof (UITypeEditor)), HandleAs ("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"), MapProperty ("Font"), System.ComponentModel.Category ("UTAH_Text"), FontStyleRange, TypeConverter (typeof (UIFontTypeConverter)), System.ComponentModel.DefaultValue (typeof (Font), "Tahoma,16px"), System.ComponentModel.Browsable (true)]
    public Font Font
    {
      get
      {
        return this.GetNearestFont (this.GetIndexedValue ("Font", typeof (Font)) as Font);
      }
      set
      {
        this.baseHmiObject ["Font"] = (object) value;
      }
    }

    // Has no TypeConverter or Description, unlike most other color properties, so the grid falls
    // back to Color's own converter. The default is Black.
    [Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof (UITypeEditor)), MapProperty ("ForeColor"), System.ComponentModel.Category ("UTAH_Appearance"), System.ComponentModel.DefaultValue (typeof (Color), "Black"), System.ComponentModel.Browsable (true)]
    public Color ForeColor
    {
      get
      {
        return this.GetNearestColor ((Color) this.GetIndexedValue ("ForeColor", typeof (Color)));
      }
      set
      {
        this.baseHmiObject ["ForeColor"] = (object) value;
      }
    }

    // Header font for the table. It has the same FontEditor, FontStyleRange, HandleAs marking and
    // "Tahoma,16px" default as the other fonts.
    [Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof (UITypeEditor)), MapProperty ("HeaderFont"), HandleAs ("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"), System.ComponentModel.DefaultValue (typeof (Font), "Tahoma,16px"), System.ComponentModel.Category ("UTAH_Text"), FontStyleRange, TypeConverter (typeof (UIFontTypeConverter)), System.ComponentModel.Browsable (true)]
    public Font HeaderFont
    {
      get
      {
        return this.GetNearestFont (this.GetIndexedValue ("HeaderFont", typeof (Font)) as Font);
      }
      set
      {
        this.baseHmiObject ["HeaderFont"] = (object) value;
      }
    }

    // Range limits it to 0 through 0x1388, that is 5000. PropertyChangedEvent and the dynamic-type
    // flags mark it as an animatable layout value, and UISpinEditorPrxLimits is the editor.
    [Range (MinValue = 0, MaxValue = 0x00001388), PropertyChangedEvent, SupportedDynamicTypes (Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Double | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Legacy_PropertyList), System.ComponentModel.DefaultValue (typeof (int), "80"), System.ComponentModel.Category ("UTAH_Layout"), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof (UITypeEditor)), System.ComponentModel.Browsable (true)]
    public int Height
    {
      get
      {
        return (int) this.GetIndexedValue ("Height", typeof (int));
      }
      set
      {
        this.baseHmiObject ["Height"] = (object) value;
      }
    }

    // Checks the same inclusive bounds as the Range attribute. For example, 5000 returns true,
    // 5001 fails the upper test and returns false, and -1 fails the lower test.
    public bool Height_IsValid (int currentValue)
    {
      if (currentValue < 0)
        return false;
      if (currentValue > 0x00001388)
        return false;
      return true;
    }

    // Hidden flag with a default of false. The setter writes it like any other indexed value, with
    // no special handling in the proxy.
    [MapProperty ("IsRunningUnderCE"), System.ComponentModel.DefaultValue (typeof (bool), "false"), System.ComponentModel.Category ("General"), System.ComponentModel.Browsable (false)]
    public bool IsRunningUnderCE
    {
      get
      {
        return (bool) this.GetIndexedValue ("IsRunningUnderCE", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["IsRunningUnderCE"] = (object) value;
      }
    }

    // Read-only and without attributes, so the grid shows it but offers no way to change it.
    public bool IsSizeable
    {
      get
      {
        return (bool) this.GetIndexedValue ("IsSizeable", typeof (bool));
      }
    }

    // The indexer key "KeyboardOnline" differs from the MapProperty name "EnableShortcuts". It
    // defaults to true under "UTAH_Misc".
    [MapProperty ("EnableShortcuts"), System.ComponentModel.Category ("UTAH_Misc"), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), System.ComponentModel.Description ("KeyBoard Online Operation"), System.ComponentModel.DefaultValue (typeof (bool), "true"), System.ComponentModel.Browsable (true)]
    public bool KeyboardOnline
    {
      get
      {
        return (bool) this.GetIndexedValue ("KeyboardOnline", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["KeyboardOnline"] = (object) value;
      }
    }

    // The editor and the type converter are both given as assembly-qualified type-name strings, so
    // they are loaded by name when the grid needs them. The default layer is 0.
    [Editor ("Siemens.Welrator.Hmi.Utah.GraphX.UIScreenItemLayerEditor,Siemens.Welrator.Hmi.GraphX.GraphXScreen", typeof (UITypeEditor)), PropertyChangedEvent, SupportedDynamicTypes, TypeConverter ("Siemens.Welrator.Hmi.Utah.GraphX.UIScrennItemLayerTypeConverter,Siemens.Welrator.Hmi.GraphX.GraphXScreen"), System.ComponentModel.Category ("UTAH_Misc"), System.ComponentModel.DefaultValue (typeof (int), "0"), System.ComponentModel.Browsable (true)]
    public int Layer
    {
      get
      {
        return (int) this.GetIndexedValue ("Layer", typeof (int));
      }
      set
      {
        this.baseHmiObject ["Layer"] = (object) value;
      }
    }

    // Range limits it to -32767 through 32767, so it can be negative, unlike Width and Height. It
    // is marked for property-changed events and dynamic values.
    [Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof (UITypeEditor)), Range (MinValue = -32767, MaxValue = 0x00007FFF), SupportedDynamicTypes (Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Double | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Legacy_PropertyList), PropertyChangedEvent, System.ComponentModel.DefaultValue (typeof (int), "0"), System.ComponentModel.Category ("UTAH_Layout")]
    public int Left
    {
      get
      {
        return (int) this.GetIndexedValue ("Left", typeof (int));
      }
      set
      {
        this.baseHmiObject ["Left"] = (object) value;
      }
    }

    // Inclusive bounds matching the Range attribute. For example, -32767 and 32767 return true,
    // and -32768 returns false because it is below the lower limit.
    public bool Left_IsValid (int currentValue)
    {
      if (currentValue < -32767)
        return false;
      if (currentValue > 0x00007FFF)
        return false;
      return true;
    }

    // Hidden "SimpleView" value with no DefaultValue or range check, so the grid never shows it
    // and the setter accepts any int.
    [System.ComponentModel.Category ("SimpleView"), System.ComponentModel.Description ("Height of list area"), System.ComponentModel.Browsable (false), MapProperty ("ListAreaHeight")]
    public int ListAreaHeight
    {
      get
      {
        return (int) this.GetIndexedValue ("ListAreaHeight", typeof (int));
      }
      set
      {
        this.baseHmiObject ["ListAreaHeight"] = (object) value;
      }
    }

    // Hidden companion to ListAreaHeight with the same lack of default and bounds.
    [System.ComponentModel.Description ("Width of list area"), System.ComponentModel.Browsable (false), System.ComponentModel.Category ("SimpleView"), MapProperty ("ListAreaWidth")]
    public int ListAreaWidth
    {
      get
      {
        return (int) this.GetIndexedValue ("ListAreaWidth", typeof (int));
      }
      set
      {
        this.baseHmiObject ["ListAreaWidth"] = (object) value;
      }
    }

    // Has no attributes, so the grid shows it under its default category. It is read and written
    // as a Point under the key "Location".
    public Point Location
    {
      get
      {
        return (Point) this.GetIndexedValue ("Location", typeof (Point));
      }
      set
      {
        this.baseHmiObject ["Location"] = (object) value;
      }
    }

    // RefreshProperties.All makes the grid refresh all values after a change. It is mapped to
    // "MenuButtonVisible" and defaults to true.
    [Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), System.ComponentModel.Category ("Buttons"), MapProperty ("MenuButtonVisible"), System.ComponentModel.DefaultValue (typeof (bool), "true"), RefreshProperties (RefreshProperties.All), System.ComponentModel.Description ("Menu button is visible"), System.ComponentModel.Browsable (true)]
    public bool MenuButtonVisible
    {
      get
      {
        return (bool) this.GetIndexedValue ("MenuButtonVisible", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["MenuButtonVisible"] = (object) value;
      }
    }

    // CharacterRestriction limits the characters allowed in the name, and PropertyChangedEvent
    // marks changes to it as events. It has no DefaultValue, so the grid always treats it as set.
    [CharacterRestriction, SupportedDynamicTypes, PropertyChangedEvent, System.ComponentModel.Category ("UTAH_Misc"), System.ComponentModel.Browsable (true)]
    public string Name
    {
      get
      {
        return this.GetIndexedValue ("Name", typeof (string)) as string;
      }
      set
      {
        this.baseHmiObject ["Name"] = (object) value;
      }
    }

    // Hidden column width with no default or bounds in this proxy.
    [System.ComponentModel.Browsable (false)]
    public int NameColumnWidth
    {
      get
      {
        return (int) this.GetIndexedValue ("NameColumnWidth", typeof (int));
      }
      set
      {
        this.baseHmiObject ["NameColumnWidth"] = (object) value;
      }
    }

    // The indexer key "NumberOfLines" differs from the MapProperty name "LinesPerItem". It
    // defaults to 4 with a spin editor, and no Range or _IsValid check is declared.
    [System.ComponentModel.Category ("SimpleView"), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor), typeof (UITypeEditor)), System.ComponentModel.Description ("Number of Lines"), MapProperty ("LinesPerItem"), System.ComponentModel.DefaultValue (typeof (int), "4")]
    public int NumberOfLines
    {
      get
      {
        return (int) this.GetIndexedValue ("NumberOfLines", typeof (int));
      }
      set
      {
        this.baseHmiObject ["NumberOfLines"] = (object) value;
      }
    }

    // Read-only and returned uncast as object, so unlike the typed getters it cannot throw a cast
    // exception here.
    [System.ComponentModel.Browsable (false)]
    public object Object
    {
      get
      {
        return this.GetIndexedValue ("Object", typeof (object));
      }
    }

    // The setter comes before the getter here, which has no effect on behavior. Unboxing to Guid
    // throws if the stored value is null or not a Guid.
    [System.ComponentModel.Browsable (false)]
    public Guid OcxGuid
    {
      set
      {
        this.baseHmiObject ["OcxGuid"] = (object) value;
      }
      get
      {
        return (Guid) this.GetIndexedValue ("OcxGuid", typeof (Guid));
      }
    }

    // NotCloned marks this value to be left out when the object is cloned. It holds a Windows
    // Forms AxHost.State, and the "as" cast yields null for any other stored type.
    [NotCloned, System.ComponentModel.Browsable (false)]
    public AxHost.State OcxState
    {
      get
      {
        return this.GetIndexedValue ("OcxState", typeof (AxHost.State)) as AxHost.State;
      }
      set
      {
        this.baseHmiObject ["OcxState"] = (object) value;
      }
    }

    // Read-only byte array, also marked NotCloned. The "as" cast yields null when no byte array is
    // stored.
    [NotCloned, System.ComponentModel.Browsable (false)]
    public byte[] OcxStateForEs2Rt
    {
      get
      {
        return this.GetIndexedValue ("OcxStateForEs2Rt", typeof (byte[])) as byte[];
      }
    }

    // The picker accepts ".Recipe.HmiRecipe" objects, checked with both CheckStartsWith and
    // TypeCheck. RefreshProperties.Repaint makes the grid redraw after a change instead of fully
    // re-querying.
    [Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor), typeof (UITypeEditor)), RefreshProperties (RefreshProperties.Repaint), System.ComponentModel.Category ("General"), ApplicableTypes (".Recipe.HmiRecipe", "UIObjectPickerEditor", "", "", true, true, ValidationStyle.CheckStartsWith | ValidationStyle.TypeCheck), System.ComponentModel.Description ("Fixed recipe name"), TypeConverter (typeof (HmiObjectHandleTypeConverter)), System.ComponentModel.Browsable (true)]
    public HmiObjectHandle Recipe
    {
      get
      {
        return this.GetIndexedValue ("Recipe", typeof (HmiObjectHandle)) as HmiObjectHandle;
      }
      set
      {
        this.baseHmiObject ["Recipe"] = (object) value;
      }
    }

    // Hidden string that the proxy reads and writes by name with no mapping or default.
    [System.ComponentModel.Browsable (false)]
    public string RecipeName
    {
      get
      {
        return this.GetIndexedValue ("RecipeName", typeof (string)) as string;
      }
      set
      {
        this.baseHmiObject ["RecipeName"] = (object) value;
      }
    }

    // Recipe-name caption in the "ScreenTC_Screen09" text category, treated as an HmiObjectHandle
    // through HandleAs, with an empty default.
    [HandleAs ("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"), MapProperty ("RecipeNameCaption"), TextCategory (CategoryName="ScreenTC_Screen09"), System.ComponentModel.Category ("Labels"), System.ComponentModel.Description ("Caption for recipe name"), System.ComponentModel.DefaultValue (typeof (string), ""), System.ComponentModel.Browsable (true)]
    public string RecipeNameCaption
    {
      get
      {
        return this.GetIndexedValue ("RecipeNameCaption", typeof (string)) as string;
      }
      set
      {
        this.baseHmiObject ["RecipeNameCaption"] = (object) value;
      }
    }

    // Recipe-number caption in the same text category and "Labels" group as the recipe-name
    // caption.
    [System.ComponentModel.Category ("Labels"), HandleAs ("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"), TextCategory (CategoryName="ScreenTC_Screen09"), System.ComponentModel.Description ("Caption for recipe number"), MapProperty ("RecipeNrCaption"), System.ComponentModel.DefaultValue (typeof (string), ""), System.ComponentModel.Browsable (true)]
    public string RecipeNrCaption
    {
      get
      {
        return this.GetIndexedValue ("RecipeNrCaption", typeof (string)) as string;
      }
      set
      {
        this.baseHmiObject ["RecipeNrCaption"] = (object) value;
      }
    }

    // Has no Browsable attribute, so the grid shows it. It defaults to true and is mapped to
    // "RecipeNrColFirst".
    [Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), System.ComponentModel.Category ("SimpleView"), MapProperty ("RecipeNrColFirst"), System.ComponentModel.Description ("First Position of recipe number column"), System.ComponentModel.DefaultValue (typeof (bool), "true")]
    public bool RecipeNrColFirst
    {
      get
      {
        return (bool) this.GetIndexedValue ("RecipeNrColFirst", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["RecipeNrColFirst"] = (object) value;
      }
    }

    // Hidden int read by unboxing, so a stored value that is not a boxed int throws
    // InvalidCastException.
    [System.ComponentModel.Browsable (false)]
    public int RecipeNumber
    {
      get
      {
        return (int) this.GetIndexedValue ("RecipeNumber", typeof (int));
      }
      set
      {
        this.baseHmiObject ["RecipeNumber"] = (object) value;
      }
    }

    // Hidden string that yields null rather than throwing when the stored value is absent or of
    // another type.
    [System.ComponentModel.Browsable (false)]
    public string RecordName
    {
      get
      {
        return this.GetIndexedValue ("RecordName", typeof (string)) as string;
      }
      set
      {
        this.baseHmiObject ["RecordName"] = (object) value;
      }
    }

    // Visible "SimpleView" flag with a default of true, mapped under the same name.
    [System.ComponentModel.Category ("SimpleView"), MapProperty ("RecordNrColFirst"), System.ComponentModel.DefaultValue (typeof (bool), "true"), System.ComponentModel.Description ("First Position of record number column"), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor))]
    public bool RecordNrColFirst
    {
      get
      {
        return (bool) this.GetIndexedValue ("RecordNrColFirst", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["RecordNrColFirst"] = (object) value;
      }
    }

    // Hidden record number whose getter has the same unboxing rules as RecipeNumber.
    [System.ComponentModel.Browsable (false)]
    public int RecordNumber
    {
      get
      {
        return (int) this.GetIndexedValue ("RecordNumber", typeof (int));
      }
      set
      {
        this.baseHmiObject ["RecordNumber"] = (object) value;
      }
    }

    // Mapped to "RenameButtonVisible" and defaults to false, unlike the Back and Menu buttons,
    // which default to true.
    [System.ComponentModel.Category ("Buttons"), MapProperty ("RenameButtonVisible"), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), System.ComponentModel.Description ("rename button is visible"), System.ComponentModel.DefaultValue (typeof (bool), "false"), System.ComponentModel.Browsable (true)]
    public bool RenameButtonVisible
    {
      get
      {
        return (bool) this.GetIndexedValue ("RenameButtonVisible", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["RenameButtonVisible"] = (object) value;
      }
    }

    // Default DarkBlue, stored unchanged on write and adjusted by GetNearestColor on read.
    [MapProperty ("SelectionBackColor"), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof (UITypeEditor)), System.ComponentModel.Category ("UTAH_Appearance"), System.ComponentModel.Description ("Background color of the selected item"), TypeConverter (typeof (ColorToRGBConverter)), System.ComponentModel.DefaultValue (typeof (Color), "DarkBlue"), System.ComponentModel.Browsable (true)]
    public Color SelectionBackColor
    {
      get
      {
        return this.GetNearestColor ((Color) this.GetIndexedValue ("SelectionBackColor", typeof (Color)));
      }
      set
      {
        this.baseHmiObject ["SelectionBackColor"] = (object) value;
      }
    }

    // Text color for the selected item, default White. It pairs with SelectionBackColor.
    [Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof (UITypeEditor)), MapProperty ("SelectionForeColor"), System.ComponentModel.Category ("UTAH_Appearance"), System.ComponentModel.DefaultValue (typeof (Color), "White"), System.ComponentModel.Description ("Text color of the selected item"), TypeConverter (typeof (ColorToRGBConverter)), System.ComponentModel.Browsable (true)]
    public Color SelectionForeColor
    {
      get
      {
        return this.GetNearestColor ((Color) this.GetIndexedValue ("SelectionForeColor", typeof (Color)));
      }
      set
      {
        this.baseHmiObject ["SelectionForeColor"] = (object) value;
      }
    }

    // Typed as the ViewTypeEs enum and edited through an enum combo box. RefreshProperties.All
    // makes the grid reload every property after a change.
    [RefreshProperties (RefreshProperties.All), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor), typeof (UITypeEditor)), System.ComponentModel.DefaultValue (typeof (int), "1"), System.ComponentModel.Category ("General"), System.ComponentModel.Description ("Simple View"), TypeConverter (typeof (UIEnumTypeConverter)), System.ComponentModel.Browsable (true)]
    public ViewTypeEs SimpleView
    {
      get
      {
        return (ViewTypeEs) this.GetIndexedValue ("SimpleView", typeof (ViewTypeEs));
      }
      set
      {
        this.baseHmiObject ["SimpleView"] = (object) value;
      }
    }

    // Has no Category, so the grid places it under its default "Misc" group. Its default of
    // "168,80" matches the Width default of 168 and the Height default of 80.
    [SupportedDynamicTypes (Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Double | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Legacy_PropertyList), PropertyChangedEvent, System.ComponentModel.DefaultValue (typeof (Size), "168,80")]
    public Size Size
    {
      get
      {
        return (Size) this.GetIndexedValue ("Size", typeof (Size));
      }
      set
      {
        this.baseHmiObject ["Size"] = (object) value;
      }
    }

    // Status-line font with the same editor, converter, HandleAs marking and default as the other
    // fonts.
    [HandleAs ("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"), FontStyleRange, Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontEditor), typeof (UITypeEditor)), MapProperty ("StatuslineFont"), System.ComponentModel.DefaultValue (typeof (Font), "Tahoma,16px"), System.ComponentModel.Category ("UTAH_Text"), TypeConverter (typeof (UIFontTypeConverter)), System.ComponentModel.Browsable (true)]
    public Font StatuslineFont
    {
      get
      {
        return this.GetNearestFont (this.GetIndexedValue ("StatuslineFont", typeof (Font)) as Font);
      }
      set
      {
        this.baseHmiObject ["StatuslineFont"] = (object) value;
      }
    }

    // Hidden. Range allows -1 through 32767, so -1 is accepted while other negative values are
    // not, and the default is 1.
    [System.ComponentModel.Browsable (false), System.ComponentModel.Category ("General"), Range (MinValue = -1, MaxValue = 0x00007FFF), System.ComponentModel.DefaultValue (typeof (int), "1")]
    public int TabIndex
    {
      get
      {
        return (int) this.GetIndexedValue ("TabIndex", typeof (int));
      }
      set
      {
        this.baseHmiObject ["TabIndex"] = (object) value;
      }
    }

    // Inclusive bounds matching the Range attribute. For example, -1 returns true, -2 returns
    // false, and 32768 returns false.
    public bool TabIndex_IsValid (int currentValue)
    {
      if (currentValue < -1)
        return false;
      if (currentValue > 0x00007FFF)
        return false;
      return true;
    }

    // Table background color with a default of White, grouped under "Table".
    [MapProperty ("TableBackColor"), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof (UITypeEditor)), System.ComponentModel.Category ("Table"), TypeConverter (typeof (ColorToRGBConverter)), System.ComponentModel.Description ("Back color of table"), System.ComponentModel.DefaultValue (typeof (Color), "White"), System.ComponentModel.Browsable (true)]
    public Color TableBackColor
    {
      get
      {
        return this.GetNearestColor ((Color) this.GetIndexedValue ("TableBackColor", typeof (Color)));
      }
      set
      {
        this.baseHmiObject ["TableBackColor"] = (object) value;
      }
    }

    // Table text color with a default of Black.
    [MapProperty ("TableForeColor"), System.ComponentModel.Category ("Table"), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof (UITypeEditor)), TypeConverter (typeof (ColorToRGBConverter)), System.ComponentModel.Description ("Fore color of table"), System.ComponentModel.DefaultValue (typeof (Color), "Black"), System.ComponentModel.Browsable (true)]
    public Color TableForeColor
    {
      get
      {
        return this.GetNearestColor ((Color) this.GetIndexedValue ("TableForeColor", typeof (Color)));
      }
      set
      {
        this.baseHmiObject ["TableForeColor"] = (object) value;
      }
    }

    // Gridline color with a default of Gray. It is read through GetNearestColor like the other
    // colors.
    [TypeConverter (typeof (ColorToRGBConverter)), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof (UITypeEditor)), MapProperty ("TableGridlineColor"), System.ComponentModel.Category ("Table"), System.ComponentModel.Description ("Color of gridlines"), System.ComponentModel.DefaultValue (typeof (Color), "Gray"), System.ComponentModel.Browsable (true)]
    public Color TableGridlineColor
    {
      get
      {
        return this.GetNearestColor ((Color) this.GetIndexedValue ("TableGridlineColor", typeof (Color)));
      }
      set
      {
        this.baseHmiObject ["TableGridlineColor"] = (object) value;
      }
    }

    // The default is written as a hexadecimal string instead of a color name, and the grid's
    // converter turns it into a Color.
    [TypeConverter (typeof (ColorToRGBConverter)), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof (UITypeEditor)), MapProperty ("TableHeaderBackColor"), System.ComponentModel.Category ("Table"), System.ComponentModel.Description ("Header back color of table"), System.ComponentModel.DefaultValue (typeof (Color), "0x808080"), System.ComponentModel.Browsable (true)]
    public Color TableHeaderBackColor
    {
      get
      {
        return this.GetNearestColor ((Color) this.GetIndexedValue ("TableHeaderBackColor", typeof (Color)));
      }
      set
      {
        this.baseHmiObject ["TableHeaderBackColor"] = (object) value;
      }
    }

    // Header text color with a default of White. It pairs with TableHeaderBackColor.
    [Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIColorEditor), typeof (UITypeEditor)), MapProperty ("TableHeaderForeColor"), TypeConverter (typeof (ColorToRGBConverter)), System.ComponentModel.Category ("Table"), System.ComponentModel.Description ("Header forecolor of table"), System.ComponentModel.DefaultValue (typeof (Color), "White"), System.ComponentModel.Browsable (true)]
    public Color TableHeaderForeColor
    {
      get
      {
        return this.GetNearestColor ((Color) this.GetIndexedValue ("TableHeaderForeColor", typeof (Color)));
      }
      set
      {
        this.baseHmiObject ["TableHeaderForeColor"] = (object) value;
      }
    }

    // The picker accepts ".Tag.HmiTag" objects, checked with CheckStartsWith only, and
    // AdvancedTagTypeConverter handles the text form. It has no DefaultValue, and the getter
    // yields null when no handle is stored.
    [TypeConverter (typeof (AdvancedTagTypeConverter)), Editor ("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof (UITypeEditor)), ApplicableTypes (".Tag.HmiTag", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", "", "", true, true, global::Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.CheckStartsWith, false), System.ComponentModel.Category ("General"), System.ComponentModel.Description ("Tag for data record"), System.ComponentModel.Browsable (true)]
    public HmiObjectHandle Tag4DataRecord
    {
      get
      {
        return this.GetIndexedValue ("Tag4DataRecord", typeof (HmiObjectHandle)) as HmiObjectHandle;
      }
      set
      {
        this.baseHmiObject ["Tag4DataRecord"] = (object) value;
      }
    }

    // Configured exactly like Tag4DataRecord, with the same picker, converter and validation. Only
    // the indexer key and the description differ.
    [TypeConverter (typeof (AdvancedTagTypeConverter)), Editor ("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI", typeof (UITypeEditor)), ApplicableTypes (".Tag.HmiTag", "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor", "", "", true, true, global::Siemens.Welrator.Hmi.Utah.Common.Base.ValidationStyle.CheckStartsWith, false), System.ComponentModel.Category ("General"), System.ComponentModel.Description ("Tag for recipe number"), System.ComponentModel.Browsable (true)]
    public HmiObjectHandle Tag4RecipeNumber
    {
      get
      {
        return this.GetIndexedValue ("Tag4RecipeNumber", typeof (HmiObjectHandle)) as HmiObjectHandle;
      }
      set
      {
        this.baseHmiObject ["Tag4RecipeNumber"] = (object) value;
      }
    }

    // Same Range of -32767 to 32767, dynamic-type flags and editor as Left.
    [Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof (UITypeEditor)), Range (MinValue = -32767, MaxValue = 0x00007FFF), PropertyChangedEvent, SupportedDynamicTypes (Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Double | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Legacy_PropertyList), System.ComponentModel.DefaultValue (typeof (int), "0"), System.ComponentModel.Category ("UTAH_Layout")]
    public int Top
    {
      get
      {
        return (int) this.GetIndexedValue ("Top", typeof (int));
      }
      set
      {
        this.baseHmiObject ["Top"] = (object) value;
      }
    }

    // Same inclusive bounds as Left_IsValid. For example, 100 returns true and 40000 returns false
    // because it exceeds 32767.
    public bool Top_IsValid (int currentValue)
    {
      if (currentValue < -32767)
        return false;
      if (currentValue > 0x00007FFF)
        return false;
      return true;
    }

    // Value-column caption in the "ScreenTC_Screen08" text category, shared with EntryNameCaption.
    [HandleAs ("Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle"), MapProperty ("ValueCaption"), TextCategory (CategoryName="ScreenTC_Screen08"), System.ComponentModel.Description ("Caption for value"), System.ComponentModel.DefaultValue (typeof (string), ""), System.ComponentModel.Category ("Labels"), System.ComponentModel.Browsable (true)]
    public string ValueCaption
    {
      get
      {
        return this.GetIndexedValue ("ValueCaption", typeof (string)) as string;
      }
      set
      {
        this.baseHmiObject ["ValueCaption"] = (object) value;
      }
    }

    // Hidden width value with no bounds, read by unboxing to int.
    [System.ComponentModel.Browsable (false)]
    public int ValueColumnWidth
    {
      get
      {
        return (int) this.GetIndexedValue ("ValueColumnWidth", typeof (int));
      }
      set
      {
        this.baseHmiObject ["ValueColumnWidth"] = (object) value;
      }
    }

    // The indexer key "VerticalScrolling" differs from the MapProperty name "VerticalScrollBar".
    // RefreshProperties.All refreshes the grid after it changes.
    [MapProperty ("VerticalScrollBar"), System.ComponentModel.DefaultValue (typeof (bool), "false"), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor), typeof (UITypeEditor)), RefreshProperties (RefreshProperties.All), System.ComponentModel.Category ("SimpleView"), System.ComponentModel.Description ("Vertical scrolling"), System.ComponentModel.Browsable (true)]
    public bool VerticalScrolling
    {
      get
      {
        return (bool) this.GetIndexedValue ("VerticalScrolling", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["VerticalScrolling"] = (object) value;
      }
    }

    // Hidden enum with a default named "AdvancedView". It is independent of the static
    // AdvancedView property, which always returns false.
    [System.ComponentModel.Browsable (false), System.ComponentModel.DefaultValue (typeof (RecipeViewBasicViewType), "AdvancedView")]
    public RecipeViewBasicViewType ViewType
    {
      get
      {
        return (RecipeViewBasicViewType) this.GetIndexedValue ("ViewType", typeof (RecipeViewBasicViewType));
      }
      set
      {
        this.baseHmiObject ["ViewType"] = (object) value;
      }
    }

    // Unboxing to short needs a boxed short. A boxed int stored under this key would throw
    // InvalidCastException even when it fits in 16 bits.
    [MapProperty ("ViewTypeForSaveStream"), System.ComponentModel.Browsable (false), System.ComponentModel.Category ("SimpleView"), System.ComponentModel.Description ("View type for save stream")]
    public short ViewTypeForSaveStream
    {
      get
      {
        return (short) this.GetIndexedValue ("ViewTypeForSaveStream", typeof (short));
      }
      set
      {
        this.baseHmiObject ["ViewTypeForSaveStream"] = (object) value;
      }
    }

    // The checkbox editor is named by a type-name string with its assembly. It is marked for
    // property-changed events and dynamic values, and defaults to true.
    [SupportedDynamicTypes (Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Double | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Legacy_PropertyList), Editor ("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor,Siemens.Welrator.Hmi.Common.UI", typeof (UITypeEditor)), PropertyChangedEvent, System.ComponentModel.Category ("UTAH_Misc"), System.ComponentModel.DefaultValue (typeof (bool), "true"), System.ComponentModel.Browsable (true)]
    public bool Visible
    {
      get
      {
        return (bool) this.GetIndexedValue ("Visible", typeof (bool));
      }
      set
      {
        this.baseHmiObject ["Visible"] = (object) value;
      }
    }

    // Spin-edited count with a default of 4 and no Range or _IsValid check.
    [System.ComponentModel.Description ("visible items"), MapProperty ("VisibleItems"), System.ComponentModel.Category ("UTAH_Layout"), System.ComponentModel.DefaultValue (typeof (int), "4"), Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor), typeof (UITypeEditor)), System.ComponentModel.Browsable (true)]
    public int VisibleItems
    {
      get
      {
        return (int) this.GetIndexedValue ("VisibleItems", typeof (int));
      }
      set
      {
        this.baseHmiObject ["VisibleItems"] = (object) value;
      }
    }

    // Range limits it to 0 through 5000, the same as Height, and the default of 168 matches the
    // first number of the Size default.
    [Editor (typeof (global::Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditorPrxLimits), typeof (UITypeEditor)), SupportedDynamicTypes (Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Double | Siemens.Welrator.Hmi.Utah.Common.Base.SupportedDynamicTypes.Legacy_PropertyList), System.ComponentModel.Category ("UTAH_Layout"), Range (MinValue = 0, MaxValue = 0x00001388), PropertyChangedEvent, System.ComponentModel.DefaultValue (typeof (int), "168"), System.ComponentModel.Browsable (true)]
    public int Width
    {
      get
      {
        return (int) this.GetIndexedValue ("Width", typeof (int));
      }
      set
      {
        this.baseHmiObject ["Width"] = (object) value;
      }
    }

    // Inclusive bounds matching the Range attribute. For example, 0 and 5000 return true, and 5001
    // returns false.
    public bool Width_IsValid (int currentValue)
    {
      if (currentValue < 0)
        return false;
      if (currentValue > 0x00001388)
        return false;
      return true;
    }

    // ScriptEvent ties this event to the Activate script-event index. The add and remove accessors
    // keep no handler list, so nothing is stored in the proxy.
    [ScriptEvent (Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventIndexes.Activate)]
    public event EventHandler Activate {
      add
      {
      }
      remove
      {
      }
    }

    // Tied to the Deactivate script-event index. Like Activate, its accessors store no handlers in
    // this proxy.
    [ScriptEvent (Siemens.Welrator.Hmi.Utah.Common.Base.ScriptEventIndexes.Deactivate)]
    public event EventHandler Deactivate {
      add
      {
      }
      remove
      {
      }
    }
  }
}
