/*
 * Adapts an ActiveX alarm view screen item so that several of its properties are derived values
 * rather than plain stored ones. Alarm blocks and toolbar permissions are stored as numbered
 * expando references ("Block_n", "Permission_n"). Toolbar visibility is stored as the
 * "ToolbarElements" bit mask and hot keys as the "ToolbarHotKeys" array. GetScreenItemProperty
 * rebuilds the block configuration and permission lists from those references on every call.
 * SetScreenItemProperty splits incoming collections back into them. The toolbar button collection
 * is cached in m_ToolbarElements, and the default buttons are rebuilt from the stored mask, hot
 * keys and permissions when nothing is cached.
 */
#pragma warning disable 633

using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.Scripting;
using MultiLanguageString = Siemens.Automation.Basics.MultiLanguageString;


namespace Siemens.Welrator.Hmi.Utah.Alarm
{
  /// <summary>
  /// Alarm view item that also acts as the factory for its XML column and block configurations and
  /// supplies documentation text for its complex properties.
  /// </summary>
  public class HmiAlarmViewAdvanced : HmiActiveXScreenItem,
                      #region Interfaces
                      IXmlConfigFactory,
                      ISupportLocalizedPropertyValues
                      #endregion Interfaces
  {
    public HmiAlarmViewAdvanced(ICoreObject coreObject)
      : base(coreObject)
    {
    }

    #region IPropertyTable implementation
    /// <summary>
    /// Reports three keys as present even when the base table does not hold them, so the derived
    /// properties answered by GetScreenItemProperty can be looked up like stored ones.
    /// </summary>
    protected override bool IPropertyTableContains(object key)
    {
      bool bResult = base.IPropertyTableContains(key);
      string keyString = key as string;

      if (!bResult && !string.IsNullOrEmpty(keyString) && keyString.Equals("AlarmBlockConfigCollection"))
        return true;
      if (!bResult && !string.IsNullOrEmpty(keyString) && keyString.Equals("ColumnPropertyInheritance"))
      {
        // necessary because of compatibility problems
        if (GetScreenItemProperty(keyString, false) == null)
        {
          // A lookup of this key can write a default, so a project that never stored it reads back
          // Colors. GetMessageBlockConfigFromExpandoReferences then sets both project-setting
          // flags to true.
          SetScreenItemProperty<ColumnPropertyInheritanceFromProject>(keyString, ColumnPropertyInheritanceFromProject.Colors);
        }

        return true;
      }

      if (!bResult && !string.IsNullOrEmpty(keyString) && keyString.Equals("ToolbarPermissionsCollection"))
        return true;

      return bResult;
    }
    #endregion

    /// <summary>
    /// Validates SortString against the current alarm blocks and, when the string was last edited
    /// under another culture, tries to translate its block names into the current culture before
    /// rejecting it. An empty SortString skips these checks and returns the base result.
    /// </summary>
    protected override bool DoIsValid(string propertyName, 
                                      object valueToValidate, 
                                      out MultiLanguageString invalidReason, 
                                      ValidationScenario reason)
    {
      bool bResult = false;

      bResult = base.DoIsValid(propertyName, valueToValidate, out invalidReason, reason);
      if (propertyName.Equals("SortString") && !string.IsNullOrEmpty((string)valueToValidate))
      {
        // Every '-' is removed before splitting, and the trailing ';' is trimmed so no empty token
        // appears; "-Date;Time;" yields the tokens "Date" and "Time".
        string sort = ((string)valueToValidate).Replace("-", ""); 
        string[] sortStrings = sort.TrimEnd(';').Split(';');
        bool foundBlock = false;
        MessageBlockConfig msgCfg = GetMessageBlockConfigFromExpandoReferences();
        // Every token must equal the Name of some block in the freshly built configuration; the
        // first unmatched token sets the result to false and stops the scan.
        for (int i = sortStrings.GetLowerBound(0); i <= sortStrings.GetUpperBound(0); i++)
        {
          foreach (MessageBlock block in msgCfg)
          {
            if (sortStrings[i].Equals(block.Name))
            {
              foundBlock = true;
              break;
            }
          }
          if (!foundBlock)
          {
            bResult = false;
            break;
          }
          foundBlock = false;
        }

        if (!bResult)
        {
          // Convert.ToInt32 turns a missing value into 0, and 0 skips translation, as does an LCID
          // equal to the current culture.
          int cu = Convert.ToInt32(GetScreenItemProperty("LCIDInfoByLastSortStringModification", false));
          if (cu != System.Threading.Thread.CurrentThread.CurrentCulture.LCID && cu != 0)
          {
            for (int i = sortStrings.GetLowerBound(0); i <= sortStrings.GetUpperBound(0); i++)
            {
              foundBlock = false;
              foreach (MessageBlock block in msgCfg)
              {
                // Reads the block's display text in the culture recorded at the last edit, so a
                // token written in that language can be matched and replaced with the current
                // display name.
                string blockname = ((ICoreText)((HmiAlarmTextBlock)block.HmiObject.BaseHmiObject).DisplayName.CoreObject)[new System.Globalization.CultureInfo(cu)];
                if (sortStrings[i].Equals(blockname))
                {
                  valueToValidate = ((string)valueToValidate).Replace(sortStrings[i], block.DisplayName);
                  foundBlock = true;
                  break;
                }
              }
              // One token with no match in the old culture ends validation as invalid, and
              // SortString is left unchanged.
              if (!foundBlock)
                return bResult;
            }
            if (foundBlock)
            {
              // Once every token is translated, the rewritten string and the current LCID are
              // stored, so the next validation in this culture matches directly.
              SetScreenItemProperty("SortString", valueToValidate);
              SetScreenItemProperty<Int32>("LCIDInfoByLastSortStringModification", System.Threading.Thread.CurrentThread.CurrentCulture.LCID);
              bResult = true;
            }
          }
        }
      }

      return bResult;
    }

    /// <summary>
    /// Accepts every property when the device reports the proxy device type compared here; all
    /// other devices use the base validation.
    /// </summary>
    protected override bool DoIsValid(string propertyName,
													   bool raw,
													   bool bReasonRequested,
													   out MultiLanguageString invalidReason)
    {
      invalidReason = null;
      // ProxyDevice kann bei Erwartung des realen Geräts arbeitet und liefert immer true für die Projektierung
      if (Device is IHmiDevice && (((IHmiDevice)Device).DeviceType != null) && (((IHmiDevice)Device).DeviceType.ToString() == "Siemens.Welrator.Hmi.Utah.Device.DeviceProxy_AnyDevice_V0"))
      {
        return (true);
      }

      return base.DoIsValid(propertyName, raw, bReasonRequested, out invalidReason);
    }

    /// <summary>
    /// Locks dependent properties while their enabling setting is off. Toolbar settings need
    /// ShowToolbar, and the focus settings need both SelectionType and SelectionMode to be other
    /// than None. SelectionType needs SelectionMode, and Caption needs ShowCaption; every other
    /// name goes to the base.
    /// </summary>
    protected override bool DoIsReadonly(string propertyName)
    {
      if ("ToolbarElementCollection".Equals(propertyName))
      {
        if (!(bool)GetScreenItemProperty("ShowToolbar", false))
          return true;
      }
      else if ("ToolbarAlignment".Equals(propertyName))
      {
        if (!(bool)GetScreenItemProperty("ShowToolbar", false))
          return true;
      }
      else if ("FocusColor".Equals(propertyName) || "FocusWidth".Equals(propertyName))
      {
        if ((SelectionType)GetScreenItemProperty("SelectionType", false) == SelectionType.None)
          return true;
        if ((SelectionMode)GetScreenItemProperty("SelectionMode", false) == SelectionMode.None)
          return true;
      }
      else if ("SelectionType".Equals(propertyName))
      {
        if ((SelectionMode)GetScreenItemProperty("SelectionMode", false) == SelectionMode.None)
          return true;
      }
      else if ("HitlistRelativeTimeFactor".Equals(propertyName) || "HitlistRelativeTimeFactorType".Equals(propertyName))
      {
        // Besides reporting read-only, this check writes Second and 0 into the time-factor
        // properties while CreateStatics is off, so asking the question changes stored values.
        if (!(bool)GetScreenItemProperty("CreateStatics", false))
        {
          SetScreenItemProperty<HitListRelativeTimeFactorTypes>("HitListRelativeTimeFactorType", HitListRelativeTimeFactorTypes.Second);
          SetScreenItemProperty<Int32>("HitListRelativeTimeFactor", 0);
          return true;
        }
      }
      else if ("Caption".Equals(propertyName))
      {
        if (!(bool)GetScreenItemProperty("ShowCaption", false))
          return true;
      }

      return base.DoIsReadonly(propertyName);
    }

    /// <summary>
    /// Answers four derived properties from expando references or the toolbar cache instead of the
    /// property table. The block configuration is a new object on every call, so changes to a
    /// returned instance are not kept unless it is set back.
    /// </summary>
    protected override object GetScreenItemProperty(string propertyName, bool ex)
    {
      if (propertyName == null)
        throw new ArgumentNullException("propertyName");

      if (propertyName.Equals("AlarmBlockConfigCollection"))
      {
        return GetMessageBlockConfigFromExpandoReferences();
      }
      else if (propertyName.Equals("ToolbarPermissions"))
      {
        // One entry per slot, Permission_0 through Permission_29, in slot order.
        List<Object> lstPermissions = GetToolbarPermissionsFromExpandoReferences();
        if (lstPermissions != null)
          return lstPermissions.ToArray();
        return null;
      }
      else if (propertyName.Equals("ToolbarElementCollection"))
      {
        return InternalToolbarElements;
      }
      else if (propertyName.Equals("ToolbarPermissionsCollection"))
      {
        List<Object> lstPermissions = GetToolbarPermissionsFromExpandoReferences();
        if (lstPermissions == null)
          return null;

        // Wraps the same 30-entry list for callers that expect a collection instead of an array.
        return new SimpleCollectionWrapper(lstPermissions);
      }
      else
      {
        return base.GetScreenItemProperty(propertyName, ex);
      }
    }

    protected override void SetScreenItemProperty(string propertyName, object value)
    {
      if (propertyName == null)
        throw new ArgumentNullException("propertyName");

      // Writes each block's core object as Block_0, Block_1 and onward in collection order. The
      // write is skipped for a deleted item or a missing or transient core object, and so is a
      // value that is not a MessageBlockConfig.
      if (propertyName.Equals("AlarmBlockConfigCollection"))
      {
        if (!IsDeleted && CoreObject != null && !CoreObject.IsTransient)
        {
          MessageBlockConfig msgBlkCfg = value as MessageBlockConfig;
          int i = 0;

          if (msgBlkCfg != null)
          {
            foreach (MessageBlock msgBlk in msgBlkCfg)
            {
              SetHmiScreenItemExpandoReferencesAttribute("Block_" + i.ToString(), ((ICachedObject)msgBlk.HmiObject).CoreObject);
              i++;
            }
          }
        }
      }
      else if (propertyName.Equals("ToolbarElementCollection"))
      {
        // Caches the given collection and derives the stored toolbar state from it: the visibility
        // mask, the hot key array and one permission reference per visible button.
        List<int> hotkeys = new List<int>();
        AlarmViewButtons bits = 0;
        int index = 0;

        m_ToolbarElements = value as ToolbarButtonCollection<AlarmViewButtons>;
        if (m_ToolbarElements != null)
        {
          foreach (ToolbarButton<AlarmViewButtons> button in m_ToolbarElements)
          {
            // Only visible buttons whose id is a defined value other than None contribute a bit
            // and a permission; the rest add a 0 hot key placeholder.
            if (button.Visible && Enum.IsDefined(typeof(AlarmViewButtons), button.ButtonId) && button.ButtonId != AlarmViewButtons.None)
            {
              bits |= button.ButtonId;
              hotkeys.Add((Int32)button.Hotkey);

              ICoreObject permission = null;
              if (null != button.Authorization)
              {
                permission = button.Authorization.CoreObject;
              }
              // The slot index counts every button, visible or not, so Permission_n stays tied to
              // the nth button. Hidden buttons leave their slot as it was, and null is written
              // when a visible button has no authorization.
              SetHmiScreenItemExpandoReferencesAttribute("Permission_" + index.ToString(), permission);
            }
            else
            {
              hotkeys.Add(0);
            }
            index++;
          }
        }
        ((IPropertyTable)this)["ToolbarElements"] = bits;

        Int32[] intHotkeys = hotkeys.ToArray();
        // The array is padded to at least 30 entries and then fully zeroed, so the list built
        // above only sets its length. The refill places each button's hot key at the index
        // HotKeyIndexEsRTMatrix gives for its id; a button mapped to 5 with F2 puts F2 in element
        // 5.
        if (intHotkeys.Length < 30)
        {
          Array.Resize(ref intHotkeys, 30);
        }
        for (Int32 intIndex = 0; intIndex < intHotkeys.Length; intIndex++)
        {
          intHotkeys[intIndex] = 0;
        }
        if (m_ToolbarElements != null)
        foreach (ToolbarButton<AlarmViewButtons> button in m_ToolbarElements)
        {
          intHotkeys[(int)Constraints.HotKeyIndexEsRTMatrix[button.ButtonId]] = (Int32)button.Hotkey; ;
        }

        ((IPropertyTable)this)["ToolbarHotKeys"] = intHotkeys;
        // Raises a change for ToolbarPermissionsCollection because that property is read back from
        // the Permission_ references just written.
        OnObjectChanged(AffectedCategories.ScreenItem, "ToolbarPermissionsCollection", null);
      }
      else if (propertyName.Equals("AlarmColumnConfig"))
      {
        // The four XML configuration strings are stored as expando attributes rather than in the
        // base property table.
        SetHmiScreenItemExpandoAttribute(propertyName, value);
      }
      else if (propertyName.Equals("AlarmBlockConfig"))
      {
        SetHmiScreenItemExpandoAttribute(propertyName, value);
      }
      else if (propertyName.Equals("OperatorAlarmConfig"))
      {
        SetHmiScreenItemExpandoAttribute(propertyName, value);
      }
      else if (propertyName.Equals("HitlistColumnConfig"))
      {
        SetHmiScreenItemExpandoAttribute(propertyName, value);
      }
      else
      {
        base.SetScreenItemProperty(propertyName, value);
      }
    }

    /// <summary>
    /// Supplies the parameter list for the Loaded event when no property is named: two char*
    /// parameters for C, and a single "ByVal item" for every other language. All other events and
    /// properties use the base list.
    /// </summary>
    public override IList<string> ScriptParameters(string propertyName, string eventName, ScriptLanguages scriptLanguage)
    {
      IList<string> script = new List<string>();

      if (scriptLanguage == ScriptLanguages.C)
      {
        if (string.IsNullOrEmpty(propertyName))
        {
          switch (eventName)
          {
            case "Loaded":
              {
                script.Add("char* screenName");
                script.Add("char* objectName");
              }
              break;

            default:
              {
                return base.ScriptParameters(propertyName, eventName, scriptLanguage);
              }
          }

          return script;
        }
      }
      else
      {
        if (string.IsNullOrEmpty(propertyName))
        {
          switch (eventName)
          {
            case "Loaded":
              {
                script.Add("ByVal item");
              }
              break;

            default:
              {
                return base.ScriptParameters(propertyName, eventName, scriptLanguage);
              }
          }

          return script;
        }
      }
      return base.ScriptParameters(propertyName, eventName, scriptLanguage);
    }

    /// <summary>
    /// Cached toolbar collection: null until first read or set. Setting a value that is not a
    /// ToolbarButtonCollection makes it null again, so the next read rebuilds the defaults.
    /// </summary>
    private ToolbarButtonCollection<AlarmViewButtons> m_ToolbarElements;

    /// <summary>
    /// Builds the 26 buttons in a fixed order, then applies the stored state: visibility from the
    /// ToolbarElements mask, hot keys through the matrix index, and authorization from the
    /// permission slot at the same position.
    /// </summary>
    public ToolbarButton<AlarmViewButtons>[] CreateDefaultToolbarButtons()
    {
      IHmiObject device = Device;

      ToolbarButton<AlarmViewButtons>[] retVal = new ToolbarButton<AlarmViewButtons>[]
        {          
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.Ack, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.DisplayHitListContent, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.EnableStatics, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.ViewAssignedBlock, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.EnableSingleAck, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.ToggleVisSingleNonAck, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.ChangePageDown, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.ChangePageFirst, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.ChangePageLast, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.ChangePageUp, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.ViewUnmarkedAlarms, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.ViewMarkedAlarms, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.CompactView, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.ChangeView, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.ViewAsUnmarked, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.ChangeSortingDown, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.ChangeSortingUp, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.AckAll, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.Reset, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.DisableEnableVisibility, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.ResetAllViewProperties, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.DisableDynamicsSettings, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.ChangeOperatorAlarmBack, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.ChangeOperatorAlarmNext, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.ChangeOperatorAlarmLastResult, device),
          new ToolbarButton<AlarmViewButtons>(AlarmViewButtons.CacheSwitch, device)

        };

      AlarmViewButtons visibleToolbarElements = (AlarmViewButtons)((IPropertyTable)this)["ToolbarElements"];
      int[] toolbarHotKeys = (int[])((IPropertyTable)this)["ToolbarHotKeys"];

      List<object> lstPermissions = GetToolbarPermissionsFromExpandoReferences();
      int intIndex = 0;

      foreach (ToolbarButton<AlarmViewButtons> button in retVal)
      {
        // A button is visible when its id shares a bit with the mask; with only the Ack and AckAll
        // bits set, only those two buttons are visible.
        button.Visible = ((button.ButtonId & visibleToolbarElements) == 0) ? false : true;
        if (toolbarHotKeys != null)
          button.Hotkey = (System.Windows.Forms.Keys)toolbarHotKeys[(int)Constraints.HotKeyIndexEsRTMatrix[button.ButtonId]];
        // Button i reads Permission_i, which SetScreenItemProperty wrote by position in the saved
        // collection, so both must use the same button order.
        if (lstPermissions != null && lstPermissions[intIndex] != null)
          button.Authorization = (Common.Base.HmiObjectHandle)lstPermissions[intIndex];
        intIndex++;
      }
      return retVal;
    }

