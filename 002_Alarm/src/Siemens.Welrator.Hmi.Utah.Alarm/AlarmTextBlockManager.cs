using System;




namespace Siemens.Welrator.Hmi.Utah.Alarm
{
  /// <summary>
  /// Manager for the alarm text blocks.
  /// </summary>
  [Siemens.Welrator.Hmi.Utah.Common.Base.UtahManagerAttribute]
  [Siemens.Welrator.Hmi.Utah.Common.Base.UtahLocalAttribute]
  public class AlarmTextBlockManager : Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectManager
  {
    /// <summary>
    /// Constructs a new instance of the AlarmTextBlockManager.
    /// </summary>
    public AlarmTextBlockManager()
      : base(typeof(HmiAlarmTextBlock))
    {}

    /// <summary>
    /// Creates a new instance of the corresponding business logic.
    /// </summary>
    /// <param name="data">The core object to create the business logic for.</param>
    /// <param name="device">The device that contains the core object to create busines logic for.</param>
    /// <returns>The business logic object for the corresponding core object.</returns>
    protected override Common.Base.HmiObject CreateBusinessLogic(Automation.ObjectFrame.ICoreObject data, Common.Base.IHmiObject device)
    {
      // The core object and device arguments are not used; the block is built only through the
      // HmiAlarmTextBlock factory.
      return HmiAlarmTextBlock.CreateHmiAlarmTextBlock();    
    }

    /// <summary>
    /// Gets the AlarmTextBlock from it's ID.
    /// </summary>
    /// <param name="id">The Id of the alarm text block.</param>
    /// <returns>The AlarmTextBlock with the given ID or null if none is found.</returns>
    public Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandle GetAlarmTextBlockFromId(Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject device, AlarmTextBlockIds id)
    {
      IHmiAlarmTextBlock alarmTextBlock;

      alarmTextBlock = Helper.GetAlarmTextBlock(device, id);

      if (alarmTextBlock != null)
      {
        return alarmTextBlock.Handle;
      }

      // No block for this id gives HmiObjectHandle.Empty, never null, so callers should compare
      // against Empty.
      return Common.Base.HmiObjectHandle.Empty;
    }

    /// <summary>
    /// Method is called to determine if property descriptors for this manager's instances
    /// are to be modified. If the specified object type should be modified, the resultant collection
    /// is to be returned from this method.
    /// Note: The TypeDescriptionProvider infrastructure will only call this method once per instance
    /// of this manager, so the result should be cached. The result, per specifications, should not be invalidated.
    /// </summary>
    /// <param name="parameter">The object containing the needed parameters for <see cref="Utah.Common.Base.HmiObjectManager.ModifyProperties(Utah.Common.Base.PropertyDescriptorParameterObject)"/>.</param>
    /// <returns>The modified properties.</returns>
    public override System.ComponentModel.PropertyDescriptorCollection ModifyProperties(Common.Base.PropertyDescriptorParameterObject parameter)
    {
        // Starts empty, so a null base result ends as an empty collection rather than null.
        System.ComponentModel.PropertyDescriptorCollection descriptors = new System.ComponentModel.PropertyDescriptorCollection(null);
        
        System.ComponentModel.PropertyDescriptorCollection returnCollection;

        returnCollection = base.ModifyProperties(parameter);

        AlarmTextBlockManager_PropertyDescriptorParameterObject paramObject = parameter as AlarmTextBlockManager_PropertyDescriptorParameterObject;

        // Any other parameter type gets the base result unfiltered.
        if (paramObject == null)
        {
          return returnCollection;
        }

      // SubType must be set before this call, since StartsWith is called on it unchecked.
      String subType = paramObject.SubType;

        if (returnCollection != null)
        {
            foreach (System.ComponentModel.PropertyDescriptor pd in returnCollection)
            {
                // Subtypes starting with "SystemBlock" keep every property; all others lose
                // "Format" and "Preview". Example: base yields Name, Format, Preview; a non-system
                // block gets only Name.
                if (subType.StartsWith("SystemBlock")
                    || (!subType.StartsWith("SystemBlock") && pd.Name != "Format" && pd.Name != "Preview"))
                {
                    descriptors.Add(pd);
                }
            }
        }
        
        return descriptors;
    }
  }


  /// <summary>
  /// Carries the block's SubType into ModifyProperties, which filters descriptors only when handed
  /// this type.
  /// </summary>
  public class AlarmTextBlockManager_PropertyDescriptorParameterObject : Utah.Common.Base.PropertyDescriptorParameterObject
  {
    private String m_SubType;

    public String SubType
    {
      get { return m_SubType; }
      set { m_SubType = value; }
    }

    public AlarmTextBlockManager_PropertyDescriptorParameterObject(
     Common.Base.IHmiObject device, Type type, Attribute[] attributes, System.ComponentModel.PropertyDescriptorCollection proxyProperties, Utah.Common.Base.PropertyDescriptorScenario scenario)
      : base(device, type, attributes, proxyProperties, scenario)
    {
    }
  }


}
