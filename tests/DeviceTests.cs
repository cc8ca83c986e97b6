/*
 * Tests of device data files opened through DeviceSession, with objects read through their
 * generated device proxies: stored values, defaults, ranges and validity checks. Other tests cover
 * the proxy-type lookup, the add-in lists read from XML files in the folder set on ProxyManager,
 * and a device skin's frame and panel. Some tests run Program.DeviceView with console output
 * captured and match lines of its printed table. ProxyManager.AddInDirectory is a static setting
 * that tests assign and leave in place.
 */
namespace Tests
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.IO;
    using Example;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Device;
    using Siemens.Welrator.Hmi.Utah.GraphX;
    using Xunit;

    public class DeviceTests
    {
        /// <summary>
        /// Resolves against the test assembly's base directory, as in the alarm tests.
        /// </summary>
        private static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "device", name);
        }

        /// <summary>
        /// Find returns an interface, and the cast to HmiObject exposes Proxy; a proxy of another
        /// type makes the DeviceProxy cast throw.
        /// </summary>
        private static DeviceProxy ProxyOf(DeviceSession session, string name)
        {
            return (DeviceProxy)((HmiObject)session.Find(name)).Proxy;
        }

        /// <summary>
        /// The finally block restores Console.Out even when the command or its return-code check
        /// fails. Carriage returns are removed, so patterns can match lines by "\n" alone.
        /// </summary>
        private static string DeviceView(params string[] args)
        {
            StringWriter output = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(output);
            try
            {
                Assert.Equal(0, Program.DeviceView(args));
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString().Replace("\r", string.Empty);
        }

        // D1: the circle on the Lean15pnColor_PE0604 through its proxy: stored values, ranges, defaults, checks.
        [Fact]
        public void D1_ObjectShownThroughItsDeviceProxy()
        {
            DeviceSession session = DeviceSession.Open(Data("panel.xml"));
            DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Circle circle = (DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Circle)ProxyOf(session, "Circle_1");
            // The proxy's properties are typed. Colors are compared by ARGB because Color equality
            // also compares how the color was named.
            Assert.Equal(3, circle.BorderWidth);
            Assert.Equal(System.Drawing.Color.Yellow.ToArgb(), circle.BackColor.ToArgb());
            Assert.Equal(LineStyle.Solid, circle.EdgeStyle);
            // RangeText formats a range as "[min..max]". 6000 lies outside Width's [0..5000] and
            // is refused, while EdgeStyle is checked by the enum value's name.
            Assert.Equal("[0..5000]", DeviceSession.RangeText(circle, "Width"));
            Assert.False(DeviceSession.IsValid(circle, "Width", "6000"));
            Assert.True(DeviceSession.IsValid(circle, "EdgeStyle", "Dot"));
        }

        // D1 on the alarm settings: the default text of a handle stays the text; BufferOverflow's range, limits and check.
        [Fact]
        public void D1_AlarmSettingsShowTheirDefaultsAndLimits()
        {
            string output = DeviceView(Data("alarms.xml"), "Alarm_Settings", "BufferOverflow=101");
            Assert.Matches(@"\nAcknowledgementGroupText +QGR\n", output);
            // Matches a whole table line, with the values separated by runs of spaces and ending
            // at the line end; the assignment of 101, beyond 100, is refused by the property's
            // check.
            Assert.Matches(@"\nBufferOverflow +20 +10 +\[0\.\.100\]\n", output);
            Assert.Contains("Limits of BufferOverflow (the object's limits service, through its proxy): [0..100]\n", output);
            Assert.Contains("BufferOverflow = 101: refused by BufferOverflow_IsValid\n", output);
        }

        // D1 on the types that the proxies name by text only: each shows through its proxy and checks its range; an unset
        // size is the device's default; the note on a stored value out of range only where the default is shown instead.
        [Fact]
        public void D1_EveryProxiedTypeShowsThroughItsProxy()
        {
            string rectangle = DeviceView(Data("items.xml"), "Frame_Rect", "BorderWidth=31");
            Assert.Contains("through DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Rectangle\n", rectangle);
            // The note on the stored Dashed edge appears because the rectangle shows the default
            // in its place.
            Assert.Contains("(stored Dashed: out of the device's range, shown as the default)", rectangle);
            Assert.Contains("BorderWidth = 31: refused by BorderWidth_IsValid\n", rectangle);
            Assert.Contains("Height = 6000: refused by Height_IsValid\n", DeviceView(Data("items.xml"), "Group_1", "Height=6000"));
            Assert.Contains("ValueColumnPrecision = 17: refused by ValueColumnPrecision_IsValid\n", DeviceView(Data("items.xml"), "Column_1", "ValueColumnPrecision=17"));
            Assert.Contains("through DeviceProxy_Siemens_Welrator_Hmi_Utah_Report_ReportView\n", DeviceView(Data("items.xml"), "Report_1"));
            Assert.Matches(@"\nWidth +60 +60 ", DeviceView(Data("items.xml"), "Ellipse_1"));
            Assert.Matches(@"\nSize +60, 30 +60, 30 *\n", DeviceView(Data("items.xml"), "Group_1"));
            // Group_1 and Group_2 have the same 60, 30 in the second column, while Group_2 shows
            // 120, 80 before it.
            Assert.Matches(@"\nSize +120, 80 +60, 30 *\n", DeviceView(Data("items.xml"), "Group_2"));
            // 300 is shown although it lies beyond [0..255], and the line ends right after the
            // range, so no out-of-range note is printed where the stored value itself is shown.
            Assert.Matches(@"\nUserVersion +300 +0 +\[0\.\.255\]\n", DeviceView(Data("items.xml"), "HMI_2"));
        }

        // D2: the device's allowed system messages and functions with the add-in files of the folder.
        [Fact]
        public void D2_DeviceListsTakeTheAddInsOfThisDevice()
        {
            // Static and left set for later tests. 600001 is missing here because the add-in file
            // lists it only for another device, as the last test shows.
            ProxyManager.AddInDirectory = Data("addins");
            List<int> messages = new List<int>(DeviceProxy_Siemens_Welrator_Hmi_Utah_Device_HmiDevice.AllowedSystemMessages);
            Assert.Contains(500001, messages);
            Assert.Contains(500100, messages);
            Assert.DoesNotContain(600001, messages);
            Assert.Contains(new Guid("6F1D2C3B-0A4E-4B5F-9C8D-7E6A5B4C3D2E"), DeviceProxy_Siemens_Welrator_Hmi_Utah_Scripting_HmiFunctionList.AllowedSystemFunctions);
            Assert.Equal(50, DeviceProxy_Siemens_Welrator_Hmi_Utah_TextAndGraphicLists_HmiTextList.MaxNrOfInstances);
        }

        // D3: the skin of the project's device type with its frame image and screen panel.
        [Fact]
        public void D3_DeviceSkinShowsFrameAndPanel()
        {
            DeviceSession session = DeviceSession.Open(Data("panel.xml"));
            // The skin is created from the session's device type and disposed by the using block.
            // Its design host control must sit directly inside the screen panel.
            using (Siemens.Welrator.Hmi.Utah.GraphX.GraphXDevices.DeviceBase skin = (Siemens.Welrator.Hmi.Utah.GraphX.GraphXDevices.DeviceBase)Activator.CreateInstance(session.Device.DeviceType))
            {
                Assert.Equal(new System.Drawing.Size(1217, 982), skin.Background.Size);
                Assert.Equal(new System.Drawing.Size(1024, 768), skin.ScreenPanel.Size);
                Assert.Same(skin.ScreenPanel, skin.DesHostCtrl.Parent);
            }
        }

        [Fact]
        public void Defaults_UnsetValueReadsTheDeviceDefault_PropertyWithoutDefaultFails()
        {
            DeviceSession session = DeviceSession.Open(Data("panel.xml"));
            DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Circle circle = (DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Circle)ProxyOf(session, "Circle_1");
            Assert.Equal(1, circle.Layer);
            PropertyResults result;
            // GetDefaultValue reports through its out result whether a default exists: RadiusWidth
            // gives 25 with OK, while Authorization gives null with another result.
            Assert.Equal(25, circle.GetDefaultValue("RadiusWidth", out result));
            Assert.Equal(PropertyResults.OK, result);
            Assert.Null(circle.GetDefaultValue("Authorization", out result));
            Assert.NotEqual(PropertyResults.OK, result);
            // A property without a range gets the shared RangeAttribute.Empty instance, checked by
            // reference.
            Assert.Same(Siemens.Welrator.Hmi.Utah.Common.Base.RangeAttribute.Empty, circle.GetRangeValues("Authorization"));
            // GetMinValue returns a boxed object, which compares equal to the integer 1.
            object minimum = circle.GetMinValue("BorderWidth", out result);
            Assert.Equal(1, minimum);
        }

        [Fact]
        public void ProxyLookup_BaseTypeProxyServesDerivedTypes_UnknownTypeHasNone()
        {
            DeviceSession session = DeviceSession.Open(Data("panel.xml"));
            Assert.Equal(typeof(DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_Circle), session.Framework.GetProxyType(typeof(Circle)));
            // A type without a proxy of its own takes its base type's proxy, so the private
            // ScreenItemWithoutProxy gets the HmiScreenItem proxy, while string gets none.
            Assert.Equal(typeof(DeviceProxy_Siemens_Welrator_Hmi_Utah_GraphX_HmiScreenItem), session.Framework.GetProxyType(typeof(ScreenItemWithoutProxy)));
            Assert.Null(session.Framework.GetProxyType(typeof(string)));
            Assert.Equal(typeof(DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_AlarmView), session.Framework.GetProxyType(typeof(Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmWindow)));
            Assert.Equal(typeof(DeviceProxy_Siemens_Welrator_Hmi_Utah_Alarm_AlarmIndicator), session.Framework.GetProxyType(typeof(Siemens.Welrator.Hmi.Utah.Alarm.HmiAlarmIndicator)));
            IHmiObject cycle = session.Find("Cycle_2s");
            DeviceProxy_Siemens_Welrator_Hmi_Utah_Cycles_HmiCycle proxy = (DeviceProxy_Siemens_Welrator_Hmi_Utah_Cycles_HmiCycle)((HmiObject)cycle).Proxy;
            Assert.Equal(2, proxy.CycleTime);
            // A cycle time of 65535001 is refused by the proxy's check.
            Assert.False(proxy.CycleTime_IsValid(65535001));
        }

        // 002's alarm objects read their limits through their proxy (GetRangeValues); no device range, no limits.
        [Fact]
        public void AlarmLimits_ObjectsLimitsServiceReadsItsProxysRange_NoneWithoutRange()
        {
            DeviceSession session = DeviceSession.Open(Data("alarms.xml"));
            IHmiObject alarm = session.Find("Tank_High");
            PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(((HmiObject)alarm).Proxy);
            // LimitsText reads the limits through the object's limits service for a descriptor of
            // its proxy. Id gives [1..32767], and RuntimeId gives empty text.
            Assert.Equal("[1..32767]", DeviceSession.LimitsText((IHmiLimitsService)alarm, properties["Id"]));
            Assert.Equal(string.Empty, DeviceSession.LimitsText((IHmiLimitsService)alarm, properties["RuntimeId"]));
            IHmiObject settings = session.Find("Alarm_Settings");
            Assert.Equal("[0..100]", DeviceSession.LimitsText((IHmiLimitsService)settings, TypeDescriptor.GetProperties(((HmiObject)settings).Proxy)["BufferOverflow"]));
        }

        [Fact]
        public void AddInXml_ValuesOfTheNamedDeviceAndOfEveryDevice_NullWhenThePropertyIsMissing()
        {
            string file = Path.Combine(Data("addins"), "Message", "extra-messages.xml");
            // 500100 is listed for both devices. Asking for a property that the file lacks gives
            // null, not an empty list.
            Assert.Equal(new[] { "500001", "500002", "500100" }, ProxyManager.GetAddInDevValuesFromXmlFlat(file, "Lean15pnColor_PE0604", "AllowedSystemMessages").ToArray());
            Assert.Equal(new[] { "600001", "500100" }, ProxyManager.GetAddInDevValuesFromXmlFlat(file, "OtherPanel", "AllowedSystemMessages").ToArray());
            Assert.Null(ProxyManager.GetAddInDevValuesFromXmlFlat(file, "Lean15pnColor_PE0604", "AllowedSystemFunctions"));
            ProxyManager.AddInDirectory = Data("addins");
            // GetAddInXmlFiles returns an empty list for a property that no file holds and for an
            // unknown group.
            Assert.Empty(ProxyManager.GetAddInXmlFiles("Message", "AllowedSystemFunctions"));
            Assert.Empty(ProxyManager.GetAddInXmlFiles("NoSuchGroup", "AllowedSystemMessages"));
        }

        /// <summary>
        /// Declares no proxy of its own, so the lookup has to fall back to the proxy of its base
        /// type.
        /// </summary>
        private sealed class ScreenItemWithoutProxy : HmiScreenItem
        {
        }
    }
}
