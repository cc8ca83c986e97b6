namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System;
    using System.ComponentModel;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>
    /// The preview device of the graphics editor as a property (the tool bar shows and edits it): its value is
    /// the device type name; a change is told to the PropertyChanged handlers.
    /// </summary>
    public class PreviewDevicePropertyWrapper : IPropertyAdapter
    {
        /// <summary>
        /// Holds the device type name, but the setter takes any object.
        /// </summary>
        private object m_Value;

        public PreviewDevicePropertyWrapper(IContext context, string deviceType)
        {
            Context = context;
            m_Value = deviceType;
        }

        /// <summary>The Utah context (its device type service names the devices).</summary>
        public IContext Context { get; private set; }

        public string PropertyName
        {
            get { return "PreviewDevice"; }
        }

        public object PropertyOwner
        {
            get { return this; }
        }

        public object PropertyValue
        {
            get
            {
                return m_Value;
            }
            set
            {
                // Setting the property does the same as SetValueWithoutCommand.
                SetValueWithoutCommand(value);
            }
        }

        public bool ReadOnly
        {
            get { return false; }
        }

        public bool Browsable
        {
            get { return true; }
        }

        public bool Enable
        {
            get { return true; }
        }

        public TypeConverter TypeConverter
        {
            // A new converter is made on every read.
            get { return new PreviewDeviceTypeConverter(); }
        }

        public object TypeEditor
        {
            // A new editor is made on every read, with the current context.
            get { return new PreviewDeviceSelectionDropDownEditor(Context); }
        }

        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

        public void SetValueWithoutCommand(object value)
        {
            m_Value = value;
            // The handlers are raised on every set, even when the value is unchanged; the event
            // arguments do not carry the value.
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyAdapterUpdateEventArgs());
            }
        }
    }
}
