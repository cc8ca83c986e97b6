namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System.ComponentModel;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary;

    /// <summary>The font dialog adapter of the Utah objects: fonts, styles and sizes for the object's device and language.</summary>
    public interface IUtahFontDialogAdapter : IFontDialogAdapter
    {
        /// <summary>Prepares the adapter for the object of the property being edited.</summary>
        void Initialize(ITypeDescriptorContext typecontext);
    }
}
