// Stand-in for the engineering platform (Siemens.Automation.Basics.DataBinding): not part of this product.
namespace Siemens.Automation.Basics.DataBinding
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>Binds a property of the property grid to a value of an object.</summary>
    public partial interface IPropertyAdapter
    {
    }

    /// <summary>An adapter that validates a value before it is written.</summary>
    public partial interface IPropertyValidateValue
    {
        bool ValidateValue(object inputValue, IErrorInfo errorInfo);
    }

    /// <summary>Receives the reason why a value is not valid.</summary>
    public partial interface IErrorInfo
    {
        string ErrorText { get; set; }
    }

    public partial class PropertyAdapterUpdateEventArgs : EventArgs
    {
    }
}

namespace Siemens.Automation.Basics.DataBinding
{
    using System;

    public static partial class PropertyAdapterServices
    {
        /// <summary>A service of a property adapter (when it provides services).</summary>
        public static object GetService(this IPropertyAdapter adapter, Type serviceType)
        {
            IServiceProvider provider = adapter as IServiceProvider;
            return provider != null ? provider.GetService(serviceType) : null;
        }
    }
}
