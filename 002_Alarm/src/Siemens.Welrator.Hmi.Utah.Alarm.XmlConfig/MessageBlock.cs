using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing.Design;
using System.Collections.Specialized;
using Siemens.Automation.Basics;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Automation.ObjectFrame;

namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
	/// <summary>
	/// Alarm text block
	/// </summary>
	public sealed class MessageBlock : IDisposable, IStateChangeHandling, IHmiLimitsService, IMessageBlock, ICustomTransactionHandling, IPropertyValid, IServiceProvider
	{

		#region Constants
		private const int MIN_LENGTH_LIMIT = 1;
		private const int MAX_LENGTH_LIMIT = 1000;
		#endregion // Constants

		#region Fields

		/// <summary>
		/// local state variable to suppress state change events
		/// </summary>
		private bool m_SuppressStateChangeEvent = false;
		/// <summary>
		/// Indicates the type of the column
		/// </summary>
		private int m_Type = 0;
        /// <summary>
        /// backing store
        /// </summary>
		private readonly MessageBlockConfig m_Parent;

		private MessageBlockType m_blockClass = MessageBlockType.SystemBlock;

        private IHmiObject m_HmiObject;

		private StateChangedEventHandler stateChanged;

		#endregion // Fields


		#region SuppressHmiObjectChangedEvent Flags

		private bool m_suppressHmiObjectChangedEvent = false;

        #endregion // SuppressHmiObjectChangedEvent Flags

		#region Constructor

		public MessageBlock(MessageBlockConfig parent)
		{
			this.m_Parent = parent;
		}

		#endregion // Constructor

		#region Properties

      
		public IMessageBlockConfig Parent
		{
			get
			{
				return m_Parent;
			}
		}

		public MessageBlockType BlockClass
		{
            get
            {
                return m_blockClass;
            }
			set
			{
				m_blockClass = value;
			}
		}

		public int TypeOfBlock
		{
			get
			{
				return m_Type;
			}
			set
			{
				m_Type = value;
				// Values below 131072 are SystemBlock, 131072 to 196607 UserTextBlock, and 196608
				// to 262143 ProcessValueBlock. A value of 262144 or more leaves the previous
				// BlockClass unchanged. The class is updated before the event, because the event
				// carries it.
				if (m_Type < 131072)
				{
					m_blockClass = MessageBlockType.SystemBlock;
				}
				else if (m_Type >= 131072 && m_Type < 196608)
				{
					m_blockClass = MessageBlockType.UserTextBlock;
				}
				else if (m_Type >= 196608 && m_Type < 262144)
				{
					m_blockClass = MessageBlockType.ProcessValueBlock;
				}
				if(!SuppressStateChangeEvent)
				{
					if (this.stateChanged != null)
					this.stateChanged("MessageBlock_TypeOfBlock", (int)m_blockClass);
				}
			}
		}

		/// <summary>
		/// Indicates the length of the column
		/// </summary>
		[EditorAttribute("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(IntegerTypeConverter))]
		public int Length
		{
			get
			{
                // With project column widths, and not all properties from the project, the width
                // comes from the device's alarm text block of the same id, not from the bound
                // object. It falls back to the bound object, then to 0.
                if (!m_Parent.UseProjectSettingsForAllProperties && m_Parent.UseProjectSettingsForColumnWidth)
                {
                    AlarmTextBlockManager alarmTextBlockManager = m_Parent.Parent.Device.ManagerHost[typeof(HmiAlarmTextBlock)] as AlarmTextBlockManager;
                    if (alarmTextBlockManager != null)
                    {
                        HmiAlarmTextBlock hmiObject = alarmTextBlockManager.GetAlarmTextBlockFromId(m_Parent.Parent.Device, Constraints.AlarmColumnIDMatrix[(AlarmBlockID)TypeOfBlock]).GetHmiObject().BaseHmiObject as HmiAlarmTextBlock;
                        if (hmiObject != null)
                        {
                            return hmiObject.Length;
                        }
                    }
                }

                if (HmiAlarmTextBlockObject != null)
                    return HmiAlarmTextBlockObject.Length;
                return 0;
			}
			set
			{
				// The flag makes hmiObject_ObjectChangedEvent ignore the change this write causes,
				// so listeners get only the one event raised below. The same pattern is used in
				// the other setters.
				this.m_suppressHmiObjectChangedEvent = true;
				this.HmiAlarmTextBlockObject.Length = value;
				this.m_suppressHmiObjectChangedEvent = false;
				if(!SuppressStateChangeEvent)
				{
					if (this.stateChanged != null)
					this.stateChanged("MessageBlock_Visible", (int)m_blockClass);
				}
			}
		}

		/// <summary>
		/// Indicates the format of the column
		/// </summary>
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[EditorAttribute("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
		public AlarmTextBlockFormats Format
		{
			get
			{
                if (HmiAlarmTextBlockObject != null)
                    return HmiAlarmTextBlockObject.Format;
                return AlarmTextBlockFormats.Explicit;
			}
			set
			{
				this.m_suppressHmiObjectChangedEvent = true;
				this.HmiAlarmTextBlockObject.Format = value;
				this.m_suppressHmiObjectChangedEvent = false;
				if(!SuppressStateChangeEvent)
				{
					if (this.stateChanged != null)
					this.stateChanged("MessageBlock_Format", (int)m_blockClass);
				}
			}
		}

       

        /// <summary>
		/// Indicates whether flashing is enabled
		/// </summary>
		[EditorAttribute("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
		[TypeConverter(typeof(BooleanTypeConverter))]
		public bool Flashing
		{
			get
			{
                return HmiAlarmTextBlockObject != null && HmiAlarmTextBlockObject.Flashing;
			}
			set
			{
				// Writing the current value is a no-op: no write and no event.
				if (((this.HmiAlarmTextBlockObject.Flashing ^ value) == false))
				{
					return;
				}

				this.m_suppressHmiObjectChangedEvent = true;
				this.HmiAlarmTextBlockObject.Flashing = value;
				this.m_suppressHmiObjectChangedEvent = false;

				if(!SuppressStateChangeEvent)
				{
					if (this.stateChanged != null)
					this.stateChanged("MessageBlock_Flashing", (int)m_blockClass);
				}
			}
		}

		/// <summary>
		/// Indicates the alignment of the column
		/// </summary>
		[TypeConverter(typeof(UIEnumTypeConverter))]
		[EditorAttribute("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
		public AlarmTextBlockAlignments Alignment
		{
			get
			{
                if (HmiAlarmTextBlockObject != null)
                    return HmiAlarmTextBlockObject.Alignment;
                return AlarmTextBlockAlignments.Left;
			}
			set
			{
				this.m_suppressHmiObjectChangedEvent = true;
				this.HmiAlarmTextBlockObject.Alignment = value;
				this.m_suppressHmiObjectChangedEvent = false;
				if(!SuppressStateChangeEvent)
				{
					if (this.stateChanged != null)
						this.stateChanged("MessageBlock_Visible", (int)m_blockClass);
				}
			}
		}

		/// <summary>
		/// Gets the Preview of the selected format
		/// </summary>
		[Category("Format"), Description("Gets an example preview of the currently selected format.")]
		public string FormatPreview
		{
			get
			{
                if (HmiAlarmTextBlockObject != null)
                    return HmiAlarmTextBlockObject.Preview;
				return String.Empty;
			}
		}

		/// <summary>
		/// Gets/Sets the Name of the Column(DisplayName)
		/// </summary>
		public string Name
		{
			get
			{
				return DisplayName;
			}
			set
			{
				// An unchanged name skips both the write and the event.
				if (DisplayName.Equals(value))
				{
					return;
				}
				DisplayName = value;
				if(!SuppressStateChangeEvent)
				{
					if (this.stateChanged != null)
                        this.stateChanged("MessageBlock_Name", (int)m_blockClass);
				}
			}
		}
		#endregion // Properties

		#region Methods
		public void CreateOrGetMyHmiObject()
		{
			// Reuses the device's existing text block with the same id and creates one only when
			// none exists. m_HmiObject is assigned directly, bypassing the HmiObject setter, so no
			// ObjectChangedEvent subscription, no TypeOfBlock re-derivation and no state change
			// event happen here.
			HmiObjectHandle hmiObjectHandle = this.GetAlarmTextBlockFromId();
			if (null == hmiObjectHandle)
			{
				this.m_HmiObject = this.CreateAlarmTextBlock();
				return;
			}
			this.m_HmiObject = hmiObjectHandle.GetHmiBaseObject();
		}

        private HmiAlarmTextBlock HmiAlarmTextBlockObject
        {
            get
            {
                ICachedObject hmiObject = (ICachedObject)m_Parent.Parent;
                // Null when the parent's core object is deleted, unless all properties come from
                // the project. Getters then return defaults: Length 0, Explicit, Left, not
                // flashing, not visible, empty name and preview.
                if (!m_Parent.UseProjectSettingsForAllProperties && hmiObject.CoreObject.IsDeleted)
                {
                    return null;
                }
                else
                {
                    return (HmiAlarmTextBlock)this.HmiObject;
                }
            }
        }

		/// <summary>
		/// Gets/Sets the Visualization of Alarm TextBlock in View
		/// </summary>
		public bool Visible
		{
			get
			{
                return HmiAlarmTextBlockObject != null && HmiAlarmTextBlockObject.Selected;
			}
			set
			{
				// Writing the current value is a no-op: no write and no event.
				if (((this.HmiAlarmTextBlockObject.Selected ^ value) == false))
				{
					return;
				}

				this.m_suppressHmiObjectChangedEvent = true;
				this.HmiAlarmTextBlockObject.Selected = value;
				this.m_suppressHmiObjectChangedEvent = false;

				if(!SuppressStateChangeEvent)
				{
					if (this.stateChanged != null)
					this.stateChanged("MessageBlock_Visible", (int)m_blockClass);
				}
			}
		}

		public IHmiObject HmiObject
		{
			get
			{
				return m_HmiObject;
			}
			set
			{
			    // Unsubscribe from the previous text block first, so its later changes no longer
			    // reach this block's listeners.
			    if (m_HmiObject != null)
                {
                    HmiAlarmTextBlock oldCoreObject = m_HmiObject as HmiAlarmTextBlock;
				    if (oldCoreObject != null)
				    {
                        oldCoreObject.ObjectChangedEvent -= this.hmiObject_ObjectChangedEvent;
				    }
                }

				m_HmiObject = value;
				HmiAlarmTextBlock coreObject = value as HmiAlarmTextBlock;
				if (coreObject != null)
				{
                    coreObject.ObjectChangedEvent += this.hmiObject_ObjectChangedEvent;
					// Rebinding re-derives TypeOfBlock from the object's own id, which also resets
					// BlockClass. Unless suppressed, listeners get a MessageBlock_TypeOfBlock
					// event before MessageBlock_HmiObject.
					this.TypeOfBlock = (int)Constraints.AlarmColumnIDMatrixReverse[coreObject.Id];
				}

				if(!SuppressStateChangeEvent)
				{
					if (this.stateChanged != null)
					this.stateChanged("MessageBlock_HmiObject", (int)m_blockClass);
				}
			}
		}

        public string DisplayName
        {
			get
			{
                if (HmiAlarmTextBlockObject != null)
                    return Helper.GetCoreTextStringLocalizedForUI(m_HmiObject.Context,
                    (ICoreText)((HmiAlarmTextBlock)this.m_HmiObject.BaseHmiObject).DisplayName.CoreObject);
                return string.Empty;
			}
			set
			{
				ICoreText hmiTextCoreObject = (ICoreText)((HmiAlarmTextBlock)this.m_HmiObject.BaseHmiObject).DisplayName.CoreObject;
				hmiTextCoreObject.Text = value;
			}
		}

		private IHmiObject CreateAlarmTextBlock()
		{
			ICoreObject baseCategory = HmiTextHelper.GetCategory("AlarmTC_AlarmClass01", ((ICachedObject)((MessageBlockConfig)this.Parent).Parent).CoreObject.Context);
			string subtype = "SystemBlock";
			// NotDefined and any unknown class fall back to the SystemBlock subtype.
			switch (this.m_blockClass)
			{
				case MessageBlockType.NotDefined:
					subtype = "SystemBlock";
					break;
				case MessageBlockType.ProcessValueBlock:
					subtype = "ProcessValueBlock";
					break;
				case MessageBlockType.SystemBlock:
					subtype = "SystemBlock";
					break;
				case MessageBlockType.UserTextBlock:
					subtype = "UserTextBlock";
					break;
				default:
					subtype = "SystemBlock";
					break;
			}

            IDictionary coreAttr = new HybridDictionary();
			coreAttr.Add("Name", Name);
			coreAttr.Add("Subtype", subtype);
			coreAttr.Add("IsUndeletable", false);
			IDictionary attributes = new HybridDictionary();
			// When no object is bound yet, the values below are the getters' defaults, except that
			// Length may come from the project width.
			attributes.Add("Id", Constraints.AlarmColumnIDMatrix[(AlarmBlockID)TypeOfBlock]);
			attributes.Add("Length", this.Length);
			attributes.Add("Alignment", this.Alignment);
			attributes.Add("Format", this.Format);
			attributes.Add("Flashing", this.Flashing);
			attributes.Add("Selected", this.Visible);
            ICreateParams createParams = new CreateParams();
			createParams.Initializer = new HybridDictionary();
			createParams.Initializer.Add(typeof(ICoreAttributes), coreAttr);
			createParams.Initializer.Add(typeof(IHmiAlarmTextBlockAttributes), attributes);
			ICoreObject obj = HmiAlarmTextBlockData.CreateInstance(((ICachedObject)((MessageBlockConfig)this.Parent).Parent).CoreObject.Context, ((ICachedObject)((MessageBlockConfig)this.Parent).Parent).CoreObject, createParams);
			// A DisplayName text is created only for mapped ids above 10.
			if ((int)Constraints.AlarmColumnIDMatrix[(AlarmBlockID)TypeOfBlock] > 10)
			{
				HmiTextHelper.CreateInstance(obj, "Siemens.Welrator.Hmi.Utah.Alarm.IHmiAlarmTextBlockAttributes.DisplayName", this.Name, baseCategory);
			}
            if (obj != null)
            {
			    return HmiObjectConstants.GetHmiBaseObjectFromCoreObject(obj);
            }
            return null;
		}

		//This method is accessed from the MessageBlockConfig class.
		internal HmiObjectHandle GetAlarmTextBlockFromId()
		{
		    IHmiObject melterHmiObject = ((MessageBlockConfig)this.Parent).Parent;
			// Uses m_Type, so TypeOfBlock must be set before the lookup.
			AlarmTextBlockIds alarmTextBlockIDtoSearch = Constraints.AlarmColumnIDMatrix[(AlarmBlockID)m_Type];
			IHmiObjects hmiObjectManager = melterHmiObject.ManagerHost[typeof(HmiAlarmTextBlock)];
            MemberSelector idFilterSelector = new MemberSelector();
			// 01. Filter AlarmTextBlock based on HmiMelter
            idFilterSelector.AddFilter(new ParentFilter(((ICachedObject)melterHmiObject).Handle));
            // 02. Filter AlarmTextBlock based on AlarmColumnID
            idFilterSelector.AddFilter(new AttributeFilter(alarmTextBlockIDtoSearch,
                BaseAttributeFilter.Operation.Equal, "Id",
                typeof(IHmiAlarmTextBlockAttributes)));

            IHmiObjectCollection collectionOfHmiObjects = ((IHmiObjectManagerCollections)hmiObjectManager).GetHmiObjectCollection(null, idFilterSelector);
			
			// Only the first match is used if several text blocks of the parent share the id.
			if (null != collectionOfHmiObjects && ((ICollection)collectionOfHmiObjects).Count > 0)
			{
				return ((ICachedObject)collectionOfHmiObjects[0]).Handle;
			}
			return null;
        }

        /// <summary>
        /// retrieving the corresponding HitlistColumn for a MessageBlock
        /// </summary>
        /// <returns>IHitListColumn</returns>
        public IHitListColumn ToHitListColumn()
        {
            HitListColumn hitlistColumn = new HitListColumn();
            // Events are suppressed while the column is filled, so listeners never see a
            // half-initialised column. The width starts equal to the block length.
            hitlistColumn.SuppressStateChangeEvent = true;
            hitlistColumn.BlockID = TypeOfBlock;
            hitlistColumn.BlockConfig = Visible;
            hitlistColumn.BlockLength = Length;
            hitlistColumn.HmiObject = HmiObject;
            hitlistColumn.SortIndex = -1;
            hitlistColumn.Width = Length;
            hitlistColumn.SuppressStateChangeEvent = false;
            return hitlistColumn;
        }

        public IAlarmColumn ToAlarmColumn(IAlarmColumnConfig parent)
        {
            return ToAlarmColumn(parent, Visible);
        }

        /// <summary>
        /// visible overrides the block's own Visible in the column's BlockConfig.
        /// </summary>
        public IAlarmColumn ToAlarmColumn(IAlarmColumnConfig parent, bool visible)
        {
            AlarmColumn alarmColumn = new AlarmColumn(parent);
            alarmColumn.SuppressStateChangeEvent = true;
            alarmColumn.BlockID = TypeOfBlock;
            alarmColumn.BlockConfig = visible;
            alarmColumn.HmiObject = HmiObject;
            alarmColumn.SortIndex = -1;
            alarmColumn.Width = Length;
            alarmColumn.SuppressStateChangeEvent = false;
            return alarmColumn;
        }
		#endregion // Methods

        #region Events

        /// <summary>
        /// Event raised when any state of this object changes
        /// </summary>
        public event StateChangedEventHandler StateChanged
        {
            // Synchronized locks on this instance, so concurrent subscribe and unsubscribe calls
            // do not lose handlers.
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                this.stateChanged += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(
                System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                this.stateChanged -= value;
            }
        }

        #endregion // Events

        #region IStateChangeHandling Members

        /// <summary>
        /// gets or sets the value of a local suppress flag
        /// </summary>
        public bool SuppressStateChangeEvent
        {
            get
            {
                return this.m_SuppressStateChangeEvent;
            }
            set
            {
                this.m_SuppressStateChangeEvent = value;
            }
        }

        #endregion // IStateChangeHandling Members

        #region IHmiLimitsService Implementation

        /// <summary>
        /// Get the maximum of the range
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [NotScan]
        public int Maximum
        {
            get
            {
                // Fixed values; the setters ignore what is written.
                return int.MaxValue;
            }
            set
            {
            }
        }

        /// <summary>
        /// Get the minimum of the range
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [NotScan]
        public int Minimum
        {
            get
            {
                return int.MinValue;
            }
            set
            {
            }
        }

        /// <summary>
        /// Get the increment
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        [NotScan]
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
        /// Gets the limits given a .NET PropertyDescriptor 
        /// </summary>
        /// <param name="pd">the PropertyDescriptor that we get from our own properties, AlarmDisplayConfigEditor </param>	
        /// <returns>limits</returns>	
        [System.ComponentModel.Browsable(false)]
        [NotScan]
        public Limits this[PropertyDescriptor pd]
        {
            get
            {
                if (pd != null)
                {

                    // Only Length is bounded, to 1..1000. Every other property gets Limits.Empty.
                    switch (pd.Name)
                    {
                        case "Length":
                            return new Limits(MIN_LENGTH_LIMIT, MAX_LENGTH_LIMIT);

                        default:
                            break;
                    }
                }
                return Limits.Empty;
            }
        }

        #endregion

        #region EventHandler

        /// <summary>
		/// Notifies the listeners of any change to the underlying alarm text block.
		/// </summary>
		/// <param name="sender">source of the event</param>
		/// <param name="e">ObjectChangedEventArgs with the event data</param>
		private void hmiObject_ObjectChangedEvent(object sender, ObjectChangedEventArgs e)
		{
			// Changes made by this class's own setters are already reported by those setters. Only
			// outside changes are forwarded, as MessageBlock_HmiObject.
			if (this.m_suppressHmiObjectChangedEvent)
			{
				return;
			}

            if (!SuppressStateChangeEvent)
            {
                if (this.stateChanged != null)
                    this.stateChanged("MessageBlock_HmiObject", (int)m_blockClass);
            }
		}

        #endregion // EventHandler

        #region IDisposable Members

        /// <summary>
        /// Unsubscribes so the text block no longer calls into this block after disposal.
        /// </summary>
        public void Dispose()
        {
			if (this.m_HmiObject != null)
			{
                HmiAlarmTextBlock coreObject = this.m_HmiObject as HmiAlarmTextBlock;
				if (coreObject != null)
				{
                    coreObject.ObjectChangedEvent -= this.hmiObject_ObjectChangedEvent;
				}
			}

        }

        #endregion

        #region IPropertyValid Members

		/// <summary>
		/// Gets the user input constraints for a property.
		/// </summary>
		/// <param name="propertyName">The name of the property.</param>
		/// <returns>Constraints or null</returns>
		public IUserInputConstraints GetUserInputConstraints(string propertyName)
		{
			return null;
		}

		/// <summary>
		/// Gets a value indicating whether the specified value is valid.
		/// </summary>
		/// <param name="propertyName">The name of the property.</param>
		/// <param name="valueToValidate">The value to be validated.</param>
		/// <param name="invalidReason">The error message.</param>
		/// <param name="reason">The usage scenario for this validation call.</param>
		/// <returns>True or False.</returns>
		public bool IsValid(string propertyName, object valueToValidate,
							out MultiLanguageString invalidReason,
							ValidationScenario reason)
		{
			bool isValid = true;
			invalidReason = new MultiLanguageString(string.Empty);
			// Only Format is checked, against the formats the bound text block enables. With no
			// bound block, or any other property, the value counts as valid. invalidReason is
			// always empty.
			if (valueToValidate != null && !string.IsNullOrEmpty(propertyName) && propertyName.Equals("Format"))
			{
				AlarmTextBlockFormats format = (AlarmTextBlockFormats)valueToValidate;
				if (HmiAlarmTextBlockObject != null)
				{
					isValid = Helper.CheckValidationOfFormat(format, HmiAlarmTextBlockObject.EnabledFormats);
				}
			}
			return isValid;
		}

		/// <summary>
		/// Gets a value indicating whether the specified value is valid.
		/// </summary>
		/// <param name="propertyName">The name of the property.</param>
		/// <param name="valueToValidate">The value to be validated.</param>
		/// <param name="invalidReason">The error message.</param>
		/// <returns>True or False.</returns>
		public bool IsValid(string propertyName, object valueToValidate,
							out MultiLanguageString invalidReason)
		{
			return IsValid(propertyName, valueToValidate, out invalidReason, default(ValidationScenario));
		}

		/// <summary>
		/// Gets a value indicating whether the specified value is valid.
		/// </summary>
		/// <param name="propertyName">The name of the property.</param>
		/// <param name="valueToValidate">The value to be validated.</param>
		/// <returns>True or False.</returns>
		public bool IsValid(string propertyName, object valueToValidate)
		{
			MultiLanguageString invalidReason = new MultiLanguageString(string.Empty);
			return IsValid(propertyName, valueToValidate, out invalidReason);
		}

		/// <summary>
		/// Gets a value indicating whether the specified property is valid.
		/// </summary>
		/// <param name="propertyName">The name of the property.</param>
		/// <param name="invalidReason">The error message.</param>
		/// <returns>True or False.</returns>
		public bool IsValid(string propertyName,
							out MultiLanguageString invalidReason)
		{
			return IsValid(propertyName, null, out invalidReason);
		}

		/// <summary>
		/// Gets a value indicating whether the specified property is valid.
		/// </summary>
		/// <param name="propertyName">The name of the property.</param>
		/// <returns>True or False.</returns>
		public bool IsValid(string propertyName)
		{
			MultiLanguageString invalidReason = new MultiLanguageString(string.Empty);
			return IsValid(propertyName, out invalidReason);
		}

        /// <summary>
        /// Indicates whether a readonly property has to be validated.
        /// </summary>
        /// <param name="propertyName">The name of the property.</param>
        /// <returns>True if the property has to be validated otherwise False</returns>
        public bool ValidateReadOnlyProperty(string propertyName)
        {
            return false;
        }

        public bool CanWriteInvalidValue(string propertyName)
		{
			return true;
        }

		/// <summary>
		/// Every write is allowed, and invalidReason is null.
		/// </summary>
		public bool CanWrite(string propertyName, object valueToValidate, bool noUserInteraction, out MultiLanguageString invalidReason, ValidationScenario validationScenario)
		{
			invalidReason = null;
			return true;
		}

        #endregion // IPropertyValid Members

		#region IServiceProvider Members
			
		/// <summary>
		/// Queries this instance for a well-known service.
		/// </summary>
		/// <param name="serviceType">The service type.</param>
		/// <returns>
		/// A service instance or null.
		/// </returns>
		public object GetService(Type serviceType)
		{
			return this.DoGetService(serviceType);
		}			
		#endregion

		#region internal helper methods
		/// <summary>
		/// Gets the interface implementation.
		/// </summary>
		/// <param name="serviceType">Type of the service.</param>
		/// <returns>The interface implementation.</returns>
		private object DoGetService(Type serviceType)
		{
			// IHmiLimitsService is the only service offered; any other type yields null.
			if (serviceType == typeof(IHmiLimitsService))
			{
				return this;
			}
		
			return null;
		}
		#endregion
    }
}
