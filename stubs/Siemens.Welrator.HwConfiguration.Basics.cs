// Stand-in for the engineering platform (the hardware configuration basics, Siemens.Welrator.HwConfiguration.Basics.*):
// not part of this product. A config object wraps a core object of the project file; its ACF manager creates the ACFs
// that the project file's ACF declarations give for its type, through their factory DLCs.
namespace Siemens.Welrator.HwConfiguration.Basics.Basics
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.OnlineAccess.OnlineInterface.Connection;
    using Siemens.Welrator.HwConfiguration.Basics.Acf;
    using Siemens.Welrator.HwConfiguration.Basics.Utilities;
    using Siemens.Welrator.HwConfiguration.Model;
    using Siemens.Welrator.Hwcn.Itf;

    [Flags]
    public enum OperationalModes
    {
        Offline = 0,
        PE = 1,
        Online = 2
    }

    /// <summary>Tells whether an attribute access found the attribute.</summary>
    public class AttributeAccessCode
    {
        public AttributeAccessCode()
        {
            IsOkay = true;
        }

        public bool IsOkay { get; set; }

        public void Reset()
        {
            IsOkay = true;
        }
    }

    public interface IAttributeAccess
    {
        /// <summary>The attribute as T; the default value (and code not okay) if the object has none.</summary>
        T GetAnyAttribute<T>(string name, AttributeAccessCode code, T defaultValue);
    }

    public interface IConfigObjectCollection : IEnumerable
    {
        int Count { get; }
        IConfigBase this[int index] { get; }
    }

    public interface ILinkAccess
    {
        IConfigBase ParentObject { get; }
        IConfigBase GetLinkedObject(int linkId);
        IConfigObjectCollection GetLinkedObjects(int linkId);
        IConfigObjectCollection GetLinkedObjects(int linkId, object filter);
    }

    public interface IConfigObjectType
    {
        string Name { get; }
    }

    /// <summary>A hardware object of the configuration.</summary>
    public interface IConfigBase
    {
        ICoreObject CoreObject { get; }
        IHwcnBasicsFacade HwcnBasicsFacade { get; }
        OperationalModes OperationalMode { get; }
        IAcfManager AcfManager { get; }
        ILinkAccess LinkAccess { get; }
        IAttributeAccess AttributeAccess { get; }
        IConfigObjectType ConfigObjectType { get; }
        bool IsTypeOf(int typeId, bool derived);
    }

    public interface IConfigObject : IConfigBase
    {
    }

    public interface IHwcnBasicsFacade
    {
        IWorkingContext WorkingContext { get; }
        IConfigBase GetConfigObject(ICoreObject coreObject);
        /// <summary>A service object of the given type for the arguments (IDeviceItemType of a config object).</summary>
        object GetObject(Type type, object context, params object[] args);
    }

    /// <summary>An error of the hardware configuration.</summary>
    [Serializable]
    public class ConfigException : Exception
    {
        public ConfigException(string message)
            : base(message)
        {
        }
    }

    /// <summary>
    /// The facade of the hardware configuration (a DLC): one config object per core object. Config objects are
    /// in the PE mode, and online as well when the working context reaches devices (OnlineDevices).
    /// </summary>
    public class HwcnBasicsFacade : StandInDlc, IHwcnBasicsFacade
    {
        private readonly Dictionary<ICoreObject, ConfigObject> m_ConfigObjects = new Dictionary<ICoreObject, ConfigObject>();

        public override void PostAttach()
        {
            HardwareModel.Register();
        }

        public IConfigBase GetConfigObject(ICoreObject coreObject)
        {
            if (coreObject == null)
            {
                return null;
            }
            lock (m_ConfigObjects)
            {
                ConfigObject config;
                if (!m_ConfigObjects.TryGetValue(coreObject, out config))
                {
                    OnlineDevices devices = WorkingContext.GetService(typeof(OnlineDevices)) as OnlineDevices;
                    OperationalModes mode = (devices != null && devices.FindDevice(coreObject) != null)
                        ? OperationalModes.PE | OperationalModes.Online
                        : OperationalModes.PE;
                    config = new ConfigObject(this, coreObject, mode);
                    m_ConfigObjects.Add(coreObject, config);
                }
                return config;
            }
        }

        public object GetObject(Type type, object context, params object[] args)
        {
            IConfigBase config = (args != null && args.Length > 0) ? args[0] as IConfigBase : null;
            if (type == typeof(IDeviceItemType) && config != null)
            {
                return new Siemens.Welrator.HwConfiguration.Utilities.Utilities.DeviceItemType(
                    config.AttributeAccess.GetAnyAttribute<long>("DeviceItemType", new AttributeAccessCode(), 0L));
            }
            return null;
        }
    }
}

