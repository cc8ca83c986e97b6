/*
 * Supplies a font dialog with data for one device and culture. The globalization service provides
 * font families for the stored device and culture, while the device itself reports the supported
 * styles and the size range. The script combo box is switched off and never given a selection. The
 * constructor keeps all three values as given, so a null device makes FontFamilies return null,
 * and the size and style getters need a non-null device.
 */
namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System.Collections;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;

    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    using Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization;
    
    public class FontSettingsDialogAdapter : IFontDialogAdapter
    {
        private readonly IGlobalizationService m_GlobalizationService;
        private readonly Siemens.Welrator.Hmi.Utah.Device.IHmiDevice m_Device;
        private readonly CultureInfo m_Culture;
        
        public FontSettingsDialogAdapter(IGlobalizationService globalizationService, Siemens.Welrator.Hmi.Utah.Device.IHmiDevice device, CultureInfo culture)
        {
            this.m_GlobalizationService = globalizationService;
            this.m_Device = device;
            this.m_Culture = culture;
        }
        
        public ICollection FontFamilies
        {
            get
            {
                if (this.m_Device != null && this.m_Device is Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject)
                {
                    // When the service returns an empty collection, the fallback is a one-element
                    // array holding the base font's family, so a valid device never produces an
                    // empty list.
                    System.Collections.ICollection collection = this.m_GlobalizationService.GetAvailableFontFamilies(this.m_Device, this.m_Culture);
                    
                    if (collection.Count != 0)
                    {
                        return collection;
                    }
                    else
                    {
                        return new FontFamily[] {HmiFontListHelper.BaseFont.FontFamily};
                    }
                }
                
                // This is reached when the device is null or is not an IHmiObject, and callers get
                // null rather than an empty list.
                return null;
            }
        }
        
        public string GetPerviewString()
        {
            return "She sells sea shells on the sea shore :-)";
        }
        
        public FontStyle GetSupportedFontStyles()
        {
            return ((Siemens.Welrator.Hmi.Utah.Device.IHmiDevice) this.m_Device).AvailableFontStyles;
        }
        
        public int GetMaxFontSize()
        {
            // The device type info must hold a boxed int under this key; any other value,
            // including null, makes the unboxing cast throw.
            object value = this.m_Device.GetDeviceTypeInfo("Font_MaxFontSize");
            return (int) value;
        }
        
        public int GetMinFontSize()
        {
            object value = this.m_Device.GetDeviceTypeInfo("Font_MinFontSize");
            return (int) value;
        }
        
        public bool SetScriptComboBoxAfterSelection(Control combobox, FontFamily fontfamily, FontStyle style, ref int indexToSelect)
        {
            // Reports that no script entry is selected, by returning false with the index set to
            // -1.
            indexToSelect = -1;
            return false;
        }
        
        public void SetScriptComoboBox(Control combobox)
        {
            combobox.Enabled = false;
        }
    }
}
