// Job A4 (002_Alarm): the controller alarms of the HMI device mirrored from the PLC alarms that the alarm services
// hold (from the project file given on the command line), with their HMI properties; a change of a PLC alarm's
// class reaches its HMI alarm (see README, 002_Alarm).
namespace Example
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Alarm;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    public static partial class Program
    {
        /// <summary>
        /// A4: alarm-plc &lt;project.xml&gt; [&lt;plc alarm&gt;=&lt;plc alarm class&gt;]: the device's controller alarms with the
        /// properties a property grid shows; then the PLC alarm gets the other class and its HMI alarm is printed again.
        /// </summary>
        [Verb("alarm-plc")]
        public static int AlarmPlc(string[] args)
        {
            if (args.Length < 1 || args.Length > 2 || (args.Length == 2 && args[1].IndexOf('=') <= 0))
            {
                Console.Error.WriteLine("usage: Example alarm-plc <project.xml> [<plc alarm>=<plc alarm class>]");
                return 2;
            }
            AlarmSession session = AlarmSession.Open(args[0]);
            IHmiObject device = session.Device;
            IHmiObjects manager = session.Context.ManagerHost[typeof(HmiControllerAlarm)];
            List<HmiObject> alarms = new List<HmiObject>();
            MemberSelector selector = new MemberSelector(new TargetFilter(device.Target), null);
            selector.ReturnBase = true;
            foreach (IHmiObject alarm in manager.GetHmiObjectCollection(selector))
            {
                alarms.Add(session.Bind((HmiObject)alarm));
            }
            foreach (HmiObject alarm in alarms)
            {
                PrintControllerAlarm(alarm);
            }
            if (args.Length == 2)
            {
                string[] change = args[1].Split(new[] { '=' }, 2);
                ICoreObject plcAlarm = session.Store.AllObjects().First(o => o.Name == change[0] && o.IsTypeOf(Siemens.Welrator.AlarmServices.AlarmServicesDlc.ControllerAlarmType));
                ICoreObject plcClass = session.Store.AllObjects().First(o => o.Name == change[1] && o.IsTypeOf(Siemens.Welrator.AlarmServices.AlarmServicesDlc.AlarmClassType));
                HmiObject hmiAlarm = alarms.First(a => a.Name == change[0]);
                hmiAlarm.ObjectChangedEvent += (sender, e) => Console.WriteLine("HMI alarm " + hmiAlarm.Name + " changed: " + e.Attribute);
                Console.WriteLine("PLC alarm " + plcAlarm.Name + ": AlarmClass = " + plcClass.Name);
                plcAlarm.RemoveLink("AlarmClass", plcAlarm.GetLinkedObject("AlarmClass"));
                plcAlarm.AddLink("AlarmClass", plcClass);
                PrintControllerAlarm(hmiAlarm);
            }
            return 0;
        }

        private static void PrintControllerAlarm(HmiObject alarm)
        {
            Console.WriteLine(alarm.GetType().Name + " '" + alarm.Name + "'");
            foreach (KeyValuePair<string, string> property in AlarmSession.GridProperties(alarm))
            {
                Console.WriteLine("  " + property.Key + " = " + property.Value);
            }
        }
    }
}
