/*
 * Adapts the alarm view for use as an alarm window. At creation it reconciles the combined Mode
 * flag value with the separate Closable, AutoPopup and Window properties in both directions,
 * reading both from the flat initializer. Caption can only be edited while CaptionActive is set,
 * and AutoPopUp is read-only while the alarm source reports system messages. Choosing that source
 * also clears AutoPopUp, so the read-only rule and the stored value stay in step.
 */
using System;

using FWMSGVIEWLib;

using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Events;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.GraphX;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
	public class HmiAlarmWindow : HmiAlarmView
	{
		public HmiAlarmWindow()
		{
		}

		protected override void DoInitializeForCreateEOM(IInitializeParams initParams)
		{

			// The base runs first so the property table is filled before Mode is read from it
			// below.
			base.DoInitializeForCreateEOM(initParams);


			// Nothing is reconciled without initializer data, or when this object has no Mode
			// property.
			if (initParams != null && initParams.FlatInitializer != null && ((IPropertyTable)this).Contains("Mode"))
			{
				AlarmViewModes mode = (AlarmViewModes)((IPropertyTable)this)["Mode"];
				// A combined Mode value is split into the booleans. For example, a value holding
				// EventViewClosable and EventViewWindowed but not EventViewAutoMode sets Closable
				// and Window to true and AutoPopup to false.
				if (initParams.FlatInitializer.ContainsKey("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.Mode"))
				{
					AlarmViewModes modeV1 = (AlarmViewModes)initParams.FlatInitializer["Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.Mode"];
					//Closable
					if (((IPropertyTable)this).Contains("Closable"))
						((IPropertyTable)this)["Closable"] = ((modeV1 & AlarmViewModes.EventViewClosable) == AlarmViewModes.EventViewClosable);
					//AutoPopup
					if (((IPropertyTable)this).Contains("AutoPopup"))
						((IPropertyTable)this)["AutoPopup"] = ((modeV1 & AlarmViewModes.EventViewAutoMode) == AlarmViewModes.EventViewAutoMode);
					//Window
					if (((IPropertyTable)this).Contains("Window"))
						((IPropertyTable)this)["Window"] = ((modeV1 & AlarmViewModes.EventViewWindowed) == AlarmViewModes.EventViewWindowed);
				}
				// The local mode starts from the current Mode property and collects changes across
				// these three blocks. Each boolean in the initializer sets or clears its flag, so
				// the last written Mode carries every boolean present.
				if (initParams.FlatInitializer.ContainsKey("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.AutoPopup"))
				{
					bool autoPopup = (bool)initParams.FlatInitializer["Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.AutoPopup"];
					if (autoPopup)
						mode = mode | AlarmViewModes.EventViewAutoMode;
					else
						mode = mode & ~AlarmViewModes.EventViewAutoMode;
					((IPropertyTable)this)["Mode"] = mode;
				}
				if (initParams.FlatInitializer.ContainsKey("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.Closable"))
				{
					bool closable = (bool)initParams.FlatInitializer["Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.Closable"];
					if (closable)
						mode = mode | AlarmViewModes.EventViewClosable;
					else
						mode = mode & ~AlarmViewModes.EventViewClosable;
					((IPropertyTable)this)["Mode"] = mode;
				}
				if (initParams.FlatInitializer.ContainsKey("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.Window"))
				{
					bool window = (bool)initParams.FlatInitializer["Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.Window"];
					if (window)
						mode = mode | AlarmViewModes.EventViewWindowed;
					else
						mode = mode & ~AlarmViewModes.EventViewWindowed;
					((IPropertyTable)this)["Mode"] = mode;
				}
			}
		}

		#region ScreenItem Overwrites and Overrides

		public override void  CheckFontListWhenObjectIsMoved()
		{
		}

		/// <summary>
		/// No tab actions are allowed while this view is an alarm window
		/// </summary>
		public override TabObjectType AllowedActions
		{
			get
			{
				return 0;
			}
		}

		/// <summary>
		/// Any device makes every value valid. A Caption value that is both a handle and a core
		/// text is checked against the property's maximum text length. Other values, including a
		/// Caption that is not text, fall through to the base rule.
		/// </summary>
		protected override bool DoIsValid(string propertyName, object valueToValidate, out MultiLanguageString invalidReason, ValidationScenario reason)
		{
			invalidReason = null;
			if (IsAnyDevice)
			{
				return true;
			}
			HmiObjectHandle hmiObjHandle = valueToValidate as HmiObjectHandle;

			if (hmiObjHandle != null)
			{

                switch (propertyName)
                {
                    case "Caption":
                        int maxLength;
                        ICoreText text = valueToValidate as ICoreText;

                        if (text != null)
                        {
                            maxLength = GetMaxTextLength(propertyName, HmiObjectHandle.Empty);
                            if (text.Text.Length <= maxLength)
                                return true;
                            else
                                return false;
                        }
                        break;

                    default:
                        return base.DoIsValid(propertyName, valueToValidate, out invalidReason, reason);
                }
            }
			return base.DoIsValid(propertyName, valueToValidate, out invalidReason, reason);
		}
		
		/// <summary>
		/// Starts from the base answer and can only make a property read-only, never writable. A
		/// deleted item keeps the base answer unchanged.
		/// </summary>
		protected override bool DoIsReadonly(string propertyName)
		{
			bool isReadonly = base.DoIsReadonly(propertyName);

			if (this.IsDeleted)
			{
				return isReadonly;
			}

			if (!isReadonly)
			{
				switch (propertyName)
				{
					case "Caption":
						bool CaptionActive = (bool)GetScreenItemProperty("CaptionActive", false);
						isReadonly = !CaptionActive;
						break;
					
					// AutoPopUp is locked while the source is ReportSystemMessages, matching
					// SetScreenItemProperty, which forces it to false for that source.
					case "AutoPopUp":
						AlarmViewBasicSource alarmSource = (AlarmViewBasicSource)GetScreenItemProperty("AlarmSource", false);
						isReadonly = alarmSource == AlarmViewBasicSource.ReportSystemMessages;
						break;

					default:
						break;
				}
			}
			return isReadonly;
		}

		/// <summary>
		/// The base stores the value first. Only then is AutoPopUp cleared for the system-message
		/// source.
		/// </summary>
		protected override void SetScreenItemProperty(string propertyName, Object value)
		{
			base.SetScreenItemProperty(propertyName, value);

			switch (propertyName)
			{
				
				case "AlarmSource":
					AlarmViewBasicSource alarmSource = (AlarmViewBasicSource)value;

					switch (alarmSource)
					{
						case AlarmViewBasicSource.ReportSystemMessages:
							((IPropertyTable)this)["AutoPopUp"] = false;
							break;
						default:
							break;
					}
					break;
				
				default:
					break;
			}
		}

		#endregion
	}
}
