namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>
    /// Shows a text property (a handle of a text object) in the property grid: the text in the grid's culture
    /// (the editing language when the grid gives no culture).
    /// </summary>
    public class HmiTextTypeConverter : TypeConverter
    {
        /// <summary>
        /// Adds string as a target type; every other target is left to the base converter.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            return destinationType == typeof(string) || base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            // A null value also enters this branch. Cast to HmiObjectHandle it stays null, which
            // counts as empty and gives an empty string.
            if (destinationType == typeof(string) && (value == null || value is HmiObjectHandle))
            {
                ICoreText text = HmiObjectHandle.IsNullOrEmpty((HmiObjectHandle)value) ? null : ((HmiObjectHandle)value).CoreObject as ICoreText;
                if (text == null)
                {
                    return string.Empty;
                }
                // A null or invariant culture means the grid names no language, so the text's own
                // Text is shown.
                return culture == null || culture.Equals(CultureInfo.InvariantCulture) ? text.Text : text[culture];
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }
    }
}
