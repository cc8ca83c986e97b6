using System;
using System.Collections.Generic;
using System.Text;
using Siemens.Welrator.Hmi.Utah.Alarm;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using System.Runtime.CompilerServices;
using System.Xml;
using System.Data;

namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
	/// <summary>
	/// Class to configure the columns shown in the to configure alarm system.
	/// </summary>
	public sealed class AlarmColumnConfig : ConfigBase<AlarmColumn>, ISupportLCID, IAlarmColumnConfig, Siemens.Welrator.Hmi.Utah.Alarm.IFilterSupport
	{
		#region Member
		readonly bool m_SuppressInitialLoading;
		int m_LCID = System.Threading.Thread.CurrentThread.CurrentCulture.LCID;
		/// <summary>
		/// Reference to the message block config. Is needed do get information of the message block config
		/// especially the width of a message block.
		/// </summary>
		private IMessageBlockConfig m_parentMessageBlockConfig;
		/// <summary>
		/// Used by designtime code
		/// </summary>
		private DisplayAlarms m_displayAlarms;
		/// <summary>
		/// Contains the total Filter String; e.g. without header
		/// </summary>
		private string m_filterSqlString = "";
		#endregion

		#region ISupportLCID Member
		int ISupportLCID.LCID
		{
			get
			{
				return m_LCID;
			}
			set
			{
				m_LCID = value;
			}
		}
		#endregion

		#region Constructor
		/// <summary>
		/// Constructor used to create an <see cref="AlarmColumnConfig"/> instance based
		/// on a given <see cref="XmlDocument"/> instance.
		/// </summary>
		/// <param name="config">The configuration of the message frame system.</param>
		public AlarmColumnConfig(XmlDocument config)
		{
            Config = config;
		}

		/// <summary>
		/// Constructor used to create an <see cref="AlarmColumnConfig"/> instance based on
		/// a given <see cref="IMessageBlockConfig"/> instance.
		/// </summary>
		/// <param name="parentMessageBlockConfig"></param>
		public AlarmColumnConfig(IMessageBlockConfig parentMessageBlockConfig)
		{
			m_parentMessageBlockConfig = parentMessageBlockConfig;
		}

		/// <summary>
		/// Constructor used to create an <see cref="AlarmColumnConfig"/> instance based on
		/// a given <see cref="XmlDocument"/> and a <see cref="IMessageBlockConfig"/> instance.
		/// </summary>
		/// <param name="config">The configuration of the message frame system</param>
		/// <param name="parentMessageBlockConfig">Reference to the message block config.</param>
		public AlarmColumnConfig(XmlDocument config, IMessageBlockConfig parentMessageBlockConfig)
		{
			Config = config;
			m_parentMessageBlockConfig = parentMessageBlockConfig;
		}

		/// <summary>
		/// Constructor used to create an <see cref="AlarmColumnConfig"/> instance based on
		/// a given <see cref="IHmiObject"/> that represents the HmiDevice object.
		/// </summary>
		/// <param name="device">The <see cref="IHmiObject"/> that represents the HmiDevice object.</param>
		public AlarmColumnConfig(IHmiObject device)
		{
			Device = device;
			m_SuppressInitialLoading = true;
			LoadInitStateInternal(Device);
		}

		/// <summary>
		/// Constructor used to create an empty <see cref="AlarmColumnConfig"/> instance.
		/// </summary>
		public AlarmColumnConfig()
		{
		}
		#endregion
		#region properties
		/// <summary>
		/// Reference to the message block config. Is needed do get information of the message block config
		/// especially the width of a message block.
		/// </summary>
		public IMessageBlockConfig ParentMessageBlockConfig
		{
			get
			{
				return m_parentMessageBlockConfig;
			}
			set
			{
				m_parentMessageBlockConfig = value;
			}
		}
		/// <summary>
		/// Gets or Sets the XML document containing the configuration.
		/// </summary>
		public override XmlDocument Config
		{
			get
			{
				if ((ConfigXML == null) || (IsDirty))
				{
					CreateXmlConfig();
				}
				return ConfigXML;
			}
			set
			{
				ConfigXML = value;
				ShakeState();
			}
		}
		#endregion

		#region methods
		/// <summary>
		/// Creates the xml doc from the current internal configuration
		/// </summary>
		protected internal override void CreateXmlConfig()
		{
			if (!IsDirty)
			{
				return;
			}

			ConfigXML = new XmlDocument();
			StringBuilder sb = new StringBuilder();

			sb.Append("<ColumnConfig>");
			sb.Append("<LCID VARTYPE=\"3\">");
			sb.Append(m_LCID.ToString());
			sb.Append("</LCID>");

			foreach (AlarmColumn column in this)
			{
				// Only the BlockIDs which are allowed to SHOW in Column. 
				if (column.BlockConfig)
				{
					sb.Append("<Column>");
					sb.Append("<BlockID VARTYPE=\"3\">");
					sb.Append(column.BlockID.ToString());
					sb.Append("</BlockID>");
					sb.Append("<BlockConfig VARTYPE=\"11\">");
					sb.Append("-1");
					sb.Append("</BlockConfig>");
					sb.Append("<Width VARTYPE=\"3\">");
					if (ParentMessageBlockConfig != null && ParentMessageBlockConfig.GetByID((AlarmBlockID)column.BlockID) != null)
					{
						if (!ParentMessageBlockConfig.UseProjectSettingsForColumnWidth)
						{
							sb.Append(Helper.GetStringLength(ParentMessageBlockConfig.GetByID((AlarmBlockID)column.BlockID).Length).Width.ToString());
						}
						else
						{
							sb.Append("-1");
						}
					}
					else
					{
						sb.Append("-1");
					}
					sb.Append("</Width>");
					sb.Append("<SortIndex VARTYPE=\"3\">");
					sb.Append(column.SortIndex.ToString());
					sb.Append("</SortIndex>");
					sb.Append("</Column>");
				}
			}
			sb.Append("</ColumnConfig>");
			ConfigXML.LoadXml(sb.ToString());

			IsDirty = false;
			base.CreateXmlConfig();
		}

		/// <summary>
		/// Handles loading the values from the current ConfigXML document.
		/// </summary>
		protected internal override void ShakeState()
		{
			// do nothing if the configuration xml document is not set yet
			if (ConfigXML == null)
			{
				return;
			}
			XmlNodeReader xmlNodeReader = new XmlNodeReader(ConfigXML.SelectSingleNode("ColumnConfig"));
			DataSet dataSet = new DataSet();
			dataSet.ReadXml(xmlNodeReader, XmlReadMode.Auto);

			if (dataSet.Tables["LCID"] != null)
			{
				m_LCID = Convert.ToInt32(dataSet.Tables["LCID"].Rows[0]["LCID_Text"].ToString());
			}

			Clear();

			if (dataSet.Tables["BlockID"] != null)
			{
				DataRow[] blockIDRows = dataSet.Tables["BlockID"].Select();
				foreach (DataRow blockIDRow in blockIDRows)
				{
					AlarmColumn column = new AlarmColumn(this);
					column.SuppressStateChangeEvent = true;
					column.BlockID = Convert.ToInt32(blockIDRow["BlockID_Text"].ToString());
					column.FilterStringChanged += new FilterStringChangedEventHandler(AfterFiltStringChanged);
					Add(column);
				}
			}
			if (dataSet.Tables["BlockConfig"] != null)
			{
				int i = 0;
				DataRow[] blockConfigRows = dataSet.Tables["BlockConfig"].Select();
				foreach (DataRow blockConfigRow in blockConfigRows)
				{
					this[i++].BlockConfig = !(Convert.ToInt32(blockConfigRow["BlockConfig_Text"]) == 0);
				}
			}
			if (dataSet.Tables["Width"] != null)
			{
				int i = 0;
				DataRow[] widthRows = dataSet.Tables["Width"].Select();
				foreach (DataRow widthRow in widthRows)
				{
					this[i++].Width = Convert.ToInt32(widthRow["Width_Text"].ToString());
				}
			}
			if (dataSet.Tables["SortIndex"] != null)
			{
				int i = 0;
				DataRow[] sortIndexRows = dataSet.Tables["SortIndex"].Select();
				foreach (DataRow sortIndexRow in sortIndexRows)
				{
					this[i++].SortIndex = Convert.ToInt32(sortIndexRow["SortIndex_Text"].ToString());
				}
			}

			foreach (AlarmColumn column in this)
			{
				column.SuppressStateChangeEvent = false;
			}
			foreach (AlarmColumn column in this)
			{
				if (ParentMessageBlockConfig != null && ParentMessageBlockConfig.GetByID((AlarmBlockID)column.BlockID) != null)
				{
					// Sets the hmiObject reference to the column of the messageblock it is linked to
					column.HmiObject = ParentMessageBlockConfig.GetByID((AlarmBlockID)column.BlockID).HmiObject;
				}
			}

			IsDirty = false;
			xmlNodeReader.Close();
			dataSet.Dispose();
		}

		/// <summary>
		/// Adds a new entry to the collection.
		/// </summary>
		/// <param name="item">The <see cref="AlarmColumn"/> object to add</param>
		public override void Add(AlarmColumn item)
		{
			base.Add(item);
			IsDirty = true;
			item.FilterStringChanged += new FilterStringChangedEventHandler(AfterFiltStringChanged);
		}
		/// <summary>
		/// Removes the specified item
		/// </summary>
		/// <param name="item">The item to remove from the collection</param>
		public override bool Remove(AlarmColumn item)
		{
			item.FilterStringChanged -= new FilterStringChangedEventHandler(AfterFiltStringChanged);
			return base.Remove(item);
		}
		/// <summary>
		/// Removes the item at the specified index
		/// </summary>
		/// <param name="index">the index of an item to remove</param>
		public override void RemoveAt(int index)
		{
			this[index].FilterStringChanged -= new FilterStringChangedEventHandler(AfterFiltStringChanged);
			base.RemoveAt(index);
		}
		/// <summary>
		/// Clears the collection
		/// </summary>
		public override void Clear()
		{
			foreach (AlarmColumn aColumn in this)
			{
				aColumn.FilterStringChanged -= new FilterStringChangedEventHandler(AfterFiltStringChanged);
			}
			base.Clear();
		}

        private void AfterFiltStringChanged()
        {
            if (FilterStringChanged != null)
            {
                FilterStringChanged();
            }
        }

		/// <summary>
		/// Loads the initial state for the associated HmiDevice.
		/// </summary>
		/// <param name="device">Object that represents the HmiDevice object.</param>
		public override void LoadInitState(IHmiObject device)
		{
			if (m_SuppressInitialLoading)
			{
				return;
			}
			Device = device;
			LoadInitStateInternal(Device);
		}

		/// <summary>
		/// Loads the initial state for the associated HmiDevice.
		/// </summary>
		/// <param name="device">Object that represents the HmiDevice object.</param>
		public void LoadInitStateForDeviceWizard(IHmiObject device)
		{
			Device = device;
			int index = 0;
			AlarmTextBlockManager alarmTextBlockManager = device.ManagerHost[typeof(HmiAlarmTextBlock)] as AlarmTextBlockManager;
			Clear();
			foreach (KeyValuePair<AlarmBlockID, AlarmTextBlockIds> pair in Constraints.AlarmColumnIDMatrix)
			{
				if (alarmTextBlockManager != null)
				{
					if ((pair.Key == AlarmBlockID.Source) ||
						(pair.Key == AlarmBlockID.State) ||
						(pair.Key == AlarmBlockID.EventTime) ||
						(pair.Key == AlarmBlockID.MessageNumber))
					{
						IHmiObject hmiObject = alarmTextBlockManager.GetAlarmTextBlockFromId(device, pair.Value).GetHmiObject();
						AlarmColumn bc = new AlarmColumn(this);
						bc.SuppressStateChangeEvent = true;					
						bc.BlockID = (int)pair.Key;
						bc.BlockConfig = true;
						bc.SortIndex = index++;
                        bc.HmiObject = hmiObject;
                        bc.FilterStringChanged += new FilterStringChangedEventHandler(AfterFiltStringChanged);
						Add(bc);
					}
				}
			}
			foreach (AlarmColumn column in this)
			{
				column.SuppressStateChangeEvent = false;
			}
			IsDirty = true;
		}

		/// <summary>
		/// Swaps the item in the specified position with the item at the current position.
		/// </summary>
		/// <param name="oldIndex">The current index of the item.</param>
		/// <param name="newIndex">The index that the item is moved to.</param>
		public override void SwapItems(int oldIndex, int newIndex) 
		{
			base.SwapItems(oldIndex, newIndex);
			ColumnBase item1 = null;
			ColumnBase item2 = null;
			bool found = false;
			foreach (AlarmColumn block in this)
			{
				if (block.SortIndex == oldIndex)
				{
					item1 = block;
					if (found)
					{
						break;
					}
					found = true;
				}
				if (block.SortIndex == newIndex)
				{
					item2 = block;
					if (found)
					{
						break;
					}
					found = true;
				}
			}
			if (item1 != null)
			{
				item1.SortIndex = newIndex;
			}
			if (item2 != null)
			{
				item2.SortIndex = oldIndex;
			}
		}

		/// <summary>
		/// Gets the IAlarmColumn for the given BlockID. Used by designing code
		/// because accessing internal objects is not allowed.
		/// </summary>
		/// <param name="BlockID">the ID of the AlarmColumn which gets returned.</param>
		/// <returns>The requested IAlarmColumn</returns>
		public IAlarmColumn GetByID(int BlockID)
		{
			foreach(AlarmColumn column in this)
			{
				if(column.BlockID == BlockID)
				{
					return column;
				}
			}
			return null;
		}

        public IFilterColumn GetFilterColumByID(AlarmBlockID id)
        {
            foreach (AlarmColumn column in this)
            {
                if (column.BlockID == (int)id)
                {
                    return column;
                }
            }
            return null;
        }

		private void LoadInitStateInternal(IHmiObject device)
		{
			Device = device;
			int index = 0;
			AlarmTextBlockManager alarmTextBlockManager = device.ManagerHost[typeof(HmiAlarmTextBlock)] as AlarmTextBlockManager;
			Clear();
			foreach (KeyValuePair<AlarmBlockID, AlarmTextBlockIds> pair in Constraints.AlarmColumnIDMatrix)
			{
				if ((pair.Key == AlarmBlockID.Source) ||
					(pair.Key == AlarmBlockID.State) ||
					(pair.Key == AlarmBlockID.EventTime) ||
					(pair.Key == AlarmBlockID.MessageNumber) ||
					(pair.Key == AlarmBlockID.AlarmComment))
				{
					IMessageBlock item = ParentMessageBlockConfig != null ? ParentMessageBlockConfig.GetByID(pair.Key) : null;
					if (item != null || (ParentMessageBlockConfig == null && alarmTextBlockManager != null))
					{
						IHmiObject hmiObject = item != null ? item.HmiObject : alarmTextBlockManager.GetAlarmTextBlockFromId(device, pair.Value).GetHmiObject();
						AlarmColumn bc = new AlarmColumn(this);
						bc.SuppressStateChangeEvent = true;
						bc.BlockID = (int)pair.Key;
						bc.BlockConfig = true;
						bc.SortIndex = index++;
						bc.HmiObject = hmiObject;
                        bc.FilterStringChanged += new FilterStringChangedEventHandler(AfterFiltStringChanged);
						Add(bc);
					}
				}
			}
			foreach (AlarmColumn column in this)
			{
				column.SuppressStateChangeEvent = false;
			}
			IsDirty = true;
		}

		#endregion

		#region IFilterSupport Members
		/// <summary>
		/// Only used by designtime code!
		/// </summary>
		public DisplayAlarms DisplayAlarms
		{
			get
			{
				return m_displayAlarms;
			}
			set
			{
				if (!m_displayAlarms.Equals(value))
				{
					m_displayAlarms = value;
					if (FilterStringChanged != null)
					{
						FilterStringChanged();
					}
				}
			}
		}

		/// <summary>
		/// Sets/Returns the total filter sql string. Has to be liced to the string defined in the headers.
		/// </summary>
		public string FilterSqlString
		{
			get
			{
				StringBuilder tempFilterString = new StringBuilder();
				bool first = false;
				foreach (IFilterColumn column in this)
				{
					if (column.FilterStringSql.Length > 0)
					{
						tempFilterString.Append(column.FilterStringSql);
						tempFilterString.Append(" AND ");
						first = true;
					}
				}
				if (first)
				{
					tempFilterString.Remove(tempFilterString.ToString().Length - 4, 4);
				}
				m_filterSqlString = tempFilterString.ToString();
				return m_filterSqlString;
			}
			set
			{
				if (!m_filterSqlString.Equals(value))
				{
					m_filterSqlString = value;
					foreach (IFilterColumn column in this)
					{
						if (column.EditorType != AlarmBlockDataType.NoEdit)
						{
							column.SliceFilterString(value);
						}
					}
					if (FilterStringChanged != null)
					{
						FilterStringChanged();
					}
				}
			}
		}

		/// <summary>
		/// Event that is fired when the filter string (filter sql string) changes.
		/// </summary>
		public event FilterStringChangedEventHandler FilterStringChanged;

		/// <summary>
		/// Returns whether a time and a date filter expression exists and is valid (filterstring has a length greater than 0).
		/// </summary>
		public TimeAndDateClauseExistenz TimeAndDateUsing
		{
			get
			{
				bool timeExist = false;
				bool timeResult = false;
				bool dateExist = false;
				bool dateResult = false;
				foreach (IFilterColumn column in this)
				{
					if (!timeExist)
					{
						timeExist = (column.EditorType == AlarmBlockDataType.Time);
						timeResult = (timeExist && (column.FilterStringSql.Length > 0));
						if (timeExist)
						{
							continue;
						}
					}
					if (!dateExist)
					{
						dateExist = column.EditorType == AlarmBlockDataType.Date;
						dateResult = (dateExist && column.FilterStringSql.Length > 0);
						if (dateExist)
						{
							continue;
						}
					}
					if (timeExist && dateExist)
					{
						break;
					}
				}
				if (timeResult)
				{
					return dateResult ? TimeAndDateClauseExistenz.BothExist : TimeAndDateClauseExistenz.TimeExist;
				}
				else if (dateResult)
				{
					return TimeAndDateClauseExistenz.DateExist;
				}
				return TimeAndDateClauseExistenz.NothingExist;
			}
		}
		#endregion
	}
}
