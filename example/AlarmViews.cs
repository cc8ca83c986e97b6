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
            "Columns", "AlarmClasses", "AlarmBlockConfigCollection", "AlarmColumnConfigCollection", "HitListColumnConfigCollection", "OperatorAlarmConfigCollection", "VisibleColumns", "ShowAlarmClass"
        };

        /// <summary>Opens the project as the alarm jobs do (the alarm part's, the device framework's and the screen editor's managers).</summary>
        public static AlarmSession Open(string projectFile)
        {
            return AlarmSession.Open(projectFile);
        }

        /// <summary>The business object of the project's object of that name.</summary>
        public static HmiObject Find(AlarmSession session, string name)
        {
            ICoreObject coreObject = session.Store.AllObjects().FirstOrDefault(o => o.Name == name);
            if (coreObject == null)
            {
                throw new ArgumentException("The project has no object '" + name + "'.");
            }
            return session.Bind(session.Context.GetHmiObject(coreObject));
        }

        /// <summary>The documentation of a complex property: its title and one line per row ("row: value; value..."); a text: its lines.</summary>
        public static IList<string> Documentation(string documentationXml)
        {
            List<string> lines = new List<string>();
            if (string.IsNullOrEmpty(documentationXml) || !documentationXml.StartsWith("<", StringComparison.Ordinal))
            {
                lines.AddRange((documentationXml ?? string.Empty).Split(new[] { "\r\n" }, StringSplitOptions.None));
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

        /// <summary>
        /// A6: alarm-text &lt;project.xml&gt; &lt;alarm&gt; [&lt;text property&gt;]: the fields of the alarm's text (default AlarmText) in each project
        /// language, as HmiTextEnhancer lists them, and what the alarm's formatted-text service answers for it.
        /// </summary>
        [Verb("alarm-text")]
        public static int AlarmText(string[] args)
        {
            if (args.Length < 2 || args.Length > 3)
            {
                Console.Error.WriteLine("usage: Example alarm-text <project.xml> <alarm> [<text property>]");
                return 2;
            }
            AlarmSession session = AlarmViewSession.Open(args[0]);
            HmiObject alarm = AlarmViewSession.Find(session, args[1]);
            string textProperty = args.Length > 2 ? args[2] : "AlarmText";
            HmiObjectHandle textHandle = (HmiObjectHandle)alarm.GetType().GetProperty(textProperty).GetValue(alarm, null);
            IHmiObject text = textHandle.GetHmiBaseObject();
            Console.WriteLine(alarm.GetType().Name + " '" + alarm.Name + "' " + textProperty);
            foreach (CultureInfo culture in session.Store.CultureManager.Cultures)
            {
                IList<Siemens.Welrator.Hmi.Utah.Globalization.FormattedText.IFieldInfo> fields = HmiTextEnhancer.GetFieldInfoList(text, culture);
                Console.WriteLine("  " + culture.Name + ": " + fields.Count + " field(s)");
                foreach (Siemens.Automation.CommonServices.Rtf.FieldInfo.ReferenceFieldInfo field in fields.OfType<Siemens.Automation.CommonServices.Rtf.FieldInfo.ReferenceFieldInfo>())
                {
                    Console.WriteLine("    " + field.FieldType + " (" + field.ClassName.Substring(field.ClassName.LastIndexOf('.') + 1) + "): "
                        + string.Join(", ", Enumerable.Range(0, field.ReferenceLinkList.Count).Select(i => "[" + field.ReferenceLinkList.GetIndex(i) + "] " + field.ReferenceLinkList.GetObjectId(i) + "." + field.ReferenceLinkList.GetPropertyToDisplay(i)).ToArray())
                        + (field.FieldFormat != null ? " " + field.FieldFormat.GetFormat() : string.Empty));
                }
                foreach (KeyValuePair<Type, IList<Siemens.Welrator.Hmi.Utah.Globalization.FormattedText.IFieldInfo>> kind in HmiTextEnhancer.GetFieldInfoDictionary(text, culture))
                {
                    Console.WriteLine("    by type " + kind.Key.Name + ": " + kind.Value.Count);
                }
            }
            IAlarmFormattedTextService service = (IAlarmFormattedTextService)((IServiceProvider)alarm).GetService(typeof(IAlarmFormattedTextService));
            Console.WriteLine("formatted-text service: " + service.MaxNumberOfProcessValues + " process values ("
                + string.Join(", ", Enumerable.Range(0, service.MaxNumberOfProcessValues).Select(i => service.GetProcessValuePropertyName(i)).ToArray()) + "), value suffix " + service.ValueToDisplaySuffix);
            Console.WriteLine("  block ProcessValue3 -> " + service.GetProcessValuePropertyNameFromBlockId(AlarmTextBlockIds.ProcessValue3));
            IHmiObjectCollection blocks = service.GetAlarmTextBlocks(alarm.Context, alarm.Device != null ? alarm.Device.CoreObject : null, "ProcessValueBlock");
            Console.WriteLine("  process value blocks: " + string.Join(", ", blocks.Cast<IHmiObject>().Select(b => b.Name).ToArray()));
            return 0;
        }

        /// <summary>
        /// A7: alarm-browse &lt;project.xml&gt; &lt;object id or name&gt;...: the children the project tree's alarm browsing extension (the DLC
        /// "Siemens.Welrator.Hmi.Utah.Alarm.AlarmBrowsingExtension") gives for each object: its alarm group, class or screen item, or its virtual folder.
        /// </summary>
        [Verb("alarm-browse")]
        public static int AlarmBrowse(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: Example alarm-browse <project.xml> <object id or name>...");
                return 2;
            }
            AlarmSession session = AlarmViewSession.Open(args[0]);
            Siemens.Automation.Basics.Browsing.IGenericBrowserBrowsingExtension extension = (Siemens.Automation.Basics.Browsing.IGenericBrowserBrowsingExtension)
                session.WorkingContext.DlcManager.Load("Siemens.Welrator.Hmi.Utah.Alarm.AlarmBrowsingExtension");
            Console.WriteLine(extension.GetType().Name);
            foreach (string name in args.Skip(1))
            {
                ICoreObject coreObject = session.Store.Find(new ObjectId(name)) ?? session.Store.AllObjects().First(o => o.Name == name);
                Siemens.Automation.Basics.Browsing.IBrowsableCollection children = extension.GetChildren(coreObject, null, null, null, default(Siemens.Automation.Basics.Browsing.BrowsableCollectionBehavior));
                Console.WriteLine("  " + name + " (" + coreObject.TypeName.Substring(coreObject.TypeName.LastIndexOf('.') + 1) + "): "
                    + string.Join(", ", children.Cast<ICoreObject>().Select(c => c.Name + " (" + c.TypeName.Substring(c.TypeName.LastIndexOf('.') + 1) + ")").ToArray()));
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
