// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Report): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Report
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

    /// <summary>A report's section, edited like a screen (its properties are the attributes of its core object).</summary>
    public partial class ReportView : Siemens.Welrator.Hmi.Utah.GraphX.HmiScreen
    {
    }

    public partial class ReportViewRootDesigner : ComponentDesigner
    {
    }

    public enum ReportSectionType
    {
        Undefined = 0
    }
}
