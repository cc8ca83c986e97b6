using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using System.ComponentModel;
using System.Windows.Forms;
using Siemens.Welrator.Hmi.Utah.Alarm;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using System.Runtime;


namespace Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig
{
    #region ConfigBase<T>
    /// <summary>
    /// Each Alarm may have a unique configuration for its blocks, columns, etc.  This configuration
    /// is saved as an XML string which contains all of the configuration information but can also
    /// be transported.  The XML string can then be loaded into a new Alarm object to maintain the same
    /// configuration.  When an alarm is selected that was not on the same system as it was edited, the
    /// XML is all that is available for initializing the alarm to view as it was when the XML was
    /// generated.
    /// The XML string is internally represented as an XML Document.  The Document can be accessed
    /// by using the Config property.
    /// </summary>
    public abstract class ConfigBase<T> : IConfigBase<T>, System.ComponentModel.INotifyPropertyChanged, IDisposable where T : IStateChangeHandling
    {
        #region Members
        /// <summary>
        /// XML Document that holds the configuration information.
        /// </summary>
        private XmlDocument m_configXML = null;

        #region m_IsDirty initialization
        /// <summary>
        /// Is set true initially here to suppress an event on first
        /// start up, where a shut down event should not be fired.
        /// </summary>
        private bool m_IsDirty = true;
        #endregion m_IsDirty initialization
        #region m_list
        /// <summary>
        /// Internal container for the controls therein managed.
        /// </summary>
        private List<T> m_list = null;
        #endregion
        /// <summary>
        /// Allows setting of a flag that can deactivate the event which
        /// signals a state change.  This is used if for instance two
        /// lists of different types share a same class.  Switching
        /// between the two, on dispose on the first list the event
        /// signals the state unset.  On setting properties afterwards,
        /// the second table signals states newly set, so the table
        /// is influenced for old settings.
        /// This "Unsetting" of the 
        /// events can then be suppressed by setting this member to true.
        /// False is the default.
        /// </summary>
        private bool m_SuppressStateChangeEvent = false;

        /// <summary>
        /// holds the device for this configuration
        /// </summary>
        private Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject m_Device;

        /// <summary>
        /// Holds the XML Document that represents the configuration of the Blocks on the Message Display.
        /// </summary>
        public abstract XmlDocument Config
        {
            get;
            set;
        }

        /// <summary>
        /// Once the config has been set, the state of the object must be altered to reflect the 
        /// new configuration.  This method is used to force an update of the current state
        /// based on the new configuration data.
        /// 
        /// This method is abstract, so the childs must override it.
        /// </summary>
        protected internal abstract void ShakeState();

        /// <summary>
        /// Force a refresh of the data stored by this class using another
        /// device object.  Useful when re-using an object from a list of
        /// alarms (from ini, from current Alarm object, etc...) where the
        /// data store is an out-of-process database which may or may not
        /// exist or be the same as the new device object.
        /// </summary>
        public abstract void LoadInitState(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject device);

        #endregion Members

        #region Properties
        /// <summary>
        /// Holds the XML Document that represents the configuration of the Blocks on the Message Display.
        /// </summary>
        protected internal XmlDocument ConfigXML
        {
            get
            {
                return m_configXML;
            }
            set
            {
                m_configXML = value;
            }
        }

        /// <summary>
        /// The IHmiObject that provides runtime services for this object.
        /// </summary>
        public Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject Device
        {
            get { return m_Device; }
            set { m_Device = value; }
        }

        /// <summary>
        /// Container in which the containing elements are managed.
        /// </summary>
        protected internal List<T> List
        {
            get
            {
                return m_list;
            }
            set
            {
                m_list = value;
            }
        }
        #endregion Properties

        #region C'tors
        /// <summary>
        /// Create a Block Configuration object.  Using this constructor it will be up to the
        /// developer to initialize the configuration information.
        /// </summary>
        protected ConfigBase()
            : base()
        {
            m_list = new List<T>();
        }

        /// <summary>
        /// Create a Block Configuration object, where the Block configuration is contained in
        /// an XmlDocument object.
        /// 
        /// </summary>
        /// <param name="config">XmlDocument that contains the configuration information</param>
        protected ConfigBase(XmlDocument config)
            : base()
        {
            m_list = new List<T>();
        }
        #endregion C'tors

