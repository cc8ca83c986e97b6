namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;
    using System.Collections;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>
    /// The values a property may take on the device: either MinValue/MaxValue (written as named values,
    /// or as two numbers) or the list of the allowed values (enum members, bools, single numbers).
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class RangeAttribute : Attribute, IRangeAttribute
    {
        public RangeAttribute(params object[] values)
        {
            if (values.Length == 1 && values[0] is object[])
            {
                values = (object[])values[0];
            }
            if (values.Length == 2 && IsNumber(values[0]) && IsNumber(values[1]))
            {
                MinValue = values[0];
                MaxValue = values[1];
            }
            else if (values.Length > 0)
            {
                ValidObjects = values;
            }
        }

        public object MinValue { get; set; }

        public object MaxValue { get; set; }

        /// <summary>The allowed values, or null when the range is given by MinValue/MaxValue.</summary>
        public IList ValidObjects { get; private set; }

        private static bool IsNumber(object value)
        {
            return value is int || value is long || value is short || value is byte || value is uint || value is ulong || value is ushort || value is double || value is float || value is decimal;
        }
    }
}
