/*
 * Models an alarm group in the HMI object model; its stored data lives in an attribute set that is
 * fetched lazily from the underlying core object. The group holds three tag and bit-number pairs
 * (status, acknowledgement and lock) plus a display suppression tag. Whenever a tag or bit number
 * changes, TagBitCombinationHelper first drops the old tag/bit combination and then registers the
 * new one; property setters, core change events and deletion all follow this order. DoIsValid
 * checks each tag's data type against a fixed list and each bit number against a range taken from
 * its tag's data type length, and IHmiLimitsService gives the same range to spin editors. Groups
 * nest through Parent, and user-defined groups send ParentGroup and HierarchyLevel change
 * notifications to their child groups when their name or parent changes.
 */
namespace Siemens.Welrator.Hmi.Utah.Alarm {
    using System;
    using System.ComponentModel;
    using System.Collections.Generic;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.Localize;
    using Siemens.Welrator.Hmi.Utah.Device;
    using Siemens.Welrator.Hmi.Utah.Tag;
    using Siemens.Welrator.Hmi.Utah.Common;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame.Events;
    using System.Drawing.Design;
    using System.Linq;
    using Siemens.Welrator.Hmi.Utah.CrossReference;
    using System.Collections;

    [Device.DeltaOnlineLoadRelevant]
    [TypeConverter(typeof(LocalizableTypeConverter))]
    public class HmiAlarmGroup : HmiObjectEnhancer, IHmiAlarmGroup, IHmiLimitsService, ISupportFireObjectChangedEvent
    {
        /// <summary>
        /// Allowed master data types for all four tag properties. The same array feeds the tag
        /// picker filter in DoAdditionalFilterEx and the check in ValidateTag, so editing it
        /// changes both what can be picked and what passes validation.
        /// </summary>
        static AlarmDataTypes[] s_ValidDataTypesForStatusAckLockAndDisplaySuppressionTag =
            new AlarmDataTypes[] { AlarmDataTypes.Byte, AlarmDataTypes.UInt, AlarmDataTypes.USInt };
        /// <summary>
        /// Returned as is by DoGetPropertiesRespondingToLinkedObjectChanges; every call hands out
        /// this one array instance, so it must not be modified by callers.
        /// </summary>
        private static string[] s_PropertiesRespondingToLinkedObjectChanges = new string[] {
            "AcknowledgementTag",
            "LockTag",
            "StatusTag",
            "DisplaySuppressionTag"
        };
        /// <summary>
        /// Fully qualified attribute identifier passed to PeNameService, so uniqueness of Id is
        /// checked against that attribute across objects.
        /// </summary>
        private const string m_FullNameAtrId = "Siemens.Welrator.Hmi.Utah.Alarm.IHmiAlarmGroupAttributes.Id";
        /// <summary>
        /// Cached attribute set; filled on first access by AlarmGroupAttributes and set back to
        /// null by DoClearAllAttributeSets, so the next access fetches it again from CoreObject.
        /// </summary>
        private IHmiAlarmGroupAttributes m_AlarmGroupAttributes;
        /// <summary>
        /// True only while RealObjectName's setter assigns base.Name; during that time the Name
        /// getter returns the stored name instead of the parent alarm class's name.
        /// </summary>
        private bool m_InSetterOfName = false;

        /// <summary>
        /// Protected, so instances come from CreateHmiAlarmGroup or from derived types.
        /// </summary>
        protected HmiAlarmGroup()
        {
        }

        internal static HmiAlarmGroup CreateHmiAlarmGroup()
        {
            return new HmiAlarmGroup();
        }

        /// <summary>
        /// we need a property for the HmiAlarmGroup, which returns the real set name
        /// HmiObject ist geseald
        /// </summary>
        public string RealObjectName
        {
            // Returns the stored name directly and skips the AlarmClass substitution in the Name
            // getter.
            get
            {
                return base.Name;
            }
            set
            {
                // The finally block clears the flag even when base.Name throws; if it stayed set,
                // an AlarmClass group would keep showing its own stored name instead of the alarm
                // class name.
                try
                {
                    m_InSetterOfName = true;
                    base.Name = value;
                }
                finally
                {
                    m_InSetterOfName = false;
                }
            }
        }

        #region HmiObject overrides

        public override HmiObjectHandle Parent
        {
            get
            {
                return base.Parent;
            }
            // The base assignment comes first because HierarchyLevel counts ancestors through the
            // new Parent; only UserDefined groups then notify themselves and all their
            // descendants.
            set
            {
                base.Parent = value;

                if (base.CoreAttributes.Subtype == "UserDefined")
                {
                    UpdateHierarchyLevel(this);
                }
            }
        }

        #endregion

        /// <summary>
        /// Determines whether this alarm group is a predecessor of the given handle in the alarm group hierarchy.
        /// </summary>
        public bool IsPredecessorOf(HmiObjectHandle handle)
        {
            // A null argument throws, while an empty handle simply returns false.
            if (handle == null)
            {
                throw new ArgumentNullException("handle");
            }

            bool isPredecessor = false;

            if (!HmiObjectHandle.IsNullOrEmpty(handle))
            {
                // Walks up one parent at a time, starting from the handle's parent, and stops at
                // the first ancestor that is not an alarm group. Example: with this group A above
                // B above C, IsPredecessorOf(C) sees parent B, which is not A, and recurses to
                // IsPredecessorOf(B); that call sees parent A equal to Handle and returns true. A
                // group is not its own predecessor, because only parents are compared.
                HmiObjectHandle parent = handle.GetHmiBaseObject().Parent;
                if (!HmiObjectHandle.IsNullOrEmpty(parent) && (parent.HmiType == TypeResolver.AlarmGroup))
                {
                    if (parent.Equals(Handle))
                    {
                        isPredecessor = true;
                    }
                    else
                    {
                        isPredecessor = IsPredecessorOf(parent);
                    }
                }
            }

            return isPredecessor;
        }

        #region Properties