        #region ChangedEvent
        /// <summary>
        /// Is set true if the list has changed 
        /// (no matter whether anything persistent
        /// has really changed).   Is set to 
        /// false on <code>StartRuntime</code> or
        /// after applying settings in configurator.
        /// </summary>
        public bool IsDirty
        {
            get { return m_IsDirty; }
            set
            {
                m_IsDirty = value;
                // Only a transition reported as true raises PropertyChanged. Setting false is
                // silent, and a true is raised again even if the flag was already true.
                if (value)
                {
                    // signal runtime that configuration has changed
                    if (PropertyChanged != null)
                    {
                        if (!SuppressStateChangeEvent)
                        {
                            System.ComponentModel.PropertyChangedEventArgs PropArgs = new System.ComponentModel.PropertyChangedEventArgs("IsDirty");
                            PropertyChanged(this, PropArgs);
                        }
                    }
                }
            }
        }
        #endregion ChangedEvent

        #region Methods
        /// <summary>
        /// Takes a valid XML string and initializes the configuration from the XML
        /// </summary>
        /// <param name="XMLString"></param>
        public void SetXmlString(string XMLString)
        {
            try
            {
                // only do some work if the string is different than what is already in here
                if (XMLString.Length == 0)
                {
                    this.Clear();

                    // create a new document
                    CreateXmlConfig();
                    ShakeState();
                }
                else
                {
                    if (m_configXML == null)
                    {
                        // The document is assigned before loading. If LoadXml throws, the field
                        // keeps a new empty document until the catch path builds the defaults.
                        m_configXML = new XmlDocument();
                        m_configXML.LoadXml(XMLString);
                        ShakeState();
                    }
                    else
                        if (!Config.InnerXml.Equals(XMLString))
                    {
                        m_configXML.LoadXml(XMLString);
                        ShakeState();
                    }
                }
            }
            catch (XmlException exc)
            {
                // Items are cleared and detached first. The default document is then built, and
                // only then is state derived from it; ShakeState needs the new document in place.
                this.Clear();

                // Empty or non-valid XML!
                // CreateXmlConfig() is overridden in each
                // class of Alarm config (HitList, OpMsg, etc...)
                // and creates its specific default configuration.
                CreateXmlConfig();
                ShakeState();
            }
        }

        /// <summary>
        /// Convenience method to copy all the items from one
        /// set of config objects to another.  clear() the source
        /// afterwards if desired.
        /// </summary>
        /// <param name="batch"></param>
        public void InsertBatch(IConfigBase<T> batch)
        {
            // Items are shared, not copied: they remain in the source, and both configs now listen
            // to their StateChanged. batch must not be this instance, because Add changes the list
            // being enumerated and the List enumerator then throws InvalidOperationException.
            foreach (T item in batch)
            {
                Add(item);
            }
        }
        #region SetDeviceReference
        /// <summary>
        /// Sets the device reference.
        /// </summary>
        /// <param name="device"></param>
        public void SetDeviceReference(IHmiObject device)
        {
            // This writes the same field as the Device setter.
            m_Device = device;
        }
        #endregion SetDeviceReference
        #region EncodeForXml
        /// <summary>
        /// Raw strings saved into XML documents can break the document structure.
        /// Classes that utilize different inputs may use this method to ensure
        /// any data saved into XML will actually get there.
        /// </summary>
        /// <param name="encodeThis">The string that will be encoded</param>
        /// <returns></returns>
        private static string EncodeForXml(string encodeThis)
        {
            // Both null and empty return an empty string, so callers never append null.
            if (string.IsNullOrEmpty(encodeThis))
            {
                return string.Empty;
            }

            string workString = encodeThis;
            // The ampersand must be replaced first. Otherwise the ampersands introduced for < and
            // > would be escaped again. Example: "a<b" becomes "a&lt;b", while an input "&lt;"
            // becomes "&amp;lt;".
            workString = workString.Replace("&", "&amp;").Replace("<", "&lt;").Replace(">", "&gt;");
            // Values are written inside double-quoted attributes, so a double quote becomes an
            // apostrophe instead of an entity. The text changes: "say \"hi\"" becomes "say 'hi'".
            workString = workString.Replace("\"", "'");

            return workString;
        }
        #endregion EncodeForXml

        #region IList<T> Members

        public int IndexOf(T item)
        {
            return m_list.IndexOf(item);
        }

