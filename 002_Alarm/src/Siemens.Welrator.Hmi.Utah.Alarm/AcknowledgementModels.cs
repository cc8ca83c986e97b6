namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System;

    /// <summary>How an alarm of a class is acknowledged.</summary>
    public enum AcknowledgementModels
    {
        SingleStep = 0,
        NonAcknowledging = 1,
        MultiStep = 2,
        AutoAfterSingleStep = 3,
        NonAcknowledgingWithoutGoingState = 4,
        SingleAcknowledgeWithoutGoingState = 5,
        SingleAcknowledgeWithGroupOnly = 6,
        UserAffected = 7,
        NotAcknowledgeable = 8,
        NotAccusable = 9,
        WithDisplayInAlarmWindowNoAcknowledgeable = 10,
        WithoutDisplayInAlarmWindow = 11,
        /// <summary>
        /// AlarmClassManager sets Common or Individual when a class's model no longer fits the
        /// Acknowledgement flag of its common class.
        /// </summary>
        AcknowledgementModelCommon = 12,
        AcknowledgementModelIndividual = 13,
        SingleAck = SingleStep, // the device proxies' names of SingleStep and MultiStep
        TwoStepsAck = MultiStep
    }
}
