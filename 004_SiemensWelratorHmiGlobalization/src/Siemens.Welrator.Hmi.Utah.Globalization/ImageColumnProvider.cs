using System.Collections;
using System.Collections.Generic;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.DataBinding.UtahDependencies;
using Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.UtahGridAdapter;
using Siemens.Welrator.Hmi.Utah.Globalization.Dlc;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// Provides the description of the columns.
    /// </summary>
    public class ImageColumnProvider
    {
        // The interface
        private readonly IContext m_Context;

        // Definition of the available columns
        internal const string ColumnIdentDefaultImage = "DefaultInternalImageHandle";
        /// <summary>
        /// The identifier and the property name are the same string, so GetColumnDescriptions can
        /// compare against either constant.
        /// </summary>
        internal const string ColumnPropDefaultImage = "DefaultInternalImageHandle";

        internal const string ColumnIdentName = "Name";
        internal const string ColumnIdentIcon = "Icon";

        private const string ColumnPropName = "Name";

        /// <summary>
        /// Standard Constructor of the Column Property Provider
        /// </summary>
        public ImageColumnProvider(IContext context)
        {
            m_Context = context;
        }

        /// <summary>
        /// Returns the HmiObject columns of the project image.
        /// </summary>
        /// <returns>Returns all columns as instances of HmiObjectColumn.</returns>
        public HmiObjectColumn[] GetAllColumns()
        {
            // Column order is Name, then the default image, then one column per project language
            // in the order ProjectLanguageNames yields them.
            System.Collections.ArrayList allCols = new ArrayList();
            allCols.Add(new HmiObjectColumn(ColumnIdentName, ColumnPropName));
            allCols.Add(new HmiObjectColumn(ColumnPropDefaultImage, ColumnPropDefaultImage));
            
            // If the DLC cannot be loaded or is not an ILanguageDlc, only the two fixed columns
            // are returned.
            ILanguageDlc languageDlc = m_Context.LoadDlc(typeof(LanguageDlc).ToString()) as ILanguageDlc;
            if (languageDlc != null)
            {
                IList<string> projectLanguages = languageDlc.ProjectLanguageNames;
                foreach (string langName in projectLanguages)
                {
                    allCols.Add(new HmiObjectColumn(langName, langName));
                }
            }
            // Passing the element type makes ToArray build a typed array, which the cast requires.
            return (HmiObjectColumn[])allCols.ToArray(typeof(HmiObjectColumn));
        }


        /// <summary>
        /// Generates a list with equal size to the list of identifiers. Contains the descriptors of the columns.
        /// </summary>
        /// <param name="columnIdentifiers">The identifiers of the columns as used in the context menu.</param>
        /// <returns>The descriptors of all columns as list of ColumnDescription.</returns>
        public IList<ColumnDescription> GetColumnDescriptions(string[] columnIdentifiers)
        {
            // The result matches the input in length and order. A null array throws here at
            // Length.
            IList<ColumnDescription> columnDescriptions = new List<ColumnDescription>(columnIdentifiers.Length);
            ColumnDescription columnDesc;
            foreach (string identifier in columnIdentifiers)
            {
                if (identifier == ColumnIdentName)
                {
                    // The Name column is 100 wide and sortable, cannot be hidden, and starts in
                    // ascending order.
                    columnDesc = new ColumnDescription(identifier, 100, true)
                    {
                        Sortable = true,
                        Hidable = false,
                        SortOrder = Column.ColumnSortOrder.Ascending
                    };
                }
                else
                {
                    // Every other identifier, including each language name, becomes a 160-wide
                    // image column. It is painted by ImageCellPainter, cannot be sorted and has no
                    // editor.
                    columnDesc = new ColumnDescription(identifier, 160, false)
                    {
                        Sortable = false,
                        CellPainter = new ImageCellPainter(),
                        CellEditor = null
                    };
                    if (identifier == ColumnPropDefaultImage)
                    {
                       // Keeps the default image column fixed at the left while the language
                       // columns scroll.
                       columnDesc.LeftPinned = true;
                    }
                }
                columnDescriptions.Add(columnDesc);
            }
            return columnDescriptions;
        }
    }
}
