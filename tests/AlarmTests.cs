/*
 * Tests of an alarm data file opened through AlarmSession. They read its business objects and
 * their grid properties, write values through HmiPropertyGrid and check the refusal messages, and
 * run the program's system-event command with console output captured. Each test opens its own
 * session from a file under the test's data folder.
 */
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
        /// <summary>
        /// Resolves against the test assembly's base directory, so the data is found whatever the
        /// current working directory is.
        /// </summary>
        private static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "alarm", name);
        }

        /// <summary>
        /// Single throws when no object or more than one object has the name, and ToDictionary
        /// throws on a repeated key, so either case fails the test here.
        /// </summary>
        private static Dictionary<string, string> Grid(IList<HmiObject> objects, string name)
        {
            return AlarmSession.GridProperties(objects.Single(o => o.Name == name)).ToDictionary(p => p.Key, p => p.Value);
        }

        [Fact]
        public void A1_TheManagersGiveTheBusinessObjectsWithTheirGridProperties()
        {
            IList<HmiObject> objects = AlarmSession.Open(Data("alarms.xml")).BusinessObjects();

            // The expected array fixes both the types and the order that BusinessObjects returns,
            // so a reordering fails the test as well.
            Assert.Equal(
                new[] { "HmiAlarmClass Errors", "HmiAlarmClass Warnings", "HmiAlarmClass Maintenance", "HmiAlarmClass Plc_Faults", "HmiAlarmGroup Group_1", "HmiDiscreteAlarm Motor_Fault", "HmiProcessValue ProcessValue_1", "HmiAnalogAlarm Tank_High", "HmiAnalogAlarmLimit Limit_1", "HmiUserEvent Shift_Change", "HmiAlarmTextBlock Date", "HmiAlarmSettings Alarm_Settings" },
                objects.Select(o => o.GetType().Name + " " + o.Name).ToArray());
            Dictionary<string, string> alarm = Grid(objects, "Motor_Fault");
            Assert.False(alarm.ContainsKey("DisplaySuppressionMask"), "the device proxy shows only what the device supports");
            Assert.Equal("Errors", alarm["AlarmClass"]);
            Assert.Equal("Motor_Status", alarm["TriggerTag"]);
            Assert.Equal("Motor overheated", alarm["AlarmText"]);
            // Grid values are compared as text, so numbers and booleans are checked in string
            // form, for example "1" here and "False" for the alarm class below.
            Assert.Equal("1", alarm["Id"]);
            Assert.Equal("2", Grid(objects, "Tank_High")["DelayTimeUnitDependent"]);
            Assert.Equal("90", Grid(objects, "Limit_1")["LimitValue"]);
            Dictionary<string, string> plcClass = Grid(objects, "Plc_Faults");
            Assert.Equal("7", plcClass["Id"]);
            Assert.Equal("False", plcClass["IsHmiOnlyAlarmClass"]);
            Assert.Equal("Explicit", Grid(objects, "Date")["Format"]);
            Assert.Equal("Tank_Level", Grid(objects, "ProcessValue_1")["ProcessValueTag"]);
            // No value of the alarm may start with an angle bracket; linked values such as the
            // trigger tag are expected as the plain names checked above.
            Assert.DoesNotContain(alarm.Values, v => v.StartsWith("<", StringComparison.Ordinal));
        }
    
        [Fact]
        public void A2_TheGridStoresAnAcceptedValueAndRefusesAnotherWithItsMessage()
        {
            AlarmSession session = AlarmSession.Open(Data("alarms.xml"));
            HmiObject alarm = session.Find("Motor_Fault");
            string message;

            // SetValue returns whether the value was stored and puts any refusal text into
            // message. 15 is stored as the integer 15 and 16 is refused, so 15 is an inclusive
            // upper bound.
            Assert.True(HmiPropertyGrid.SetValue(alarm, "TriggerBitNumber", "15", out message));
            Assert.Equal(15, alarm.CoreObject.GetAttributeValue("TriggerBitNumber"));
            Assert.False(HmiPropertyGrid.SetValue(alarm, "TriggerBitNumber", "16", out message));
            Assert.Equal("The value must lie between 0 and 15.", message);
            // An empty name is refused, and the next line shows that the object keeps its old
            // name.
            Assert.False(HmiPropertyGrid.SetValue(session.Find("Maintenance"), "Name", "", out message));
            Assert.Equal("Maintenance", session.Find("Maintenance").Name);
            // The message is passed as the assertion text, so an unexpected refusal shows its
            // reason.
            Assert.True(HmiPropertyGrid.SetValue(alarm, "TriggerTag", "Fan_Status", out message), message);
            Assert.Equal("Fan_Status", alarm.CoreObject.GetLinkedObject("TriggerTag").Name);
            Assert.False(HmiPropertyGrid.SetValue(alarm, "TriggerTag", "Tank_Temperature", out message));
            HmiObject analogAlarm = session.Find("Tank_High");
            // Hour is refused and the stored unit stays Second, while Cycles is accepted for the
            // same property.
            Assert.False(HmiPropertyGrid.SetValue(analogAlarm, "DelayTimeUnit", "Hour", out message));
            Assert.Equal("Second", analogAlarm.CoreObject.GetAttributeValue("DelayTimeUnit"));
            Assert.True(HmiPropertyGrid.SetValue(analogAlarm, "DelayTimeUnit", "Cycles", out message), message);
        }
    
        [Fact]
        public void A3_SystemEventsAreImportedSynchronizedForANewLanguageAndDeleted()
        {
            // Set for the whole process and not reset afterwards, so the command reads its system
            // events from the test's folder.
            Environment.SetEnvironmentVariable("WELRATOR_SYSTEM_EVENTS", Data("SystemEvents"));
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            // The finally block restores the previous writer even when the command throws.
            Console.SetOut(output);
            try
            {
                // The command takes the alarm file and a culture name, and returns 0 on success.
                Assert.Equal(0, Program.AlarmSystemEvents(new[] { Data("alarms.xml"), "fr-FR" }));
            }
            finally
            {
                Console.SetOut(console);
            }
            string printed = output.ToString();
            // Assert.Contains checks only that each text appears somewhere in the output, not the
            // order of the import, synchronize, new-language and delete steps.
            Assert.Contains("imported: False, synchronized: False", printed);
            // Carriage returns are removed so that the expected "\n" line end matches on either
            // newline convention.
            Assert.Contains("SystemEvent_20010 Id 20010: en-US: Error in script | de-DE: Fehler im Skript\n", printed.Replace("\r", string.Empty));
            Assert.Contains("imported: True, synchronized: True", printed);
            Assert.Contains("new project languages: True fr-FR", printed);
            Assert.Contains("de-DE: Druckauftrag abgebrochen | fr-FR: Impression annulée", printed);
            Assert.Contains("new project languages after synchronizing: False", printed);
            Assert.Contains("deleted; imported: False", printed);
        }
    }
}
