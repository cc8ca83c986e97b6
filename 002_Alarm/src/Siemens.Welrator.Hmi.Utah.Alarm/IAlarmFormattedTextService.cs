namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>Serves the field dialogs of formatted alarm texts (process values and text blocks of an alarm).</summary>
    public interface IAlarmFormattedTextService
    {
        /// <summary>The name of the alarm's property of the process value of that index (0-based).</summary>
        string GetProcessValuePropertyName(int i);

        /// <summary>The name of the alarm's property of the process value that the alarm text block shows.</summary>
        string GetProcessValuePropertyNameFromBlockId(AlarmTextBlockIds id);

        /// <summary>Creates the process value object of the alarm's property of that name.</summary>
        ICoreObject CreateHmiProcessValueObject(ICoreContext context, ICoreObject relatedAlarm, string processValuePropertyName);

        /// <summary>The alarm text blocks of a subtype (e.g. the process value blocks) of the target.</summary>
        IHmiObjectCollection GetAlarmTextBlocks(IContext context, ICoreObject currentTarget, string alarmTextBlockProcessValueSubTypeName);

        /// <summary>How many process values an alarm has.</summary>
        int MaxNumberOfProcessValues { get; }

        /// <summary>The suffix of the property that gives a process value's value to display.</summary>
        string ValueToDisplaySuffix { get; }

        /// <summary>Binds the referenced object (a tag) to the alarm's first free process value; the process value object, or null.</summary>
        ICoreObject BindReferencedObject(ICoreObject referencedObject, IHmiOnlyAlarm relatedHmiAlarm);
    }
}
