using System;
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.DataBinding;
using System.ComponentModel;
using Siemens.Automation.Basics.Events;
using Siemens.Automation.Basics.Commands;

namespace Siemens.Automation.CompareService.CompareEditor
{   
    /// <summary>
    /// Will represent content of one entry
    /// in Filter combo box
    /// </summary>
    public class FilterPropertyAdapter : IPropertyAdapter, IServiceProvider
    {
        #region Internal members

        /// <summary>
        /// Used for messages localization in property combo
        /// </summary>
        private const string m_AssemblyName = "Siemens.Automation.CompareService";

        private MultiLanguageString m_FilterText;

        private TypeConverter m_TypeConverter;

        private EventMulticaster m_PropertyChangedEvent;

        /// <summary>
        /// this is list that is shown in combo property editor,
        /// </summary>
        private System.Collections.ICollection m_FilterValueList;
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        public FilterPropertyAdapter()
        {
            // The same instance is both the only entry in the list and the current value, so the
            // displayed value always matches one of the combo's standard values.
            MultiLanguageString MultiLanStrNoResult = new MultiLanguageString(
                "FilterCombo_Text", m_AssemblyName, typeof(CompareEditorView).ToString());
            // This one-element array is what ComboBoxTypeConverter.GetStandardValues hands to the
            // combo editor as its drop-down list.
            m_FilterValueList = new MultiLanguageString[] {MultiLanStrNoResult};

            m_FilterText = MultiLanStrNoResult;
        }

        #region IPropertyAdapter Members        
        /// <summary>
        /// Property that returns value of filter entry
        /// </summary>
        public object PropertyValue
        {
            get
            {
                // This is the constructor's entry. The setter below discards assignments, so the
                // value never changes after construction.
                return m_FilterText;                
            }
            set
            {
            }
        }

        /// <summary>
        /// property adaper can return own type converter
        /// if it is not provided by property container
        /// engines will try to resolve if type.GetCustomAttributes(false, attribtype) is set to TypeConverterAttribute if it is specified.
        /// if none exists they will take the default typeconverter.
        /// </summary>
        public TypeConverter TypeConverter
        {
            get
            {
                if (m_TypeConverter == null)
                {
                    // The converter is created on first access and cached. It keeps a reference to
                    // this adapter and reads FilterValueList through it.
                    m_TypeConverter = new ComboBoxTypeConverter(this);
                }

         

                return m_TypeConverter;
            }
        }

        /// <summary>
        /// none set;    
        /// engine will try to resolve by type and propertyType.
        /// </summary>
        public object TypeEditor
        {
            get
            {                
                return null;
            }
        }

        /// <summary>
        /// Property is always false for this type of Adapter
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return false;  
            }
        }

        /// <summary>
        /// Property is always Enabled
        /// </summary>
        public bool Enabled
        {
            get
            {
                return true;
            }
        }

        /// <summary>
        /// Name of the property from which the adapter gets the required information
        /// </summary>
        public string PropertyName
        {
            get
            {
                return "Text";
            }
        }   

        /// <summary>
        /// Type of the property from which the adapter gets the required information
        /// </summary>
        public Type PropertyType
        {
            get            
            {
                // This goes through the interface property. Because the constructor always sets
                // m_FilterText, the result is the MultiLanguageString runtime type; null is
                // returned only for a null value.
                object propertyValue = ((IPropertyAdapter)this).PropertyValue;

                if (propertyValue != null)
                {
                    return propertyValue.GetType();
                }

                return null;
            }
        }

        public object PropertyOwner
        {
            get
            {
                return null;
            }
        }

        /// <summary>
        /// Fired when the value of property changes
        /// </summary>
        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged
        {
            add
            {
                // The multicaster is created on the first subscription. A remove before any add is
                // ignored.
                if (m_PropertyChangedEvent == null)
                {
                    m_PropertyChangedEvent = new EventMulticaster("PropertyChanged");                    
                }

                m_PropertyChangedEvent.AddListener(value);   
            }

            remove
            {
                if (m_PropertyChangedEvent != null)
                {
                    m_PropertyChangedEvent.RemoveListener(value);
                }
            }
        }

        /// <summary>
        /// Provides no services, always returns null.
        /// </summary>
        /// <param name="serviceType">Type of service</param>
        public object GetService(Type serviceType)
        {
            return null;
        }

        public void SetValueWithoutCommand(object value)
        {            
        }


        public bool Browsable
        {
            get { return true; }
        }

        public bool Enable
        {
            get { return true; }
        }

        #endregion

        /// <summary>
        /// Filter value list. This is list that is shown 
        /// in combo property editor
        /// </summary>
        internal System.Collections.ICollection FilterValueList
        {
            get
            {
                return m_FilterValueList;
            }
        }
    }

    internal class ComboBoxTypeConverter : TypeConverter
    {
        FilterPropertyAdapter m_FilterPropertyAdapter;

        public ComboBoxTypeConverter(FilterPropertyAdapter filterPropertyAdapter)
        {
            m_FilterPropertyAdapter = filterPropertyAdapter;
        }       

        public override bool CanConvertTo(System.ComponentModel.ITypeDescriptorContext context, System.Type destinationType)
        {
            if (destinationType == typeof(System.ComponentModel.Design.Serialization.InstanceDescriptor))
            {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override bool GetStandardValuesSupported(System.ComponentModel.ITypeDescriptorContext context)
        {
            // This tells the editor to show a drop-down. The entries come from GetStandardValues.
            return true;
        }

        public override StandardValuesCollection GetStandardValues(System.ComponentModel.ITypeDescriptorContext context)
        {
            // The adapter's list is wrapped on each call, so the entries are whatever
            // FilterValueList holds at that moment: a single entry as constructed.
            TypeConverter.StandardValuesCollection returnValue=
                new TypeConverter.StandardValuesCollection(m_FilterPropertyAdapter.FilterValueList);
            return returnValue;
        }

        public override bool CanConvertFrom(System.ComponentModel.ITypeDescriptorContext context, System.Type sourceType)
        {
            if (sourceType == typeof(string))
            {
                return true;
            }
            return base.CanConvertFrom(context, sourceType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, System.Globalization.CultureInfo culture, object value)
        {
            return base.ConvertFrom(context, culture, value);
        }
    }
}