    /// <summary>
    /// Built lazily from the stored state the first time it is needed and reused until the toolbar
    /// collection is set again.
    /// </summary>
    private ToolbarButtonCollection<AlarmViewButtons> InternalToolbarElements
    {
      get
      {
        if (m_ToolbarElements == null)
        {
          m_ToolbarElements = new ToolbarButtonCollection<AlarmViewButtons>(CreateDefaultToolbarButtons());
        }

        return m_ToolbarElements;
      }
    }

    #region IXmlConfigFactory implementation

    /// <summary>
    /// Creates a column only for a block id listed in AlarmColumnIDMatrix and attaches the matching
    /// text block when the text block manager is available. An unknown id returns null.
    /// </summary>
    public IAlarmColumn CreateAlarmColumn(IAlarmColumnConfig parent, AlarmBlockID blockId)
    {
      foreach (KeyValuePair<AlarmBlockID, AlarmTextBlockIds> pair in Constraints.AlarmColumnIDMatrix)
      {
        if (blockId == pair.Key)
        {
          IColumnBase retVal = new AlarmColumn(parent);
          retVal.BlockID = (int)blockId;
          AlarmTextBlockManager textBlockManager = ManagerHost[typeof(HmiAlarmTextBlock)] as AlarmTextBlockManager;
          if (textBlockManager != null)
          {
            retVal.HmiObject = textBlockManager.GetAlarmTextBlockFromId(Device, pair.Value).GetHmiObject();
          }
          return retVal as IAlarmColumn;
        }
      }

      return null;
    }

