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
        BYTE, WORD, DWORD, LWORD, SINT, INT, DINT, USINT, UINT, UDINT, REAL, LREAL
    }

    /// <summary>A tag of the HMI device.</summary>
    public partial interface IHmiTag : IHmiObject
    {
    }

    /// <summary>The manager of the tags.</summary>
    public partial interface IHmiTagManager
    {
    }

    /// <summary>A group of tag data types.</summary>
    public partial interface IDataTypeGroup
    {
    }
}
