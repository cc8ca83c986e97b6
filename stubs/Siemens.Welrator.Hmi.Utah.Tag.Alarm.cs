// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Tag): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Tag
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    using Siemens.Welrator.Hmi.Utah.Common.Base;

    public enum InternalDataTypes
    {
        Bool, BoolHighToLow, BoolLowToHigh, BoolToggle, Boolean, Byte, Char, WChar, String, WString,
        SInteger8, SInteger16, SInteger32, SInteger64, UInteger8, UInteger16, UInteger32, UInteger64,
        Integer8, Integer16, Integer32, Integer64, Unsigned8, Unsigned16, Unsigned32, Unsigned64,
        SByte, Integer, Floating32, Floating64, Float, Double, PlcByte, PlcWord, PlcDateTimeByte8,
        BcdCounterHi, BcdCounterLo, Timer,
        // added for 003_Device (the PLC type names its trend-curve proxy lists)
        BYTE, WORD, DWORD, LWORD, SINT, INT, DINT, USINT, UINT, UDINT, REAL, LREAL,
        // added for 003_Device (the tag type names its analog alarm proxies allow for trigger tags)
        TagSByte, TagInt16, TagInt32, TagByte, TagUInt16, TagUInt32, TagReal, TagLReal, TagString, TagExtendedString, TagDate, TagDateTime
    }

    /// <summary>A tag of the HMI device.</summary>
    public partial interface IHmiTag : IHmiObject
    {
        HmiObjectHandle Connection { get; }
        bool AreaPointerValid { get; }
        bool UseMultiplexing { get; }
        bool IsArray { get; }
        bool IsArrayElement { get; }
        bool IsStructure { get; }
        bool IsStructureElement { get; }
        int ArrayCount { get; }
    }

    /// <summary>The manager of the tags.</summary>
    public partial interface IHmiTagManager
    {
        IDataTypeGroupHelper DataTypeGroupHelper { get; }
    }

    /// <summary>A group of tag data types.</summary>
    public partial interface IDataTypeGroup
    {
        bool Contains(IDataTypeGroup dataTypeGroup);
    }
}

