/*
 * Holds the business logic of an alarm view screen item. It decides which properties are read-only
 * or valid, creates the text objects behind its caption and column headers on demand, and adapts
 * its size and layout when the item moves to another device. Property reads and writes pass
 * through GetScreenItemProperty and SetScreenItemProperty, which handle the caption and
 * column-header texts before deferring to the base item. Browsing goes through
 * DoGetRelatedObjects, which serves header texts, the nine selectable columns, alarm classes and
 * fonts. Alarm classes are stored as an array of ids that AddLink and RemoveLink replace whole,
 * and GetLocalizedPropertyValue turns both alarm classes and columns into comma-separated display
 * strings.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Text;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Communication;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.Tag;
using Siemens.Welrator.Hmi.Utah.Globalization;
using Siemens.Automation.ObjectFrame.Meta;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// Also serves as its own browsable-link handler for alarm classes, its own localized-value
    /// provider for the documentation of AlarmClasses and Columns, and its own resize policy.
    /// </summary>
    public class HmiAlarmView : HmiActiveXScreenItem, ISupportIBrowsableLinks, 
         ISupportLocalizedPropertyValues, IResizable
    {
        /// <summary>
        /// Re-entry guard for GetScreenItemProperty. While it is true, a nested read of "Caption"
        /// skips the caption branch and goes straight to the base item, so the branch cannot
        /// recurse into itself.
        /// </summary>
        bool m_byPass = false;

        /// <summary>
        /// Fired when a child object of the alarm view has changed
        /// </summary>
        public event ObjectChangedEventHandler ChildObjectChanged;

        /// <summary>
        /// Backing store for HmiTextProperties. It stays empty until the property is first read.
        /// </summary>
        static List<string> s_HmiTextTypeProperties = new List<string>();
        /// <summary>
        /// Names of the ten text-typed properties: the nine column headers plus Caption.
        /// DoGetRelatedObjects uses it to decide when a relation should be answered with a text
        /// object.
        /// </summary>
        static IList<string> HmiTextProperties
        {
            get {
                // The list is filled on the first read only; later reads see a non-zero count and
                // return the same instance.
                if (s_HmiTextTypeProperties.Count == 0) {
                    s_HmiTextTypeProperties.Add("ColumnTextClassName");
                    s_HmiTextTypeProperties.Add("ColumnTextDate");
                    s_HmiTextTypeProperties.Add("ColumnTextDevice");
                    s_HmiTextTypeProperties.Add("ColumnTextDiagnosable");
                    s_HmiTextTypeProperties.Add("ColumnTextAckGroup");
                    s_HmiTextTypeProperties.Add("ColumnTextNumber");
                    s_HmiTextTypeProperties.Add("ColumnTextAlarmState");
                    s_HmiTextTypeProperties.Add("ColumnTextAlarmText");
                    s_HmiTextTypeProperties.Add("ColumnTextTime");
                    s_HmiTextTypeProperties.Add("Caption");
                }
                return s_HmiTextTypeProperties;
            }
        }

        /// <summary>
        /// Type ids for the managed objects this class adds on top of those of its base class. The
        /// ids are counted from 1 and shifted by the base range when used.
        /// </summary>
        private enum BlmoTypeIds : short { 
            Columns = 1
        }
        /// <summary>
        /// Equals the number of enum members, currently 1. DoGetLastBlmoTypeId adds it to the base
        /// range so that a derived class can stack its own ids above this one.
        /// </summary>
        static short lastBlmoTypeId = (short)Enum.GetValues(typeof(BlmoTypeIds)).Length;

        public override bool ShouldSuspendEventsOnDeviceChange
        {
            get { return false; }
        }

        public HmiAlarmView(): base() {}

        /// <summary>
        /// Both table fonts are checked, since either may be unavailable on the target after a
        /// move.
        /// </summary>
        public override void CheckFontListWhenObjectIsMoved()
        {
            CheckFontList("TableFont");
            CheckFontList("TableHeaderFont");
        }

        /// <summary>
        /// Returns false as soon as one non-empty HmiObjectHandle in the list points at an object
        /// marked deleted. A null list, empty handles, non-handle entries and handles whose object
        /// is not an IHmiObjectState are all ignored, so a null or empty list yields true.
        /// </summary>
        protected bool CheckHandleListValid(IList handleList)
        {
            bool isValid = true;
            if (handleList != null) {
                foreach (object o in handleList) {
                    if (o is HmiObjectHandle) {
                        HmiObjectHandle handle = (HmiObjectHandle)o;
                        if (!handle.IsEmpty) {
                            IHmiObjectState ob = handle.GetHmiBaseObject() as IHmiObjectState;
                            if (ob != null && ob.IsDeleted) {
                                isValid = false;
                                break;
                            }
                        }
                    }
                }
            }
            return isValid;
        }

        protected override IUserInputConstraints DoGetUserInputConstraints(string propertyName)
        {
            IUserInputConstraints idd = null;
            switch (propertyName)
            {
                // The filter text gets a length limit taken from GetMaxTextLength; all other
                // properties use the base constraints.
                case "FilterText":
                    idd = new BasicUserInputConstraints(null, GetMaxTextLength("FilterText", HmiObjectHandle.Empty));
                    break;

                default:
                    idd = base.DoGetUserInputConstraints(propertyName);
                    break;
            }
            return idd;
        }

        protected override string DoGetTextCategoryName(string propertyName)
        {
            // Every property whose name contains "ColumnText" shares the column-header text
            // category, so new header texts land in the same category as the existing ones.
            if (propertyName.Contains("ColumnText"))
            {
                return "AlarmTC_AViewCHeader";
            }
            return base.DoGetTextCategoryName(propertyName);
        }

        /// <summary>
        /// Read-only rules that depend on other properties. The scroll bar switch follows
        /// VerticalScrollingEnabled, Enabled is locked in AlarmLine mode, Height is locked in
        /// SymbolicIO mode, and column moving and time sorting need visible column headers.
        /// </summary>
        protected override bool DoIsReadonly(string propertyName)
        {
            bool b = false;

            if (propertyName.Equals("VerticalScrollBarEnabled"))
            {
                // For example, if VerticalScrollingEnabled is false, VerticalScrollBarEnabled
                // becomes read-only; SetScreenItemProperty also forces it to false in that case.
                b = !((bool)this["VerticalScrollingEnabled"]);
            }
            else if (propertyName.Equals("Enabled"))
            {
                AlarmViewBasicMode mode = (AlarmViewBasicMode)base["ViewType"];
                b = mode == AlarmViewBasicMode.AlarmLine;
            }
            else if (propertyName.Equals("Height"))
            {
                AlarmViewBasicMode mode = (AlarmViewBasicMode)base["ViewType"];
                b = mode == AlarmViewBasicMode.SymbolicIO;
            }
            else if (propertyName.Equals("ColumnsMoveable") || propertyName.Equals("SortByTimeEnabled"))
            {
                bool showColumnHeaders = (bool)this["ShowColumnHeaders"];
                b = !showColumnHeaders;
            }
            else
            {
                b = base.DoIsReadonly(propertyName);
            }
            return b;
        }

        protected override bool DoIsValid(string propertyName, object valueToValidate, out MultiLanguageString invalidReason, ValidationScenario reason)
        {
            invalidReason = null;
            //will be ignored for IADs
            if (IsAnyDevice)
            {
                return true;
            }
            else if (valueToValidate is HmiObjectHandle)
            {
                // Checks that apply only when the value is an object handle; cases that break out
                // fall through to the generic checks below.
                switch (propertyName)
                {
                    case "ColumnTextClassName":
                    case "ColumnTextDate":
                    case "ColumnTextDevice":
                    case "ColumnTextDiagnosable":
                    case "ColumnTextAlarmState":
                    case "ColumnTextAlarmText":
                    case "ColumnTextNumber":
                    case "ColumnTextAckGroup":
                    case "ColumnTextTime":
                    case "FilterText":
                        // A text value is valid only if its text fits the configured maximum, e.g.
                        // a limit of 40 accepts 40 characters and rejects 41. Values that cannot
                        // be read as ICoreText fall through to the later checks.
                        ICoreText textToValidate = valueToValidate as ICoreText;
                        if (textToValidate != null)
                        {
                            int maxLength = this.GetMaxTextLength(propertyName, HmiObjectHandle.Empty);
                            if (textToValidate.Text.Length <= maxLength) {
                                return true;
                            }
                            return false;
                        }
                        break;
                    case "ShowAlarmsFromDate":
                        // The date source must pass the base validation as well as the tag format
                        // rule in IsDateTimeFormatValidForShowMessagesAtDate.
                        return base.DoIsValid(propertyName, valueToValidate, out invalidReason, reason) && IsDateTimeFormatValidForShowMessagesAtDate((HmiObjectHandle)valueToValidate, this.Context);
                    case "FilterTag":
                        return IsTagFormatValidForFilterTag((HmiObjectHandle)valueToValidate); 
                    case "S7Device":
                        // The device link must resolve to a connection whose PlcId equals one
                        // fixed identifier; any other connection, or a handle that does not
                        // resolve to a connection, is rejected.
                        IHmiConnection con = ((HmiObjectHandle)valueToValidate).GetHmiBaseObject() as IHmiConnection;
                        if (con != null)
                            return con.PlcId == "WELRATOR S7 300/400 MPI";
                        else
                            return false;
                    default:
                        break;
                }
        }

        if (valueToValidate != null)
            {
                // Columns must be a non-empty list; a null value skips this check and is passed on
                // to the base validation.
                if (propertyName.Equals("Columns"))
                {
                    IList columns = valueToValidate as IList;
                    if (columns == null || columns.Count == 0)
                    {
                        //empty selection is not allowed
                        return false;
                    }
                }
            }
            return base.DoIsValid(propertyName, valueToValidate, out invalidReason, reason);
        }

        protected override bool DoCanWriteInvalidValue(string propertyName)
        {
            // Invalid Columns values are never written, so together with DoIsValid an empty column
            // selection cannot be stored.
            if (propertyName.Equals("Columns"))
            {
                return false;
            }
            return base.DoCanWriteInvalidValue(propertyName);
        }

        /// <summary>
        /// An empty handle means no filter and is valid. A tag is valid only if its master data
        /// type is EdValue or Time; any other non-empty handle is invalid.
        /// </summary>
        internal bool IsTagFormatValidForFilterTag(HmiObjectHandle tagHandle)
        {
            bool isValid = false;
            if (tagHandle.IsEmpty)
            {
                isValid = true;
            }
            else if (tagHandle.HmiType == TypeResolver.Tag)
            {
                AlarmDataTypes[] datatypes = new AlarmDataTypes[] { 
                    AlarmDataTypes.EdValue, 
                    AlarmDataTypes.Time 
                };

                isValid = AlarmDataTypeHelper.IsMasterDataTypeValid(tagHandle, datatypes);
            }
            return isValid;
        }

        /// <summary>
        /// An empty handle is valid. A tag must have a date or time-of-day master data type and
        /// must not be an array (ArrayCount 0); a handle that does not resolve to an IHmiTag is
        /// invalid.
        /// </summary>
        internal static bool IsDateTimeFormatValidForShowMessagesAtDate(HmiObjectHandle tagHandle, IContext context)
        {
            bool isValid = false;
            if (tagHandle.IsEmpty)
            {
                isValid = true;
            }
            else if (tagHandle.HmiType == TypeResolver.Tag)
            {
                IHmiTag tag = tagHandle.GetHmiBaseObject() as IHmiTag;
                if (tag != null)
                {
                    AlarmDataTypes[] datatypes = new AlarmDataTypes[] { 
                        AlarmDataTypes.DateTime, 
                        AlarmDataTypes.TimeOfDay, 
                        AlarmDataTypes.Time_Of_Day }; //for compatibility
                    
                    isValid = AlarmDataTypeHelper.IsMasterDataTypeValid(tagHandle, datatypes) &&
                                                    tag.ArrayCount == 0;
                }
            }
            return isValid;
        }

        protected override object GetScreenItemProperty(string propertyName, bool ex)
        {
            // The caption branch runs only outside import and migration, and not during a nested
            // call made from inside this branch.
            if (propertyName.Equals("Caption") && !m_byPass && Context != null && !Context.IsImportActive && !Context.IsMigrationActive)
            {
                object obj = null;
                // Set before the nested reads below so that they reach the base item instead of
                // this branch.
                m_byPass = true;

                // An empty stored caption means no text object exists yet. The nested read fetches
                // the handle, and CreateEmptyTextIfNotExist makes a text in the info-text category
                // when that handle is null or empty.
                if (string.IsNullOrEmpty((string)base["Caption"]))
                {
                    HmiObjectHandle handle = GetScreenItemProperty("Caption", true) as HmiObjectHandle;
                    handle = CreateEmptyTextIfNotExist("Caption", handle, "AlarmTC_InfoText");
                    obj = handle;
                }
                else
                {
                    obj = GetScreenItemProperty(propertyName, ex);
                }
                // Reset before returning, so the next outside read of Caption takes this branch
                // again.
                m_byPass = false;
                return obj;
            }
            else if (propertyName.Equals("CaptionAsString"))
            {
                // Reads the raw caption value under the guard, so that reading "Caption" from
                // inside the call does not create a text object.
                m_byPass = true;
                object val = base["Caption"];
                m_byPass = false;
                return val;
            }
            else if (propertyName.Contains("ColumnText") && this.Proxy != null)
            {
                IPropertyAccess pa = this.Proxy as IPropertyAccess;
                if (pa != null)
                {
                    // If the proxy has no descriptor for ColumnTextClassName, all column-header
                    // texts count as absent and the read returns null; the same test makes
                    // SetScreenItemProperty drop the write.
                    PropertyDescriptor pd = pa.GetPropertyDescriptor("ColumnTextClassName");
                    if (pd == null) return null;
                }
            }
            return base.GetScreenItemProperty(propertyName, ex);
        }

        protected override void SetScreenItemProperty(string propertyName, object value)
        {
            // Turning vertical scrolling off also switches the scroll bar off. Execution then
            // still falls through, so VerticalScrollingEnabled itself is written by the base call.
            if (propertyName.Equals("VerticalScrollingEnabled") && value != null && !((bool)value))
            {
                this.SetScreenItemProperty<bool>("VerticalScrollBarEnabled", false);
            }
            else if (propertyName.Contains("ColumnText") && this.Proxy != null)
            {
                IPropertyAccess pa = this.Proxy as IPropertyAccess;
                if (pa != null)
                {
                    PropertyDescriptor pd = pa.GetPropertyDescriptor("ColumnTextClassName");
                    if (pd == null) return;
                }
            }
            base.SetScreenItemProperty(propertyName, value);
        }

        /// <summary>
        /// Raises ChildObjectChanged with this item as sender; nothing happens when no handler is
        /// attached.
        /// </summary>
        protected virtual void OnChildObjectChanged(ObjectChangedEventArgs e)
        {
            if (ChildObjectChanged != null)
                ChildObjectChanged(this, e);
        }

        public override void UpdateOnDeviceChange(AdaptionParameter parameter)
        {
            // FitToSize is switched off for the duration of the base adaptation and restored only
            // if the parameter allows fitting to text contents; otherwise it stays false.
            var propertyTable = (IPropertyTable)this;
            var optFitToSize = "FitToSize";
            var oldFitToSize = (bool)propertyTable[optFitToSize];
            propertyTable[optFitToSize] = false;
            base.UpdateOnDeviceChange(parameter);

            // This trick is to force the control to receive a screen resize event 
            // so that the minimum allowed size no longer prevents scaling down of the HmiView
            var size = Size;
            IPropertyAdapter sizeAdapter = this.DoGetExtendedPropertyAdapter("Size");
            // The size is shrunk by one pixel in each dimension, never below 1, and then set back.
            // For example, 300x200 goes to 299x199 and back to 300x200. At 1x1 both writes carry
            // the same size.
            sizeAdapter.PropertyValue = new Size(Math.Max(1, (size.Width)-1), Math.Max(1, (size.Height)-1));
            sizeAdapter.PropertyValue = size;

            if (!parameter.DisableFitToContentsForTexts)
            {
                propertyTable[optFitToSize] = oldFitToSize;
            }
        }

        // Sets the left position of the alarm view to 0 and its width to the
        // width of the new device.
        protected override void DoAfterUpdateOnDeviceChange(AdaptionParameter parameter)
        {
            // Only in SymbolicIO mode: the view is moved to the left edge and stretched to the
            // full width of the new device; its height is kept.
            if (parameter != null)
            {
                AlarmViewBasicMode mode = (AlarmViewBasicMode)base["ViewType"];
                if (mode == AlarmViewBasicMode.SymbolicIO)
                {
                    Size tempSize = this.Size;
                    //get actual device size
                    tempSize.Width = parameter.NewDeviceSize.ToSize().Width;
                    //Adjust the Alarm View according to the screen position.
                    this.Left = 0;
                    this.Size = tempSize;
                }
            }
            // The scroll bar flag is written inverted and then restored, so its value ends
            // unchanged while it passes through the adapter twice, as the size does in
            // UpdateOnDeviceChange.
            var adapter = this.DoGetExtendedPropertyAdapter("VerticalScrollBarEnabled");
            if (adapter != null)
            {
                var reset = (bool)adapter.PropertyValue;
                adapter.PropertyValue = !reset;
                adapter.PropertyValue = reset;
            }

            base.DoAfterUpdateOnDeviceChange(parameter);
        }

        protected override void DoOnChildObjectChanged(object child, ObjectChangedEventArgs args)
        {
            base.DoOnChildObjectChanged(child, args);
            IHmiObject hmiObject = child as IHmiObject;
            if (hmiObject != null)
            {
                // Only direct children of this item with non-null arguments are handled;
                // everything else goes to the base class only.
                if (this.Handle.Equals(hmiObject.Parent) && args != null)
                {
                    IHmiText text = args.Object as IHmiText;
                    if (text != null)
                    {
                        string[] propertyNames = { 
                        "ColumnTextClassName",
                        "ColumnTextDate",
                        "ColumnTextDevice",
                        "ColumnTextDiagnosable",
                        "ColumnTextAlarmState",
                        "ColumnTextAlarmText",
                        "ColumnTextNumber",
                        "ColumnTextAckGroup",
                        "ColumnTextTime"
                        };
                        // A text counts as empty when it has no translations, or when every
                        // translation is null or empty; one non-empty language keeps it.
                        bool needToDelete = true;
                        IDictionary<CultureInfo, string> textDict = text.TextDictionary;
                        if (textDict != null && textDict.Count > 0)
                        {
                            foreach  (string s in textDict.Values)
                            {
                                if(!string.IsNullOrEmpty(s))
                                {
                                    needToDelete = false;
                                    break;
                                }
                            }
                        }

                        if (needToDelete)
                        {
                            // Only the nine column-header texts are deleted when empty. Caption is
                            // not in this list, so an emptied caption text is kept.
                            foreach (string property in propertyNames)
                            {
                                HmiObjectHandle handle = GetScreenItemProperty(property, true) as HmiObjectHandle;
                                if (args.Object.Handle.Equals(handle))
                                {
                                    args.Object.Delete();
                                }
                            }                            
                        }
                    }
                    // Raised for every direct child change with arguments, whether or not a text
                    // was deleted.
                    OnChildObjectChanged(args);
                }
            }
        }
        #region ### Extensions for BrowsableObject mode (UTAH IPropertyAccess layer, no reflection) ###

        /// <summary>
        /// Adds the four names Authorization, AlarmLog, FilterTag and ShowAlarmsFromDate, each only
        /// if absent so that no duplicates arise, before the base class adjusts the list.
        /// AllowedActions advertises this step.
        /// </summary>
        public override void DoAddAndRemoveNamesForEOM(List<string> names)
        {
            if (!names.Contains("Authorization"))
            {
                names.Add("Authorization");
            }

            if (!names.Contains("AlarmLog"))
            {
                names.Add("AlarmLog");
            }

            if (!names.Contains("FilterTag"))
            {
                names.Add("FilterTag");
            }             
            
            if (!names.Contains("ShowAlarmsFromDate"))
            {
                names.Add("ShowAlarmsFromDate");
            }                        
            base.DoAddAndRemoveNamesForEOM(names);
        }

        protected override object DoGetService(Type serviceType)
        {
            // Returning the item itself routes link requests to CanHandleLink, AddLink and
            // RemoveLink below.
            if (typeof(ISupportIBrowsableLinks) == serviceType)
            {
                return this;
            }

            return base.DoGetService(serviceType);
        }

        protected override Automation.Basics.Browsing.IBrowsableCollection DoGetRelatedObjects(string relationName, Automation.Basics.Browsing.IBrowsingFilter filter, Automation.Basics.Browsing.IBrowsingSorter sorter, string[] preloadAttributes, BrowsableCollectionBehavior collectionBehavior)
        {
            IBrowsableCollection coll = null;

            // remove namespace
            var temp = relationName.Replace("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.", string.Empty);

            if (HmiTextProperties.Contains(temp))
            {
                HmiObjectHandle handle = GetScreenItemProperty(temp, true) as HmiObjectHandle;
                // No text object yet: a new empty one is created and returned as a one-element
                // collection. If creation fails, coll stays null and the base class is asked
                // instead.
                if (handle == null)
                {
                    IHmiText hmiText = null;
                    hmiText = (IHmiText)base.CreateHmiText(temp, string.Empty, string.Empty, true);
                    if (hmiText != null)
                    {
                        HmiObjectHandle textHandle = ((IHmiObject)hmiText).Handle;
                        ArrayList list = new ArrayList(1);
                        list.Add(textHandle.CoreObject);
                        return new BrowsableCollection(list, collectionBehavior);
                    }
                }
                else
                {
                    coll = new Automation.Basics.Browsing.BrowsableCollection(new IBrowsable[] { handle.CoreObject }, collectionBehavior);
                }
            }

            if (coll == null)
            {
                coll = base.DoGetRelatedObjects(relationName, filter, sorter, preloadAttributes, collectionBehavior);
            }

            // Columns, alarm classes and fonts are served only when the base class has no
            // collection for the relation.
            if (coll == null)
            {
                IList columns;

                if (relationName.Equals("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.Columns"))
                {
                    columns = (IList)this["Columns"];
                    if (columns == null)
                    {
                        // A missing Columns value is treated as an empty selection, so all nine
                        // column objects are reported as not shown.
                        columns = new List<short>();
                    }

                    List<BlmoAlarmViewBasicColumn> list = new List<BlmoAlarmViewBasicColumn>();
                    // All nine columns are always listed in this fixed order, each flagged with
                    // whether its id appears in Columns. They share the type id one above the base
                    // range, which DoCreateBLMO maps back to BlmoTypeIds.Columns.
                    list.Add(new BlmoAlarmViewBasicColumn((short)(1 + base.DoGetLastBlmoTypeId()), this, AlarmViewBasicColumnId.State, columns.Contains((short)AlarmViewBasicColumnId.State)));
                    list.Add(new BlmoAlarmViewBasicColumn((short)(1 + base.DoGetLastBlmoTypeId()), this, AlarmViewBasicColumnId.Time, columns.Contains((short)AlarmViewBasicColumnId.Time)));
                    list.Add(new BlmoAlarmViewBasicColumn((short)(1 + base.DoGetLastBlmoTypeId()), this, AlarmViewBasicColumnId.EventState, columns.Contains((short)AlarmViewBasicColumnId.EventState)));
                    list.Add(new BlmoAlarmViewBasicColumn((short)(1 + base.DoGetLastBlmoTypeId()), this, AlarmViewBasicColumnId.AlarmState, columns.Contains((short)AlarmViewBasicColumnId.AlarmState)));
                    list.Add(new BlmoAlarmViewBasicColumn((short)(1 + base.DoGetLastBlmoTypeId()), this, AlarmViewBasicColumnId.AlarmClass, columns.Contains((short)AlarmViewBasicColumnId.AlarmClass)));
                    list.Add(new BlmoAlarmViewBasicColumn((short)(1 + base.DoGetLastBlmoTypeId()), this, AlarmViewBasicColumnId.Date, columns.Contains((short)AlarmViewBasicColumnId.Date)));
                    list.Add(new BlmoAlarmViewBasicColumn((short)(1 + base.DoGetLastBlmoTypeId()), this, AlarmViewBasicColumnId.Device, columns.Contains((short)AlarmViewBasicColumnId.Device)));
                    list.Add(new BlmoAlarmViewBasicColumn((short)(1 + base.DoGetLastBlmoTypeId()), this, AlarmViewBasicColumnId.AcknowledgementGroup, columns.Contains((short)AlarmViewBasicColumnId.AcknowledgementGroup)));
                    list.Add(new BlmoAlarmViewBasicColumn((short)(1 + base.DoGetLastBlmoTypeId()), this, AlarmViewBasicColumnId.MessageStaNo, columns.Contains((short)AlarmViewBasicColumnId.MessageStaNo)));
                    BrowsableCollection collection = new BrowsableCollection(list, sorter, filter, collectionBehavior);
                    collection.PreloadAttributes = preloadAttributes;
                    coll = collection;
                }
                else if (relationName.Equals("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.AlarmClasses"))
                {
                    IList linkColl = (IList)this["AlarmClasses"];
                    if (linkColl != null)
                    {
                        // The stored ids are resolved to objects, and only those of the alarm
                        // class type are returned; other resolved objects are dropped.
                        IHmiObjectCollection alarmClasses = Helper.GetAlarmClasses(Proxy, linkColl);
                        ArrayList coreColl = new ArrayList();
                        foreach (IHmiObject o in alarmClasses)
                        {
                            if (o.HmiType == TypeResolver.AlarmClass)
                            {
                                coreColl.Add(o.CoreObject);
                            }
                        }

                        BrowsableCollection collection = new BrowsableCollection(coreColl, sorter, filter, collectionBehavior);
                        collection.PreloadAttributes = preloadAttributes;
                        coll = collection;
                    }
                }
                else if (relationName.Equals("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.TableFont") ||
                         relationName.Equals("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.TableHeaderFont"))
                {
                    // Font relations are answered by the base font helper with the stripped
                    // property name.
                    temp = relationName.Replace("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.", string.Empty);
                    return base.GetRelatedFontObject(temp, collectionBehavior);
                }
            }
            return coll;
        }

        protected override short DoGetLastBlmoTypeId()
        {
            // Extends the base range by this class's ids. For example, if the base ends at 20,
            // this returns 21, and a derived class would start at 22.
            return (short)(lastBlmoTypeId + base.DoGetLastBlmoTypeId());
        }

        public override IBusinessLogicManagedObject DoCreateBLMO(short blmoTypeId, object parent, int optionalIndex, string optionalString)
        {
            // Ids within the base range belong to the base class.
            if (blmoTypeId <= base.DoGetLastBlmoTypeId())
            {
                return base.DoCreateBLMO(blmoTypeId, parent, optionalIndex, optionalString);
            }

            // remove last type id from parent type
            blmoTypeId -= (short)base.DoGetLastBlmoTypeId();

            // With a base range ending at 20, id 21 becomes 1 here and maps to Columns; any id
            // that maps to no member returns null.
            switch ((BlmoTypeIds)blmoTypeId)
            {
                case BlmoTypeIds.Columns:
                    // optionalIndex carries the column id, and the shown flag is true only when
                    // optionalString is exactly "True".
                    return new BlmoAlarmViewBasicColumn((short)(1 + base.DoGetLastBlmoTypeId()), this, (AlarmViewBasicColumnId)optionalIndex, optionalString.Equals("True"));
                default:
                    break;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Reads the header text property with ex set to true, so the guards of
        /// GetScreenItemProperty apply and no text is created for an empty one.
        /// </summary>
        public object GetColumnText(string propertyName)
        {
            return GetScreenItemProperty(propertyName ,true);
        }


        /// <summary>
        /// Column headers get the column-header text category; the private overload also lets the
        /// caption use its own category.
        /// </summary>
        public HmiObjectHandle CreateEmptyTextIfNotExist(string relationString, HmiObjectHandle columnTextObject)
        {
            return CreateEmptyTextIfNotExist(relationString, columnTextObject, "AlarmTC_AViewCHeader");
        }
        private HmiObjectHandle CreateEmptyTextIfNotExist(string relationString, HmiObjectHandle columnTextObject, string categoryName)
        {
            // A null or empty handle triggers creation of an empty text; if creation fails, the
            // original null or empty handle is returned unchanged.
            if (HmiObjectHandle.IsNullOrEmpty(columnTextObject))
            {
                IHmiObject iHobj = this.CreateHmiText(relationString, string.Empty, categoryName, true) as IHmiObject;
                if (iHobj != null)
                {
                    columnTextObject = iHobj.Handle;
                }
            }
            return columnTextObject;
        }

        public override TabObjectType AllowedActions
        {
            get
            {
                return base.AllowedActions | TabObjectType.AddAndRemoveNamesForEOM;
            }
        }

        public void AddLink(string relationName, Automation.Basics.Browsing.IBrowsable linkObject)
        {
            // Only the alarm class relation is handled; other relation names are ignored.
            if (relationName.Equals("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.AlarmClasses"))
            {
                string propertyName = "AlarmClasses";
                IPropertyAdapter propertyAdapter = DoGetExtendedPropertyAdapter(propertyName);

                IList alarmClasses = (IList)base[propertyName];
                IHmiAlarmClass alarmClass = HmiObjectConstants.GetHmiBaseObjectFromBrowsable(linkObject) as IHmiAlarmClass;
                if (alarmClass != null)
                {
                    // An id that is already linked is not added again, and the early return also
                    // skips the state update below.
                    if (alarmClasses.Contains(alarmClass.Id))
                    {
                        return; // already in list
                    }

                    // A new array one longer than the old list, with the new id last. For example,
                    // [3, 5] plus 7 gives [3, 5, 7].
                    int[] newColl = new int[alarmClasses.Count + 1];
                    int i = 0;
                    foreach (int id in alarmClasses)
                    {
                        newColl[i++] = id;
                    }                                
                    newColl[alarmClasses.Count] = alarmClass.Id;

                    // because of the CoreObject memory architecture
                    // we have to set the property back complete
                    this["AlarmClasses"] = newColl;
                }
                // The update is pushed to the owning view also when the link object was not an
                // alarm class.
                if (propertyAdapter != null)
                {
                    IAlarmView av = propertyAdapter.PropertyOwner as IAlarmView;
                    if (av != null)
                    {
                        av.ForceOcxStateUpdate("AlarmClasses");
                    }
                }       
                
            }
        }
            
        public bool CanHandleLink(string relationName)
        {
            // Only the alarm class relation is link-editable; the other relations are read through
            // DoGetRelatedObjects.
            return relationName.Equals("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.AlarmClasses");
        }

        public void RemoveLink(string relationName, Automation.Basics.Browsing.IBrowsable linkObject)
        {
            // RemoveLink does not check the relation name; the link object alone decides what is
            // removed.
            IHmiAlarmClass alarmClass = HmiObjectConstants.GetHmiBaseObjectFromBrowsable(linkObject) as IHmiAlarmClass;
            IList alarmClasses = (IList)this["AlarmClasses"];
            if (alarmClass != null)
            {
                if (!alarmClasses.Contains(alarmClass.Id))
                {
                    return; // does not exist
                }

                // The new array is one shorter and keeps the old order. For example, removing 5
                // from [3, 5, 7] gives [3, 7].
                int[] newColl = new int[alarmClasses.Count - 1];
                int i = 0;
                foreach (int id in alarmClasses)
                {
                    if (id != alarmClass.Id)
                    {
                        newColl[i++] = id;
                    }
                }

                // because of the CoreObject memory architecture
                // we have to set the property back complete
                this["AlarmClasses"] = newColl;
            }
        }

        protected override void DoSetupBusinessLogic(ICoreObject coreObject, IHmiObjects manager, IHmiObject device)
        {
            base.DoSetupBusinessLogic(coreObject, manager, device);
            if (this.Context != null)
            {
                if (this.Context.IsImportActive || this.Context.IsMigrationActive)
                {
                    // Resetting the alarm classes will let the x-ref framework 
                    // handle the alarmclass references after the items have been added to 
                    // the document.
                    // Otherwise x-ref will crash due to reference already exists exception.
                    int[] newColl = new int[0];
                    this["AlarmClasses"] = newColl;
                }
            }
        }

        #region ISupportLocalizedPropertyValues Members

        public string GetLocalizedPropertyValue(string propertyName)
        {
            switch (propertyName)
            {
                // Builds a comma-separated list of the localized names of the linked alarm
                // classes, e.g. "Errors, Warnings". An empty or unset list gives an empty string.
                case "AlarmClasses":
                    // get classes by ID
                    IList list = (IList)this["AlarmClasses"];
                    StringBuilder localizedAlarmClassNamesAsString = new StringBuilder();
                    if (list != null)
                    {
                        IHmiObjectCollection alarmClasses = Helper.GetAlarmClasses(Proxy, list);
                        if (alarmClasses != null)
                        {
                            foreach (IHmiObject obj in alarmClasses)
                            {
                                // Only resolved objects whose base object is an alarm class add a
                                // name; the separator goes in only after the first name.
                                if ((obj.BaseHmiObject != null) && (obj.BaseHmiObject is HmiAlarmClass))
                                {
                                    HmiAlarmClass alarmClass = obj.BaseHmiObject as HmiAlarmClass;
                                    // create localized collection as string
                                    if (localizedAlarmClassNamesAsString.ToString().Length > 0)
                                    {
                                        localizedAlarmClassNamesAsString.Append(", ");
                                    }
                                    localizedAlarmClassNamesAsString.Append(alarmClass.DisplayNameLocalized);
                                }
                            }
                        }
                    }
                    return localizedAlarmClassNamesAsString.ToString();
                    
                case "Columns":
                    IList retval = (IList)this["Columns"];
                    StringBuilder columns = new StringBuilder();
                    // Entries that are not shorts are skipped. Each column id is turned into its
                    // display name and joined with ", ", e.g. "Time, Date".
                    foreach (object o in retval)
                    {
                        if (o is short)
                        {
                            string val = GetValueString((short)o);
                            columns.Append((columns.Length == 0 ? val : ", " + val));
                        }
                    }
                    return columns.ToString();
            }
            // Every other property has no localized value.
            return string.Empty;
        }

        public void GetLocalizedPropertyValue(string propertyName, Siemens.Welrator.Hmi.Utah.ProjectDocumentation.DocumentationContent content)
        {
            // Always throws; only the string-returning overload yields a value.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Looks up the enum member name of a column id in the resources of the column id enum.
        /// When no resource exists for that name, the result is an empty string.
        /// </summary>
        private string GetValueString(short val)
        {
            string retval = "";
            Type t = typeof(AlarmViewBasicColumnId);
            ResourceManager rm = new ResourceManager(t);
            string valName = Enum.GetName(typeof(AlarmViewBasicColumnId), (AlarmViewBasicColumnId)val);
            object obj = rm.GetObject(valName);
            if (obj != null)
            {
                retval = obj.ToString();
            }
            return retval;
        }

        public bool IsPropertyValueComplex(string propertyName)
        {
            return false;
        }

        public bool IsPropertyValueLocalizable(string propertyName)
        {
            // Only these two properties are localized, matching the two cases handled by
            // GetLocalizedPropertyValue.
            switch (propertyName)
            {
                case "AlarmClasses":
                case "Columns":
                    return true;
            }
            return false;
        }

        #endregion

        #region IResizable Members

        public bool IsResizable
        {
            get
            {
                bool resizable = false;
                // Only the alarm line and alarm window modes can be resized, and only when
                // FitToSize is off; every other mode is never resizable.
                AlarmViewBasicMode mode = (AlarmViewBasicMode)this["ViewType"];
                if(mode == AlarmViewBasicMode.AlarmLine || mode == AlarmViewBasicMode.AlarmWindow)
                {
                    resizable = !((bool)this["FitToSize"]);
                }              
                return resizable;
            }
        }

        public Size MinimumSize
        {
            // Reports no minimum size (0x0), so the resize logic gets no lower bound from this
            // item.
            get { return Size.Empty; }
        }

        #endregion
    }
}
