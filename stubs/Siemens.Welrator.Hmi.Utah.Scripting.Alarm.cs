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
    public abstract partial class FunctionListRestrictionHelper : IFunctionListRestriction
    {
        protected FunctionListRestrictionHelper()
        {
            AreParameterEditableInternal = true;
            ConvertableToScriptInternal = true;
            MaximumNumberofEntriesInFunctionListInternal = int.MaxValue;
        }

        protected bool AreParameterEditableInternal { get; set; }
        protected bool ConvertableToScriptInternal { get; set; }
        protected int MaximumNumberofEntriesInFunctionListInternal { get; set; }

        public virtual bool AreParameterEditable(string propertyName, string eventName)
        {
            return AreParameterEditableInternal;
        }

        public virtual bool ConvertableToScript(string propertyName, string eventName)
        {
            return ConvertableToScriptInternal;
        }

        public virtual int MaximumNumberofEntriesInFunctionList(string propertyName, string eventName)
        {
            return MaximumNumberofEntriesInFunctionListInternal;
        }
    }

    /// <summary>What a function list of an object's event may hold.</summary>
    public partial interface IFunctionListRestriction
    {
        bool AreParameterEditable(string propertyName, string eventName);
        bool ConvertableToScript(string propertyName, string eventName);
        int MaximumNumberofEntriesInFunctionList(string propertyName, string eventName);
    }

    /// <summary>What a function browser of an object's event shows.</summary>
    public partial interface IFunctionBrowserRestriction
    {
        IList<string> ParameterFilter(string propertyName, string eventName);
        string ObjectType(string propertyName, string eventName);
        string ReturnTypeFilter(string propertyName, string eventName);
    }

    /// <summary>Restricts the system functions a function browser shows.</summary>
    public abstract partial class FunctionBrowserRestrictionHelper : IFunctionBrowserRestriction
    {
        protected string ObjectTypeInternal { get; set; }
        protected ScriptLanguages AllowedScriptingLanguagesInternal { get; set; }
        protected string ReturnTypeFilterInternal { get; set; }
        protected IList<string> ParameterFilterInternal { get; set; }

        public virtual IList<string> ParameterFilter(string propertyName, string eventName)
        {
            return ParameterFilterInternal;
        }

        public virtual string ObjectType(string propertyName, string eventName)
        {
            return ObjectTypeInternal;
        }

        public virtual string ReturnTypeFilter(string propertyName, string eventName)
        {
            return ReturnTypeFilterInternal;
        }
    }
}
