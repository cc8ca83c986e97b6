/*
 * Extracts the field descriptors embedded in a formatted HMI text for one culture. Both public
 * methods run FormattedTextParser over the text for that culture, using a private generator
 * callback that ignores plain fragments and records each field it receives. One method returns the
 * fields in the order they arrive and the other groups the same fields by their runtime type. When
 * the object is not an IHmiText or the culture is null, an empty list or dictionary is returned,
 * never null.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using FormattedTextParser = Siemens.Welrator.Hmi.Utah.Globalization.FormattedText.FormattedTextParser;
using IFieldInfo = Siemens.Welrator.Hmi.Utah.Globalization.FormattedText.IFieldInfo;
using IFormatStyle = Siemens.Welrator.Hmi.Utah.Globalization.FormattedText.IFormatStyle;
using IFormattedTextGenerator = Siemens.Welrator.Hmi.Utah.Globalization.FormattedText.IFormattedTextGenerator;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{

    public static class HmiTextEnhancer
    {

        public static IList<IFieldInfo> GetFieldInfoList(IHmiObject hmiText, CultureInfo culture)
        {
            IList<IFieldInfo> resultList = new List<IFieldInfo>();
            // A null hmiText or any object that is not a Globalization.IHmiText leaves textBase
            // null, so the empty list is returned.
            var textBase = hmiText as Globalization.IHmiText;
            if (textBase != null && culture != null)
            {
                var rtfGenerator = new RtfGeneratorCallback();
                var parser = new FormattedTextParser(hmiText.Context.PeWorkingContext);
                // The indexer selects the text for the given culture; the parser reports each
                // embedded field to the callback through GenerateFieldInfo.
                parser.Parse(textBase[culture], rtfGenerator);
                // The callback's list is created lazily, so a text without fields still yields an
                // empty list.
                resultList = rtfGenerator.FieldInfoList;
            }
            return resultList;
        }

        public static IDictionary<Type, IList<IFieldInfo>> GetFieldInfoDictionary(IHmiObject hmiText, CultureInfo culture)
        {
            IDictionary<Type, IList<IFieldInfo>> resultDictionary = new Dictionary<Type, IList<IFieldInfo>>();
            // Same guard as GetFieldInfoList; each call uses a fresh callback, so results of
            // separate calls never mix.
            if (hmiText is Globalization.IHmiText && culture != null)
            {
                var rtfGenerator = new RtfGeneratorCallback();
                var parser = new FormattedTextParser(hmiText.Context.PeWorkingContext);
                parser.Parse(((Globalization.IHmiText)hmiText)[culture], rtfGenerator);
                resultDictionary = rtfGenerator.FieldInfoDictionary;
            }
            return resultDictionary;
        }


        private class RtfGeneratorCallback : IFormattedTextGenerator
        {
            public String GenerateFieldInfo(IFormatStyle format, IFieldInfo fieldInfo)
            {
                // A null field is still added to the list but skipped by the dictionary, so the
                // list can hold more entries than the dictionary in total. Example: fields A and B
                // of type X and C of type Y give list [A, B, C] and dictionary {X: [A, B], Y:
                // [C]}.
                FieldInfoList.Add(fieldInfo);
                AddToFieldInfoDictionary(fieldInfo);
                // Only the recording side effect matters; no generated text is returned to the
                // parser.
                return null;
            }


            public String GenerateFragment(IFormatStyle formatInfo, String plainText)
            {
                // Plain text fragments carry no field information and are discarded.
                return null;
            }

            private void AddToFieldInfoDictionary(IFieldInfo fieldInfo)
            {
                if (fieldInfo != null)
                {
                    // Grouping uses the concrete runtime type, not the IFieldInfo interface.
                    Type fieldInfoType = fieldInfo.GetType();
                    if (FieldInfoDictionary.ContainsKey(fieldInfoType))
                    {
                        IList<IFieldInfo> fieldInfoListForType = FieldInfoDictionary[fieldInfoType];
                        // Entries are only created with a one-element list below, so lists stored
                        // by this method are never null.
                        if (fieldInfoListForType != null)
                        {
                            fieldInfoListForType.Add(fieldInfo);
                        }
                    }
                    else
                    {
                        IList<IFieldInfo> fieldInfoListForType = new List<IFieldInfo>();
                        fieldInfoListForType.Add(fieldInfo);
                        FieldInfoDictionary[fieldInfoType] = fieldInfoListForType;
                    }
                }
            }

        
            /// <summary>
            /// Created on first access, so this never returns null.
            /// </summary>
            public IList<IFieldInfo> FieldInfoList
            {
                get
                {
                    if (m_FieldInfoList == null)
                    {
                        m_FieldInfoList = new List<IFieldInfo>();
                    }
                    return m_FieldInfoList;
                }
            }

            public IDictionary<Type, IList<IFieldInfo>> FieldInfoDictionary
            {
                get
                {
                    if (m_FieldInfoDictionary == null)
                    {
                        m_FieldInfoDictionary = new Dictionary<Type, IList<IFieldInfo>>();
                    }
                    return m_FieldInfoDictionary;
                }
            }

            private IList<IFieldInfo> m_FieldInfoList;
            private IDictionary<Type, IList<IFieldInfo>> m_FieldInfoDictionary;
        }
    }
}
