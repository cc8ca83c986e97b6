using System;
using System.Drawing.Design;
using System.ComponentModel;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Alarm;
using Siemens.Automation.Basics;


// ReSharper disable once CheckNamespace
namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
	/// <summary>
	/// A column of the hit list configuration.
	/// </summary>
	public sealed class HitListColumn : ColumnBase, IHitListColumn, ICustomTransactionHandling, IPropertyValid, IHmiLimitsService
	{        
		#region members
		private int m_BlockFormat = 0;
		private string m_Name;
		private HitListColumnWidthMode m_WidthMode = HitListColumnWidthMode.UseCharWidth;
		private bool m_UseCustomFormat;
		private bool m_UseCharWidth;
		private string m_FormatString = "";
		private int m_BlockLength = 10;
		private HitListFormatType m_FormatType = HitListFormatType.Predefined;
		private AlarmTextBlockAlignments m_Alignments = AlarmTextBlockAlignments.LeftAligned;
		private HitListSortDirection m_SortDirection = HitListSortDirection.Unsorted;
		private HitListSortOrder m_SortOrder;
		private const int MIN_LENGTH_LIMIT = 1;
		private const int MAX_LENGTH_LIMIT = 1000;
		/// <summary>
		/// Left alignment has no flag: a BlockFormat with neither bit set means left aligned.
		/// </summary>
		private const int ALIGNMENT_CENTER = 0x040000;
		private const int ALIGNMENT_RIGHT = 0x020000;
		private HitListColumnConfig m_Parent;
		private bool m_IsStatic;
		#endregion

		#region c´tor
		/// <summary>
		/// Constructor used to create a new instance class.
		/// </summary>
		/// <param name="parent">The <see cref="HitListColumnConfig"/> object is used to access the sort order values</param>
		public HitListColumn(HitListColumnConfig parent)
		{
			m_Parent = parent;
		}

		/// <summary>
		/// Constructor used to create a new instance class.
		/// </summary>
		public HitListColumn()
		{
		}
		#endregion
		#region internal properties
		/// <summary>
		/// True if the property is static; e.g. designtime only (used for date and time)
		/// </summary>
		public bool IsStatic
		{
            get
            {
                return m_IsStatic;
            }
			set
			{
				m_IsStatic = value;
			}
		}
		#endregion

		#region properties
		/// <summary>
		/// Gets or Sets the XmlConfig <see cref="HitListColumnConfig"/> object that owns this item.
		/// </summary>
		public HitListColumnConfig Parent
		{
            get
            {
                return m_Parent;
            }
            set
            {
                m_Parent = value;
            }
		}

		/// <summary>
		/// Overrides the base class implementation <see cref="ColumnBase.BlockConfig"/>. If the
		/// current column is removed from the hit list display the <see cref="HitListSortDirection"/>
		/// is resetted to <see cref="HitListSortDirection.Unsorted"/>
		/// </summary>
		public override bool BlockConfig
		{
			get { return base.BlockConfig; }
			set
			{
				base.BlockConfig = value;
				// Turning the block off also clears the sort. This happens directly on the field,
				// so no SortDirection state-change event fires.
				if (!value)
				{
					this.m_SortDirection = HitListSortDirection.Unsorted;
					HandleSortOrder();
				}
			}
		}

		/// <summary>
		/// Gets or Sets the sort diretion of the current column.
		/// </summary>
		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		public HitListSortDirection SortDirection
		{
            get
            {
                return m_SortDirection;
            }
            set
            {
                // The field is set first so HandleSortOrder sees the new direction. The event
                // fires last, after the parent has renumbered.
                m_SortDirection = value;
                HandleSortOrder();
                FireStateChangeEvent("HitlistColumn_SortDirection", BlockID);
            }
        }

        private void HandleSortOrder()
        {
            // Only an unsorted column loses its sort index. A sorted column keeps its index, and
            // the parent renumbers all indexes.
            if (m_SortDirection == HitListSortDirection.Unsorted)
            {
                m_SortOrder = HitListSortOrder.None;
            }
            // Parent is null when the parameterless constructor was used and nothing has assigned
            // it, so no renumbering happens then.
            if (Parent != null)
            {
                Parent.ReOrderSortIndexes();
            }
        }
		/// <summary>
		/// Gets or Sets the order in which the items are sorted.
		/// </summary>
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
		public HitListSortOrder SortOrder
		{
			get
			{
				return m_SortOrder;
			}
			set
			{
				// If the column is unsorted, HandleSortOrder resets this value to None straight
				// away.
				m_SortOrder = value;
                HandleSortOrder();
				FireStateChangeEvent("HitlistColumn_SortOrder", BlockID);
			}
		}
		
		/// <summary>
		/// Gets or Sets the format how the column is aligned.
		/// </summary>
		public int BlockFormat
		{
			get
			{
				// The stored value is rebuilt from m_Alignments on every read, so any bits outside
				// the two alignment flags are dropped. For example, Right reads as 0x020000 and
				// LeftAligned reads as 0.
				m_BlockFormat = 0;
				switch (this.m_Alignments)
				{
					case AlarmTextBlockAlignments.Middle:
						m_BlockFormat |= ALIGNMENT_CENTER;
						break;
					case AlarmTextBlockAlignments.Right:
						m_BlockFormat |= ALIGNMENT_RIGHT;
						break;
				}
				return m_BlockFormat;
			}
			set
			{
				// This compares against the last stored value, which a read may already have
				// replaced with the rebuilt flags.
				if (m_BlockFormat != value)
				{
					m_BlockFormat = value;
					// Only the two alignment bits count. If both are set (0x060000), neither case
					// matches and the column falls back to LeftAligned.
					int bitMask = (m_BlockFormat & (ALIGNMENT_CENTER | ALIGNMENT_RIGHT));
					switch (bitMask)
					{
						case ALIGNMENT_CENTER:
							this.m_Alignments = AlarmTextBlockAlignments.Middle;
							break;
						case ALIGNMENT_RIGHT:
							this.m_Alignments = AlarmTextBlockAlignments.Right;
							break;
						default:
							this.m_Alignments = AlarmTextBlockAlignments.LeftAligned;
							break;
					}
					FireStateChangeEvent("HitlistColumn_BlockFormat", BlockID);
				}
			}
		}

        /// <summary>
        /// Gets or Sets the format string of the column
        /// </summary>
        [Editor("Siemens.Welrator.Hmi.Utah.Alarm.UIHitlistColumnFormatEditor, Siemens.Welrator.Hmi.Alarm.Snapin.Scan", typeof(UITypeEditor))]
        public string FormatText
        {
            get
            {
                return m_FormatString;
            }
            set
            {
                // FormatText and FormatString share one field. This setter fires even when the
                // value is unchanged; FormatString fires only on a change.
                m_FormatString = value;
                FireStateChangeEvent("HitlistColumn_FormatText", BlockID);
            }
        }

		/// <summary>
		/// Gets or Sets the type of the format.
		/// </summary>
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
		public HitListFormatType FormatType
		{
            get
            {
                return m_FormatType;
            }
            set
            {
                m_FormatType = value;
                // UseCustomFormat raises its own event only when its value flips. That event comes
                // before the FormatType event.
                UseCustomFormat = ( value == HitListFormatType.Custom ? true : false);
                FireStateChangeEvent("HitlistColumn_FormatType", BlockID);
            }
		}

		/// <summary>
		/// Gets or Sets the column width mode
		/// </summary>
		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		public HitListColumnWidthMode WidthMode
		{
            get
            {
                return m_WidthMode;
            }
            set
            {
                m_WidthMode = value;
                // UseCharWidth raises no event, so only the WidthMode event reports this change.
                UseCharWidth = (value == HitListColumnWidthMode.UseCharWidth ? true : false);
                FireStateChangeEvent("HitlistColumn_WidthMode", BlockID);
            }
		}

		/// <summary>
		/// Gets or Sets the alignment of the text
		/// </summary>
		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
		[TypeConverter(typeof(UIEnumTypeConverter))]
		public AlarmTextBlockAlignments Alignment
		{
			get
			{
				return m_Alignments;
			}
			set
			{
				m_Alignments = value;
				switch (this.m_Alignments)
				{
					case AlarmTextBlockAlignments.Middle:
						m_BlockFormat |= ALIGNMENT_CENTER;
						break;
					case AlarmTextBlockAlignments.Right:
						m_BlockFormat |= ALIGNMENT_RIGHT;
						break;
				}
				FireStateChangeEvent("HitlistColumn_Alignment", BlockID);
			}
		}

		/// <summary>
		/// Gets or Sets the use custom format setting
		/// </summary>
		public bool UseCustomFormat
		{
			get
			{
				return m_UseCustomFormat;
			}
			set
			{
				if (m_UseCustomFormat ^ value)
				{
					m_UseCustomFormat = value;
					FireStateChangeEvent("HitlistColumn_UseCustomFormat", BlockID);
				}
			}
		}

		/// <summary>
		/// Gets or Sets the format string
		/// </summary>
		public string FormatString
		{
			get
			{
				return m_FormatString;
			}
			set
			{
				// A null current value always counts as a change. Assigning null to a non-null
				// string also counts as a change, because Equals(null) is false.
				if ((m_FormatString == null) || (!m_FormatString.Equals(value)))
				{
					m_FormatString = value;
					FireStateChangeEvent("HitlistColumn_FormatString", BlockID);
				}
			}
		}

		/// <summary>
		/// Gets or Sets whether char with should be used
		/// </summary>
		public bool UseCharWidth
		{
			get
			{
				return m_UseCharWidth;
			}
			set
			{
				if ((m_UseCharWidth ^ value))
				{
					m_UseCharWidth = value;
				}
			}
		}

		/// <summary>
		/// Gets or Sets the Length
		/// </summary>
		public int BlockLength
		{
			get
			{
				return m_BlockLength;
			}
			set
			{
				if (m_BlockLength != value)
				{
					m_BlockLength = value;
				}
			}
		}

		/// <summary>
		/// Gets or Sets the width
		/// </summary>
		[TypeConverter(typeof(IntegerTypeConverter))]
		[Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
		public override int Width
		{
			get
			{
				return base.Width;
			}
			set
			{
				base.Width = value;
			}
		}

		/// <summary>
		/// Name of the column (only used in designer)
		/// </summary>
		public string Name
		{
			get
			{
				// A non-static column caches DisplayName once on first read, so later DisplayName
				// changes are not picked up. The IsStatic test also stops recursion, because for
				// static columns DisplayName returns Name.
				if (!this.IsStatic && m_Name == null)
				{
					m_Name = DisplayName;
				}
				return m_Name;
			}
			set
			{
				if ((m_Name == null) || (!m_Name.Equals(value)))
				{
					m_Name = value;
					// A name change is reported under the "HitlistColumn_Add" state key.
					FireStateChangeEvent("HitlistColumn_Add", BlockID);
				}
			}
		}

		/// <summary>
		/// The display name of the column.
		/// </summary>
		public override string DisplayName
		{
			get
			{
				// A static column has no base display name of its own, so the designer-set Name is
				// used.
				if (this.IsStatic)
				{
					return Name;
				}
				return base.DisplayName;
			}
		}
		#endregion

        #region internal methods
        /// <summary>
        /// Sets the sort order directly without triggering events
        /// </summary>
        /// <param name="order"></param>
        internal void SetSortOrderInternal(HitListSortOrder order)
        {
            // This skips HandleSortOrder and the event, so it neither triggers ReOrderSortIndexes
            // nor notifies listeners.
            m_SortOrder = order;
        }
        #endregion

        #region Private methods

         /// <summary>
        /// Returns a service of the provided type.
        /// </summary>
        /// <param name="serviceType">Requested service type.</param>
        /// <returns>Instance of the service object or null.</returns>
        protected override object DoGetService(Type serviceType)
        {
            // Support of IHmiLimitsService is needed for Properties card.
            if (serviceType == typeof(IHmiLimitsService))
            {
                return this;
            }
            return null;
        }

        #endregion

		#region IPropertyValid Members
		/// <summary>
		/// Returns interface to validate user input for a property; used for property card.
		/// </summary>
		/// <param name="propertyName">Name of the property to be checked.</param>
		/// <returns> Constraint if one exists or null.</returns>
		public IUserInputConstraints GetUserInputConstraints(string propertyName)
		{
			return null;
		}

		/// <summary>
		/// Returns if valueToValidate is valid for property propertyName.
		/// </summary>
		/// <param name="propertyName">Name of the property to be validated.</param>
		/// <param name="valueToValidate">Value of the property to be validated.</param>
		/// <param name="invalidReason">Returns why value is considered as not valid.</param>
		/// <param name="reason"></param>
		/// <returns>Returns if valueToValidate is valid for property propertyName.</returns>
		public bool IsValid(string propertyName, object valueToValidate, out MultiLanguageString invalidReason, ValidationScenario reason)
		{
			bool retVal = true;
			invalidReason = new MultiLanguageString(string.Empty);
			// A null value or an empty property name is accepted without any check.
			if (valueToValidate != null && !string.IsNullOrEmpty(propertyName))
			{
				if (propertyName.Equals("SortOrder"))
				{
					// A sort index is only checked while the column is sorted. An unsorted column
					// accepts any index.
					if (SortDirection != HitListSortDirection.Unsorted)
					{
						HitListSortOrder sortOrder = (HitListSortOrder)valueToValidate;
						// A sorted column must have a real index, and that index must not be used
						// by another column of the parent.
						if (sortOrder == HitListSortOrder.None)
						{
							retVal = false;
						}
						else if (SortDirection != HitListSortDirection.Unsorted && Parent.IndexIsInUse(sortOrder))
						{
							retVal = false;
						}
					}
				}
				else if (propertyName.Equals("Width"))
				{
					// Width is judged by the width mode alone, not by the value. It is valid only
					// in UseCharWidth mode.
					return (m_WidthMode == HitListColumnWidthMode.UseCharWidth);
				}
			}
			// invalidReason stays empty even when the result is false.
			return retVal;
		}
		/// <summary>
		/// Returns if valueToValidate is valid for property propertyName.
		/// </summary>
		/// <param name="propertyName">Name of the property to be validated.</param>
		/// <param name="valueToValidate">Value of the property to be validated.</param>
		/// <param name="invalidReason">Returns why value is considered as not valid.</param>
		/// <returns>Returns if valueToValidate is valid for property propertyName.</returns>
		public bool IsValid(string propertyName, object valueToValidate, out MultiLanguageString invalidReason)
		{
			return IsValid(propertyName, valueToValidate, out invalidReason, ValidationScenario.DesignTime);
		}
		
		/// <summary>
		/// Returns if valueToValidate is valid for property propertyName. Used by: PropertyHandler(semantic check). DisplayHelper(Message when object is not valid)
		/// </summary>
		/// <param name="propertyName">Name of the property to be validated.</param>
		/// <param name="valueToValidate">Value of the property to be validated.</param>
		/// <returns>Returns if valueToValidate is valid for property propertyName.</returns>
		public bool IsValid(string propertyName, object valueToValidate)
		{
			MultiLanguageString invalidReason = new MultiLanguageString(string.Empty);
			return IsValid(propertyName, valueToValidate, out invalidReason);
		}


		/// <summary>
		/// Checks whether the property value is valid as is i.e without getting the new value.
		/// </summary>
		/// <param name="propertyName">The name of the property that is to be checked for validity.</param>
		/// <param name="invalidReason"></param>
		/// <returns>True if the specified property holds a valid value else false.</returns>
		public bool IsValid(string propertyName, out MultiLanguageString invalidReason)
		{
			// Passing null skips the value checks, so this overload returns true for every
			// property.
			return IsValid(propertyName, null, out invalidReason);
		}

		/// <summary>
		/// Checks whether the property value is valid as is i.e without getting the new value.
		/// </summary>
		/// <param name="propertyName">The name of the property that is to be checked for validity.</param>
		/// <returns>True if the specified property holds a valid value else false.</returns>
		public bool IsValid(string propertyName)
		{
			MultiLanguageString invalidReason = new MultiLanguageString(string.Empty);
			return IsValid(propertyName, out invalidReason);
		}

		/// <summary>
		/// Performs the validation of the readonly properties.
		/// </summary>
		/// <param name="propertyName">Name of the property</param>
		/// <returns>Returns if valueToValidate is valid for property propertyName.</returns>
		public bool ValidateReadOnlyProperty(string propertyName)
		{
			return false;
		}


		/// <summary>
		/// Checks if there is a chance to write the invalid value to the object.
		/// </summary>
		/// <param name="propertyName">Name of the property whose writing capability is to be checked.</param>
		/// <returns>True if the property can be written else false.</returns>
		public bool CanWriteInvalidValue(string propertyName)
		{
			return true;
		}

		/// <summary>
		/// Returns whether the value is writable or not.
		/// </summary>
		/// <param name="propertyName">Name of the property whose writing capability is to be checked.</param>
		/// <param name="valueToValidate">The new value that may be reassigned to the property.</param>
		/// <param name="noUserInteraction">Flag indicating whether to display dialogs.</param>
		/// <param name="invalidReason">Describes the reason why the value cannot be written.</param>
		/// <param name="validationScenario">Describes the scenario in which the validation should be performed.</param>
		/// <returns>True if the property can be written else false.</returns>
		public bool CanWrite(string propertyName, object valueToValidate,
			bool noUserInteraction, out MultiLanguageString invalidReason, ValidationScenario validationScenario)
		{
			// Every write is permitted. Unlike IsValid, invalidReason is null here, not an empty
			// string.
			invalidReason = null;
			return true;
		}

		#endregion

		#region IHmiLimitsService Members

		/// <summary>
		/// Max value
		/// </summary>
		[NotScan]
		[Browsable(false)]
		public int Maximum
		{
			get
			{
				// The setters of Maximum, Minimum and Increment ignore their value, so the limits
				// stay fixed at 1 to 1000 with step 1.
				return MAX_LENGTH_LIMIT;
			}
			set
			{
			}
		}

		/// <summary>
		/// Minimal value
		/// </summary>
		[NotScan]
		[Browsable(false)]
		public int Minimum
		{
			get
			{
				return MIN_LENGTH_LIMIT;
			}
			set
			{
			}
		}

		/// <summary>
		/// Not specified
		/// </summary>
		[NotScan]
		[Browsable(false)]
		public int Increment
		{
			get
			{
				return 1;
			}
			set
			{
			}
		}

		/// <summary>
		/// returns the limits
		/// </summary>
		[NotScan]
		[Browsable(false)]
		public Limits this[PropertyDescriptor pd]
		{
			get
			{
				if (pd != null)
				{
					// switch on string length to increase performance
					switch (pd.Name.Length)
					{
						case 5: // Width
							{
								if ("Width".Equals(pd.Name))
								{
									// Width is limited to 1..1000. Every other property, and a
									// null descriptor, gets Limits.Empty.
									return new Limits(MIN_LENGTH_LIMIT, MAX_LENGTH_LIMIT);
								}
							}
							break;
					}
					return Limits.Empty;
				}
				return Limits.Empty;
			}
		}
		#endregion

	}
}
