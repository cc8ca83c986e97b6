/*
 * Turns a filter expression string into a localized, human-readable sentence when a string is
 * requested. ConvertTo tests the input against a fixed sequence of patterns: equality, LIKE,
 * numeric range, state-changed date range, event-state family list, alarm-class list and
 * time-of-day range. The first branch that succeeds returns, so the order matters, since several
 * patterns share the " >= " and " <= " markers. Each branch builds its text from words in this
 * type's resources and from values cut out of the expression by index arithmetic, with timestamps
 * read as yyyyMMddHHmmssfff digit strings. Non-string targets, a null or non-string value, and
 * strings no branch accepts go to the base TypeConverter.
 */
using Siemens.Welrator.Hmi.Utah.Common.Base;
using System;
using System.ComponentModel;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Collections.Generic;

namespace Siemens.Welrator.Hmi.Utah.Alarm {
    public class FilterStringTypeConverter : TypeConverter {
        /// <summary>
        /// String is the only target added here; any other target defers to the base converter.
        /// </summary>
        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) {
            if (destinationType == typeof(string)) {
                return true;
            }
            return base.CanConvertTo(context, destinationType);
        }

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType) {
            if (destinationType == typeof(string)) {
                String valuestr = value as String;
                // Words such as Equal, Contains, Between, In and the family names come from
                // resources bound to this type; GetObject returns null for a missing key, and
                // appending a null string adds nothing.
                ResourceManager rm = new ResourceManager(typeof(FilterStringTypeConverter));
                StringBuilder sb = new StringBuilder();


                #region Filter Strings
                // The marker must appear after position 0, so the column name comes first.
                if (valuestr != null && valuestr.IndexOf(" = ") > 0) // Equals e.g.  "PLC_1:2551458211 = '4'"
                {
                    String equalStr = rm.GetObject("Equal") as String;
                    sb.Append(equalStr);
                    sb.Append(" ");
                    int firstspce = -1;

                    // IndexOf(" ", pos + 1) skips the space before "=" and finds the one after it,
                    // and +1 lands on the value. For X = '4' the slice is '4', whose single quotes
                    // become double quotes, giving <Equal> "4".
                    firstspce = valuestr.IndexOf(" ", valuestr.IndexOf(" = ") + 1) + 1;
                    if (firstspce > 0) {
                        sb.Append(valuestr.Substring(firstspce).Replace("'", "\""));
                        sb.Append(".");

                        return sb.ToString();
                    }
                }

                if (valuestr != null && valuestr.IndexOf(" LIKE ") > 0) // Text Contains e.g. "PLC_1:2551458211 LIKE '%test%'"
                {
                    String containsStr = rm.GetObject("Contains") as String;
                    sb.Append(containsStr);
                    sb.Append(" ");
                    int firstspce = -1;

                    // The same arithmetic as the equality branch skips past "LIKE". For X LIKE
                    // '%test%' the result is <Contains> "%test%" <TextLowerCase>. with the
                    // wildcards kept.
                    firstspce = valuestr.IndexOf(" ", valuestr.IndexOf(" LIKE ") + 1) + 1;
                    if (firstspce > 0) {
                        sb.Append(valuestr.Substring(firstspce).Replace("'", "\""));
                        String textLowerCase = rm.GetObject("TextLowerCase") as String;
                        sb.Append(" ");
                        sb.Append(textLowerCase);
                        sb.Append(".");
                        return sb.ToString();
                    }
                }

                // A range on any column except the state-changed and date columns, which have
                // their own branches below.
                if (valuestr != null && valuestr.IndexOf(" >= ") > 0 && valuestr.IndexOf(" <= ") > 0 && 
                    valuestr.IndexOf(Constraints.AlarmColumnIDAndFilterColumnNames[AlarmBlockID.BlockId_StateChanged]) < 0 &&
                    valuestr.IndexOf(Constraints.AlarmColumnIDAndFilterColumnNames[AlarmBlockID.BlockId_Date]) < 0) {// PLC_1:2551458211 >= '4' AND PLC_1:2551458211 <= '4' 
                    // For X >= '4' AND X <= '9', +3 skips ">= " and "<= ", and endLower stops at
                    // the space before AND. The slices '4' and '9' are trimmed of spaces and
                    // quotes and parsed as ints, giving <Between> 4 <AndLowerCase> 9.
                    int startLowerValue = valuestr.IndexOf(">=") + 3;
                    int endLowerValue = valuestr.IndexOf("AND") - 1;
                    int startHigherValue = valuestr.IndexOf("<=") + 3;
                    int endHigherValue = valuestr.Length;
                    if (startLowerValue > 0 && endLowerValue > 0 && startHigherValue > 0) {
                        int lowerValue = -1;
                        int higherValue = -1;
                        int.TryParse(valuestr.Substring(startLowerValue, endLowerValue - startLowerValue).Trim().Trim('\''), out lowerValue);
                        int.TryParse(valuestr.Substring(startHigherValue, endHigherValue - startHigherValue).Trim().Trim('\''), out higherValue);

                        // Only non-negative bounds with the upper not below the lower are shown;
                        // otherwise the string falls through to the later branches.
                        if (lowerValue >= 0 && higherValue >= 0 && higherValue - lowerValue >= 0) {
                            String betweenStr = rm.GetObject("Between") as String;
                            sb.Append(betweenStr);
                            sb.Append(" ");
                            sb.Append(lowerValue.ToString());
                            String and = rm.GetObject("AndLowerCase") as String;
                            sb.Append(" ");
                            sb.Append(and);
                            sb.Append(" ");
                            sb.Append(higherValue.ToString());
                            sb.Append(".");
                            return sb.ToString();
                        }
                    }
                }

                #region time
                // A range on the state-changed column is shown as a pair of dates.
                if (valuestr != null && valuestr.IndexOf(" >= ") > 0 && valuestr.IndexOf(" <= ") > 0 && valuestr.IndexOf(Constraints.AlarmColumnIDAndFilterColumnNames[AlarmBlockID.BlockId_StateChanged]) >= 0) {
                    // +4 skips ">= '" including the opening quote, endLower is the closing quote
                    // before AND, and Length - 1 drops the trailing quote of the upper bound.
                    int startLowerValue = valuestr.IndexOf(">= '") + 4;
                    int endLowerValue = valuestr.IndexOf("' AND");
                    int startHigherValue = valuestr.IndexOf("<= '") + 4;
                    int endHigherValue = valuestr.Length - 1; ;
                    if (startLowerValue > 0 && endLowerValue > 0 && startHigherValue > 0) {
                        long lowerValue = -1;
                        long higherValue = -1;
                        // Removing spaces, dashes, colons and dots leaves bare digits, so text
                        // laid out as yyyy-MM-dd HH:mm:ss.fff becomes the 17-digit number
                        // yyyyMMddHHmmssfff.
                        long.TryParse(valuestr.Substring(startLowerValue, endLowerValue - startLowerValue).Replace(" ", "").Replace("-", "").Replace(":", "").Replace(".", ""), out lowerValue);
                        long.TryParse(valuestr.Substring(startHigherValue, endHigherValue - startHigherValue).Replace(" ", "").Replace("-", "").Replace(":", "").Replace(".", ""), out higherValue);

                        if (lowerValue >= 0 && higherValue >= 0 && higherValue - lowerValue >= 0) {
                            String betweenStr = rm.GetObject("Between") as String;
                            sb.Append(betweenStr);
                            sb.Append(" ");
                            // Integer division peels fields off the front: value / 10^13 keeps the
                            // first four digits as the year, and subtracting year·10^13 then
                            // dividing by 10^11 leaves the two month digits. Subtracting
                            // month·10^11 then dividing by 10^9 leaves the day; only the date part
                            // is shown.
                            int year = (int)System.Math.Round((double)(lowerValue / 10000000000000), 0);
                            int month = (int)System.Math.Round((double)((lowerValue - (year * 10000000000000)) / 100000000000) , 0);
                            int day = (int)System.Math.Round((double)((lowerValue - (year * 10000000000000) - (month * 100000000000))/ 1000000000), 0);

                            DateTime lowerDT = new DateTime(year, month, day);
                            sb.Append(lowerDT.ToShortDateString());
                            String and = rm.GetObject("AndLowerCase") as String;
                            sb.Append(" ");
                            sb.Append(and);
                            sb.Append(" ");
                            year = (int)System.Math.Round((double)(higherValue / 10000000000000));
                            month = (int)System.Math.Round((double)((higherValue - (year * 10000000000000)) / 100000000000));
                            day = (int)System.Math.Round((double)((higherValue - (year * 10000000000000) - (month * 100000000000)) / 1000000000));
                            DateTime higherDT = new DateTime(year, month, day);
                            sb.Append(higherDT.ToShortDateString());
                            sb.Append(".");
                            return sb.ToString();
                        }
                    }
                }
                #endregion

                if (valuestr != null) // MessageFamilies PLC_1:2549361058 IN (1, 2, 3, 16, 17, 18, 32)
                {
                    // This branch applies only when the string begins with the event-state column
                    // name, i.e. at index 0.
                    int startFamilyFilter = valuestr.IndexOf(Constraints.AlarmColumnIDAndFilterColumnNames[AlarmBlockID.BlockId_EventState]);
                    if (startFamilyFilter == 0) {
                        // Maps each resource key to the state values that stand for it in the IN
                        // list. Acknowledged is recognised only when its four values appear
                        // together in this order.
                        Dictionary<String, String> family = new Dictionary<String, String>();
                        family.Add("CameIn", "1");
                        family.Add("WentOut", "2");
                        family.Add("Acknowledged", "3, 16, 17, 18");


                        int endFamilyFilter  = valuestr.IndexOf(")",startFamilyFilter);
                        bool isValidFilterValue = false;

                        foreach (KeyValuePair<String, String> kvp in family) {
                            // Locates the value text after the column name; the patterns below
                            // then confirm it appears as whole list elements, so a "1" found only
                            // inside "16" is not enough. The patterns expect a space just inside
                            // each parenthesis, e.g. ( 1, 2 ).
                            int indexOfStateKeyValue = valuestr.IndexOf(kvp.Value, startFamilyFilter) ;
                            if (indexOfStateKeyValue > 0) {
                                List<String> possibleStarts = new List<string>();
                                possibleStarts.Add(", " + kvp.Value + ", ");
                                possibleStarts.Add(", " + kvp.Value + " )");
                                possibleStarts.Add("( " + kvp.Value + ", ");
                                possibleStarts.Add("( " + kvp.Value + " )");

                                bool isStartValueAnEntireWord = false;
                                foreach (String possibleStart in possibleStarts) {
                                    if (valuestr.IndexOf(possibleStart) >= 0) {
                                        isStartValueAnEntireWord = true;
                                        break;
                                    }
                                }

                                // Matches must lie before the first closing parenthesis. The first
                                // accepted entry opens "<In> ( name" and later ones append ",
                                // name", so values ( 1, 2 ) give <In> ( <CameIn>, <WentOut> ).
                                if (isStartValueAnEntireWord && endFamilyFilter > indexOfStateKeyValue) {
                                    String statusKeyValueStr ="";
                                    if (isValidFilterValue == false) {
                                        String inStr = rm.GetObject("In") as String;
                                        sb.Append(inStr);
                                        sb.Append(" ( ");
                                        statusKeyValueStr = rm.GetObject(kvp.Key) as String;
                                        sb.Append(statusKeyValueStr);
                                    }
                                    else {
                                        sb.Append(", ");
                                        statusKeyValueStr = rm.GetObject(kvp.Key) as String;
                                        sb.Append(statusKeyValueStr);
                                    }
                                    isValidFilterValue = true;
                                }
                            }
                        }

                        if (isValidFilterValue) {
                            sb.Append(" ).");
                        }

                        // Returns even when no entry matched, giving an empty string instead of
                        // trying the later branches.
                        return sb.ToString();
                    }
                }

                // "PLC_1:2549361062 IN (1, 2, 3, 4)"   location > 0
                if (valuestr != null) {
                    // Matches the alarm-class column name anywhere in the string; since this runs
                    // before the time-of-day branch, such input never reaches it.
                    int startLocationFilter = valuestr.IndexOf(Constraints.AlarmColumnIDAndFilterColumnNames[AlarmBlockID.BlockId_AlarmClass]);
                    if (startLocationFilter >= 0) {
                        List<int> alarmClassIds = new List<int>();
                        int startIndexOfValues = valuestr.IndexOf("(");
                        int endIndexOfValues = valuestr.IndexOf(")");
                        string alarmClassValuesString = "";
                        string[] separator = new[] { "," };

                        // Takes the text between the first "(" and the first ")", which must lie
                        // beyond position 3, removes spaces, splits on commas and keeps only
                        // entries that parse to positive ints. E.g. (1, 2, x, 0) yields ids 1 and
                        // 2.
                        if ((startIndexOfValues > -1) && (startIndexOfValues > 3)) {
                            alarmClassValuesString = valuestr.Substring(startIndexOfValues + 1, endIndexOfValues - startIndexOfValues - 1);
                            if (alarmClassValuesString.Length > 0) {
                                alarmClassValuesString = alarmClassValuesString.Replace(" ", "");
                                string[] alarmClassValues = alarmClassValuesString.Split(separator, StringSplitOptions.RemoveEmptyEntries);
                                if (alarmClassValues.GetUpperBound(0) >= 0) {
                                    for (int i = alarmClassValues.GetLowerBound(0); i <= alarmClassValues.GetUpperBound(0); i++) {
                                        int alarmClassId;
                                        if (int.TryParse(alarmClassValues[i], out alarmClassId)) {
                                            if (alarmClassId > 0) {
                                                alarmClassIds.Add(alarmClassId);
                                            }
                                        }
                                    }
                                }
                            }
                        }

                        // Resolves the ids to alarm-class objects through Helper.GetAlarmClasses
                        // with this converter's context; their localized display names are listed
                        // in the order the collection yields them.
                        IHmiObjectCollection alarmClasses = Helper.GetAlarmClasses(context, alarmClassIds);

                        bool isValidFilterValue = false;
                        String inStr = rm.GetObject("In") as String;

                        foreach (IHmiObject oneAlarmClass in alarmClasses) {
                            if (!isValidFilterValue) {
                                sb.Append(inStr);
                                sb.Append(" ( ");
                                sb.Append(oneAlarmClass.DisplayNameLocalized);
                                isValidFilterValue = true;
                            }
                            else {
                                sb.Append(", ");
                                sb.Append(oneAlarmClass.DisplayNameLocalized);
                            }
                        }
                        if (isValidFilterValue) {
                            sb.Append(" ).");
                        }
                        // As in the family branch, this returns even when no class was listed.
                        return sb.ToString();
                    }
                }

                #region time of day
                // Reached only when no earlier branch returned; the numeric-range branch excludes
                // the date column, so its ranges end up here. The bounds are parsed as in the
                // state-changed branch, but only the time of day is shown.
                if (valuestr != null && valuestr.IndexOf(" >= ") > 0 && valuestr.IndexOf(" <= ") > 0 && valuestr.IndexOf(Constraints.AlarmColumnIDAndFilterColumnNames[AlarmBlockID.BlockId_Date]) >= 0) {
                    int startLowerValue = valuestr.IndexOf(">= '") + 4;
                    int endLowerValue = valuestr.IndexOf("' AND");
                    int startHigherValue = valuestr.IndexOf("<= '") + 4;
                    int endHigherValue = valuestr.Length - 1;
                    if (startLowerValue > 0 && endLowerValue > 0 && startHigherValue > 0) {
                        long lowerValue = -1;
                        long higherValue = -1;
                        long.TryParse(valuestr.Substring(startLowerValue, endLowerValue - startLowerValue).Replace(" ", "").Replace("-", "").Replace(":", "").Replace(".", ""), out lowerValue);
                        long.TryParse(valuestr.Substring(startHigherValue, endHigherValue - startHigherValue).Replace(" ", "").Replace("-", "").Replace(":", "").Replace(".", ""), out higherValue);

                        if (lowerValue >= 0 && higherValue >= 0 && higherValue - lowerValue >= 0) {
                            // TimestampToDateTime keeps hours, minutes and seconds, which
                            // ToShortTimeString formats for the current culture.
                            DateTime lowerDT = TimestampToDateTime(lowerValue);
                            DateTime higherDT = TimestampToDateTime(higherValue);
                            String betweenStr = rm.GetObject("Between") as String;
                            String and = rm.GetObject("AndLowerCase") as String;
                            sb.Append(betweenStr);
                            sb.Append(" ");
                            sb.Append(lowerDT.ToShortTimeString());
                            sb.Append(" ");
                            sb.Append(and);
                            sb.Append(" ");
                            sb.Append(higherDT.ToShortTimeString());
                            sb.Append(".");
                            return sb.ToString();
                        }
                    }
                }
                #endregion
                #endregion
            }
            // Reached for non-string targets and for strings that no branch turned into text.
            return base.ConvertTo(context, culture, value, destinationType);
        }

        /// <summary>
        /// splits a timestamp of the form yyyyMMddHHmmssfff into a date and time (without milliseconds)
        /// </summary>
        private static DateTime TimestampToDateTime(long timestamp) {
            // Each field after the year is two digits, found by dividing away the lower digits and
            // taking % 100; the division by 1000 for seconds drops the three millisecond digits. A
            // field out of range, such as month 13, makes the DateTime constructor throw
            // ArgumentOutOfRangeException.
            int year = (int)(timestamp / 10000000000000);
            int month = (int)(timestamp / 100000000000 % 100);
            int day = (int)(timestamp / 1000000000 % 100);
            int hour = (int)(timestamp / 10000000 % 100);
            int minute = (int)(timestamp / 100000 % 100);
            int second = (int)(timestamp / 1000 % 100);
            return new DateTime(year, month, day, hour, minute, second);
        }
    }
}