    /// <summary>
    /// Both arguments are ignored; the configuration is always rebuilt from this item's Block_
    /// references.
    /// </summary>
    public IMessageBlockConfig CreateMessageBlockConfig(IHmiObject device, IHmiObject parent)
    {
      return GetMessageBlockConfigFromExpandoReferences();
    }

    public IAlarmColumnConfig CreateAlarmColumnConfig(IHmiObject device, IMessageBlockConfig parent)
    {
      return CreateAlarmColumnConfig(parent);
    }

    /// <summary>
    /// The parent argument is ignored; the new column configuration is always tied to a freshly
    /// built block configuration.
    /// </summary>
    public IAlarmColumnConfig CreateAlarmColumnConfig(IMessageBlockConfig parent)
    {
      return new AlarmColumnConfig(GetMessageBlockConfigFromExpandoReferences());
    }
    #endregion

    #region ISupportLocalizedPropertyValues implementation
    /// <summary>
    /// Returns the documentation text for the five complex properties, building each configuration
    /// from current data. The column and operator configurations are parsed from the XML strings in
    /// the property table. Any other name yields an empty string.
    /// </summary>
    public string GetLocalizedPropertyValue(string propertyName)
    {
      string propertyValue = string.Empty;

      switch (propertyName)
      {
        case "AlarmBlockConfigCollection":
          {
            MessageBlockConfig alarmBlockConfig = GetMessageBlockConfigFromExpandoReferences();
            propertyValue = alarmBlockConfig.GetDocumention();
          }
          break;

        case "AlarmColumnConfigCollection":
          {
            AlarmColumnConfig alarmColumnConfig = new AlarmColumnConfig();
            string columnsXmlString = (string)((IPropertyTable)this)["AlarmColumnConfig"];

            alarmColumnConfig.Device = Device;
            alarmColumnConfig.ParentMessageBlockConfig = GetMessageBlockConfigFromExpandoReferences();
            alarmColumnConfig.SetXmlString(columnsXmlString);

            propertyValue = alarmColumnConfig.GetDocumention();
          }
          break;

        case "HitListColumnConfigCollection":
          {
            HitListColumnConfig alarmColumnConfig = new HitListColumnConfig();
            string columnsXmlString = (string)((IPropertyTable)this)["HitlistColumnConfig"];

            alarmColumnConfig.Device = Device;
            alarmColumnConfig.SelectedAlarmTextBlocks = GetMessageBlockConfigFromExpandoReferences();
            alarmColumnConfig.SetXmlString(columnsXmlString);

            propertyValue = alarmColumnConfig.GetDocumention();
          }
          break;

        case "OperatorAlarmConfigCollection":
          {
            OperationMessageConfig operatorConfig = new OperationMessageConfig();
            string opMessagesXmlString = (string)((IPropertyTable)this)["OperatorAlarmConfig"];

            operatorConfig.Device = Device;
            operatorConfig.SetXmlString(opMessagesXmlString);

            propertyValue = operatorConfig.GetDocumention();
          }
          break;

        case "ToolbarElementCollection":
          {
            propertyValue = InternalToolbarElements.GetDocumentation();
          }
          break;

        default:
          break;
      }

      return propertyValue;
    }

