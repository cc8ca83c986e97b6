/*
 * Edits a font setting in a grid cell. When editing ends, the row's identifier becomes a culture,
 * and the edited text goes to the FontSettings object given at construction, whose result is
 * returned. Null values fail validation before the base check runs.
 */
using System;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Welrator.Hmi.Utah.Globalization._FontSettings
{
    class UIDefaultFontCellEditor : UITypeCellEditor
    {
        FontSettings m_FontSettingsEditor;

        public UIDefaultFontCellEditor(FontSettings fontSettingsEditor)
        {
            m_FontSettingsEditor = fontSettingsEditor;
        }

        protected override object GetEditedValue()
        {
            // The row's identifier data is cast to int and used as the numeric culture identifier,
            // so every row must carry a FontSettingsRowIdentifier.
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo((int)(this.AssociatedCell.AssociatedRow.Identifier as FontSettingsRowIdentifier).RowIdentifierData);
            return m_FontSettingsEditor.SetAndGetValue(ci, Convert.ToString(base.GetEditedValue()));
        }

        public override bool ValidateValue(object newValue)
        {
            return (newValue != null && base.ValidateValue(newValue));
        }

        protected override void ProcessKeyForSpecificEditor(object sender, System.Windows.Forms.KeyEventArgs args)
        {
        }

        protected override void DoEditPostProcessing(object sender, CellEditEventArgs e)
        {
            base.DoEditPostProcessing(sender, e);
        }
    }
}
