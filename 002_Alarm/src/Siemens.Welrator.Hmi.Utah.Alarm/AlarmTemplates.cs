namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using System.Collections.Generic;

    /// <summary>
    /// The templates of the alarm text blocks: for the blocks that show a date, a time or a duration, the formats the
    /// block offers (set on the block when it is loaded).
    /// </summary>
    internal static class AlarmTemplates
    {
        private static Dictionary<AlarmTextBlockIds, AlarmTextBlockTemplate> s_AlarmTextBlocks;

        /// <summary>The template of each text block that has one, by its id.</summary>
        public static Dictionary<AlarmTextBlockIds, AlarmTextBlockTemplate> AlarmTextBlocks
        {
            get
            {
                // Built on first read and then kept for the life of the process.
                if (s_AlarmTextBlocks == null)
                {
                    // Filled in a local and published only when complete, so a reader never sees a
                    // partly filled dictionary.
                    Dictionary<AlarmTextBlockIds, AlarmTextBlockTemplate> blocks = new Dictionary<AlarmTextBlockIds, AlarmTextBlockTemplate>();
                    // The six date formats are bits 0x4 through 0x80, which combine to 0xFC.
                    blocks.Add(AlarmTextBlockIds.Date, new AlarmTextBlockTemplate(
                        AlarmTextBlockFormats.DateLocal | AlarmTextBlockFormats.DateLocalLong | AlarmTextBlockFormats.DateLocalShort
                        | AlarmTextBlockFormats.DateShortLocal | AlarmTextBlockFormats.DateShortLocalLong | AlarmTextBlockFormats.DateShortLocalShort));
                    blocks.Add(AlarmTextBlockIds.Time, new AlarmTextBlockTemplate(
                        AlarmTextBlockFormats.ShortTime | AlarmTextBlockFormats.LongTime | AlarmTextBlockFormats.HMS | AlarmTextBlockFormats.HMSms
                        | AlarmTextBlockFormats.TimeAmPmHLocal | AlarmTextBlockFormats.TimeAmPmHMLocal | AlarmTextBlockFormats.TimeAmPmHMSLocal | AlarmTextBlockFormats.TimeAmPmHMSwMsLocal
                        | AlarmTextBlockFormats.TimeOffsetTimeHLocal | AlarmTextBlockFormats.TimeOffsetTimeHMLocal | AlarmTextBlockFormats.TimeOffsetTimeHMSLocal | AlarmTextBlockFormats.TimeOffsetTimeHMSwMsLocal));
                    // MS (0x100000) is offered here with the durations. Ids not added to this
                    // dictionary have no template.
                    blocks.Add(AlarmTextBlockIds.Duration, new AlarmTextBlockTemplate(
                        AlarmTextBlockFormats.HMWithDuration | AlarmTextBlockFormats.HMmsWithDuration | AlarmTextBlockFormats.MSWithDuration | AlarmTextBlockFormats.MS
                        | AlarmTextBlockFormats.DurationDTimeHLocal | AlarmTextBlockFormats.DurationDTimeHMLocal | AlarmTextBlockFormats.DurationDTimeHMSLocal | AlarmTextBlockFormats.DurationDTimeSLocal
                        | AlarmTextBlockFormats.DurationHMLocal | AlarmTextBlockFormats.DurationHMSLocal | AlarmTextBlockFormats.DurationTimeSLocal));
                    s_AlarmTextBlocks = blocks;
                }
                return s_AlarmTextBlocks;
            }
        }

        /// <summary>The template of one text block: the formats it offers.</summary>
        internal sealed class AlarmTextBlockTemplate
        {
            public AlarmTextBlockTemplate(AlarmTextBlockFormats enabledFormats)
            {
                EnabledFormats = enabledFormats;
            }

            /// <summary>
            /// Set only by the constructor, so a template's formats never change.
            /// </summary>
            public AlarmTextBlockFormats EnabledFormats { get; private set; }
        }
    }
}
