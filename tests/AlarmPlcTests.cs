/*
 * Runs the alarm tooling on project files in a data/alarm folder next to the test binaries. One
 * test calls the AlarmPlc command and parses its console output. The other tests open an
 * AlarmSession or build the type converters and the property grid directly, and compare exact
 * strings and values.
 */
namespace Tests
{
    using System;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using Example;
    using Siemens.Welrator.Hmi.Utah.Alarm;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Xunit;

    public class AlarmPlcTests
    {
        private static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "alarm", name);
        }

        [Fact]
        public void A4_ControllerAlarmsMirrorThePlcAlarmsWithTheirHmiPropertiesAndReportAndFollowAClassChange()
        {
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            // Console output is redirected so that the printed blocks can be parsed afterwards.
            // The finally block restores the previous writer even when the command throws, so
            // later tests still write to the real console.
            Console.SetOut(output);
            try
            {
                // The second argument pairs the alarm Pump_Failure with Plc_Warnings. The
                // assertions below expect Pump_Failure to be printed a second time, after its
                // class is reported as Plc_Warnings.
                Assert.Equal(0, Program.AlarmPlc(new[] { Data("plc.xml"), "Pump_Failure=Plc_Warnings" }));
            }
            finally
            {
                Console.SetOut(console);
            }
            // Carriage returns are stripped so that the assertions' "\n" line ends match on any
            // platform. Splitting on the block header gives one entry per printed alarm, and each
            // entry starts with the alarm name followed by its closing quote.
            string[] blocks = output.ToString().Replace("\r", string.Empty).Split(new[] { "HmiControllerAlarm '" }, StringSplitOptions.RemoveEmptyEntries);
            Assert.Equal(new[] { "Pump_Failure", "Valve_Open", "Pump_Failure" }, blocks.Select(b => b.Substring(0, b.IndexOf('\'')).ToString()).ToArray());
            Assert.Contains("  CommonAlarmClass = Plc_Faults\n", blocks[0]);
            Assert.Contains("  DisplaySuppressionMask = 0x00000003\n", blocks[0]);
            Assert.Contains("  AlarmText = Pump failed\n", blocks[0]);
            Assert.Contains("  PartnerName = PLC_1\n", blocks[0]);
            Assert.Contains("  DisplaySuppressionMask = 0x00000000\n", blocks[1]);
            Assert.Contains("PLC alarm Pump_Failure: AlarmClass = Plc_Warnings\n", blocks[1]);
            // Only the text after the PLC class report is searched. This checks that the change
            // messages come after that report, not merely somewhere in the block.
            string afterChange = blocks[1].Substring(blocks[1].IndexOf("PLC alarm Pump_Failure:", StringComparison.Ordinal));
            Assert.Contains("HMI alarm Pump_Failure changed: AlarmClass\n", afterChange);
            Assert.Contains("HMI alarm Pump_Failure changed: CommonAlarmClass\n", afterChange);
            Assert.Contains("  CommonAlarmClass = Plc_Warnings\n", blocks[2]);
        }

        [Fact]
        public void AClassFilterShowsTheClassesOfADeviceWithControllerAlarmsByName()
        {
            AlarmSession session = AlarmSession.Open(Data("plc.xml"));
            HmiTypeDescriptorContext context = new HmiTypeDescriptorContext(session.Find("Plc_Warnings"), null);

            // The class numbers 7 and 8 in the filter are shown as the names Plc_Faults and
            // Plc_Warnings. The names are resolved through the session object that the context
            // carries.
            Assert.Equal("In ( Plc_Faults, Plc_Warnings ).", new FilterStringTypeConverter().ConvertToString(context, CultureInfo.InvariantCulture, "CLASS IN (7, 8)"));
        }

        [Fact]
        public void DisplayClassesReadAndWriteAsRanges()
        {
            DisplayClassTypeConverter converter = new DisplayClassTypeConverter();

            // From "1-3, 5,x-2,20" only the range 1-3 and the 5 are kept, while "x-2" and 20 set
            // nothing, so indices 1, 2, 3 and 5 are true. Writing back joins consecutive indices
            // into a range, which gives "1-3,5".
            bool[] classes = (bool[])converter.ConvertFrom(null, CultureInfo.InvariantCulture, "1-3, 5,x-2,20");
            Assert.Equal(new[] { 1, 2, 3, 5 }, Enumerable.Range(0, classes.Length).Where(i => classes[i]).ToArray());
            Assert.Equal("1-3,5", converter.ConvertTo(null, CultureInfo.InvariantCulture, classes, typeof(string)));
        }

        [Fact]
        public void SuppressionMasksReadAndWriteAsHex()
        {
            DisplaySuppressionMaskTypeConverter converter = new DisplaySuppressionMaskTypeConverter();

            // Hex text is read with or without the 0x prefix and in either letter case, so "0x1A"
            // and "1a" both give 26. Text that cannot be read gives 0 instead of an error. Output
            // is zero-padded to eight hex digits.
            Assert.Equal(26, converter.ConvertFrom(null, CultureInfo.InvariantCulture, "0x1A"));
            Assert.Equal(26, converter.ConvertFrom(null, CultureInfo.InvariantCulture, "1a"));
            Assert.Equal(0, converter.ConvertFrom(null, CultureInfo.InvariantCulture, "zz"));
            Assert.Equal("0x0000001A", converter.ConvertTo(null, CultureInfo.InvariantCulture, 26, typeof(string)));
        }

        [Fact]
        public void AnAlarmSourceNumberPastTheSourcesShowsNothing()
        {
            AlarmSourceTypeConverter converter = new AlarmSourceTypeConverter();
            int count = Enum.GetValues(typeof(AlarmViewBasicSource)).Length;

            // Both the count of AlarmViewBasicSource values and one past it convert to null, so a
            // source number at or beyond that count has no text.
            Assert.Null(converter.ConvertTo(null, CultureInfo.InvariantCulture, count + 1, typeof(string)));
            Assert.Null(converter.ConvertTo(null, CultureInfo.InvariantCulture, count, typeof(string)));
        }

        [Fact]
        public void AnAnalogLimitKeepsToItsTriggerTagsTypeAndADelayToItsUnitsRange()
        {
            AlarmSession session = AlarmSession.Open(Data("alarms.xml"));
            HmiObject limit = session.Find("Limit_1");
            string message;

            // 32767 is accepted and stored as LimitValueConstant, while 32768 is refused, a limit
            // the test name ties to the trigger tag's type. The delay of Tank_High refuses -1 and
            // reports the range 0 to 10.
            Assert.True(HmiPropertyGrid.SetValue(limit, "LimitValue", "32767", out message));
            Assert.Equal("32767", Convert.ToString(limit.CoreObject.GetAttributeValue("LimitValueConstant"), CultureInfo.InvariantCulture));
            Assert.False(HmiPropertyGrid.SetValue(limit, "LimitValue", "32768", out message));
            Assert.False(HmiPropertyGrid.SetValue(session.Find("Tank_High"), "DelayTimeUnitDependent", "-1", out message));
            Assert.Equal("The value must lie between 0 and 10.", message);
        }
    }
}
