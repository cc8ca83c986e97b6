// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Scheduler): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Scheduler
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

    /// <summary>The business object HmiJob (its properties are the attributes of its core object).</summary>
    public partial class HmiJob : HmiObject
    {
        public HmiObjectHandle Cycle { get { return GetAttribute<HmiObjectHandle>("Cycle"); } set { SetAttribute("Cycle", value); } }
        public string Description { get { return GetAttribute<string>("Description"); } }
        public IJobEvent JobEvent { get { return GetAttribute<IJobEvent>("JobEvent"); } set { SetAttribute("JobEvent", value); } }
        public JobType JobType { get { return GetAttribute<JobType>("JobType"); } set { SetAttribute("JobType", value); } }
        public SchedulerMode Mode { get { return GetAttribute<SchedulerMode>("Mode"); } set { SetAttribute("Mode", value); } }
        public DateTime ScheduleTime { get { return GetAttribute<DateTime>("ScheduleTime"); } set { SetAttribute("ScheduleTime", value); } }
        public HmiObjectHandle Timer { get { return GetAttribute<HmiObjectHandle>("Timer"); } set { SetAttribute("Timer", value); } }
        public Weekdays Weekday { get { return GetAttribute<Weekdays>("Weekday"); } set { SetAttribute("Weekday", value); } }
    }

    public enum JobType
    {

    }

    public partial class PasswordConverter : TypeConverter
    {
    }

    public enum SchedulerMode
    {

    }

    public enum Weekdays
    {

    }

    public partial interface IJobEvent
    {
    }
}