        public void Insert(int index, T item)
        {
            // item must be non-null, because the handler is attached to it unconditionally.
            m_list.Insert(index, item);
            item.StateChanged += new StateChangedEventHandler(item_StateChanged);
            // The field is written directly, not IsDirty, so no IsDirty PropertyChanged is raised
            // by Insert, RemoveAt, Add or the indexer. Clear, Remove and SwapItems go through the
            // property and do raise it.
            m_IsDirty = true;
        }

        /// <summary>
        /// Removes item from the collection managed by this class and 
        /// removes listening for the StateChanged event.  Base class implementation
        /// is used by other children of this class NAM, MSGBL..., and should
        /// not be removed.  Place class specific implementation before or after
        /// call to base.
        /// </summary>
        /// <param name="index"></param>
        public virtual void RemoveAt(int index)
        {
            // The handler must be detached before the removal. Afterwards the index refers to the
            // next item, or is out of range.
            m_list[index].StateChanged -= new StateChangedEventHandler(item_StateChanged);
            m_list.RemoveAt(index);
            m_IsDirty = true;
        }

        public T this[int index]
        {
            get
            {
                return m_list[index];
            }
            set
            {
                if (m_list[index] != null)
                {
                    // The old item is detached before it is overwritten, since it is unreachable
                    // from the list afterwards. Null is allowed on both sides of the assignment.
                    m_list[index].StateChanged -= new StateChangedEventHandler(item_StateChanged);
                }
                m_list[index] = value;
                if (value != null)
                {
                    value.StateChanged += new StateChangedEventHandler(item_StateChanged);
                }
                m_IsDirty = true;
            }
        }


        #endregion

        #region ICollection<T> Members

        public virtual void Add(T item)
        {
            m_list.Add(item);
            m_IsDirty = true;
            item.StateChanged += new StateChangedEventHandler(item_StateChanged);
        }

        void item_StateChanged(string InvokerTag, int InvokerID)
        {
            // The dirty flag is set even when the event is suppressed or has no listeners.
            m_IsDirty = true;
            if (PropertyChanged != null)
            {
                if (!SuppressStateChangeEvent)
                {
                    System.ComponentModel.PropertyChangedEventArgs propArgs;
                    // The property name is the invoker's ID as text, so listeners key on numbers,
                    // e.g. invoker 7 gives the name "7", not a property name. The invoker tag is
                    // not passed on.
                    propArgs = new System.ComponentModel.PropertyChangedEventArgs(InvokerID.ToString());
                    PropertyChanged(this, propArgs);
                }
            }
        }

        /// <summary>
        /// Clears the collection managed by this class.
        /// </summary>
        public virtual void Clear()
        {
            foreach (T btCnf in m_list)
            {
                // Handlers are removed with a new delegate instance. This works because delegates
                // compare equal by target and method, and removing a handler that is not attached
                // is a no-op.
                btCnf.StateChanged -= new StateChangedEventHandler(item_StateChanged);
            }

            m_list.Clear();

            // The property set is used here, so Clear raises IsDirty even on an empty list.
            IsDirty = true;
        }

        public bool Contains(T item)
        {
            return m_list.Contains(item);
        }

        public void CopyTo(T[] array, int arrayIndex)
        {
            m_list.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return m_list.Count; }
        }

