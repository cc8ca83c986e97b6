namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;
    using System.Xml.Linq;

    /// <summary>
    /// Finds the add-ins that extend a device's lists (allowed system messages, system functions, device attributes):
    /// add-in classes in the loaded assemblies and add-in XML files in the add-in folder, one sub-folder per group
    /// ("Message", "Script", "Attribute"). An add-in XML file reads:
    /// &lt;AddIn&gt;&lt;Device Name="Lean15pnColor_PE0604"&gt;&lt;AllowedSystemMessages&gt;&lt;Value&gt;500001&lt;/Value&gt;...
    /// (a Device without a Name serves every device).
    /// </summary>
    public static class ProxyManager
    {
        private static string s_AddInDirectory;

        /// <summary>The add-in folder: "AddIns" beside the program unless the host sets another.</summary>
        public static string AddInDirectory
        {
            // Null means the default, which is computed on each read. Setting null restores it.
            get { return s_AddInDirectory ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "AddIns"); }
            set { s_AddInDirectory = value; }
        }

        /// <summary>The loaded add-in classes of that name that give the property, for the device (namespace or assembly naming it) or for all devices.</summary>
        public static List<Type> GetLoadedTypeList(string deviceName, string className, string propertyName)
        {
            List<Type> types = new List<Type>();
            foreach (Assembly assembly in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (assembly.IsDynamic)
                {
                    continue;
                }
                Type[] assemblyTypes;
                try
                {
                    assemblyTypes = assembly.GetTypes();
                }
                catch (ReflectionTypeLoadException e)
                {
                    // Keeps the types that did load. Failed ones come back as null entries, which
                    // the null check below skips.
                    assemblyTypes = e.Types;
                }
                foreach (Type type in assemblyTypes)
                {
                    // Only an exact class name with a public static property of that name counts.
                    // The namespace plays no part in this match.
                    if (type == null || type.Name != className || type.GetProperty(propertyName, BindingFlags.Public | BindingFlags.Static) == null)
                    {
                        continue;
                    }
                    string owner = (type.Namespace ?? string.Empty) + "," + assembly.GetName().Name;
                    // A type is taken when no device is asked for, or when the device name appears
                    // anywhere in "Namespace,Assembly" (ignoring case, so part of a name also
                    // matches). It is also taken when the owner has no ".Device", which makes it
                    // serve every device.
                    if (string.IsNullOrEmpty(deviceName) || owner.IndexOf(deviceName, StringComparison.OrdinalIgnoreCase) >= 0 || owner.IndexOf(".Device", StringComparison.Ordinal) < 0)
                    {
                        types.Add(type);
                    }
                }
            }
            return types;
        }

        /// <summary>The add-in XML files of a group that give the property.</summary>
        public static List<string> GetAddInXmlFiles(string groupName, string propertyName)
        {
            List<string> files = new List<string>();
            string folder = Path.Combine(AddInDirectory, groupName);
            if (!Directory.Exists(folder))
            {
                return files;
            }
            string[] names = Directory.GetFiles(folder, "*.xml");
            // Sorted so that the result order does not depend on the file system.
            Array.Sort(names, StringComparer.OrdinalIgnoreCase);
            foreach (string file in names)
            {
                // A malformed file throws and ends the whole listing.
                XDocument document = XDocument.Load(file);
                foreach (XElement element in document.Descendants(propertyName))
                {
                    files.Add(file);
                    // One match is enough, so each file is listed once.
                    break;
                }
            }
            return files;
        }

        /// <summary>The values an add-in XML file gives to the property for the device, as one flat list (null when it gives none).</summary>
        public static List<string> GetAddInDevValuesFromXmlFlat(string fileName, string deviceName, string propertyName)
        {
            // Null when no matching Device has the property. An empty list when the property
            // element is present without any Value elements.
            List<string> values = null;
            XDocument document = XDocument.Load(fileName);
            foreach (XElement device in document.Root.Elements("Device"))
            {
                string name = (string)device.Attribute("Name");
                // The name is compared with case. An unnamed Device, or an empty deviceName,
                // matches everything.
                if (!string.IsNullOrEmpty(name) && !string.IsNullOrEmpty(deviceName) && name != deviceName)
                {
                    continue;
                }
                foreach (XElement property in device.Elements(propertyName))
                {
                    values = values ?? new List<string>();
                    foreach (XElement value in property.Elements("Value"))
                    {
                        // Values from every matching Device and repeated element are appended in
                        // document order, and duplicates are kept.
                        values.Add(value.Value.Trim());
                    }
                }
            }
            return values;
        }
    }
}
