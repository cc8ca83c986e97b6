// Stand-in for the engineering platform (Siemens.Automation.FrameApplication.ControlCommandRouting): not part of this product.
namespace Siemens.Automation.FrameApplication.ControlCommandRouting
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;

    /// <summary>Passes the drag and drop events of the attached controls to its own handlers.</summary>
    public partial class ControlDragDropEventMediator : IDisposable
    {
        private readonly List<Control> m_Controls = new List<Control>();

        public event DragEventHandler DragDrop;
        public event DragEventHandler DragEnter;
        public event DragEventHandler DragOver;

        public void AttachControl(Control control)
        {
            control.AllowDrop = true;
            control.DragDrop += OnDragDrop;
            control.DragEnter += OnDragEnter;
            control.DragOver += OnDragOver;
            m_Controls.Add(control);
        }

        public void DetachControl(Control control)
        {
            control.DragDrop -= OnDragDrop;
            control.DragEnter -= OnDragEnter;
            control.DragOver -= OnDragOver;
            m_Controls.Remove(control);
        }

        public void Dispose()
        {
            foreach (Control control in m_Controls.ToArray())
            {
                DetachControl(control);
            }
        }

        private void OnDragDrop(object sender, DragEventArgs e) { if (DragDrop != null) { DragDrop(sender, e); } }
        private void OnDragEnter(object sender, DragEventArgs e) { if (DragEnter != null) { DragEnter(sender, e); } }
        private void OnDragOver(object sender, DragEventArgs e) { if (DragOver != null) { DragOver(sender, e); } }
    }
}