        public virtual bool Remove(T item)
        {
            // item must be non-null. The handler is detached whether or not the item was found,
            // and the return value reports whether it was.
            bool retVal = m_list.Remove(item);
            item.StateChanged -= new StateChangedEventHandler(item_StateChanged);
            // Dirty is signalled even when nothing was removed.
            IsDirty = true;
            return retVal;
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        #endregion
        #region StateChanged        
        /// <summary>
        /// Raises the StateChanged event, unless it is suppressed
        /// through <code>SuppressStateChangeEvent</code>.
        /// </summary>
        /// <param name="invokerTag"></param>
        /// <param name="invokerID"></param>
        public void FireStateChangedEvent(string invokerTag, int invokerID)
        {
            if (StateChanged != null)
            {
                // SuppressStateChangeEvent silences this event as well as PropertyChanged.
                if (!SuppressStateChangeEvent)
                {
                    StateChanged(invokerTag, invokerID);
                }
            }
        }


        #endregion


        /// <summary>
        /// Emits documention within standard XML
        /// that summarizes the configuration.
        /// </summary>
        /// <returns></returns>
        public string GetDocumention()
        {
            string retString = string.Empty;

            // sub types
            string AlarmBlocksST = string.Empty;
            string AlarmColumnST = string.Empty;
            string HitlistColumnST = string.Empty;
            string OperatorAlarmsST = string.Empty;

            // columns
            string Name = string.Empty;
            string Enable = string.Empty;
            string Length = string.Empty;
            string Alignment = string.Empty;
            string Format = string.Empty;
            string Width = string.Empty;
            string Visible = string.Empty;
            string FormatType = string.Empty;
            string WidthMode = string.Empty;
            string BlockID = string.Empty;
            string PassValueAs = string.Empty;

            StringBuilder AggregateStringBuilder = new StringBuilder();

            ResourceHandling resources = new ResourceHandling(new System.Resources.ResourceManager(typeof(ResourcesForDocumentation)));



            #region ResourceAssignment
            AlarmBlocksST = resources.GetString("AlarmBlockConfig_Doc");
            AlarmColumnST = resources.GetString("AlarmColumnConfig_Doc");
            HitlistColumnST = resources.GetString("HitlistColumnConfig_Doc");
            OperatorAlarmsST = resources.GetString("OperatorAlarmConfig_Doc");

            Name = resources.GetString("Name_Doc");
            Enable = resources.GetString("Enable_Doc");
            Length = resources.GetString("Length_Doc");
            Alignment = resources.GetString("Alignment_Doc");
            Format = resources.GetString("Format_Doc");
            Width = resources.GetString("Width_Doc");
            Visible = resources.GetString("Visible_Doc");
            FormatType = resources.GetString("FormatType_Doc");
            WidthMode = resources.GetString("WidthMode_Doc");
            BlockID = resources.GetString("BlockID_Doc");
            PassValueAs = resources.GetString("PassValueAs_Doc");
            #endregion ResourceAssignment


            System.Type type;
            ResourceHandling resource = null;

            if ((typeof(T) == typeof(AlarmColumn))
                || (typeof(T) == typeof(HitListColumn)))
            {
                if (typeof(T) == typeof(AlarmColumn))
                {
                    AggregateStringBuilder.Append("<ComplexProperty T=\"");
                    AggregateStringBuilder.Append(AlarmColumnST);
                    AggregateStringBuilder.Append("\">");


                    foreach (T listItem in this)
                    {
                        AlarmColumn currentItem = listItem as AlarmColumn;

                        if (currentItem != null)
                        {
                            // Alarm columns contribute only the Visible row, with BlockConfig as
                            // its value.
                            string displayName = EncodeForXml(currentItem.DisplayName);

                            AggregateStringBuilder.Append("<Row T=\"");
                            AggregateStringBuilder.Append(displayName);
                            AggregateStringBuilder.Append("\">");

                            AggregateStringBuilder.Append("<P N=\"");
                            AggregateStringBuilder.Append(Visible);
                            AggregateStringBuilder.Append("\" V=\"");
                            AggregateStringBuilder.Append(currentItem.BlockConfig.ToString());
                            AggregateStringBuilder.Append("\" />");
                            AggregateStringBuilder.Append("</Row>");
                        }
                    }
                }
                else
                    if (typeof(T) == typeof(HitListColumn))
                {
                    AggregateStringBuilder.Append("<ComplexProperty T=\"");
                    AggregateStringBuilder.Append(HitlistColumnST);
                    AggregateStringBuilder.Append("\">");


                    foreach (T listItem in this)
                    {
                        HitListColumn currentItem = listItem as HitListColumn;

                        if (currentItem != null)
                        {
                            string displayName = EncodeForXml(currentItem.DisplayName);
                            string hitColName = EncodeForXml(currentItem.Name);
                            type = typeof(AlarmTextBlockAlignments);
                            resource = new ResourceHandling(new System.Resources.ResourceManager(type));
                            // The enum member name is the resource key, so the output is the
                            // localized text of the alignment rather than the enum name. A new
                            // ResourceManager is built for each lookup.
                            string hitColAlignment = EncodeForXml(resource.GetString(Enum.GetName(type, currentItem.Alignment)));

                            type = typeof(HitListFormatType);
                            resource = new ResourceHandling(new System.Resources.ResourceManager(type));
                            string hitColFormatType = EncodeForXml(resource.GetString(Enum.GetName(type, currentItem.FormatType)));

                            type = typeof(HitListColumnWidthMode);
                            resource = new ResourceHandling(new System.Resources.ResourceManager(type));
                            string hitColWidthMode = EncodeForXml(resource.GetString(Enum.GetName(type, currentItem.WidthMode)));


                            AggregateStringBuilder.Append("<Row T=\"");
                            AggregateStringBuilder.Append(displayName);
                            AggregateStringBuilder.Append("\">");

                            AggregateStringBuilder.Append("<P N=\"");
                            AggregateStringBuilder.Append(Visible);
                            AggregateStringBuilder.Append("\" V=\"");
                            AggregateStringBuilder.Append(currentItem.BlockConfig.ToString());
                            AggregateStringBuilder.Append("\" />");

                            AggregateStringBuilder.Append("<P N=\"");
                            AggregateStringBuilder.Append(Name);
                            AggregateStringBuilder.Append("\" V=\"");
                            AggregateStringBuilder.Append(hitColName);
                            AggregateStringBuilder.Append("\" />");

                            AggregateStringBuilder.Append("<P N=\"");
                            AggregateStringBuilder.Append(Alignment);
                            AggregateStringBuilder.Append("\" V=\"");
                            AggregateStringBuilder.Append(hitColAlignment);
                            AggregateStringBuilder.Append("\" />");

                            AggregateStringBuilder.Append("<P N=\"");
                            AggregateStringBuilder.Append(WidthMode);
                            AggregateStringBuilder.Append("\" V=\"");
                            AggregateStringBuilder.Append(hitColWidthMode);
                            AggregateStringBuilder.Append("\" />");

                            AggregateStringBuilder.Append("<P N=\"");
                            AggregateStringBuilder.Append(Width);
                            AggregateStringBuilder.Append("\" V=\"");
                            AggregateStringBuilder.Append(currentItem.Width.ToString());
                            AggregateStringBuilder.Append("\" />");

                            AggregateStringBuilder.Append("<P N=\"");
                            AggregateStringBuilder.Append(FormatType);
                            AggregateStringBuilder.Append("\" V=\"");
                            AggregateStringBuilder.Append(hitColFormatType);
                            AggregateStringBuilder.Append("\" />");

                            AggregateStringBuilder.Append("<P N=\"");
                            AggregateStringBuilder.Append(Format);
                            AggregateStringBuilder.Append("\" V=\"");
                            AggregateStringBuilder.Append(EncodeForXml(currentItem.FormatString));
                            AggregateStringBuilder.Append("\" />");

                            AggregateStringBuilder.Append("</Row>");
                        }
                    }
                }

                // This closes the ComplexProperty opened in whichever of the two column branches
                // ran.
                AggregateStringBuilder.Append("</ComplexProperty>");

                retString = AggregateStringBuilder.ToString();
            }
            else
                if (typeof(T) == typeof(MessageBlock))
            {
                AggregateStringBuilder.Append("<ComplexProperty T=\"");
                AggregateStringBuilder.Append(AlarmBlocksST);
                AggregateStringBuilder.Append("\">");


                foreach (T listItem in this)
                {
                    MessageBlock currentItem = listItem as MessageBlock;

                    if (currentItem != null)
                    {
                        string displayName = EncodeForXml(currentItem.DisplayName);
                        string name = EncodeForXml(currentItem.Name);

                        type = typeof(AlarmTextBlockAlignments);
                        resource = new ResourceHandling(new System.Resources.ResourceManager(type));
                        string align = EncodeForXml(resource.GetString(Enum.GetName(type, currentItem.Alignment)));

                        type = typeof(AlarmTextBlockFormats);
                        resource = new ResourceHandling(new System.Resources.ResourceManager(type));
                        string format = EncodeForXml(resource.GetString(Enum.GetName(type, currentItem.Format)));


                        AggregateStringBuilder.Append("<Row T=\"");
                        // For message blocks the row title is Name, while the Name label carries
                        // DisplayName.
                        AggregateStringBuilder.Append(name);
                        AggregateStringBuilder.Append("\">");

                        AggregateStringBuilder.Append("<P N=\"");
                        AggregateStringBuilder.Append(Name);
                        AggregateStringBuilder.Append("\" V=\"");
                        AggregateStringBuilder.Append(displayName);
                        AggregateStringBuilder.Append("\" />");

                        AggregateStringBuilder.Append("<P N=\"");
                        AggregateStringBuilder.Append(Enable);
                        AggregateStringBuilder.Append("\" V=\"");
                        AggregateStringBuilder.Append(currentItem.Visible.ToString());
                        AggregateStringBuilder.Append("\" />");

                        AggregateStringBuilder.Append("<P N=\"");
                        AggregateStringBuilder.Append(Alignment);
                        AggregateStringBuilder.Append("\" V=\"");
                        AggregateStringBuilder.Append(align);
                        AggregateStringBuilder.Append("\" />");

                        AggregateStringBuilder.Append("<P N=\"");
                        AggregateStringBuilder.Append(Length);
                        AggregateStringBuilder.Append("\" V=\"");
                        AggregateStringBuilder.Append(currentItem.Length.ToString());
                        AggregateStringBuilder.Append("\" />");

                        AggregateStringBuilder.Append("<P N=\"");
                        AggregateStringBuilder.Append(Format);
                        AggregateStringBuilder.Append("\" V=\"");
                        AggregateStringBuilder.Append(format);
                        AggregateStringBuilder.Append("\" />");

                        AggregateStringBuilder.Append("</Row>");
                    }
                }

                AggregateStringBuilder.Append("</ComplexProperty>");

                retString = AggregateStringBuilder.ToString();
            }
            else
                if (typeof(T) == typeof(OperationMessage))
            {
                AggregateStringBuilder.Append("<ComplexProperty T=\"");
                AggregateStringBuilder.Append(OperatorAlarmsST);
                AggregateStringBuilder.Append("\">");


                foreach (T listItem in this)
                {
                    OperationMessage currentItem = listItem as OperationMessage;

                    // Operation messages that are not visible are left out entirely.
                    if ((currentItem != null)
                        && (currentItem.Visible))
                    {
                        string opName = EncodeForXml(currentItem.Operation);

                        AggregateStringBuilder.Append("<Row T=\"");
                        AggregateStringBuilder.Append(opName);
                        AggregateStringBuilder.Append("(");
                        AggregateStringBuilder.Append(currentItem.MessageNumber.ToString());
                        // The row title is the operation followed by the message number in
                        // parentheses, e.g. "Start(12)".
                        AggregateStringBuilder.Append(")\">");


                        foreach (ProcessValue pv in currentItem.ProcessValues)
                        {
                            // only include those details if they are used
                            if (pv != null)
                            {
                                // Null process values and those passed as UnUsed are skipped, so a
                                // row may contain no properties at all.
                                if (pv.PassValueAs != PassProcessValueAs.UnUsed)
                                {
                                    type = typeof(AlarmBlockID);
                                    resource = new ResourceHandling(new System.Resources.ResourceManager(type));
                                    string operatorBlockID = EncodeForXml(resource.GetString(Enum.GetName(type, pv.BlockID)));

                                    type = typeof(PassProcessValueAs);
                                    resource = new ResourceHandling(new System.Resources.ResourceManager(type));
                                    string passValueAs = EncodeForXml(resource.GetString(Enum.GetName(type, pv.PassValueAs)));

                                    AggregateStringBuilder.Append("<P N=\"");
                                    AggregateStringBuilder.Append(BlockID);
                                    AggregateStringBuilder.Append("\" V=\"");
                                    AggregateStringBuilder.Append(operatorBlockID);
                                    AggregateStringBuilder.Append("\" />");

                                    AggregateStringBuilder.Append("<P N=\"");
                                    AggregateStringBuilder.Append(PassValueAs);
                                    AggregateStringBuilder.Append("\" V=\"");
                                    AggregateStringBuilder.Append(passValueAs);
                                    AggregateStringBuilder.Append("\" />");
                                }
                            }
                        }


                        AggregateStringBuilder.Append("</Row>");
                    }
                }

                AggregateStringBuilder.Append("</ComplexProperty>");

                retString = AggregateStringBuilder.ToString();
            }


            XmlDocument temp;
            try
            {
                temp = new XmlDocument();
                // Round-tripping through XmlDocument makes the result either well-formed,
                // normalized XML or an empty string. When T is none of the four handled types,
                // retString is still empty; LoadXml throws XmlException on an empty string, so the
                // method returns empty.
                temp.LoadXml(retString);
                retString = temp.InnerXml;
            }
            catch (XmlException exc)
            {
                // Any parse failure yields an empty string rather than a partial fragment. Labels
                // and enum texts from resources are appended without EncodeForXml, so a quote or
                // ampersand in them ends up here.
                retString = string.Empty;
            }

            return retString;
        }


        #region IEnumerable<T> Members

        public IEnumerator<T> GetEnumerator()
        {
            // The enumerator runs over the live list. Adding or removing while iterating throws
            // InvalidOperationException from the List enumerator.
            return (IEnumerator<T>)m_list.GetEnumerator();
        }
        #endregion

        #region IEnumerable Members

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return (System.Collections.IEnumerator)m_list.GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Internal method to actually create the configuration xml.  Each type of
        /// config class must have that different xml generated by it
        /// so these dirty implementation specifc things are to be
        /// handled by the children of this class
        /// </summary>
        protected internal virtual void CreateXmlConfig()
            
        {
            // each config is different and must create their own
            // specific xml content...
        }



        /// <summary>
        ///  Swaps two messages the index in the managed collection.
        /// </summary>
        /// <param name="oldIndex"></param>
        /// <param name="newIndex"></param>        
        public virtual void SwapItems(int oldIndex, int newIndex)
        {
            // Distances above 2 are rejected; 0 to 2 pass. The move is RemoveAt followed by
            // Insert, not an exchange: for [A,B,C], SwapItems(0,1) gives [B,C] and then [B,A,C],
            // and SwapItems(1,0) gives [A,C] and then [B,A,C].
            if (Math.Abs(oldIndex - newIndex) > 2)
            {
                throw new ArgumentException("Only neighbor items can be swapped!");
            }

            T temp;

            temp = this[oldIndex];
            // RemoveAt is virtual, so subclass overrides run here. The item's handler is detached
            // and then attached again by Insert, leaving exactly one subscription.
            this.RemoveAt(oldIndex);
            this.Insert(newIndex, temp);

            // RemoveAt and Insert only write the dirty field, so this property set is what raises
            // the single IsDirty PropertyChanged for the move.
            IsDirty = true;
        }


        #endregion Methods

        #region IConfigBase Members

        /// <summary>
        /// Used by Runtime to synch the IsDirty attribute of all 
        /// registered Interfaces
        /// </summary>
        public event StateChangedEventHandler StateChanged;
        /// <summary>
        /// Allows setting of a flag that can deactivate the event which
        /// signals a state change.  This is used if for instance two
        /// lists of different types share a same class.  Switching
        /// between the two, on dispose on the first list the event
        /// signals the state unset.  On setting properties afterwards,
        /// the second table signals states newly set, so the table
        /// is influenced for old settings.
        /// This "Unsetting" of the 
        /// events can then be suppressed by setting this member to true.
        /// False is the default.
        /// </summary>
        public bool SuppressStateChangeEvent
        {
            get
            {
                return m_SuppressStateChangeEvent;
            }
            set
            {
                m_SuppressStateChangeEvent = value;
            }
        }
        #endregion

        #region IDisposable Members

        /// <summary>
        /// Dispose is used to manage the cleanup of the collection contained
        /// within.
        /// </summary>
        public virtual void Dispose()
        {
            // The null check makes a second Dispose skip the loop.
            if (m_list != null)
            {
                foreach (T childConfig in m_list)
                {
                    if (childConfig != null)
                    {
                        childConfig.StateChanged -= new StateChangedEventHandler(item_StateChanged);
                    }
                    // Items are disposed as well as detached, so they must not still be used
                    // through another config, e.g. one filled by InsertBatch.
                    System.IDisposable disposable = childConfig as System.IDisposable;
                    if (disposable != null)
                    {
                        disposable.Dispose();
                    }
                }
            }

            m_configXML = null;
            m_Device = null;
            // After Dispose the list is null, so Count, Add, the indexer and enumeration throw
            // NullReferenceException. The object is not reusable.
            m_list = null;

        }





        #endregion


        #region INotifyPropertyChanged Members

        /// <summary>
        /// ScanView listens to this event for index changes so configurators can manage
        /// the local instance of the datasheet
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        #endregion
    }


    #endregion 
}
