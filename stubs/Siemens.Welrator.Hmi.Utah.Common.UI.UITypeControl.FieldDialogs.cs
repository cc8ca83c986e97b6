// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl): not part of this product.
// Additions for the field dialogs of 004_SiemensWelratorHmiGlobalization: the bound instance and
// property, refreshing, and the events around the control's object picker (raised by the platform's picker).
namespace Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl
{
    using System;
    using System.ComponentModel;

    public partial class UITypeControl
    {
        /// <summary>Raised before the control opens its type editor (the object picker).</summary>
        public event EventHandler TypeEditorOpening;

        /// <summary>Raised when the control's type editor has closed.</summary>
        public event EventHandler TypeEditorClosed;

        /// <summary>The instance the control shows a property of.</summary>
        public object Instance
        {
            get { return m_Instance; }
        }

        /// <summary>The property the control shows (null until it is bound).</summary>
        public PropertyDescriptor PropertyDescriptor
        {
            get { return Property; }
        }

        /// <summary>Shows the property's current value again.</summary>
        public void RefreshContent()
        {
            Bind(m_Instance);
        }
    }
}
