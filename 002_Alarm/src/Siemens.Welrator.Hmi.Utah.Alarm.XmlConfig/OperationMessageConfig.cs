/*
 * Keeps an alarm view's operation messages as a list and as XML, and converts between the two on
 * demand. Reading Config rebuilds the XML from the list when there is no document yet or the list
 * is dirty. Setting Config does the reverse: ShakeState replaces the list with what the document
 * holds. Each message writes its fields as attributes and its process values as child ProcessValue
 * elements.
 */
using System.Globalization;
using System.Text;
using System.Xml;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>
    /// The operation messages of an alarm view, kept as XML:
    /// &lt;OperationMessageConfig&gt;&lt;OperationMessage Operation=".." MessageNumber=".." Visible="1|0"&gt;
    /// &lt;ProcessValue BlockID=".." PassValueAs=".." Index=".."/&gt;...&lt;/OperationMessage&gt;...&lt;/OperationMessageConfig&gt;.
    /// </summary>
    public sealed class OperationMessageConfig : ConfigBase<OperationMessage>
    {
        public override XmlDocument Config
        {
            get
            {
                if ((ConfigXML == null) || (IsDirty))
                {
                    CreateXmlConfig();
                }
                return ConfigXML;
            }
            set
            {
                ConfigXML = value;
                ShakeState();
            }
        }

        protected internal override void CreateXmlConfig()
        {
            // A clean list whose XML already exists is returned as is, so repeated reads of Config
            // do not rebuild the document.
            if (!IsDirty && ConfigXML != null)
            {
                return;
            }
            XmlDocument document = new XmlDocument();
            XmlElement root = document.CreateElement("OperationMessageConfig");
            document.AppendChild(root);
            foreach (OperationMessage message in this)
            {
                XmlElement element = document.CreateElement("OperationMessage");
                element.SetAttribute("Operation", message.Operation);
                element.SetAttribute("MessageNumber", message.MessageNumber.ToString(CultureInfo.InvariantCulture));
                element.SetAttribute("Visible", message.Visible ? "1" : "0");
                foreach (IProcessValue item in message.ProcessValues)
                {
                    // The cast needs every process value of a message to be a ProcessValue, since
                    // only that class has PassValueAs and Index.
                    ProcessValue value = (ProcessValue)item;
                    XmlElement pv = document.CreateElement("ProcessValue");
                    pv.SetAttribute("BlockID", value.BlockID.ToString(CultureInfo.InvariantCulture));
                    // The enum is written by name (for example "Text"), which the case-insensitive
                    // Enum.Parse in ShakeState reads back.
                    pv.SetAttribute("PassValueAs", value.PassValueAs.ToString());
                    pv.SetAttribute("Index", value.Index.ToString(CultureInfo.InvariantCulture));
                    element.AppendChild(pv);
                }
                root.AppendChild(element);
            }
            ConfigXML = document;
            IsDirty = false;
            base.CreateXmlConfig();
        }

        protected internal override void ShakeState()
        {
            if (ConfigXML == null)
            {
                return;
            }
            // The old elements are dropped first, so a loaded document replaces the list instead
            // of adding to it.
            Clear();
            foreach (XmlElement element in ConfigXML.SelectNodes("OperationMessageConfig/OperationMessage"))
            {
                OperationMessage message = new OperationMessage();
                // Events are silenced while the fields are filled from XML, so loading does not
                // report changes as user edits.
                message.SuppressStateChangeEvent = true;
                message.Operation = element.GetAttribute("Operation");
                message.MessageNumber = ParseInt(element.GetAttribute("MessageNumber"));
                // Only "0" hides a message; a missing attribute reads as an empty string, so the
                // message stays visible.
                message.Visible = element.GetAttribute("Visible") != "0";
                foreach (XmlElement pv in element.SelectNodes("ProcessValue"))
                {
                    ProcessValue value = new ProcessValue();
                    value.BlockID = ParseInt(pv.GetAttribute("BlockID"));
                    // An empty or missing PassValueAs falls back to UnUsed; any other text must
                    // name a PassProcessValueAs member or Enum.Parse throws.
                    value.PassValueAs = (PassProcessValueAs)System.Enum.Parse(typeof(PassProcessValueAs), string.IsNullOrEmpty(pv.GetAttribute("PassValueAs")) ? "UnUsed" : pv.GetAttribute("PassValueAs"), true);
                    value.Index = ParseInt(pv.GetAttribute("Index"));
                    message.ProcessValues.Add(value);
                }
                message.SuppressStateChangeEvent = false;
                Add(message);
            }
            // Marking the list clean lets the next read of Config return the loaded document
            // unchanged.
            IsDirty = false;
        }

        /// <summary>A new configuration has no operation messages.</summary>
        public override void LoadInitState(IHmiObject device)
        {
            Device = device;
            Clear();
        }

        /// <summary>
        /// Turns empty or non-numeric text into 0 instead of throwing, e.g. "12" gives 12 and "" or
        /// "abc" gives 0.
        /// </summary>
        private static int ParseInt(string text)
        {
            int value;
            return int.TryParse(text, NumberStyles.Integer, CultureInfo.InvariantCulture, out value) ? value : 0;
        }
    }
}
