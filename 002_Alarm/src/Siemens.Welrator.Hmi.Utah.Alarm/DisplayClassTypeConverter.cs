/*
 * Converts a set of display classes between a bool array, where a true entry at index n means
 * class n is selected, and compact text such as "1,4-7". Parsing fills a fresh 17-element array
 * from comma-separated numbers and ranges. Formatting turns runs of true entries back into
 * singles, pairs or ranges. Both directions use the localized "NoDisplayClass" text for an empty
 * selection, so a selection with nothing set round-trips through that text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics.CodeAnalysis;
using System.Drawing.Design;
using System.Globalization;
using System.Resources;
using System.Text;

using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.AlarmServices.ObjectFrame;
using Siemens.Welrator.AlarmServices;

using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Localize;


namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    public class DisplayClassTypeConverter : TypeConverter
    {
        /// <summary>
        /// Length of the array built when parsing, so valid indices run from 0 to 16, and larger
        /// numbers in the text are dropped.
        /// </summary>
        private const int MaxDisplayClassIndex = 17;

        public DisplayClassTypeConverter()
        {
        }


        #region [---TypeConverter implementation---]

        /// <summary>
        /// Checks whether the given type can be converted
        /// </summary>
        /// 
        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType)
        {
            bool retVal = false;
            if (sourceType == typeof(bool[]))
            {
                retVal = true;
            }
            else if (sourceType == typeof(string))
            {
                retVal = true;
            }
            else
            {
                retVal = base.CanConvertFrom(context, sourceType);
            }
            return retVal;
        }

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType)
        {
            bool retVal = false;
            if (destinationType == typeof(bool[]))
            {
                retVal = true;
            }
            else if (destinationType == typeof(string))
            {
                retVal = true;
            }
            else
            {
                retVal = base.CanConvertTo(context, destinationType);
            }
            return retVal;
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            object retVal = null;
            if (value is bool[])
            {
                retVal = value;
            }
            else if (value is string)
            {
                retVal = ConvertStringToBoolArray(value as string);
            }
            else
            {
                retVal = base.ConvertFrom(context, culture, value);
            }
            return retVal;
        }

        /// <summary>
        /// A bool[] destination returns the value unchanged. A string destination formats the value
        /// and needs it to be a bool[], since anything else reaches ConvertBoolArrayToString as
        /// null and throws. Every other destination returns null without consulting the base
        /// converter.
        /// </summary>
        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            object retVal = null;
            if (destinationType == typeof(bool[]))
            {
                retVal = value;
            }
            else if (destinationType == typeof(string))
            {
                retVal = ConvertBoolArrayToString(value as bool[]);
            }
            return retVal;
        }

        /// <summary>
        /// Parses text into selected classes. Example: "0, 3-5,16-20" becomes "0,3-5,16-20" once
        /// blanks are removed, then sets indices 0, 3, 4, 5 and 16, because 17 to 20 are out of
        /// range. A block whose first or second number does not parse is ignored, a reversed range
        /// such as "5-3" sets nothing, and a third part is dropped, so "2-4-9" sets 2 to 4.
        /// </summary>
        protected bool[] ConvertStringToBoolArray(string classes)
        {
            if (classes == null)
            {
                throw new ArgumentNullException("classes");
            }
            bool[] retArray = new bool[MaxDisplayClassIndex];
            string noDisplayClass = StringLocalizer.GetString(this.GetType(), "NoDisplayClass");
            // An exact match with the localized empty-selection text leaves all entries false.
            if (classes != noDisplayClass)
            {
                // Remove any spaces and line breaks.
                classes = classes.Replace(" ", "");
                classes = classes.Replace("\t", "");
                classes = classes.Replace("\n", "");

                string[] blocks = classes.Split(',');
                foreach (string block in blocks)
                {
                    int from = -1;
                    int till = -1;
                    // Because the block is split on '-', a minus sign is never read as a sign:
                    // "-2" gives an empty first part, which fails to parse, so the block is
                    // skipped.
                    string[] ranges = block.Split('-');
                    if (ranges.Length > 0)
                    {
                        if (!Int32.TryParse(ranges[0], out from))
                        {
                            from = -1;
                        }
                        till = from;
                        if (ranges.Length > 1)
                        {
                            int oldTill = till;
                            // A second part that fails to parse invalidates the whole block,
                            // including its start.
                            if (!Int32.TryParse(ranges[1], out till))
                            {
                                till = oldTill;
                                from = -1;
                            }
                        }
                    }
                    if (from >= 0)
                    {
                        for (int i = from; i <= till; i++)
                        {
                            if (i < MaxDisplayClassIndex)
                            {
                                retArray[i] = true;
                            }
                        }
                    }
                }
            }
            return retArray;
        }

        /// <summary>
        /// returns a string of all ranges and singles seperated by comma, e.g. "0,3-5,8-10" for {true,false,false,true,true,true,false,false,true,true,true}
        /// </summary>
        protected string ConvertBoolArrayToString(bool[] classes)
        {
            if (classes == null)
            {
                throw new ArgumentNullException("classes");
            }
            StringBuilder retString = new StringBuilder();

            int start = -1;
            // One extra false entry at the end forces the last run of true values to be closed
            // inside the loop.
            bool[] checkClasses = new bool[classes.Length + 1];
            classes.CopyTo(checkClasses, 0);
            checkClasses[classes.Length] = false;
            // To speed up moving along with the for cycle we just loop until the length + 1 so that there
            // will never be an overlap for missing "false" values (so you can omit i < classes.Length in the for).
            for (int i = 0; i < checkClasses.Length; i++)
            {
                if (checkClasses[i])
                {
                    // We may have a false start.
                    if (start < 0)
                    {
                        start = i;
                    }
                }
                else
                {
                    // We got a "border" from enabled display class to disabled display class.
                    if (start >= 0)
                    {
                        // Each run is written with a leading comma: a run of one gives ",n", a run
                        // of two gives ",n,m" as two singles rather than a range, and longer runs
                        // give ",n-m". Example: {true,true,false,true} builds ",0,1,3".
                        int end = i - 1;
                        // Range detected. A border can be made from single to range of display classes.
                        if (start == end)
                        {
                            retString.Append("," + start);
                        }
                        else if (start == end - 1)
                        {
                            retString.Append("," + start + "," + end);
                        }
                        else
                        {
                            retString.Append("," + start + "-" + end);
                        }
                    }
                    start = -1;
                }
            }
            // Removes the first run's leading comma, turning ",0,1,3" into "0,1,3". If no entry
            // was true, the localized empty-selection text is returned instead, and
            // ConvertStringToBoolArray maps it back to all false.
            if (retString.Length > 0)
            {
                retString = retString.Remove(0, 1);
            }
            else
            {
                retString.Length = 0;
                retString.Append(StringLocalizer.GetString(this.GetType(), "NoDisplayClass"));
            }
            return retString.ToString();
        }
        #endregion
    }
}
