/*
 * Decides which tags an alarm property may take. A tag's "DataType" attribute is parsed into an
 * AlarmDataTypes value and checked against the allowed types. For the tag picker,
 * BuildMasterDataTypeSelector joins a filter on the object's device target with a DataTypeFilter.
 * That filter checks each object's type, data type and tag kind, then the
 * AlarmDataTypeFilterOptions bits of the same mask. Lists given as InternalDataTypes are first
 * mapped onto AlarmDataTypes, so both overloads end in the same filter.
 */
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
            // An empty or null handle is rejected before its core object is read.
            return !HmiObjectHandle.IsNullOrEmpty(tag) && IsMasterDataTypeValid(tag.CoreObject, dataTypes);
        }

        internal static bool IsMasterDataTypeValid(IHmiTag tag, AlarmDataTypes[] dataTypes)
        {
            return tag != null && IsMasterDataTypeValid(tag.CoreObject, dataTypes);
        }

        private static bool IsMasterDataTypeValid(ICoreObject tag, AlarmDataTypes[] dataTypes)
        {
            AlarmDataTypes dataType;
            // A tag without a readable data type, or a null list of allowed types, is never valid.
            return tag != null && dataTypes != null && TryGetDataType(tag, out dataType) && Array.IndexOf(dataTypes, dataType) >= 0;
        }

        /// <summary>
        /// The selector of the tags of the object's device that have one of the data types; the mask holds the tag kinds
        /// (SupportedObjectTypeKind) and the AlarmDataTypeFilterOptions; with requireAreaPointer only tags that an area pointer can address.
        /// </summary>
        internal static IHmiObjectMemberSelector BuildMasterDataTypeSelector(IHmiTagManager tagManager, IHmiObject hmiObject, AlarmDataTypes[] dataTypes, uint mask, bool requireAreaPointer)
        {
            MemberSelector selector = new MemberSelector();
            // The device filter is added only when the object has a device; without one, tags from
            // any target can pass.
            if (hmiObject != null && hmiObject.Device != null)
            {
                selector.AddFilter(new TargetFilter(hmiObject.Device.Target));
            }
            selector.AddFilter(new DataTypeFilter(dataTypes, mask, requireAreaPointer));
            return selector;
        }

        /// <summary>True when the tag's data type is one of the tag data types (the field dialogs of 004 check against those of the field infos).</summary>
        internal static bool IsMasterDataTypeValid(HmiObjectHandle tag, InternalDataTypes[] dataTypes)
        {
            return DataTypeHelper.IsMasterDataTypeValid(tag, dataTypes);
        }

        internal static bool IsMasterDataTypeValid(HmiObjectHandle tag, InternalDataTypes[] dataTypes, bool allowArrays)
        {
            return DataTypeHelper.IsMasterDataTypeValid(tag, dataTypes, allowArrays);
        }

        /// <summary>The selector of the tags with one of the tag data types (those that an alarm data type stands for).</summary>
        internal static IHmiObjectMemberSelector BuildMasterDataTypeSelector(IHmiTagManager tagManager, IHmiObject hmiObject, InternalDataTypes[] dataTypes, uint mask, bool requireAreaPointer)
        {
            List<AlarmDataTypes> alarmDataTypes = new List<AlarmDataTypes>();
            // A null list is treated as empty, and an empty list gives a filter that rejects every
            // tag.
            foreach (InternalDataTypes dataType in dataTypes ?? new InternalDataTypes[0])
            {
                AlarmDataTypes alarmDataType = ToAlarmDataType(dataType);
                // Several internal types map to one alarm type; unmapped ones (None) are dropped
                // and repeats kept out. For example, [Bool, Boolean, INT] becomes [Bool, Int].
                if (alarmDataType != AlarmDataTypes.None && !alarmDataTypes.Contains(alarmDataType))
                {
                    alarmDataTypes.Add(alarmDataType);
                }
            }
            return BuildMasterDataTypeSelector(tagManager, hmiObject, alarmDataTypes.ToArray(), mask, requireAreaPointer);
        }

        private static AlarmDataTypes ToAlarmDataType(InternalDataTypes dataType)
        {
            switch (dataType)
            {
                // Aliases of the same width and sign fold into one alarm type; any internal type
                // not listed here maps to None and is left out of the selector.
                case InternalDataTypes.Bool: case InternalDataTypes.Boolean: return AlarmDataTypes.Bool;
                case InternalDataTypes.PlcByte: case InternalDataTypes.Byte: case InternalDataTypes.BYTE: return AlarmDataTypes.Byte;
                case InternalDataTypes.PlcWord: case InternalDataTypes.WORD: return AlarmDataTypes.Word;
                case InternalDataTypes.DWORD: return AlarmDataTypes.DWord;
                case InternalDataTypes.SInteger8: case InternalDataTypes.Integer8: case InternalDataTypes.SByte: case InternalDataTypes.SINT: return AlarmDataTypes.SInt;
                case InternalDataTypes.SInteger16: case InternalDataTypes.Integer16: case InternalDataTypes.Integer: case InternalDataTypes.INT: return AlarmDataTypes.Int;
                case InternalDataTypes.SInteger32: case InternalDataTypes.Integer32: case InternalDataTypes.DINT: return AlarmDataTypes.DInt;
                case InternalDataTypes.UInteger8: case InternalDataTypes.Unsigned8: case InternalDataTypes.USINT: return AlarmDataTypes.USInt;
                case InternalDataTypes.UInteger16: case InternalDataTypes.Unsigned16: case InternalDataTypes.UINT: return AlarmDataTypes.UInt;
                case InternalDataTypes.UInteger32: case InternalDataTypes.Unsigned32: case InternalDataTypes.UDINT: return AlarmDataTypes.UDInt;
                case InternalDataTypes.Floating32: case InternalDataTypes.Float: case InternalDataTypes.REAL: return AlarmDataTypes.Real;
                case InternalDataTypes.PlcDateTimeByte8: return AlarmDataTypes.DateTime;
                default: return AlarmDataTypes.None;
            }
        }

        private static bool TryGetDataType(ICoreObject tag, out AlarmDataTypes dataType)
        {
            string name = tag.GetAttributeValue("DataType") as string;
            dataType = AlarmDataTypes.None;
            // The parse ignores case, so a stored name like "int" matches AlarmDataTypes.Int.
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
                // The list is copied so that the option removals below do not change the caller's
                // array.
                m_DataTypes = new List<AlarmDataTypes>(dataTypes ?? new AlarmDataTypes[0]);
                m_Mask = mask;
                m_RequireAreaPointer = requireAreaPointer;
                if (Has(AlarmDataTypeFilterOptions.DontIncludeBoolean))
                {
                    m_DataTypes.Remove(AlarmDataTypes.Bool);
                }
                if (Has(AlarmDataTypeFilterOptions.Exclude16BitDataTypes))
                {
                    // With this option, a request for [Word, DInt, UInt] keeps only DInt.
                    m_DataTypes.RemoveAll(type => type == AlarmDataTypes.Word || type == AlarmDataTypes.Int || type == AlarmDataTypes.UInt);
                }
            }

            private bool Has(AlarmDataTypeFilterOptions option)
            {
                // Tests one option bit in the mask; the option bits start at 0x100, above the tag
                // kind bits the same mask holds.
                return (m_Mask & (uint)option) != 0;
            }

            public bool IsMember(ICoreObject coreObject)
            {
                AlarmDataTypes dataType;
                // The cheap checks come first: only tag objects with a readable, allowed data type
                // go on to the kind and option checks.
                if (!coreObject.IsTypeOf(HmiTagData.FullName) || !TryGetDataType(coreObject, out dataType) || !m_DataTypes.Contains(dataType))
                {
                    return false;
                }
                // ArrayCount above zero makes an array tag, and a linked connection makes an
                // external tag; together they choose one of four kinds.
                bool isArray = (int)CoreTypes.Convert(coreObject.GetAttributeValue("ArrayCount"), typeof(int)) > 0;
                bool isExternal = coreObject.GetLinkedObject("Connection") != null;
                SupportedObjectTypeKind kind = isExternal
                    ? (isArray ? SupportedObjectTypeKind.REFERENCEABLE_TAG_ARRAY_KIND : SupportedObjectTypeKind.REFERENCEABLE_TAG_KIND)
                    : (isArray ? SupportedObjectTypeKind.INTERNAL_TAG_ARRAY_KIND : SupportedObjectTypeKind.INTERNAL_TAG_KIND);
                // The kind's bit must be set in the mask, so a caller that leaves out e.g. the
                // internal array kind hides all internal arrays.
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
                // The area pointer rule only applies to external tags: internal tags pass, and
                // external ones pass only when AreaPointerValid is true.
                return !m_RequireAreaPointer || !isExternal || (bool)CoreTypes.Convert(coreObject.GetAttributeValue("AreaPointerValid"), typeof(bool));
            }
        }
    }
}