        [Category("General")]
        [ApplicableType(".Alarm.HmiAlarmGroup",
            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI",
            TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.AdvancedTagTypeConverter, Siemens.Welrator.Hmi.Common")]
        [Description("Parent of this alarm group.")]
        public HmiObjectHandle ParentGroup
        {
            // Reports the parent only when it is an alarm group; a top-level group, whose parent
            // is some other kind of object, shows Empty.
            get
            {
                if (!HmiObjectHandle.IsNullOrEmpty(Parent) && (Parent.HmiType == TypeResolver.AlarmGroup))
                {
                    return Parent;
                }
                return HmiObjectHandle.Empty;
            }
        }

        [CharacterRestriction]
        [Category("General")]
        public override string Name
        {
            // For AlarmClass groups, outside the name setter, the displayed name is the parent
            // HmiAlarmClass's name. If the parent is not an HmiAlarmClass, the stored name is used
            // instead.
            get
            {
                if (base.CoreAttributes.Subtype == "AlarmClass" && !m_InSetterOfName)
                {
                    HmiAlarmClass parent = Parent.GetHmiBaseObject() as HmiAlarmClass;
                    if (parent != null)
                    {
                        return parent.Name;
                    }
                    return RealObjectName;
                }
                else
                {
                    return RealObjectName;
                }
            }
            set
            {
                // Goes through RealObjectName so that m_InSetterOfName guards the write.
                RealObjectName = value;

                // Child groups show this group's name as their ParentGroup, so only user-defined
                // groups push that refresh down to them.
                if (base.CoreAttributes.Subtype == "UserDefined")
                {
                    // übergeordneter AlarmGroup im AlargmGroupEditor anzeigen
                    UpdateParentGroupForAllChildGroups();
                }
            }
        }

        /// <summary>
        /// Anzahl der Elternelemente, die über dieser AlarmGruppe liegen
        /// </summary>
        [Description("Number of the level in the hierarchy that the alarm group belongs to.")]
        [TypeConverter(typeof(UintTypeConverter))]
        [Category("General")]
        public int HierarchyLevel
        {
            // Counts consecutive alarm-group ancestors. Example: a group whose parent is not an
            // alarm group has level 0, its child has 1 and its grandchild has 2.
            get
            {
                int count = 0;
                HmiObjectHandle current = Parent;

                while (current.HmiType == TypeResolver.AlarmGroup)
                {
                    count++;
                    current = current.GetHmiBaseObject().Parent;
                }

                return count;
            }
        }

        private IHmiAlarmGroupAttributes AlarmGroupAttributes
        {
            get
            {
                // The cast uses as, so the cached value is null if the core object has no
                // IHmiAlarmGroupAttributes set.
                if (m_AlarmGroupAttributes == null)
                {
                    m_AlarmGroupAttributes = CoreObject.GetAttributeSet(typeof(IHmiAlarmGroupAttributes)) as IHmiAlarmGroupAttributes;
                }

                return m_AlarmGroupAttributes;
            }
        }

        /// <summary>
        /// The Id of the alarm group
        /// </summary>
        [Category("General")]
        [Browsable(true)]
        [Description("Unique number identifier of the alarm group.")]
        [TypeConverter(typeof(UintTypeConverter))]
        public int Id
        {
            get
            {
                return AlarmGroupAttributes.Id;
            }
            set
            {
                // A Return of -1 from the name service means no other object holds this Id value.
                bool isUnique = true; // first look if there is already an entry with this id
                NameServiceResult r = PeNameService.IsUniqueValue(CoreObject, m_FullNameAtrId, value, true);
                isUnique = (int)r.Return == -1; // if true the value entared is unique

                // If the value is taken, the name service is asked for a free integer in the range
                // from begin to Int32.MaxValue. The stored Id can then differ from the requested
                // one. Example: setting 20 on a user-defined group when 20 is already in use
                // stores whatever value the service returns, which is at least 17. Callers should
                // read Id back after setting it.
                if (!isUnique)
                {
                    int begin = 17;//Zahl des definierten Kontingents 

                    // AlarmClass groups get their replacement Id from 32 upward instead of 17.
                    if (CoreAttributes.Subtype.Equals("AlarmClass"))
                    {
                        begin = 32;//für AlarmClass, ID ab 32
                    }

                    r = PeNameService.GetUniqueValueInt(CoreObject, m_FullNameAtrId, value, true, begin, Int32.MaxValue);

                    AlarmGroupAttributes.Id = (int)r.Value;
                }
                else
                {
                    AlarmGroupAttributes.Id = value;
                }
            }
        }

        /// <summary>
        /// Gets or sets the status tag.
        /// </summary>
        /// <value>The status tag.</value>
        [ApplicableType(".Tag.HmiTag", ValidationStyle = ValidationStyle.BitNumberRelevant,
            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI",
            TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.AdvancedTagTypeConverter, Siemens.Welrator.Hmi.Common")]
        [Category("Tags")]
        [Description("Tag in which the states of the group alarm are to be stored.")]
        public HmiObjectHandle StatusTag
        {
            get
            {
                return HmiObjectConstants.GetHandleFromCoreObject(AlarmGroupAttributes.StatusTag);
            }
            set
            {
                // The core objects are compared so that assigning the same tag again does nothing.
                // Otherwise the old tag/bit combination is dropped with the current bit number,
                // the tag is stored, and the new combination is registered.
                ICoreObject newTagCoreObject = HmiObjectConstants.GetCoreObjectFromObject(value, false);
                ICoreObject oldTagCoreObject = AlarmGroupAttributes.StatusTag;
                if (newTagCoreObject != oldTagCoreObject)
                {
                    TagBitCombinationHelper.ResetValidityStates(this, oldTagCoreObject, StatusBitNumber);
                    AlarmGroupAttributes.StatusTag = newTagCoreObject;
                    // Only clearing the tag resets the bit number. Switching to another tag keeps
                    // the bit number, which is then validated against the new tag's range. The tag
                    // is stored before the bit is zeroed, so the StatusBitNumber setter drops and
                    // registers its combinations using the new, empty tag. Example: clearing with
                    // bit 5 drops (oldTag, 5), then the bit setter drops (null, 5) and registers
                    // (null, 0).
                    if (value == HmiObjectHandle.Empty)
                    {
                        StatusBitNumber = 0;
                    }
                    TagBitCombinationHelper.SetValidityStates(this, "StatusTag", newTagCoreObject, StatusBitNumber);
                }
            }
        }

        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [MergableProperty(false)]
        [TypeConverter(typeof(IntegerTypeConverter))]
        [Category("Tags")]
        [Description("Bit number of the status tag in which the states of the group alarm are to be stored.")]
        public int StatusBitNumber
        {
            get
            {
                return AlarmGroupAttributes.StatusBitNumber;
            }
            set
            {
                // An unchanged value does nothing. The old bit must be dropped before it is
                // overwritten, because ResetValidityStates needs the exact tag/bit pair that was
                // registered.
                int oldValue = AlarmGroupAttributes.StatusBitNumber;
                if (value != oldValue)
                {
                    TagBitCombinationHelper.ResetValidityStates(this, AlarmGroupAttributes.StatusTag, oldValue);
                    AlarmGroupAttributes.StatusBitNumber = value;
                    TagBitCombinationHelper.SetValidityStates(this, "StatusBitNumber", AlarmGroupAttributes.StatusTag, value);
                }
            }
        }

        /// <summary>
        /// Gets or sets the acknowledgement tag.
        /// </summary>
        /// <value>The acknowledgement tag.</value>
        [ApplicableType(".Tag.HmiTag", ValidationStyle = ValidationStyle.BitNumberRelevant,
            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI",
            TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.AdvancedTagTypeConverter, Siemens.Welrator.Hmi.Common")]
        [Category("Tags")]
        [Description("Tag which is to be used as the acknowledgement tag for group alarm.")]
        public HmiObjectHandle AcknowledgementTag
        {
            get
            {
                return HmiObjectConstants.GetHandleFromCoreObject(AlarmGroupAttributes.AcknowledgementTag);
            }
            set
            {
                // Same order as StatusTag: drop the old combination, store the tag, zero the bit
                // only when the tag is cleared, then register the new combination.
                ICoreObject ackTagCoreObject = HmiObjectConstants.GetCoreObjectFromObject(value, false);
                ICoreObject oldTagCoreObject = AlarmGroupAttributes.AcknowledgementTag;
                if (ackTagCoreObject != oldTagCoreObject)
                {
                    TagBitCombinationHelper.ResetValidityStates(this, oldTagCoreObject, AcknowledgementBitNumber);
                    AlarmGroupAttributes.AcknowledgementTag = ackTagCoreObject;
                    if (value == HmiObjectHandle.Empty)
                    {
                        AcknowledgementBitNumber = 0;
                    }
                    TagBitCombinationHelper.SetValidityStates(this, "AcknowledgementTag", ackTagCoreObject, AcknowledgementBitNumber);
                }
            }
        }

        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [MergableProperty(false)]
        [TypeConverter(typeof(IntegerTypeConverter))]
        [Category("Tags")]
        [Description("Bit number in the acknowledgement tag to be used for acknowledgement of a group alarm.")]
        public int AcknowledgementBitNumber
        {
            get
            {
                return AlarmGroupAttributes.AcknowledgementBitNumber;
            }
            set
            {
                // Same drop, store and register order as StatusBitNumber, applied to the
                // acknowledgement tag.
                int oldValue = AlarmGroupAttributes.AcknowledgementBitNumber;
                if (value != oldValue)
                {
                    TagBitCombinationHelper.ResetValidityStates(this, AlarmGroupAttributes.AcknowledgementTag, oldValue);
                    AlarmGroupAttributes.AcknowledgementBitNumber = value;
                    TagBitCombinationHelper.SetValidityStates(this, "AcknowledgementBitNumber", AlarmGroupAttributes.AcknowledgementTag, value);
                }
            }
        }

        /// <summary>
        /// Gets or sets the lock tag.
        /// </summary>
        /// <value>The lock tag.</value>
        [ApplicableType(".Tag.HmiTag", ValidationStyle = ValidationStyle.BitNumberRelevant,
            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI",
            TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.AdvancedTagTypeConverter, Siemens.Welrator.Hmi.Common")]
        [Category("Tags")]
        [Description("Tag which is to be used as lock tag for group alarm.")]
        public HmiObjectHandle LockTag
        {
            get
            {
                return HmiObjectConstants.GetHandleFromCoreObject(AlarmGroupAttributes.LockTag);
            }
            set
            {
                // Same pattern as the other tag setters; clearing the lock tag also resets
                // LockBitNumber to 0 through its setter.
                ICoreObject lockTagCoreObject = HmiObjectConstants.GetCoreObjectFromObject(value, false);
                ICoreObject oldTagCoreObject = AlarmGroupAttributes.LockTag;
                if (lockTagCoreObject != oldTagCoreObject)
                {
                    TagBitCombinationHelper.ResetValidityStates(this, oldTagCoreObject, LockBitNumber);
                    AlarmGroupAttributes.LockTag = lockTagCoreObject;
                    if (value == HmiObjectHandle.Empty)
                    {
                        LockBitNumber = 0;
                    }
                    TagBitCombinationHelper.SetValidityStates(this, "LockTag", lockTagCoreObject, LockBitNumber);
                }
            }
        }

        [Editor("Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UISpinEditor, Siemens.Welrator.Hmi.Common.UI", typeof(UITypeEditor))]
        [MergableProperty(false)]
        [TypeConverter(typeof(IntegerTypeConverter))]
        [Category("Tags")]
        [Description("Bit number in the lock tag to be used for locking a group alarm.")]
        public int LockBitNumber
        {
            get
            {
                return AlarmGroupAttributes.LockBitNumber;
            }
            set
            {
                // Drops (LockTag, old bit) before storing the new bit and registering (LockTag,
                // new bit).
                int oldValue = AlarmGroupAttributes.LockBitNumber;
                if (value != oldValue)
                {
                    TagBitCombinationHelper.ResetValidityStates(this, AlarmGroupAttributes.LockTag, oldValue);
                    AlarmGroupAttributes.LockBitNumber = value;
                    TagBitCombinationHelper.SetValidityStates(this, "LockBitNumber", AlarmGroupAttributes.LockTag, value);
                }
            }
        }

        /// <summary>
        /// Gets or sets the display suppression tag.
        /// </summary>
        /// <value>The display suppression tag.</value>
        [ApplicableType(".Tag.HmiTag", ValidationStyle = ValidationStyle.BitNumberRelevant,
            EditorName = "Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorInPlace.UIObjectPickerEditor, Siemens.Welrator.Hmi.Common.UI",
            TypeConverter = "Siemens.Welrator.Hmi.Utah.Common.Base.AdvancedTagTypeConverter, Siemens.Welrator.Hmi.Common")]
        [Category("Tags")]
        [Description("Tag to be used for alarm display suppression.")]
        public HmiObjectHandle DisplaySuppressionTag
        {
            get
            {
                return HmiObjectConstants.GetHandleFromCoreObject(AlarmGroupAttributes.DisplaySuppressionTag);
            }
            set
            {
                // Unlike the other tag setters, this one rejects null explicitly. It has no bit
                // number and registers no tag/bit combination; the handle is simply converted and
                // stored.
                if (null == value)
                {
                    throw new ArgumentNullException("value");
                }
                AlarmGroupAttributes.DisplaySuppressionTag = HmiObjectConstants.GetCoreObjectFromObject(value, false);
            }
        }
        #endregion

        #region IHmiLimitsService Implementation

        /// <summary>
        /// Gets the maximum of the value range of the data type selected in the alarm tag.
        /// </summary>
        /// <value>The maximum.</value>
        [Browsable(false)]
        [NotScan]
        int IHmiLimitsService.Maximum
        {
            get
            {
                // Used as the upper bound when no tag data type length is available. The setter
                // ignores any write.
                return Int32.MaxValue;
            }
            set
            {
                // its readonly
            }
        }

        /// <summary>
        /// Gets the minimum of the value range of the data type selected in the alarm tag.
        /// </summary>
        /// <value>The minimum.</value>
        [NotScan]
        [Browsable(false)]
        int IHmiLimitsService.Minimum
        {
            get
            {
                // Lower bound reported through the interface; the setter ignores any write.
                return Int32.MinValue;
            }
            set
            {
                // its readonly
            }
        }

        [NotScan]
        [Browsable(false)]
        int IHmiLimitsService.Increment
        {
            get
            {
                // Step size for spin editors; writes are ignored.
                return 1;
            }
            set
            {
                // its readonly
            }
        }

        [NotScan]
        [Browsable(false)]
        Siemens.Welrator.Hmi.Utah.Common.Base.Limits IHmiLimitsService.this[System.ComponentModel.PropertyDescriptor pd]
        {
            get
            {
                // Gives limits only for the three bit-number properties; any other descriptor, or
                // a null one, gets Limits.Empty. The upper bound comes from GetMaxLengthOfTag,
                // with Maximum as the fallback. Example: a StatusTag whose master data type length
                // is 16 gives the range 0..7.
                Siemens.Welrator.Hmi.Utah.Common.Base.Limits range = Siemens.Welrator.Hmi.Utah.Common.Base.Limits.Empty;
                if (pd != null)
                {
                    if (pd.Name == "StatusBitNumber" ||
                        pd.Name == "AcknowledgementBitNumber" ||
                        pd.Name == "LockBitNumber")
                    {
                        int minimum = 0;
                        int? maximum = GetMaxLengthOfTag(pd.Name);

                        int max = ((maximum != null) ? (int)maximum : ((IHmiLimitsService)this).Maximum);

                        range = new Siemens.Welrator.Hmi.Utah.Common.Base.Limits(minimum, max);
                    }
                }
                return range;
            }
        }
        #endregion

        #region Handling for inherited and overridden methods

        /// <summary>
        /// Gets arguments that can be used to handle the initialization of dynamic type editors within the HMI object.
        /// </summary>
        /// <param name="typeToCreate"></param>
        /// <param name="propertyName"></param>
        /// <param name="filter"></param>
        /// <returns></returns>
        protected override System.Collections.IDictionary DoInitData(Type typeToCreate, string propertyName, string filter)
        {
            // Returns null unless a Tag is being created for one of the four tag properties. In
            // that case it returns a table whose "DataTypeGroup" entry restricts the new tag to
            // the integer data types supplied by the tag manager's helper.
            Hashtable data = null;

            if (typeToCreate == TypeResolver.Tag)
            {
                if (propertyName.Equals("LockTag") ||
                    propertyName.Equals("AcknowledgementTag") ||
                    propertyName.Equals("DisplaySuppressionTag") ||
                    propertyName.Equals("StatusTag"))
                {
                    data = new Hashtable();
                    data["DataTypeGroup"] = TagManager.DataTypeGroupHelper.GetIntegerDataTypes(34u);
                }
            }
            return data;
        }

        /// <summary>
        /// Call back for locking dependend properties of a bad coreobject state.
        /// </summary>
        /// <param name="deletedObject"></param>
        /// <param name="deleteContext"></param>
        protected override void DoDeleting(ICoreObject deletedObject, IDeleteContext deleteContext)
        {
            // Drops the validity registrations only when this group is deleted on its own. If the
            // device itself is being deleted or is already gone, or the group is a prototype,
            // nothing is dropped.
            if (Device != null && !((ICachedObject)Device).CoreObject.IsDeleting && !((ICachedObject)Device).CoreObject.IsDeleted && !IsPrototype)
            {
                ResetDependingObjectsValidity();
            }
        }

        /// <summary>
        /// Resets the depending objects validity.
        /// </summary>
        protected virtual void ResetDependingObjectsValidity()
        {
            // Virtual hook; derived classes can drop more dependencies before or after the three
            // tag/bit combinations.
            DoUninitializeValidityStates();
        }

        protected virtual void DoInitializeValidityStates()
        {
            // Registers all three combinations with a null property name, since no single property
            // triggered it. The display suppression tag has no bit number and takes no part.
            TagBitCombinationHelper.SetValidityStates(this, null, AlarmGroupAttributes.AcknowledgementTag, AcknowledgementBitNumber);
            TagBitCombinationHelper.SetValidityStates(this, null, AlarmGroupAttributes.LockTag, LockBitNumber);
            TagBitCombinationHelper.SetValidityStates(this, null, AlarmGroupAttributes.StatusTag, StatusBitNumber);
        }

        protected virtual void DoUninitializeValidityStates()
        {
            // Mirror of DoInitializeValidityStates; it uses the current tags and bit numbers, so
            // it must run before they change.
            TagBitCombinationHelper.ResetValidityStates(this, AlarmGroupAttributes.AcknowledgementTag, AcknowledgementBitNumber);
            TagBitCombinationHelper.ResetValidityStates(this, AlarmGroupAttributes.LockTag, LockBitNumber);
            TagBitCombinationHelper.ResetValidityStates(this, AlarmGroupAttributes.StatusTag, StatusBitNumber);
        }

        /// <summary>
        /// Gets a list containing the property names which should be checked after
        /// checking the given <code>propertyName</code>.
        /// </summary>
        /// <remarks>
        /// F.e. if the getter of property "A" references property "B" as invalid then
        /// caller should give "B" in the <code>propertyName</code> so the method
        /// returns an array with "A" be contained.
        /// </remarks>
        /// <param name="propertyName">is the property checked.</param>
        /// <returns>a list of dependent properties, or <see langword="null"/> if there are none.</returns>
        protected override HmiObjectEnhancer.PropertyNotificationInfo[] DoGetDependentProperties(string propertyName)
        {
            // Changing any tag sends all three bit numbers for revalidation, the tag's own bit
            // first. Changing a bit number sends only the other two bit numbers. Null or empty
            // names, and all other properties, return null.
            HmiObjectEnhancer.PropertyNotificationInfo[] result = null;

            if (!string.IsNullOrEmpty(propertyName))
            {
                switch (propertyName)
                {
                    case "AcknowledgementTag":
                        result = new HmiObjectEnhancer.PropertyNotificationInfo[]{
                            new HmiObjectEnhancer.PropertyNotificationInfo("AcknowledgementBitNumber"),
                            new HmiObjectEnhancer.PropertyNotificationInfo("StatusBitNumber"),
                            new HmiObjectEnhancer.PropertyNotificationInfo("LockBitNumber")
                        };
                        break;
                    case "StatusTag":
                        result = new HmiObjectEnhancer.PropertyNotificationInfo[]{
                            new HmiObjectEnhancer.PropertyNotificationInfo("StatusBitNumber"),
                            new HmiObjectEnhancer.PropertyNotificationInfo("AcknowledgementBitNumber"),
                            new HmiObjectEnhancer.PropertyNotificationInfo("LockBitNumber")
                        };
                        break;
                    case "LockTag":
                        result = new HmiObjectEnhancer.PropertyNotificationInfo[]{
                            new HmiObjectEnhancer.PropertyNotificationInfo("LockBitNumber"),
                            new HmiObjectEnhancer.PropertyNotificationInfo("StatusBitNumber"),
                            new HmiObjectEnhancer.PropertyNotificationInfo("AcknowledgementBitNumber")
                        };
                        break;
                    case "AcknowledgementBitNumber":
                        result = new HmiObjectEnhancer.PropertyNotificationInfo[]{
                            new HmiObjectEnhancer.PropertyNotificationInfo("StatusBitNumber"),
                            new HmiObjectEnhancer.PropertyNotificationInfo("LockBitNumber")
                        };
                        break;
                    case "StatusBitNumber":
                        result = new HmiObjectEnhancer.PropertyNotificationInfo[]{
                            new HmiObjectEnhancer.PropertyNotificationInfo("AcknowledgementBitNumber"),
                            new HmiObjectEnhancer.PropertyNotificationInfo("LockBitNumber")
                        };
                        break;
                    case "LockBitNumber":
                        result = new HmiObjectEnhancer.PropertyNotificationInfo[]{
                            new HmiObjectEnhancer.PropertyNotificationInfo("AcknowledgementBitNumber"),
                            new HmiObjectEnhancer.PropertyNotificationInfo("StatusBitNumber")
                        };
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Gets a list containing the valid properties that should be forwarded from the given <see cref="Siemens.Welrator.Hmi.Utah.Common.Base.KnownAffectedCategoryNames.LinkedObject"/>.
        /// </summary>
        /// <returns>always a list and never <see langword="null"/>.</returns>
        protected override string[] DoGetPropertiesRespondingToLinkedObjectChanges()
        {
            return s_PropertiesRespondingToLinkedObjectChanges;
        }

        protected override bool DoIsReadonly(string propertyName)
        {
            // A read-only result from the base always wins. Otherwise Id is always read-only, Name
            // is read-only for AlarmClass groups, and each bit number is read-only while its tag
            // is empty.
            bool readOnly = base.DoIsReadonly(propertyName);

            if (!readOnly && !string.IsNullOrEmpty(propertyName))
            {
                switch (propertyName)
                {
                    case "Name":
                        if (CoreAttributes.Subtype == "AlarmClass")
                        {
                            readOnly = true;
                        }
                        break;
                    case "Id":
                        readOnly = true;
                        break;
                    case "StatusBitNumber":
                        readOnly = StatusTag.IsEmpty;
                        break;
                    case "AcknowledgementBitNumber":
                        readOnly = AcknowledgementTag.IsEmpty;
                        break;
                    case "LockBitNumber":
                        readOnly = LockTag.IsEmpty;
                        break;
                }
            }


            return readOnly;
        }

        protected override bool DoCanWriteInvalidValue(string propertyName)
        {
            // Id and Name refuse invalid values; every other property may be written even when the
            // value fails validation.
            bool writeable = true;
            if (propertyName.Equals("Id"))
            {
                writeable = false;
            }
            else if (propertyName.Equals("Name"))
            {
                writeable = false;
            }
            return writeable;
        }

        protected override bool DoValidateReadOnlyProperty(string propertyName)
        {
            // Only Name is still validated while it is read-only.
            bool ret = false;

            if (propertyName.Equals("Name"))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Initializes additional properties of the core attributes of an object.
        /// </summary>
        /// <remarks>Call base at first.</remarks>
        /// <param name="initParams">Arguments that are used to create the object.</param>
        protected override void DoInitializeForCreateOnly(IInitializeParams initParams)
        {
            // The base runs first, as the remarks require. CustomInitializer is then cast to
            // IDictionary, which throws if it holds some other type.
            base.DoInitializeForCreateOnly(initParams);

            IDictionary data = null;

            if (initParams != null && initParams.CustomInitializer != null)
            {
                data = (IDictionary)initParams.CustomInitializer;
            }

            // Subtype is set before Id because the Id setter chooses 17 or 32 as its search start
            // based on Subtype.
            if (data != null && data.Contains("Subtype"))
            {
                CoreAttributes.Subtype = (string)data["Subtype"];
            }
            else
            {
                CoreAttributes.Subtype = "UserDefined";
            }

            // Id comes from the initializer when given, otherwise 32 for AlarmClass groups.
            // Otherwise it is 17 for newly created groups, while import or migration keep the
            // stored value. Every path goes through the Id setter, so a taken value is replaced.
            // Example: if 17 is already used, a new user-defined group gets the name service's
            // free value from 17 upward.
            if (data != null && data.Contains("Id"))
            {
                Id = (int)data["Id"];
            }
            // AlarmGroup und AlarmClass bei neuer Erstellung setzen, aber nicht wenn die AlarmGroup aus dem DeltaOnline kommt
            else if (CoreAttributes.Subtype.Equals("AlarmClass"))
            {
                Id = 32;
            }
            else
            {
                Id = (!Context.IsImportActive && !Context.IsMigrationActive) ? 17 : AlarmGroupAttributes.Id;
            }

            if (data != null && data.Contains("IsUndeletable"))
            {
                CoreAttributes.IsUndeletable = (bool)data["IsUndeletable"];
            }

            // Each tag is assigned before its bit number, so the bit setter drops and registers
            // combinations against the initialized tag rather than an empty one.
            if (data != null)
            {
                if (data.Contains("AcknowledgementTag"))
                {
                    AcknowledgementTag = (HmiObjectHandle)data["AcknowledgementTag"];
                }

                if (data.Contains("AcknowledgementBitNumber"))
                {
                    AcknowledgementBitNumber = (int)data["AcknowledgementBitNumber"];
                }

                if (data.Contains("StatusTag"))
                {
                    StatusTag = (HmiObjectHandle)data["StatusTag"];
                }

                if (data.Contains("StatusBitNumber"))
                {
                    StatusBitNumber = (int)data["StatusBitNumber"];
                }

                if (data.Contains("LockTag"))
                {
                    LockTag = (HmiObjectHandle)data["LockTag"];
                }

                if (data.Contains("LockBitNumber"))
                {
                    LockBitNumber = (int)data["LockBitNumber"];
                }
            }
        }

        protected override bool DoIsValid(string propertyName, object valueToValidate, out MultiLanguageString invalidReason,
            ValidationScenario reason)
        {
            // The extra checks run only when the base validation passed and a property name is
            // given.
            bool result = base.DoIsValid(propertyName, valueToValidate, out invalidReason, reason);

            if (result && !string.IsNullOrEmpty(propertyName))
            {
                switch (propertyName)
                {
                    case "StatusTag":
                    case "AcknowledgementTag":
                    case "LockTag":
                    case "DisplaySuppressionTag":
                        // Empty tags are accepted; a set tag must have one of the allowed master
                        // data types.
                        result = ValidateTag(propertyName, valueToValidate);
                        break;

                    case "StatusBitNumber":
                        // A bit number fails if its flag is set in ValidityState. Only after that
                        // does the range check against the tag's data type length run.
                        result = !IsInvalidFlagSet(HmiAlarmGroupInvalidFlags.StatusBit, reason);
                        if (result)
                        {
                            result = ValidateBitNumberOfTag(propertyName, valueToValidate);
                        }
                        break;

                    case "AcknowledgementBitNumber":
                        result = !IsInvalidFlagSet(HmiAlarmGroupInvalidFlags.AcknowledgementBit, reason);
                        if (result)
                        {
                            result = ValidateBitNumberOfTag(propertyName, valueToValidate);
                        }
                        break;

                    case "LockBitNumber":
                        result = !IsInvalidFlagSet(HmiAlarmGroupInvalidFlags.LockBit, reason);
                        if (result)
                        {
                            result = ValidateBitNumberOfTag(propertyName, valueToValidate);
                        }
                        break;
                   default:
                        break;
                }
            }

            return result;
        }

        protected override void OnObjectChanged(AffectedCategories affectedCategory, string propertyName, object oldValue,
            CoreObjectEventArgs coreArgs)
        {
            // The base runs first. A ValidityState change turns into change notifications for the
            // affected bit numbers. Tag changes reported by core events, except for objects
            // created during undo, drop and register the tag/bit combination again. oldValue
            // arrives in handle form and is converted with GetCoreObjectFromObject(…, true).
            base.OnObjectChanged(affectedCategory, propertyName, oldValue, coreArgs);

            if (propertyName.Equals("ValidityState"))
            {
                DoValidityStateChangedStuff(affectedCategory, oldValue, coreArgs);
            }
            else if (propertyName.Equals("AcknowledgementTag"))
            {
                if (null != coreArgs && !coreArgs.CreatedDuringUndo)
                {
                    // A null oldValue means there was no previous tag, so only the new combination
                    // is registered.
                    ICoreObject oldTag = (null != oldValue) ? HmiObjectConstants.GetCoreObjectFromObject(oldValue, true) : null;
                    ICoreObject newTag = AlarmGroupAttributes.AcknowledgementTag;
                    if (newTag != oldTag)
                    {
                        TagBitCombinationHelper.ResetValidityStates(this, oldTag, AcknowledgementBitNumber);
                        TagBitCombinationHelper.SetValidityStates(this, propertyName, newTag, AcknowledgementBitNumber);
                    }
                }
            }
            else if (propertyName.Equals("StatusTag"))
            {
                if (null != coreArgs && !coreArgs.CreatedDuringUndo)
                {
                    ICoreObject oldTagCoreObject = (null != oldValue) ? HmiObjectConstants.GetCoreObjectFromObject(oldValue, true) : null;
                    ICoreObject newTagCoreObject = AlarmGroupAttributes.StatusTag;
                    if (newTagCoreObject != oldTagCoreObject)
                    {
                        TagBitCombinationHelper.ResetValidityStates(this, oldTagCoreObject, StatusBitNumber);
                        TagBitCombinationHelper.SetValidityStates(this, propertyName, newTagCoreObject, StatusBitNumber);
                    }
                }
            }
            else if (propertyName.Equals("LockTag"))
            {
                if (null != coreArgs && !coreArgs.CreatedDuringUndo)
                {
                    ICoreObject oldTagCoreObject = (null != oldValue) ? HmiObjectConstants.GetCoreObjectFromObject(oldValue, true) : null;
                    ICoreObject newTagCoreObject = AlarmGroupAttributes.LockTag;
                    if (newTagCoreObject != oldTagCoreObject)
                    {
                        TagBitCombinationHelper.ResetValidityStates(this, oldTagCoreObject, LockBitNumber);
                        TagBitCombinationHelper.SetValidityStates(this, propertyName, newTagCoreObject, LockBitNumber);
                    }
                }
            }
        }

        private void DoValidityStateChangedStuff(AffectedCategories affectedCategory, object oldValue,
            CoreObjectEventArgs coreArgs)
        {
            // Runs only when the previous value really was a flag set. XOR leaves the flags that
            // changed in either direction. Example: old StatusBit and new StatusBit|LockBit give
            // LockBit, so only LockBitNumber is notified.
            if (oldValue is HmiAlarmGroupInvalidFlags)
            {
                HmiAlarmGroupInvalidFlags oldInvalidFlags = (HmiAlarmGroupInvalidFlags)oldValue;
                HmiAlarmGroupInvalidFlags newInvalidFlags = AlarmGroupAttributes.ValidityState;

                HmiAlarmGroupInvalidFlags flipedInvalidFlags = oldInvalidFlags ^ newInvalidFlags;

                if (flipedInvalidFlags > 0)
                {
                    if ((flipedInvalidFlags & HmiAlarmGroupInvalidFlags.AcknowledgementBit) == HmiAlarmGroupInvalidFlags.AcknowledgementBit)
                    {
                        base.OnObjectChanged(affectedCategory, "AcknowledgementBitNumber", null);
                    }
                    if ((flipedInvalidFlags & HmiAlarmGroupInvalidFlags.StatusBit) == HmiAlarmGroupInvalidFlags.StatusBit)
                    {
                        base.OnObjectChanged(affectedCategory, "StatusBitNumber", null);
                    }
                    if ((flipedInvalidFlags & HmiAlarmGroupInvalidFlags.LockBit) == HmiAlarmGroupInvalidFlags.LockBit)
                    {
                        base.OnObjectChanged(affectedCategory, "LockBitNumber", null);
                    }
                }
            }
        }

        /// <summary>
        /// Additional filter for the property type converter.
        /// </summary>
        /// <param name="propertyName">Name of the property, the filter is requested for.</param>
        /// <param name="applicableType">Type object of the type typeconverter request a filter for.</param>
        /// <returns>The member selector, or null if no member selection should take place.</returns>
        protected override IHmiObjectMemberSelector DoAdditionalFilterEx(string propertyName, Type applicableType)
        {
            // Filters the tag picker for the four tag properties to the allowed data types;
            // returns null, meaning no filtering, for other properties or when no tag manager is
            // reachable.
            IHmiObjectMemberSelector selector = null;

            if (propertyName == "StatusTag" ||
                propertyName == "AcknowledgementTag" ||
                propertyName == "LockTag" ||
                propertyName == "DisplaySuppressionTag")
            {
                IHmiTagManager tagManager = TagManager;
                if (tagManager != null)
                {
                    uint dataTypeIndex = 9u;
                    selector = AlarmDataTypeHelper.BuildMasterDataTypeSelector(
                        tagManager, this, s_ValidDataTypesForStatusAckLockAndDisplaySuppressionTag, dataTypeIndex, false);
                }
            }

            return selector;
        }

        protected override void DoClearAllAttributeSets()
        {
            // Drops the cached attribute set so that AlarmGroupAttributes fetches it again from
            // CoreObject on next use.
            m_AlarmGroupAttributes = null;
        }
        #endregion

        /// <summary>
        /// Gets the tag manager.
        /// </summary>
        /// <value>The tag manager.</value>
        private IHmiTagManager TagManager
        {
            get
            {
                IHmiTagManager tagManager = null;

                // Looks up the tag manager through the context's IManagerHost on every access;
                // returns null if the host service or the manager is missing.
                IManagerHost host = Context.GetService(typeof(Siemens.Welrator.Hmi.Utah.Common.Base.IManagerHost)) as IManagerHost;
                if (host != null)
                {
                    tagManager = host[TypeResolver.Tag] as IHmiTagManager;
                }

                return tagManager;
            }
        }

        protected override object DoGetService(Type serviceType)
        {
            object service = null;

            // Returning the group itself is how editors reach the bit-number limits from the
            // indexer above; every other service type goes to the base.
            if (serviceType == typeof(IHmiLimitsService))
            {
                service = this;
            }
            else
            {
                service = base.DoGetService(serviceType);
            }

            return service;
        }


        #region IsScadaDevice

        internal bool IsScadaDevice
        {
            get
            {
                // Outside import and migration, the answer depends on whether StatusBitNumber
                // exists on the current device. During import or migration, Helper checks the
                // group's Device instead.
                bool isScada = false;
                if (!this.Context.IsImportActive && (!this.Context.IsMigrationActive))
                {
                    //If this method is called from anywhere else, other than the editors (Utah controls) we would need to determine the
                    //device of the group from the hierachy of alarm groups
                    if (this.IsPropertyAvailableOnCurrentDevice("StatusBitNumber"))
                    {
                        isScada = true;
                    }
                }
                else
                {
                    isScada = Helper.IsScadaFamilyMemberInMigration(this.Device);
                }

                return isScada;
            }
        }

        #endregion

        protected bool IsInvalidFlagSet(HmiAlarmGroupInvalidFlags invalidFlag, ValidationScenario reason)
        {
            // Unless the scenario includes CoreFail or ForceValidation, a ValidityState in which
            // every mask bit is set is cleared. All three combinations are then registered again
            // before the requested flag is read.
            if ((ValidationScenario.CoreFail != (reason & ValidationScenario.CoreFail)) && (ValidationScenario.ForceValidation != (reason & ValidationScenario.ForceValidation)))
            {
                if (HmiAlarmGroupInvalidFlags.AlarmGroupInvalidFlagMask == (AlarmGroupAttributes.ValidityState & HmiAlarmGroupInvalidFlags.AlarmGroupInvalidFlagMask))
                {
                    AlarmGroupAttributes.ValidityState &= ~HmiAlarmGroupInvalidFlags.AlarmGroupInvalidFlagMask;
                    DoInitializeValidityStates();
                }
            }

            // True only when every bit of invalidFlag is set in the current ValidityState.
            return (AlarmGroupAttributes.ValidityState & invalidFlag) == invalidFlag;
        }

        private bool ValidateTag(string propertyName, object valueToValidate)
        {
            bool valid = false;

            // A value that is null, empty or not a handle counts as valid, so a tag property may
            // be left unset.
            HmiObjectHandle bitnumberTag = valueToValidate as HmiObjectHandle;
            if (!HmiObjectHandle.IsNullOrEmpty(bitnumberTag))
            {
                switch (propertyName)
                {
                    case "StatusTag":
                    case "AcknowledgementTag":
                    case "LockTag":
                    case "DisplaySuppressionTag":
                        valid = AlarmDataTypeHelper.IsMasterDataTypeValid(bitnumberTag,
                            s_ValidDataTypesForStatusAckLockAndDisplaySuppressionTag);
                        break;
                    default:
                        break;
                }
            }
            else
            {
                valid = true;
            }

            return valid;
        }

        private bool ValidateBitNumberOfTag(string propertyName, object valueToValidate)
        {
            bool valid = false;
            // A value that is not an int is invalid. An int passes when it lies in 0..max, where
            // max comes from GetMaxLengthOfTag.
            if (valueToValidate is int)
            {
                int bitNumber = (int)valueToValidate;
                int? maxLength = GetMaxLengthOfTag(propertyName);
                if (maxLength != null)
                {
                    int max = (int)maxLength;
                    if (bitNumber >= (int)0 && bitNumber <= max)
                    {
                        valid = true;
                    }
                }
                else
                {
                    if (bitNumber == 0)
                    {
                        valid = true;
                    }
                }
            }

            return valid;
        }

        private int? GetMaxLengthOfTag(string propertyName)
        {

            // Starts at Int32.MaxValue, which stays the result when the tag is empty, not an
            // IHmiTag, or has no master data type length.
            int? maxLength = ((IHmiLimitsService)this).Maximum;

            HmiObjectHandle tag = null;

            switch (propertyName)
            {
                case "StatusBitNumber":
                    tag = StatusTag;
                    break;
                case "AcknowledgementBitNumber":
                    tag = AcknowledgementTag;
                    break;
                case "LockBitNumber":
                    tag = LockTag;
                    break;
            }

            if (!HmiObjectHandle.IsNullOrEmpty(tag))
            {
                IHmiTag hmiTag = tag.GetHmiBaseObject() as IHmiTag;
                if (hmiTag != null)
                {
                    int? dataTypeLength = TagHelper.GetMasterDataTypeLength(hmiTag);
                    if (dataTypeLength != null)
                    {
                        // Status bits use only half the tag length, and integer division applies.
                        // Example: length 16 gives 7; length 1 gives (1/2)-1 = -1, which is
                        // clamped to 0 below.
                        if (propertyName.Equals("StatusBitNumber"))
                        {
                            maxLength = ((dataTypeLength / 2) - 1);
                        }
                        else if (propertyName.Equals("LockBitNumber"))
                        {
                            // The lock bit limit is length-1, or length-2 when the tag's data type
                            // group appears in the helper's integer type list selected by this
                            // index. Example: length 16 gives 15 or 14.
                            IDataTypeGroupHelper manager = TagManager.DataTypeGroupHelper;
                            IDataTypeGroup dataTypeGroup = manager.GetDataTypeGroup(hmiTag);

                            if (!manager.GetIntegerDataTypes(36u).Contains(dataTypeGroup))
                            {
                                maxLength = (dataTypeLength - 1);
                            }
                            else
                            {
                                maxLength = (dataTypeLength - 2);
                            }
                        }
                        else
                        {
                            // The acknowledgement bit can use the full width. Example: length 16
                            // gives 15.
                            maxLength = (dataTypeLength - 1);
                        }

                        // Keeps the upper limit at 0 or above, so the range 0..max stays valid for
                        // very short data types.
                        if (maxLength < 0)
                        {
                            maxLength = 0;
                        }
                    }
                }
            }

            return maxLength;
        }

        #region private helper methods

        /// <summary>
        /// Um die Anzeige des übergeordneten AlarmGroups im AlarmGroupEditor zu aktualisieren, 
        /// wird der Parent der AlarmGroup mit AlarmGroup vom nächstliegendem Level in der Hierarchie gesetzt
        /// </summary>
        private void UpdateParentGroupForAllChildGroups()
        {
            // Skips groups that are being deleted and notifies only those whose ParentGroup is
            // this group, so their ParentGroup display shows the new name.
            using (ICoreObjectCollection collection = Helper.GetAllChildAlarmGroups(this))
            {
                if (collection != null && collection.Count > 0)
                {
                    foreach (ICoreObject coreObject in collection)
                    {
                        if (!coreObject.IsDeleting)
                        {
                            HmiAlarmGroup childGroup = HmiObjectConstants.GetHmiBaseObjectFromCoreObject(coreObject) as HmiAlarmGroup;
                            if (childGroup != null && childGroup.ParentGroup.CoreObject == this.CoreObject)
                            {
                                childGroup.FireObjectChangedEvent(AffectedCategories.PropertyChange, "ParentGroup", null);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Der Level der Vorgängeralarmgroup wird für alle ChildAlarmGroups nach dem Ändern des Levels aktualisiert
        /// </summary>
        private void UpdateHierarchyLevel(HmiAlarmGroup hmiAlarmGroup)
        {
            // Recursive and depth-first: every descendant is notified before the group itself. The
            // using block disposes the collection only after the group's own event has fired.
            using (ICoreObjectCollection collection = Helper.GetAllChildAlarmGroups(hmiAlarmGroup))
            {
                if (collection != null && collection.Count > 0)
                {
                    foreach (ICoreObject coreObject in collection)
                    {
                        HmiAlarmGroup childGroup = HmiObjectConstants.GetHmiBaseObjectFromCoreObject(coreObject) as HmiAlarmGroup;
                        if (childGroup != null)
                        {
                            UpdateHierarchyLevel(childGroup);
                        }
                    }
                }

                // HierarchyLevel aktualisieren, da HierarchyLevel PropertyDescriptor nicht dynamisch hinzugefügt wird
                hmiAlarmGroup.FireObjectChangedEvent(AffectedCategories.PropertyChange, "HierarchyLevel", null);
            }
        }

        #endregion

        #region ISupportFireObjectChangedEvent Members

        /// <summary>
        /// Method is needed for the PEProperypagegroup because there outside of the HmiObject an OnObjectchangedEvent needs to be fired.
        /// </summary>
        public void FireObjectChangedEvent(AffectedCategories affectedCategory, string propertyName, object oldValue)
        {
            // Exposes the protected base notification, so editors and the hierarchy helpers above
            // can raise property-change events on this group from outside.
            base.OnObjectChanged(affectedCategory, propertyName, oldValue);
        }

        /// <summary>
        /// Method is needed primaryly for the alarm group editor, because the db element is not an HmiObject
        /// Support the interface that all controls can use.
        /// </summary>
        /// <param name="propertyName"></param>
        /// <param name="oldValue"></param>
        public void FireObjectChangedEvent(string propertyName, object oldValue)
        {
            // Same as the overload above but without an affected category, for controls that only
            // know the property name and old value.
            base.OnObjectChanged(propertyName, oldValue);
        }

        #endregion
    }
}
