/*
 * Sets whether a grid cell for a row's default font can be edited, based on whether the device's
 * default font for the row's culture passes the FontSettings editor's check. AttachEvent computes
 * the restriction once and subscribes to the row's DefaultFontChangeEvent, which recomputes it on
 * every change; DetachEvent unsubscribes.
 */
using System;
using System.Globalization;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Implements the cell description object
    /// </summary>
    internal class DefaultFontCellDescription : CellDescription
    {
        #region vars
        private readonly FontSettings m_FontSettingsEditor;
        /// <summary>
        /// Keeps repeated AttachEvent calls from adding the handler twice and lets DetachEvent run
        /// only after an attach.
        /// </summary>
        private bool m_EventAttached;
        #endregion vars

        #region properties
        /// <summary>
        /// current row for easier access
        /// </summary>
        private FontSettingsRowData ReferringObject
        {
            get
            {
                // The cast throws InvalidCastException if the content's referring object is not a
                // FontSettingsRowData.
                return (FontSettingsRowData)Content.ReferringObject;
            }
        }

        #endregion

        #region event handler methods

        /// <summary>
        /// Refreshes the cell restrictions when the default font changes.
        /// </summary>
        /// <param name="sender">event sender - EditorRowData.</param>
        private void DefaultFontChangeEvent(object sender, EventArgs args)
        {
            // Recomputing here lets the cell switch between editable and read-only as soon as the
            // row's default font changes.
            CellRestriction = GetCellRestrictions();
        }
        #endregion

        #region constructor/destructor

        /// <summary>
        /// standard constructor for the CellDescription
        /// </summary>
        public DefaultFontCellDescription(ObjectAttribute content, ItemHashtable itemHash, FontSettings editor)
            : base(content, itemHash)
        {
            m_FontSettingsEditor = editor;
        }
        #endregion

        #region Methods
        #region overriden Methods

        /// <summary>Attaches to events</summary>
        protected override void AttachEvent()
        {
            if (!m_EventAttached)
            {
                // Set before subscribing so the cell has the right state even if no change event
                // ever fires.
                CellRestriction = GetCellRestrictions();

                ReferringObject.DefaultFontChangeEvent += DefaultFontChangeEvent;

                m_EventAttached = true;
            }
        }

        /// <summary>Detaches from events</summary>
        protected override void DetachEvent()
        {
            if (m_EventAttached)
            {
                ReferringObject.DefaultFontChangeEvent -= DefaultFontChangeEvent;

                m_EventAttached = false;
            }
        }
        #endregion overriden Methods

        private CellRestrictions GetCellRestrictions()
        {
            FontSettingsRowData rowData = ReferringObject;
            // GetCultureInfo throws for an LCID that is not a supported culture.
            CultureInfo culture = CultureInfo.GetCultureInfo(rowData.LCID);

            // Only the family name of the device's default font for this culture is checked: a
            // valid family gives AllowInitializeCTD, any other gives Readonly.
            if (m_FontSettingsEditor.IsValidFontFamilyForDefaultFont(rowData.Device.GetDefaultFont(culture).FontFamily.Name, culture))
            {
                return CellRestrictions.AllowInitializeCTD;
            }
            return CellRestrictions.Readonly;
        }
        #endregion
    }
}
