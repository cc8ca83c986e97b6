// Stand-in for the engineering platform (Siemens.Automation.CommonServices.SettingsService): not part of this product.
// The settings service DLC ("Siemens.Automation.CommonServices.SettingsService"): handlers of setting changes.
namespace Siemens.Automation.CommonServices.SettingsService
{
    using System;
    using System.Collections.Generic;
    using Siemens.Automation.Basics;

    public sealed partial class SettingsService : StandInDlc, ISettingsService
    {
        private readonly Dictionary<string, EventHandler<SettingChangedEventArgs>> m_Handlers = new Dictionary<string, EventHandler<SettingChangedEventArgs>>();

        public void AddSettingChangedEventHandler(string settingPath, EventHandler<SettingChangedEventArgs> handler)
        {
            EventHandler<SettingChangedEventArgs> handlers;
            m_Handlers.TryGetValue(settingPath, out handlers);
            m_Handlers[settingPath] = handlers + handler;
        }
    }
}
