// Jobs D1-D3 (003_Device): the device framework loads the device's proxy classes (each tells its business type
// through GetTargetType), the project's objects get their proxy, and the verbs show what the property grid, the
// platform's limit checks and the screen editor read from them (see README, 003_Device).
namespace Example
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Reflection;
    using System.Text;
    using System.Windows.Forms;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Device;
    using Siemens.Welrator.Hmi.Utah.Framework;

    /// <summary>The suite's part for the device jobs: the project in a Utah context, the device proxies loaded and bound.</summary>
    public sealed class DeviceSession
    {
        private DeviceSession(string projectFile)
        {
            // Both the store and the context come from that alarm session, so the device framework
            // works on the same project objects the alarm part already manages.
            AlarmSession alarms = AlarmSession.Open(projectFile); // the alarm part's managers serve the device's alarm objects
            Store = alarms.Store;
            Context = alarms.Context;
            Framework = new DeviceFramework();
            // The proxy classes come from the assembly that defines DeviceProxy, which is the same
            // assembly DeviceLimits loads from.
            Framework.LoadProxies(typeof(DeviceProxy).Assembly);
            Framework.AttachManagers(Context);
        }

        public ProjectStore Store { get; private set; }
        public HmiContext Context { get; private set; }
        public DeviceFramework Framework { get; private set; }

        public static DeviceSession Open(string projectFile)
        {
            return new DeviceSession(projectFile);
        }

        /// <summary>The business object of the project's object of that name, bound to its device proxy.</summary>
        public IHmiObject Find(string name)
        {
            // Find walks every object in store order and stops at the first exact, case-sensitive
            // name match, so a name used twice always resolves to the earlier object. The proxy is
            // created only when the business object has none yet, so repeated calls reuse the
            // bound proxy.
            foreach (ICoreObject obj in Store.AllObjects())
            {
                if (obj.Name == name)
                {
                    HmiObject hmiObject = Context.GetHmiObject(obj);
                    // An object that the context cannot map to a business type ends the search
                    // with an error. Later objects of the same name are not tried.
                    if (hmiObject == null)
                    {
                        throw new ArgumentException("No business type for '" + name + "' (" + obj.TypeName + ").");
                    }
                    if (hmiObject.Proxy == null)
                    {
                        Framework.CreateProxy(hmiObject);
                    }
                    return hmiObject;
                }
            }
            // This is reached only when no name matches, which includes an empty store.
            throw new ArgumentException("The project has no object '" + name + "'.");
        }

        /// <summary>The project's HMI device.</summary>
        public HmiDevice Device
        {
            get
            {
                // The device is located by its data type and then resolved by name through Find,
                // so it gets its proxy bound like any other object. The cast expects Find to
                // return an HmiDevice.
                foreach (ICoreObject obj in Store.AllObjects())
                {
                    if (obj.IsTypeOf(HmiDeviceData.FullName))
                    {
                        return (HmiDevice)Find(obj.Name);
                    }
                }
                throw new ArgumentException("The project has no HMI device.");
            }
        }

        /// <summary>The range of a property as the grid shows it: "[min..max]", "{a, b}" or "".</summary>
        public static string RangeText(IHmiDeviceProxy proxy, string propertyName)
        {
            // An allowed-value list wins over bounds. A range whose ValidObjects are 1, 2 and 4
            // prints "{1, 2, 4}" even if it also has a minimum and maximum. ValidObjects is read
            // through the concrete RangeAttribute class, so the proxy's range must be of that
            // class.
            IRangeAttribute range = proxy.GetRangeValues(propertyName);
            IList list = ((Siemens.Welrator.Hmi.Utah.Common.Base.RangeAttribute)range).ValidObjects;
            if (list != null)
            {
                List<string> items = new List<string>();
                foreach (object item in list)
                {
                    items.Add(Convert.ToString(item, CultureInfo.InvariantCulture));
                }
                return "{" + string.Join(", ", items.ToArray()) + "}";
            }
            // Bounds print when either side is present. A missing side converts to an empty
            // string, so a minimum of 0 with no maximum prints "[0..]".
            if (range.MinValue != null || range.MaxValue != null)
            {
                return "[" + Convert.ToString(range.MinValue, CultureInfo.InvariantCulture) + ".." + Convert.ToString(range.MaxValue, CultureInfo.InvariantCulture) + "]";
            }
            // With neither a list nor bounds, the Range column in DeviceView stays empty.
            return string.Empty;
        }

        /// <summary>Asks the proxy's &lt;Prop&gt;_IsValid about a value (or a value given as text); null when the proxy has no check for it.</summary>
        public static bool? IsValid(object proxy, string propertyName, object value)
        {
            // The check is found by name through reflection, and its first parameter type is the
            // target type. If several public overloads share the name, GetMethod throws instead of
            // choosing one.
            MethodInfo check = proxy.GetType().GetMethod(propertyName + "_IsValid");
            if (check == null)
            {
                return null;
            }
            Type type = check.GetParameters()[0].ParameterType;
            if (value is string && type != typeof(string))
            {
                // Text is turned into the parameter type by that type's invariant converter, so
                // "12" for an Int32 check becomes 12. Text the converter cannot read, such as
                // "abc", throws out of IsValid instead of giving false.
                value = TypeDescriptor.GetConverter(type).ConvertFromInvariantString((string)value);
            }
            // A value that is not of the parameter type, for example a Int64 for an Int32 check,
            // gives null, the same answer as having no check.
            return type.IsInstanceOfType(value) ? (bool?)(bool)check.Invoke(proxy, new object[] { value }) : null;
        }

        /// <summary>The limits that the object's own limits service reads for a property through its device proxy (GetRangeValues).</summary>
        public static string LimitsText(IHmiLimitsService limitsService, PropertyDescriptor property)
        {
            // Limits.Empty means the service found no limits and gives empty text. Otherwise the
            // bounds print in the same "[lower..upper]" form that RangeText uses.
            Limits limits = limitsService[property];
            return limits.Equals(Limits.Empty) ? string.Empty : "[" + Convert.ToString(limits.Lower, CultureInfo.InvariantCulture) + ".." + Convert.ToString(limits.Upper, CultureInfo.InvariantCulture) + "]";
        }
    }

    public static partial class Program
    {
        /// <summary>
        /// A null value shows as empty. Otherwise the property's own converter forms the text, so
        /// values appear as the property grid writes them.
        /// </summary>
        private static string Show(PropertyDescriptor property, object value)
        {
            if (value == null)
            {
                return string.Empty;
            }
            try
            {
                return property.Converter.ConvertToInvariantString(value);
            }
            catch (Exception)
            {
                // the converter cannot show it (e.g. its texts are not there): the plain value
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
        }

        /// <summary>D1: device-view project.xml object [Prop=Value ...]: the object's browsable properties on its device, with ranges and defaults; each Prop=Value is put to Prop_IsValid.</summary>
        [Verb("device-view")]
        public static int DeviceView(string[] args)
        {
            // Exit codes are 2 for wrong usage, 1 when the object has no device proxy, and 0 after
            // printing.
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: device-view <project.xml> <object> [Property=Value ...]");
                return 2;
            }
            DeviceSession session = DeviceSession.Open(args[0]);
            HmiDevice device = session.Device;
            IHmiObject hmiObject = session.Find(args[1]);
            // Find has already bound the proxy. The as-cast gives null when that proxy is not a
            // device proxy.
            IHmiDeviceProxy proxy = ((HmiObject)hmiObject).Proxy as IHmiDeviceProxy;
            if (proxy == null)
            {
                Console.Error.WriteLine("The device has no proxy for " + hmiObject.GetType().FullName + ".");
                return 1;
            }
            Console.WriteLine("Device: " + device.Name + " (" + new DeviceTypeTypeConverter().ConvertToInvariantString(device.DeviceType) + ")");
            Console.WriteLine("Object: " + hmiObject.Name + " (" + hmiObject.GetType().FullName + ") through " + proxy.GetType().Name);
            // The header and each row use the same 32, 22 and 14 widths so the columns line up.
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0,-32} {1,-22} {2,-14} {3}", "Property", "Value", "Default", "Range"));
            // The business object's stored values are read separately, so they can be compared
            // with what the proxy reports.
            IPropertyAccess stored = (IPropertyAccess)hmiObject;
            // Only browsable properties of the proxy are listed, and Sort orders them by name.
            foreach (PropertyDescriptor property in TypeDescriptor.GetProperties(proxy, new Attribute[] { BrowsableAttribute.Yes }).Sort())
            {
                object value = property.GetValue(proxy);
                PropertyResults result;
                // The default is shown only when GetDefaultValue reports OK. The cast assumes the
                // device proxy derives from DeviceProxy.
                object defaultValue = ((DeviceProxy)proxy).GetDefaultValue(property.Name, out result);
                string line = string.Format(CultureInfo.InvariantCulture, "{0,-32} {1,-22} {2,-14} {3}", property.Name, Show(property, value),
                    result == PropertyResults.OK ? Show(property, defaultValue) : string.Empty, DeviceSession.RangeText(proxy, property.Name));
                object raw = stored[property.Name];
                bool? rawValid = raw != null ? DeviceSession.IsValid(proxy, property.Name, raw) : null;
                // A note is added only when the proxy's check refuses the stored value and that
                // value differs from what the proxy returns. Stored text is converted to the
                // property type first, so "300" and 300 compare equal. For example, a stored 300
                // refused by the check while the proxy reports 240 gets the note. With no check,
                // or a type mismatch, rawValid is null and no note is added.
                if (rawValid == false && !Equals(raw is string && property.PropertyType != typeof(string) ? TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString((string)raw) : raw, value))
                {
                    line += "   (stored " + raw + ": out of the device's range, shown as the default)";
                }
                // Trailing padding is trimmed when the last columns are empty.
                Console.WriteLine(line.TrimEnd());
            }
            IHmiLimitsService limitsService = hmiObject as IHmiLimitsService;
            // The limits loop runs only when the business object also serves IHmiLimitsService.
            // Otherwise an empty collection skips it. Only properties whose range has a minimum
            // are asked, so a range with only a maximum is not listed.
            foreach (PropertyDescriptor property in limitsService != null ? TypeDescriptor.GetProperties(proxy, new Attribute[] { BrowsableAttribute.Yes }).Sort() : new PropertyDescriptorCollection(null))
            {
                if (proxy.GetRangeValues(property.Name).MinValue != null)
                {
                    Console.WriteLine("Limits of " + property.Name + " (the object's limits service, through its proxy): " + DeviceSession.LimitsText(limitsService, property));
                }
            }
            for (int i = 2; i < args.Length; i++)
            {
                // The split happens at the first '=' only, so "Text=a=b" checks "a=b". A bare
                // "Prop" is checked with empty text.
                string[] pair = args[i].Split(new[] { '=' }, 2);
                bool? valid = DeviceSession.IsValid(proxy, pair[0], pair.Length > 1 ? pair[1] : string.Empty);
                Console.WriteLine(pair[0] + " = " + (pair.Length > 1 ? pair[1] : string.Empty) + ": " + (valid == null ? "no device check" : valid == true ? "accepted by " + pair[0] + "_IsValid" : "refused by " + pair[0] + "_IsValid"));
            }
            return 0;
        }

        private static string ListText(object value)
        {
            IEnumerable list = value as IEnumerable;
            // Strings are excluded because a string is itself IEnumerable and would otherwise
            // print char by char. Null prints as empty.
            if (list == null || value is string)
            {
                return Convert.ToString(value, CultureInfo.InvariantCulture);
            }
            List<string> items = new List<string>();
            foreach (object item in list)
            {
                items.Add(Convert.ToString(item, CultureInfo.InvariantCulture));
            }
            int shown = Math.Min(items.Count, 6);
            // A collection prints its count, then at most its last six items, with "..." when
            // items were cut. Ten items 1 to 10 give "(10) ... 5 6 7 8 9 10", because GetRange
            // starts at index 4.
            return "(" + items.Count + ") " + (items.Count > shown ? "... " : string.Empty) + string.Join(" ", items.GetRange(items.Count - shown, shown).ToArray());
        }

        /// <summary>D2: device-limits addInFolder [proxy-filter]: the device limits and allowed lists of each proxy, as the platform reads them (add-ins from the folder).</summary>
        [Verb("device-limits")]
        public static int DeviceLimits(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: device-limits <add-in folder> [proxy name part]");
                return 2;
            }
            // The add-in folder is set before any framework is created and loads its proxies.
            ProxyManager.AddInDirectory = args[0];
            DeviceFramework framework = new DeviceFramework();
            framework.LoadProxies(typeof(DeviceProxy).Assembly);
            List<Type> proxies = new List<Type>(framework.ProxyTypes.Values);
            // Sorting by ordinal type name keeps the output order the same from run to run.
            proxies.Sort(delegate(Type a, Type b) { return string.CompareOrdinal(a.Name, b.Name); });
            foreach (Type proxyType in proxies)
            {
                // The optional filter is a case-insensitive substring of the proxy's type name.
                if (args.Length > 1 && proxyType.Name.IndexOf(args[1], StringComparison.OrdinalIgnoreCase) < 0)
                {
                    continue;
                }
                StringBuilder text = new StringBuilder();
                // Only public static properties are read, and they are invoked with a null target.
                PropertyInfo[] properties = proxyType.GetProperties(BindingFlags.Public | BindingFlags.Static);
                Array.Sort(properties, delegate(PropertyInfo a, PropertyInfo b) { return string.CompareOrdinal(a.Name, b.Name); });
                foreach (PropertyInfo property in properties)
                {
                    // Properties are chosen by ordinal, case-sensitive name prefix, plus the exact
                    // name HmiSettingEditorIDs.
                    if (property.Name.StartsWith("MaxNr", StringComparison.Ordinal) || property.Name.StartsWith("MaxNumberOf", StringComparison.Ordinal)
                        || property.Name.StartsWith("Allowed", StringComparison.Ordinal) || property.Name.StartsWith("Dynamics_SupportedSnapins", StringComparison.Ordinal)
                        || property.Name == "HmiSettingEditorIDs")
                    {
                        text.AppendLine("  " + property.Name + " = " + ListText(property.GetValue(null, null)));
                    }
                }
                // A proxy with none of these properties prints nothing, not even its name.
                if (text.Length > 0)
                {
                    // The proxy name is printed with the common type-name prefix removed.
                    Console.WriteLine(proxyType.Name.Replace("DeviceProxy_Siemens_Welrator_Hmi_Utah_", string.Empty));
                    Console.Write(text.ToString());
                }
            }
            return 0;
        }

        /// <summary>D3: device-skin project.xml [--close-after ms]: the skin of the project's device type in a window, as the screen editor shows it.</summary>
        [Verb("device-skin")]
        public static int DeviceSkin(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: device-skin <project.xml> [--close-after <ms>]");
                return 2;
            }
            DeviceSession session = DeviceSession.Open(args[0]);
            // DeviceType is used as a Type here, and the skin control is created from it by its
            // parameterless constructor.
            Type skinType = session.Device.DeviceType;
            if (skinType == null)
            {
                Console.Error.WriteLine("The device names no known device type.");
                return 1;
            }
            // Both the form and the skin are disposed when the window closes. The skin fills the
            // whole client area.
            using (Form form = new Form())
            using (Siemens.Welrator.Hmi.Utah.GraphX.GraphXDevices.DeviceBase skin = (Siemens.Welrator.Hmi.Utah.GraphX.GraphXDevices.DeviceBase)Activator.CreateInstance(skinType))
            {
                skin.Dock = DockStyle.Fill;
                form.Text = session.Device.Name + " - " + skinType.Name;
                form.ClientSize = new System.Drawing.Size(800, 650);
                form.Controls.Add(skin);
                Console.WriteLine("Skin " + skinType.Name + ": frame " + skin.BackgroundArea.Width + "x" + skin.BackgroundArea.Height
                    + (skin.Background != null ? " (image " + skin.Background.Width + "x" + skin.Background.Height + ")" : " (no image)")
                    + ", screen panel " + skin.ScreenPanel.Width + "x" + skin.ScreenPanel.Height + " at " + skin.ScreenPanel.Left + "," + skin.ScreenPanel.Top
                    + ", display " + skin.DevInfo.DevSize.Width + "x" + skin.DevInfo.DevSize.Height);
                // "--close-after" is recognised only as exactly the second argument, with the
                // milliseconds as the third, for example "p.xml --close-after 3000". Anything else
                // gives 0, and the window stays open until the user closes it. A non-number
                // throws.
                int closeAfter = args.Length > 2 && args[1] == "--close-after" ? int.Parse(args[2], CultureInfo.InvariantCulture) : 0;
                if (closeAfter > 0)
                {
                    // This timer ticks on the UI thread once Application.Run pumps messages. It
                    // stops itself on the first tick, so the form is closed only once.
                    Timer timer = new Timer();
                    timer.Interval = closeAfter;
                    timer.Tick += delegate { timer.Stop(); form.Close(); };
                    timer.Start();
                }
                // Application.Run blocks until the form closes, and only then does the verb return
                // 0.
                Application.Run(form);
            }
            return 0;
        }
    }
}
