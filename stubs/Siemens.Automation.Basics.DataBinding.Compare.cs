// Stand-in for the engineering platform (Siemens.Automation.Basics.DataBinding): not part of this product.
// Additions for 001_CompareService: property containers and adapters, as the property grid reads them.
namespace Siemens.Automation.Basics.DataBinding
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>The properties of an object, by name.</summary>
    public partial interface IPropertyContainer
    {
        IList<string> Properties { get; }
        IPropertyAdapter this[string name] { get; }
    }

    /// <summary>One property of an object.</summary>
    public partial interface IPropertyAdapter
    {
        string PropertyName { get; }
        object PropertyOwner { get; }
        object PropertyValue { get; set; }
        bool ReadOnly { get; }
        bool Browsable { get; }
        bool Enable { get; }
        TypeConverter TypeConverter { get; }
        object TypeEditor { get; }
        void SetValueWithoutCommand(object value);
        event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;
    }

    public enum PropertyChangedReason
    {
        PropertyValueChanged,
        Default
    }

    public enum ErrorState
    {
        None,
        Error,
        // the formatted text box of 004: an error of the command (the input) the user gives
        CommandSpecific
    }

    /// <summary>The error state of a property after a change.</summary>
    public partial class RolloutInfo
    {
        public RolloutInfo()
        {
            State = ErrorState.None;
        }

        public RolloutInfo(MultiLanguageString message, ErrorState state)
        {
            Message = message;
            State = state;
        }

        public MultiLanguageString Message { get; private set; }
        public ErrorState State { get; private set; }
    }

    public partial class PropertyAdapterUpdateEventArgs : EventArgs
    {
        public RolloutInfo ErrorInfo { get; set; }
        public PropertyChangedReason PropertyChangedReason { get; set; }
        public bool UpdateControlState { get; set; }
    }
}
