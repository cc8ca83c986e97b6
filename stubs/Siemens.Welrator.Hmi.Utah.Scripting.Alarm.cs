// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Scripting): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Scripting
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    public enum ScriptLanguages
    {
        VB = 0,
        C = 1,
        Scada = 2
    }

    /// <summary>Restricts the system functions a function list may use.</summary>
    public abstract partial class FunctionListRestrictionHelper
    {
        public virtual bool AreParameterEditable(string propertyName, string eventName)
        {
            return true;
        }
    }

    /// <summary>Restricts the system functions a function browser shows.</summary>
    public abstract partial class FunctionBrowserRestrictionHelper
    {
        public virtual IList<string> ParameterFilter(string propertyName, string eventName)
        {
            return null;
        }
    }
}
