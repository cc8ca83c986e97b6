/*
 * Merges a device's attribute values with the values that add-in XML files give for the same
 * property. List-valued properties go through AddInList, which appends only the add-in values not
 * already present. The setting editor IDs take the add-in values from AddInValues directly and
 * join everything with ";". AddInValues asks ProxyManager for the files of the group named by
 * GroupName and collects each file's values for the device and property, in the order the files
 * come back.
 */
namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System.Collections.Generic;

    /// <summary>
    /// The device attributes that add-ins may extend: each gives the device's own value plus what the add-in
    /// XML files of the group "Attribute" give to that property (for that device, or for every device when
    /// the device name is null).
    /// </summary>
    public static class AttributeBase
    {
        /// <summary>
        /// This fixed group name is handed to ProxyManager.GetAddInXmlFiles, so every lookup here
        /// searches only that group.
        /// </summary>
        private const string GroupName = "Attribute";

        /// <summary>
        /// All the Dynamics methods share one body: assemblyName and className are not used, and
        /// only deviceName, propertyName and the device's array reach AddInList, so these methods
        /// differ only by their names.
        /// </summary>
        public static string[] AddInAttribute_Dynamics_RestrictedAnimationsForGroups(string deviceName, string assemblyName, string className, string propertyName, string[] deviceValue)
        {
            return AddInList(deviceName, propertyName, deviceValue);
        }

        public static string[] AddInAttribute_Dynamics_SupportedSnapinsForAppearance(string deviceName, string assemblyName, string className, string propertyName, string[] deviceValue)
        {
            return AddInList(deviceName, propertyName, deviceValue);
        }

        public static string[] AddInAttribute_Dynamics_SupportedSnapinsForDiagonalMovement(string deviceName, string assemblyName, string className, string propertyName, string[] deviceValue)
        {
            return AddInList(deviceName, propertyName, deviceValue);
        }

        public static string[] AddInAttribute_Dynamics_SupportedSnapinsForDirectMovement(string deviceName, string assemblyName, string className, string propertyName, string[] deviceValue)
        {
            return AddInList(deviceName, propertyName, deviceValue);
        }

        public static string[] AddInAttribute_Dynamics_SupportedSnapinsForHorizontalMovement(string deviceName, string assemblyName, string className, string propertyName, string[] deviceValue)
        {
            return AddInList(deviceName, propertyName, deviceValue);
        }

        public static string[] AddInAttribute_Dynamics_SupportedSnapinsForPropertyTag(string deviceName, string assemblyName, string className, string propertyName, string[] deviceValue)
        {
            return AddInList(deviceName, propertyName, deviceValue);
        }

        public static string[] AddInAttribute_Dynamics_SupportedSnapinsForReportPropertyTag(string deviceName, string assemblyName, string className, string propertyName, string[] deviceValue)
        {
            return AddInList(deviceName, propertyName, deviceValue);
        }

        public static string[] AddInAttribute_Dynamics_SupportedSnapinsForVerticalMovement(string deviceName, string assemblyName, string className, string propertyName, string[] deviceValue)
        {
            return AddInList(deviceName, propertyName, deviceValue);
        }

        public static string[] AddInAttribute_Dynamics_SupportedSnapinsForVisibility(string deviceName, string assemblyName, string className, string propertyName, string[] deviceValue)
        {
            return AddInList(deviceName, propertyName, deviceValue);
        }

        /// <summary>The editor IDs of the device settings, ";"-separated: the device's plus the add-ins'.</summary>
        public static string AddInAttribute_HmiSettingEditorIDs(string deviceName, string assemblyName, string className, string propertyName, string deviceValue)
        {
            List<string> ids = new List<string>();
            // A null or empty device value is left out, so the result does not start with ";".
            // Unlike AddInList, duplicates are kept: device "A" and add-in values "B" and "A" give
            // "A;B;A", and with no values at all the result is the empty string.
            if (!string.IsNullOrEmpty(deviceValue))
            {
                ids.Add(deviceValue);
            }
            ids.AddRange(AddInValues(deviceName, propertyName));
            return string.Join(";", ids.ToArray());
        }

        private static string[] AddInList(string deviceName, string propertyName, string[] deviceValue)
        {
            // The device's array is copied first, so its values keep their order and any
            // duplicates of their own; deviceValue must not be null, as the List constructor
            // throws on null.
            List<string> values = new List<string>(deviceValue);
            foreach (string value in AddInValues(deviceName, propertyName))
            {
                // Contains compares ordinally and case-sensitively, so "A" and "a" both stay. For
                // example, device {"A","B"} and add-in values "B", "C", "C" give {"A","B","C"}.
                if (!values.Contains(value))
                {
                    values.Add(value);
                }
            }
            return values.ToArray();
        }

        private static List<string> AddInValues(string deviceName, string propertyName)
        {
            List<string> values = new List<string>();
            foreach (string file in ProxyManager.GetAddInXmlFiles(GroupName, propertyName))
            {
                List<string> fileValues = ProxyManager.GetAddInDevValuesFromXmlFlat(file, deviceName, propertyName);
                // A file that gives null for this device and property is skipped, and the search
                // goes on with the next file.
                if (fileValues != null)
                {
                    values.AddRange(fileValues);
                }
            }
            return values;
        }
    }
}
