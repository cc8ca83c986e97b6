// Stand-in for the engineering platform (Siemens.Automation.Basics.DataBinding): not part of this product.
// Additions for 004_SiemensWelratorHmiGlobalization.
namespace Siemens.Automation.Basics.DataBinding
{
    using System;
    using System.ComponentModel;

    /// <summary>The type descriptor context of a property adapter (the platform's property controls).</summary>
    public partial interface IPETypeDescriptorContext : ITypeDescriptorContext
    {
        IPropertyAdapter PropertyAdapter { get; }
    }

    /// <summary>The context of a property adapter's value.</summary>
    public partial class PETypeDescriptorContext : IPETypeDescriptorContext
    {
        public PETypeDescriptorContext(IPropertyAdapter propertyAdapter)
        {
            PropertyAdapter = propertyAdapter;
        }

        public IPropertyAdapter PropertyAdapter { get; private set; }
        public IContainer Container { get { return null; } }
        public object Instance { get { return PropertyAdapter != null ? PropertyAdapter.PropertyOwner : null; } }
        public PropertyDescriptor PropertyDescriptor { get { return null; } }
        public void OnComponentChanged() { }
        public bool OnComponentChanging() { return true; }
        public object GetService(Type serviceType) { return null; }
    }
}
