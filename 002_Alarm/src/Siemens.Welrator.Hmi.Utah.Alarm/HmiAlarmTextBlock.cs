using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.ComponentModel;

using Siemens.Welrator.HwConfiguration.Hmi.Model;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics;

using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Localize;

using Siemens.Welrator.Hmi.Utah.Device;

using Siemens.Welrator.Hmi.Utah.Alarm;


using Siemens.Automation.ObjectFrame.Events;

using ObjectChangedEventArgs = Siemens.Automation.ObjectFrame.Events.ObjectChangedEventArgs;


namespace Siemens.Welrator.Hmi.Utah.Alarm
{
  /// <summary>
  /// Represents the HMI alarm text block.
  /// </summary>
  [TypeConverter(typeof(LocalizableTypeConverter))]
  public class HmiAlarmTextBlock : HmiObjectEnhancer, IHmiAlarmTextBlock, IHmiLimitsService, IPropertyDescriptor
  {
      /// <summary>
      /// Not referenced by any code in this class.
      /// </summary>
      internal const string MODIFY_PROPERTIES_FILTER_SUBTYPE = "coreSubtype";

      /// <summary> 
      /// Attributes of alarm text block
      /// </summary>
      private IHmiAlarmTextBlockAttributes m_HmiAlarmTextBlockAttributes;

      /// <summary>
      /// This is held only in memory, not in the attribute set. ObjectLoaded restores it from the
      /// template for the Id, and the Format getter rewrites it for Time blocks.
      /// </summary>
      private AlarmTextBlockFormats m_EnabledFormats;

