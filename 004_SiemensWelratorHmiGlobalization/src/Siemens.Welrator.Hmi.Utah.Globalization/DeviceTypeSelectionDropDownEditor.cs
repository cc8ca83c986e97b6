/*
 * Plugs the device type picker into the HMI type editor framework. HmiUITypeEditor asks
 * CreateEditorControl for its control, and this class supplies a DeviceTypeSelectionControl, which
 * builds its catalog tree once it is started with the current Type value.
 */
using System.Drawing.Design;
using System.Windows.Forms.Design;
using Siemens.Welrator.HwConfiguration.Hmi.Model;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Automation.Basics.Base;
using Siemens.Welrator.HwConfiguration.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Meta;
using Siemens.Automation.UI.Controls;
using Siemens.Automation.Basics;
using Siemens.Welrator.HwConfiguration.Basics.Model;
using Siemens.Welrator.Hmi.Global.Device.Device;


using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;
using Siemens.Welrator.Hmi.Utah.Common.UI;

using Siemens.Welrator.HwConfiguration.Application.UserInterface.Basics.Common.ImageProvider;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    public class DeviceTypeSelectionDropDownEditor : HmiUITypeEditor
    {
        public DeviceTypeSelectionDropDownEditor()
            : base()
        {
        }

        /// <summary>
        /// Each call returns a new control, so no tree, selection or preview image carries over
        /// from an earlier edit.
        /// </summary>
        protected override IHmiUITypeEditorControl CreateEditorControl()
        {
            return new DeviceTypeSelectionControl();
        }
    }
}
