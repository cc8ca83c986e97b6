// Stand-in for the engineering platform (Siemens.Automation.CommonServices.SettingsService): not part of this product.
// The values of the settings (what the alarm part reads): set by the user, the current GUI language from the process's UI culture.
namespace Siemens.Automation.CommonServices.SettingsService
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;

    public sealed partial class SettingsService
    {
        public const string CurrentGuiLanguage = "_PREDEFINED/LANGUAGE/CURRENT_GUI_LANGUAGE";

        private readonly Dictionary<string, object> m_Values = new Dictionary<string, object>();

        /// <summary>A setting's value (the current GUI language is the UI culture's name unless it was set).</summary>
        public T GetValue<T>(string settingPath)
        {
            object value;
            if (!m_Values.TryGetValue(settingPath, out value) && settingPath == CurrentGuiLanguage)
            {
                value = CultureInfo.CurrentUICulture.Name;
            }
            return value is T ? (T)value : default(T);
        }

        /// <summary>Sets a setting and tells the handlers of its path.</summary>
        public void SetValue(string settingPath, object value)
        {
            m_Values[settingPath] = value;
            EventHandler<SettingChangedEventArgs> handlers;
            if (m_Handlers.TryGetValue(settingPath, out handlers) && handlers != null)
            {
                handlers(this, new SettingChangedEventArgs(settingPath));
            }
        }
    }
}

namespace Siemens.Automation.CommonServices
{
    public partial interface ISettingsService
    {
        T GetValue<T>(string settingPath);
    }
}