      /// <summary>
      /// The dictionary that stores all CoreTexts and the corresponding the HMI properties names
      /// </summary>
      [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
      private Dictionary<ICoreText, string> m_CoreTextPropertyNameDictionary = new Dictionary<ICoreText, string>(1);
      

      /// <summary>
      /// Gets the CoreAttributes in the HmiAlarmTextBlock.
      /// </summary>
      private IHmiAlarmTextBlockAttributes HmiAlarmTextBlockAttributes
      {
          get
          {
              // The attribute set is fetched once and cached. DoClearAllAttributeSets resets the
              // cache to null, so the next access fetches it again. If the set is not an
              // IHmiAlarmTextBlockAttributes, the "as" cast yields null and the fetch is retried
              // on every access.
              if (this.m_HmiAlarmTextBlockAttributes == null)
              {
                  this.m_HmiAlarmTextBlockAttributes = (this.CoreObject.GetAttributeSet(typeof(IHmiAlarmTextBlockAttributes)) as IHmiAlarmTextBlockAttributes);
              }

              return this.m_HmiAlarmTextBlockAttributes;
          }
      }

      /// <summary>
      /// Core object that represents the display name of the alarm.
      /// </summary>
      internal ICoreText DisplayName_Internal
      {
          get 
          {
              // Ids 1 to 10 are the alarm text labels. Their display name comes from the context
              // through the helper, not from this block's attributes. Every other id, including 0
              // and negatives, reads the stored attribute.
              if ((int)this.Id <= 10 && (int)this.Id >= 1)
              {
                  return Helper.GetAlarmTextLableCoreText(this.Context, (int)this.Id);
              }
              else
              {
                  return HmiAlarmTextBlockAttributes.DisplayName;
              }
            }
            
          set 
          {
            // Any id of 10 or below drops the assignment without an error, so a set on a label
            // block leaves the value unchanged.
            if ((int)this.Id > 10)  //Can't modify the AlarmTextLables
            {
                // The old text must be unregistered before it is replaced. Otherwise it keeps its
                // TextChangedEvent handler and dictionary entry, and its edits would still be
                // reported as DisplayName changes.
                UnRegisterCoreText(this.HmiAlarmTextBlockAttributes.DisplayName);
                HmiAlarmTextBlockAttributes.DisplayName = value;
                RegisterCoreText(this.HmiAlarmTextBlockAttributes.DisplayName, PropertyConstants.DisplayName);
            }
          }
      }

      /// <summary>
      /// Prevents an instance of type HmiAlarmTextBlock from being created.
      /// </summary> 
      [SuppressMessage("Microsoft.Design", "CA1062:ValidateArgumentsOfPublicMethods", MessageId = "0",
          Justification = "No arguments to validate.")]
      [SuppressMessage("Microsoft.Design", "CA1006:DoNotNestGenericTypesInMemberSignatures",
          Justification = "Use of .NET Framework type")]
      protected HmiAlarmTextBlock()
      {}

      
      /// <summary>
      /// Factory method for lazy creation of object by manager class(es).
      /// </summary>
      /// <returns>A new instance of the <see cref="HmiAlarmTextBlock"/> type.</returns>
      [SuppressMessage("Microsoft.Naming", "CA1716:IdentifiersShouldNotMatchKeywords", MessageId = "0",
          Justification = "Name of the method is defined by the Design Architecture.")]
      internal static HmiAlarmTextBlock CreateHmiAlarmTextBlock()
      {
        // The constructor is protected, so the managers create instances only through this
        // factory.
        return new HmiAlarmTextBlock();
      }
    
    

    /// <summary>
    /// Gets the availalble formats for the alarms in bit pattern mode.
    /// </summary>
      [Browsable(false)]
      [NotScan]
      public AlarmTextBlockFormats EnabledFormats
    {
      get
      {
        // For Time blocks this value is current only after the Format getter has run, because that
        // getter recomputes it.
        return m_EnabledFormats;
      }
      set
      {
        m_EnabledFormats = value;
      }
    }
    

      #region "Core properties"

      /// <summary>
      /// Gets or sets the display name of the alarm.
      /// </summary>
      /// <value>The display name of the alarm.</value>
      /// <exception cref="T:System.ArgumentNullException">If the value to be set to the text reference is null.</exception>
      [Category(CategoryConstants.General)]
      [TextCategory(CategoryName = "AlarmTC_AlarmClass01")]
      [PropertyAdapter("Siemens.Welrator.Hmi.Utah.Common.Utils.Globalization.HmiTextReferenceAdapter")]
      [ApplicableType(
        ".Globalization.HmiText", 
        EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIMultilineTextDropDownEditor, Siemens.Welrator.Hmi.Common.UI", 
        TypeConverter = "Siemens.Welrator.Hmi.Utah.Globalization.HmiTextTypeConverter, Siemens.Welrator.Hmi.Globalization.Managers.Scan" 
        )]
      [Description("Gets or sets the display name of the alarm text block.")]
      public HmiObjectHandle DisplayName
      {
          get
          {
              // The current core text, which may be a shared label for ids 1 to 10, is wrapped as
              // a handle for this block's device.
              return HmiObjectConstants.GetHandleFromCoreObject((ICoreObject)DisplayName_Internal, this.Device);
          }
          set
          {
              // A null handle is rejected. A non-null handle must wrap an ICoreText, otherwise the
              // cast throws InvalidCastException.
              if (null == value)
              {
                  throw new ArgumentNullException("value");
              }

              // For ids 1 to 10 this assignment has no effect; see DisplayName_Internal.
              DisplayName_Internal = (ICoreText)value.CoreObject;
          }
      }

      /// <summary>
      /// Gets the ID of the alarm.
      /// </summary>
      /// <value>The ID of the alarm.</value>
      [Category(CategoryConstants.General)]
      [TypeConverter(typeof(AlarmTextBlockIdTypeConverter))]
      [Description("Gets the Id of the alarm text block.")]
      public AlarmTextBlockIds Id
      {
          get
          {
              return HmiAlarmTextBlockAttributes.Id;
          }
          set
          {
              HmiAlarmTextBlockAttributes.Id = value;
          }
      }

      /// <summary>
      /// Gets or sets the length.
      /// </summary>
      /// <value>The length.</value>
      [Category(CategoryConstants.General)]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
      [TypeConverter(typeof(IntegerTypeConverter))]
      [Description("Gets or sets the length of the alarm text block.")]
      public int Length
      {
          get
          {
              // For Date, Time and Duration the length follows from the format preview. For
              // example, an 8-character preview gives a length of 8, whatever is stored.
              if (this.Id == AlarmTextBlockIds.Date ||
                   this.Id == AlarmTextBlockIds.Time ||
                   this.Id == AlarmTextBlockIds.Duration)
              {
                  return this.Preview.Length;
              }
              else
              {
                  return HmiAlarmTextBlockAttributes.Length;
              }
          }
          set
          {
              if (this.Id == AlarmTextBlockIds.Date ||
                   this.Id == AlarmTextBlockIds.Time ||
                   this.Id == AlarmTextBlockIds.Duration)
              {
                  // The incoming value is ignored for these ids. The stored length is overwritten
                  // with the preview length so the attribute stays consistent with the format.
                  HmiAlarmTextBlockAttributes.Length = this.Preview.Length;
              }
              else
              {
                  HmiAlarmTextBlockAttributes.Length = value;
              }
          }
      }


      /// <summary>
      /// Gets or sets whether the alarm should flash when the alarm is shown within alarm view(s).
      /// </summary>
      /// <value>The visible state of the alarm.</value>
      [Category(CategoryConstants.General)]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
      [TypeConverter(typeof(BooleanTypeConverter))]
      [Description("Gets or sets the flashing of the alarm text block.")]
      public bool Flashing
      {
          get
          {
              return HmiAlarmTextBlockAttributes.Flashing;
          }
          set
          {
              HmiAlarmTextBlockAttributes.Flashing = value;
          }
      }

      /// <summary>
      /// Gets or sets the horizontal alignment of the text in the alarm text block.
      /// </summary>
      /// <value>The horizontal alignment of the text in the alarm.</value>
      [Category(CategoryConstants.General)]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
      [TypeConverter(typeof(UIEnumTypeConverter))]
      [Description("Gets or sets the horizontal alignment of the text in the alarm text block.")]
      public AlarmTextBlockAlignments Alignment
      {
          get
          {
              return HmiAlarmTextBlockAttributes.Alignment;
          }
          set
          {
              HmiAlarmTextBlockAttributes.Alignment = value;
          }
      }
      
      /// <summary>
      /// Gets or sets whether the alarm text block is selected for the alarm view(s).
      /// </summary>
      /// <value>The selection state of the alarm.</value>
      [Category(CategoryConstants.General)]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIBooleanCheckBoxEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
      [TypeConverter(typeof(BooleanTypeConverter))]
      [Description("Gets or sets if the alarm text block is selected for the alarm view(s).")]
      public bool Selected
      {
          get
          {
              return HmiAlarmTextBlockAttributes.Selected;
          }
          set {
              HmiAlarmTextBlockAttributes.Selected = value;
          }
      }

      /// <summary>
      /// Gets the display format of the alarm.
      /// </summary>
      /// <value>The display format of the alarm.</value>
      [Category(CategoryConstants.Format)]
      [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.UIEnumComboEditor, Siemens.Welrator.Hmi.Common.UI", typeof(System.Drawing.Design.UITypeEditor))]
      [TypeConverter(typeof(UIEnumTypeConverter))]
      [Description("Gets or sets the display format of the alarm text block.")]
      public AlarmTextBlockFormats Format
      {
          // This getter has side effects. For Time blocks it recomputes EnabledFormats and can
          // rewrite the stored format.
          get
          {
              if (this.Id == AlarmTextBlockIds.Time)
              {
                  if (((IHmiDevice)this.Device).TimeFormatting == TimeFormattingEnum.hh_colon_mm_dot_ss_dot_ffffff)
                  {

                      // With the hh:mm.ss.ffffff device formatting, the flags are replaced, not
                      // extended. Only ShortTime and LongTime remain allowed.
                      this.EnabledFormats = AlarmTextBlockFormats.ShortTime;
                      this.EnabledFormats |= AlarmTextBlockFormats.LongTime;

                      // A stored format outside the two allowed values is coerced to ShortTime,
                      // which writes to the attribute set during a read.
                      if (this.HmiAlarmTextBlockAttributes.Format != AlarmTextBlockFormats.LongTime && this.HmiAlarmTextBlockAttributes.Format != AlarmTextBlockFormats.ShortTime)
                          this.HmiAlarmTextBlockAttributes.Format = AlarmTextBlockFormats.ShortTime;
                  }
                  else
                  {
                      // This branch ORs into the existing flags without clearing them first. Flags
                      // already present stay set.
                      this.EnabledFormats |= AlarmTextBlockFormats.HMSms;
                      this.EnabledFormats |= AlarmTextBlockFormats.HMS;
                      this.EnabledFormats |= AlarmTextBlockFormats.HMmsWithDuration;
                      this.EnabledFormats |= AlarmTextBlockFormats.HMWithDuration;
                      this.EnabledFormats |= AlarmTextBlockFormats.MSWithDuration;
                      this.EnabledFormats |= AlarmTextBlockFormats.ShortTime;
                      this.EnabledFormats |= AlarmTextBlockFormats.MS;
                      this.EnabledFormats |= AlarmTextBlockFormats.LongTime;
                  }
              }

              return HmiAlarmTextBlockAttributes.Format;
          }
          set
          {
              HmiAlarmTextBlockAttributes.Format = value;
              // Preview is derived from Format, so listeners must be told to re-read it.
              OnObjectChanged(PropertyConstants.Preview, "");
          }
      }

      /// <summary>
      /// Gets an example preview of the currently selected format.
      /// </summary>
      /// <value>The preview for the alarm.</value>
      [Category(CategoryConstants.Format)]
      [Description("Gets an example preview of the currently selected format.")]
      public string Preview
      {
          get
          {
              if (this.Id == AlarmTextBlockIds.Date)
              {
                  // All three previews depend on the device time settings. This is why Date, Time
                  // and Duration blocks listen to device changes in
                  // OnChangedEventListenerStateChanged.
                  return Helper.GetPreviewForDate(this.Format, ((IHmiDevice)this.Device).TimeFormatting);
              }
              else if (this.Id == AlarmTextBlockIds.Time)
              {
                  return Helper.GetPreviewForTime(this.Format, ((IHmiDevice)this.Device).TimeFormatting, ((IHmiDevice)this.Device).TimeDisplay);
              }
              else if (this.Id == AlarmTextBlockIds.Duration)
              {
                  return Helper.GetPreviewForDuration(this.Format, ((IHmiDevice)this.Device).TimeFormatting);
              }
              else
              {
                  // Blocks other than Date, Time and Duration have no preview.
                  return string.Empty;
              }
          }
      }

      /// <summary>
      /// Gets or sets the maximum length.
      /// </summary>
      [Browsable(false)]
      [NotScan]
      public int Maximum
      {
          get
          {
              // The setter ignores its value. int.MaxValue acts as "no upper bound" when the proxy
              // gives no maximum for Length.
              return int.MaxValue;
          }
          set
          {
          }
      }

      /// <summary>
      /// Gets or sets the minimum length.
      /// </summary>
      [Browsable(false)]
      [NotScan]
      public int Minimum
      {
          get
          {
              // The setter ignores its value. int.MinValue acts as "no lower bound" when the proxy
              // gives no minimum for Length.
              return int.MinValue;
          }
          set
          {
          }
      }

      /// <summary>
      /// Gets the amount that is used to increment the size when using a spinner.
      /// </summary>
      [Browsable(false)]
      [NotScan]
      public int Increment
      {
          get
          {
              return 1;
          }
          set
          {
          }
      }


      /// <summary>
      /// Gets the limits when using the specified property descriptor
      /// </summary>
      [Browsable(false)]
      [NotScan]
      public Limits this[PropertyDescriptor pd]
      {
          get
          {
              // Limits.Empty is returned for a null descriptor and for every property except
              // Length.
              Limits limits = Limits.Empty;
              if (pd != null)
              {
                  int min = Minimum;
                  int max = Maximum;

                  object minValue = null;
                  object maxValue = null;

                  IHmiDeviceProxy proxy = Proxy as IHmiDeviceProxy;
                  PropertyResults result = PropertyResults.NotAvailableOrNoAuthorization;

                  switch (pd.Name)
                  {
                      case "Length":
                          if (proxy != null)
                          {
                              // Each bound is taken from the proxy only when the proxy answers OK,
                              // so the bounds fall back independently. An OK value must be a boxed
                              // int, otherwise the unboxing cast throws InvalidCastException.
                              minValue = proxy.GetMinValue("Length", out result);
                              if (PropertyResults.OK == result)
                              {
                                  min = (int)minValue;
                              }

                              maxValue = proxy.GetMaxValue("Length", out result);
                              if (PropertyResults.OK == result)
                              {
                                  max = (int)maxValue;
                              }
                          }
                          // Without a device proxy, Length gets the full int range.
                          limits = new Limits(min, max);
                          break;
                  }
              }



              return limits;
          }
      }

      #endregion "Core properties"



      #region IPropertyDesciptor Members


      /// <summary>
      /// Gets the user key for the specific instance of this class.
      /// </summary>
      /// <param name="attributes">Atributes.</param>
      /// <param name="proxyProperties">Property properties.</param>
      /// <returns>The user key.</returns>
      [SuppressMessage("Microsoft.Usage", "CA2241:ProvideCorrectArgumentsToFormattingMethods")]
      String IPropertyDescriptor.GetPropertyUserKey(Attribute[] attributes, PropertyDescriptorCollection proxyProperties)
      {
          // Prototypes, and instances with any other subtype, return null.
          if (!this.IsPrototype)
          {
              // Any subtype starting with "SystemBlock" shares one key. The other two subtypes
              // must match exactly.
              if (this.CoreAttributes.Subtype.StartsWith("SystemBlock"))
              {
                  return "SYSTEM BLOCK PROPERTIES";
              }
              else if (this.CoreAttributes.Subtype == "UserTextBlock")
              {
                  return "USER TEXT BLOCK PROPERTIES";
              }
              else if (this.CoreAttributes.Subtype == "ProcessValueBlock")
              {
                  return "PROCESS VALUE BLOCK PROPERTIES";
              }
          }
          return null;
      }

      /// <summary>
      /// Method is called to determine if property descriptors for this type are to be modified.
      /// If the specified object type should be modified, the resultant collection is to be returned from this method.
      /// Note: The TypeDescriptionProvider infrastructure will only call this method once per type per process,
      /// so the result should be cached. The result, per specifications, should not be invalidated.
      /// </summary>
      /// <param name="attributes">Attributes.</param>
      /// <param name="proxyProperties">Property properties.</param>
      /// <returns>The modified properties.</returns>
      PropertyDescriptorCollection IPropertyDescriptor.ModifyProperties(Attribute[] attributes, PropertyDescriptorCollection proxyProperties)
      {
          // The subtype is passed on so the manager can shape the descriptors for each block kind.
          AlarmTextBlockManager_PropertyDescriptorParameterObject manager = new AlarmTextBlockManager_PropertyDescriptorParameterObject(this.Device, this.GetType(), attributes, proxyProperties, this.PropertyDescriptorScenario);

          manager.SubType = this.CoreAttributes.Subtype;

          return ((HmiObjectManager)this.Manager).ModifyProperties(manager);
      }

      PropertyDescriptorScenario IPropertyDescriptor.PropertyDescriptorScenario
      {
          get
          {
              return base.PropertyDescriptorScenario;
          }
          set
          {
              base.PropertyDescriptorScenario = value;
          }
      }

      #endregion

      #region "Override"

      /// <summary>
      /// Returns a value indicating whether the invalid value of the property shoud be written to the project.
      /// </summary>
      /// <param name="propertyName">Name of the property.</param>
      /// <returns>If the value is not readonly returns true, else false.</returns>
      protected override bool DoCanWriteInvalidValue(String propertyName)
      {
          // An invalid Name is never written to the project; invalid values of every other
          // property may be. propertyName must not be null here.
          if (propertyName.Equals("Name"))
          {
              return false;
          }
          else
          {
              return true;
          }

      }

      /// <summary>
      /// Returns a value indicating whether the specified property can be set.
      /// </summary>
      /// <param name="propertyName">Name of the property.</param>
      /// <returns>If the value is not readonly returns true, else false.</returns>
      protected override bool DoIsReadonly(String propertyName)
      {
          // The base decision is kept; this override only adds read-only cases and never makes a
          // property writable.
          bool isReadonly = base.DoIsReadonly(propertyName);
          if (!isReadonly && !String.IsNullOrEmpty(propertyName))
          {
              switch (propertyName)
              {
                  case PropertyConstants.Id:
                  case PropertyConstants.Name:
                      isReadonly = true;
                      break;
                  case PropertyConstants.DisplayName:
                      // User text blocks keep their display name fixed.
                      if(this.CoreAttributes.Subtype == "UserTextBlock")
                          isReadonly = true;
                      break;
                  case PropertyConstants.Length:
                      // Length is derived from the preview for these ids, so editing it would have
                      // no effect.
                      if (this.Id == AlarmTextBlockIds.Date ||
                            this.Id == AlarmTextBlockIds.Time ||
                            this.Id == AlarmTextBlockIds.Duration)
                      {
                          isReadonly = true;
                      }
                      break;
                  case PropertyConstants.Format:
                      // Format is locked when bit pattern is the only enabled format and is
                      // already selected, so there is no other choice.
                      if ((this.EnabledFormats == AlarmTextBlockFormats.BitPattern) &&
                           (Format == AlarmTextBlockFormats.BitPattern))
                      {
                          isReadonly = true;
                      }
                      // Date blocks cannot change format under the hh:mm.ss.ffffff device
                      // formatting.
                      if (this.Id == AlarmTextBlockIds.Date && ((IHmiDevice)this.Device).TimeFormatting == TimeFormattingEnum.hh_colon_mm_dot_ss_dot_ffffff)
                      {
                          isReadonly = true;
                      }

                      break;
                  default:
                      break;
              }
          }
          return isReadonly;
      }

      /// <summary>
      /// Determines if the specified property is valid.
      /// </summary>
      /// <param name="propertyName">Name of the property.</param>
      /// <param name="valueToValidate">value can be void.</param>
      /// <param name="invalidReason">if its not valid, why.</param>
      /// <param name="reason">Validation.</param>
      /// <returns>True if the property is valid.</returns>
      protected override bool DoIsValid(String propertyName, object valueToValidate, out MultiLanguageString invalidReason, ValidationScenario reason)
      {
          // The Format check below runs only after base validation has passed.
          bool returnValue = base.DoIsValid(propertyName,valueToValidate, out invalidReason, reason);

          if (returnValue && !String.IsNullOrEmpty(propertyName))
          {
              switch (propertyName)
              {
                  case PropertyConstants.Format:
                      // valueToValidate must be a boxed AlarmTextBlockFormats, otherwise the cast
                      // throws InvalidCastException.
                      returnValue = Helper.CheckValidationOfFormat((AlarmTextBlockFormats)valueToValidate, this.EnabledFormats);
                      break;
              }
          }
          return returnValue;
      }

      /// <summary>
      /// Clears the attribute sets.
      /// </summary>
      protected override void DoClearAllAttributeSets()
      {
          // Only the cache is dropped. The next access to HmiAlarmTextBlockAttributes fetches the
          // set again.
          m_HmiAlarmTextBlockAttributes = null;
      }

      /// <summary>
      /// This is the notification mechanism for the object.
      /// It is invoked when the object is being loaded and only called for existing objects.
      /// </summary>
      /// <param name="firstTime">Indicates whether this is the first time the object is loaded.</param>
      public override void ObjectLoaded(bool firstTime)
      {
          base.ObjectLoaded(firstTime);
          
          AlarmTemplates.AlarmTextBlockTemplate template;

          // An Id with no template leaves EnabledFormats as it was; on a new instance that is the
          // enum's zero value.
          if(AlarmTemplates.AlarmTextBlocks.TryGetValue(this.Id, out template))
          {
              this.EnabledFormats = template.EnabledFormats;
          }
      }

      /// <summary>
      /// This method is called after the state of the changed event listeners changes.
      /// If overriding the method in a deriving class, it is necessary to call the base.
      /// </summary>
      /// <param name="hooked">True, if the Changed event is hooked; otherwise false.</param>
      public override void OnChangedEventListenerStateChanged(bool hooked)
      {
          base.OnChangedEventListenerStateChanged(hooked);

          // handle all hooking changes of the HMI-Object
          if (hooked)
          {
              // The display name text is watched only while someone listens for changes, and
              // unregistered when listening stops.
              RegisterRelatedCoreObjects();

              // Hook to DeviceChanged-Event since the Formats need to be updated
              if (this.Id == AlarmTextBlockIds.Date || this.Id == AlarmTextBlockIds.Time || this.Id == AlarmTextBlockIds.Duration)
              {
                  ((Utah.Common.Base.HmiObject)Device).ObjectChangedEvent += new Utah.Common.Base.ObjectChangedEventHandler(HmiDevice_ObjectChangedEvent);
              }
          }
          else
          {
              // This must unregister the same text that was registered. If DisplayName_Internal
              // now returns a different object, the old handler stays hooked.
              UnRegisterRelatedCoreObjects();

              // Id must not change between hooking and unhooking. Otherwise the device handler is
              // never removed, or a removal is tried without a hook.
              if (this.Id == AlarmTextBlockIds.Date || this.Id == AlarmTextBlockIds.Time || this.Id == AlarmTextBlockIds.Duration)
              {
                  ((Utah.Common.Base.HmiObject)Device).ObjectChangedEvent -= new Utah.Common.Base.ObjectChangedEventHandler(HmiDevice_ObjectChangedEvent);
              }
          }
      }

      /// <summary>
      /// Performs a service with the specified argument.
      /// </summary>
      /// <param name="serviceType">Type to search for. The service should implement that type.</param>
      protected override object DoGetService(Type serviceType)
      {
          // Only IHmiLimitsService is served, and it is this instance. Any other type returns null
          // without asking the base.
          object result = null;

          if (serviceType == typeof(IHmiLimitsService))
          {
              result = this;
          }

          return result;
      }


      /// <summary>
      /// This method should be called by all derived classes to invoke the ObjectChanged-event.
      /// </summary>
      /// <param name="affectedCategory">The category of the changed property. <seealso cref="AffectedCategories"/></param>
      /// <param name="propertyName">Name of the property.</param>
      /// <param name="oldValue">Value of property before.</param>
      /// <param name="coreArgs">The core args event.</param>
      protected override void OnObjectChanged(AffectedCategories affectedCategory, String propertyName, Object oldValue, CoreObjectEventArgs coreArgs)
      {
          base.OnObjectChanged(affectedCategory, propertyName, oldValue, coreArgs);

          // A change to Selected makes alarms that display this block's text refresh. Process
          // value blocks are skipped.
          if (propertyName.Equals(PropertyConstants.Selected) && !PeSubType.Equals("ProcessValueBlock"))
          {
              UpdateAlarmTextBlockSelectedConcernedAlarms();
          }
      }


      /// <summary>
      /// Gets a collection of related HMI objects that are related over the specified relation.
      /// </summary>
      /// <param name="relationName">Name of the relation.</param>
      /// <param name="filter">The filter to apply to the result.</param>
      /// <param name="sorter">The sorter to sort the result with.</param>
      /// <param name="preloadAttributes">The attributes to preload on the resulting objects. For no preloading use <c>null</c>.</param>
      /// <param name="collectionBehavior">The behavior of the resulting collection.</param>
      /// <returns>The retrieved browsable collection.</returns>
      protected override IBrowsableCollection DoGetRelatedObjects(String relationName, IBrowsingFilter filter, IBrowsingSorter sorter, String[] preloadAttributes, BrowsableCollectionBehavior collectionBehavior)
      {
          IBrowsableCollection relatedObjects = base.DoGetRelatedObjects(relationName, filter, sorter, preloadAttributes, collectionBehavior);

          // This applies only when the base knows no relation with this name.
          if (null == relatedObjects)
          {
              //Check the HmiAlarmTextBlock relations
              switch (relationName)
              {
                  case "DisplayName":
                      // The "DisplayName" relation yields exactly one element, the display name
                      // core object.
                      relatedObjects = new BrowsableCollection(new IBrowsable[] { (IBrowsable)this.DisplayName.CoreObject }, collectionBehavior);
                      break;
              }
          }

          return relatedObjects;
      }
      #endregion 

      #region "CoreTextReferences"

      /// <summary>
      /// Registers a core text and it's corresponding HMI property 
      /// </summary>
      /// <param name="coreText">The core text object instance</param>
      /// <param name="propertyName">The corresponding HMI property for the core reference.</param>
      private void RegisterCoreText(ICoreText coreText, string propertyName)
      {
          string value;

          // Null texts are ignored. A text already registered is skipped, so the handler is hooked
          // only once and the first property name is kept.
          if (coreText != null && !m_CoreTextPropertyNameDictionary.TryGetValue(coreText, out value))
          {
              this.m_CoreTextPropertyNameDictionary.Add(coreText, propertyName);

              // hook the events
              HookCoreTextEvents(coreText);
          }
      }

      /// <summary>
      /// Unregisters a core text.
      /// </summary>
      /// <param name="coreText">The core text object instance</param>
      private void UnRegisterCoreText(ICoreText coreText)
      {
          if (coreText != null)
          {
              // Removing a text that is not in the dictionary does nothing.
              this.m_CoreTextPropertyNameDictionary.Remove(coreText);

              // unhook the events
              UnHookCoreTextEvents(coreText);
          }
      }

      /// <summary>
      /// Hooks up the core text events.
      /// </summary>
      /// <param name="coreText">The given core object.</param>
      private void HookCoreTextEvents(ICoreText coreText)
      {
          if (coreText != null)
          {
              coreText.TextChangedEvent += new CoreObjectEventHandler(HandleCoreTextChanged);
          }
      }

      /// <summary>
      /// Unhooks the core text events.
      /// </summary>
      /// <param name="coreText">The given core object.</param>
      private void UnHookCoreTextEvents(ICoreText coreText)
      {
          if (coreText != null)
          {
              coreText.TextChangedEvent -= new CoreObjectEventHandler(HandleCoreTextChanged);
          }
      }



      /// <summary>
      /// Handles the core text changed events.
      /// </summary>
      /// <param name="sender">The source for the event. <seealso cref="ICoreText"/></param>
      /// <param name="e">The <see cref="Siemens.Automation.ObjectFrame.Events.CoreObjectEventArgs"/> instance containing the event data.</param>
      private void HandleCoreTextChanged(object sender, CoreObjectEventArgs e)
      {
          if (e != null && sender != null)
          {
              // The lookup throws KeyNotFoundException for an unregistered sender. The handler is
              // hooked only after the Add in RegisterCoreText and unhooked together with the
              // Remove, so every sender here is a key.
              string coreTextPropertyName = this.m_CoreTextPropertyNameDictionary[(ICoreText)sender];
              
              TextsChangedEventArgs textsArgs = Helper.GetCoreTextChangedEventsArgs(e);
              
              // The change is reported under the property name mapped to this text, with the
              // previous text as the old value.
              OnObjectChanged(coreTextPropertyName, textsArgs.OldValue);
          }
      }


      #endregion

      /// <summary>
      /// Registers for related core objects.
      /// </summary>
      [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
      private void RegisterRelatedCoreObjects()
      {
          RegisterCoreText(this.DisplayName_Internal, PropertyConstants.DisplayName);
      }

      /// <summary>
      /// Unregisters from the object events created in RegisterRelatedCoreObjects.
      /// </summary>
      [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
      private void UnRegisterRelatedCoreObjects()
      {
          UnRegisterCoreText(this.DisplayName_Internal);
      }

      private void UpdateAlarmTextBlockSelectedConcernedAlarms()
      {
          // These are the alarm types whose text properties can show alarm text blocks.
          System.Type[] concernAlarmTypes = { typeof(HmiAnalogAlarm), typeof(HmiDiscreteAlarm), typeof(HmiUserEvent), typeof(HmiSystemEvent), typeof(HmiControllerAlarm) };

          String[] properties = this.GetConcernedAlarmPropertyNames();

          // Ids with no concerned properties return null, and no alarms are touched.
          if (properties != null && properties.Length > 0)
          {
              foreach (Type alarmType in concernAlarmTypes)
              {
                  IHmiObjects iobjects = (IHmiObjects)this.Context.ManagerHost[alarmType];

                  if (iobjects != null)
                  {
                      HmiObjectHandle deviceHandle = this.DeviceHandle;
                      // With a device handle, only alarms under this device are notified; without
                      // one, alarms of every device are.
                      MemberSelector selector = (null != deviceHandle && !deviceHandle.IsEmpty) ? new MemberSelector(new ParentFilter(deviceHandle)) : new MemberSelector();

                      IHmiObjectCollection alarms = iobjects.GetHmiObjectCollection(selector, true);

                      // Every element must be an HmiAlarm, otherwise the foreach cast throws
                      // InvalidCastException.
                      foreach (HmiAlarm alarm in alarms)
                      {
                          foreach (string property in properties)
                          {
                              // The old value is null because the property is refreshed, not
                              // changed; listeners re-read it.
                              alarm.FireObjectChangedEvent(property, null);
                          }
                      }
                  }
              }
          }

      }

      private String[] GetConcernedAlarmPropertyNames()
      {
          // Text1 to Text10 each map to one alarm text property, and PlcName maps to two. All
          // other ids, including ones not listed, give null.
          String[] res = null;
          switch (this.Id)
          {
              case AlarmTextBlockIds.Text1:
                  res = new String[] { PropertyConstants.AlarmText1 };
                  break;
              case AlarmTextBlockIds.Text2:
                  res = new String[] { PropertyConstants.AlarmText2 };
                  break;
              case AlarmTextBlockIds.Text3:
                  res = new String[] { PropertyConstants.AlarmText3 };
                  break;
              case AlarmTextBlockIds.Text4:
                  res = new String[] { PropertyConstants.AlarmText4 };
                  break;
              case AlarmTextBlockIds.Text5:
                  res = new String[] { PropertyConstants.AlarmText5 };
                  break;
              case AlarmTextBlockIds.Text6:
                  res = new String[] { PropertyConstants.AlarmText6 };
                  break;
              case AlarmTextBlockIds.Text7:
                  res = new String[] { PropertyConstants.AlarmText7 };
                  break;
              case AlarmTextBlockIds.Text8:
                  res = new String[] { PropertyConstants.AlarmText8 };
                  break;
              case AlarmTextBlockIds.Text9:
                  res = new String[] { PropertyConstants.AlarmText9 };
                  break;
              case AlarmTextBlockIds.Text10:
                  res = new String[] { PropertyConstants.AlarmText10 };
                  break;
              case AlarmTextBlockIds.PlcName:
                  res = new String[] { PropertyConstants.PlcNumber, PropertyConstants.CpuNumber };
                  break;
              case AlarmTextBlockIds.Date:
              case AlarmTextBlockIds.Time:
              case AlarmTextBlockIds.Duration:
              case AlarmTextBlockIds.State:
              case AlarmTextBlockIds.QuitState:
              case AlarmTextBlockIds.AcknowledgementState:
              case AlarmTextBlockIds.ArrivalState:
              case AlarmTextBlockIds.SignalState:
              case AlarmTextBlockIds.QuitByOperator:
              case AlarmTextBlockIds.QuitBySystem:
              case AlarmTextBlockIds.QuitByTime:
              case AlarmTextBlockIds.RunningNumber:
              case AlarmTextBlockIds.AlarmNumber:
              case AlarmTextBlockIds.ScreenNumber:
              case AlarmTextBlockIds.UserName:
                  res = null;
                  break;
          }

          return res;
      }

      private void HmiDevice_ObjectChangedEvent(object sender, Utah.Common.Base.ObjectChangedEventArgs e)
      {
          // Format and Preview both depend on TimeFormatting and TimeDisplay, so both are
          // re-announced when either device setting changes.
          if (e.PropertyName == PropertyConstants.TimeFormatting || e.PropertyName == PropertyConstants.TimeDisplay)
          {
              OnObjectChanged(PropertyConstants.Format, "");
              OnObjectChanged(PropertyConstants.Preview, "");
          }
      }

  }
}
