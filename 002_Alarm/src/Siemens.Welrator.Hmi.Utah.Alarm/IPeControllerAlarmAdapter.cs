using System;
using System.Globalization;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Events;

using Siemens.Welrator.AlarmServices.ObjectFrame;

using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// Interface for a ControllerAlarm adapter.
    /// </summary>
    internal interface IPeControllerAlarmAdapter
    {
        /// <summary>
        /// Event to notify of changes for device.
        /// </summary>
        event EventHandler<ObjectChangedEventArgs> ObjectChangedEvent;

        /// <summary>
        /// Gets the PeControllerAlarm core object.
        /// </summary>
        ICoreObject PeControllerAlarm { get; }

        /// <summary>
        /// Gets the Id.
        /// </summary>
        int Id { get; }

        /// <summary>
        /// Gets the AlarmClass reference.
        /// </summary>
        ICoreObject AlarmClass { get; }

        /// <summary>
        /// Gets the Priority.
        /// </summary>
        int Priority { get; }

        /// <summary>
        /// Gets the creation time.
        /// </summary>
        DateTime CreationTime { get; }

        /// <summary>
        /// Gets the modified time.
        /// </summary>
        DateTime ModifiedTime { get; }

        /// <summary>
        /// Gets the IdAtRuntime.
        /// </summary>
        int IdAtRuntime { get; }

        /// <summary>
        /// Gets the AcknowledgementGroup.
        /// </summary>
        int AcknowledgementGroup { get; }

        /// <summary>
        /// Gets the AlarmType.
        /// </summary>
        AlarmType AlarmType { get; }

        /// <summary>
        /// Gets the AlarmSRange.
        /// </summary>
        int AlarmSRange { get; }

        /// <summary>
        /// Gets the DisplayClass.
        /// </summary>
        int DisplayClass { get; }

        /// <summary>
        /// Gets the Producer.
        /// </summary>
        ICoreText Producer { get; }

        /// <summary>
        /// Gets the ProducerId.
        /// </summary>
        int ProducerId { get; }

        /// <summary>
        /// Gets the value of the Report attribute.
        /// </summary>
        bool Report { get; }

        /// <summary>
        /// Gets the TOType.
        /// </summary>
        string TOType { get; }

        /// <summary>
        /// Gets the TOGuid.
        /// </summary>
        string TOGuid { get; }

        /// <summary>
        /// Gets the UsedTextLists.
        /// </summary>
        ICoreObjectCollection UsedTextLists { get; }

        /// <summary>
        /// Gets the unresolved controller alarm text. All keywords are left untouched.
        /// </summary>
        /// <param name="index">Index of text.</param>
        /// <param name="languageId">The id of language for which the alarm should be retrieved.</param>
        /// <returns>Controller alarm text in specified language which holds unresolved keyword placeholders.</returns>
        string GetControllerAlarmText(int index, string languageId);

        /// <summary>
        /// Gets the unresolved controller alarm text. All keywords are left untouched. Language will be the one of the Cores WorkingLanguage.
        /// </summary>
        /// <param name="index">Index of text.</param>
        /// <returns>Controller alarm text in specified language which holds unresolved keyword placeholders.</returns>
        string GetControllerAlarmText(int index);

        /// <summary>
        /// Gets the instance alarms associated to that controller alarm. This collection is initialized on first use / lazy initialization.
        /// This collection MUST NOT considered modification or at least not all instance alarms associated to this controller alarm!
        /// </summary>
        IGetHmiCollection InstanceAlarms { get; }

        /// <summary>
        /// Gets a value indicating whether the controller alarm is a type alarm.
        /// </summary>
        bool IsTypeAlarm { get; }

        /// <summary>
        /// Gets a value indicating whether the controller alarm is valid. It is only valid, if the Report-tag and ModifiedTag are set to valid bit numbers.
        /// </summary>
        bool IsControllerAlarmValid { get; }

        /// <summary>
        /// Provides information about the configured transition text names.
        /// </summary>
        /// <param name="index"> the zero-based index used to access the text. </param>
        /// <param name="cultureInfo"> the language dependent CultureInfo object.</param>
        /// <returns>True if the transition text is specified for the given language.</returns>
        bool IsAlarmTextValid(int index, CultureInfo cultureInfo);

        /// <summary>
        /// Resolves a keyword.
        /// </summary>
        /// <param name="keyword"> the keyword to be resolved. </param>
        /// <returns>The associated keyword value.</returns>
        string ResolveKeyword(string keyword);
    }
}
