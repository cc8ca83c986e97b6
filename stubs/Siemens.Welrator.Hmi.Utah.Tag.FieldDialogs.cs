// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Tag): not part of this product.
// Additions for the field dialogs of 004_SiemensWelratorHmiGlobalization: more data type groups and the
// tag filter that the tag picker of a field uses.
namespace Siemens.Welrator.Hmi.Utah.Tag
{
    using System.Collections.Generic;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    public partial interface IDataTypeGroup
    {
        /// <summary>Removes the data types of the other group from this group.</summary>
        void Subtract(IDataTypeGroup dataTypeGroup);
    }

    public partial class DataTypeGroup
    {
        public void Subtract(IDataTypeGroup dataTypeGroup)
        {
            DataTypeGroup other = dataTypeGroup as DataTypeGroup;
            if (other != null)
            {
                foreach (string dataType in other.DataTypes)
                {
                    DataTypes.Remove(dataType);
                }
            }
        }
    }

    public partial interface IDataTypeGroupHelper
    {
        IDataTypeGroup GetNumericDataTypes();
        IDataTypeGroup GetNumericDataTypes(uint maxBitSize);
        IDataTypeGroup GetFloatingPointDataTypes();
        IDataTypeGroup GetStringDataTypes();
    }

    public partial class DataTypeGroupHelper
    {
        private static readonly string[] s_NumericTypes = { "SInt", "USInt", "Byte", "Bool", "Int", "UInt", "Word", "DInt", "UDInt", "DWord", "Real", "LInt", "ULInt", "LReal" };
        private static readonly int[] s_NumericBits = { 8, 8, 8, 1, 16, 16, 16, 32, 32, 32, 32, 64, 64, 64 };

        public IDataTypeGroup GetNumericDataTypes()
        {
            return GetNumericDataTypes(64);
        }

        /// <summary>The numeric types with up to that many bits.</summary>
        public IDataTypeGroup GetNumericDataTypes(uint maxBitSize)
        {
            List<string> types = new List<string>();
            for (int i = 0; i < s_NumericTypes.Length; i++)
            {
                if (s_NumericBits[i] <= maxBitSize)
                {
                    types.Add(s_NumericTypes[i]);
                }
            }
            return new DataTypeGroup(types.ToArray());
        }

        public IDataTypeGroup GetFloatingPointDataTypes()
        {
            return new DataTypeGroup("Real", "LReal");
        }

        public IDataTypeGroup GetStringDataTypes()
        {
            return new DataTypeGroup("String", "WString", "Char", "WChar");
        }
    }

    /// <summary>Builds the selector of the tags of an object's device with the data types of its criteria.</summary>
    public partial interface ITagFilterBuilder
    {
        void AddFilterCriterion(IDataTypeGroup dataTypeGroup);
        IHmiObjectMemberSelector BuildMasterDataTypeSelector(IHmiObject hmiObject);
    }

    public partial class TagFilterBuilder : ITagFilterBuilder
    {
        private readonly List<string> m_DataTypes = new List<string>();

        public void AddFilterCriterion(IDataTypeGroup dataTypeGroup)
        {
            DataTypeGroup group = dataTypeGroup as DataTypeGroup;
            if (group != null)
            {
                m_DataTypes.AddRange(group.DataTypes);
            }
        }

        public IHmiObjectMemberSelector BuildMasterDataTypeSelector(IHmiObject hmiObject)
        {
            MemberSelector selector = new MemberSelector();
            if (hmiObject != null && hmiObject.Device != null)
            {
                selector.AddFilter(new TargetFilter(hmiObject.Device.Target));
            }
            selector.AddFilter(new DataTypeFilter(m_DataTypes));
            return selector;
        }

        private sealed class DataTypeFilter : IMemberSelectorFilter
        {
            private readonly List<string> m_DataTypes;

            public DataTypeFilter(List<string> dataTypes)
            {
                m_DataTypes = new List<string>(dataTypes);
            }

            public bool IsMember(ICoreObject coreObject)
            {
                return coreObject.IsTypeOf(HmiTagData.FullName) && m_DataTypes.Contains(coreObject.GetAttributeValue("DataType") as string ?? string.Empty);
            }
        }
    }

    public partial interface IHmiTagManager
    {
        /// <summary>A new filter builder for the tag picker.</summary>
        ITagFilterBuilder TagFilterBuilder { get; }
    }

    public partial class HmiTagManager
    {
        public ITagFilterBuilder TagFilterBuilder
        {
            get { return new TagFilterBuilder(); }
        }
    }
}
