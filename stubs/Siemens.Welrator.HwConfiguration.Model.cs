// Stand-in for the engineering platform (the hardware model, Siemens.Welrator.HwConfiguration.Model): not part
// of this product. The type and link ids of the hardware objects; links are children ("Elements"), the parent
// ("Container") or relations of that name in the project file.
namespace Siemens.Welrator.HwConfiguration.Model
{
    using System.Collections.Generic;
    using Siemens.Automation.ObjectFrame;

    public static class DeviceItemBaseData
    {
        public const string FullName = "Siemens.Welrator.HwConfiguration.Model.DeviceItemBaseData";
        public const int TypeId = 100;
        public const int Controller = 10;
        public const int HeadModuleToMastersystem = 11;
        public const int Target = 12;
        public const int Addresses = 13;
        public const int AddressRangeMaster = 14;
        public const int ISlave = 15;
    }

    public static class DeviceItemData
    {
        public const string FullName = "Siemens.Welrator.HwConfiguration.Model.DeviceItemData";
        public const int TypeId = 101;
        public const int Elements = 1;
        public const int Container = 2;
        public const int DeviceItems = 3;
        public const string LogicalContainer = "LogicalContainer";
    }

    public static class DeviceData
    {
        public const string FullName = "Siemens.Welrator.HwConfiguration.Model.DeviceData";
        public const int TypeId = 102;
        public const int Elements = 1;
    }

    public static class MastersystemData
    {
        public const string FullName = "Siemens.Welrator.HwConfiguration.Model.MastersystemData";
        public const int TypeId = 103;
        public const int Master = 16;
    }

    public static class AddressObjectData
    {
        public const int AddressContainer = 17;
    }

    public static class S7ControllerTargetData
    {
        public const string FullName = "Siemens.Welrator.HwConfiguration.Model.S7ControllerTargetData";
    }

    /// <summary>The type meta data of the hardware model: type names by id, link names by id, base types.</summary>
    public static class HardwareModel
    {
        private static readonly Dictionary<int, string> s_TypeNames = new Dictionary<int, string>
        {
            { DeviceItemBaseData.TypeId, DeviceItemBaseData.FullName },
            { DeviceItemData.TypeId, DeviceItemData.FullName },
            { DeviceData.TypeId, DeviceData.FullName },
            { MastersystemData.TypeId, MastersystemData.FullName }
        };

        private static readonly Dictionary<int, string> s_LinkNames = new Dictionary<int, string>
        {
            { DeviceItemBaseData.Controller, "Controller" },
            { DeviceItemBaseData.HeadModuleToMastersystem, "HeadModuleToMastersystem" },
            { DeviceItemBaseData.Target, "Target" },
            { DeviceItemBaseData.Addresses, "Addresses" },
            { DeviceItemBaseData.AddressRangeMaster, "AddressRangeMaster" },
            { DeviceItemBaseData.ISlave, "ISlave" },
            { DeviceItemData.DeviceItems, "DeviceItems" },
            { MastersystemData.Master, "Master" },
            { AddressObjectData.AddressContainer, "AddressContainer" }
        };

        /// <summary>Declares the base types of the hardware model's types to the object store.</summary>
        public static void Register()
        {
            CoreObject.RegisterBaseType(S7ControllerTargetData.FullName, DeviceItemData.FullName);
            CoreObject.RegisterBaseType(DeviceItemData.FullName, DeviceItemBaseData.FullName);
        }

        public static string TypeName(int typeId)
        {
            string name;
            return s_TypeNames.TryGetValue(typeId, out name) ? name : null;
        }

        /// <summary>The relation name of a link id (not for Elements and Container, which are children and parent).</summary>
        public static string LinkName(int linkId)
        {
            string name;
            return s_LinkNames.TryGetValue(linkId, out name) ? name : null;
        }
    }
}
