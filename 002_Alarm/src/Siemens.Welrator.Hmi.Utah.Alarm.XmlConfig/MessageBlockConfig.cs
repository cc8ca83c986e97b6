using System;
using System.Globalization;
using System.Text;
using System.Xml;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    /// <summary>
    /// The blocks of the alarm line of an alarm view (the alarm text blocks it shows), kept as XML:
    /// &lt;MessageBlockConfig&gt;&lt;Block&gt;&lt;TypeOfBlock&gt;..&lt;/TypeOfBlock&gt;&lt;Visible&gt;..&lt;/Visible&gt;&lt;/Block&gt;...&lt;/MessageBlockConfig&gt;.
    /// </summary>
    public sealed class MessageBlockConfig : ConfigBase<MessageBlock>, IMessageBlockConfig
    {
        private readonly IHmiObject m_Parent;

        /// <summary>Creates the block configuration of a screen item.</summary>
        public MessageBlockConfig(IHmiObject parent)
        {
            m_Parent = parent;
        }

        /// <summary>The screen item the configuration belongs to.</summary>
        public IHmiObject Parent
        {
            get { return m_Parent; }
        }

        /// <summary>Whether the columns take their widths from the project's alarm text blocks.</summary>
        public bool UseProjectSettingsForColumnWidth { get; set; }

        /// <summary>Whether the blocks take all their properties from the project's alarm text blocks.</summary>
        public bool UseProjectSettingsForAllProperties { get; set; }

        public override XmlDocument Config
        {
            get
            {
                // The XML is rebuilt lazily, only when missing or after a block changed.
                if ((ConfigXML == null) || (IsDirty))
                {
                    CreateXmlConfig();
                }
                return ConfigXML;
            }
            set
            {
                ConfigXML = value;
                // Assigning XML rebuilds the block list from it.
                ShakeState();
            }
        }

        /// <summary>The block of the given id, or null.</summary>
        public MessageBlock GetByID(AlarmBlockID id)
        {
            // Linear search; the first block with the id wins.
            foreach (MessageBlock block in this)
            {
                if (block.TypeOfBlock == (int)id)
                {
                    return block;
                }
            }
            return null;
        }

        protected internal override void CreateXmlConfig()
        {
            if (!IsDirty && ConfigXML != null)
            {
                return;
            }
            StringBuilder sb = new StringBuilder();
            sb.Append("<MessageBlockConfig>");
            foreach (MessageBlock block in this)
            {
                sb.Append("<Block>");
                // Invariant culture keeps the number free of group separators. For example, a
                // visible block of type 131072 becomes
                // <Block><TypeOfBlock>131072</TypeOfBlock><Visible>1</Visible></Block>.
                sb.Append("<TypeOfBlock>").Append(block.TypeOfBlock.ToString(CultureInfo.InvariantCulture)).Append("</TypeOfBlock>");
                sb.Append("<Visible>").Append(block.Visible ? "1" : "0").Append("</Visible>");
                sb.Append("</Block>");
            }
            sb.Append("</MessageBlockConfig>");
            ConfigXML = new XmlDocument();
            ConfigXML.LoadXml(sb.ToString());
            IsDirty = false;
            base.CreateXmlConfig();
        }

        protected internal override void ShakeState()
        {
            if (ConfigXML == null)
            {
                return;
            }
            // The list is replaced, not merged, so blocks absent from the XML are dropped.
            Clear();
            foreach (XmlNode node in ConfigXML.SelectNodes("MessageBlockConfig/Block"))
            {
                MessageBlock block = new MessageBlock(this);
                // Events are suppressed while each block is filled, so loading raises no change
                // events.
                block.SuppressStateChangeEvent = true;
                block.TypeOfBlock = int.Parse(node.SelectSingleNode("TypeOfBlock").InnerText, CultureInfo.InvariantCulture);
                XmlNode visible = node.SelectSingleNode("Visible");
                // A missing Visible element, or any text other than "0", means visible.
                block.Visible = visible == null || visible.InnerText != "0";
                block.SuppressStateChangeEvent = false;
                Add(block);
            }
            // The blocks now match the XML, so there is nothing to write back.
            IsDirty = false;
        }

        /// <summary>Fills the configuration with a block for each alarm text block of the device.</summary>
        public override void LoadInitState(IHmiObject device)
        {
            Device = device;
            Clear();
            // One block per known id, in the order the matrix yields its keys.
            foreach (AlarmBlockID id in Constraints.AlarmColumnIDMatrix.Keys)
            {
                MessageBlock block = new MessageBlock(this);
                block.SuppressStateChangeEvent = true;
                block.TypeOfBlock = (int)id;
                block.SuppressStateChangeEvent = false;
                Add(block);
            }
        }
    }
}
