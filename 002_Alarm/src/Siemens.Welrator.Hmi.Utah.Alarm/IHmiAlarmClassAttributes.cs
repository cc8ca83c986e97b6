namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;
    using Siemens.Automation.ObjectFrame;

    /// <summary>The attributes of an alarm class's core object.</summary>
    public interface IHmiAlarmClassAttributes
    {
        /// <summary>The attribute AcknowledgedBackColor.</summary>
        System.Drawing.Color AcknowledgedBackColor { get; set; }

        /// <summary>The attribute AcknowledgedText.</summary>
        ICoreText AcknowledgedText { get; set; }

        /// <summary>The attribute AcknowledgedTextColor.</summary>
        System.Drawing.Color AcknowledgedTextColor { get; set; }

        /// <summary>The attribute AcknowledgementModel.</summary>
        AcknowledgementModels AcknowledgementModel { get; set; }

        /// <summary>The attribute AlarmAlertAcknowledgement.</summary>
        AlarmAlertAcknowledgementModes AlarmAlertAcknowledgement { get; set; }

        /// <summary>The attribute AlarmAlertAcknowledgementTag.</summary>
        ICoreObject AlarmAlertAcknowledgementTag { get; set; }

        /// <summary>The attribute AlarmLog.</summary>
        ICoreObject AlarmLog { get; set; }

        /// <summary>The attribute AlarmLogging.</summary>
        bool AlarmLogging { get; set; }

        /// <summary>The attribute ComingAcknowledgedBackColor.</summary>
        System.Drawing.Color ComingAcknowledgedBackColor { get; set; }

        /// <summary>The attribute ComingAcknowledgedFlashing.</summary>
        bool ComingAcknowledgedFlashing { get; set; }

        /// <summary>The attribute ComingBackColor.</summary>
        System.Drawing.Color ComingBackColor { get; set; }

        /// <summary>The attribute ComingFlashing.</summary>
        bool ComingFlashing { get; set; }

        /// <summary>The attribute ComingGoingAcknowledgedBackColor.</summary>
        System.Drawing.Color ComingGoingAcknowledgedBackColor { get; set; }

        /// <summary>The attribute ComingGoingAcknowledgedFlashing.</summary>
        bool ComingGoingAcknowledgedFlashing { get; set; }

        /// <summary>The attribute ComingGoingBackColor.</summary>
        System.Drawing.Color ComingGoingBackColor { get; set; }

        /// <summary>The attribute ComingGoingFlashing.</summary>
        bool ComingGoingFlashing { get; set; }

        /// <summary>The attribute ComingGoingText.</summary>
        ICoreText ComingGoingText { get; set; }

        /// <summary>The attribute ComingText.</summary>
        ICoreText ComingText { get; set; }

        /// <summary>The attribute ComingTextColor.</summary>
        System.Drawing.Color ComingTextColor { get; set; }

        /// <summary>The attribute CommonAlarmClass.</summary>
        ICoreObject CommonAlarmClass { get; set; }

        /// <summary>The attribute EmailAddress.</summary>
        string EmailAddress { get; set; }

        /// <summary>The attribute GoingBackColor.</summary>
        System.Drawing.Color GoingBackColor { get; set; }

        /// <summary>The attribute GoingText.</summary>
        ICoreText GoingText { get; set; }

        /// <summary>The attribute GoingTextColor.</summary>
        System.Drawing.Color GoingTextColor { get; set; }

        /// <summary>The attribute Id_ForInstanceFilter.</summary>
        int Id_ForInstanceFilter { get; set; }

        /// <summary>The attribute InternalAlarmClass.</summary>
        ICoreObject InternalAlarmClass { get; set; }

        /// <summary>The attribute UniqueUserComment.</summary>
        bool UniqueUserComment { get; set; }

        /// <summary>The attribute UseComingAlarmComment.</summary>
        bool UseComingAlarmComment { get; set; }
    }
}
