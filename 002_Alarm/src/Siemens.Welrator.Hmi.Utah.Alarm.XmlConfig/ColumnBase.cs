using System;
using System.ComponentModel;
using System.Drawing.Design;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
	/// <summary>
	/// Implements the base class for accessing the column properties.
	/// </summary>
	public abstract class ColumnBase : IStateChangeHandling, IColumnBase, IFilterColumn, IDisposable, IServiceProvider
	{
		#region private fields

        private bool m_blockConfig;
        private int m_blockID;
        private int m_sortIndex;
        private bool m_SuppressStateChangeEvent;
        private IHmiObject m_HmiObject;
        private DateTime m_DateTimeValueStart;
        private DateTime m_DateTimeValueStop;
        /// <summary>
        /// 65 pixels stays the width until a nonzero value is written.
        /// </summary>
        private int m_width = 65;
        private AlarmBlockDataType m_editorType = AlarmBlockDataType.TextList;
        private string m_filterColumnName = "";
        private string m_filterStringSql = "";

		#endregion

        #region public properties

        /// <summary>
        /// <para>Gets or sets the block ID of the column.</para>
        /// </summary>
        public int BlockID
        {
            get
            {
                return m_blockID;
            }
            set
            {
                if (m_blockID == value)
                {
                    // If no change, stop execution. Avoid unnessary database writes.
                    return;
                }

                m_blockID = value;

                // Filter constants are refreshed before listeners are notified, so handlers
                // already see the EditorType and FilterColumnName of the new ID.
                DefineFilterConstansts();

                if (false == SuppressStateChangeEvent)
                {
                    // Notify changes
                    if (null != StateChanged)
                        StateChanged("ColumnBase_BlockID", value);
                }
            }
        }

        /// <summary>
        /// <para>Gets or sets the status, whether the column should be configurable or not.</para>
        /// </summary>
        /// <value><para>False: Is not configurable. True: Is configurable.</para></value>
        public virtual bool BlockConfig
        {
            get { return m_blockConfig; }
            set
            {
                if (m_blockConfig == value)
                {
                    // If no change, stop execution. Avoid unnessary database writes.
                    return;
                }

                m_blockConfig = value;

                if (false == SuppressStateChangeEvent)
                {
                    // Notify changes
                    if (null != StateChanged)
                        StateChanged("ColumnBase_BlockConfig", m_blockID);
                }
            }
        }

        /// <summary>
        /// Gets or sets the column width. Writing 0 is ignored.
        /// </summary>
        /// <value>The column width in pixel.</value>
        public virtual int Width
        {
            get { return m_width; }
            set
            {
                // Only zero is rejected; negative widths are stored and reported like any other
                // change.
                if (0 == value)
                {
                    // Block 0 writing. Would lead to an inkonsistency in the columns.
                    // Use the BlockConfig instead!
                    return;
                }

                if (m_width == value)
                {
                    // If no change, stop execution. Avoid unnessary database writes.
                    return;
                }

                m_width = value;

                if (false == SuppressStateChangeEvent)
                {
                    // Notify changes
                    if (null != StateChanged)
                        StateChanged("ColumnBase_Width", m_blockID);
                }
            }
        }

        /// <summary>
        /// <para>Gets or sets the sort order index.</para>
        /// </summary>
        /// <value><para>The sort order index. The lower the number, the higher is the priority.</para></value>
        public int SortIndex
        {
            get { return m_sortIndex; }
            set
            {
                if (m_sortIndex == value)
                {
                    // If no change, stop execution. Avoid unnessary database writes.
                    return;
                }

                m_sortIndex = value;

                if (false == SuppressStateChangeEvent)
                {
                    // Notify changes
                    if (null != StateChanged)
                        StateChanged("ColumnBase_SortIndex", m_blockID);
                }
            }
        }

		/// <summary>
		/// Gets or sets the associated alarm text block.
		/// </summary>
		public IHmiObject HmiObject { get { return m_HmiObject; } set { m_HmiObject = value; } }

		/// <summary>
		/// <para>Gets or sets the display name of the column.</para>
		/// </summary>
		public virtual string DisplayName
		{
			get
			{
				if (null != m_HmiObject)
				{
					if (m_HmiObject.BaseHmiObject is HmiAlarmTextBlock)
					{
						// Alarm can not generate DisplayNameLocalized correctly.
						// Reason: It does not get local project Settings.
						// Workaround. Do it here.
						return Helper.GetCoreTextStringLocalizedForUI(m_HmiObject.Context,
                            ((HmiAlarmTextBlock)m_HmiObject.BaseHmiObject).DisplayName.CoreObject as ICoreText);
					}
					return m_HmiObject.DisplayNameLocalized;
				}
				// Without an HmiObject the name is an empty string, never null.
				return "";
			}
		}

        #endregion

        #region StateChange Event

        /// <summary>
		/// The one and only StateChanged event, you can register yourself to get informed.
		/// </summary>
        public virtual event StateChangedEventHandler StateChanged;

        /// <summary>
        /// The event can be temporarily supressed.
        /// Set this value to true to suppress it.
        /// </summary>
        public bool SuppressStateChangeEvent
        {

            // Only StateChanged is silenced by this flag; FilterStringChanged is not.
            get { return m_SuppressStateChangeEvent; }

            set { m_SuppressStateChangeEvent = value; }

        }

        /// <summary>
        /// Share the code, that Invokes the StateChanged event.
        /// </summary>
        /// <param name="invokerTag">The name of the property which invoked the event.</param>
        /// <param name="invokerID">The id of the property which invoked the event.</param>
        protected virtual void FireStateChangeEvent(string invokerTag, int invokerID)
        {
            // Notify changes, when not supressed and someone is listening
            if (!SuppressStateChangeEvent && null != StateChanged)
                StateChanged(invokerTag, invokerID);
        }

        #endregion

        #region IFilterColumn
        /// <summary>
        /// Capture the time start
        /// </summary>
        public DateTime DateTimeValueStart
		{
			get
			{
				return m_DateTimeValueStart;
			}
			set
			{
				m_DateTimeValueStart = value;
			}
		}

		/// <summary>
		/// Capture the time stop
		/// </summary>
		public DateTime DateTimeValueStop
		{
			get
			{
				return m_DateTimeValueStop;
			}
			set
			{
				m_DateTimeValueStop = value;
			}
		}

		/// <summary>
		/// Define if the current column is time filter column
		/// </summary>
		public bool IsDateTimeFilterColumn
		{
			get
			{
				// The BlockID setter rewrites EditorType, so this flag follows the block ID unless
				// EditorType is set again afterwards.
				return m_editorType == AlarmBlockDataType.Date || m_editorType == AlarmBlockDataType.Time;
			}
		}

		/// <summary>
		/// Editor type
		/// </summary>
		public AlarmBlockDataType EditorType
		{
			get
			{
				return m_editorType;
			}
            set
            {
                m_editorType = value;
            }
		}

		/// <summary>
		/// Filter Column Name
		/// </summary>
		public string FilterColumnName
		{
			get
			{
				return m_filterColumnName;
			}
		}

		/// <summary>
		/// Filter string in Sql
		/// </summary>
		[Editor("Siemens.Welrator.Hmi.Utah.Alarm.UIAlarmFilterEditor, Siemens.Welrator.Hmi.Alarm.Snapin.Scan", typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(FilterStringTypeConverter))]
		public string FilterStringSql
		{
        get
        {
            return m_filterStringSql;
        }
        // This event ignores SuppressStateChangeEvent and fires on every actual change.
        set
        {
            // If no change, then stop execution. Avoid unnessary database writes.
            if (m_filterStringSql.Equals(value))
                return;

            m_filterStringSql = value;
            if (FilterStringChanged != null)
                FilterStringChanged();
        }
		}

		/// <summary>
		/// FilterStringChanged event, you can register yourself to get informed.
		/// </summary>
		public event FilterStringChangedEventHandler FilterStringChanged;

		/// <summary>
		/// Slice out one sub different filter string from the whole filter string
		/// </summary>
        /// <param name="wholeString">the whole filter string</param>
		public void SliceFilterString(string wholeString)
		{
			if (wholeString == null)
				return;

			// A string that holds nothing but the hidden/visible markers carries no column
			// condition, so there is nothing to slice.
			if (wholeString.Replace("#HiddenOnly\\", "").Replace("#VisibleOnly\\", "").Length <= 0)
				return;

			// Every case writes m_filterStringSql directly rather than through the FilterStringSql
			// setter, so FilterStringChanged is not raised here. Only the first occurrence of
			// FilterColumnName is used, and a case that finds no match keeps the previous filter.
			int startFrom = -1;
			switch (this.EditorType)
			{
				case AlarmBlockDataType.TextList:
					startFrom = wholeString.IndexOf(FilterColumnName);
					if (startFrom < 0)
						return;
					int likeIndex = wholeString.IndexOf("LIKE", startFrom);
					int endIndex = -1;
					// LIKE counts only if it starts inside a window after the column name. With
					// the name at index 20 and 8 characters long, LIKE must start before 31, so up
					// to two characters may sit between name and operator.
					if (likeIndex > 0 && likeIndex > startFrom && likeIndex < startFrom + FilterColumnName.Length + 3)
					{
						// The slice ends at the second quote after LIKE, the one closing the
						// pattern, and includes that quote.
						endIndex = wholeString.IndexOf("'", wholeString.IndexOf("'", likeIndex) + 1);
					}
					else
					{
						// With no LIKE nearby, "=" must fall in the same window; otherwise the
						// string is left untouched and the previous filter stays.
						int equalIndex = wholeString.IndexOf("=", startFrom);
						if (equalIndex <= 0 || equalIndex <= startFrom || equalIndex >= startFrom + FilterColumnName.Length + 3)
							return;
						endIndex = wholeString.IndexOf("'", wholeString.IndexOf("'", equalIndex) + 1);
					}
					m_filterStringSql = wholeString.Substring(startFrom, endIndex - startFrom + 1);
					break;
                case AlarmBlockDataType.Integers:
                    {
                        startFrom = wholeString.IndexOf(FilterColumnName);
                        if (startFrom < 0)
                            return;
                        int leIndex = wholeString.IndexOf("<=", startFrom);
                        int wsIndex = -1;
                        // Searching from leIndex + 3 skips "<= " and the first character of the
                        // bound. The slice runs through the space that follows, and keeps that
                        // space.
                        if (leIndex > 0)
                            wsIndex = wholeString.IndexOf(" ", leIndex + 3);
                        if (wsIndex <= 0)
                            return;
                        m_filterStringSql = wholeString.Substring(startFrom, wsIndex - startFrom + 1);
                        break;
                    }
                case AlarmBlockDataType.Date:
                case AlarmBlockDataType.Time:
                    {
					startFrom = wholeString.IndexOf(FilterColumnName);
					if (startFrom < 0)
						return;
					int leIndex = wholeString.IndexOf("<=", startFrom);
					int qmIndex = -1;
					// Starting at leIndex + 5 skips the quote that opens the bound, so the next
					// quote found closes it. The slice ends with that quote.
					if (leIndex > 0)
						qmIndex = wholeString.IndexOf("'", leIndex + 5);
					if (qmIndex <= 0)
						return;
                        m_filterStringSql = wholeString.Substring(startFrom, qmIndex - startFrom + 1);
                        break;
                    }
				case AlarmBlockDataType.MaskedWord:
                    {
					startFrom = wholeString.IndexOf(FilterColumnName);
					if (startFrom < 0)
						return;
					// A masked condition ends at the first closing parenthesis after the column
					// name, and that parenthesis is included.
					int endIndex0 = wholeString.IndexOf(")", startFrom);
					if (endIndex0 <= 0)
						return;
                        m_filterStringSql = wholeString.Substring(startFrom, endIndex0 - startFrom + 1);
                    break;
                }
				// Same slice as MaskedWord, written with nested checks instead of early returns.
				case AlarmBlockDataType.HexWord:
					startFrom = wholeString.IndexOf(FilterColumnName);
					if (startFrom >= 0)
					{
				    int endIndex0 = wholeString.IndexOf(")", startFrom);
					    if (endIndex0 > 0)
					    {
					m_filterStringSql = wholeString.Substring(startFrom, endIndex0 - startFrom + 1);
					    }
					}
					break;
				default:
					break;
			}//end of switch
		}
		#endregion
		#region Filter utils

		/// <summary>
		/// Define the proper editor type and filter column name for the block ID
		/// </summary>
		private void DefineFilterConstansts()
		{
			// TryGetValue writes the out field even when it fails, so the fallbacks below decide
			// the result for unknown IDs. Since the BlockID setter calls this, any EditorType set
			// earlier is overwritten.
			if (Siemens.Welrator.Hmi.Utah.Alarm.Constraints.AlarmColumnIDAndDataTypes.TryGetValue((AlarmBlockID)BlockID, out m_editorType) == false)
			{
                m_editorType = AlarmBlockDataType.TextList;
			}
			if (Siemens.Welrator.Hmi.Utah.Alarm.Constraints.AlarmColumnIDAndFilterColumnNames.TryGetValue((AlarmBlockID)BlockID, out m_filterColumnName) == false)
			{
				//No filter column name defined for the block ID
				m_filterColumnName = "";
			}
		}

		#endregion

		#region IDisposable Member

		/// <summary>
		/// Virtual so derived columns can release their own resources; the base holds nothing to
		/// free.
		/// </summary>
		public virtual void Dispose()
		{
		}

		#endregion

		#region IServiceProvider Member

		public object GetService(Type serviceType)
		{
			return DoGetService(serviceType);
		}
		
		#endregion
		#region Implementation

		/// <summary>
		/// <para>Gets the service for a required service type.</para>
		/// </summary>
		/// <param name="serviceType"><para>Type of the service.</para></param>
		/// <returns><para>Service instance.</para></returns>
		protected virtual object DoGetService(Type serviceType)
		{
			// The base column offers no services, and null tells GetService callers the type is
			// not supported.
			return null;
		}

		#endregion
	}//end of class ColumnBase
}//end of namespace
