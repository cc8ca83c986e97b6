namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    //--------------------------------------------------------------------------
    // usings of Automation classes

    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.ObjectFrame.Meta;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.Services;
    using System;


    //==========================================================================
    /// <summary>
    /// This class declares and stores values of all attributes
    /// that belong to class IEventHmi and also all
    /// inherited attributes, i.e. implements interface IEventHmi.
    /// For accessing on attributes no knowledge of internal
    /// data representation format is necessary.
    /// This class does not make a distinction between static, dynamic
    /// or computed attributes, i.e. all attributes are handled as static
    /// which means that each attribute holds its own value (internal value).
    /// Remark :  this is a key feature for isolation of core and interface
    /// </summary>
    /// <remarks>
    /// internal purpose, do not use
    /// </remarks>
    public class ControllerAlarmHmiPropertiesTemplate :
        IHmiAlarmAttributes,
        IControllerAlarmHmiPropertiesAttributes
    {

        //--------------------------------------------------------------------------
        #region Member Variable

        //IHmiAlarmAttributes --------------------
        private int m_DisplaySuppressionMask = 0;
        /// <summary>
        /// All fields start at zero, false, None or null, and the plain properties store values
        /// without validation.
        /// </summary>
        private int m_PlcNumber = 0;
        private int m_CpuNumber = 0;
        private ICoreObject m_AlarmGroup = null;
        private bool m_SingleAcknowledge = false;
        private HmiAlarmInvalidFlags m_ValidityState = HmiAlarmInvalidFlags.None;
        private bool m_AlarmAlert = false;
        private ICoreObject m_AcknowledgementTag = null;
        private int m_AcknowledgementBitNumber = 0;

        //ControllerAlarmAttributes --------------------
        private ICoreObject m_ProtocolTag = null;

        private IHmiControllerAlarm m_HmiControllerAlarm = null;

        #endregion

        #region IHmiAlarmAttributes members

        /// <summary>
        /// The alarm is kept for the lazy tag lookups and the DLL name. It must not be null if
        /// AcknowledgementTag, ProtocolTag or NormalizationDllName are read.
        /// </summary>
        public ControllerAlarmHmiPropertiesTemplate(IHmiControllerAlarm hmiControllerAlarm)
        {
            m_HmiControllerAlarm = hmiControllerAlarm;
        }

        #region Alarm GenericAttributeSet

        public int DisplaySuppressionMask
        {
            get
            {
                return m_DisplaySuppressionMask;
            }

            set
            {
                m_DisplaySuppressionMask = value;
            }
        }

        public int PlcNumber
        {
            get
            {
                return m_PlcNumber;
            }

            set
            {
                m_PlcNumber = value;
            }
        }

        public int CpuNumber
        {
            get
            {
                return m_CpuNumber;
            }

            set
            {
                m_CpuNumber = value;
            }
        }

        public ICoreObject AlarmGroup
        {
            get
            {
                return m_AlarmGroup;
            }

            set
            {
                m_AlarmGroup = value;
            }
        }

        public bool SingleAcknowledge
        {
            get
            {
                return m_SingleAcknowledge;
            }

            set
            {
                m_SingleAcknowledge = value;
            }
        }

        public HmiAlarmInvalidFlags ValidityState
        {
            get
            {
                return m_ValidityState;
            }

            set
            {
                m_ValidityState = value;
            }
        }

        public bool AlarmAlert
        {
            get
            {
                return m_AlarmAlert;
            }

            set
            {
                m_AlarmAlert = value;
            }
        }


        public ICoreObject AcknowledgementTag
        {
            get
            {
                // inactive alarms shouldn't have a acknowledgment tag
                if (m_AcknowledgementTag == null)
                {
                    // A missing acknowledgement tag is resolved lazily and cached, but only when
                    // the alarm's class uses acknowledgement and a connection is assigned;
                    // otherwise it stays null and the lookup is retried on the next read. The cast
                    // requires BaseHmiObject to be an HmiControllerAlarm, or it throws.
                    if (((HmiControllerAlarm)m_HmiControllerAlarm.BaseHmiObject).IsAlarmClassWithAcknowledgement)
                    {
                        HmiObjectHandle connection = m_HmiControllerAlarm.Connection;
                        if (!HmiObjectHandle.IsNullOrEmpty(connection))
                        {
                            m_AcknowledgementTag = Helper.GetEventRawDataTagForConnection(connection.CoreObject);
                        }
                    }
                }
                else if ((m_AcknowledgementTag.IsDeleting == true) || m_AcknowledgementTag.IsDeleted ||
                    (((HmiControllerAlarm)m_HmiControllerAlarm.BaseHmiObject).IsAlarmClassWithAcknowledgement == false))
                {
                    // A cached tag is dropped once it is being deleted or is deleted, or once the
                    // alarm class no longer acknowledges. This read then returns null, and only
                    // the next read resolves a tag again. A value assigned through the setter is
                    // subject to the same checks.
                    m_AcknowledgementTag = null;
                }

                return m_AcknowledgementTag;
            }

            set
            {
                m_AcknowledgementTag = value;
            }
        }

        public int AcknowledgementBitNumber
        {
            get
            {
                return m_AcknowledgementBitNumber;
            }

            set
            {
                m_AcknowledgementBitNumber = value;
            }
        }

        #endregion

        #region ControllerAlarmAttributes

        public ICoreObject ProtocolTag
        {
            get
            {
                if (m_ProtocolTag == null)
                {
                    // Same lazy resolve-and-cache pattern as AcknowledgementTag, without the alarm
                    // class condition. Both look up the connection's event raw data tag, so a
                    // protocol tag is resolved even for alarms without acknowledgement.
                    HmiObjectHandle connection = m_HmiControllerAlarm.Connection;
                    if (!HmiObjectHandle.IsNullOrEmpty(connection))
                    {
                        m_ProtocolTag = Helper.GetEventRawDataTagForConnection(connection.CoreObject);
                    }
                }
                else if ((m_ProtocolTag.IsDeleting == true) || (m_ProtocolTag.IsDeleted))
                {
                    // Dropping a deleted tag here means the next read looks it up again from the
                    // current connection instead of returning a stale object.
                    m_ProtocolTag = null;
                }
                return m_ProtocolTag;
            }
            set
            {
                m_ProtocolTag = value;
            }
        }

        public string NormalizationDllName
        {
            get
            {
                // Computed from the alarm on every read and never stored, so the setter below
                // discards its value.
                return Helper.GetDefaultNormalizationDllName(m_HmiControllerAlarm);
            }
            set
            {
                return;
            }
        }

        #endregion

        // ------------------------------------------------------------------------
        // IAttributeSet only
        public CoreMap TextIndexMap
        {
            // Always null here, and the setter ignores any value.
            get
            {
                // TextIndexMap are used by Alarm, but should not used by Alarm
                return null;
            }
            set
            {
                // Do nothing
            }
        }

        public bool Report
        {
            // Report and ReportFlagChanged always read false, and writes are discarded.
            get { return false; }
            set { }
        }

        public bool ReportFlagChanged
        {
            get { return false; }
            set { }
        }

        /// <summary>
        /// Resets all attributes in the IAttributeSet to the default values.
        /// This functions is for external use only. It shouldn't be used
        /// internally otherwise no outside changes would be saved in the
        /// object anymore.
        /// </summary>
        public void ResetToDefaultValues()
        {
            // Not relevant
        }

        /// <summary>
        /// Since the interface IAttributeSet is not inheriting from ICoreObjectHolder
        /// it needs to implement the Property CoreObject (also defined in ICoreObjectHolder)
        /// </summary>
        /// <remarks>this member will not be needed anymore, if the IAttributeSet interface does not inherit from IComparable anymore!</remarks>
        public ICoreObject CoreObject
        {
            // use a "dummy" getter
            get { return null; }
            // use a "dummy" setter
            set { return; }
        }

        #endregion

    }
}
