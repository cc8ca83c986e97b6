using System;
using System.ComponentModel;
using System.ComponentModel.Design;

using Siemens.Automation.UI.Controls.Grid;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using System.Resources;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.Basics.DataBinding;

namespace Siemens.Automation.CompareService.CompareResultStructure
{
    /// <summary>
    /// Implements property adapter.
    /// </summary>
    internal class PNParameterPropertyDescriptor : PropertyDescriptor, IPropertyAdapter
    {
        /// <summary>
        /// Required by GetService and ComponentType. Both dereference it, so they throw after
        /// Dispose.
        /// </summary>
        object m_Owner = null;
        object m_Value = null;
        Type m_PropertyType = null;
        bool m_ReadOnly = false;
        TypeConverter m_TypeConverter = null;
        PropertyDescriptor m_PropertyDescriptor = null;
    
        /// <summary>
        /// Initializes an instance of the <see cref="PNParameterPropertyDescriptor"/> class
        /// without a label and a help id.
        /// </summary>
        /// <param name="owner">The owner of the adapted property.</param>
        /// <param name="descriptor">Descriptor of the adapted property.</param>
        /// <param name="reflect">True, if the property should be
        /// accessed through descriptor, false if the
        /// property is independent from an object.</param>
        /// <param name="propType">Type of the proptery</param>
        public PNParameterPropertyDescriptor( object owner, PropertyDescriptor descriptor, bool reflect, Type propType ):base( descriptor )
        {
            // The base copy of descriptor supplies Name and attributes in both modes, so
            // descriptor must be given even when reflect is false.
            m_Owner = owner;

            // With reflect, values go through the descriptor on m_Owner. Without it, the value
            // lives in m_Value and m_PropertyType supplies the type.
            if ( reflect )
            {
                m_PropertyDescriptor = descriptor;
                m_TypeConverter = descriptor.Converter;
            }
            else
            {
                m_PropertyDescriptor = null;
            }

            m_PropertyType = propType;
        }
    
        #region IPropertyAdapter Members
        /// <summary>
        /// Property is browsable. 
        /// </summary>
        public bool Browsable
        {
            get { return true; }
        }

        /// <summary>
        /// Property is enabled..
        /// </summary>
        public bool Enable
        {
            get { return true; }
        }
    
        /// <summary>
        /// Event for property value changed.
        /// </summary>
        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;
    
        /// <summary>
        /// The name of the property.
        /// </summary>
        public string PropertyName
        {
            get
            {
                return Name;
            }
        }

        /// <summary>
        /// The property owner.
        /// </summary>
        public object PropertyOwner
        {
            get
            {
                return m_Owner;
            }
        }

        /// <summary>
        /// The current value of the property.
        /// </summary>
        public object PropertyValue
        {
            get
            {
                if ( m_PropertyDescriptor != null )
                {
                    // The owner is always used as the component, matching GetValue.
                    return m_PropertyDescriptor.GetValue( m_Owner );
                }
                else
                {
                    return m_Value;
                }
            }

            set
            {
                SetValue( m_Owner, value );
            }
        }
    
        /// <summary>
        /// Specifies if the property is to be shown as readonly in the UI.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return m_ReadOnly;
            }

