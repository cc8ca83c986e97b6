// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Cycles): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Cycles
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

    /// <summary>The business object HmiCycle (its properties are the attributes of its core object).</summary>
    public partial class HmiCycle : HmiObject
    {
        public int CycleTime { get { return GetAttribute<int>("CycleTime"); } set { SetAttribute("CycleTime", value); } }
        public CycleUnitValues CycleUnit { get { return GetAttribute<CycleUnitValues>("CycleUnit"); } set { SetAttribute("CycleUnit", value); } }
        public long FullCycleTime { get { return GetAttribute<long>("FullCycleTime"); } }
        public int Increment { get { return GetAttribute<int>("Increment"); } set { SetAttribute("Increment", value); } }
    }

    public enum CycleUnitValues
    {
        H = 0,
        Min = 1,
        Ms = 2,
        S = 3
    }
}
