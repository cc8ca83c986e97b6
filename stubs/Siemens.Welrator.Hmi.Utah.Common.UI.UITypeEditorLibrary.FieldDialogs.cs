// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary): not part of this product.
// Additions for the field dialogs of 004_SiemensWelratorHmiGlobalization: the editor's state and the
// variant of HostedControl that gets the property editor's context and services.
namespace Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;

    public abstract partial class UITypeEditorBase
    {
        public virtual bool Enabled { get; set; }

        public virtual bool IsDropDownResizable
        {
            get { return true; }
        }

        /// <summary>Whether the editor closes when it loses the focus.</summary>
        public bool CloseOnLostFocus { get; set; }

        /// <summary>The control the editor hosts, with the property editor's context and services.</summary>
        protected virtual Control HostedControl(ITypeDescriptorContext context, IServiceProvider provider, object value)
        {
            return HostedControl(value);
        }
    }
}
