/*
 * A grid cell editor for the default font column that routes each edited value through the
 * FontSettings editor. The int data of the row identifier is used as an LCID to build a culture.
 * The base editor's value is converted to a string and passed with that culture to SetAndGetValue,
 * and that method's result becomes the cell value.
 */
namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.Windows.Forms;
    using Siemens.Automation.UI.Controls.Grid;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    internal class UIDefaultFontCellEditor : UITypeCellEditor
    {
        private FontSettings m_FontSettingsEditor;
         
        public UIDefaultFontCellEditor(FontSettings fontSettingsEditor) : base()
        {
            // in this special case i need the correct rowdata for svae the selected 
            // content back to the table
            this.m_FontSettingsEditor = fontSettingsEditor;   
        }

        protected override object GetEditedValue()
        {
            // Without an associated cell, row or row identifier there is no culture to use, so the
            // method returns null.
            if (base.AssociatedCell != null && base.AssociatedCell.AssociatedRow != null && base.AssociatedCell.AssociatedRow.Identifier != null)
            {
                CultureInfo culture = new CultureInfo((int)((base.AssociatedCell.AssociatedRow.Identifier as FontSettingsRowIdentifier).RowIdentifierData));
                return m_FontSettingsEditor.SetAndGetValue(culture, Convert.ToString(base.GetEditedValue(), CultureInfo.CurrentCulture));
            }
            return null;
        }

        /// <summary>
        /// i null is not valid than the dropdown is not close and a editor invocation happens
        /// </summary>
        /// <param name="newValue"></param>
        /// <returns></returns>
        public override bool ValidateValue(object newValue)
        {
            return ((newValue != null) && base.ValidateValue(newValue));
        }

        /// <summary>
        /// The empty override means no editor-specific key handling runs for this cell.
        /// </summary>
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "1#")]
        protected override void ProcessKeyForSpecificEditor(object sender, KeyEventArgs args)
        {
		}

        protected override bool InitializeEditorControl(Siemens.Automation.UI.Controls.Grid.InitializationEventArgs initializationArgs, IContext context)
        {
            bool result = base.InitializeEditorControl(initializationArgs, context);

            // Needed for UI auto-test. Do not remove any number.
            if (this.UITypeControlContainer != null && this.UITypeControlContainer.Controls.Count > 2)
            {
                this.UITypeControlContainer.Controls[0].AccessibleName = "DefaultFont_IntellisenseButton";
                this.UITypeControlContainer.Controls[1].AccessibleName = "DefaultFont_TextBox";
                this.UITypeControlContainer.Controls[2].AccessibleName = "DefaultFont_DropDownButton";
            }

            return result;
        }
        
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "0#")]
        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "1#")]
        protected override void DoEditPostProcessing(object sender, CellEditEventArgs e)
        {
            // After each edit, focus returns to the editor control.
            this.EditorControl.Select();
        }
    }
}
