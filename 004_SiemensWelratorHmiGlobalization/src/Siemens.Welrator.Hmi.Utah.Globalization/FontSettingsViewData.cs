namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    
    using Siemens.Automation.UI.Controls;
    using Siemens.Automation.UI.Controls.Grid;
    using Siemens.Automation.Basics.Diagnostics;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Device;

    /// <summary>
    /// Grid view data of the font settings editor: one row per language, identified by a
    /// FontSettingsRowIdentifier built from the LCID. m_RowList holds the row data and
    /// RowIdentOrder holds the grid order of the identifiers.
    /// </summary>
    public class FontSettingsViewData : Siemens.Automation.UI.Controls.Grid.ViewData
    {
        private readonly IList<FontSettingsRowData> m_RowList;
        private readonly FontSettings m_View;
        private readonly Siemens.Automation.UI.Controls.Grid.Grid m_InternalGrid;

        /// <summary>
        /// Leaves the row list, grid and view null; InitFontSettingsViewData then does nothing.
        /// </summary>
        internal FontSettingsViewData()
        {
        }

        internal FontSettingsViewData(IList<FontSettingsRowData> rowList, Siemens.Automation.UI.Controls.Grid.Grid control, FontSettings view)
        {
            this.m_RowList = rowList;
            this.m_InternalGrid = control;
            this.m_View = view;
        }

        /// <summary>
        /// Reorders RowIdentOrder to match m_RowList, comparing LCIDs as text. RowIdentOrder must
        /// hold at least as many entries as m_RowList. Example: rows 1031,1033,1036 with order
        /// 1033,1031,1036: at index 0, 1031 is found at index 1, inserted at 0 and removed at 2,
        /// giving 1031,1033,1036.
        /// </summary>
        public void CopyGridListOrderToRowIdentOrder()
        {
            for (int rowListCnt = 0; rowListCnt < m_RowList.Count; rowListCnt++)
            {
                bool rowListHasNotMoved;

                if (m_RowList[rowListCnt].LCID.ToString() != ((FontSettingsRowIdentifier)this.RowIdentOrder[rowListCnt]).RowIdentifierData.ToString())
                {
                    rowListHasNotMoved = true;

                    // The search starts at the current position because all earlier positions
                    // already match.
                    for (int orderCnt = rowListCnt; 
                        orderCnt < this.RowIdentOrder.Count && rowListHasNotMoved != false;
                        orderCnt++)
                    {
                        if (m_RowList[rowListCnt].LCID.ToString() == ((FontSettingsRowIdentifier)this.RowIdentOrder[orderCnt]).RowIdentifierData.ToString())
                        {
                            this.RowIdentOrder.Insert(rowListCnt, this.RowIdentOrder[orderCnt]);
                            // The insert shifted the found entry one place down, hence orderCnt +
                            // 1.
                            this.RowIdentOrder.RemoveAt(orderCnt + 1);
                            rowListHasNotMoved = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// To add a new row into the given view
        /// </summary>
        /// <param name="startingRowIdent">before this row will the new added</param>
        /// <param name="directionFlag">true->insert row after index row/false->insert before index row</param>
        /// <param name="newRowIdent">identifier of the new row</param>
        /// <param name="unaffectedColumns">array of unaffected columns</param>
        /// <returns>row areadata</returns>
        public IAreaData InsertFontSettingsRow(object startingRowIdent, bool directionFlag, object newRowIdent, IList unaffectedColumns)
        {
            // A null row yields no area data and changes nothing.
            if (newRowIdent == null)
            {
                return null;
            }

            FontSettingsRowData newRowData = newRowIdent as FontSettingsRowData;
            
            if (newRowData == null)
            {
                throw new ArgumentException("newRowIdent parameter is invalid row identifier.", "newRowIdent");
            }

            ObjectAttribute defaultRowHeader = new RowHeaderObject(" ");
            FontSettingsRowIdentifier newRowIdentifier = new FontSettingsRowIdentifier(newRowData.LCID);

            // Without a start row the position is chosen here: an active row goes to the top; any
            // other row goes to its sorted place, which FindPlaceOfNewRow also records in
            // m_View.m_Rows.
            if (startingRowIdent == null)
            {
                if (newRowData.Activate)
                {
                    m_View.m_Rows.Insert(0, newRowData);
                    startingRowIdent = AreaDescription.TopRow;

                    // This step flips Activate of the row at index 1 of m_RowList and clears its
                    // order text, so m_RowList needs at least two rows here.
                    m_RowList[1].Activate = !m_RowList[1].Activate;
                    m_RowList[1].Order = "";
                }
                else
                {
                    startingRowIdent = FindPlaceOfNewRow(newRowData, true);
                }
            }

            IAreaData areaData = PerformInsertRow(startingRowIdent, directionFlag,
                newRowIdentifier, unaffectedColumns);

            // PerformInsertRow registered an empty cell list for the identifier; it receives the
            // row data first and then the row header.
            ArrayList arrayList = (ArrayList)this.RowCellAssoc[newRowIdentifier];
            arrayList.Add(newRowData);
            arrayList.Add(defaultRowHeader);

            return areaData;
        }

        /// <summary>
        /// To delete a given number of rows at once
        /// </summary>
        /// <param name="rowIdents">rows that should be deletet</param>
        public void DeleteFontSettingsRows(object[] rowIdents)
        {
            if (rowIdents == null)
            {
                return;
            }

            for (int i = 0; i < rowIdents.Length; i++)
            {
                object toDelete = rowIdents[i];

                // It is not allowed to delete the default row
                if (toDelete != AreaDescription.DefaultRow)
                {
                    for (int j = 0; j < this.RowIdentOrder.Count; j++)
                    {
                        // Identifiers are matched with CompareTo, so each entry must be
                        // IComparable; the stored instance found is then used for the grid and
                        // list removal.
                        if (((IComparable)toDelete).CompareTo(this.RowIdentOrder[j]) == 0)
                        {
                            toDelete = this.RowIdentOrder[j];

                            m_InternalGrid.DeleteRow(toDelete);
                            this.RowIdentOrder.Remove(toDelete);
                            this.RowCellAssoc.Remove(toDelete);

                            // m_View.m_Rows must be in the same order as RowIdentOrder. After the
                            // data row at j is removed, each active row from j onward gets its
                            // index as order text. Example: deleting index 1 of four rows gives
                            // the new rows 1 and 2 the texts "1" and "2".
                            for (int m = j; m_View.m_Rows.Count > m; m++)
                            {
                                if (m == j) 
                                {
                                    m_View.m_Rows.RemoveAt(m);
                                }
                                if (m_View.m_Rows.Count > m)
                                {
                                    FontSettingsRowData rowData = m_View.m_Rows[m];
                                    
                                    if (rowData.Activate)
                                    {
                                        rowData.Order = m.ToString();
                                    }
                                }
                            }
                            // Each identifier is removed at most once, and the inner loop stops
                            // once RowIdentOrder has changed.
                            break;
                        }
                    }
                }
            }

            // Makes the deletion visible in the UI grid
            ((IGridOperation)m_InternalGrid.Body).Rebuild(RebuildModes.Purge);
        }

        /// <summary>
        /// Columns are matched by prefix for CustomFontFamily&lt;n&gt; and DefaultFont and exactly
        /// for Activate; all other columns get a plain cell.
        /// </summary>
        public override CellDescription CellDescriptionFactory(ObjectAttribute objAttribute, ItemHashtable itemHash, string colIdent, object rowIdent)
        {
            CellDescription result;

            if (colIdent.StartsWith("CustomFontFamily"))
            {
                result = new CustomFontCellDescription(objAttribute, itemHash, colIdent, m_View);
            }
            else if (colIdent.Equals("Activate"))
            {
                result = new OnlineLanguageCellDescription(objAttribute, itemHash, m_View);
            }
            else if (colIdent.StartsWith("DefaultFont"))
            {
                result = new DefaultFontCellDescription(objAttribute, itemHash, m_View);
            }
            else
            {
                result = new CellDescription(objAttribute, itemHash);
            }

            return result;
        }

        /// <summary>
        /// When the base lookup fails, the index is found by comparing LCIDs, and -1 is returned if
        /// nothing matches. rowIdent and every entry must be a FontSettingsRowIdentifier holding an
        /// int, or the casts throw.
        /// </summary>
        public override int IndexFromRow(object rowIdent)
        {
            int index = base.IndexFromRow(rowIdent);
            
            if (-1 == index)
            {
                index = -1;
                
                FontSettingsRowIdentifier rowIdentifier = (FontSettingsRowIdentifier)rowIdent;
                
                foreach (FontSettingsRowIdentifier key in this.RowIdentOrder)
                {
                    // index starts at -1, so the first entry yields 0.
                    index++;
                    
                    if ((int)key.RowIdentifierData == (int)rowIdentifier.RowIdentifierData)
                    {
                        return index;
                    }
                }
                index = -1;
            }

            return index;
        }

        /// <summary>
        /// Initial creation of the Grid-UserInterface on the basis of the m_EntriesList and
        /// thus the GridList-Members
        /// </summary>
        internal void InitFontSettingsViewData()
        {
            // Column order: icon, LCID, activate, order, language, m_FixCount fixed font columns,
            // default font, one column per custom font of the device, then the row header.
            // Example: m_FixCount 2 and CustomFontQuantity 3 give 12 columns.
            if (m_RowList != null)
            {
                this.RowCellAssoc.Clear();
                
                // construct columns
                this.AddColumn("Icon", "Icon", null, 0);
                this.AddColumn("LCID", "LCID", null, 0);
                this.AddColumn("Activate", "Activate", null, 0);
                this.AddColumn("Order", "Order", null, 0);
                this.AddColumn("Language", "Language", null, 0);
                int cnt;
                for (cnt = 0; cnt < m_View.m_FixCount; cnt++)
                {
                    this.AddColumn("FixedFontFamily" + cnt, "FixedFontFamily" + cnt, null, 0);
                }

                this.AddColumn("DefaultFont", "DefaultFont", null, 0);

                for (cnt = 0; cnt < m_View.Device.CustomFontQuantity; cnt++)
                {
                    this.AddColumn("CustomFontFamily" + cnt, "CustomFontFamily" + cnt, null, 0);
                }

                this.AddColumn("_rowheadercolumn_", "RowCaption", null, 1);

                // insert rows
                object previousPosition = AreaDescription.BottomRow;
                
                // Each row is inserted after the previous one, starting at the bottom, so the grid
                // keeps the order of m_RowList.
                for(cnt = 0; cnt < m_RowList.Count; cnt++)
                {
                    // A null entry ends the initialisation, and the rows after it are not added.
                    if (m_RowList[cnt] == null)
                    {
                        return;
                    }

                    IAreaData inserted = InsertFontSettingsRow(previousPosition, true, m_RowList[cnt], null);
                    previousPosition = ((object[])inserted.ContainedArea.RowIdentifiers)[0];
                }
            }
        }

        /// <summary>
        /// This function is to get the correct position is given by the given culture besides the namefilter
        ///</summary>
        /// <param name="row">row data for better positon determination</param>
        /// <param name="insertIdent">set to false, if you dont want to insert th identifier into the data store (used when you dont want to persist, e.g. for display puposes)</param>
        /// <returns></returns>
        internal object FindPlaceOfNewRow(FontSettingsRowData row, bool insertIdent)
        {
            // Finds the sorted place of row in m_View.m_Rows: online languages come before all
            // others, and each group is sorted by Language ignoring case. The index is also used
            // on RowIdentOrder, so both lists must be in the same order.
            int index = 0;
            IList<FontSettingsRowData> internalData = m_View.m_Rows;
            
            // Skips active rows and inactive rows of the same LCID, and stops at the first
            // inactive row of another language.
            for (; index < internalData.Count; index++)
            {
                if (!internalData[index].Activate)
                {
                    if (!internalData[index].LCID.Equals(row.LCID))
                    {
                        break;
                    }
                }
            }

            // Order by the order defined in the Snapin properties
            //
            bool isTheCurrentOnlineLanguage = this.m_View.IsHandledAsOnlineLanguage(CultureInfo.GetCultureInfo(row.LCID));
            // A language that is not online is never placed among the online ones.
            if (!isTheCurrentOnlineLanguage)
            {
                // skip all online languages
                for (; index < internalData.Count; index++)
                {
                    if (!m_View.IsHandledAsOnlineLanguage(
                        CultureInfo.GetCultureInfo(internalData[index].LCID)))
                    {
                        break;
                    }
                }
            }

            // All online languages are ordered before all non online languages
            //
            for (; index < internalData.Count; index++)
            {
                FontSettingsRowData rowDataAbove = internalData[index];

                bool isTheNewLanguageOrderedBeforeTheCurrentRow = 
                    String.Compare(row.Language, 
                                   rowDataAbove.Language, 
                                   StringComparison.OrdinalIgnoreCase) < 0;
                bool aboveRowIsOnlineLanguage = this.m_View.IsHandledAsOnlineLanguage(CultureInfo.GetCultureInfo(rowDataAbove.LCID));
                // Insert before the current row when both are in the same group and the new
                // language sorts first, or when the new row is online and the current one is not.
                bool insertRowBeforeCurrentRow =
                    (isTheCurrentOnlineLanguage == aboveRowIsOnlineLanguage && isTheNewLanguageOrderedBeforeTheCurrentRow) ||
                    (isTheCurrentOnlineLanguage && !aboveRowIsOnlineLanguage);

                if (insertRowBeforeCurrentRow)
                {
                    if (insertIdent)
                    {
                        internalData.Insert(index, row);
                    }

                    if (index == 0)
                    {
                        return AreaDescription.TopRow;
                    }
                    else
                    {
                        // Returns the identifier of the row above, after which the new row is
                        // inserted.
                        return this.RowIdentOrder[index - 1];
                    }
                }
            }

            // No row qualified, so the new row goes last.
            if (insertIdent)
            {
                internalData.Add(row);
            }
            
            return AreaDescription.BottomRow;
        }

        /// <summary>
        /// This function rearrange the rows
        /// </summary>
        /// <param name="newPositon">new position of the row (in the view)</param>
        /// <param name="oldPosition">old position of the row (in the view)</param>
        internal void MoveRow(int newPositon, int oldPosition, bool dragDrop)
        {
            MoveRow(newPositon, oldPosition, dragDrop, false);
        }
        /// <summary>
        /// This function rearrange the rows
        /// </summary>
        /// <param name="newPositon">new position of the row (in the view)</param>
        /// <param name="oldPosition">old position of the row (in the view)</param>
        internal void MoveRow(int newPositon, int oldPosition)
        {
            MoveRow(newPositon, oldPosition, false, false);
        }
        /// <summary>
        /// This function rearrange the rows
        /// </summary>
        /// <param name="newPosition">new position of the row (in the view)</param>
        /// <param name="oldPosition">old position of the row (in the view)</param>
        internal void MoveRow(int newPosition, int oldPosition, bool dragDrop, bool resort)
        {
            // New position depends on the name filter, so if not specified, let us find it
            if (newPosition == -1)
            {
                // -1 asks for the sorted place: one past the index of the row that
                // FindPlaceOfNewRow returns, computed without changing the row list.
                newPosition = this.IndexFromRow(FindPlaceOfNewRow(m_RowList[oldPosition], false)) + 1;
            }
            
            // Both positions may be the same in the case you drag the row on a lower position
            if (oldPosition == newPosition)
            {
                return;
            }

            // The row is inserted first and the old entry removed afterwards. Moving up, the
            // insert shifts the old entry down by one, hence oldPosition + 1. Example: A,B,C,D
            // with old 3 and new 0 gives D,A,B,C,D, then removing index 4 gives D,A,B,C.
            if (!resort && newPosition >= 0 && newPosition <= this.m_RowList.Count)
            {
                m_RowList.Insert(newPosition, m_RowList[oldPosition]);

                if (newPosition > oldPosition)
                {
                    m_RowList.RemoveAt(oldPosition);
                }
                else
                {
                    m_RowList.RemoveAt(oldPosition + 1);
                }
            }

            // The grid order is synced to m_RowList even when resort or an out-of-range position
            // left the list unchanged.
            this.CopyGridListOrderToRowIdentOrder();
        }

        /// <summary>
        /// Returns the first row with the LCID of the culture, or null.
        /// </summary>
        internal FontSettingsRowData GetRowDataByCulture(CultureInfo culture)
        {
            foreach (FontSettingsRowData rowData in m_RowList)
            {
                if (rowData.LCID == culture.LCID)
                {
                    return rowData;
                }
            }
            
            return null;
        }

        /// <summary>
        /// To add a new row into the given view
        /// </summary>
        /// <param name="startingRowIdent">before this row will the new added</param>
        /// <param name="directionFlag">true->insert row after index row/false->insert before index row</param>
        /// <param name="newRowIdent">identifier of the new row</param>
        /// <param name="unaffectedColumns">array of unaffected columns</param>
        /// <returns>row areadata</returns>
        private IAreaData PerformInsertRow(object startingRowIdent, bool directionFlag, object newRowIdent, IList unaffectedColumns)
        {
            if (newRowIdent == null)
            {
                return null;
            }

            // The pre-change event fires before the duplicate check, so listeners also see inserts
            // that then throw DuplicateIdentifier.
            this.PrepareAndFirePreMatrixChange(MatrixChangeEventArgs.MatrixChangeType.InsertRow, new object[] { newRowIdent }, false);

            // first, check for duplicate databind identifiers, and if none, then insert the new row
            if (this.RowIdentOrder.Contains(newRowIdent))
            {
                throw new DuplicateIdentifier("There is the same RowIdent like the new one" + newRowIdent, DuplicateIdentifier.ReasonID.SameRow);
            }

            if (this.RowIdentOrder.Count > 0)
            {
                // DefaultRow as the start is treated as BottomRow.
                if (startingRowIdent == AreaDescription.DefaultRow)
                {
                    startingRowIdent = AreaDescription.BottomRow;
                }

                startingRowIdent = this.GetRealRowIdentifier(startingRowIdent);
                // If the start is not in RowIdentOrder, IndexOf gives -1: with directionFlag the
                // row goes to index 0, and without it the insert fails with DataBindingException.
                this.AddNewRowToRowIdentOrderList(newRowIdent, directionFlag, this.RowIdentOrder.IndexOf(startingRowIdent));
            }
            else
            {
                // The first row needs no start identifier.
                this.RowIdentOrder.Add(newRowIdent);
            }

            ArrayList cellList = new ArrayList();
            // The cell list starts empty, and InsertFontSettingsRow fills it.
            this.RowCellAssoc.Add(newRowIdent, cellList);

            // returns with the area data
            return GetAreaData(ConvertArrayList2StringArray(this.ColumnIdentOrder), new object[] { newRowIdent });
        }

        private static string[] ConvertArrayList2StringArray(ICollection array)
        {
            string[] stringArray = new string[array.Count];
            array.CopyTo(stringArray, 0);

            return stringArray;
        }
        private void AddNewRowToRowIdentOrderList(object newRowIdent, bool directionFlag, int index)
        {
            int offset = 0;

            // true inserts after the start row and false inserts before it.
            if (directionFlag)
            {
                offset = 1;
            }

            try
            {
                this.RowIdentOrder.Insert(index + offset, newRowIdent);
            }
            catch
            {
                // Any failure of the insert becomes a DataBindingException with reason NoKey, and
                // the original exception is not kept.
                throw new DataBindingException("No Key", DataBindingException.ReasonID.NoKey);
            }
        }
        private void PrepareAndFirePreMatrixChange(MatrixChangeEventArgs.MatrixChangeType eventType, object[] identifierArray, bool isDeleteOperation)
        {
            MatrixChangeEventArgs args = new MatrixChangeEventArgs();
            
            args.EventType = eventType;
            args.Identifiers = identifierArray;
            // Delete operations report a negative count; for example, two identifiers give -2.
            int sign = (isDeleteOperation) ? -1 : 1;
            args.NumOfElements = identifierArray.Length * sign;

            this.FireOnPreMatrixChangeEvent(this, args);
        }
    }
}
