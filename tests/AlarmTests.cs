namespace Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Example;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Xunit;

    public class AlarmTests
    {
        private static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "alarm", name);
        }

        private static Dictionary<string, string> Grid(IList<HmiObject> objects, string name)
        {
            return AlarmSession.GridProperties(objects.Single(o => o.Name == name)).ToDictionary(p => p.Key, p => p.Value);
        }

        [Fact]
        public void A1_TheManagersGiveTheBusinessObjectsWithTheirGridProperties()
        {
            IList<HmiObject> objects = AlarmSession.Open(Data("alarms.xml")).BusinessObjects();

            Assert.Equal(
                new[] { "HmiAlarmClass Errors", "HmiAlarmGroup Group_1", "HmiDiscreteAlarm Motor_Fault", "HmiAnalogAlarm Tank_High", "HmiAnalogAlarmLimit Limit_1", "HmiUserEvent Shift_Change", "HmiAlarmSettings Alarm_Settings" },
                objects.Select(o => o.GetType().Name + " " + o.Name).ToArray());
            Dictionary<string, string> alarm = Grid(objects, "Motor_Fault");
            Assert.Equal("0x00000005", alarm["DisplaySuppressionMask"]);
            Assert.Equal("Errors", alarm["AlarmClass"]);
            Assert.Equal("Motor_Status", alarm["TriggerTag"]);
            Assert.Equal("1", alarm["Id"]);
            Assert.Equal("2", Grid(objects, "Tank_High")["DelayTimeUnitDependent"]);
            Dictionary<string, string> limit = Grid(objects, "Limit_1");
            Assert.Equal("90", limit["LimitValue"]);
            Assert.Equal("2", limit["Id"]);
            Assert.Equal("True", Grid(objects, "Errors")["Acknowledgement"]);
            Assert.DoesNotContain(alarm.Values, v => v.StartsWith("<", StringComparison.Ordinal));
        }
    }
}
