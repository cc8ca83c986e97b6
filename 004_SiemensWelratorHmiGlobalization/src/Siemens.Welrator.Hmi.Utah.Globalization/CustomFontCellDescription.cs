/*
 * Works out, for one custom font column in a font settings grid, what the user may do with a cell:
 * read only, initialize only, or also select a value. AttachEvent computes the restrictions first
 * and then subscribes to the row's default font change and checkbox update events. Each of those
 * events recomputes the restrictions through GetCellRestrictions. DetachEvent removes both
 * handlers, and m_EventAttached keeps a second attach or detach from doing anything.
 */
using System;
using Siemens.Automation.UI.Controls.Grid;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Implements the cell description object
    /// </summary>
    internal class CustomFontCellDescription : CellDescription
    {
        #region vars

        /// <summary>
        /// Set only after both handlers are added, so a repeated AttachEvent cannot subscribe twice
        /// and DetachEvent only removes handlers that were actually added.
        /// </summary>
        private bool m_EventAttached;
        private readonly string m_ColumnIdent;
        private readonly FontSettings m_FontSettingsEditor;

        #endregion vars

        #region properties
        /// <summary>
        /// current row for easier access
        /// </summary>
        private FontSettingsRowData ReferringObject
        {
            get
            {
                // The cast means the cell content must refer to a FontSettingsRowData row,
                // otherwise an InvalidCastException is thrown.
                return (FontSettingsRowData)Content.ReferringObject;
            }
        }

        #endregion

        #region event handler methods

        /// <summary>
        /// Refreshes the cell restrictions when the row state changes.
        /// </summary>
        /// <param name="sender">event sender - FontSettingsRowData.</param>
        private void OnCellStateRefreshRequired(object sender, EventArgs args)
        {
            // Replaces the whole restriction value with a fresh one, so a font change in the row
            // takes effect at once.
            CellRestriction = GetCellRestrictions();
        }
        #endregion

        #region constructor/destructor

        /// <summary>
        /// standard constructor for the CellDescription
        /// </summary>
        public CustomFontCellDescription(ObjectAttribute content, ItemHashtable itemHash, string columnIdent, FontSettings editor)
            : base(content, itemHash)
        {
            m_ColumnIdent = columnIdent;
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
                // Computed before subscribing so the cell has correct restrictions even if no row
                // event ever fires.
                CellRestriction = GetCellRestrictions();

                ReferringObject.DefaultFontChangeEvent += OnCellStateRefreshRequired;
                ReferringObject.UpdateCheckBoxStateEvent += OnCellStateRefreshRequired;

                m_EventAttached = true;
            }
        }

        /// <summary>Detaches from events</summary>
        protected override void DetachEvent()
        {
            if (m_EventAttached)
            {
                ReferringObject.DefaultFontChangeEvent -= OnCellStateRefreshRequired;
                ReferringObject.UpdateCheckBoxStateEvent -= OnCellStateRefreshRequired;

                m_EventAttached = false;
            }
        }
        #endregion overriden Methods

        /// <summary>
        /// Only indices 0 to 3 match a row property; any other index returns null.
        /// </summary>
        private static string GetDisplayedCustomFont(int index, FontSettingsRowData rowData)
        {
            string fontFamily = null;

            switch (index)
            {
                case 0:
                    fontFamily = rowData.CustomFontFamily0;
                    break;
                case 1:
                    fontFamily = rowData.CustomFontFamily1;
                    break;
                case 2:
                    fontFamily = rowData.CustomFontFamily2;
                    break;
                case 3:
                    fontFamily = rowData.CustomFontFamily3;
                    break;
            }
            return fontFamily;
        }

        private CellRestrictions GetCellRestrictions()
        {
            var cellRestrictions = CellRestrictions.AllowInitializeCTD;

            // If a deleted or invalid custom font is present in the grid, it is not permitted to select the equivalent default font.
            FontSettingsRowData rowData = ReferringObject;
            int columnIndex;
            // Only the last character of the column ident is parsed, so an ident ending in "2"
            // gives index 2; if that character is not a digit, TryParse sets the index to 0.
            int.TryParse(m_ColumnIdent[m_ColumnIdent.Length - 1].ToString(), out columnIndex);
            string displayedCustomFont = GetDisplayedCustomFont(columnIndex, rowData);

            // The installed check runs only for a real font name; with no globalization service it
            // is skipped.
            if (m_FontSettingsEditor.GetLocalizedNoneValue() != displayedCustomFont)
            {
                IGlobalizationService globalizationService = m_FontSettingsEditor.GlobalizationService;
                if (globalizationService != null && !globalizationService.IsFontFamilyInstalled(displayedCustomFont))
                {
                    return CellRestrictions.Readonly;
                }
            }

            // If an earlier column already shows the same font, only initialization is allowed, so
            // selection stays with the first such column.
            for (int i = 0; i < columnIndex; i++)
            {
                if (GetDisplayedCustomFont(i, rowData) == displayedCustomFont)
                {
                    return cellRestrictions;
                }
            }

            string defaultFontFamily = rowData.DefaultFont;
            // Keeps the text before the first comma, e.g. "Arial, 10" becomes "Arial"; this relies
            // on DefaultFont containing a comma.
            defaultFontFamily = defaultFontFamily.Substring(0, defaultFontFamily.IndexOf(","));
            if (displayedCustomFont == defaultFontFamily)
            {
                // Selection is allowed only when this column's font equals the row's default font
                // family.
                cellRestrictions = CellRestrictions.AllowInitializeCTD | CellRestrictions.AllowSelectValue;
            }

            return cellRestrictions;
        }
        #endregion
    }
}
