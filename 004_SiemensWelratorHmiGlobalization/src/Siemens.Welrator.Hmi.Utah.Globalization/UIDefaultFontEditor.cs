namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System;
    using System.Diagnostics.CodeAnalysis;
    using System.Drawing.Design;
    
    /// <summary>
    /// This class represents an editor to change the content of a cell in 
    /// the FontSettings Dialog
    /// </summary>
    internal class UIDefaultFontEditor : UITypeEditor
    {
        #region constructors
        /// <summary>
        /// Constructor
        /// </summary>
        public UIDefaultFontEditor()
        {
            //Nothing special here!
        }
        #endregion

        public override UITypeEditorEditStyle GetEditStyle(System.ComponentModel.ITypeDescriptorContext context)
        {
            // Modal makes the grid show a button that opens the font dialog instead of a
            // drop-down.
            return UITypeEditorEditStyle.Modal;
        }

        [SuppressMessage("Microsoft.Usage", "CA1801:ReviewUnusedParameters", MessageId = "1#")]
        public override object EditValue(System.ComponentModel.ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            IFontSettingsRowData rowData = (IFontSettingsRowData)context.Instance;

            string newValue = rowData.ShowFontDialog();    
            // An empty result, for example from a cancelled dialog, falls back to the base editor,
            // which keeps the current value.
            if (!newValue.Equals(string.Empty))
            {
                return newValue;
            }

            return base.EditValue(context, provider, value);
        }
    }
}
