/*
 * Represents one alarm view column as a managed object whose state is mirrored into its parent
 * HmiAlarmView. The constructor maps the column id to a view property name through
 * TextPropertyName, makes sure a header text exists under that name and keeps its core object. The
 * HeaderText setter writes back to that same view property. Selected edits the view's short array
 * under "Columns" by appending or removing this column's id. GetRelatedObjects exposes the parent
 * and the header text as browsable relations.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.Basics.Browsing;
using Siemens.Welrator.Hmi.Utah.Common.Base;

namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// Class to reperesent an alarm view basic column.
    /// </summary>
    public class BlmoAlarmViewBasicColumn : BusinessLogicManagedObject
    {
        #region private vars

        /// <summary>
        /// Column identity. It selects the view property name used for the header text and is the
        /// value stored in the view's Columns array.
        /// </summary>
        private AlarmViewBasicColumnId m_ID;
        private bool m_Selected;
        private ICoreObject m_HeaderText;
        /// <summary>
        /// The owning view, checked in the constructor to be an HmiAlarmView; the setters cast it
        /// back to that type.
        /// </summary>
        private IHmiObject m_Parent;

        #endregion

        #region ctor

        /// <summary>
        /// Initializes a new instance of the <see cref="BlmoAlarmViewBasicColumn"/> class.
        /// </summary>
        /// <param name="blmoTypeId">The type id.</param>
        /// <param name="parent">The parent.</param>
        /// <param name="id">The id.</param>
        /// <param name="selected">if set to <c>true</c> [selected].</param>
        /// <exception cref="System.ArgumentException">Argument parent is not of type: HmiAlarmView</exception>
        public BlmoAlarmViewBasicColumn(short blmoTypeId, IHmiObject parent, AlarmViewBasicColumnId id, bool selected)
            : base(blmoTypeId, parent, parent, (int)id, selected.ToString(), false)
        {

            // A null parent is rejected before any other use, so later casts of m_Parent work on a
            // non-null HmiAlarmView.
            if (parent == null)
            {
                throw new ArgumentOutOfRangeException("parent");
            }

            HmiAlarmView view = parent as HmiAlarmView;

            if (view == null) { throw new ArgumentException("Argument parent is not of type: HmiAlarmView"); }

            m_Parent = parent;
            // m_ID has to be stored before TextPropertyName is read below, because that property
            // switches on it.
            m_ID = id;

            var headerText = view.GetColumnText(TextPropertyName) as HmiObjectHandle;


            // Reuses the looked-up text when present; otherwise the view creates an empty one, so
            // the column starts with a header text object.
            headerText = view.CreateEmptyTextIfNotExist(TextPropertyName, headerText);
            m_HeaderText = headerText.CoreObject;

            m_Selected = selected;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Maps the column id to the name of the view property that holds its header text. For
        /// example, Group gives "ColumnTextAckGroup"; an id not listed returns the empty string.
        /// </summary>
        private string TextPropertyName
        {
            get
            {
                string textPropertyName = "";

                switch (m_ID)
                {
                    case AlarmViewBasicColumnId.ClassName:
                        textPropertyName = "ColumnTextClassName";
                        break;
                    case AlarmViewBasicColumnId.Date:
                        textPropertyName = "ColumnTextDate";
                        break;
                    case AlarmViewBasicColumnId.Device:
                        textPropertyName = "ColumnTextDevice";
                        break;
                    case AlarmViewBasicColumnId.Diagnosable:
                        textPropertyName = "ColumnTextDiagnosable";
                        break;
                    case AlarmViewBasicColumnId.Group:
                        textPropertyName = "ColumnTextAckGroup";
                        break;
                    case AlarmViewBasicColumnId.Number:
                        textPropertyName = "ColumnTextNumber";
                        break;
                    case AlarmViewBasicColumnId.State:
                        textPropertyName = "ColumnTextAlarmState";
                        break;
                    case AlarmViewBasicColumnId.Text:
                        textPropertyName = "ColumnTextAlarmText";
                        break;
                    case AlarmViewBasicColumnId.Time:
                        textPropertyName = "ColumnTextTime";
                        break;
                }

                return textPropertyName;
            }
        }

        public AlarmViewBasicColumnId Id
        {
            get
            {
                return m_ID;
            }
        }

        public ICoreObject HeaderText
        {
            get { return m_HeaderText; }
            // Stores the new object and also writes it under the same property name on the view,
            // so the view and this column read the same header text.
            set
            {
                m_HeaderText = value;
                ((IPropertyTable)(HmiAlarmView)m_Parent)[TextPropertyName] = value;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="BlmoAlarmViewBasicColumn"/> is selected.
        /// </summary>
        /// <value><c>true</c> if selected; otherwise, <c>false</c>.</value>
        public bool Selected
        {
            get
            {
                return m_Selected;
            }
            set
            {
                m_Selected = value;
                // Selecting appends the id to the view's Columns only if it is absent, so repeated
                // sets add no duplicate; null Columns counts as empty.
                if (value == true)
                {
                    if ((((short[])((HmiAlarmView)m_Parent)["Columns"]) ?? new short[0]).Contains((short)m_ID) == false)
                    {
                        short[] columns = (short[])((HmiAlarmView)m_Parent)["Columns"] ?? new short[0];

                        // The new array is one longer than the old. For Columns {2, 5} and id 7,
                        // the upper bound is 1, the new length is 3 and the result is {2, 5, 7}.
                        // For a null array the upper bound is -1, giving {7}.
                        short[] newcolumns = new short[columns.GetUpperBound(0) + 2];

                        for (int i = 0; i <= columns.GetUpperBound(0); i += 1)
                        {
                            newcolumns[i] = columns[i];
                        }
                        newcolumns[columns.GetUpperBound(0) + 1] = (short)m_ID;
                        ((HmiAlarmView)m_Parent)["Columns"] = newcolumns;
                    }
                }
                else
                {
                    // Deselecting removes the id only when it is present. An array holding nothing
                    // but this id is left unchanged, so the view keeps at least one column.
                    if ((((short[])((HmiAlarmView)m_Parent)["Columns"]) ?? new short[0]).Contains((short)m_ID) == true)
                    {
                        short[] columns = (short[])((HmiAlarmView)m_Parent)["Columns"];
                        if (columns != null && columns.Length > 1)
                        {
                            // Builds an array one shorter and copies every other entry in order;
                            // for example, {2, 7, 5} without 7 becomes {2, 5}.
                            short[] newcolumns = new short[columns.GetUpperBound(0)];
                            int j = 0;
                            for (int i = 0; i <= columns.GetUpperBound(0); i += 1)
                            {
                                if (columns[i] != (short)m_ID)
                                {
                                    newcolumns[j] = columns[i];
                                    j += 1;
                                }
                            }
                            ((HmiAlarmView)m_Parent)["Columns"] = newcolumns;
                        }
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Resolves a single relation name, compared case-sensitively. "Parent" yields the parent's
        /// core object and "HeaderText" the header text, each in a one-item collection. Any other
        /// name, or more than one name, returns null, and a null array throws.
        /// </summary>
        public override Automation.Basics.Browsing.IBrowsableCollection GetRelatedObjects(
            string[] relationNames,
            IBrowsingFilter filter,
            IBrowsingSorter sorter,
            string[] preloadAttributes,
            BrowsableCollectionBehavior collectionBehavior)
        {
            if (relationNames == null)
                throw new System.ArgumentNullException("relationNames");

            IBrowsableCollection result = null;


            if (relationNames.Length == 1)
            {
                if (relationNames[0].Equals("Parent"))
                {
                    result = new BrowsableCollection
                        (new List<ICoreObject> { ((ICachedObject)m_Parent).CoreObject }, collectionBehavior);
                }
                else if (relationNames[0].Equals("HeaderText"))
                {
                    result = new BrowsableCollection
                        (new List<ICoreObject> { m_HeaderText }, collectionBehavior);
                }
            }

            return result;
        }
    }
}