            // This flag only feeds the UI. The descriptor's IsReadOnly still returns false.
            set
            {
                if ( value != m_ReadOnly )
                {
                    m_ReadOnly = value;
                }
            }
        }
    
        /// <summary>
        /// Sets a new value without generating a command.
        /// This method is used from within command handling.
        /// </summary>
        /// <param name="value">new value</param>
        public void SetValueWithoutCommand( object value )
        {
        }

        /// <summary>
        /// TypeConverter of the property. Should return 
        /// an instance of some PropertyDescriptor implementation,
        /// like PropertyDescriptorTimeSpan.
        /// 
        /// If none is specified, the system will use reflection
        /// to find the fitting type converter for this type.
        /// </summary>
        public TypeConverter TypeConverter
        {
            get
            {
                // A converter taken from the descriptor, or one set by a caller, takes precedence
                // over the base converter resolved from PropertyType.
                if ( m_TypeConverter != null )
                {
                    return m_TypeConverter;
                }
                else
                {
                    return Converter;
                }
            }

            set
            {
                m_TypeConverter = value;
            }
        }
    
        /// <summary>
        /// TypeEditor of the property. Should return a TypeEditorAttribute.
        /// </summary>
        public object TypeEditor
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Get service interface.
        /// </summary>
        /// <param name="serviceType">type of searched interace.</param>
        /// <returns>service interface.</returns>
        public object GetService( Type serviceType )
        {
            // The owner must implement IServiceProvider, or this cast throws InvalidCastException.
            // A null owner throws NullReferenceException.
            IServiceProvider thisFace = ( IServiceProvider )m_Owner;
            return thisFace.GetService( serviceType );
        }

        #endregion
    
        #region PropertyDescriptor Members

        public override bool CanResetValue( object component )
        {
            return false;
        }

        public override Type ComponentType
        {
            get
            {
                return m_Owner.GetType();
            }
        }

        /// <summary>
        /// The component argument is ignored, so every call reads the adapter's own owner.
        /// </summary>
        public override object GetValue( object component )
        {
            if ( m_PropertyDescriptor != null )
            {
                return m_PropertyDescriptor.GetValue( m_Owner );
            }
            else
            {
                return m_Value;
            }
        }

        public override bool IsReadOnly
        {
            get
            {
                return false;
            }
        }

        public override Type PropertyType
        {
            get
            {
                if ( m_PropertyDescriptor != null )
                {
                    return m_PropertyDescriptor.PropertyType;
                }
                else
                {
                    return m_PropertyType;
                }
            }
        }

        public override TypeConverter Converter
        {
            get
            {
                return base.Converter;
            }
        }
   
        public override void ResetValue( object component )
        {
        }

        public override void SetValue( object component, object value )
        {
            // The reflected path always raises PropertyChanged, even when the new value equals the
            // old one.
            if ( m_PropertyDescriptor != null )
            {
                m_PropertyDescriptor.SetValue( m_Owner, value );

                PropertyAdapterUpdateEventArgs args=new PropertyAdapterUpdateEventArgs();
                args.ErrorInfo=new RolloutInfo();
                args.PropertyChangedReason=PropertyChangedReason.PropertyValueChanged;                
                args.UpdateControlState=true;
                OnPropertyChanged( this, args );
            }
            else if ( m_Value == null || !m_Value.Equals( value ))
            {
                m_Value = value;

                PropertyAdapterUpdateEventArgs args=new PropertyAdapterUpdateEventArgs();
                // This event carries an error-state RolloutInfo, while the reflected path above
                // sends an empty one.
                args.ErrorInfo=new RolloutInfo( new MultiLanguageString( "Object can't updates: Object mismatch or null" ),ErrorState.Error);
                args.PropertyChangedReason=PropertyChangedReason.PropertyValueChanged;                
                args.UpdateControlState=true;
                OnPropertyChanged( this, args );
            }
        }

        public override bool ShouldSerializeValue( object component )
        {
            return false;
        }

        #endregion
    
        #region IDisposable Members
        public void Dispose()
        {
            Dispose( true );
        }
        #endregion
    
        #region Private Methods

        /// <summary>
        /// Fires the PropertyChanged event.
        /// </summary>
        /// <param name="component"></param>
        /// <param name="e"></param>
        private void OnPropertyChanged( object component, PropertyAdapterUpdateEventArgs e )
        {
            if ( PropertyChanged != null )
            {
                PropertyChanged( this, e );
            }
        }

        /// <summary>
        /// Only drops references. The disposing flag is always true, because Dispose() is the sole
        /// caller.
        /// </summary>
        private void Dispose( bool flag )
        {
            if ( flag )
            {
                m_Owner = null;
                m_Value = null;
                m_PropertyType = null;
                m_TypeConverter = null;
                m_PropertyDescriptor = null;
            }
        }
        #endregion
    }
}
