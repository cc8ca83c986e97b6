// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl): not part of this product.
// A control that shows one property of its host's selected object: the property named by its Tag; a
// picture is shown as a picture, another value as the text of its type converter (a check box for a flag).
namespace Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public partial class UITypeControl : System.Windows.Forms.UserControl
    {
        private readonly System.Windows.Forms.Label m_Text = new System.Windows.Forms.Label();
        private readonly PictureBox m_Picture = new PictureBox();
        private readonly System.Windows.Forms.CheckBox m_Flag = new System.Windows.Forms.CheckBox();
        private object m_Instance;

        public UITypeControl()
        {
            m_Text.Dock = DockStyle.Fill;
            m_Picture.Dock = DockStyle.Fill;
            m_Picture.SizeMode = PictureBoxSizeMode.Zoom;
            m_Flag.Dock = DockStyle.Fill;
            m_Flag.CheckedChanged += delegate
            {
                PropertyDescriptor property = Property;
                if (property != null && !property.IsReadOnly && property.PropertyType == typeof(bool) && !Equals(property.GetValue(m_Instance), m_Flag.Checked))
                {
                    property.SetValue(m_Instance, m_Flag.Checked);
                }
            };
            Controls.Add(m_Text);
        }

        public Control ActiveWindowlessChild { get; set; }
        public ContentAlignment ControlAlign { get; set; }
        public bool EditEnabled { get; set; }

        /// <summary>The name of the shown property (the Tag).</summary>
        public string PropertyName
        {
            get { return Tag as string; }
        }

        private PropertyDescriptor Property
        {
            get { return m_Instance != null && PropertyName != null ? TypeDescriptor.GetProperties(m_Instance)[PropertyName] : null; }
        }

        /// <summary>The text the control shows (empty for a picture).</summary>
        public string DisplayText
        {
            get { return Controls.Contains(m_Flag) ? m_Flag.Checked.ToString() : m_Text.Text; }
        }

        /// <summary>The picture the control shows (null for another value).</summary>
        public Image DisplayImage
        {
            get { return Controls.Contains(m_Picture) ? m_Picture.Image : null; }
        }

        /// <summary>Shows the property of the object.</summary>
        public void Bind(object instance)
        {
            m_Instance = instance;
            PropertyDescriptor property = Property;
            object value = property != null ? property.GetValue(instance) : null;
            Controls.Clear();
            if (value is Image)
            {
                m_Picture.Image = (Image)value;
                Controls.Add(m_Picture);
            }
            else if (value is bool)
            {
                m_Flag.Checked = (bool)value;
                Controls.Add(m_Flag);
            }
            else
            {
                m_Text.Text = property == null ? string.Empty : property.Converter.ConvertToString(value);
                Controls.Add(m_Text);
            }
        }
    }
}
