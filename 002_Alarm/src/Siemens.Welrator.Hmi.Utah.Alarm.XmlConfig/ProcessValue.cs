namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>A process value of an operation message: the block it comes from, how it is handed on, and its place.</summary>
    public sealed class ProcessValue : IProcessValue
    {
        /// <summary>
        /// A new value has block 0, UnUsed and index 0.
        /// </summary>
        private int m_BlockID;
        private PassProcessValueAs m_PassValueAs;
        private int m_Index;

        public event StateChangedEventHandler StateChanged;

        public bool SuppressStateChangeEvent { get; set; }

        /// <summary>The id (AlarmBlockID) of the alarm block whose value is handed on.</summary>
        public int BlockID
        {
            get { return m_BlockID; }
            set { m_BlockID = value; OnStateChanged(Constraints.ProcessValuePropertyName_BlockID); }
        }

        /// <summary>How the value is handed on.</summary>
        public PassProcessValueAs PassValueAs
        {
            get { return m_PassValueAs; }
            set { m_PassValueAs = value; OnStateChanged(Constraints.ProcessValuePropertyName_PassValueAs); }
        }

        /// <summary>The place of the value among the message's process values.</summary>
        public int Index
        {
            get { return m_Index; }
            set { m_Index = value; OnStateChanged(Constraints.ProcessValuePropertyName_Index); }
        }

        /// <summary>
        /// Events carry the property name and BlockID as id. BlockID is assigned before raising, so
        /// its own event carries the new id.
        /// </summary>
        private void OnStateChanged(string propertyName)
        {
            if (!SuppressStateChangeEvent && StateChanged != null)
            {
                StateChanged(propertyName, m_BlockID);
            }
        }
    }
}
