namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>An operation message of an alarm view: the operation, its message number, whether it is shown, and the process values it hands on.</summary>
    public sealed class OperationMessage : IOperationMessage, IStateChangeHandling
    {
        /// <summary>
        /// Null is stored as empty, so Operation is never null and the Operation attribute written
        /// from it always has a value.
        /// </summary>
        private string m_Operation = string.Empty;
        private int m_MessageNumber;
        /// <summary>
        /// New messages are visible. ShakeState likewise reads any Visible other than "0" as
        /// visible.
        /// </summary>
        private bool m_Visible = true;
        private readonly ProcessValues m_ProcessValues;

        public OperationMessage()
        {
            // The list's events pass through this message, so they obey this message's
            // SuppressStateChangeEvent, even though the list keeps its own flag.
            m_ProcessValues = new ProcessValues(this);
            m_ProcessValues.StateChanged += OnProcessValuesChanged;
        }

        public event StateChangedEventHandler StateChanged;

        public bool SuppressStateChangeEvent { get; set; }

        /// <summary>The name of the operation.</summary>
        public string Operation
        {
            get { return m_Operation; }
            set { m_Operation = value ?? string.Empty; OnStateChanged(Constraints.OperatorMessagePropertyName_Operation); }
        }

        /// <summary>The number of the alarm the operation reports.</summary>
        public int MessageNumber
        {
            get { return m_MessageNumber; }
            set { m_MessageNumber = value; OnStateChanged(Constraints.OperatorMessagePropertyName_MessageNumber); }
        }

        /// <summary>Whether the operation message is used.</summary>
        public bool Visible
        {
            get { return m_Visible; }
            set { m_Visible = value; OnStateChanged(Constraints.OperatorMessagePropertyName_Visible); }
        }

        /// <summary>The process values the message hands on.</summary>
        public ProcessValues ProcessValues
        {
            get { return m_ProcessValues; }
        }

        private void OnProcessValuesChanged(string invokerTag, int invokerID)
        {
            if (!SuppressStateChangeEvent && StateChanged != null)
            {
                StateChanged(invokerTag, invokerID);
            }
        }

        /// <summary>
        /// Property events carry the property name and the current MessageNumber as id. For
        /// MessageNumber itself, that is the new number.
        /// </summary>
        private void OnStateChanged(string propertyName)
        {
            if (!SuppressStateChangeEvent && StateChanged != null)
            {
                StateChanged(propertyName, m_MessageNumber);
            }
        }
    }
}
