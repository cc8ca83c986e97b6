/*
 * Implements an alarm-indicator screen item that keeps two integer id arrays,
 * "ShowAcknowledgedAlarmClass" and "ShowPendingAlarmClass", in its property table and edits them
 * through browsing links. DoGetService returns the item itself as ISupportIBrowsableLinks,
 * CanHandleLink accepts the two alarm-class relations, and AddLink or RemoveLink map each relation
 * to its property and write back a rebuilt array. When the device changes, the item is adapted to
 * the new size and pushed back inside the device bounds. For documentation, the same arrays are
 * resolved to alarm-class names and returned as localized text under the property
 * "ShowAlarmClass".
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Reflection;
using System.Text;

using Utah=Siemens.Welrator.Hmi.Utah;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
	public class HmiAlarmIndicator : Siemens.Welrator.Hmi.Utah.GraphX.HmiScreenItem, Siemens.Welrator.Hmi.Utah.Common.Base.ISupportIBrowsableLinks, Siemens.Welrator.Hmi.Utah.Common.Base.ISupportLocalizedPropertyValues
	{
    #region constructors

    /// <summary>
    /// Defines a new instance
    /// </summary>
    public HmiAlarmIndicator()
      : base()
    {
    }

    #endregion

    #region protected methods

    /// <summary>
    /// Items on any device always pass. Otherwise the outcome is the base class's result, and
    /// invalidReason is replaced only when text is non-empty and bit 0 of the scenario is set.
    /// </summary>
    protected override bool DoIsValid(string propertyName, object valueToValidate, out Siemens.Automation.Basics.MultiLanguageString invalidReason, Siemens.Welrator.Hmi.Utah.Common.Base.ValidationScenario reason)
    {
      invalidReason = null;

      if (this.IsAnyDevice)
        return true;

      string text = string.Empty;
      Siemens.Welrator.Hmi.Utah.Common.Base.ValidationScenario singleValidationScenario = reason;
      // Only bit 0 of the scenario value is read: a value of 3 gives true, a value of 2 gives
      // false.
      bool onExportOrMigration = !(((int)singleValidationScenario & 1) == 0);
      bool result = base.DoIsValid(propertyName, valueToValidate, out invalidReason, reason);

      if (!result)
      {
        if (text != null && text != string.Empty)
        {
          if (onExportOrMigration)
          {
            invalidReason = new Siemens.Automation.Basics.MultiLanguageString(text, GetType());
          }
        }
      }

      return result;
    }

    public override void UpdateOnDeviceChange(Siemens.Welrator.Hmi.Utah.GraphX.AdaptionParameter parameter)
    {
      // Nothing happens without a parameter, or when both alignment and adaption mode are None.
      if (parameter != null &&
        (parameter.Alignment != Siemens.Welrator.Hmi.Utah.GraphX.ObjectsAlignment.None || parameter.AdaptionMode != Siemens.Welrator.Hmi.Utah.GraphX.AdaptionMode.None))
      {
        // Sizes are compared after conversion to whole-number sizes, so a change smaller than one
        // unit is ignored.
        if (parameter.NewDeviceSize.ToSize() != parameter.OldDeviceSize.ToSize())
        {
          RectangleF rect = new RectangleF(Location, Size);
          // The adapted rectangle supplies the new location; its size may still be replaced below.
          rect = parameter.CalcAdaptedRect(rect);

          PointF rLocation = rect.Location;
          SizeF rSize = rect.Size;

          // If the proxy's Size property carries a DefaultValueAttribute holding a Size, that
          // default replaces the adapted size, so the item takes its default dimensions instead of
          // scaled ones.
          if (Proxy != null)
          {
            //Get new size
            PropertyInfo siPI = Proxy.GetType().GetProperty("Size");
            if (siPI != null)
            {
              object[] attrs = siPI.GetCustomAttributes(false);
              foreach (object attr in attrs)
              {
                if (attr is System.ComponentModel.DefaultValueAttribute)
                {
                  if (((System.ComponentModel.DefaultValueAttribute)attr).Value is Size)
                  {
                    rSize = (SizeF)((Size)((System.ComponentModel.DefaultValueAttribute)attr).Value);
                  }
                }
              }
            }
          }

          //Check position and size
          if ((rLocation.X + rSize.Width) > parameter.NewDeviceSize.Width)
            rLocation.X = rLocation.X - (rLocation.X + rSize.Width - parameter.NewDeviceSize.Width);
          // As with the X check above, an overflow past an edge moves the item back by exactly the
          // excess. With device height 480, Y 400 and height 120, Y becomes 400-(520-480)=360. The
          // shift has no lower bound, so an item larger than the device ends at a negative
          // coordinate.
          if ((rLocation.Y + rSize.Height) > parameter.NewDeviceSize.Height)
            rLocation.Y = rLocation.Y - (rLocation.Y + rSize.Height - parameter.NewDeviceSize.Height);

          // The location is rounded to the nearest integer, while ToSize truncates the width and
          // height.
          Location = new Point((int)Math.Round(rLocation.X), (int)Math.Round(rLocation.Y));
          Size = rSize.ToSize();
        }
      }
    }

    /// <summary>
    /// The body is empty, so moving this item runs no font-list check.
    /// </summary>
    public override void CheckFontListWhenObjectIsMoved()
    {
    }


    /// <summary>
    /// Gets a property of the object screenItem.
    /// </summary>
    /// <param name="propertyName">The name of the property that should be returned.</param>
    /// <returns>Returns the requested property of the related object screenItem.</returns>
    protected override object GetScreenItemProperty(string propertyName, bool ex)
    {
      return base.GetScreenItemProperty(propertyName, ex);
    }

    /// <summary>
    /// Sets a property of the object screenItem.
    /// </summary>
    /// <param name="propertyName">The name of the property which should be set.</param>
    /// <param name="value">The new value for the property.</param>
    protected override void SetScreenItemProperty(string propertyName, object value)
    {
      base.SetScreenItemProperty(propertyName, value);
    }

    #endregion

    #region ISupportIBrowsableLinks interface

    /// <summary>
    /// Relation names other than the two alarm-class relations are ignored. The property's current
    /// value must be a non-null list, and linkObject must resolve to an IHmiAlarmClass, because
    /// both are dereferenced without a check.
    /// </summary>
    public void AddLink(string relationName, Siemens.Automation.Basics.Browsing.IBrowsable linkObject)
    {
      if (relationName.Equals("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.AcknowledgedAlarmClasses") ||
        relationName.Equals("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.PendingAlarmClasses"))
      {
        string PropertyName = "";
        if (relationName.Equals("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.AcknowledgedAlarmClasses"))
          PropertyName = "ShowAcknowledgedAlarmClass";
        else if (relationName.Equals("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.PendingAlarmClasses"))
          PropertyName = "ShowPendingAlarmClass";
        else
          return;

        IList localArray = ((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyTable)this)[PropertyName] as IList;
        IHmiAlarmClass alarmClassObject = Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectConstants.GetHmiBaseObjectFromBrowsable(linkObject) as IHmiAlarmClass;
        // An id that is already present leaves the array untouched, so adding the same class twice
        // keeps one entry.
        if (localArray.Contains(alarmClassObject.Id))
        {
          ////Objekt ist bereits enthalten
          ////Abbruch;
          return;
        }
        else
        {
          ////Hinzufügen in den vorhandenen Array
          int[] anyArray = new int[localArray.Count + 1];
          // The copy keeps the old order and appends the new id: [3, 5] plus class 7 gives [3, 5,
          // 7]. The foreach unboxes each stored element as int.
          int arrayCounter = 0;
          foreach (int localValue in localArray)
          {
            anyArray[arrayCounter++] = localValue;
          }
          anyArray[localArray.Count] = alarmClassObject.Id;

          ((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyTable)this)[PropertyName] = anyArray;
        }
      }
    }

    /// <summary>
    /// Accepts the same two relation names that AddLink and RemoveLink act on.
    /// </summary>
    public bool CanHandleLink(string relationName)
    {
      if (relationName.Equals("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.AcknowledgedAlarmClasses") ||
            relationName.Equals("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.PendingAlarmClasses"))
        return true;

      return false;
    }

    public void RemoveLink(string relationName, Siemens.Automation.Basics.Browsing.IBrowsable linkObject)
    {
      if (relationName.Equals("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.AcknowledgedAlarmClasses") ||
        relationName.Equals("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.PendingAlarmClasses"))
      {
        string PropertyName = "";
        if (relationName.Equals("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.AcknowledgedAlarmClasses"))
          PropertyName = "ShowAcknowledgedAlarmClass";
        else if (relationName.Equals("Siemens.Welrator.Hmi.Utah.GraphX.ScreenItemElement.PendingAlarmClasses"))
          PropertyName = "ShowPendingAlarmClass";
        else
          return;

        // The same preconditions as in AddLink apply: the property must hold a list and the link
        // must resolve to an alarm class.
        IHmiAlarmClass alarmClassObject = Siemens.Welrator.Hmi.Utah.Common.Base.HmiObjectConstants.GetHmiBaseObjectFromBrowsable(linkObject) as IHmiAlarmClass;
        IList localArray = ((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyTable)this)[PropertyName] as IList;
        // Removing an id that is not present returns without writing the property.
        if (!localArray.Contains(alarmClassObject.Id))
        {
          ////Objekt ist nicht enthalten
          ////Abbruch;
          return;
        }
        else
        {
          ////Entfernen aus dem Array
          int[] anyArray = new int[localArray.Count - 1];
          // Every element equal to the id is skipped, so [3, 5, 7] minus class 5 gives [3, 7].
          int arrayCounter = 0;
          foreach (int localValue in localArray)
          {
            if (localValue != alarmClassObject.Id)
              anyArray[arrayCounter++] = localValue;
          }
          ((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyTable)this)[PropertyName] = anyArray;
        }
      }
    }
    #endregion

    #region interface imlementations

    /// <summary>
    /// Returns the requested object.
    /// </summary>
    /// <param name="serviceType">Can hande type <code>Siemens.Welrator.Hmi.Utah.Common.Base.ISupportIBrowsableLinks</code>.
    /// </param>
    /// <returns>The requested object or <code>null</code>.</returns>
    protected override object DoGetService(Type serviceType)
    {
      // Returning this lets link callers reach AddLink, RemoveLink and CanHandleLink; any other
      // service type is passed to the base class.
      if (typeof(Siemens.Welrator.Hmi.Utah.Common.Base.ISupportIBrowsableLinks) == serviceType)
      {
        return this;
      }

      return base.DoGetService(serviceType);
    }

    public override string ObjectType(string propertyName, string eventName)
    {
      // The same type string is returned whatever property or event name is passed.
      return "ALARMINDICATOR";
    }

    #endregion

    #region protected methods

    protected override void DoSetupBusinessLogic(Automation.ObjectFrame.ICoreObject coreObject, Welrator.Hmi.Utah.Common.Base.IHmiObjects manager, Welrator.Hmi.Utah.Common.Base.IHmiObject device)
    {
      base.DoSetupBusinessLogic(coreObject, manager, device);

      // After base setup, an import or migration replaces both class-id arrays with new arrays of
      // the same length whose elements are all zero; the stored ids are not copied across.
      if (Context != null)
      {
        if (Context.IsImportActive || Context.IsMigrationActive)
        {
          IList localArray = ((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyTable)this)["ShowAcknowledgedAlarmClass"] as IList;

          int[] anyArray = new int[localArray.Count];
          ((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyTable)this)["ShowAcknowledgedAlarmClass"] = anyArray;

          localArray = ((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyTable)this)["ShowPendingAlarmClass"] as IList;
          anyArray = new int[localArray.Count];
          ((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyTable)this)["ShowPendingAlarmClass"] = anyArray;
        }
      }

    }
    #endregion



    public string GetLocalizedPropertyValue(string propertyName)
    {
      // Only "ShowAlarmClass" produces text; any other name returns an empty string.
      switch (propertyName)
      {
        case "ShowAlarmClass":
          {
            // Either array may be absent; a null list leaves its section empty.
            IList acknowledgedClassesIdArray = ((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyTable)this)["ShowAcknowledgedAlarmClass"] as IList;
            IList pendingClassesIdArray = ((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyTable)this)["ShowPendingAlarmClass"] as IList;

            System.Text.StringBuilder acknowledgedClasses = new System.Text.StringBuilder();
            System.Text.StringBuilder pendingClasses = new System.Text.StringBuilder();

            string acknowledgedDoc = string.Empty, pendingDoc = string.Empty;
            // The resource strings "AcknowledgedOnes_Doc" and "PendingOnes_Doc" serve as the
            // headers of the two sections.
            ResourceHandling res = new ResourceHandling(new System.Resources.ResourceManager(GetType()));
            if (res != null)
            {
              acknowledgedDoc = res.GetString("AcknowledgedOnes_Doc");
              pendingDoc = res.GetString("PendingOnes_Doc");
            }

            if (acknowledgedClassesIdArray != null)
            {
              // Ids are resolved through Helper.GetAlarmClasses. Entries whose base object is not
              // an HmiAlarmClass are skipped, and the remaining names are separated by commas,
              // giving "<header> : \r\nA, B".
              Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObjectCollection col =
                Helper.GetAlarmClasses(Proxy, acknowledgedClassesIdArray);

              if (col != null)
              {
                foreach (Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject obj in col)
                {
                  if (obj.BaseHmiObject != null)
                  {
                    if (obj.BaseHmiObject is HmiAlarmClass)
                    {
                      HmiAlarmClass tmpObject = obj.BaseHmiObject as HmiAlarmClass;
                      if (acknowledgedClasses.ToString().Length > 0)
                        acknowledgedClasses.Append(", ");
                      acknowledgedClasses.Append(tmpObject.DisplayNameLocalized);
                    }
                  }
                }
                // The header is inserted whenever the collection is non-null, even if no class
                // name was appended.
                acknowledgedClasses.Insert(0, acknowledgedDoc + " : \r\n");
              }
            }

            if (pendingClassesIdArray != null)
            {
              Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObjectCollection col =
                Helper.GetAlarmClasses(Proxy, pendingClassesIdArray);

              if (col != null)
              {
                foreach (Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject obj in col)
                {
                  if (obj.BaseHmiObject != null)
                  {
                    if (obj.BaseHmiObject is HmiAlarmClass)
                    {
                      HmiAlarmClass tmpObject = obj.BaseHmiObject as HmiAlarmClass;
                      if (pendingClasses.ToString().Length > 0)
                        pendingClasses.Append(", ");
                      pendingClasses.Append(tmpObject.DisplayNameLocalized);
                    }
                  }
                }
                pendingClasses.Insert(0, pendingDoc + " : \r\n");
              }
            }

            // The two sections are joined by a line break; when neither list yields a section, the
            // result is just "\r\n".
            return acknowledgedClasses.ToString() + "\r\n" + pendingClasses.ToString();
          }
        default:
          return string.Empty;
      }
    }

    public void GetLocalizedPropertyValue(string propertyName, Siemens.Welrator.Hmi.Utah.ProjectDocumentation.DocumentationContent content)
    {
      // This overload, which would fill a DocumentationContent, always throws
      // NotSupportedException.
      throw new NotSupportedException();
    }

    public bool IsPropertyValueComplex(string propertyName)
    {
      // Returns false for every name; the "ShowAlarmClass" case gives the same answer as the
      // default.
      switch (propertyName)
      {
        case "ShowAlarmClass":
          return false;
      }

      return false;
    }

    public bool IsPropertyValueLocalizable(string propertyName)
    {
      // True only for "ShowAlarmClass", the one name that GetLocalizedPropertyValue formats.
      switch (propertyName)
      {
        case "ShowAlarmClass":
          return true;
      }

      return false;
    }
  }
}
