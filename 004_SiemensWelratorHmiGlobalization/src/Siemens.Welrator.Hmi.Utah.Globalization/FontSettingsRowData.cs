/*
 * Holds one language row of the font settings grid: its order text, online-language flag, language
 * name and LCID, up to two fixed and four custom font families, and the default font. Setting a
 * custom font family raises UpdateCheckBoxStateEvent, and setting the default font raises
 * DefaultFontChangeEvent, so cell descriptions bound to the row can refresh. The constructor
 * writes the fields directly and raises no events. The row keeps a reference to the FontSettings
 * editor, which supplies the icon, the localized none text and the font dialog.
 */
namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System;
    using System.Drawing;
    using System.Globalization;

    using Siemens.Welrator.Hmi.Utah.Device;

    /// <summary>
    /// Data class for one row in the DataGrid (FontSettings)
    /// </summary>
    public class FontSettingsRowData : IFontSettingsRowData
    {
        public delegate void DefaultFontChangedEventDelegate(object sender, EventArgs args);
        public delegate void UpdateCheckBoxStateEventDelegate(object sender, EventArgs args);

        private string m_Order;
        private bool m_Activate;
        private readonly string m_Language;
        private readonly string m_FixedFontFamily0;
        private readonly string m_FixedFontFamily1;
        private string m_CustomFontFamily0;
        private string m_CustomFontFamily1;
        private string m_CustomFontFamily2;
        private string m_CustomFontFamily3;
        private string m_DefaultFont;
        private readonly int m_LCID;

        private readonly IHmiDevice m_Device;
        private readonly FontSettings m_FontSettingsEditor;

        /// <summary>
        /// Both events are raised with null EventArgs, so handlers can rely only on the sender.
        /// </summary>
        public event DefaultFontChangedEventDelegate DefaultFontChangeEvent;
        public event UpdateCheckBoxStateEventDelegate UpdateCheckBoxStateEvent;

        public string Order 
        { 
            get 
            { 
                return this.m_Order; 
            }
            set 
            { 
                this.m_Order = value; 
            } 
        }

        public bool Activate 
        { 
            get 
            { 
                return this.m_Activate; 
            } 
            set 
            { 
                this.m_Activate = value; 
            } 
        }

        public string Language 
        { 
            get 
            { 
                return this.m_Language; 
            } 
        }

        public string FixedFontFamily0
        {
            get 
            {
                return this.m_FixedFontFamily0; 
            }
        }

        public string FixedFontFamily1
        {
            get 
            {
                return this.m_FixedFontFamily1;
            }
        }

        public string CustomFontFamily0
        {
            get 
            {
                return this.m_CustomFontFamily0; 
            }
            set 
            {
                this.m_CustomFontFamily0 = value; 
                // Each custom font setter notifies listeners even when the new value equals the
                // old one.
                UpdateCheckboxState();
            }
        }

        public string CustomFontFamily1
        {
            get 
            {
                return this.m_CustomFontFamily1; 
            }
            set 
            {
                this.m_CustomFontFamily1 = value; 
                UpdateCheckboxState();
            }
        }

        public string CustomFontFamily2
        {
            get 
            {
                return this.m_CustomFontFamily2; 
            }
            set 
            {
                this.m_CustomFontFamily2 = value; 
                UpdateCheckboxState();
            }
        }

        public string CustomFontFamily3
        {
            get 
            {
                return this.m_CustomFontFamily3; 
            }
            set 
            {
                this.m_CustomFontFamily3 = value; 
                UpdateCheckboxState();
            }
        }

        public string DefaultFont
        {
            get 
            {
                return this.m_DefaultFont; 
            }
            set 
            {
                this.m_DefaultFont = value; 
                RaiseDefaultFontEvent();
            }
        }

        public int LCID
        {
            get
            {
                return this.m_LCID;
            }
        }

        public Icon Icon
        {
            get
            {
                // The icon comes from the shared editor, not from per-row state.
                return this.m_FontSettingsEditor.LanguageIcon;
            }
        }

        public IHmiDevice Device
        {
            get
            {
                return this.m_Device; 
            }
        }

        string IFontSettingsRowData.ShowFontDialog()
        {
            // Opens the editor's font dialog for this row's culture. new CultureInfo(int) throws
            // when the LCID names no known culture.
            return this.m_FontSettingsEditor.ShowFontDialog(new CultureInfo(this.LCID));
        }

        internal FontSettingsRowData(
            string order,
            string languageName,
            bool onlineLanguage,
            string[] fixedFontFamilies, 
            string[] customFontFamilies, 
            string defaultFont,
            int LCID,
            IHmiDevice device,
            FontSettings fontSettings)
        {
            this.m_Order = order;
            // The online-language flag seeds Activate, and both Activate and Order stay writable
            // afterwards.
            this.m_Activate = onlineLanguage;
            this.m_Language = languageName;
            
            if (fixedFontFamilies != null)
            {
                // A fixed family array of three or more entries fills only FixedFontFamily0,
                // because the second slot is taken only when the length is exactly 2.
                if (fixedFontFamilies.Length > 0)
                {
                    this.m_FixedFontFamily0 = fixedFontFamilies[0]; 
                }
                
                // At present, only 1 device supports 2 FixedFontFamily, that is Positron2.
                // In the futrue, if there is another device supporting that, a corresponding attribute can be added.
                if (fixedFontFamilies.Length == 2)
                {
                    this.m_FixedFontFamily1 = fixedFontFamilies[1];
                }
            }

            if (customFontFamilies != null)
            {
                // Null entries become the localized none text. For example, {"Arial", null} gives
                // CustomFontFamily0 "Arial" and CustomFontFamily1 the none text, and leaves slots
                // 2 and 3 null.
                string noneValue = fontSettings.GetLocalizedNoneValue();

                if (customFontFamilies.Length > 0)
                {
                    this.m_CustomFontFamily0 = customFontFamilies[0] ?? noneValue;
                }

                if (customFontFamilies.Length > 1)
                {
                    this.m_CustomFontFamily1 = customFontFamilies[1] ?? noneValue;
                }
                
                if (customFontFamilies.Length > 2)
                {
                    this.m_CustomFontFamily2 = customFontFamilies[2] ?? noneValue;
                }

                // The fourth slot is filled only when exactly four entries are given, so a
                // five-entry array leaves CustomFontFamily3 null.
                if(customFontFamilies.Length == 4)
                {
                    this.m_CustomFontFamily3 = customFontFamilies[3] ?? noneValue;
                }
            }

            this.m_DefaultFont = defaultFont;
            this.m_LCID = LCID;
            // With a null device, the readonly field keeps its default null.
            if (device != null)
            {
                this.m_Device = device;
            }
            this.m_FontSettingsEditor = fontSettings;
        }

        private void RaiseDefaultFontEvent()
        {
            if(DefaultFontChangeEvent != null)
            {
                DefaultFontChangeEvent(this, null);
            }
        }

        internal void UpdateCheckboxState()
        {
            if(UpdateCheckBoxStateEvent != null)
            {
                UpdateCheckBoxStateEvent(this, null);
            }
        }
    }
}
