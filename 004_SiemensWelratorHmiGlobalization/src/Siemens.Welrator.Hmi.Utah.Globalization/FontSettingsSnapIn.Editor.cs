namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System;

    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Device;

    /// <summary>
    /// The editor half of the font settings snap-in: opens the language and font editor of a device
    /// (one per device, kept as the snap-in's resource) and closes it when the device is deleted.
    /// </summary>
    public partial class FontSettingsSnapIn
    {
        /// <summary>
        /// Shows the language and font editor of the device; an editor already open for the device is shown again.
        /// </summary>
        /// <param name="deviceObject">The device whose languages and fonts are edited.</param>
        /// <param name="groupId">The group of the editor in the editor area.</param>
        /// <param name="resourceId">The resource id of the editor (the font list).</param>
        /// <param name="displayName">The caption of the editor.</param>
        private void DisplayEditor(IHmiObject deviceObject, string groupId, string resourceId, string displayName)
        {
            IHmiDevice device = deviceObject as IHmiDevice;
            if (device == null)
            {
                return;
            }

            // The resource name comes from the device handle, so each device has one editor, and
            // opening it again finds the same instance.
            string resourceName = GetResourceName(device.BaseHmiObject.Handle);
            FontSettings editor = this.ResourceManager.GetResource(resourceName, TypeResolver.TextFontList) as FontSettings;
            // A disposed editor cannot be shown again, so a new one is created and stored under
            // the same resource name.
            if (editor == null || editor.IsDisposed)
            {
                editor = new FontSettings(device, this);
                editor.Disposed += DoViewDisposed;
                this.ResourceManager.AddResource(resourceName, TypeResolver.TextFontList, editor);

                IHmiObjectEvents deviceEvent = device as IHmiObjectEvents;
                if (deviceEvent != null)
                {
                    // The delete handler is subscribed only when a new editor is created, not each
                    // time the editor is shown.
                    deviceEvent.ObjectDeletedEvent += OnDeviceDeleted;
                }
            }

            ShowView(editor, displayName);
        }

        /// <summary>
        /// Closes the editor of a deleted device.
        /// </summary>
        /// <param name="sender">The deleted device.</param>
        /// <param name="args">The event arguments.</param>
        private void OnDeviceDeleted(object sender, EventArgs args)
        {
            IHmiDevice device = sender as IHmiDevice;
            if (device != null)
            {
                // This uses the same resource name as DisplayEditor, so it finds the editor of the
                // deleted device; if there is none, nothing is closed.
                FontSettings editor = this.ResourceManager.GetResource(GetResourceName(device.BaseHmiObject.Handle), TypeResolver.TextFontList) as FontSettings;
                if (editor != null)
                {
                    editor.Dispose();
                }
            }
        }
    }
}
