// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl): not part of this product.
// Additions for the field dialogs of 004_SiemensWelratorHmiGlobalization: the bound instance and
// property, refreshing, and the events around the control's object picker.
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

        /// <summary>Opens the type editor: sets the property to the value chosen (the platform's picker chooses it).</summary>
        public void EditValue(object value)
        {
            if (TypeEditorOpening != null)
            {
                TypeEditorOpening(this, EventArgs.Empty);
            }
            PropertyDescriptor property = Property;
            if (property != null)
            {
                property.SetValue(m_Instance, value);
                Bind(m_Instance);
            }
            if (TypeEditorClosed != null)
            {
                TypeEditorClosed(this, EventArgs.Empty);
            }
        }
    }
}
