/*
 * Supplies a font dialog with the font families, styles, size limits and preview text that suit
 * the current editing language and, where one can be found, the target HMI device. Attach must run
 * before Initialize, because Initialize asks the stored context for the globalization service.
 * Initialize then fixes the culture, character set, device and any style restriction that the
 * other members read. When the service or device is missing, font families and styles fall back to
 * culture-based or fixed results, but the size limits need a device.
 */
namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Drawing;
    using System.Globalization;
    using System.Windows.Forms;
    using Siemens.Welrator.Hmi.Utah.Common;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.Utils.TextsAndFonts;
    using Siemens.Welrator.Hmi.Utah.Device;

    [UtahLocal]
    [UtahSnapInService]
    public class UtahFontDialogAdapter : IUtahFontDialogAdapter, IFontDialogAdapter, ILoadable
    {
        private IContext utahContext;
        private IGlobalizationService m_globalizationService;
        private IHmiDevice m_device;
        private Enum m_enabledStyles;
        private CultureInfo cultureinfo;
        private FontCharSet fontcharset;

        /// <summary>
        /// Finds the device in two ways: first from an HMI object instance, then through the site
        /// of a component. The style restriction is read only on the component path, so it is taken
        /// only when the HMI object gave no device.
        /// </summary>
        public void Initialize(ITypeDescriptorContext typecontext)
        {
            m_globalizationService = utahContext.GetService(typeof(IGlobalizationService)) as IGlobalizationService;

            if(m_globalizationService != null)
            {
                Cultureinfo = m_globalizationService.LanguageDlc.EditingLanguage;
            }
            else
            {
                Cultureinfo = System.Globalization.CultureInfo.CurrentCulture;
            }

            Fontcharset = FontAPI.GetCultureFontScript(Cultureinfo);

            // Clearing these first stops a device or style restriction from an earlier Initialize
            // call from carrying over to a new instance.
            m_device = null;
            m_enabledStyles = null;
            object instance = typecontext.Instance;

            //If we have an UtahObject, this is preferred because only this approach gets the font from acc.
            
            IHmiObject hmiObject = instance as IHmiObject;
            if(hmiObject != null)
            {
                m_device = hmiObject.Device as IHmiDevice;
            }

            IComponent component;

            if(m_device == null)
            {
                component = instance as IComponent;
                if(component != null)
                {
                    //A component
                    if(component.Site != null)
                    {
                        IUtahSite hmiSite = component.Site as IUtahSite;
                        if(hmiSite != null && hmiSite.HmiObject != null)
                        {
                            m_device = hmiSite.HmiObject.Device as IHmiDevice;
                        }
                    }

                    // A FontStyleRange attribute on the edited property narrows the styles the
                    // dialog offers; without it, every device style stays enabled.
                    FontStyleRange transferStyleRange = 
                        typecontext.PropertyDescriptor.Attributes[typeof(FontStyleRange)] as FontStyleRange;
                    if(transferStyleRange != null)
                    {
                        m_enabledStyles = transferStyleRange.ValidFontStyles;
                    }
                }
            }
        }

        public ICollection FontFamilies
        {
            get
            {
                if(m_globalizationService != null)
                {
                    ICollection aFontFamilies;
                    aFontFamilies = m_globalizationService.GetAvailableFontFamilies(m_device, Cultureinfo);

                    // A null or empty result falls back to a single Tahoma family, so the dialog
                    // always has at least one entry.
                    if(aFontFamilies == null || aFontFamilies.Count == 0)
                    {
                        aFontFamilies = new System.Collections.Generic.List<FontFamily>(1) { new FontFamily("Tahoma") };
                    }
                    return aFontFamilies;
                }
                else
                {
                    // Without the service, families come from the culture's own font collection,
                    // and reading them overwrites the character set computed in Initialize.
                    CultureFontCollection SupportedFamilies = 
                        new Siemens.Welrator.Hmi.Utah.Common.Utils.TextsAndFonts.CultureFontCollection(cultureinfo);
                    fontcharset = SupportedFamilies.CharSet;
                    return SupportedFamilies.Families;
                }
            }
        }

        /// <summary>
        /// With a device, starts from the device's styles and masks them with the property's
        /// restriction. For example, device Bold|Italic and restriction Bold|Underline leave only
        /// Bold. Without a device, it offers Bold, Italic, Underline and Strikeout.
        /// </summary>
        public FontStyle GetSupportedFontStyles()
        {
            if(m_device != null)
            {
                FontStyle styles = FontStyle.Regular;
                if(m_globalizationService != null)
                {
                    styles = m_device.AvailableFontStyles;
                }
                else
                {
                    styles = (FontStyle)m_device.GetDeviceTypeInfo("Device_FontStyles");
                }

                //enable only not deactivated FontStyles
                if(m_enabledStyles != null)
                {
                    styles &= (FontStyle) m_enabledStyles;
                }

                return styles;
            }

            return (FontStyle.Bold | FontStyle.Italic | FontStyle.Underline | FontStyle.Strikeout);
        }

        /// <summary>
        /// Needs a device found by Initialize; the device type info value is cast straight to int.
        /// </summary>
        public int GetMaxFontSize()
        {
            return (int) m_device.GetDeviceTypeInfo("Font_MaxFontSize");
        }

        public int GetMinFontSize()
        {
            return (int) m_device.GetDeviceTypeInfo("Font_MinFontSize");
        }

        /// <summary>
        /// The preview uses the editing culture's native name, so the sample text appears in that
        /// language's script.
        /// </summary>
        public virtual string GetPerviewString()
        {
            return cultureinfo.NativeName;
        }

        protected CultureInfo Cultureinfo
        {
            get { return cultureinfo; }
            set { cultureinfo = value; }
        }

        protected FontCharSet Fontcharset
        {
            get { return fontcharset; }
            set { fontcharset = value; }
        }

        #region ILoadable Members

        /// <summary>
        /// Keeps the context for later service lookups in Initialize and registers this adapter
        /// under its own class type.
        /// </summary>
        bool ILoadable.Attach(IContext utahContext)
        {
            this.utahContext = utahContext;
            utahContext.AddService(typeof(UtahFontDialogAdapter), this);
            return true;
        }

        void ILoadable.Detach()
        {
        }

        void ILoadable.PostAttach()
        {
        }

        /// <summary>
        /// Returns the enumeration's zero value.
        /// </summary>
        PreDetachResult ILoadable.PreDetach(bool canCloseQuery)
        {
            return 0;
        }

        #endregion
    }
}
