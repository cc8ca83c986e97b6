/*
 * A modal editor that asks the edited row object to show its font dialog and returns the chosen
 * font string. On an empty result it falls back to the base UITypeEditor result, which leaves the
 * value unchanged.
 */
using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Windows.Forms;

namespace Siemens.Welrator.Hmi.Utah.Globalization._FontSettings
{
    class UIDefaultFontEditor : UITypeEditor
    {
        public UIDefaultFontEditor()
        {
        }

        public override UITypeEditorEditStyle GetEditStyle(ITypeDescriptorContext context)
        {
            return UITypeEditorEditStyle.Modal;
        }

        public override object EditValue(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            string font = ((IFontSettingsRowData)context.Instance).ShowFontDialog();
            // An empty string stands for "no font chosen".
            if (!font.Equals(String.Empty))
                return font;
            return base.EditValue(context, provider, value);
        }
    }
}
