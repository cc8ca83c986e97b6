/*
 * Lists the kinds of message block, with NotDefined as the default value.
 */
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig {
    public enum MessageBlockType {
        NotDefined,
        SystemBlock,
        UserTextBlock,
        ProcessValueBlock,
    }
}
