/*
 * Exposes one named property of a MessageBlock to the data-binding layer as an IPropertyAdapter.
 * The property is found by name through TypeDescriptor on first use and cached, and value reads,
 * writes and the type, converter, editor and read-only queries go through that descriptor against
 * the referring object. Writes through PropertyValue refuse read-only properties and skip
 * unchanged values, while SetValueWithoutCommand writes directly. The adapter also serves itself
 * as its IPropertyValidateValue service.
 */
using Siemens.Automation.Basics.DataBinding;
using System;
using System.Drawing.Design;
using System.ComponentModel;
using System.Resources;
using Siemens.Welrator.Hmi.Utah.Common.Base; 

namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig {
    public class XmlConfigPropertyAdapter : IPropertyAdapter, IServiceProvider, IPropertyValidateValue {

        /// <summary>
        /// The MessageBlock whose property is wrapped; fixed at construction.
        /// </summary>
        private readonly MessageBlock refferingObject;
        
        /// <summary>
        /// Must match a property name that TypeDescriptor reports for the referring object.
        /// </summary>
        private readonly string propertyName;

        private PropertyDescriptor m_propertyDescriptor;

        public XmlConfigPropertyAdapter(MessageBlock refferingObject, string propertyName)
        {
            this.refferingObject = refferingObject;
            this.propertyName = propertyName;
        }

        event EventHandler<PropertyAdapterUpdateEventArgs> m_PropertyChanged;
        
        /// <summary>
        /// Explicit accessors store subscribers in the private m_PropertyChanged field.
        /// </summary>
        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                m_PropertyChanged += value;
            }

            remove
            {
                m_PropertyChanged -= value;
            }
        }

        public MessageBlock RefferingObject {
            get {
                return refferingObject;
            }
        }

        private PropertyDescriptor PropertyDescriptorInstance
        {
            get
            {
                // Looked up once and cached; TypeDescriptor.GetProperties on the instance includes
                // properties supplied by custom type descriptors. If no property has this name the
                // indexer yields null, nothing is cached and the lookup repeats on the next
                // access.
                if (m_propertyDescriptor == null)
                {
                    PropertyDescriptorCollection pdc = TypeDescriptor.GetProperties(this.refferingObject);
                    m_propertyDescriptor = pdc[this.propertyName];
                }
                return m_propertyDescriptor;
            }
        }

        
        /// <summary>
        /// set a property value
        /// </summary>
        /// <param name="value"></param>
        private void SetProperty(object value) {
            // Read-only descriptors are refused before the old value is even read.
            if (this.ReadOnly)
                throw new System.NotSupportedException("Property is readonly");

            object oldValue = this.PropertyValue;
            // Writes only on a change: a non-null value is compared with Equals, and a null value
            // counts as changed only when the old value was non-null. E.g. old 5, new 5 gives no
            // write; old null, new null gives no write; old 5, new null writes.
            if ((value != null ? !value.Equals(oldValue) : oldValue != null)) {
                SetValueWithoutCommand(value);
            }
        }

        #region ProxyProperties

        public bool Browsable {
            get { return true; }
        }

        public bool Enable {
            get { return true; }
        }

        public string PropertyName {
            get { return propertyName; }
        }

        public object PropertyOwner {
            get { return this.refferingObject; }
        }

        public Type PropertyType {
            get { return this.PropertyDescriptorInstance.PropertyType; }
        }

        public object PropertyValue {
            get { return this.PropertyDescriptorInstance.GetValue(this.refferingObject); }
            set { this.SetProperty(value); }
        }

        public bool ReadOnly {
            get { return this.PropertyDescriptorInstance.IsReadOnly; }
        }

        /// <summary>
        /// Writes straight through the descriptor, bypassing the read-only and equality checks in
        /// SetProperty.
        /// </summary>
        public void SetValueWithoutCommand(object value) {
            this.PropertyDescriptorInstance.SetValue(this.refferingObject, value);
        }

        public System.ComponentModel.TypeConverter TypeConverter {
            get { return this.PropertyDescriptorInstance.Converter; }
        }

        public object TypeEditor {
            get {
                // Returns the UITypeEditor registered for the property, or null if none is
                // registered.
                return this.PropertyDescriptorInstance.GetEditor(typeof(UITypeEditor));
            }
        }

        #endregion
        #region IServiceProvider Members

        public object GetService(Type serviceType) {
            // Only IPropertyValidateValue is served, by this adapter itself; any other service
            // type yields null.
            if (typeof(IPropertyValidateValue) == serviceType)
                return this;

            return null;
        }

        #endregion

        #region IPropertyValidateValue Members

        /// <summary>
        /// Accepts every input value and never writes to errorInfo.
        /// </summary>
        public bool ValidateValue(object inputValue, IErrorInfo errorInfo) {
            bool result = true;
            return result;
        }

        #endregion
    }
}
