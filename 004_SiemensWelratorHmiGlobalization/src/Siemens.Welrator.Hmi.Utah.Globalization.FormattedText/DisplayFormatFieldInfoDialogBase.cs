/*
 * Adds a display-format combo box to the field-info dialog so that a field's display type, format
 * pattern and length are edited together. CreateFieldFormatControls builds a label and the combo,
 * connects the combo, the display-type list and the length spinner through event handlers, narrows
 * the display-type list through DisplayFormatFilter, and fills the combo from the field's format
 * attributes. The handlers then keep the three controls in step. ReadValueFromDynamicControl takes
 * Length, FormatPattern and DisplayType from the combo. When a combo exists, SetOkButton enables
 * OK only if the base checks pass and the combo's pattern validates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Globalization.FormattedText.Controls;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.ObjectFrame;
using System.Resources;

namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
	public class DisplayFormatFieldInfoDialogBase : HMIFieldInfoDialog
	{
		protected const string s_PropertyNameLength = "Length";

		protected const string s_PropertyNameDisplayType = "DisplayType";

		protected const string s_PropertyNameFormatPattern = "FormatPattern";

		protected const string s_ControlNameDisplayFormatCombo = "DisplayFormatCombo";

		protected const string s_FormatPatternHelpKey = "FORMATPATTERN";

		protected const string s_FormatPatternInvalidResxId = "TT_DisplayFormatPatternInvalid";

		private DisplayFormatComboBox m_FormatControl;

		private Siemens.Automation.UI.Controls.ComboBox m_DisplayTypeControl;

		private UIDisplayType m_DisplayFormatFilter;

		private ResourceManager m_ResourceManager;

		protected DisplayFormatComboBox FormatControl
		{
			get
			{
				if (m_FormatControl == null)
				{
					// The lookup name matches the one given to the combo in
					// CreateFieldFormatControls. The first result is cached and reused on later
					// reads.
					m_FormatControl = (DisplayFormatComboBox)GetControl(string.Format("{0}{1}", m_DynamicAddedControlNamePrefix, s_ControlNameDisplayFormatCombo));
				}
				return m_FormatControl;
			}
		}

		protected Siemens.Automation.UI.Controls.ComboBox DisplayTypeControl
		{
			get
			{
				if (m_DisplayTypeControl == null)
				{
					// Looked up by the prefix plus the DisplayType property name, then cached the
					// same way as FormatControl.
					m_DisplayTypeControl = (Siemens.Automation.UI.Controls.ComboBox)GetControl(string.Format("{0}{1}", m_DynamicAddedControlNamePrefix, "DisplayType"));
				}
				return m_DisplayTypeControl;
			}
		}

		protected UIDisplayType DisplayFormatFilter
		{
			get
			{
				return m_DisplayFormatFilter;
			}
			set
			{
				// The filter is a flag mask. Setting it rebuilds the display-type list in place,
				// keeping only the items it allows.
				m_DisplayFormatFilter = value;
				if (DisplayTypeControl != null)
				{
					List<EnumComboBoxItem> list = new List<EnumComboBoxItem>();
					for (int i = 0; i < DisplayTypeControl.Items.Count; i++)
					{
						EnumComboBoxItem enumComboBoxItem = DisplayTypeControl.Items[i] as EnumComboBoxItem;
						if (enumComboBoxItem != null)
						{
							UIDisplayType uIDisplayType = (UIDisplayType)(int)Enum.Parse(typeof(UIDisplayType), enumComboBoxItem.EnumValue);
							// An item is kept only if every bit of its value is also in the
							// filter. With a filter of HexLarge | DecimalLarge, a HexLarge item
							// stays and a StringLarge item is dropped.
							if ((uIDisplayType & value) == uIDisplayType)
							{
								list.Add(enumComboBoxItem);
							}
						}
					}
					// The selection is captured before Items.Clear and restored only if that item
					// survived the filter; otherwise the list is left with no selection.
					EnumComboBoxItem enumComboBoxItem2 = DisplayTypeControl.SelectedItem as EnumComboBoxItem;
					DisplayTypeControl.Items.Clear();
					DisplayTypeControl.Items.AddRange(list.ToArray());
					if (enumComboBoxItem2 != null && DisplayTypeControl.Items.Contains(enumComboBoxItem2))
					{
						DisplayTypeControl.SelectedItem = enumComboBoxItem2;
					}
				}
			}
		}

		private ResourceManager DispFormatResManager
		{
			get
			{
				if (m_ResourceManager == null)
				{
					// Strings come from the resources associated with this type and are loaded on
					// first use.
					m_ResourceManager = new ResourceManager(typeof(DisplayFormatFieldInfoDialogBase));
				}
				return m_ResourceManager;
			}
		}

		public DisplayFormatFieldInfoDialogBase(IContext context, IFieldInfo fieldInfo, object propertyOwner, ICoreObject coreTextObject)
			: base(context, fieldInfo, propertyOwner, coreTextObject)
		{
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				// The handlers are detached before the combo is disposed, so no event can reach a
				// disposed control.
				if (FormatControl != null)
				{
					((Control)(object)FormatControl).TextChanged -= OnFormatControlSelectedValueChanged;
					((System.ComponentModel.Component)(object)FormatControl).Dispose();
				}
				if (DisplayTypeControl != null)
				{
					((ListControl)(object)DisplayTypeControl).SelectedValueChanged -= DisplayTypeControl_SelectedValueChanged;
				}
			}
			base.Dispose(disposing);
		}

		protected virtual UIDisplayType GetDisplayFormatFilter()
		{
			// The display types offered by default. Subclasses override this to offer a different
			// set.
			return UIDisplayType.BinaryVisible | UIDisplayType.OctalLarge | UIDisplayType.HexLarge | UIDisplayType.DecimalLarge | (UIDisplayType)0x100 | UIDisplayType.ScientificLarge | UIDisplayType.StringLarge;
		}

		protected override void CreateFieldFormatControls(IFieldInfo attr)
		{
			base.CreateFieldFormatControls(attr);
			Siemens.Automation.UI.Controls.Label label = new Siemens.Automation.UI.Controls.Label();
			((Control)(object)label).Text = DispFormatResManager.GetString(s_ControlNameDisplayFormatCombo);
			((Control)(object)label).Size = GetLabelSize(label);
			((Control)(object)label).Visible = true;
			((Control)(object)label).Enabled = true;
			label.TextAlign = ContentAlignment.MiddleRight;
			((Control)(object)label).Name = string.Format("{0}{1}", m_DynamicAddedControlNamePrefix, ControlRowCount + 1);
			((Control)(object)label).AccessibleName = $"Label_{((Control)(object)label).Name}";
			((Control)(object)label).AccessibleDescription = "#AD.HMI:CommonUILabel;" + s_ControlNameDisplayFormatCombo + ";RtfAddedValueDialog";
			((Control)(object)label).AccessibleRole = AccessibleRole.StaticText;
			// The label gets a row of its own with no right-hand control, so it sits above the
			// combo's row.
			FormatControls.Add(new ControlRow(label, null));
			((Control)(object)FormatPanel).Controls.Add((Control)(object)label);
			IDictionary<FormatType, object> dictionary = (Dictionary<FormatType, object>)(object)attr.Format.FormatAttributes;
			// All three format attributes are required. If any is missing, only the label is added
			// and no combo or handlers are set up.
			if (!dictionary.ContainsKey((FormatType)16) || !dictionary.ContainsKey((FormatType)1) || !dictionary.ContainsKey((FormatType)32))
			{
				return;
			}
			m_FormatControl = new DisplayFormatComboBox();
			((Control)(object)m_FormatControl).Size = new Size(258, 18);
			((Control)(object)m_FormatControl).Visible = true;
			((Control)(object)m_FormatControl).Enabled = true;
			((System.Windows.Forms.ComboBox)(object)m_FormatControl).DropDownStyle = ComboBoxStyle.DropDown;
			((System.Windows.Forms.ComboBox)(object)m_FormatControl).Sorted = true;
			((Control)(object)m_FormatControl).Name = string.Format("{0}{1}", m_DynamicAddedControlNamePrefix, s_ControlNameDisplayFormatCombo);
			((Control)(object)m_FormatControl).AccessibleName = $"ComboBox_{((Control)(object)m_FormatControl).Name}";
			((Control)(object)m_FormatControl).AccessibleDescription = "#AD.HMI:CommonUIComboBox;" + s_ControlNameDisplayFormatCombo + ";RtfAddedValueDialog";
			((Control)(object)m_FormatControl).AccessibleRole = AccessibleRole.ComboBox;
			// Registers the dialog as the help provider for the combo; GetHelpKey and
			// GetHelpString below recognise the combo by its name.
			HelpService.RegisterHelpInterface(this, m_FormatControl);
			if (base.AddedValueObject != null)
			{
				// The tag's signed or unsigned integer kind is passed before the first value is
				// set. m_AddedValueObject_ValueChanged passes it again when the tag changes.
				FormatControl.SetTagDataType(base.AddedValueObject.IsIntTag, base.AddedValueObject.IsUIntTag);
			}
			FormatControls.Add(new ControlRow(null, m_FormatControl));
			((Control)(object)FormatPanel).Controls.Add((Control)(object)m_FormatControl);
			((Control)(object)m_FormatControl).TextChanged += OnFormatControlSelectedValueChanged;
			((ListControl)(object)DisplayTypeControl).SelectedValueChanged += DisplayTypeControl_SelectedValueChanged;
			// Handlers are attached before the filter and the initial value are applied, so those
			// later steps can already trigger the synchronising handlers.
			LengthControl.ValueChanged += LengthControl_ValueChanged;
			DisplayFormatFilter = GetDisplayFormatFilter();
			// The combo is seeded from the attribute read as the display type and the one read as
			// the pattern string. The length spinner is enabled only for String and shows the
			// combo's length.
			m_FormatControl.SetValue((DisplayType)(int)dictionary[(FormatType)1], (string)dictionary[(FormatType)32]);
			((Siemens.Automation.UI.Controls.UpDownBase)(object)LengthControl).Enabled = (FormatControl.DisplayType == DisplayType.String);
			LengthControl.Value = FormatControl.Length;
		}

		protected override ControlRow CreatePropertyControlRow(string propertyName, string propertyDisplayName, object propertyValue)
		{
			ControlRow result = null;
			switch (propertyName)
			{
			// No row is created for FormatPattern because the combo edits the pattern.
			case "FormatPattern":
				break;
			// The Length row starts disabled. CreateFieldFormatControls and
			// DisplayTypeControl_SelectedValueChanged enable it only for String.
			case "Length":
				result = base.CreatePropertyControlRow(propertyName, propertyDisplayName, propertyValue);
				((Control)(object)result.RightControl).Enabled = false;
				break;
			case "DisplayType":
				// The stored DisplayType is converted to its UI form so it matches the items in
				// the display-type list.
				return base.CreatePropertyControlRow(propertyName, propertyDisplayName, DisplayFormat.ConvertDisplayFormatToUIDisplayFormat((DisplayType)propertyValue));
			default:
				return base.CreatePropertyControlRow(propertyName, propertyDisplayName, propertyValue);
			}
			return result;
		}

		protected override object ReadValueFromDynamicControl(string propName, object origValue)
		{
			// The combo is the source of all three values. Length reaches it from the spinner only
			// while the type is String.
			switch (propName)
			{
			case "Length":
				return FormatControl.Length;
			case "FormatPattern":
				return FormatControl.FormatPattern;
			case "DisplayType":
				return FormatControl.DisplayType;
			default:
				return base.ReadValueFromDynamicControl(propName, origValue);
			}
		}

		public override string GetHelpKey(object sender, ToolTipInfoEventArgs eventArgs)
		{
			Control control = sender as Control;
			if (control != null)
			{
				// Every occurrence of the prefix is removed before the rest of the name is
				// compared with the combo's name.
				string text = control.Name.Replace(m_DynamicAddedControlNamePrefix, string.Empty);
				string key = text;
				if (key != null && key == s_ControlNameDisplayFormatCombo)
				{
					return GetHelpKeyById("FORMATPATTERN");
				}
			}
			return base.GetHelpKey(sender, eventArgs);
		}

		public override string GetHelpString(object sender, ToolTipInfoEventArgs eventArgs)
		{
			Control control = sender as Control;
			if (control != null)
			{
				string text = control.Name.Replace(m_DynamicAddedControlNamePrefix, string.Empty);
				// The tooltip id is resolved through the base dialog, but its text is read from
				// this class's resources.
				string toolTipResxIdById = GetToolTipResxIdById(text);
				string key = text;
				if (key != null && key == s_ControlNameDisplayFormatCombo)
				{
					System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(DispFormatResManager.GetString(toolTipResxIdById));
					// When the pattern is invalid, a second line with the invalid-pattern message
					// is appended.
					if (!FormatControl.IsValid)
					{
						stringBuilder.Append("\n");
						stringBuilder.Append(DispFormatResManager.GetString("TT_DisplayFormatPatternInvalid"));
					}
					return stringBuilder.ToString();
				}
			}
			return base.GetHelpString(sender, eventArgs);
		}

		private void LengthControl_ValueChanged(object sender, EventArgs e)
		{
			// Only string formats take their length from the spinner. For other types the combo
			// derives the length and OnFormatControlSelectedValueChanged copies it into the
			// spinner.
			if (FormatControl.DisplayType == DisplayType.String)
			{
				FormatControl.Length = (int)LengthControl.Value;
			}
		}

		private void DisplayTypeControl_SelectedValueChanged(object sender, EventArgs e)
		{
			if (DisplayTypeControl.SelectedItem != null)
			{
				EnumComboBoxItem enumComboBoxItem = (EnumComboBoxItem)DisplayTypeControl.SelectedItem;
				// The item's name is parsed as UIDisplayType and cast through int to DisplayType,
				// which relies on the two enums sharing numeric values.
				FormatControl.DisplayType = (DisplayType)(int)Enum.Parse(typeof(UIDisplayType), enumComboBoxItem.EnumValue);
				((Siemens.Automation.UI.Controls.UpDownBase)(object)LengthControl).Enabled = (FormatControl.DisplayType == DisplayType.String);
				LengthControl.Value = FormatControl.Length;
			}
		}

		private void OnFormatControlSelectedValueChanged(object sender, EventArgs e)
		{
			// Hooked to TextChanged. For non-string types, each edit to the pattern refreshes the
			// length shown and re-evaluates the OK button.
			if (FormatControl.DisplayType != DisplayType.String)
			{
				LengthControl.Value = FormatControl.Length;
				SetOkButton();
			}
		}

		protected override void m_AddedValueObject_ValueChanged()
		{
			base.m_AddedValueObject_ValueChanged();
			// Tag changes can alter which patterns are valid, so the integer kind is refreshed and
			// OK is recomputed. Nothing is done if no combo exists.
			if (FormatControl != null)
			{
				FormatControl.SetTagDataType(base.AddedValueObject.IsIntTag, base.AddedValueObject.IsUIntTag);
				SetOkButton();
			}
		}

		protected override bool SetOkButton()
		{
			if (FormatControl != null)
			{
				// Validate runs first so IsValid reflects the current text. The base checks are
				// evaluated in both branches.
				FormatControl.Validate();
				((Control)(object)OkButton).Enabled = (base.SetOkButton() && FormatControl.IsValid);
			}
			else
			{
				((Control)(object)OkButton).Enabled = base.SetOkButton();
			}
			return ((Control)(object)OkButton).Enabled;
		}
	}
}
