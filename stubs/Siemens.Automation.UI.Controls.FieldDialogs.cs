// Stand-in for the engineering platform's UI controls (Siemens.Automation.UI.Controls): not part of this product.
// Additions for the field dialogs of 004_SiemensWelratorHmiGlobalization: display types and formats of
// values, the up-down control, the drop-down form of the property editor.
namespace Siemens.Automation.UI.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>How a value is displayed, as bits (the files spell some members two ways: equal members).</summary>
    [Flags]
    public enum DisplayType
    {
        None = 0,
        Decimal = 0x1,
        HexaDecimal = 0x2,
        Hexadecimal = HexaDecimal,
        Binary = 0x4,
        Octal = 0x8,
        FloatingPoint = 0x10,
        Text = 0x20,
        String = Text,
        NumOnly = 0x40,
        ASCIIOnly = 0x80,
        BitOnly = 0x100,
        UnicodeOnly = 0x200,
        NUMBER = 0x400,
        STRING = 0x800,
        STRING_DYNAMIC = 0x1000,
        DATETIME = 0x2000,
        BINARY = 0x4000,
        BIT_MULTIPLEX = 0x8000,
        ON_OFF = 0x10000,
        ANALOG = 0x20000,
        SEVEN_SEGMENT = 0x40000,

        // the names of UIDisplayType (the decompiled dialog base reads one as the other): equal members
        DecimalLarge = Decimal,
        HexLarge = HexaDecimal,
        BinaryVisible = Binary,
        OctalLarge = Octal,
        ScientificLarge = FloatingPoint,
        StringLarge = Text
    }

    /// <summary>The display formats a dialog offers.</summary>
    [Flags]
    public enum UIDisplayType
    {
        None = 0,
        DecimalLarge = 0x1,
        HexLarge = 0x2,
        BinaryVisible = 0x4,
        OctalLarge = 0x8,
        ScientificLarge = 0x10,
        StringLarge = 0x20,
        NumOnly = 0x40,
        ASCIIOnly = 0x80
    }

    /// <summary>A display format: its pattern (e.g. "999.9") and display type.</summary>
    public partial class DisplayFormatData
    {
        public DisplayFormatData(string pattern, DisplayType displayType)
        {
            Pattern = pattern;
            DisplayType = displayType;
        }

        public string Pattern { get; private set; }
        public DisplayType DisplayType { get; private set; }

        /// <summary>The number of characters of the pattern.</summary>
        public int Length
        {
            get { return Pattern != null ? Pattern.Length : -1; }
        }

        /// <summary>The pattern with the decimal separator of the current culture.</summary>
        public static string GetLanguageDependentPattern(string pattern)
        {
            return pattern == null ? null : pattern.Replace(".", System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }

        public override bool Equals(object obj)
        {
            DisplayFormatData other = obj as DisplayFormatData;
            return other != null && other.Pattern == Pattern && other.DisplayType == DisplayType;
        }

        public override int GetHashCode()
        {
            return (Pattern ?? string.Empty).GetHashCode();
        }

        public override string ToString()
        {
            return Pattern;
        }
    }

    /// <summary>The display formats offered for a display type.</summary>
    public static partial class DisplayFormat
    {
        public static UIDisplayType ConvertDisplayFormatToUIDisplayFormat(DisplayType displayType)
        {
            switch (displayType)
            {
                case DisplayType.Binary:
                case DisplayType.BINARY:
                case DisplayType.BIT_MULTIPLEX:
                case DisplayType.ON_OFF:
                    return UIDisplayType.BinaryVisible;
                case DisplayType.Octal:
                    return UIDisplayType.OctalLarge;
                case DisplayType.HexaDecimal:
                    return UIDisplayType.HexLarge;
                case DisplayType.FloatingPoint:
                    return UIDisplayType.ScientificLarge;
                case DisplayType.Text:
                case DisplayType.STRING:
                case DisplayType.STRING_DYNAMIC:
                case DisplayType.ASCIIOnly:
                    return UIDisplayType.StringLarge;
                default:
                    return UIDisplayType.DecimalLarge;
            }
        }

        /// <summary>The patterns of the display formats (signed ones only for signed integer tags).</summary>
        public static DisplayFormatData[] GetItemsForUI(UIDisplayType uiDisplayType, bool isIntTag, bool isUIntTag)
        {
            List<DisplayFormatData> items = new List<DisplayFormatData>();
            if ((uiDisplayType & UIDisplayType.DecimalLarge) != 0)
            {
                items.Add(new DisplayFormatData("999", DisplayType.NUMBER));
                items.Add(new DisplayFormatData("999.99", DisplayType.NUMBER));
                if (isIntTag && !isUIntTag)
                {
                    items.Add(new DisplayFormatData("s999", DisplayType.NUMBER));
                }
            }
            if ((uiDisplayType & UIDisplayType.HexLarge) != 0)
            {
                items.Add(new DisplayFormatData("FFFF", DisplayType.NUMBER));
            }
            if ((uiDisplayType & UIDisplayType.OctalLarge) != 0)
            {
                items.Add(new DisplayFormatData("7777", DisplayType.NUMBER));
            }
            if ((uiDisplayType & UIDisplayType.BinaryVisible) != 0)
            {
                items.Add(new DisplayFormatData("11111111", DisplayType.BINARY));
            }
            if ((uiDisplayType & UIDisplayType.ScientificLarge) != 0)
            {
                items.Add(new DisplayFormatData("9.99e+99", DisplayType.NUMBER));
            }
            if ((uiDisplayType & UIDisplayType.StringLarge) != 0)
            {
                items.Add(new DisplayFormatData("??????????", DisplayType.STRING));
            }
            return items.ToArray();
        }
    }

    public partial class ComboBox
    {
        /// <summary>
        /// Whether the items are shown sorted. The stand-in keeps them in the order added: Mono's sorted combo box
        /// loses the selected item when an item is inserted before it.
        /// </summary>
        public new bool Sorted { get; set; }
    }

    public partial class UpDownBase : System.Windows.Forms.NumericUpDown
    {
    }

    public partial class NumericUpDown : UpDownBase
    {
    }

    /// <summary>The editor service of the property editor (its drop-down form).</summary>
    public partial interface IPEWindowsFormsEditorService : System.Windows.Forms.Design.IWindowsFormsEditorService
    {
    }

    /// <summary>The drop-down form of the property editor: shows an editor's control until the editor closes it.</summary>
    public partial class DropDownDialogForm : System.Windows.Forms.Form, IPEWindowsFormsEditorService
    {
        /// <summary>Whether the form closes when it loses the focus.</summary>
        public bool CloseOnLosesFocus { get; set; }

        /// <summary>Raised when the form shows an editor's control.</summary>
        public event EventHandler DropDownShown;

        public void DropDownControl(Control control)
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(control);
            Shown += delegate
            {
                if (DropDownShown != null)
                {
                    DropDownShown(this, EventArgs.Empty);
                }
            };
            ShowDialog();
        }

        public void CloseDropDown()
        {
            Close();
        }

        public DialogResult ShowDialog(System.Windows.Forms.Form dialog)
        {
            return dialog.ShowDialog(this);
        }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.UI.Controls
{
    public enum LabelLine
    {
        WordWrap = 0,
        NoWordWrap = 1,
        Multiline = 2
    }

    /// <summary>The HMI label (a label with its line mode).</summary>
    public partial class Label : Siemens.Automation.UI.Controls.Label
    {
        public LabelLine LabelLines { get; set; }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Workspace.Attributes
{
    using System;

    /// <summary>Names the dialog id of a dialog class.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public partial class DialogDescriptorAttribute : Attribute
    {
        public string DialogId { get; set; }
    }
}

namespace Siemens.Automation.UI.Controls
{
    using Siemens.Automation.Basics;

    public partial class DisplayFormatData
    {
        /// <summary>
        /// Whether the pattern is a pattern of its display type: not empty, only pattern characters ('9', '1',
        /// 'F', '7', '?', separators), a sign ('s') only for signed integer tags.
        /// </summary>
        public bool IsValid(bool isIntTag, bool isUIntTag, bool allowSign)
        {
            if (string.IsNullOrEmpty(Pattern))
            {
                return false;
            }
            foreach (char c in Pattern)
            {
                if (c == 's' || c == 'S')
                {
                    if (!allowSign || !isIntTag || isUIntTag)
                    {
                        return false;
                    }
                }
                else if ("9fF17?.,e+-".IndexOf(c) < 0 && !char.IsDigit(c))
                {
                    return false;
                }
            }
            return true;
        }
    }

    public partial class ToolTipInfoEventArgs
    {
        /// <summary>The text of the tool tip.</summary>
        public MultiLanguageString ToolTipText { get; set; }
    }

}

namespace Siemens.Automation.UI.Theming
{
    /// <summary>The colors of a theme.</summary>
    public partial class ThemeColor
    {
        public System.Drawing.Color DialogLight { get { return System.Drawing.SystemColors.Control; } }
        public System.Drawing.Color DialogDark { get { return System.Drawing.SystemColors.ControlDark; } }
    }

    public partial class ThemeColorSet : ThemeColor
    {
    }
}
