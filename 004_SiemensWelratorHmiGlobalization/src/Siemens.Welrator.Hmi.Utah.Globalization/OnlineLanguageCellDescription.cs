/*
 * Drives the online-language check box cell of one font settings row. On attach it computes the
 * cell restriction from the editor's OnlineLanguage validity for the row's culture and subscribes
 * to the row's UpdateCheckBoxStateEvent. The restriction is recomputed each time that event fires,
 * and detach removes the subscription.
 */
namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System;
    using System.Globalization;
    
    using Siemens.Automation.UI.Controls.Grid;

    /// <summary>
    /// This class manages the check box verification for the online language in device settings
    /// </summary>
    internal class OnlineLanguageCellDescription : CellDescription
    {
        /// <summary>
        /// Guards against subscribing twice and against unsubscribing without an earlier
        /// subscription.
        /// </summary>
        private bool m_EventAttached = false;
        private readonly FontSettings m_FontSettingsEditor;

        private FontSettingsRowData ReferringObject
        {
            get
            {
                return (FontSettingsRowData)this.Content.ReferringObject;
            }
        }

        private void UpdateOnlineLanguageCheckboxState(Object sender, EventArgs args)
        {
            this.CellRestriction = GetCellRestrictions();
        }
        
        public OnlineLanguageCellDescription(ObjectAttribute content, ItemHashtable itemHash, FontSettings editor) : base(content, itemHash)
        {            
            m_FontSettingsEditor = editor;
        }

        protected override void AttachEvent()
        {
            if (m_EventAttached)
            {
                return;
            }
            this.CellRestriction = GetCellRestrictions();

            this.ReferringObject.UpdateCheckBoxStateEvent += new FontSettingsRowData.UpdateCheckBoxStateEventDelegate(UpdateOnlineLanguageCheckboxState);

            m_EventAttached = true;
        }

        protected override void DetachEvent()
        {
            if (!m_EventAttached)
            {
                return;
            }

            // A new delegate for the same method and target compares equal to the one added in
            // AttachEvent, so the removal takes effect.
            this.ReferringObject.UpdateCheckBoxStateEvent -= new FontSettingsRowData.UpdateCheckBoxStateEventDelegate(UpdateOnlineLanguageCheckboxState);

            m_EventAttached = false;
        }

        private CellRestrictions GetCellRestrictions()
        {
            FontSettingsRowData rowData = this.ReferringObject;
            CultureInfo rowCulture = CultureInfo.GetCultureInfo(rowData.LCID);
            
            // When the property is not valid for this culture, an active row is shown checked but
            // disabled and an inactive row's box is hidden. Otherwise editing is allowed.
            if (!m_FontSettingsEditor.IsDevicePropertyValid("OnlineLanguage", rowCulture))
            {
                if (rowData.Activate)
                {
                    return CellDescription.CellRestrictions.DisabledSelected;
                }
                else
                {
                    return CellDescription.CellRestrictions.HiddenCommon;
                }
            }
            else
            {
                return CellDescription.CellRestrictions.EditAllowed;
            }
        }
    }
}
