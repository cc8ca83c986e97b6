// Stand-in for the engineering platform (hardware configuration utilities, Siemens.Welrator.HwConfiguration.Utilities.*,
// and the business logic constants): not part of this product.
namespace Siemens.Welrator.HwConfiguration.Utilities.Utilities
{
    using System;
    using Siemens.Welrator.HwConfiguration.Basics.Utilities;

    /// <summary>The kinds of a device item; the "DeviceItemType" attribute names them, e.g. "Cpu, Module".</summary>
    [Flags]
    public enum DeviceItemKinds : long
    {
        None = 0,
        Rack = 0x1,
        Module = 0x2,
        Cpu = 0x4,
        Submodule = 0x8,
        Headmodule = 0x10,
        IOControllerDevice = 0x20,
        VirtualSlave = 0x40,
        SubDevice = 0x800
    }

    public class DeviceItemType : IDeviceItemType
    {
        private readonly DeviceItemKinds m_Kinds;

        public DeviceItemType(long kinds)
        {
            m_Kinds = (DeviceItemKinds)kinds;
        }

        public bool Module { get { return Has(DeviceItemKinds.Module); } }
        public bool Submodule { get { return Has(DeviceItemKinds.Submodule); } }
        public bool Cpu { get { return Has(DeviceItemKinds.Cpu); } }
        public bool Rack { get { return Has(DeviceItemKinds.Rack); } }
        public bool IOControllerDevice { get { return Has(DeviceItemKinds.IOControllerDevice); } }
        public bool Headmodule { get { return Has(DeviceItemKinds.Headmodule); } }
        public bool VirtualSlave { get { return Has(DeviceItemKinds.VirtualSlave); } }

        private bool Has(DeviceItemKinds kind)
        {
            return (m_Kinds & kind) == kind;
        }
    }
}

namespace Siemens.Welrator.HwConfiguration.Utilities.Diagnostic
{
    using System.Collections;
    using System.Collections.Generic;
    using Siemens.Welrator.HwConfiguration.Basics.Basics;

    /// <summary>Linked config objects.</summary>
    public class ConfigObjectCollection : IConfigObjectCollection
    {
        private readonly List<IConfigBase> m_Items = new List<IConfigBase>();

        public int Count { get { return m_Items.Count; } }
        public IConfigBase this[int index] { get { return m_Items[index]; } }

        public void Add(IConfigBase item)
        {
            m_Items.Add(item);
        }

        public IEnumerator GetEnumerator()
        {
            return m_Items.GetEnumerator();
        }
    }
}

namespace Siemens.Welrator.HwConfiguration.BusinessLogic.Constants.AttributeValues
{
    /// <summary>The detail of a component's state (bit coded).</summary>
    public enum ComponentStateDetail
    {
        None = 0
    }
}

namespace Siemens.Welrator.Hwcn.Itf
{
    using System;
    using System.Globalization;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.HwConfiguration.Basics.Acf;
    using Siemens.Welrator.HwConfiguration.Basics.Acf.FrameSegments.OnlineAccess;
    using Siemens.Welrator.HwConfiguration.Basics.Basics;
    using Siemens.Welrator.HwConfiguration.Model;
    using Siemens.Welrator.HwConfiguration.Utilities.Diagnostic;
    using Siemens.Welrator.HwConfiguration.Utilities.Utilities;

    /// <summary>
    /// A config object over a core object: attributes are the core object's (the "DeviceItemType" attribute names
    /// the kinds, see DeviceItemKinds); the link "Elements" gives the children, "Container" the parent, other links
    /// the relation of their name.
    /// </summary>
    public class ConfigObject : IConfigObject, ILinkAccess, IAttributeAccess, IConfigObjectType
    {
        private readonly HwcnBasicsFacade m_Facade;
        private readonly AcfManager m_AcfManager;

        public ConfigObject(HwcnBasicsFacade facade, ICoreObject coreObject, OperationalModes operationalMode)
        {
            m_Facade = facade;
            CoreObject = coreObject;
            OperationalMode = operationalMode;
            m_AcfManager = new AcfManager(this);
        }

        public ICoreObject CoreObject { get; private set; }
        public IHwcnBasicsFacade HwcnBasicsFacade { get { return m_Facade; } }
        public OperationalModes OperationalMode { get; private set; }
        public IAcfManager AcfManager { get { return m_AcfManager; } }
        public ILinkAccess LinkAccess { get { return this; } }
        public IAttributeAccess AttributeAccess { get { return this; } }
        public IConfigObjectType ConfigObjectType { get { return this; } }
        public string Name { get { return CoreObject.TypeName; } }

        public bool IsTypeOf(int typeId, bool derived)
        {
            string typeName = HardwareModel.TypeName(typeId);
            return typeName != null && (derived ? CoreObject.IsTypeOf(typeName) : CoreObject.TypeName == typeName);
        }

        public IConfigBase ParentObject
        {
            get { return m_Facade.GetConfigObject(CoreObject.Parent); }
        }

        public IConfigBase GetLinkedObject(int linkId)
        {
            IConfigObjectCollection linked = GetLinkedObjects(linkId);
            return linked.Count > 0 ? linked[0] : null;
        }

        public IConfigObjectCollection GetLinkedObjects(int linkId)
        {
            return GetLinkedObjects(linkId, null);
        }

        public IConfigObjectCollection GetLinkedObjects(int linkId, object filter)
        {
            ConfigObjectCollection linked = new ConfigObjectCollection();
            if (linkId == DeviceItemData.Elements)
            {
                foreach (ICoreObject child in CoreObject.Children)
                {
                    linked.Add(m_Facade.GetConfigObject(child));
                }
            }
            else if (linkId == DeviceItemData.Container)
            {
                if (CoreObject.Parent != null)
                {
                    linked.Add(m_Facade.GetConfigObject(CoreObject.Parent));
                }
            }
            else if (HardwareModel.LinkName(linkId) != null)
            {
                foreach (ICoreObject target in CoreObject.GetRelation(HardwareModel.LinkName(linkId)))
                {
                    linked.Add(m_Facade.GetConfigObject(target));
                }
            }
            return linked;
        }

        public T GetAnyAttribute<T>(string name, AttributeAccessCode code, T defaultValue)
        {
            string text = Convert.ToString(CoreObject.GetAttributeValue(name), CultureInfo.InvariantCulture);
            if (string.IsNullOrEmpty(text))
            {
                code.IsOkay = false;
                return defaultValue;
            }
            try
            {
                if (typeof(T) == typeof(long) && name == "DeviceItemType")
                {
                    return (T)(object)(long)(DeviceItemKinds)Enum.Parse(typeof(DeviceItemKinds), text, true);
                }
                return (T)Convert.ChangeType(text, typeof(T), CultureInfo.InvariantCulture);
            }
            catch (FormatException)
            {
                code.IsOkay = false;
                return defaultValue;
            }
            catch (ArgumentException)
            {
                code.IsOkay = false;
                return defaultValue;
            }
        }

        public override string ToString()
        {
            return CoreObject.ToString();
        }
    }
}
