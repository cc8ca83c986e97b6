namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System.Resources;

    /// <summary>The system data of the alarms: the default texts of the alarm states (came in "C", went out "G", acknowledged "A", came in and went out "CG").</summary>
    internal static class AlarmSystemData
    {
        private static readonly ResourceManager s_Resources = new ResourceManager(typeof(AlarmSystemData));

        /// <summary>The default text of a state: the resource of that key, else the key itself (the runtime's state abbreviation).</summary>
        public static string GetDefaultStateTextFromResource(string stateKey)
        {
            string text = null;
            try
            {
                text = s_Resources.GetString(stateKey);
            }
            catch (MissingManifestResourceException)
            {
            }
            // A missing resource file, a missing key or an empty text all fall back to the key
            // itself, e.g. "CG".
            return string.IsNullOrEmpty(text) ? stateKey : text;
        }
    }
}
