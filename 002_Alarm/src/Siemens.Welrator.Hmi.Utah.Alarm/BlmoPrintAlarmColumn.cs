/*
 * Represents one selectable column of a print-alarm object and keeps that parent's
 * "VisibleColumns" short array in step with the column's selection flag. The constructor stores
 * the parent, the column id and a fixed header name chosen from the id. Setting Selected then
 * appends this id to, or removes it from, the parent's array through the parent's property table.
 * GetRelatedObjects lets browsing walk from the column back to the parent's core object through
 * the single relation "Parent".
 */
using System;
using System.Collections.Generic;
using Utah=Siemens.Welrator.Hmi.Utah;


namespace Siemens.Welrator.Hmi.Utah.Alarm
{
	/// <summary>
	/// The parent passed in must be castable to HmiPrintAlarm, IPropertyTable and ICachedObject,
	/// because Selected and GetRelatedObjects cast it to those types without a check.
	/// </summary>
	public class BlmoPrintAlarmColumn : Siemens.Welrator.Hmi.Utah.Common.Base.BusinessLogicManagedObject
	{
		/// <summary>
		/// ID of the alarm column
		/// </summary>
		private AlarmViewBasicColumnId m_ID;

		/// <summary>
		/// True if the column should be displayed in the runtime
		/// </summary>
		private bool m_Selected;
   
		/// <summary>
		/// Column header 
		/// </summary>
		private string m_HeaderText;

		/// <summary>
		/// Reference to the data objectframe as parent
		/// </summary>
		private Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject m_Parent = null;


		public AlarmViewBasicColumnId Id
		{
			get
			{
				return m_ID;
			}
		}
    
		public bool Selected
		{
			get
			{
				return m_Selected;
			}
			set
			{
        // The field is updated before the parent's array is touched, so Selected reports the new
        // value even when the array ends up unchanged.
        m_Selected = value;
        if ( value == true )
        {
          // The id is added only when the array is missing or lacks it, so selecting the same
          // column twice still leaves a single entry.
          if ( ((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyTable)(HmiPrintAlarm)m_Parent)["VisibleColumns"] as System.Collections.IList == null ||
               ( ((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyTable)(HmiPrintAlarm)m_Parent)["VisibleColumns"] as System.Collections.IList ).Contains( (short)this.m_ID ) == false )
          {
            short[] tmpColumns = (short[])((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyTable)(HmiPrintAlarm)m_Parent)["VisibleColumns"];
            if ( tmpColumns == null ) tmpColumns = new short[0];
            // GetUpperBound(0)+2 equals Length+1. For [1, 4] the new array has 3 slots and the id
            // goes at index 2; a null array is treated as empty and yields a one-element array.
            short[] newVisibleColumns = new short[ tmpColumns.GetUpperBound(0) + 2 ];
            for ( int cnt = 0; cnt <= tmpColumns.GetUpperBound(0); cnt++ )
            {
              newVisibleColumns[cnt] = tmpColumns[cnt];
            }
            newVisibleColumns[ tmpColumns.GetUpperBound(0)+1 ] = (short)m_ID;
            ((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyTable)(HmiPrintAlarm)m_Parent)["VisibleColumns"] = newVisibleColumns;
          }
        }
        else
        {
          if ( ((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyTable)(HmiPrintAlarm)m_Parent)["VisibleColumns"] as System.Collections.IList != null &&
               ( ((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyTable)(HmiPrintAlarm)m_Parent)["VisibleColumns"] as System.Collections.IList ).Contains( (short)this.m_ID ) == true )
          {
            short[] tmp = (short[])((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyTable)(HmiPrintAlarm)m_Parent)["VisibleColumns"];
            // An array whose only entry is this id is left as it is, so deselecting never writes
            // an empty array.
            if ( tmp != null && tmp.Length > 1 )
            {
              // The copy keeps the order of the remaining ids: deselecting 4 from [1, 4, 6] writes
              // [1, 6].
              short[] tmpColumns = new short [ tmp.Length -1 ];
              int myCount = 0;
              for ( int cnt = 0; cnt <= tmp.GetUpperBound(0); cnt++ )
              {
                if ( tmp[cnt] != (short)this.m_ID )
                {
                  tmpColumns [ myCount ]  = tmp[cnt];
                  myCount++;
                }
              }
              ((Siemens.Welrator.Hmi.Utah.Common.Base.IPropertyTable)(HmiPrintAlarm)m_Parent)["VisibleColumns"] = tmpColumns; 
            }
          }
        }
      }
		}

		#region public constructor

    /// <summary>
    /// m_Selected is set directly rather than through Selected, so constructing a column does not
    /// alter the parent's VisibleColumns array; only later assignments do.
    /// </summary>
    public BlmoPrintAlarmColumn(short blmoTypeId, Siemens.Welrator.Hmi.Utah.Common.Base.IHmiObject parent, AlarmViewBasicColumnId id, bool selected)
      : base(blmoTypeId, parent, parent, (int)id, selected.ToString(), false)
		{
			this.m_Parent = parent;
			this.m_ID = id;
			this.m_HeaderText = GetColumNameForEOM(id);
			this.m_Selected = selected;
		}

    #region private methods

    /// <summary>
    /// Ids that are not listed get "UnknownId_" followed by the enum value's string form, so every
    /// id yields a non-empty header.
    /// </summary>
    static string GetColumNameForEOM( AlarmViewBasicColumnId columnId )
    {
      switch ( columnId )
      {
        case AlarmViewBasicColumnId.AlarmNumber:
          return "Number";
        case AlarmViewBasicColumnId.Time:
          return "Time";
        case AlarmViewBasicColumnId.DateTime:
          return "Date";
        case AlarmViewBasicColumnId.State:
          return "AlarmState";
        case AlarmViewBasicColumnId.AlarmText:
          return "AlarmText";
        case AlarmViewBasicColumnId.AlarmClass:
          return "ClassName";
        case AlarmViewBasicColumnId.AcknowledgementGroup:
          return "AcknowledgementGroup";
        case AlarmViewBasicColumnId.IsDiagnosable:
          return "Diagnosable";
        case AlarmViewBasicColumnId.Device:
          return "Device";
        default:
          return "UnknownId_" + columnId;
      }
    }

    #endregion

    #endregion

    #region IBrowsable Members

    public override Siemens.Automation.Basics.Browsing.IBrowsableCollection GetRelatedObjects( string[] relationNames, 
      Siemens.Automation.Basics.Browsing.IBrowsingFilter filter, Siemens.Automation.Basics.Browsing.IBrowsingSorter sorter, 
      string[] preloadAttributes, Siemens.Automation.Basics.Browsing.BrowsableCollectionBehavior collectionBehavior )		
    {
      if (relationNames == null)
      {
        throw new ArgumentNullException("relationNames");
      }

      Siemens.Automation.Basics.Browsing.BrowsableCollection browsableCollection = null;

      // Only a request for exactly the one relation "Parent" builds a collection; any other name,
      // or several names at once, returns null.
      if ( relationNames.Length == 1 &&
        relationNames[0].Equals("Parent") )
      {
        browsableCollection = new Siemens.Automation.Basics.Browsing.BrowsableCollection(
          (new System.Collections.Generic.List<Automation.ObjectFrame.ICoreObject>(1){((Siemens.Welrator.Hmi.Utah.Common.Base.ICachedObject)m_Parent).CoreObject}),collectionBehavior);
      }

      return browsableCollection;
    }

    #endregion

	}
}
