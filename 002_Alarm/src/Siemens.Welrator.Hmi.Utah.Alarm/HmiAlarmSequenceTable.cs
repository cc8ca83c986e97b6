/*
 * Keeps an alarm screen item's column and block configuration outside the ordinary property table.
 * SetScreenItemProperty stores AlarmColumnConfig and AlarmBlockConfig as expando attributes. It
 * splits an AlarmBlockConfigCollection into one object reference per block, named Block_0, Block_1
 * and so on, and GetScreenItemProperty rebuilds the collection from those references on every
 * read. The rebuild takes its project-settings flags from ColumnPropertyInheritance; when the
 * block count differs from Constraints.AlarmColumnIDMatrix.Count, it calls LoadInitState and
 * overwrites AlarmColumnConfig with the default. IPropertyTableContains makes the collection and
 * ColumnPropertyInheritance keys look present, and the localization members turn the two
 * collections into documentation text.
 */
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using System;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// Represents a screenitem alarm sequence table.
    /// </summary>
    public class HmiAlarmSequenceTable : Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem, ISupportLocalizedPropertyValues
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="coreObject"></param>
        public HmiAlarmSequenceTable(ICoreObject coreObject)
            : base(coreObject)
        {
        }
        
        /// <summary>
        /// Set the screenitem property
        /// </summary>
        /// <param name="propertyName">The manager property name</param>
        /// <param name="value">The property value</param>
        protected override void SetScreenItemProperty(string propertyName, object value)
        {
            // AlarmColumnConfig and AlarmBlockConfig are stored as expando attributes on the item,
            // and the early returns keep them from reaching base.SetScreenItemProperty.
            if (propertyName.Equals("AlarmColumnConfig"))
            {
                this.SetHmiScreenItemExpandoAttribute(propertyName, value);
                return;
            }

            if (propertyName.Equals("AlarmBlockConfig"))
            {
                this.SetHmiScreenItemExpandoAttribute(propertyName, value);
                return;
            }

            // The collection is never stored as one value: each block's core object becomes a
            // reference named by its position, so three blocks write Block_0, Block_1 and Block_2.
            // A null value, or one that is not a MessageBlockConfig, writes nothing, and this
            // branch never calls the base setter.
            if (propertyName.Equals("AlarmBlockConfigCollection"))
            {
                Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig.MessageBlockConfig configCollection = value as XmlConfig.MessageBlockConfig;
                int index = 0;
                if (configCollection != null)
                {
                    foreach (Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig.MessageBlock block in configCollection)
                    {
                        this.SetHmiScreenItemExpandoReferencesAttribute("Block_" + index.ToString(), block.HmiObject.CoreObject);
                        index++;
                    }
                }
            }
            else
            {
                base.SetScreenItemProperty(propertyName, value);
            }
        }

        /// <summary>
        /// Checks if contains property name
        /// </summary>       
        protected override bool IPropertyTableContains(object key)
        {
            bool returnValue = base.IPropertyTableContains(key);

            string keyString = key as string;
            // The base table does not hold AlarmBlockConfigCollection, whose data lives only in
            // the Block_n references, so the key is reported as present whenever the base answer
            // is false.
            if (!returnValue && !string.IsNullOrEmpty(keyString) && keyString.Equals("AlarmBlockConfigCollection"))
            {
                return true;
            }
            if (!returnValue && !string.IsNullOrEmpty(keyString) && keyString.Equals("ColumnPropertyInheritance"))
            {
                // Asking about ColumnPropertyInheritance has a side effect: if the getter returns
                // null, UseProjectSettingsForWidthAndAllColumnProperties is written first, so the
                // key holds a value from then on for the cast in
                // GetMessageBlockConfigFromExpandoReferences.
                if (GetScreenItemProperty(keyString, false) == null)
                {
                    this.SetScreenItemProperty(keyString, ColumnPropertyInheritanceFromProject.UseProjectSettingsForWidthAndAllColumnProperties);
                }
                return true;
            }

            return returnValue;
        }

        /// <summary>
        /// Get the screenitem property
        /// </summary>
        /// <param name="propertyName">The manager property name</param>
        /// <param name="ex">if true the expandoAttributes are examined, otherwise the propertyTable</param>
        /// <returns>The expando attribute for the current property or the property itself</returns>
        protected override object GetScreenItemProperty(string propertyName, bool ex)
        {
            // The collection is rebuilt from the stored references on each read, so callers get a
            // new MessageBlockConfig every time. Adding or removing blocks in it changes the
            // stored references only when it is set back through SetScreenItemProperty.
            if (propertyName.Equals("AlarmBlockConfigCollection"))
            {
                return GetMessageBlockConfigFromExpandoReferences();
            }
            return base.GetScreenItemProperty(propertyName, ex);
        }


        /// <summary>
        /// Reads the MessageBlockConfig from Expando-References and adds them to the MessageBlockConfig-Collection;
        /// if the MessageBlockConfig is invalid a default-Block-Collection is created.
        /// </summary>
        private XmlConfig.MessageBlockConfig GetMessageBlockConfigFromExpandoReferences()
        {
            XmlConfig.MessageBlockConfig returnValue = new XmlConfig.MessageBlockConfig(this);
            XmlConfig.MessageBlockConfig messageBlockConfig = new XmlConfig.MessageBlockConfig(this);

            returnValue.Device = this.Device;

            XmlConfig.MessageBlock newBlock = null;

            // None clears both project-settings flags, the width-only mode sets just the
            // column-width flag, and the combined mode sets both. Any other value leaves the flags
            // as the MessageBlockConfig constructor made them.
            ColumnPropertyInheritanceFromProject currentMode = (ColumnPropertyInheritanceFromProject)((IPropertyTable)this)["ColumnPropertyInheritance"];
            switch (currentMode)
            {
                case ColumnPropertyInheritanceFromProject.None:
                    returnValue.UseProjectSettingsForColumnWidth = false;
                    returnValue.UseProjectSettingsForAllProperties = false;
                    break;
                case ColumnPropertyInheritanceFromProject.UseProjectSettingsForWidth:
                    returnValue.UseProjectSettingsForColumnWidth = true;
                    returnValue.UseProjectSettingsForAllProperties = false;
                    break;
                case ColumnPropertyInheritanceFromProject.UseProjectSettingsForWidthAndAllColumnProperties:
                    returnValue.UseProjectSettingsForColumnWidth = true;
                    returnValue.UseProjectSettingsForAllProperties = true;
                    break;
                default:
                    break;
            }

            // Reads at most 39 references, Block_0 to Block_38, and stops at the first missing
            // one. With Block_0 to Block_4 stored and Block_5 absent, the result holds five blocks
            // even if later names exist.
            for (int messageBlockIndex = 0; messageBlockIndex < 39; messageBlockIndex++)
            {
                ICoreObject coreObject = this.GetHmiScreenItemExpandoReferencesAttribute("Block_" + messageBlockIndex.ToString()) as ICoreObject;

                if (coreObject == null)
                {
                    break;
                }

                newBlock = new XmlConfig.MessageBlock(returnValue);
                // Each stored core object is turned back into its HMI object through its handle,
                // the reverse of block.HmiObject.CoreObject in SetScreenItemProperty.
                newBlock.HmiObject = HmiObjectConstants.GetHandleFromCoreObject(coreObject).GetHmiBaseObject();
                returnValue.Add(newBlock);
            }

            returnValue.Device = this.Device;

            // A count that differs from Constraints.AlarmColumnIDMatrix.Count makes LoadInitState
            // run with the device. This includes zero when nothing is stored and that count is not
            // zero. The stored AlarmColumnConfig is then replaced by
            // Constraints.DefaultAlarmColumnConfig, so this read also writes to the item.
            if (returnValue.Count != Constraints.AlarmColumnIDMatrix.Count)
            {
                returnValue.LoadInitState(this.Device);
                ((IPropertyTable)this)["AlarmColumnConfig"] = Constraints.DefaultAlarmColumnConfig;
            }

            return returnValue;
        }

        #region ISupportLocalizedPropertyValues Members

        /// <summary>
        /// Returns the localized value.
        /// </summary>
        /// <param name="propertyName">The propertyName of the localized value.</param>
        /// <returns>Localized Value</returns>
        public string GetLocalizedPropertyValue(string propertyName)
        {
            // Property names other than the two handled below return an empty string.
            string returnValue = string.Empty;

            switch (propertyName)
            {
                case "AlarmBlockConfigCollection":
                    returnValue = this.GetMessageBlockConfigFromExpandoReferences().GetDocumention();
                    break;

                case "AlarmColumnConfigCollection":
                    XmlConfig.AlarmColumnConfig tempAlarmColumnConfig = new XmlConfig.AlarmColumnConfig();
                    // The column XML is read before GetMessageBlockConfigFromExpandoReferences
                    // runs, so if that call resets AlarmColumnConfig to the default, this method
                    // still parses the earlier string.
                    string xmlstring = (string)((IPropertyTable)this)["AlarmColumnConfig"];
                    tempAlarmColumnConfig.Device = this.Device;
                    // The column config gets the rebuilt block collection as its parent and the
                    // device before SetXmlString parses the XML.
                    tempAlarmColumnConfig.ParentMessageBlockConfig = this.GetMessageBlockConfigFromExpandoReferences();
                    tempAlarmColumnConfig.SetXmlString(xmlstring);
                    returnValue = tempAlarmColumnConfig.GetDocumention();
                    break;
            }
            return returnValue;
        }

        /// <summary>
        /// IsPropertyValueLocalizable
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public bool IsPropertyValueLocalizable(string propertyName)
        {
            // Lists the same two names that GetLocalizedPropertyValue handles and
            // IsPropertyValueComplex accepts; a name added to one of these should be added to all
            // three.
            switch (propertyName)
            {
                case "AlarmBlockConfigCollection":
                case "AlarmColumnConfigCollection":
                    return true;
            }
            return false;
        }

        /// <summary>
        /// IsPropertyValueComplex
        /// </summary>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        public bool IsPropertyValueComplex(string propertyName)
        {
            switch (propertyName)
            {
                case "AlarmBlockConfigCollection":
                case "AlarmColumnConfigCollection":
                    return true;
            }
            return false;
        }
        #endregion

        /// <summary>
        /// Returns available tag types.
        /// </summary>
        /// <param name="propertyName">Current property</param>
        /// <returns>Simple data types</returns>
        public override int[] GetAvailableTagTypes(string propertyName)
        {
            // ServerNames and AlarmFilter accept the tag type codes 10 and 11, and every other
            // property gets the single code 0. A new array is built on each call.
            switch (propertyName)
            {
                case "ServerNames":
                case "AlarmFilter":
                    return new int[2] { 10, 11 };
            }
            return new int[1] { 0 };
        }
    }
}
