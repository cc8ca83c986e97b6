// Stand-in for the engineering platform (the Utah framework's handles and instance proxies): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System;
    using System.ComponentModel;
    using Siemens.Automation.ObjectFrame;

    /// <summary>A handle is an HmiFailurePriority: its CreateInstance creates (loads) the business object it stands for.</summary>
    public partial class HmiObjectHandle : HmiFailurePriority
    {
        /// <summary>The business object of the handle (created by its manager when not yet there); null for an empty handle.</summary>
        public override object CreateInstance()
        {
            return IsNullOrEmpty(this) ? null : GetHmiObject();
        }
    }

    public abstract partial class HmiObject
    {
        private IHmiInstanceProxy m_PlainInstanceProxy;

        /// <summary>The instance proxy of an object whose device has no proxy (bound) for its type: the object as it is.</summary>
        private IHmiInstanceProxy PlainInstanceProxy
        {
            get
            {
                if (m_PlainInstanceProxy == null)
                {
                    m_PlainInstanceProxy = new PlainInstanceProxy(this);
                }
                return m_PlainInstanceProxy;
            }
        }
    }

    /// <summary>An instance proxy that shows its business object's own properties (no device-specific ranges or defaults).</summary>
    internal sealed class PlainInstanceProxy : IHmiInstanceProxy, IPropertyAccess
    {
        private readonly HmiObject m_BaseHmiObject;

        public PlainInstanceProxy(HmiObject baseHmiObject)
        {
            m_BaseHmiObject = baseHmiObject;
        }

        public ICoreObject CoreObject { get { return m_BaseHmiObject.CoreObject; } }
        public HmiObjectHandle Handle { get { return m_BaseHmiObject.Handle; } }
        public IHmiObject BaseHmiObject { get { return m_BaseHmiObject; } }
        public IHmiObject Device { get { return m_BaseHmiObject.Device; } }
        public IHmiObjects Manager { get { return m_BaseHmiObject.Manager; } }
        public IContext Context { get { return m_BaseHmiObject.Context; } }
        public IHmiInstanceProxy Proxy { get { return this; } }
        public bool IsDeleted { get { return m_BaseHmiObject.IsDeleted; } }
        public ICoreObject Target { get { return m_BaseHmiObject.Target; } }
        public IManagerHost ManagerHost { get { return m_BaseHmiObject.ManagerHost; } }
        public HmiObjectHandle Parent { get { return m_BaseHmiObject.Parent; } }
        public bool IsUndeletable { get { return m_BaseHmiObject.IsUndeletable; } set { m_BaseHmiObject.IsUndeletable = value; } }
        public Type HmiType { get { return m_BaseHmiObject.HmiType; } }
        public string SubType { get { return m_BaseHmiObject.SubType; } }
        public IHmiInstanceProxy InstanceProxy { get { return this; } }
        public string DisplayNameLocalized { get { return m_BaseHmiObject.DisplayNameLocalized; } }
        public IHmiObject Environment { get { return m_BaseHmiObject.Environment; } }

        public string Name
        {
            get { return m_BaseHmiObject.Name; }
            set { m_BaseHmiObject.Name = value; }
        }

        public object this[string propertyName]
        {
            get { return ((IPropertyAccess)m_BaseHmiObject)[propertyName]; }
            set { ((IPropertyAccess)m_BaseHmiObject)[propertyName] = value; }
        }

        public void Delete()
        {
            m_BaseHmiObject.Delete();
        }

        public object GetService(Type serviceType)
        {
            return m_BaseHmiObject.GetService(serviceType);
        }

        public object GetProperty(string propertyName, out PropertyResults result)
        {
            return ((IPropertyAccess)m_BaseHmiObject).GetProperty(propertyName, out result);
        }

        public PropertyResults SetProperty(string propertyName, object value)
        {
            return ((IPropertyAccess)m_BaseHmiObject).SetProperty(propertyName, value);
        }

        public PropertyDescriptor GetPropertyDescriptor(string propertyName)
        {
            return ((IPropertyAccess)m_BaseHmiObject).GetPropertyDescriptor(propertyName);
        }

        IContainer ITypeDescriptorContext.Container { get { return null; } }
        object ITypeDescriptorContext.Instance { get { return m_BaseHmiObject; } }
        PropertyDescriptor ITypeDescriptorContext.PropertyDescriptor { get { return null; } }

        bool ITypeDescriptorContext.OnComponentChanging()
        {
            return true;
        }

        void ITypeDescriptorContext.OnComponentChanged()
        {
        }
    }
}
