// Jobs A5-A7 (002_Alarm): the alarm screen items with their XML column and filter configuration, the fields of
// alarm texts, and the project tree's children of alarm objects. The project file is the user's input (see README,
// 002_Alarm, "Jobs A5-A7").
namespace Example
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Xml;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Alarm;
    using Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.GraphX;

    /// <summary>The suite's part for the alarm screen items: the screen editor's managers beside the alarm part's.</summary>
    public static class AlarmViewSession
    {
        /// <summary>The complex properties a screen item documents as localized text.</summary>
        public static readonly string[] DocumentedProperties =
        {
            "Columns", "AlarmClasses", "AlarmBlockConfigCollection", "AlarmColumnConfigCollection", "HitListColumnConfigCollection", "OperatorAlarmConfigCollection"
        };

        /// <summary>Opens the project as the alarm jobs do, adds the project's languages service, the device framework's managers (the HMI device) and the screen editor's managers (the GraphX plug-in) on it.</summary>
        public static AlarmSession Open(string projectFile)
        {
            AlarmSession session = AlarmSession.Open(projectFile);
            session.WorkingContext.AddService(typeof(Siemens.Welrator.Hmi.Utah.Common.Services.IGlobalizationService), new Siemens.Welrator.Hmi.Utah.Common.Services.GlobalizationService(session.Store));
            Siemens.Welrator.Hmi.Utah.Framework.DeviceFramework devices = new Siemens.Welrator.Hmi.Utah.Framework.DeviceFramework();
            devices.LoadProxies(typeof(Siemens.Welrator.Hmi.Utah.Device.HmiDevice).Assembly);
            devices.AttachManagers(session.Context);
            int known = session.Framework.Managers.Count;
            session.Framework.Start(typeof(HmiScreenItem).Assembly);
            foreach (HmiObjectManager manager in session.Framework.Managers.Skip(known).OfType<HmiObjectManager>())
            {
                manager.Attach(session.Context);
            }
            return session;
        }

        /// <summary>The business object of the project's object of that name.</summary>
        public static HmiObject Find(AlarmSession session, string name)
        {
            ICoreObject coreObject = session.Store.AllObjects().FirstOrDefault(o => o.Name == name);
            if (coreObject == null)
            {
                throw new ArgumentException("The project has no object '" + name + "'.");
            }
            return session.Context.GetHmiObject(coreObject);
        }

        /// <summary>The documentation of a complex property: its title and one line per row ("row: value; value...").</summary>
        public static IList<string> Documentation(string documentationXml)
        {
            List<string> lines = new List<string>();
            if (string.IsNullOrEmpty(documentationXml) || !documentationXml.StartsWith("<", StringComparison.Ordinal))
            {
                lines.Add(documentationXml ?? string.Empty);
                return lines;
            }
            XmlDocument document = new XmlDocument();
            document.LoadXml(documentationXml);
            lines.Add("(" + document.DocumentElement.GetAttribute("T") + ")");
            foreach (XmlElement row in document.DocumentElement.SelectNodes("Row"))
            {
                lines.Add(row.GetAttribute("T") + ": " + string.Join("; ", row.SelectNodes("P").Cast<XmlElement>().Select(p => p.GetAttribute("V")).ToArray()));
            }
            return lines;
        }

        /// <summary>The alarm columns of a screen item with an XML column configuration, as the filter editor sees them (its filter set).</summary>
        public static AlarmColumnConfig ColumnConfig(HmiObject item)
        {
            IXmlConfigFactory factory = item as IXmlConfigFactory;
            IPropertyTable table = (IPropertyTable)item;
            AlarmColumnConfig config = (AlarmColumnConfig)factory.CreateAlarmColumnConfig(item.Device, (IMessageBlockConfig)table["AlarmBlockConfigCollection"]);
            config.SetXmlString((string)table["AlarmColumnConfig"] ?? string.Empty);
            string filter = (string)table["FilterSqlString"];
            if (!string.IsNullOrEmpty(filter))
            {
                config.FilterSqlString = filter;
            }
            return config;
        }

        /// <summary>The text of a column's property as the property grid of the screen item shows it (through the property's converter).</summary>
        public static string GridText(HmiObject item, object owner, string propertyName)
        {
            PropertyDescriptor property = TypeDescriptor.GetProperties(owner)[propertyName];
            return property.Converter.ConvertToString(new HmiTypeDescriptorContext(item, property), CultureInfo.InvariantCulture, property.GetValue(owner));
        }
    }

    public static partial class Program
    {
        /// <summary>
        /// A5: alarm-view &lt;project.xml&gt; &lt;screen item&gt; [&lt;property&gt;=&lt;value&gt; | &lt;block&gt;.&lt;column property&gt;=&lt;value&gt; ...]:
        /// the screen item's columns, blocks and filter; the changes are written to the item and it is printed again.
        /// </summary>
        [Verb("alarm-view")]
        public static int AlarmView(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Example alarm-view <project.xml> <screen item> [<property>=<value> | <block>.<column property>=<value> ...]");
                return 2;
            }
            AlarmSession session = AlarmViewSession.Open(args[0]);
            HmiObject item = AlarmViewSession.Find(session, args[1]);
            PrintAlarmView(item);
            if (args.Length > 2)
            {
                IList<KeyValuePair<string, string>> before = StoredAttributes(item);
                IPropertyTable table = (IPropertyTable)item;
                AlarmColumnConfig columns = item is IXmlConfigFactory ? AlarmViewSession.ColumnConfig(item) : null;
                for (int i = 2; i < args.Length; i++)
                {
                    int equals = args[i].IndexOf('=');
                    string name = args[i].Substring(0, equals);
                    string value = args[i].Substring(equals + 1);
                    int dot = name.IndexOf('.');
                    if (name == "FilterSqlString" && columns != null)
                    {
                        columns.FilterSqlString = value;
                        table["FilterSqlString"] = columns.FilterSqlString;
                    }
                    else if (dot > 0 && columns != null)
                    {
                        IAlarmColumn column = columns.GetByID((int)Enum.Parse(typeof(AlarmBlockID), name.Substring(0, dot)));
                        PropertyDescriptor property = TypeDescriptor.GetProperties(column)[name.Substring(dot + 1)];
                        property.SetValue(column, property.Converter.ConvertFromString(null, CultureInfo.InvariantCulture, value));
                        table["AlarmColumnConfig"] = columns.Config.OuterXml;
                    }
                    else
                    {
                        table[name] = ScreenItemElement.ToPropertyValue(name, value);
                    }
                    Console.WriteLine("set " + args[i]);
                }
                Console.WriteLine("stored in " + item.CoreObject.Name + ":");
                foreach (KeyValuePair<string, string> attribute in StoredAttributes(item).Where(a => !before.Contains(a)))
                {
                    Console.WriteLine("  " + attribute.Key + " = " + attribute.Value);
                }
                PrintAlarmView(item);
            }
            return 0;
        }

        /// <summary>The attributes of the item's core object as text (a list as "1,2,5").</summary>
        private static IList<KeyValuePair<string, string>> StoredAttributes(HmiObject item)
        {
            CoreObject coreObject = (CoreObject)item.CoreObject;
            return coreObject.AttributeNames.Select(n => new KeyValuePair<string, string>(n, coreObject.GetAttributeValue(n) is Array
                ? string.Join(",", ((Array)coreObject.GetAttributeValue(n)).Cast<object>()) : Convert.ToString(coreObject.GetAttributeValue(n), CultureInfo.InvariantCulture))).ToList();
        }

        private static void PrintAlarmView(HmiObject item)
        {
            Console.WriteLine(item.GetType().Name + " '" + item.Name + "'");
            ISupportLocalizedPropertyValues documented = item as ISupportLocalizedPropertyValues;
            foreach (string property in AlarmViewSession.DocumentedProperties.Where(p => documented != null && documented.IsPropertyValueLocalizable(p)))
            {
                IList<string> lines = AlarmViewSession.Documentation(documented.GetLocalizedPropertyValue(property));
                Console.WriteLine("  " + property + " " + lines[0]);
                foreach (string line in lines.Skip(1))
                {
                    Console.WriteLine("    " + line);
                }
            }
            if (item is IXmlConfigFactory)
            {
                AlarmColumnConfig columns = AlarmViewSession.ColumnConfig(item);
                Console.WriteLine("  Filter: " + columns.FilterSqlString);
                foreach (AlarmColumn column in columns)
                {
                    Console.WriteLine("    " + column.BlockID + " '" + column.DisplayName + "' BlockConfig=" + column.BlockConfig + " Width=" + column.Width + " SortIndex=" + column.SortIndex
                        + (column.FilterStringSql.Length > 0 ? " filter: " + AlarmViewSession.GridText(item, column, "FilterStringSql") : string.Empty));
                }
            }
        }
    }
}
