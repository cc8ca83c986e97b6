/*
 * Names the properties of a system event as string constants, each equal to its identifier.
 * CpuNumber, Id, Name and PlcNumber repeat strings that PropertyConstants also holds, so changing
 * one copy makes the two disagree.
 */
namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>The names of the properties of a system event (the names its property grid and its events use).</summary>
    internal static class PropertyName
    {
        /// <summary>
        /// The public modifier gives no wider reach, because the enclosing class is internal.
        /// </summary>
        public const string AcknowledgementBitNumber = "AcknowledgementBitNumber";
        public const string AcknowledgementTag = "AcknowledgementTag";
        public const string AlarmAlert = "AlarmAlert";
        public const string AlarmClass = "AlarmClass";
        public const string AlarmGroup = "AlarmGroup";
        public const string AlarmText = "AlarmText";
        public const string CpuNumber = "CpuNumber";
        public const string DisplaySuppressionMask = "DisplaySuppressionMask";
        public const string Id = "Id";
        public const string Name = "Name";
        public const string PlcNumber = "PlcNumber";
        public const string Priority = "Priority";
        /// <summary>
        /// The names sort as text, so ProcessValueTag10 sits between 1 and 2. Declaration order
        /// means nothing for constants, and "ProcessValueTag" + n yields each name for n from 1 to
        /// 10.
        /// </summary>
        public const string ProcessValueTag1 = "ProcessValueTag1";
        public const string ProcessValueTag10 = "ProcessValueTag10";
        public const string ProcessValueTag2 = "ProcessValueTag2";
        public const string ProcessValueTag3 = "ProcessValueTag3";
        public const string ProcessValueTag4 = "ProcessValueTag4";
        public const string ProcessValueTag5 = "ProcessValueTag5";
        public const string ProcessValueTag6 = "ProcessValueTag6";
        public const string ProcessValueTag7 = "ProcessValueTag7";
        public const string ProcessValueTag8 = "ProcessValueTag8";
        public const string ProcessValueTag9 = "ProcessValueTag9";
        public const string Report = "Report";
        public const string SingleAcknowledge = "SingleAcknowledge";
        public const string StatusBitNumber = "StatusBitNumber";
        public const string StatusTag = "StatusTag";
    }
}
