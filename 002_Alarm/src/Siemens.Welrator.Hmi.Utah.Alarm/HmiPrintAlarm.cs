/*
 * Defines the alarm printout item placed in a report section. It pins itself to its containing
 * screen, filling the screen's width and the height below its top. That fit is re-applied on
 * creation, load, copy and container change, and after Top, Left, Height or Width is set. The
 * selected alarm classes and visible columns are exposed as browsable relations, and alarm classes
 * are linked or unlinked by rewriting the AlarmClasses id array. BeginDate and EndDate accept only
 * non-array tags of a date/time type. For documentation, both selections are turned into
 * comma-separated localized names.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Resources;
using System.Text;

using Siemens.Automation.Basics;
using Siemens.Automation.Basics.Browsing;
using Siemens.Automation.Basics.DataBinding;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Events;
using Siemens.Automation.ObjectFrame.Meta;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Siemens.Welrator.Hmi.Utah.ProjectDocumentation;
using Siemens.Welrator.Hmi.Utah.Tag;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
	public class HmiPrintAlarm : HmiActiveXScreenItem, ISupportIBrowsableLinks, ISupportLocalizedPropertyValues, IAdaptToContainer
	{
		private enum BlmoTypeIds : short
		{ 
			VisibleColumns = 1,
		}

		/// <summary>
		/// Counts the enum members, currently one. This is the number of business-logic type ids
		/// this class adds on top of the base range.
		/// </summary>
		private static short lastBlmoTypeId = (short)Enum.GetValues(typeof(BlmoTypeIds)).Length;

		/// <summary>
		/// Only BeginDate and EndDate offer a tag type filter, limited to the date/time types.
		/// Every other property gets null.
		/// </summary>
		public override IDataTypeGroup GetAvailableTagTypeGroup(string propertyName)
		{
			IHmiTagManager tagManager = (IHmiTagManager)ManagerHost[TypeResolver.Tag];
			switch (propertyName)
			{
				case "BeginDate":
				case "EndDate":
					return tagManager.DataTypeGroupHelper.GetDateTimeDataTypes();
			}
			return null;
		}

		#region Copy/Paste

		/// <summary>
		/// A copied item is re-fitted to its new container, keeping its current top.
		/// </summary>
		protected override void DoCopy(Siemens.Automation.ObjectFrame.Meta.Action action, ICoreObject sourceObject, ICoreObject targetObject, ICopyContext copyContext)
		{
			base.DoCopy(action, sourceObject, targetObject, copyContext);
			this.AdaptItemToContainer(false);
		}
		#endregion

		public HmiPrintAlarm()
		{
		}

		/// <summary>
		/// The BackColor default is set before fitting. Passing true moves a new item to the top of
		/// its section.
		/// </summary>
		protected override void DoInitializeForCreateOnly(IInitializeParams initParams)
		{
			base.DoInitializeForCreateOnly(initParams);
			InitializeSpecialProperties();
			AdaptItemToContainer(true);
		}

		public override void ObjectLoaded(bool firstTime)
		{
			base.ObjectLoaded(firstTime);
			this.AdaptItemToContainer(false);
		}

		#region ISupportIBrowsableLinks Overrides

		/// <summary>
		/// VisibleColumns never accepts a value that fails validation. Other properties follow the
		/// base rule.
		/// </summary>
		protected override bool DoCanWriteInvalidValue(string propertyName)
		{
			switch (propertyName)
			{
				case "VisibleColumns":
					return false;
				default:
					return base.DoCanWriteInvalidValue(propertyName);
			}
		}

		protected override object DoGetService(Type serviceType)
		{
			if (typeof(ISupportIBrowsableLinks) == serviceType)
				return this;
			return base.DoGetService(serviceType);
		}

		/// <summary>
		/// This class's ids follow the base range. With a base last id of 5, this returns 6.
		/// </summary>
		protected override short DoGetLastBlmoTypeId()
		{
			return (short)(lastBlmoTypeId + base.DoGetLastBlmoTypeId());
		}

		/// <summary>
		/// Relation names under the instance namespace are handled here after the prefix is
		/// stripped. Unknown names, and AlarmClasses with no ids, go to the base.
		/// </summary>
		protected override IBrowsableCollection DoGetRelatedObjects(string relationName,
			IBrowsingFilter filter,
			IBrowsingSorter sorter,
			string[] preloadAttributes,
			BrowsableCollectionBehavior collectionBehavior)
		{
			if (relationName.StartsWith(InstanceProperties.RelationalNamepace))
			{
				string justRelationName = relationName.Replace(InstanceProperties.RelationalNamepace, string.Empty);

				switch (justRelationName)
				{
					case InstanceProperties.Font:
						return GetRelatedFontObject(justRelationName, collectionBehavior);
					case InstanceProperties.VisibleColumns:
						// A missing column list is treated as empty, so every column object is
						// then reported as hidden.
						IList visibleColumns = (IList)((IPropertyTable)this)["VisibleColumns"];

						if (visibleColumns == null)
							visibleColumns = new List<short>();

						List<BlmoPrintAlarmColumn> childrens = new List<BlmoPrintAlarmColumn>();
						// All nine column objects share type id base+1, which DoCreateBLMO maps to
						// VisibleColumns. Each object records whether its id is in the
						// VisibleColumns list.
						childrens.Add(new BlmoPrintAlarmColumn((short)(1 + base.DoGetLastBlmoTypeId()), this, AlarmViewBasicColumnId.VarState, visibleColumns.Contains((short)AlarmViewBasicColumnId.VarState)));
						childrens.Add(new BlmoPrintAlarmColumn((short)(1 + base.DoGetLastBlmoTypeId()), this, AlarmViewBasicColumnId.Ack, visibleColumns.Contains((short)AlarmViewBasicColumnId.Ack)));
						childrens.Add(new BlmoPrintAlarmColumn((short)(1 + base.DoGetLastBlmoTypeId()), this, AlarmViewBasicColumnId.Comment, visibleColumns.Contains((short)AlarmViewBasicColumnId.Comment)));
						childrens.Add(new BlmoPrintAlarmColumn((short)(1 + base.DoGetLastBlmoTypeId()), this, AlarmViewBasicColumnId.Clear, visibleColumns.Contains((short)AlarmViewBasicColumnId.Clear)));
						childrens.Add(new BlmoPrintAlarmColumn((short)(1 + base.DoGetLastBlmoTypeId()), this, AlarmViewBasicColumnId.Status, visibleColumns.Contains((short)AlarmViewBasicColumnId.Status)));
						childrens.Add(new BlmoPrintAlarmColumn((short)(1 + base.DoGetLastBlmoTypeId()), this, AlarmViewBasicColumnId.DateTime, visibleColumns.Contains((short)AlarmViewBasicColumnId.DateTime)));
						childrens.Add(new BlmoPrintAlarmColumn((short)(1 + base.DoGetLastBlmoTypeId()), this, AlarmViewBasicColumnId.OperatorID, visibleColumns.Contains((short)AlarmViewBasicColumnId.OperatorID)));
						childrens.Add(new BlmoPrintAlarmColumn((short)(1 + base.DoGetLastBlmoTypeId()), this, AlarmViewBasicColumnId.EventId, visibleColumns.Contains((short)AlarmViewBasicColumnId.EventId)));
						childrens.Add(new BlmoPrintAlarmColumn((short)(1 + base.DoGetLastBlmoTypeId()), this, AlarmViewBasicColumnId.Text, visibleColumns.Contains((short)AlarmViewBasicColumnId.Text)));

						return new BrowsableCollection(childrens, sorter, filter, collectionBehavior) { PreloadAttributes = preloadAttributes };
					case InstanceProperties.AlarmClasses:
						IList alarmclassIds = (IList)((IPropertyTable)this)["AlarmClasses"];
						if (alarmclassIds != null)
						{
							// get the hmi objects
							IHmiObjectCollection alarmClasses = Helper.GetAlarmClasses(Proxy, alarmclassIds);

							ArrayList childrensA = new ArrayList();
							// Only objects whose type is alarm class are returned, as their core
							// objects.
							foreach (IHmiObject hmiObject in alarmClasses)
							{
								if (hmiObject.HmiType == TypeResolver.AlarmClass)
									childrensA.Add(((ICachedObject)hmiObject).CoreObject);
							}

							BrowsableCollection bc = new BrowsableCollection(childrensA, sorter, filter, collectionBehavior);
							bc.PreloadAttributes = preloadAttributes;
							return bc;
						}
						break;

				}
			}

			return base.DoGetRelatedObjects(relationName, filter, sorter, preloadAttributes, collectionBehavior);
		}

		/// <summary>
		/// Ids up to the base's last id belong to the base. Above that, the id is made relative:
		/// with base last id 5, id 6 becomes 1 (VisibleColumns). optionalIndex gives the column id,
		/// and the column counts as visible only when optionalString equals "True".
		/// </summary>
		public override IBusinessLogicManagedObject DoCreateBLMO(short blmoTypeId, object parent, int optionalIndex, string optionalString)
		{
			if (blmoTypeId <= base.DoGetLastBlmoTypeId())
				return base.DoCreateBLMO(blmoTypeId, parent, optionalIndex, optionalString);

			BlmoTypeIds id = (BlmoTypeIds)(blmoTypeId - base.DoGetLastBlmoTypeId());
			switch ((BlmoTypeIds)id)
			{
				case BlmoTypeIds.VisibleColumns:
					return new BlmoPrintAlarmColumn(blmoTypeId, this, (AlarmViewBasicColumnId)optionalIndex, optionalString.Equals("True"));

				default:
					return null;
			}
		}
		/// <summary>
		/// Appends the linked alarm class id to AlarmClasses. An id already present leaves the list
		/// unchanged.
		/// </summary>
		public void AddLink(string relationName, IBrowsable linkObject)
		{

			if (relationName.Equals(InstanceProperties.AlarmClassesLink))
			{
				// The property adapter from the screen manager is used to push the new
				// AlarmClasses value into the view's control state after the write.
				ScreenManager screenManager = ManagerHost[typeof(HmiScreen)] as ScreenManager;

				IPropertyAdapter undoProperty = null;

				if (screenManager != null)
				{
					undoProperty = screenManager.GetPropertyAdapterForEOM(this.Container.GetHmiBaseObject(), this, "AlarmClasses");
				}

				IList alarmClassIds = (IList)((IPropertyTable)this)["AlarmClasses"];

				IHmiAlarmClass alarmClass = HmiObjectConstants.GetHmiBaseObjectFromBrowsable(linkObject) as IHmiAlarmClass;

				//is already added 
				if (alarmClassIds.Contains(alarmClass.Id))
				{
					return;
				}

				//resize 
				int[] alarmClass_new_ids = new int[alarmClassIds.Count + 1];

				int i = 0;
				foreach (int alarmClassId in alarmClassIds)
				{
					alarmClass_new_ids[i++] = alarmClassId;
				}

				alarmClass_new_ids[alarmClassIds.Count] = alarmClass.Id;

				((IPropertyTable)this)["AlarmClasses"] = alarmClass_new_ids;

				if (undoProperty != null)
				{
					IAlarmView alarmView = undoProperty.PropertyOwner as IAlarmView;

					if (alarmView != null)
					{
						alarmView.ForceOcxStateUpdate("AlarmClasses");
					}
					undoProperty = null;


				}

			}
		}

		public bool CanHandleLink(string relationName)
		{
			// Only the fully qualified AlarmClasses relation name is accepted.
			return relationName.Equals("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.AlarmClasses");
		}

		/// <summary>
		/// Writes AlarmClasses back without the given class id. An id that is not present leaves
		/// the list unchanged.
		/// </summary>
		public void RemoveLink(string relationName, IBrowsable linkObject)
		{
			IHmiAlarmClass alarmClass = HmiObjectConstants.GetHmiBaseObjectFromBrowsable(linkObject) as IHmiAlarmClass;

			IList alarmClassIds = (IList)((IPropertyTable)this)["AlarmClasses"];


			//is not available
			if (!alarmClassIds.Contains(alarmClass.Id))
				return;

			// resize
			int[] alarmClass_new_ids = new int[alarmClassIds.Count - 1];

			int i = 0;
			foreach (int alarmClassId in alarmClassIds)
			{
				if (alarmClassId != alarmClass.Id)
				{
					alarmClass_new_ids[i++] = alarmClassId;
				}
			}

			((IPropertyTable)this)["AlarmClasses"] = alarmClass_new_ids;
		}


		/// <summary>
		/// During import or migration, AlarmClasses is reset to an empty array. At other times this
		/// override changes nothing.
		/// </summary>
		protected override void DoSetupBusinessLogic(ICoreObject coreObject, IHmiObjects manager, IHmiObject device)
		{

			if (this.Context != null)
			{
				// at import only
				if (this.Context.IsImportActive || this.Context.IsMigrationActive)
				{
					int[] alarmClass_ids = new int[0];
					((IPropertyTable)this)["AlarmClasses"] = alarmClass_ids;
				}
			}
		}
		#endregion

		#region ScreenItem OnObjectChanged overwrite

		/// <summary>
		/// The item is re-fitted when its container changes, except when the change comes from an
		/// object re-created by undo.
		/// </summary>
		protected override void OnObjectChanged(AffectedCategories affectedCategory, string propertyName, object oldValue, CoreObjectEventArgs coreArgs)
		{
			switch (propertyName)
			{
				case "ScreenItemContainer":
					if (coreArgs == null || !coreArgs.CreatedDuringUndo)
					{
						AdaptItemToContainer(false);
					}
					break;
			}
			base.OnObjectChanged(affectedCategory, propertyName, oldValue, coreArgs);
		}

		#endregion

		#region Common Properties (Top, Left, Height, Width, Location)

		[NotScan]
		public override int Top
		{
			get
			{
				return base.Top;
			}
			set
			{
				// Negative tops are clamped to 0 before the item is re-fitted to its section.
				base.Top = Math.Max(value, 0);
				AdaptItemToContainer(false);
			}
		}

		[NotScan]
		public override int Left
		{
			get
			{
				return base.Left;
			}
			set
			{
				base.Left = value;
				AdaptItemToContainer(false);
			}
		}

		[NotScan]
		public override int Height
		{
			get
			{
				return base.Height;
			}
			set
			{
				base.Height = value;
				AdaptItemToContainer(false);
			}
		}

		[NotScan]
		public override int Width
		{
			get
			{
				return base.Width;
			}
			set
			{
				base.Width = value;
				AdaptItemToContainer(false);
			}
		}

		#endregion

		#region PropertyHandling

		/// <summary>
		/// Any device makes every value valid. The date properties are checked with
		/// IsValidTagDateTime, and all others go to the base.
		/// </summary>
		protected override bool DoIsValid(string propertyName, object valueToValidate, out MultiLanguageString invalidReason, ValidationScenario reason)
		{
			invalidReason = null;
			if (IsAnyDevice)
			{
				return true;
			}
			switch (propertyName)
			{
				case "BeginDate":
				case "EndDate":
					return IsValidTagDateTime(propertyName, valueToValidate);
				default:
					return base.DoIsValid(propertyName, valueToValidate, out invalidReason, reason);
			}
		}

		/// <summary>
		/// The AlarmClass lookup returns the cached linked-object values. OcxStateForEs2Rt returns
		/// the stored OcxState bytes.
		/// </summary>
		protected override object GetScreenItemProperty(string propertyName, bool ex)
		{
			if ("AlarmClass".EndsWith(propertyName))
			{
				return AlarmClasses.Values;
			}
			else if ("OcxStateForEs2Rt".Equals(propertyName))
			{
				return base.GetScreenItemProperty("OcxState", ex) as byte[];
			}
			return base.GetScreenItemProperty(propertyName, ex);

		}

		/// <summary>
		/// An AlarmClass list whose first entry is not a handle is ignored. Otherwise, cached
		/// entries whose keys start with the property name are removed, and each handle is added
		/// under a numbered key: AlarmClass0, AlarmClass1, and so on.
		/// </summary>
		protected override void SetScreenItemProperty(string propertyName, object value)
		{
			if ("AlarmClass".Equals(propertyName))
			{
				IList linkedObjects = value as IList;
				if (linkedObjects != null)
				{
					if (linkedObjects.Count > 0)
					{
						HmiObjectHandle handle = linkedObjects[0] as HmiObjectHandle;
						if (handle == null)
						{
							return;
						}
					}

					ICollection keys = AlarmClasses.Keys;
					int count = 0;
					foreach (string key in keys)
					{
						if (key.StartsWith(propertyName))
						{
							AlarmClasses.Remove(key);
							count++;

						}
					}

					count = 0;

					foreach (HmiObjectHandle hmiObjHandle in linkedObjects)
					{
						AlarmClasses.Add(propertyName + count.ToString(), hmiObjHandle.CoreObject);
						count++;
					}

				}
			}
			else
			{
				base.SetScreenItemProperty(propertyName, value);
			}
		}

		#endregion

		#region [Attributes, Private Methods]

		#region Common Properties (Top, Left, Height, Width, Location)

		[NotScan]
		public override Point Location
		{
			get
			{
				return base.Location;
			}
			// Only the vertical position is taken, since X is kept. Y is clamped to 0 or more, and
			// the height changes by the same amount in the opposite direction, keeping the bottom
			// edge in place. For example, moving Y from 10 to 4 gives a diff of 6, so a height of
			// 100 becomes 106.
			set
			{
				Point oldLocation = base.Location;
				Point newLocation = new Point(oldLocation.X, value.Y);


				newLocation.Y = Math.Max(newLocation.Y, 0);
				if (oldLocation.Y != newLocation.Y)
				{
					base.Location = newLocation;
					int diff = oldLocation.Y - newLocation.Y;
					int newHeight = Math.Max(base.Height + diff, 0);
					if (base.Height != newHeight)
						base.Height = newHeight;
				}
			}
		}

		#endregion

		ISimpleDictionary m_AlarmClasses;
		/// <summary>
		/// The cache is filled from the linked-object handles on first access. The setter ignores
		/// any value.
		/// </summary>
		ISimpleDictionary AlarmClasses
		{
			get
			{
				if (m_AlarmClasses == null)
				{
					m_AlarmClasses = GetHmiScreenItemLinkedObjectHandles();
				}
				return m_AlarmClasses;
			}
			set { }
		}

		private HmiScreen GetReportSection()
		{
			if (IsPrototype)
				return null;

			if (Container != null)
				return Container.GetHmiBaseObject() as HmiScreen;

			return null;
		}

		/// <summary>
		/// Re-fits the item, keeping its current top, when it is called for a section size change.
		/// </summary>
		void OnHmiReportSectionSizeChanged(object sender, EventArgs arg)
		{
			AdaptItemToContainer(false);
		}

		private void InitializeSpecialProperties()
		{
			if (IsPrototype)
				return;

			SetScreenItemProperty<Color>("BackColor", Color.White);
		}

		public void AdaptItemToContainer()
		{
			AdaptItemToContainer(false);
		}

		/// <summary>
		/// Prototypes are never fitted. The containing screen must be an HmiScreen. A top is reset
		/// to 0 when initTop is true or when the top lies below the screen's height.
		/// </summary>
		private void AdaptItemToContainer(bool initTop)
		{
			if (IsPrototype)
				return;

			HmiObjectHandle ContainerHc = Container;


			if (!HmiObjectHandle.IsNullOrEmpty(ContainerHc))
			{
				HmiScreen hmiSectionAlarm = ContainerHc.GetHmiBaseObject() as HmiScreen;

				if (hmiSectionAlarm != null)
				{
					Point location = new Point(Left, Top);
					//every time we adapt size and position, we should set top to the fixed point, to display PrintAlarm on the most top of Section.
					if (initTop || hmiSectionAlarm.Height - Top < 0)
					{
						location.Y = 0;
						base.Top = location.Y;
					}

					// For example, a section 200 high with Top 20 gives a height of 179. The
					// item's width is set to the section's width.
					int height = hmiSectionAlarm.Height - Top - 1;//For some reason the AlarmView cuts the bottom of the section out of view, therefore subtract on pixel from the height

					if (Height != height)
						base.Height = height;

					if (Width != hmiSectionAlarm.Width)
						base.Width = hmiSectionAlarm.Width;

					if (Location != location)
						base.Location = location;
				}
			}
		}

		private bool IsTagHandle(HmiObjectHandle hmiObjHandle)
		{
			if (hmiObjHandle.HmiType != TypeResolver.Tag)
			{
				return false;
			}
			return true;
		}

		// This method check valid time tag with corresponding with the PrintAlarm's time format.
		// The matching of the time format is done by the related manager.
		private bool IsValidTagDateTime(string propertyName, object valueToValidate)
		{
			bool bRet = false;
			HmiObjectHandle hmiObjHandle = HmiObjectHandle.Empty;

			switch (propertyName)
			{
				case "BeginDate":
				case "EndDate":
					hmiObjHandle = valueToValidate as HmiObjectHandle;
					break;
			}

			if (hmiObjHandle == null || hmiObjHandle.IsEmpty)
			{
				return true;
			}

			if (IsTagHandle(hmiObjHandle))
			{
				IHmiObject hmiObject = hmiObjHandle.GetHmiBaseObject();
				if (hmiObject == null || ((HmiObject)hmiObject.BaseHmiObject).IsDeleted)
				{
					return false;
				}

				if (hmiObject.BaseHmiObject is IHmiTag)
				{
					IHmiTag tag = (IHmiTag)hmiObject.BaseHmiObject;

					if ((tag).ArrayCount > 0)
					{
						return false;
					}
					IHmiTagManager tagManager = (IHmiTagManager)tag.Manager;
					IDataTypeGroup dateTimeTypes = tagManager.DataTypeGroupHelper.GetDateTimeDataTypes();
					return tagManager.DataTypeGroupHelper.IsMasterDataTypeValid(tag, dateTimeTypes);
				}
			}

			return bRet;

		}

		#endregion

		#region ISupportLocalizedPropertyValues Members

		/// <summary>
		/// Gets the localized value for a specified propertyName
		/// </summary>
		/// <param name="propertyName">The property name</param>
		/// <returns>The clear text value</returns>
		public string GetLocalizedPropertyValue(string propertyName)
		{
			switch (propertyName)
			{
				case "AlarmClasses":
					IList alarmClasses = (IList)((IPropertyTable)this)["AlarmClasses"];
					StringBuilder alarmClassNames = new StringBuilder();
					if (alarmClasses != null)
					{
						IHmiObjectCollection alarmClassHmiObjects = Helper.GetAlarmClasses(Proxy, alarmClasses);
						if (alarmClassHmiObjects != null)
						{
							foreach (IHmiObject hmiObject in alarmClassHmiObjects)
							{
								if (hmiObject.BaseHmiObject != null && hmiObject.BaseHmiObject is HmiAlarmClass)
								{
									HmiAlarmClass alarmClass = hmiObject.BaseHmiObject as HmiAlarmClass;
									if (alarmClassNames.ToString().Length > 0)
										alarmClassNames.Append(", ");
									alarmClassNames.Append(alarmClass.DisplayNameLocalized);
								}
							}
						}
					}
					return alarmClassNames.ToString();
				case "VisibleColumns":
					IList visibleColumns = (IList)((IPropertyTable)this)["VisibleColumns"];
					StringBuilder columnNames = new StringBuilder();
					if (visibleColumns != null)
					{
						Assembly assembly = Assembly.Load("Siemens.Welrator.Hmi.Global");
						// Resource keys are the column enum names, such as "Ack" or "Text".
						ResourceManager debug_res_manager = new ResourceManager("Siemens.Welrator.Hmi.Utah.Alarm.AlarmViewBasicColumnId", assembly);

						ArrayList columns = new ArrayList();
						columns.Add(AlarmViewBasicColumnId.VarState);
						columns.Add(AlarmViewBasicColumnId.Ack);
						columns.Add(AlarmViewBasicColumnId.Comment);
						columns.Add(AlarmViewBasicColumnId.Clear);
						columns.Add(AlarmViewBasicColumnId.Status);
						columns.Add(AlarmViewBasicColumnId.DateTime);
						columns.Add(AlarmViewBasicColumnId.OperatorID);
						columns.Add(AlarmViewBasicColumnId.EventId);
						columns.Add(AlarmViewBasicColumnId.Text);


						// The output follows this list's order, not the order stored in
						// VisibleColumns.
						foreach (AlarmViewBasicColumnId column in columns)
						{
							if (visibleColumns.Contains((short)column))
							{
								if (columnNames.ToString().Length > 0)
									columnNames.Append(", ");

								string result = debug_res_manager.GetString(column.ToString());

								if (result != null)
								{
									columnNames.Append(result);
								}
								else
								{
									columnNames.Append(column.ToString());
								}
							}
						}
					}
					return columnNames.ToString();

			}
			return string.Empty;
		}

		public void GetLocalizedPropertyValue(string propertyName, DocumentationContent content)
		{
			throw new NotSupportedException();
		}

		public bool IsPropertyValueComplex(string propertyName)
		{
			return false;
		}

		/// <summary>
		/// Only the two properties that GetLocalizedPropertyValue resolves are reported as
		/// localizable.
		/// </summary>
		public bool IsPropertyValueLocalizable(string propertyName)
		{
			switch (propertyName)
			{
				case "AlarmClasses":
				case "VisibleColumns":
					return true;
			}
			return false;
		}

		#endregion
	}
}