namespace Siemens.Welrator.Hmi.Utah.Tag
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>The kind of a raw data tag.</summary>
    public enum RawDataMode
    {
        None = 0,
        Block = 1,
        EventRDT = 2,
        UplinkEvent = 3
    }

    /// <summary>The base attributes of a tag.</summary>
    public partial interface IHmiTagBase
    {
        AcquisitionModes AcquisitionTriggerMode { get; set; }
    }

    /// <summary>The data type of a tag.</summary>
    public partial interface IHmiTagPropsBase
    {
        string DataType { get; }
    }

    /// <summary>The data type groups of the tags (groups of data type names).</summary>
    public partial interface IDataTypeGroupHelper
    {
        IDataTypeGroup GetDateTimeDataTypes();
        IDataTypeGroup GetRAWDataType();
        IDataTypeGroup GetIntegerDataTypes(uint bitMask);
        IDataTypeGroup GetDataTypeGroup(IHmiTag tag);
        bool IsMasterDataTypeValid(IHmiTag tag, IDataTypeGroup dataTypeGroup);
    }

    /// <summary>A group of data types: their names.</summary>
    public partial class DataTypeGroup : IDataTypeGroup
    {
        public DataTypeGroup(params string[] dataTypes)
        {
            DataTypes = new List<string>(dataTypes);
        }

        public IList<string> DataTypes { get; private set; }

        /// <summary>True when every data type of the other group is in this group.</summary>
        public bool Contains(IDataTypeGroup dataTypeGroup)
        {
            DataTypeGroup other = dataTypeGroup as DataTypeGroup;
            if (other == null)
            {
                return false;
            }
            foreach (string dataType in other.DataTypes)
            {
                if (!DataTypes.Contains(dataType))
                {
                    return false;
                }
            }
            return true;
        }

        public override string ToString()
        {
            return string.Join(",", new List<string>(DataTypes).ToArray());
        }
    }

    /// <summary>The data type groups by the tag's data type name (attribute "DataType").</summary>
    public partial class DataTypeGroupHelper : IDataTypeGroupHelper
    {
        private static readonly string[] s_IntegerTypes = { "SInt", "Int", "DInt", "USInt", "UInt", "UDInt", "Byte", "Word", "DWord", "Bool" };

        public IDataTypeGroup GetDateTimeDataTypes()
        {
            return new DataTypeGroup("DateTime", "Date_And_Time", "DTL", "Date", "Time_Of_Day");
        }

        public IDataTypeGroup GetRAWDataType()
        {
            return new DataTypeGroup("Raw");
        }

        /// <summary>The integer types whose bit is set in the mask (bit i: the i-th of SInt, Int, DInt, USInt, UInt, UDInt, Byte, Word, DWord, Bool).</summary>
        public IDataTypeGroup GetIntegerDataTypes(uint bitMask)
        {
            List<string> types = new List<string>();
            for (int i = 0; i < s_IntegerTypes.Length; i++)
            {
                if ((bitMask & (1u << i)) != 0)
                {
                    types.Add(s_IntegerTypes[i]);
                }
            }
            return new DataTypeGroup(types.ToArray());
        }

        public IDataTypeGroup GetDataTypeGroup(IHmiTag tag)
        {
            return new DataTypeGroup(TagHelper.GetDataType(tag));
        }

        public bool IsMasterDataTypeValid(IHmiTag tag, IDataTypeGroup dataTypeGroup)
        {
            DataTypeGroup group = dataTypeGroup as DataTypeGroup;
            return tag != null && group != null && group.DataTypes.Contains(TagHelper.GetDataType(tag));
        }
    }

    /// <summary>Reads tag data from the tag's core object (attributes "DataType", "Address", "Length").</summary>
    public static partial class TagHelper
    {
        internal static string GetDataType(IHmiTag tag)
        {
            return tag != null && tag.CoreObject != null ? tag.CoreObject.GetAttributeValue("DataType") as string ?? string.Empty : string.Empty;
        }

        /// <summary>The length of the tag's data type in bits (attribute "Length", else by the type name); null if unknown.</summary>
        public static int? GetMasterDataTypeLength(IHmiTag tag)
        {
            object length = tag != null && tag.CoreObject != null ? tag.CoreObject.GetAttributeValue("Length") : null;
            if (length != null)
            {
                return (int)CoreTypes.Convert(length, typeof(int));
            }
            switch (GetDataType(tag))
            {
                case "Bool":
                case "Byte":
                case "SInt":
                case "USInt":
                case "Char":
                    return 8;
                case "Int":
                case "UInt":
                case "Word":
                    return 16;
                case "DInt":
                case "UDInt":
                case "DWord":
                case "Real":
                    return 32;
                case "LReal":
                case "DateTime":
                    return 64;
            }
            return null;
        }

        /// <summary>The address of a bit of the tag: the tag's address (attribute "Address") with ".bit" appended.</summary>
        public static string GetBitOffsetForTagAddress(IHmiTag tag, int bitNumber)
        {
            string address = tag.CoreObject.GetAttributeValue("Address") as string ?? string.Empty;
            return address + "." + bitNumber.ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>True when both tags have the same connection and address.</summary>
        public static bool AreAddressesOverlapping(IHmiTag tag1, IHmiTag tag2)
        {
            if (tag1 == null || tag2 == null)
            {
                return false;
            }
            string address1 = tag1.CoreObject.GetAttributeValue("Address") as string;
            string address2 = tag2.CoreObject.GetAttributeValue("Address") as string;
            return tag1.Connection == tag2.Connection && !string.IsNullOrEmpty(address1) && address1 == address2;
        }

        /// <summary>The tag's path: the names of its folders down to the tag, separated by "\".</summary>
        public static string GetTagPathToRoot(IHmiTag tag)
        {
            if (tag == null)
            {
                return null;
            }
            List<string> names = new List<string>();
            for (ICoreObject obj = tag.CoreObject; obj != null && !obj.IsTypeOf("Siemens.Welrator.Hmi.Utah.Device.HmiDeviceData"); obj = obj.Parent)
            {
                names.Insert(0, obj.Name);
            }
            return string.Join("\\", names.ToArray());
        }
    }

    /// <summary>Checks values against a tag's data type.</summary>
    public static partial class DataTypeServiceHelper
    {
        /// <summary>True when the value converts to a number that fits the tag's data type.</summary>
        public static bool ValidateDataType(HmiObjectHandle tag, object value, IDataTypeGroupHelper helper)
        {
            IHmiTag hmiTag = tag != null ? tag.GetHmiBaseObject() as IHmiTag : null;
            double number;
            if (hmiTag == null || !double.TryParse(Convert.ToString(value, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return false;
            }
            double min;
            double max;
            return !GetRange(TagHelper.GetDataType(hmiTag), out min, out max) || (number >= min && number <= max);
        }

        /// <summary>The input constraints of a data type: its value range.</summary>
        public static IUserInputConstraints GetUserInputConstraints(string dataType, IDataTypeGroupHelper helper)
        {
            double min;
            double max;
            if (!GetRange(dataType, out min, out max))
            {
                return null;
            }
            return new RangeInputConstraints(min, max);
        }

        /// <summary>Accepts a number between the bounds.</summary>
        private sealed class RangeInputConstraints : IUserInputConstraints
        {
            private readonly double m_Min;
            private readonly double m_Max;

            public RangeInputConstraints(double min, double max)
            {
                m_Min = min;
                m_Max = max;
            }

            public int MaxLength { get { return 0; } }

            public bool MatchConstraints(string prevValue, string newValue, out Siemens.Automation.Basics.MultiLanguageString userMessage)
            {
                double number;
                userMessage = null;
                if (string.IsNullOrEmpty(newValue) || newValue == "-")
                {
                    return true;
                }
                if (!double.TryParse(newValue, NumberStyles.Float, CultureInfo.CurrentCulture, out number) || number < m_Min || number > m_Max)
                {
                    userMessage = new Siemens.Automation.Basics.MultiLanguageString("The value must be a number from " + m_Min.ToString(CultureInfo.CurrentCulture) + " to " + m_Max.ToString(CultureInfo.CurrentCulture) + ".");
                    return false;
                }
                return true;
            }
        }

        private static bool GetRange(string dataType, out double min, out double max)
        {
            switch (dataType)
            {
                case "Bool": min = 0; max = 1; return true;
                case "SInt": min = sbyte.MinValue; max = sbyte.MaxValue; return true;
                case "Byte":
                case "USInt": min = 0; max = byte.MaxValue; return true;
                case "Int": min = short.MinValue; max = short.MaxValue; return true;
                case "Word":
                case "UInt": min = 0; max = ushort.MaxValue; return true;
                case "DInt": min = int.MinValue; max = int.MaxValue; return true;
                case "DWord":
                case "UDInt": min = 0; max = uint.MaxValue; return true;
                case "Real": min = float.MinValue; max = float.MaxValue; return true;
            }
            min = double.MinValue;
            max = double.MaxValue;
            return false;
        }
    }

    /// <summary>Names of the raw data tag attributes the rules engine reads.</summary>
    public static partial class HmiRawDataTagAttributesForRulesEngine
    {
        public const string RDT_Type = "RDT_Type";
    }

    /// <summary>The core data of a tag.</summary>
    public static partial class HmiCoreTagData
    {
        public const string FullName = "Siemens.Welrator.Hmi.Utah.Tag.HmiCoreTagData";
    }

    public static partial class HmiTagData
    {
        public const string FullName = "Siemens.Welrator.Hmi.Utah.Tag.HmiTagData";
    }
}

namespace Siemens.Welrator.Hmi.Utah.Tag
{
    using System;
    using System.Collections.Generic;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>The kinds of tags a tag picker offers (bits of a selection mask).</summary>
    [Flags]
    public enum SupportedObjectTypeKind : uint
    {
        INTERNAL_TAG_KIND = 1,
        REFERENCEABLE_TAG_KIND = 4,
        INTERNAL_TAG_ARRAY_KIND = 8,
        REFERENCEABLE_TAG_ARRAY_KIND = 0x10
    }

    /// <summary>Checks a tag's data type (attribute "DataType") against the platform's data types.</summary>
    public static partial class DataTypeHelper
    {
        public static bool IsMasterDataTypeValid(HmiObjectHandle tag, InternalDataTypes[] dataTypes)
        {
            return !HmiObjectHandle.IsNullOrEmpty(tag) && IsMasterDataTypeValid(tag.GetHmiBaseObject() as IHmiTag, dataTypes);
        }

        public static bool IsMasterDataTypeValid(HmiObjectHandle tag, InternalDataTypes[] dataTypes, bool allowArrays)
        {
            IHmiTag hmiTag = HmiObjectHandle.IsNullOrEmpty(tag) ? null : tag.GetHmiBaseObject() as IHmiTag;
            return hmiTag != null && (allowArrays || hmiTag.ArrayCount == 0) && IsMasterDataTypeValid(hmiTag, dataTypes);
        }

        /// <summary>True when the tag's data type (by name, e.g. "Int" for Integer16, "Bool", "String") is one of the data types.</summary>
        public static bool IsMasterDataTypeValid(IHmiTag tag, InternalDataTypes[] dataTypes)
        {
            if (tag == null || dataTypes == null)
            {
                return false;
            }
            string name = TagHelper.GetDataType(tag);
            foreach (InternalDataTypes dataType in dataTypes)
            {
                if (string.Equals(name, dataType.ToString(), StringComparison.OrdinalIgnoreCase) || string.Equals(name, PlcName(dataType), StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// The device's tag data types as members of another data-type enum (e.g. the alarm's): the members that name them
        /// (a tag type "TagInt16" as "Int16"); a PLC bit string (BYTE, WORD, DWORD) stands for every integer type of its width.
        /// </summary>
        internal static Array ToDataTypes(InternalDataTypes[] dataTypes, Type enumType)
        {
            List<object> values = new List<object>();
            foreach (InternalDataTypes dataType in dataTypes)
            {
                string name = dataType.ToString();
                string[] names = dataType == InternalDataTypes.BYTE ? new[] { "Byte", "SInt", "USInt" }
                    : dataType == InternalDataTypes.WORD ? new[] { "Word", "Int", "UInt" }
                    : dataType == InternalDataTypes.DWORD ? new[] { "DWord", "DInt", "UDInt" }
                    : new[] { name, PlcName(dataType), name.StartsWith("Tag", StringComparison.Ordinal) ? name.Substring(3) : name };
                foreach (string member in Enum.GetNames(enumType))
                {
                    object value = Enum.Parse(enumType, member);
                    if (Array.FindIndex(names, n => string.Equals(n, member, StringComparison.OrdinalIgnoreCase)) >= 0 && !values.Contains(value))
                    {
                        values.Add(value);
                    }
                }
            }
            Array result = Array.CreateInstance(enumType, values.Count);
            for (int i = 0; i < values.Count; i++)
            {
                result.SetValue(values[i], i);
            }
            return result;
        }

        private static string PlcName(InternalDataTypes dataType)
        {
            switch (dataType)
            {
                case InternalDataTypes.SInteger8: case InternalDataTypes.Integer8: return "SInt";
                case InternalDataTypes.SInteger16: case InternalDataTypes.Integer16: case InternalDataTypes.Integer: return "Int";
                case InternalDataTypes.SInteger32: case InternalDataTypes.Integer32: return "DInt";
                case InternalDataTypes.SInteger64: case InternalDataTypes.Integer64: return "LInt";
                case InternalDataTypes.UInteger8: case InternalDataTypes.Unsigned8: return "USInt";
                case InternalDataTypes.UInteger16: case InternalDataTypes.Unsigned16: return "UInt";
                case InternalDataTypes.UInteger32: case InternalDataTypes.Unsigned32: return "UDInt";
                case InternalDataTypes.UInteger64: case InternalDataTypes.Unsigned64: return "ULInt";
                case InternalDataTypes.Floating32: case InternalDataTypes.Float: return "Real";
                case InternalDataTypes.Floating64: case InternalDataTypes.Double: return "LReal";
                case InternalDataTypes.Boolean: return "Bool";
                case InternalDataTypes.PlcWord: return "Word";
                case InternalDataTypes.PlcByte: return "Byte";
            }
            return dataType.ToString();
        }
    }
}
