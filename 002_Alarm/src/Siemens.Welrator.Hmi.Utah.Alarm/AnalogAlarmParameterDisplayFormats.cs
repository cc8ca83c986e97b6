namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>Display format of an analog alarm parameter field in an alarm text.</summary>
    public enum AnalogAlarmParameterDisplayFormats
    {
        Decimal = 0,
        FloatingPoint = 1
    }
}