    /// <summary>
    /// These five names must match the cases handled by GetLocalizedPropertyValue.
    /// </summary>
    public bool IsPropertyValueLocalizable(string propertyName)
    {
      switch (propertyName)
      {
        case "AlarmBlockConfigCollection":
        case "AlarmColumnConfigCollection":
        case "HitListColumnConfigCollection":
        case "OperatorAlarmConfigCollection":
        case "ToolbarElementCollection":
          return true;
      }

      return false;
    }

    /// <summary>
    /// The same five names are reported as complex, in step with IsPropertyValueLocalizable.
    /// </summary>
    public bool IsPropertyValueComplex(string propertyName)
    {
      switch (propertyName)
      {
        case "AlarmBlockConfigCollection":
        case "AlarmColumnConfigCollection":
        case "HitListColumnConfigCollection":
        case "OperatorAlarmConfigCollection":
        case "ToolbarElementCollection":
          return true;
      }

      return false;
    }

    /// <summary>
    /// Always reads all 30 Permission_ slots, so the list has 30 entries and its positions match
    /// the toolbar button positions.
    /// </summary>
    private List<Object> GetToolbarPermissionsFromExpandoReferences()
    {
      List<Object> lstPermissions = new List<object>();
      for (int intIndex = 0; intIndex < 30; intIndex++)
      {
        ICoreObject coreObject = GetHmiScreenItemExpandoReferencesAttribute("Permission_" + intIndex.ToString()) as ICoreObject;
        lstPermissions.Add(HmiObjectConstants.GetHandleFromCoreObject(coreObject));
      }
      return lstPermissions;
    }