namespace Siemens.Welrator.HwConfiguration.Basics.Acf
{
    using System;
    using System.Collections;
    using Siemens.Automation.Basics;
    using Siemens.Welrator.HwConfiguration.Basics.Basics;
    using Siemens.Welrator.HwConfiguration.Basics.Meta;

    /// <summary>The meta data of an ACF: its name and version.</summary>
    public interface IAcfInfo
    {
        string Name { get; }
        DlcVersion Version { get; }
        ITypeAttributeInfo GetAcfTypeAttribute(string name);
    }

    /// <summary>An access function of a config object.</summary>
    public interface IAcf
    {
        string Name { get; }
        DlcVersion Version { get; }
        bool IsValid { get; }
        void InitAcf(IAcfManager mgr);
        void PostInitAcf(IAcfManager mgr, OperationalModes operationalMode);
        void PrepareRemove();
        IAcfInfo MetaInfo { get; }
        ITypeAttributeInfo GetAcfTypeAttribute(string name);
    }

    /// <summary>The ACFs of one config object.</summary>
    public interface IAcfManager
    {
        IConfigBase ConfigObject { get; }
        IEnumerable GetAcfsByInterface(Type interfaceType);
    }

    /// <summary>Creates the ACFs of its names (a DLC).</summary>
    public interface IAcfFactory
    {
        IAcf CreateAcf(IAcfInfo acfInfo);
    }
}

