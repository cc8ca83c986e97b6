using System;
using System.ComponentModel;

using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Events;

using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Tag;
using ObjectChangedEventArgs = Siemens.Automation.ObjectFrame.Events.ObjectChangedEventArgs;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// The business logic object for alarm process values regarding tag.
    /// </summary>
	[TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Localize.LocalizableTypeConverter))]
	public class HmiProcessValue : HmiObjectEnhancer, IHmiProcessValue
    {
        /// <summary>
        /// The attribute set for process value settings.
        /// </summary>
        private IHmiProcessValueAttributes m_ProcessValueAttributes;

        #region Constructor

        /// <summary>
        /// Constructor of class HmiProcessValue.
        /// </summary>
        public HmiProcessValue() : base()
        {
        }

        /// <summary>
        /// Creating alarm process value business logic object without open window.
        /// </summary>
        internal static HmiProcessValue CreateHmiProcessValue()
        {
            return new HmiProcessValue();
        }

        #endregion

        #region Property

        /// <summary>
        /// Index of the alarm process value.
        /// </summary>
        public int Index
        {
            get 
            { 
                // Index lives in the core attribute set, not in this object.
                return ProcessValueAttributes.Index;
            }
            set 
            {
                ProcessValueAttributes.Index = value;
            }
        }

        /// <summary>
      	/// The responding tag object.
        /// </summary>
        [TypeConverter(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectHandleTypeConverter))]
        [ApplicableType(".Tag.HmiTag")]
        public HmiObjectHandle ProcessValueTag
        {
            get 
            {
                return HmiObjectConstants.GetHandleFromCoreObject(ProcessValueAttributes.ProcessValueTag);
            }
            set 
            {
                // Null clears the link. A handle equal to the current one is not written again.
                if (value == null)
                {
                    ProcessValueAttributes.ProcessValueTag = null;
                }
                else
                {
                    HmiObjectHandle handle = this.ProcessValueTag;
                    if (handle != value)
                    {
                        ProcessValueAttributes.ProcessValueTag = HmiObjectConstants.GetCoreObjectFromObject(value, false);
                    }
                }
            }
        }

        /// <summary>
        /// The path name of responding tag.
        /// </summary>
        public string ProcessValueTagName
        {
            get
            {
                string result = null;

                // Without a tag, the name comes from Index: 0 is "Limit", 1 is "Deadband", 2 is
                // "CurrentValue", and anything else is null. A tag gives its path to root, a
                // textual reference gives its Name, and any other object gives null.
                HmiObjectHandle tag = this.ProcessValueTag;
                if (HmiObjectHandle.IsNullOrEmpty(tag))
                {
                    switch (this.Index)
                    {
                        case 0:
                            result = "Limit";
                            break;

                        case 1:
                            result = "Deadband";
                            break;

                        case 2:
                            result = "CurrentValue";
                            break;

                        default:
                            result = null;
                            break;
                    }
                }
                else
                {
                    IHmiObject devLogic = tag.GetHmiBaseObject();
                    if (devLogic is IHmiTag)
                    {
                        result = TagHelper.GetTagPathToRoot(devLogic as IHmiTag);
                    }
                    else if (devLogic is HmiTextualReference)
                    {
                        HmiTextualReference textRef = devLogic as HmiTextualReference;
                        result = textRef.Name;
                    }
                }
                return result;
            }
        }

        /// <summary>
        /// The EOM identifier of the alarm process value.
        /// </summary>
        public AlarmTextBlockIds Id_ForEOM
        {
            get
            {
                // Index 0 to 9 maps to Limit_0 to Limit_9. Any other index throws rather than
                // returning a default.
                if (Index < 0 || Index > 9)
                {
                    throw new InvalidOperationException("Wrong process value index");
                }

                AlarmTextBlockIds result = AlarmTextBlockIds.Limit_0;

                switch (Index)
                {
                    case 0:
                        result = AlarmTextBlockIds.Limit_0;
                        break;

                    case 1:
                        result = AlarmTextBlockIds.Limit_1;
                        break;

                    case 2:
                        result = AlarmTextBlockIds.Limit_2;
                        break;

                    case 3:
                        result = AlarmTextBlockIds.Limit_3;
                        break;

                    case 4:
                        result = AlarmTextBlockIds.Limit_4;
                        break;

                    case 5:
                        result = AlarmTextBlockIds.Limit_5;
                        break;

                    case 6:
                        result = AlarmTextBlockIds.Limit_6;
                        break;

                    case 7:
                        result = AlarmTextBlockIds.Limit_7;
                        break;

                    case 8:
                        result = AlarmTextBlockIds.Limit_8;
                        break;

                    case 9:
                        result = AlarmTextBlockIds.Limit_9;
                        break;
                }

                return result;
            }
            set 
            {
                // Values other than Limit_0 to Limit_9 leave Index unchanged.
                if (AlarmTextBlockIds.Limit_0 == value)
                {
                    Index = 0;
                }
                else if (AlarmTextBlockIds.Limit_1 == value)
                {
                    Index = 1;
                }
                else if (AlarmTextBlockIds.Limit_2 == value)
                {
                    Index = 2;
                }
                else if (AlarmTextBlockIds.Limit_3 == value)
                {
                    Index = 3;
                }
                else if (AlarmTextBlockIds.Limit_4 == value)
                {
                    Index = 4;
                }
                else if (AlarmTextBlockIds.Limit_5 == value)
                {
                    Index = 5;
                }
                else if (AlarmTextBlockIds.Limit_6 == value)
                {
                    Index = 6;
                }
                else if (AlarmTextBlockIds.Limit_7 == value)
                {
                    Index = 7;
                }
                else if (AlarmTextBlockIds.Limit_8 == value)
                {
                    Index = 8;
                }
                else if (AlarmTextBlockIds.Limit_9 == value)
                {
                    Index = 9;
                }
            }
        }

        #endregion

        #region Internals

        /// <summary>
        /// The alarm process value attribute set.
        /// </summary>
        private IHmiProcessValueAttributes ProcessValueAttributes
        {
            get
            {
                if (m_ProcessValueAttributes == null)
                {
                    // Fetched on first use. DoClearAllAttributeSets drops it so the next access
                    // fetches it again.
                    m_ProcessValueAttributes = CoreObject.GetAttributeSet(typeof(IHmiProcessValueAttributes)) as IHmiProcessValueAttributes;
                }

                return m_ProcessValueAttributes;
            }
        }

        #endregion

        #region Overrides

        /// <summary>
        /// Handle the event on object loaded.
        /// </summary>
        /// <param name="firstTime">True if it's first time loaded this object.</param>
        public override void ObjectLoaded(bool firstTime)
        {
            base.ObjectLoaded(firstTime);

            // Subscribes to the tag that is linked when the object loads.
            HookTagEvents(this.ProcessValueTag.CoreObject);
        }

        /// <summary>
        /// Handle the event on object changed.
        /// </summary>
        /// <param name="affectedCategory">Identification of unit, in that the property change is happened.</param>
        /// <param name="propertyName">The name of changed property.</param>
        /// <param name="oldValue">The value before the change.</param>
        /// <param name="coreArgs">The details of the event.</param>
        protected override void OnObjectChanged(AffectedCategories affectedCategory, string propertyName, object oldValue, CoreObjectEventArgs coreArgs)
        {
            base.OnObjectChanged(affectedCategory, propertyName, oldValue, coreArgs);
            // The base runs first. The old tag is unhooked before the new one is hooked, so events
            // only arrive from the current tag.
            if (propertyName.Equals("ProcessValueTag"))
            {
                // hook out tag's events
                HmiObjectHandle tagHandle = oldValue as HmiObjectHandle;
                if (tagHandle != null && !HmiObjectHandle.IsNullOrEmpty(tagHandle))
                {
                    ICoreObject tag = tagHandle.CoreObject;
                    UnHookTagEvents(tag);
                }

                HookTagEvents(this.ProcessValueTag.CoreObject);
            }
        }

        /// <summary>
        /// If process value can write invalid value.
        /// </summary>
        /// <param name="propertyName">The name of the property which will be changed.</param>
        /// <returns>True if process value can invalid value.</returns>
        protected override bool DoCanWriteInvalidValue(string propertyName)
        {
            // Only Name rejects invalid values. Every other property accepts them.
            if (propertyName.Equals("Name"))
            {
                return false;
            }
            return true;
        }

        #endregion

        /// <summary>
        /// Clear all inner attribute sets.
        /// </summary>
        protected override void DoClearAllAttributeSets()
        {
            m_ProcessValueAttributes = null;
        }

        /// <summary>
        /// Hook in tag name changed event.
        /// </summary>
        /// <param name="tag">the responding tag</param>
        private void HookTagEvents(ICoreObject tag)
        {
            // With no tag linked, nothing is subscribed. Unhooking works with new delegate
            // instances because delegates are equal when they share target and method.
            if (tag != null)
            {
                ((ICoreObjectEvents)tag).ObjectChangedEvent += new ObjectChangedEventHandler(Tag_ObjectChangedEvent);
                ((ICoreObjectEvents)tag).ObjectDeletedEvent += new CoreObjectEventHandler(Tag_ObjectDeletedEvent);
            }
        }

        /// <summary>
        /// Hook out tag name changed event.
        /// </summary>
        /// <param name="tag">the responding tag</param>
        private void UnHookTagEvents(ICoreObject tag)
        {
            if (tag != null)
            {
                ((ICoreObjectEvents)tag).ObjectChangedEvent -= new ObjectChangedEventHandler(Tag_ObjectChangedEvent);
                ((ICoreObjectEvents)tag).ObjectDeletedEvent -= new CoreObjectEventHandler(Tag_ObjectDeletedEvent);
            }
        }

        /// <summary>
        /// Handle the object changed event of attached tag.
        /// </summary>
        /// <param name="sender">The notifier who sent this event.</param>
        /// <param name="e">The event argument.</param>
        private void Tag_ObjectChangedEvent(object sender, ObjectChangedEventArgs e)
        {
            // A tag rename raises a ProcessValueTagName change with the old value from the tag
            // event.
            if (e != null && e.Attribute.Equals("Name"))
            {
                // Notify the name of tag is changed.
                OnObjectChanged(AffectedCategories.Settings, "ProcessValueTagName", e.OldValue);
            }

            // Set the alarm modified time, if tag is changed.
            // This will cause alarm has unsaved change and is saved in object save event.
            if (e != null && !e.CreatedDuringUndo && CoreAttributes != null && !CoreAttributes.IsDeleted)
            {
                // Any tag change outside undo marks the owner modified, unless the owner is
                // already deleted.
                CoreAttributes.ModifiedTime = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Handle the object deleted event of attached tag.
        /// </summary>
        /// <param name="sender">The notifier who sent this event.</param>
        /// <param name="e">The event argument.</param>
        private void Tag_ObjectDeletedEvent(object sender, CoreObjectEventArgs e)
        {
            // Set the alarm modified time, if tag is deleted.
            // This will cause alarm has unsaved change and is saved in object save event.
            if (e != null && !e.CreatedDuringUndo && CoreAttributes != null && !CoreAttributes.IsDeleted)
            {
                // Deleting the tag outside undo also marks the owner modified, under the same
                // conditions.
                CoreAttributes.ModifiedTime = DateTime.UtcNow;
            }
        }
    }
}