    /// <summary>
    /// Rebuilds the block configuration from the Block_ references on every call, applying the
    /// column inheritance setting first.
    /// </summary>
    private Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig.MessageBlockConfig GetMessageBlockConfigFromExpandoReferences()
    {
      Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig.MessageBlockConfig retVal = new
        Siemens.Welrator.Hmi.Utah.Alarm.XmlConfig.MessageBlockConfig(this);

      retVal.Device = Device;
      XmlConfig.MessageBlock msgBlk = null;
      ColumnPropertyInheritanceFromProject propertyInheritance = (ColumnPropertyInheritanceFromProject)((IPropertyTable)this)["ColumnPropertyInheritance"];

      // None clears both flags; ColumnWidth inherits only widths; Colors inherits widths and all
      // other properties. Any other value leaves the configuration's own defaults.
      switch (propertyInheritance)
      {
        case ColumnPropertyInheritanceFromProject.None:
          retVal.UseProjectSettingsForColumnWidth = false;
          retVal.UseProjectSettingsForAllProperties = false;
          break;
        case ColumnPropertyInheritanceFromProject.ColumnWidth:
          retVal.UseProjectSettingsForColumnWidth = true;
          retVal.UseProjectSettingsForAllProperties = false;
          break;
        case ColumnPropertyInheritanceFromProject.Colors:
          retVal.UseProjectSettingsForColumnWidth = true;
          retVal.UseProjectSettingsForAllProperties = true;
          break;
      }
      // Reading stops at the first empty slot, so blocks must sit in contiguous slots from
      // Block_0; at most 39 are read.
      for (int i = 0; i < 39; i++)
      {
        ICoreObject coreObject = GetHmiScreenItemExpandoReferencesAttribute("Block_" + i.ToString()) as ICoreObject;
        if (coreObject == null)
          break;
        msgBlk = new XmlConfig.MessageBlock(retVal);
        msgBlk.HmiObject = HmiObjectConstants.GetHandleFromCoreObject(coreObject).GetHmiBaseObject();
        retVal.Add(msgBlk);
      }

      retVal.Device = Device;
      // When the number of blocks read differs from the number of matrix entries (for example 0
      // when nothing has been stored yet), LoadInitState is called on the configuration for the
      // device.
      if (retVal.Count != Constraints.AlarmColumnIDMatrix.Count)
      {
        retVal.LoadInitState(Device);
      }

      return retVal;
    }
    #endregion

    /// <summary>
    /// Adds resizing and scaling to whatever the base item allows.
    /// </summary>
    public override TabObjectType AllowedActions
    {
      get
      {
        return base.AllowedActions | TabObjectType.Resize | TabObjectType.Scale;
      }
    }
  }
}
