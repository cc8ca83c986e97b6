/*
 * Keeps the hit list's column set and converts it to and from a ColumnConfig XML document. Reading
 * Config regenerates the XML from the collection whenever none exists or the collection is dirty.
 * Assigning Config parses the XML through ShakeState. ShakeState first rebuilds the collection via
 * LoadInitState, which adds static columns from the StaticHitListBlockID enum and then dynamic
 * columns from SelectedAlarmTextBlocks in LoadDynamicOnes, and then copies the parsed values onto
 * the matching columns by BlockID. The same columns back the filter interface, which joins their
 * SQL fragments, classifies time and date clauses and forwards column filter changes through
 * FilterStringChanged.
 */
namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    using System;
    using System.Collections;
        using System.Collections.Generic;
    using System.Data;
    using System.Resources;
    using System.Text;
    using System.Threading;
    using System.Xml;

    using Siemens.Welrator.Hmi.Utah.Common.Base;



    /// <summary>
    /// Contains all config properties for the hit list columns.
    /// </summary>
    public sealed class HitListColumnConfig : ConfigBase<HitListColumn>, ISupportLCID, IHitListColumnConfig, IFilterSupport
    {

        #region Attributes

        /// <summary>
        /// Source of the dynamic columns read by LoadDynamicOnes, which uses it only when it is a
        /// MessageBlockConfig. Setting it does not reload the columns, so set it before assigning
        /// Config or calling LoadInitState, or call Refresh afterwards.
        /// </summary>
        private IMessageBlockConfig m_selectedAlarmTextBlocks;

        #endregion

        #region C'tors

        public HitListColumnConfig() : base() {}

        /// <summary>
        /// Assigning Config here runs ShakeState at once. SelectedAlarmTextBlocks is still null at
        /// this point, so only the static columns are built and the XML values are applied to
        /// those.
        /// </summary>
        public HitListColumnConfig(XmlDocument config)
        {
            Config = config;
        }

        #endregion

        #region Props


        /// <summary>
        /// Config for selected Message blocks from the AlarmTextConfig
        /// </summary>
        public IMessageBlockConfig SelectedAlarmTextBlocks
        {
            get
            {
                return m_selectedAlarmTextBlocks;
            }

            set
            {
                m_selectedAlarmTextBlocks = value;
            }
        }


        /// <summary>
        /// Gets the configuration-XML.
        /// </summary>
        public override XmlDocument Config
        {
            get
            {
                // Regenerating on the dirty flag keeps the returned document in step with column
                // edits. LoadDynamicOnes sets IsDirty, so columns added or removed by Refresh show
                // up on the next read.
                if (ConfigXML == null || IsDirty)
                {
                    CreateXmlConfig();
                }

                return ConfigXML;
            }

            set
            {
                // The document is stored before ShakeState runs because ShakeState reads ConfigXML
                // directly. A null value is stored as null, and ShakeState then leaves the
                // collection unchanged.
                ConfigXML = value;
                ShakeState();
            }
        }


        #endregion Props


        #region Methods

        #region Xml
    
        /// <summary>
        /// Creates the configuration XML from the columns that are in use.
        /// </summary>
        protected internal override void CreateXmlConfig()
        {
            // The document is built as a string and parsed once at the end. If LoadXml throws,
            // ConfigXML stays an empty new document and IsDirty keeps its value.
            this.ConfigXML = new XmlDocument();
            StringBuilder newXML = new StringBuilder();

            newXML.Append("<ColumnConfig>");
            // LCID
            newXML.Append("<LCID VARTYPE=\"3\">");
            newXML.Append(this.m_LCID.ToString());
            newXML.Append("</LCID>");

            foreach (HitListColumn col in this)
            {
                // Only columns whose BlockConfig is true are written. Any other column, including
                // those LoadDynamicOnes adds with BlockConfig false, is left out of the document.
                if (!col.BlockConfig)
                    continue;

                newXML.Append("<Column>");
                // BlockID
                newXML.Append("<BlockID VARTYPE=\"3\">");
                newXML.Append(col.BlockID.ToString());
                newXML.Append("</BlockID>");

                // BlockConfig
                newXML.Append("<BlockConfig VARTYPE=\"11\">");
                // BlockConfig is stored inverted compared with the other flags: true is written as
                // 0, while UseCustomFormat and UseCharWidth write true as -1. ShakeState reads
                // BlockConfig back with == 0 and the others with != 0, so each value round-trips.
                if (col.BlockConfig)
                    newXML.Append("0");
                else
                    newXML.Append("-1");
                newXML.Append("</BlockConfig>");

                // Width
                newXML.Append("<Width VARTYPE=\"3\">");
                newXML.Append(col.Width.ToString());
                newXML.Append("</Width>");

                // SortIndex
                newXML.Append("<SortIndex VARTYPE=\"3\">");
                // sortindex ist negativ wenn absteigend
                if (col.SortDirection == HitListSortDirection.Descending)
                    newXML.Append("-");
                // The sign carries the direction and the magnitude carries the position. SortIndex
                // 2 with Descending is written as -2, and SortIndex -2 with Ascending is written
                // as 2. ShakeState derives the direction again from the sign.
                newXML.Append(Math.Abs(col.SortIndex).ToString());
                newXML.Append("</SortIndex>");

                if (!col.BlockConfig)
                {
                    newXML.Append("</Column>");
                    continue;
                }

                #region User defined columns

                // format type
                newXML.Append("<BlockFormat VARTYPE=\"3\">");
                newXML.Append(col.BlockFormat.ToString());
                newXML.Append("</BlockFormat>");

                newXML.Append("<UseCustomFormat VARTYPE=\"11\">");
                if (col.UseCustomFormat)
                    newXML.Append("-1");
                else
                    newXML.Append("0");
                newXML.Append("</UseCustomFormat>");

                // format string
                newXML.Append("<FormatString VARTYPE=\"8\">");
                // Escape replaces markup characters such as < and & with entities, so a format
                // string cannot break the string that is later passed to LoadXml.
                newXML.Append(System.Security.SecurityElement.Escape(col.FormatString));
                newXML.Append("</FormatString>");

                // use char width
                newXML.Append("<UseCharWidth VARTYPE=\"11\">");
                if (col.UseCharWidth)
                    newXML.Append("-1");
                else
                    newXML.Append("0");
                newXML.Append("</UseCharWidth>");

                // column length
                newXML.Append("<BlockLength VARTYPE=\"2\">");
                newXML.Append(col.BlockLength.ToString());
                newXML.Append("</BlockLength>");

                // column name
                newXML.Append("<Name VARTYPE=\"8\">");
                // Escaped for the same reason as FormatString, since names are free text.
                newXML.Append(System.Security.SecurityElement.Escape(col.Name));
                newXML.Append("</Name>");

                newXML.Append("</Column>");

                #endregion
            }
            newXML.Append("</ColumnConfig>");

            this.ConfigXML.LoadXml(newXML.ToString());
            // IsDirty is cleared only after the document has parsed, so the Config getter keeps
            // regenerating until a build succeeds.
            this.IsDirty = false;

            base.CreateXmlConfig();
        }


        /// <summary>
        /// Updates current object state from filled structs
        /// </summary>
        protected internal override void ShakeState()
        {
            // Without a document there is nothing to apply, and the collection is left as it is,
            // not even reset.
            if (ConfigXML == null)
                return;
            
            List<HitListColumn> columns = new List<HitListColumn>();
            HitListColumn column;
            int index = 0;

            // The collection is rebuilt before parsing: all columns are cleared and the static and
            // dynamic ones recreated. Parsed values therefore land on fresh columns, and any
            // column not described by the XML keeps its defaults.
            this.LoadInitState(this.Device);
            DataRow[] rows = null;

            // DataSet inference turns each repeated child element of ColumnConfig into its own
            // table, with the element text in a column named after the element plus _Text. Every
            // column property therefore ends up in a separate table whose rows follow document
            // order.
            XmlNodeReader reader = new XmlNodeReader(ConfigXML.SelectSingleNode("ColumnConfig"));
            DataSet config = new DataSet();
            config.ReadXml(reader, XmlReadMode.Auto);

            if (config.Tables["LCID"] != null)
            {
                // The LCID is taken only when the table carries the element text. The first row is
                // used, and a non-numeric value makes Convert throw.
                if(config.Tables["LCID"].Columns.Contains("LCID_Text"))
                    this.m_LCID = System.Convert.ToInt32(config.Tables["LCID"].Rows[0]["LCID_Text"].ToString());
            }

            if (config.Tables["BlockID"] != null)
            {
                // BlockID rows define the temporary column list, and every later table is matched
                // to it by row position: row 0 of Width belongs to the column built from row 0 of
                // BlockID. A table with more rows than BlockID makes columns[index] throw
                // ArgumentOutOfRangeException.
                rows = config.Tables["BlockID"].Select();

                foreach (DataRow row in rows)
                {
                    column = new HitListColumn(this);
                    // Events stay suppressed while the temporary columns are filled, so building
                    // them raises no state changes. They are switched back on before the values
                    // are copied.
                    column.SuppressStateChangeEvent = true;

                    column.BlockID = System.Convert.ToInt32(row["BlockID_Text"].ToString());

                    columns.Add(column);
                }
            }

            if (config.Tables["BlockConfig"] != null)
            {
                index = 0;
                rows = config.Tables["BlockConfig"].Select();

                foreach (DataRow row in rows)
                {
                    // 0 means true here, matching the inverted value that CreateXmlConfig writes.
                    columns[index++].BlockConfig = System.Convert.ToInt32(row["BlockConfig_Text"]) == 0;
                }
            }

            if (config.Tables["Width"] != null)
            {
                index = 0;
                rows = config.Tables["Width"].Select();

                foreach (DataRow row in rows)
                {
                    columns[index++].Width = System.Convert.ToInt32(row["Width_Text"].ToString());
                }
            }

            if (config.Tables["SortIndex"] != null)
            {
                index = 0;
                rows = config.Tables["SortIndex"].Select();
                    
                foreach (DataRow row in rows)
                {
                    // SortIndex keeps the stored sign, so a descending column ends up with a
                    // negative SortIndex. For example, -3 gives Descending, 3 gives Ascending and
                    // 0 gives None.
                    columns[index++].SortIndex = System.Convert.ToInt32(row["SortIndex_Text"].ToString());
                    if (columns[index - 1].SortIndex < 0)
                        columns[index - 1].SortDirection = HitListSortDirection.Descending;
                    else if (columns[index - 1].SortIndex > 0)
                        columns[index - 1].SortDirection = HitListSortDirection.Ascending;
                    else if (columns[index - 1].SortIndex == 0)
                        columns[index - 1].SortDirection = HitListSortDirection.None;
                }
            }

            if (config.Tables["BlockFormat"] != null)
            {
                index = 0;
                rows = config.Tables["BlockFormat"].Select();

                foreach (DataRow row in rows)
                {
                    columns[index++].BlockFormat = System.Convert.ToInt32(row["BlockFormat_Text"].ToString());
                }
            }

            if (config.Tables["UseCustomFormat"] != null)
            {
                bool res;

                index = 0;
                rows = config.Tables["UseCustomFormat"].Select();

                foreach (DataRow row in rows)
                {
                    // Any non-zero value, such as the -1 written by CreateXmlConfig, enables the
                    // custom format. The flag also selects the format type: Alarm when set,
                    // Archive when clear.
                    res = System.Convert.ToInt32(row["UseCustomFormat_Text"]) != 0;
                    columns[index++].UseCustomFormat = res;
                    if(res == true)
                        columns[index - 1].FormatType = HitListFormatType.Alarm;
                    else
                        columns[index - 1].FormatType = HitListFormatType.Archive;
                }
            }

            if (config.Tables["FormatString"] != null)
            {
                int tId;

                // The per-row text is read only when FormatString_Text is found at a table column
                // position above zero. Otherwise static columns fall back to their default format
                // from Constraints, and the other columns get no format string here.
                if (config.Tables["FormatString"].Columns.IndexOf("FormatString_Text") > 0)
                {
                    index = 0;
                    rows = config.Tables["FormatString"].Select();

                    foreach (DataRow row in rows)
                    {
                        columns[index++].FormatString = row["FormatString_Text"].ToString();
                    }
                }
                else
                {
                    for (index = 0; index < columns.Count; index++)
                    {
                        // GetByBlockID searches the live collection, not the temporary list, so
                        // IsStatic reflects the columns LoadInitState just built.
                        tId = columns[index].BlockID;
                        // Проверяем, есть ли статические столбцы по их ID в коллекции
                        if (this.GetByBlockID(tId) is HitListColumn && ((HitListColumn)this.GetByBlockID(tId)).IsStatic)
                        {
                            // Устанавливаем формат по умолчанию для соответвтсвующего статического столбца
                            columns[index].FormatString = Constraints.StatictHitListItemsFormats[tId];
                        }
                    }
                }
            }


            if (config.Tables["UseCharWidth"] != null)
            {
                index = 0;
                rows = config.Tables["UseCharWidth"].Select();

                foreach (DataRow row in rows)
                {
                    columns[index++].UseCharWidth = (System.Convert.ToInt32(row["UseCharWidth_Text"]) != 0);
                }
            }

            if (config.Tables["BlockLength"] != null)
            {
                index = 0;
                rows = config.Tables["BlockLength"].Select();

                foreach (DataRow row in rows)
                {
                    columns[index++].BlockLength = System.Convert.ToInt32(row["BlockLength_Text"].ToString());
                }
            }

            if (config.Tables["Name"] != null)
            {
                index = 0;
                rows = config.Tables["Name"].Select();

                foreach (DataRow row in rows)
                {
                    columns[index++].Name = row["Name_Text"].ToString();
                }
            }

            // Events on the temporary columns are switched back on before the list is dropped.
            // Only the live columns updated below are kept.
            foreach (HitListColumn col in columns)
            {
                col.SuppressStateChangeEvent = false;
            }

            foreach (HitListColumn col in columns)
            {
                column = null;
                // Each parsed entry is applied to the live column with the same BlockID. Entries
                // whose BlockID has no live column are dropped, and when BlockIDs repeat, the last
                // entry wins.
                column = (HitListColumn)this.GetByBlockID(col.BlockID);
                if (column != null)
                {
                    column.SuppressStateChangeEvent = true;
                    column.BlockLength   = col.BlockLength;
                    column.BlockConfig   = col.BlockConfig;
                    column.Alignment     = col.Alignment;
                    column.BlockFormat   = col.BlockFormat;
                    column.FormatString  = col.FormatString;
                    column.Name          = col.Name;
                    column.SortDirection = col.SortDirection;
                    column.SortIndex     = col.SortIndex;
                    column.UseCustomFormat = col.UseCustomFormat;
                    column.FormatType = col.FormatType;
                    column.UseCharWidth = col.UseCharWidth;

                    // Width is copied only for static columns and only when it is above -1, so
                    // dynamic columns keep the width they were created with.
                    if (column.IsStatic && col.Width > -1)
                    {
                        column.Width = col.Width;
                    }
                    column.SuppressStateChangeEvent = false;
                }
            }

            // LoadInitState marks the collection dirty through LoadDynamicOnes when dynamic blocks
            // exist. Clearing the flag here makes the Config getter return the assigned document
            // instead of regenerating it.
            this.IsDirty = false;
            reader.Close();
            config.Dispose();
        }
        #endregion
        #region Init & Misc.


        /// <summary>Initializes the <see cref="T:HitListColumnConfig"/> with
        /// the given <see cref="HmiObject"/>.</summary>
        /// <param name="device">The current device.</param>
        public override void LoadInitState(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject device)
        {
            HitListColumn column = null;
            // Events are suppressed while the collection is cleared and refilled. The flag is
            // reset before LoadDynamicOnes, which suppresses and resets it again on its own.
            this.SuppressStateChangeEvent = true;
            this.Device = device;
            // Alle Columns loeschen
            this.Clear();

            ResourceManager resourceManager = new ResourceManager(typeof(StaticHitListBlockID));
            Array enumArray                 = Enum.GetValues(typeof(StaticHitListBlockID));
            // Enum.GetValues returns the members ordered by their binary value, and the loop walks
            // every integer from the first to the last. Each integer becomes a static column with
            // that BlockID and is also the index into the Constraints tables.
            for (int iter = (int)enumArray.GetValue(enumArray.GetLowerBound(0)); iter <= (int)enumArray.GetValue(enumArray.GetUpperBound(0)); ++iter)
            {
                column = new HitListColumn(this);
                column.SuppressStateChangeEvent = true;
                column.IsStatic = true;

                // DefaultHitListItems, indexed by the block ID, decides whether this static column
                // is written to the XML by default.
                column.BlockConfig = Constraints.DefaultHitListItems[iter];

                column.BlockID     = iter;
                column.BlockFormat = 0;

                // The display name is looked up in the enum's resources under the member name. The
                // as cast yields null when no string resource is found.
                column.Name = resourceManager.GetObject(Enum.GetName(typeof(StaticHitListBlockID), (StaticHitListBlockID)iter)) as string;

                column.FormatType = HitListFormatType.Alarm;

                // Ширина статических столбцов фиксированная.
                column.WidthMode = HitListColumnWidthMode.Static;

                // Форматы по умолчанию для статических блоков
                column.FormatText = Constraints.StatictHitListItemsFormats[iter];

                // Static columns start at width 65, and ShakeState overrides this only with a
                // stored width above -1.
                column.Width = 65;
                
                this.Add(column);
            }

            this.SuppressStateChangeEvent = false;

            // Dynamic columns are appended after the static ones, so the static columns keep the
            // leading positions.
            this.LoadDynamicOnes();
        }

        /// <summary>
        /// Tauscht Items von oldIndex nach newIndex.
        /// </summary>
        /// <param name="oldIndex">Alter Index</param>
        /// <param name="newIndex">Neuer Index</param>
        public override void SwapItems(int oldIndex, int newIndex)
        {
            // Indexes greater than Count are ignored without an error, and all others reach
            // base.SwapItems.
            if (oldIndex > this.Count || newIndex > this.Count)
                return;
            
            base.SwapItems(oldIndex, newIndex);
        }


        /// <summary>
        /// Ordnet die Sortierung der Spalten so an, dass die Sortierung
        /// bei 1 beginnt und ohne lücken ist.
        /// </summary>
        public void ReOrderSortIndexes()
        {
            // SortedList keys by the integer sort order, so reading it by index visits the columns
            // in ascending old order, and Contains detects a repeated order.
            SortedList tmpList = new SortedList();

            foreach (HitListColumn column in this)
            {
                // The first column holding a given order keeps it. Later columns with the same
                // order, and columns with None, get SortIndex 0 and are no longer sorted.
                if (column.SortOrder != HitListSortOrder.None && 
                    !tmpList.Contains((int)column.SortOrder))
                {
                    tmpList.Add((int)column.SortOrder, column);
                }
                else
                {
                    column.SortIndex = 0; //don't sort this column
                }
            }

            if (tmpList.Values.Count == 0)
                return;

            int i;
            // Renumbers the kept columns to 1..n without gaps. For example, orders 2, 5 and 7
            // become 1, 2 and 3, while a second column with order 5 was already reset to 0 above.
            for (i = 0; i < tmpList.Values.Count; i++)
            {
                // Без установки DirtyIndex!
                ((HitListColumn)(tmpList.GetByIndex(i))).SetSortOrderInternal((HitListSortOrder)(i + 1));
                ((HitListColumn)(tmpList.GetByIndex(i))).SortIndex = i + 1;
            }
        }

        /// <summary>
        /// Linear scan for any column using the given sort order. None also matches, so a call with
        /// None is true whenever any column is unsorted.
        /// </summary>
        public bool IndexIsInUse(HitListSortOrder index)
        {
            foreach (HitListColumn column in this)
            {
                if (column.SortOrder == index)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Syncs the collection with SelectedAlarmTextBlocks: existing matching columns get the
        /// block's HmiObject, new blocks become columns, and non-static columns without a visible
        /// block are removed. Without a MessageBlockConfig, nothing changes apart from re-enabling
        /// events.
        /// </summary>
        private void LoadDynamicOnes()
        {
            HitListColumn column = null;
            this.SuppressStateChangeEvent = true;
            
            MessageBlockConfig mbConfig = this.SelectedAlarmTextBlocks as MessageBlockConfig;
            if (mbConfig != null)
            {
                foreach (MessageBlock mb in mbConfig)
                {
                    // handle existing ones
                    if (this.IsColumnExistInConfig(mb))
                    {
                        ColumnBase currentColumn = this.GetByBlockID(mb.TypeOfBlock) as ColumnBase;
                        if (currentColumn != null)
                            this[this.GetIndexByID(currentColumn.BlockID)].HmiObject = mb.HmiObject;
                    }

                    // create new ones
                    column = ((IMessageBlock)mb).ToHitListColumn() as HitListColumn;
                    if (column != null)
                    {
                        column.SuppressStateChangeEvent = true;
                        column.Parent = this;
                        // Dynamic columns start with BlockConfig false, so CreateXmlConfig leaves
                        // them out until BlockConfig is set.
                        column.BlockConfig = false;
                        // Column filter changes are routed into this config's FilterStringChanged
                        // event. The subscription happens before the add decision, so it is made
                        // even for a column that is then not added.
                        column.FilterStringChanged += this.AfterFiltStringChanged;
                        // Blocks listed in NonAvailableHitListBlocks and blocks that already have
                        // a column are not added, and the converted column is discarded.
                        if (!Constraints.NonAvailableHitListBlocks.Contains((AlarmBlockID)column.BlockID)
                            && !this.IsColumnExistInConfig(mb))
                        {
                            // add to setup if not there
                            this.Add(column);
                        }
                    }
                }

                // remove not longer existing msg texts
                bool found = false;
                // Block IDs are collected first and removed afterwards because the collection
                // cannot be changed while it is being enumerated.
                ArrayList removeList = new ArrayList();
                foreach (IColumnBase col in this)
                {
                    foreach (IMessageBlock mb in mbConfig)
                    {
                        // column still exists
                        if (col.BlockID == mb.TypeOfBlock && mb.Visible)
                        {
                            found = true;
                            break;
                        }
                    }
                    // no longer exists, remove it
                    if (!found && !((IHitListColumn)col).IsStatic)
                        removeList.Add(col.BlockID);
                    found = false;
                }

                foreach (int itm in removeList)
                    this.Remove((HitListColumn)this.GetByBlockID(itm));

                foreach (HitListColumn col in this)
                {
                    ((IStateChangeHandling)col).SuppressStateChangeEvent = false;
                }

                this.SuppressStateChangeEvent = false;
            
                // Marks the collection dirty so the next Config read regenerates the XML with the
                // added and removed columns.
                this.IsDirty = true;
            }
            else
                this.SuppressStateChangeEvent = false;
        }

        /// <summary>
        /// Refresh method to update the Items at an later point of time.
        /// </summary>
        public void Refresh()
        {
            // Unlike LoadInitState, Refresh does not clear the collection first, so existing
            // columns keep their settings. Only HmiObjects are updated, new blocks added and stale
            // non-static columns removed.
            this.LoadDynamicOnes();
        }

        /// <summary>
        /// Check if an MessageBlock already exists in the config in case of Refresh
        /// </summary>
        /// <param name="column">MessageBlock to Check</param>
        /// <returns>True if a column with the block type of the MessageBlock is already in the HitListColumnConfig</returns>
        private bool IsColumnExistInConfig(IMessageBlock column)
        {
            // Compares against the block's TypeOfBlock, the same value a dynamic column receives
            // as its BlockID.
            foreach (IColumnBase col in this)
            {
                if (col.BlockID == column.TypeOfBlock)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Liefert eine Spalte
        /// </summary>
        /// <param name="Id">Id</param>
        /// <returns>Eine Spalte</returns>
        private  IColumnBase GetByBlockID(int Id)
        {
            // Returns the first column with the ID, or null. ShakeState and LoadDynamicOnes use
            // null to skip unknown IDs.
            foreach (IColumnBase col in this)
            {
                if (col.BlockID == Id)
                    return col;
            }
            return null;
        }

        /// <summary>
        /// Liefert den Index zum entsprechenden Spaltentyp
        /// </summary>
        /// <param name="Id">Spaltentyp</param>
        /// <returns>Index der Spalte bzw. -1 bei Fehler </returns>
        public int GetIndexByID(int Id)
        {
            // Returns -1 when no column has the ID. LoadDynamicOnes calls it only after
            // GetByBlockID has found the column, so it does not get -1 there.
            int count = 0;

            foreach (IColumnBase column in this)
            {
                if (column.BlockID == Id)
                    return count;

                count++;
            }

            return -1;
        }

        #endregion

        #region IFilterSupport Members

        public DisplayAlarms DisplayAlarms
        {
            get
            {
                // Always reports Both, and assigned values are discarded.
                return DisplayAlarms.Both;
            }
            set
            {
                // do nothing -> only for server
            }
        }

        public string FilterSqlString
        {
            get
            {
                StringBuilder result = new StringBuilder();
                bool exists = false;

                // Only non-empty fragments are joined, each followed by " AND ". For fragments A
                // and B, the builder holds "A AND B AND " before the final " AND" is cut off.
                foreach (IFilterColumn column in this)
                {
                    // If filter value SQL is empty
                    // do not add desired column
                    if (column.FilterStringSql.Length > 0)
                    {
                        result.Append(column.FilterStringSql);
                        result.Append(" AND ");
                        exists = true;
                    }
                }

                // if Filter Sql has string stored
                if (exists)
                    // Delete " AND " at the end
                    result.Remove(result.ToString().Length - 4, 4);

                // The getter also refreshes m_filterSqlString, which the setter compares against,
                // so assigning the string just read does nothing.
                m_filterSqlString = result.ToString();

                return m_filterSqlString;
            }

            set
            {
                // Only a changed value is passed on. Each column whose editor type is not None
                // receives the whole string through SliceFilterString.
                if (!m_filterSqlString.Equals(value))
                {
                    m_filterSqlString = value;

                    foreach (IFilterColumn column in this)
                    {
                        if (column.EditorType != AlarmBlockDataType.None)
                            column.SliceFilterString(value);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the first column whose BlockID equals the enum's integer value, or null.
        /// </summary>
        public IFilterColumn GetFilterColumByID(AlarmBlockID id)
        {
            foreach (HitListColumn column in this)
            {
                if (column.BlockID == (int)id)
                    return column;
            }
            return null;
        }

        public TimeAndDateClauseExistenz TimeAndDateUsing
        {
            get
            {
                // dateExists and timeClause are set from the first column whose editor type is
                // Time, and timeExists and dateClause from the first Date column. Later columns of
                // the same type are not examined.
                bool timeExists = false;
                bool dateExists = false;
                bool timeClause = false;
                bool dateClause = false;

                foreach (IFilterColumn col in this)
                {
                    // check if a time filter is in the list and type of col is time
                    if (!dateExists)
                    {
                        dateExists = col.EditorType == AlarmBlockDataType.Time;
                        timeClause = dateExists && (col.FilterStringSql.Length > 0);
                        if (dateExists)
                            continue;
                    }

                    // check if a date filter is in the sql filter clause and type of col is date
                    if (!timeExists)
                    {
                        timeExists = col.EditorType == AlarmBlockDataType.Date;
                        dateClause = timeExists && (col.FilterStringSql.Length > 0);
                        if (timeExists)
                            continue;
                    }

                    // If both already exists then stop iteration
                    if (dateExists && timeExists)
                        break;
                }

                // A Time filter with text and a Date filter with text give All. One alone gives
                // Only_Time or Only_Date, and neither gives None. A column of either type with an
                // empty filter counts as absent.
                if (timeClause)
                {
                    if (dateClause)
                        return TimeAndDateClauseExistenz.All;
                }

                if (timeClause)
                    return TimeAndDateClauseExistenz.Only_Time;

                if (dateClause)
                    return TimeAndDateClauseExistenz.Only_Date;

                return  TimeAndDateClauseExistenz.None;
            }
        }

        /// <summary>
        /// Enthaelt SQL-String fuer die Filter-Spalten
        /// </summary>
        private string m_filterSqlString = string.Empty;

        /// <summary>
        /// Called when filterstring has changed
        /// </summary>
        public event FilterStringChangedEventHandler FilterStringChanged;


        /// <summary>
        /// Raises FilterStringChanged.
        /// </summary>
        private void AfterFiltStringChanged()
        {
            // Raised for filter changes of the columns LoadDynamicOnes subscribed. The null check
            // covers the case of no subscribers.
            if (this.FilterStringChanged != null)
                this.FilterStringChanged();
        }

        #endregion
    
        #region ISupportLCID Members
        /// <summary>
        /// Attribut für LCID
        /// </summary>
        private int m_LCID = Thread.CurrentThread.CurrentCulture.LCID;
    
        /// <summary>
        /// Setzt und liefert LCID 
        /// </summary>
        int ISupportLCID.LCID 
        { 
            get { return m_LCID; }
            // Setting the LCID does not mark the collection dirty, so a cached Config keeps the
            // old value until something else sets IsDirty.
            set { m_LCID = value; }
        }
        #endregion

        #endregion Methods
    }
}
