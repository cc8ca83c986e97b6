namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Xml;
    using Siemens.Welrator.Hmi.Utah.Device;

    /// <summary>
    /// Reads the system events of a device family from the system-event files: the folder
    /// &lt;SystemEvents folder&gt;/&lt;family&gt; holds one file per language, named "&lt;family&gt;.&lt;language&gt;.xml"
    /// (e.g. "Panel.de.xml"). A file's root is &lt;SystemEvents CreationTime="yyyy.MM.dd HH:mm:ss"&gt;; each
    /// &lt;SystemEvent Id="..." EventType="Normal|Error"&gt; holds its texts as child elements (e.g. &lt;AlarmText&gt;).
    /// The SystemEvents folder is the one the environment variable WELRATOR_SYSTEM_EVENTS names, else the folder
    /// "SystemEvents" beside the program.
    /// </summary>
    internal static class SystemEventImporter
    {
        private const string SystemEventFolderVariable = "WELRATOR_SYSTEM_EVENTS";

        /// <summary>The folder of the system-event files of the device family.</summary>
        public static DirectoryInfo GetSystemEventFolder(HmiDeviceFamily deviceFamily)
        {
            // A set, non-empty variable replaces the default root. When it is unset or empty, the
            // root falls back to "SystemEvents" under the application base directory.
            string root = Environment.GetEnvironmentVariable(SystemEventFolderVariable);
            if (string.IsNullOrEmpty(root))
            {
                root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SystemEvents");
            }
            // The family's enum name is the subfolder, e.g. Panel gives <root>/Panel.
            return new DirectoryInfo(Path.Combine(root, deviceFamily.ToString()));
        }

        /// <summary>
        /// The system events of the device family in the cultures: by event id, the event's attributes; a text attribute
        /// is a dictionary of culture name to text, another attribute (EventType) its value as a string.
        /// </summary>
        public static IDictionary<int, IDictionary<string, object>> ImportAll(IList<CultureInfo> cultures, HmiDeviceFamily deviceFamily)
        {
            // SortedDictionary keeps the ids ascending, so consumers walk the events in id order.
            IDictionary<int, IDictionary<string, object>> events = new SortedDictionary<int, IDictionary<string, object>>();
            DirectoryInfo folder = GetSystemEventFolder(deviceFamily);
            // Null cultures or a missing folder give an empty result rather than an exception. A
            // missing language file is skipped the same way.
            if (cultures == null || !folder.Exists)
            {
                return events;
            }
            foreach (CultureInfo culture in cultures)
            {
                // The file name uses only the two-letter language, so de-DE and de-AT both read
                // "Panel.de.xml". The texts are still stored under each culture's full name.
                FileInfo file = new FileInfo(Path.Combine(folder.FullName, folder.Name + "." + culture.TwoLetterISOLanguageName + ".xml"));
                if (file.Exists)
                {
                    ImportFile(file, culture, events);
                }
            }
            return events;
        }

        private static void ImportFile(FileInfo file, CultureInfo culture, IDictionary<int, IDictionary<string, object>> events)
        {
            XmlDocument document = new XmlDocument();
            // Resolvers are cleared on both the document and the reader, so no external DTD or
            // entity is fetched while loading.
            document.XmlResolver = null;
            using (XmlReader reader = new XmlTextReader(file.OpenRead()) { XmlResolver = null })
            {
                document.Load(reader);
            }
            foreach (XmlElement systemEvent in document.DocumentElement.GetElementsByTagName("SystemEvent"))
            {
                int id;
                // An event whose Id is missing or is not an invariant integer is skipped.
                if (!int.TryParse(systemEvent.GetAttribute("Id"), NumberStyles.Integer, CultureInfo.InvariantCulture, out id))
                {
                    continue;
                }
                IDictionary<string, object> attributes;
                // There is one entry per id across all files: each language file adds its texts to
                // the same attribute dictionary.
                if (!events.TryGetValue(id, out attributes))
                {
                    attributes = new Dictionary<string, object>();
                    events.Add(id, attributes);
                }
                foreach (XmlAttribute attribute in systemEvent.Attributes)
                {
                    if (attribute.Name != "Id")
                    {
                        // Plain attributes such as EventType are overwritten by each file, so the
                        // last culture's value wins.
                        attributes[attribute.Name] = attribute.Value;
                    }
                }
                foreach (XmlNode node in systemEvent.ChildNodes)
                {
                    XmlElement text = node as XmlElement;
                    if (text == null)
                    {
                        continue;
                    }
                    object texts;
                    if (!attributes.TryGetValue(text.Name, out texts) || !(texts is IDictionary<string, string>))
                    {
                        texts = new Dictionary<string, string>();
                        attributes[text.Name] = texts;
                    }
                    ((IDictionary<string, string>)texts)[culture.Name] = text.InnerText;
                }
            }
        }
    }
}
