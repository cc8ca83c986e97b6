// Stand-in for the engineering platform (the Utah framework's device proxies): not part of this product.
// The suite loads a device's proxy assembly, calls each proxy class's static GetTargetType() to learn which
// business type it shows, and gives every business object of that type (or of a type derived from it) its proxy.
namespace Siemens.Welrator.Hmi.Utah.Framework
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    public partial class DeviceFramework
    {
        private readonly Dictionary<Type, Type> m_ProxyTypes = new Dictionary<Type, Type>();

        /// <summary>The business types and the proxy class that shows each.</summary>
        public IDictionary<Type, Type> ProxyTypes
        {
            get { return m_ProxyTypes; }
        }

        /// <summary>Registers the proxy classes of a device assembly (the first proxy of a business type wins); returns how many.</summary>
        public int LoadProxies(Assembly deviceAssembly)
        {
            int count = 0;
            foreach (Type type in deviceAssembly.GetTypes())
            {
                if (type.IsAbstract || !type.Name.StartsWith("DeviceProxy_", StringComparison.Ordinal))
                {
                    continue;
                }
                MethodInfo getTargetType = type.GetMethod("GetTargetType", BindingFlags.Public | BindingFlags.Static, null, Type.EmptyTypes, null);
                if (getTargetType == null)
                {
                    continue;
                }
                Type target = getTargetType.Invoke(null, null) as Type;
                if (target != null && !m_ProxyTypes.ContainsKey(target))
                {
                    m_ProxyTypes.Add(target, type);
                    count++;
                }
            }
            return count;
        }

        /// <summary>The proxy class of a business type: the one registered for it or for its nearest base type.</summary>
        public Type GetProxyType(Type businessType)
        {
            for (Type type = businessType; type != null; type = type.BaseType)
            {
                Type proxyType;
                if (m_ProxyTypes.TryGetValue(type, out proxyType))
                {
                    return proxyType;
                }
            }
            return null;
        }

        /// <summary>Creates the proxy of a business object (through the proxy's constructor that takes the object) and hands it to the object.</summary>
        public object CreateProxy(IHmiObject hmiObject)
        {
            Type proxyType = hmiObject != null ? GetProxyType(hmiObject.GetType()) : null;
            if (proxyType == null)
            {
                return null;
            }
            foreach (ConstructorInfo constructor in proxyType.GetConstructors())
            {
                ParameterInfo[] parameters = constructor.GetParameters();
                if (parameters.Length == 1 && parameters[0].ParameterType.IsInstanceOfType(hmiObject))
                {
                    object proxy = constructor.Invoke(new object[] { hmiObject });
                    HmiObject bound = hmiObject as HmiObject;
                    if (bound != null)
                    {
                        bound.Proxy = proxy as IHmiInstanceProxy;
                    }
                    return proxy;
                }
            }
            return null;
        }

        /// <summary>Gives the context a manager for each business type that has a proxy and no manager yet.</summary>
        public void AttachManagers(HmiContext context)
        {
            foreach (Type businessType in m_ProxyTypes.Keys)
            {
                if (businessType.IsAbstract || !typeof(HmiObject).IsAssignableFrom(businessType) || context.ManagerHost[businessType] != null)
                {
                    continue;
                }
                new BusinessObjectManager(businessType).Attach(context);
            }
        }

        /// <summary>The manager of one business type: creates the business object of each core object of the type's data.</summary>
        private sealed class BusinessObjectManager : HmiObjectManager
        {
            public BusinessObjectManager(Type businessLogicType)
                : base(businessLogicType)
            {
            }

            protected override HmiObject CreateBusinessLogic(ICoreObject data, IHmiObject device)
            {
                return (HmiObject)Activator.CreateInstance(BusinessLogicType, true);
            }
        }
    }
}
