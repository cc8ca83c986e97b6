// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.Services): not part of this product.
// Additions for 004_SiemensWelratorHmiGlobalization: the formatters of copy and drag (a drag hands the
// handles of its objects to Windows Forms drag and drop).
namespace Siemens.Welrator.Hmi.Utah.Common.Services
{
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>The formatters of the edit commands.</summary>
    public partial interface IFormatterService
    {
        object GetFormatter(string commandId);
    }

    /// <summary>Drags business objects.</summary>
    public partial interface IUtahFormatterDrag
    {
        void AddRootObject(HmiObjectHandle handle);
        DragDropEffects DoDragDrop(Control source, DragDropEffects allowedEffects);
    }

    public partial class FormatterService : IFormatterService
    {
        public object GetFormatter(string commandId)
        {
            return new DragFormatter();
        }

        private sealed class DragFormatter : IUtahFormatterDrag
        {
            private readonly List<HmiObjectHandle> m_Handles = new List<HmiObjectHandle>();

            public void AddRootObject(HmiObjectHandle handle)
            {
                m_Handles.Add(handle);
            }

            public DragDropEffects DoDragDrop(Control source, DragDropEffects allowedEffects)
            {
                return source.DoDragDrop(new DataObject(typeof(HmiObjectHandle).FullName, m_Handles.ToArray()), allowedEffects);
            }
        }
    }
}
