/*
 * Registers itself as the handler for FontSettings objects and opens the font list editor on
 * request. DoCommand answers only "Project.OpenView" commands whose resource id is HmiFontListID
 * and whose edited object is present, handing the device, group, resource id and display name to
 * DisplayEditor. All other commands go to the base class. When an editor view is disposed,
 * DoViewDisposed removes the device's font list resource, whose name is built from the device
 * handle, and unhooks the device-deleted handler.
 */
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System;
    
    using Siemens.Automation.Basics.Diagnostics;
    using Siemens.Automation.UI.Controls;
    using Siemens.Welrator.Hmi.Utah.Common.UI;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
    using Siemens.Welrator.Hmi.Utah.Framework;
    using Siemens.Welrator.Hmi.Utah.Project;
    using Siemens.Welrator.Hmi.Utah.Device;

    [UtahSnapInAttribute]
    [UtahLocalAttribute]
    public partial class FontSettingsSnapIn : SnapInBase
    {
        /// <summary>
        /// This is the resource id that open-view requests are matched against, and it is also the
        /// suffix of each per-device resource name.
        /// </summary>
        private const string m_ResourceId = "HmiFontListID";

        /// <summary>
        /// Constructor
        /// </summary>
        public FontSettingsSnapIn()
        { } 

        protected override void DoSetTypeResponsibility()
        {
            base.DoSetTypeResponsibility();
            // Maps the FontSettings type to this snap-in in the host, so requests for that type
            // reach it.
            SnapInHost.Add(typeof(FontSettings), this);
        }

        /// <summary>
        /// To handle a Command related to this snapIn
        /// </summary>
        /// <param name="sender">Sender of the Command</param>
        /// <param name="commandArgs">CommandArgs of the Command</param>
        /// <returns>true in case of success processing else false</returns>
        protected override bool DoCommand(object sender, CommandArgs commandArgs)
        {
            bool success = false;

            // A null argument leaves success false without consulting the base class.
            if (commandArgs != null)
            {
                string commandId = commandArgs.CommandID;

                switch (commandId)
                {
                    case "Project.OpenView":
                        OpenViewCommandArgs openViewArgs = commandArgs as OpenViewCommandArgs;

                        if (openViewArgs != null)
                        {
                            // The open-view arguments are read as ObjectEditCommandArgs to reach
                            // the edited object. A request that fails either check breaks out with
                            // success false instead of falling through to the base class.
                            IHmiObject hmiObject = (openViewArgs as ObjectEditCommandArgs).ObjectToEdit;

                            if (hmiObject != null && openViewArgs.ResourceId == m_ResourceId)
                            {
                                this.DisplayEditor(openViewArgs.Device, openViewArgs.GroupId, openViewArgs.ResourceId, openViewArgs.DisplayName);
                                success = true;
                            }
                        }
                        break;

                    default:
                        success = base.DoCommand(sender, commandArgs);
                        break;
                }
            }

            return success;
        }

        private void DoViewDisposed(object sender, EventArgs args)
        {
            TemplateUIEditorHost editorHost = sender as TemplateUIEditorHost;
            if (editorHost != null)
            {
                IHmiDevice device = editorHost.SelectedObject as IHmiDevice;
                if (device != null)
                {
                    // For example, a handle whose text is H gives the resource name
                    // H_HmiFontListID.
                    string resourceId = GetResourceName(device.BaseHmiObject.Handle);
                    this.ResourceManager.RemoveResource(resourceId, Siemens.Welrator.Hmi.Utah.Common.Base.TypeResolver.TextFontList);

                    IHmiObjectEvents deviceEvent = device as IHmiObjectEvents;
                    if (deviceEvent != null)
                    {
                        deviceEvent.ObjectDeletedEvent -= OnDeviceDeleted;
                    }
                }
            }
        }

        private string GetResourceName(HmiObjectHandle deviceHandle)
        {
            // A null or empty handle yields an empty name instead of one built from a missing
            // handle.
            if (HmiObjectHandle.IsNullOrEmpty(deviceHandle))
            {
                return string.Empty;
            }
            else
            {
                return string.Format("{0}_{1}", deviceHandle.ToString(), m_ResourceId);
            }
        }
    }
}
