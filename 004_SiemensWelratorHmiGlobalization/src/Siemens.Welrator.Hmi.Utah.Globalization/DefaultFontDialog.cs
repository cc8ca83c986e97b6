/*
 * Puts the given adapter behind a font dialog that can also serve as a UI type editor form,
 * passing it unchanged to the base constructor.
 */
namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;

    internal class DefaultFontDialog : FontDialog, IUITypeEditorForm
    {
        public DefaultFontDialog(IFontDialogAdapter iFontDialogAdapter)
            :base(iFontDialogAdapter)
        {
        }
    }
}
