// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Scripting): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Scripting
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Globalization;
    using System.Reflection;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.DomainServices;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;

    /// <summary>A delayed rebuild or redraw of a record.</summary>
    public delegate void RecordDelayEventHandler(object sender, EventArgs e);

    /// <summary>The business object HmiFunctionList (its properties are the attributes of its core object).</summary>
    public partial class HmiFunctionList : HmiObject
    {
        public event RecordDelayEventHandler DelayedRebuildEvent;
        public event RecordDelayEventHandler DelayedRedrawEvent;
        public FunctionListConvertedTypes ConvertedTypeForRdp { get { return GetAttribute<FunctionListConvertedTypes>("ConvertedTypeForRdp"); } }
        public bool DisableChanges { get { return GetAttribute<bool>("DisableChanges"); } }
        public string EventName { get { return GetAttribute<string>("EventName"); } set { SetAttribute("EventName", value); } }
        public string EventTrigger { get { return GetAttribute<string>("EventTrigger"); } }
        public IFunctionBrowserRestriction FunctionBrowserRestriction { get { return GetAttribute<IFunctionBrowserRestriction>("FunctionBrowserRestriction"); } set { SetAttribute("FunctionBrowserRestriction", value); } }
        public IFunctionListRestriction FunctionListRestriction { get { return GetAttribute<IFunctionListRestriction>("FunctionListRestriction"); } set { SetAttribute("FunctionListRestriction", value); } }
        public string FunctionListString { get { return GetAttribute<string>("FunctionListString"); } set { SetAttribute("FunctionListString", value); } }
        public bool IsConvertableToC { get { return GetAttribute<bool>("IsConvertableToC"); } }
        public bool IsConvertableToVB { get { return GetAttribute<bool>("IsConvertableToVB"); } }
        public bool IsDirectConnection { get { return GetAttribute<bool>("IsDirectConnection"); } }
        public IList LinkedObjects { get { return GetAttribute<IList>("LinkedObjects"); } }
        public int NumberOfFunctionListEntries { get { return GetAttribute<int>("NumberOfFunctionListEntries"); } }
        public byte[] PCodeForRdp { get { return GetAttribute<byte[]>("PCodeForRdp"); } }
        public string PropertyName { get { return GetAttribute<string>("PropertyName"); } set { SetAttribute("PropertyName", value); } }
        public Siemens.Welrator.Hmi.Utah.Common.Base.Collections.LinkedHmiObjects ReferencedObjects { get { return GetAttribute<Siemens.Welrator.Hmi.Utah.Common.Base.Collections.LinkedHmiObjects>("ReferencedObjects"); } }
        public string Signatures { get { return GetAttribute<string>("Signatures"); } set { SetAttribute("Signatures", value); } }
        public string SourceCodeForRdp { get { return GetAttribute<string>("SourceCodeForRdp"); } }
    }

    /// <summary>The business object HmiSystemFunction (its properties are the attributes of its core object).</summary>
    public partial class HmiSystemFunction : HmiObject
    {
        public IHmiObject BaseObject { get { return GetAttribute<IHmiObject>("BaseObject"); } }
        public string DisplayName { get { return GetAttribute<string>("DisplayName"); } }
        public FunctionFilter FunctionFilters { get { return GetAttribute<FunctionFilter>("FunctionFilters"); } }
        public Guid FunctionId { get { return GetAttribute<Guid>("FunctionId"); } set { SetAttribute("FunctionId", value); } }
        public MultiLanguageString MultiLanguageDisplayName { get { return GetAttribute<MultiLanguageString>("MultiLanguageDisplayName"); } }
        public ParameterDependence ParameterDependencies { get { return GetAttribute<ParameterDependence>("ParameterDependencies"); } }
        public IList ParameterDirectionsForEs2Rt { get { return GetAttribute<IList>("ParameterDirectionsForEs2Rt"); } }
        public string ScriptName { get { return GetAttribute<string>("ScriptName"); } }
        public ScriptLanguages ScriptingLanguage { get { return GetAttribute<ScriptLanguages>("ScriptingLanguage"); } }
        public TemplateInfo TemplateInfoFromSystemFunction { get { return GetAttribute<TemplateInfo>("TemplateInfoFromSystemFunction"); } }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class ComparisonStyleAttribute : Attribute
    {
        public ComparisonStyleAttribute(params object[] args)
        {
            Arguments = args;
        }

        public ComparisonStyleAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    public enum ComparisonStyles
    {
        Undefined = 0
    }

    public enum FunctionFilter
    {

    }

    public partial class FunctionListConvertedTypes
    {
    }

    public partial interface IFunctionBrowserRestriction
    {
    }

    public partial interface IFunctionListRestriction
    {
    }

    public enum ParameterDependence
    {

    }

    public partial class TemplateInfo
    {
    }
}