namespace Siemens.Welrator.HwConfiguration.Basics.Acf.FrameSegments.OnlineAccess
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Globalization;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.HwConfiguration.Basics.Basics;
    using Siemens.Welrator.HwConfiguration.Basics.Exceptions;
    using Siemens.Welrator.HwConfiguration.Basics.Meta;

    /// <summary>
    /// The meta data of an ACF as the project file declares it: an object of type
    /// "Siemens.Welrator.HwConfiguration.Basics.Acf.AcfDeclaration" named after the ACF, with the attributes
    /// "Factory" (DLC name of its factory), "ObjectTypes" (comma separated object types that get it) and "Version".
    /// </summary>
    public class AcfInfo : IAcfInfo
    {
        public const string DeclarationType = "Siemens.Welrator.HwConfiguration.Basics.Acf.AcfDeclaration";

        private readonly ICoreObject m_Declaration;

        public AcfInfo(ICoreObject declaration)
        {
            m_Declaration = declaration;
            string[] version = (Text("Version") ?? "1.0").Split('.');
            Version = new DlcVersion(int.Parse(version[0], CultureInfo.InvariantCulture), version.Length > 1 ? int.Parse(version[1], CultureInfo.InvariantCulture) : 0);
        }

        public string Name { get { return m_Declaration.Name; } }
        public DlcVersion Version { get; private set; }
        public string Factory { get { return Text("Factory"); } }

        public ITypeAttributeInfo GetAcfTypeAttribute(string name)
        {
            string value = Text(name);
            return value == null ? null : new TypeAttributeInfo(name, value);
        }

        /// <summary>True if the ACF is declared for the object's type.</summary>
        public bool AppliesTo(ICoreObject obj)
        {
            foreach (string type in (Text("ObjectTypes") ?? string.Empty).Split(','))
            {
                if (type.Trim().Length > 0 && obj.IsTypeOf(type.Trim()))
                {
                    return true;
                }
            }
            return false;
        }

        private string Text(string attributeName)
        {
            object value = m_Declaration.GetAttributeValue(attributeName);
            return value == null ? null : Convert.ToString(value, CultureInfo.InvariantCulture);
        }
    }

    /// <summary>The ACF manager of a config object: creates its declared ACFs when they are first asked for.</summary>
    public class AcfManager : IAcfManager
    {
        private List<IAcf> m_Acfs;

        public AcfManager(IConfigBase configObject)
        {
            ConfigObject = configObject;
        }

        public IConfigBase ConfigObject { get; private set; }

        public IEnumerable GetAcfsByInterface(Type interfaceType)
        {
            List<IAcf> found = new List<IAcf>();
            foreach (IAcf acf in Acfs())
            {
                if (interfaceType.IsInstanceOfType(acf))
                {
                    found.Add(acf);
                }
            }
            return found;
        }

        private List<IAcf> Acfs()
        {
            if (m_Acfs != null)
            {
                return m_Acfs;
            }
            m_Acfs = new List<IAcf>();
            ProjectStore store = ConfigObject.CoreObject.Store;
            foreach (ICoreObject declaration in store.OfType(AcfInfo.DeclarationType))
            {
                AcfInfo info = new AcfInfo(declaration);
                if (!info.AppliesTo(ConfigObject.CoreObject))
                {
                    continue;
                }
                IAcfFactory factory = ConfigObject.HwcnBasicsFacade.WorkingContext.DlcManager.Load(info.Factory) as IAcfFactory;
                if (factory == null)
                {
                    throw new AcfNotFoundException("The factory '" + info.Factory + "' of ACF '" + info.Name + "' cannot be loaded.");
                }
                IAcf acf = factory.CreateAcf(info);
                if (acf != null)
                {
                    m_Acfs.Add(acf);
                }
            }
            foreach (IAcf acf in m_Acfs)
            {
                acf.InitAcf(this);
            }
            foreach (IAcf acf in m_Acfs)
            {
                acf.PostInitAcf(this, ConfigObject.OperationalMode);
            }
            return m_Acfs;
        }
    }

    internal class TypeAttributeInfo : ITypeAttributeInfo
    {
        public TypeAttributeInfo(string name, string value)
        {
            Name = name;
            Value = value;
        }

        public string Name { get; private set; }
        public string Value { get; private set; }
    }
}

namespace Siemens.Welrator.HwConfiguration.Basics.Exceptions
{
    using System;

    /// <summary>An ACF that the meta data declare cannot be created.</summary>
    [Serializable]
    public class AcfNotFoundException : Exception
    {
        public AcfNotFoundException(string message)
            : base(message)
        {
        }
    }
}

namespace Siemens.Welrator.HwConfiguration.Basics.LinkNavigator
{
    using System.Collections;
    using Siemens.Automation.ObjectFrame;

    public interface IHwcnCoreObjectCollection : IEnumerable
    {
    }

    /// <summary>Navigates the links of hardware objects by named link descriptions.</summary>
    public interface ILinkNavigator
    {
        IHwcnCoreObjectCollection GetObjects(ICoreObject startObject, string descriptionSet, string description);
    }
}

namespace Siemens.Welrator.HwConfiguration.Basics.Utilities
{
    /// <summary>What kind of device item an object is.</summary>
    public interface IDeviceItemType
    {
        bool Module { get; }
        bool Submodule { get; }
        bool Cpu { get; }
        bool Rack { get; }
        bool IOControllerDevice { get; }
        bool Headmodule { get; }
        bool VirtualSlave { get; }
    }
}

namespace Siemens.Welrator.HwConfiguration.Basics.Attributes
{
    /// <summary>The diagnostic state values of the hardware configuration.</summary>
    public enum DiagStateValue
    {
        Undefined,
        Ok,
        NotOk,
        FaultInSubordinated,
        FaultOk,
        FaultNotOk
    }
}
