namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using System.Collections.Generic;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Tag;

    /// <summary>
    /// The data types of the tags an alarm property accepts: checks a tag's data type and builds the member selector
    /// that the tag picker of the property shows (the tags of the alarm's device with an allowed data type and kind).
    /// </summary>
    internal static class AlarmDataTypeHelper
    {
        /// <summary>True when the tag's data type is one of the data types.</summary>
        internal static bool IsMasterDataTypeValid(HmiObjectHandle tag, AlarmDataTypes[] dataTypes)
        {
            return !HmiObjectHandle.IsNullOrEmpty(tag) && IsMasterDataTypeValid(tag.CoreObject, dataTypes);
        }

        internal static bool IsMasterDataTypeValid(IHmiTag tag, AlarmDataTypes[] dataTypes)
        {
            return tag != null && IsMasterDataTypeValid(tag.CoreObject, dataTypes);
        }

        private static bool IsMasterDataTypeValid(ICoreObject tag, AlarmDataTypes[] dataTypes)
        {
            AlarmDataTypes dataType;
            return tag != null && dataTypes != null && TryGetDataType(tag, out dataType) && Array.IndexOf(dataTypes, dataType) >= 0;
        }

        /// <summary>
        /// The selector of the tags of the object's device that have one of the data types; the mask holds the tag kinds
        /// (SupportedObjectTypeKind) and the AlarmDataTypeFilterOptions; with requireAreaPointer only tags that an area pointer can address.
        /// </summary>
        internal static IHmiObjectMemberSelector BuildMasterDataTypeSelector(IHmiTagManager tagManager, IHmiObject hmiObject, AlarmDataTypes[] dataTypes, uint mask, bool requireAreaPointer)
        {
            MemberSelector selector = new MemberSelector();
            if (hmiObject != null && hmiObject.Device != null)
            {
                selector.AddFilter(new TargetFilter(hmiObject.Device.Target));
            }
            selector.AddFilter(new DataTypeFilter(dataTypes, mask, requireAreaPointer));
            return selector;
        }

        private static bool TryGetDataType(ICoreObject tag, out AlarmDataTypes dataType)
        {
            string name = tag.GetAttributeValue("DataType") as string;
            dataType = AlarmDataTypes.None;
            return !string.IsNullOrEmpty(name) && Enum.TryParse(name, true, out dataType);
        }

        /// <summary>Keeps the tags with an allowed data type and kind.</summary>
        private sealed class DataTypeFilter : IMemberSelectorFilter
        {
            private readonly List<AlarmDataTypes> m_DataTypes;
            private readonly uint m_Mask;
            private readonly bool m_RequireAreaPointer;

            public DataTypeFilter(AlarmDataTypes[] dataTypes, uint mask, bool requireAreaPointer)
            {
                m_DataTypes = new List<AlarmDataTypes>(dataTypes ?? new AlarmDataTypes[0]);
                m_Mask = mask;
                m_RequireAreaPointer = requireAreaPointer;
                if (Has(AlarmDataTypeFilterOptions.DontIncludeBoolean))
                {
                    m_DataTypes.Remove(AlarmDataTypes.Bool);
                }
                if (Has(AlarmDataTypeFilterOptions.Exclude16BitDataTypes))
                {
                    m_DataTypes.RemoveAll(type => type == AlarmDataTypes.Word || type == AlarmDataTypes.Int || type == AlarmDataTypes.UInt);
                }
            }

            private bool Has(AlarmDataTypeFilterOptions option)
            {
                return (m_Mask & (uint)option) != 0;
            }

            public bool IsMember(ICoreObject coreObject)
            {
                AlarmDataTypes dataType;
                if (!coreObject.IsTypeOf(HmiTagData.FullName) || !TryGetDataType(coreObject, out dataType) || !m_DataTypes.Contains(dataType))
                {
                    return false;
                }
                bool isArray = (int)CoreTypes.Convert(coreObject.GetAttributeValue("ArrayCount"), typeof(int)) > 0;
                bool isExternal = coreObject.GetLinkedObject("Connection") != null;
                SupportedObjectTypeKind kind = isExternal
                    ? (isArray ? SupportedObjectTypeKind.REFERENCEABLE_TAG_ARRAY_KIND : SupportedObjectTypeKind.REFERENCEABLE_TAG_KIND)
                    : (isArray ? SupportedObjectTypeKind.INTERNAL_TAG_ARRAY_KIND : SupportedObjectTypeKind.INTERNAL_TAG_KIND);
                if ((m_Mask & (uint)kind) == 0)
                {
                    return false;
                }
                if (Has(AlarmDataTypeFilterOptions.DontShowStructsOrArrays) && (isArray || (bool)CoreTypes.Convert(coreObject.GetAttributeValue("IsStructure"), typeof(bool))))
                {
                    return false;
                }
                if (Has(AlarmDataTypeFilterOptions.DontSupportMultiPlexing) && (bool)CoreTypes.Convert(coreObject.GetAttributeValue("UseMultiplexing"), typeof(bool)))
                {
                    return false;
                }
                if (Has(AlarmDataTypeFilterOptions.DontShowLockedObjects) && (bool)CoreTypes.Convert(coreObject.GetAttributeValue("IsLocked"), typeof(bool)))
                {
                    return false;
                }
                return !m_RequireAreaPointer || !isExternal || (bool)CoreTypes.Convert(coreObject.GetAttributeValue("AreaPointerValid"), typeof(bool));
            }
        }
    }
}
