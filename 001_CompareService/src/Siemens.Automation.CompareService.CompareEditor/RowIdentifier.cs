using System;
using System.Collections;
using System.Collections.Generic;
using Siemens.Automation.Basics;

namespace Siemens.Automation.CompareService.CompareEditor
{
    /// <summary>
    /// Used for row identification in expandable way
    /// </summary>
    public class RowIdentifier : ICloneable, IComparable
    {
        #region Internal members

        /// <summary>
        /// Acts as the row key. Equality, ordering, hashing and ToString all derive from this value
        /// alone.
        /// </summary>
        private string m_Data;
        
        /// <summary>
        /// user will be able to store object of its choice
        /// with additional row data, this info is used when checking if 
        /// we are working with the same data
        /// </summary>
        private object m_Tag;    
        /// <summary>
        /// list that contains attribute BrowsableAttributes
        /// </summary>
        private IList m_ChildList;
        private RowIdentifier m_ParentIdentifier;
        /// <summary>
        /// Plain flag with no effect on comparison or equality.
        /// </summary>
        private bool m_Filtered;

        #endregion                        

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="data">Data for row identification</param>
        public RowIdentifier(string data)
        {
            m_Data = data;
        }

        #region Public properties

        /// <summary>
        /// Contains row identifier
        /// effectivly it should be unique, and human readable!!!
        /// basicaly same as key in hashtable, this will be represented as caption of 
        /// every folder, subfolder, attribute..
        /// </summary>
        public object RowIdentifierData
        {
            get
            {
                return m_Data;
            }    
        }        

        /// <summary>
        /// user will be able to store object of its choice
        /// with additional row data, this info is used when checking if 
        /// we are working with the same data   
        /// </summary>
        public object Tag
        {
            set
            {
                m_Tag = value;
            }

            get
            {
                return m_Tag;
            }
        }

        /// <summary>
        /// Property that returns/sets list that contains attribute BrowsableAttributes
        /// </summary>
        public IList ChildList
        {
            set
            {
                m_ChildList = value;
            }

            get
            {
                return m_ChildList;
            }
        }

        public bool Filtered
        {
            set
            {
                m_Filtered = value;
            }

            get
            {
                return m_Filtered;
            }
        }
        public RowIdentifier ParentIdentifier
        {
            set
            {
                m_ParentIdentifier = value;
            }

            get
            {
                return m_ParentIdentifier;
            }
        }       
        #endregion

       

        #region Operators and masic Operations

        /// <summary>
        /// Implemented for row sorting
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public int	CompareTo(object obj)
        {
            // A null or a non-RowIdentifier argument sorts this row after it.
            int returnValue = int.MaxValue;     // Will returns a large number when obj is null

            if (obj != null)
            {
                RowIdentifier identifier = obj as RowIdentifier;

                if (identifier != null)
                {
                    // The cast cannot fail, because RowIdentifierData always returns the string
                    // field.
                    String str = (String)identifier.RowIdentifierData;
                    // This side's data must be non-null. A null on the other side gives a positive
                    // result.
                    returnValue = m_Data.CompareTo(str);
                }                
            }

            return returnValue;
        }

        /// <summary>
        /// Implemented to determine if the default
        /// Object.Equals method will be replaced with CompareTo
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        public override bool Equals(object obj)
        {
            // Tag, ChildList, ParentIdentifier and Filtered are ignored, so two rows with the same
            // data are equal even under different parents.
            if (obj == null || obj is RowIdentifier== false)
            {
                return false;
            }

            return CompareTo(obj) == 0;
        }

        /// <summary>
        /// Return a hash for the string
        /// </summary>
        /// <returns></returns>
        public override int GetHashCode()
        {
            // The hash is the first character only, so "Alpha" and "Apple" both give 65. Null or
            // empty data gives 0. This keeps equal data on equal hashes at the cost of many
            // collisions.
            char[] strValue = m_Data == null ? new char[0] : m_Data.ToCharArray();

            return strValue.Length > 0 ? strValue[0] : 0;
        }        

        /// <summary>
        /// Checks if two objects are equal
        /// </summary>
        /// <param name="r1"></param>
        /// <param name="r2"></param>
        /// <returns></returns>
        public static bool operator ==(RowIdentifier r1, RowIdentifier r2)
        {
            // Nulls are handled here so that Equals and CompareTo only ever run on a non-null r1.
            if (Object.ReferenceEquals(r1, null))
            {
                if (Object.ReferenceEquals(r2, null))
                {
                    return true;
                }

                return false;
            }

            if (Object.ReferenceEquals(r2, null))
            {
                return false;
            }

            if (Object.ReferenceEquals(r1, r2))
            {
                return true;
            }

            return r1.Equals(r2);            
        }

        /// <summary>
        /// Checks if two objects are not equal
        /// </summary>
        /// <param name="r1"></param>
        /// <param name="r2"></param>
        /// <returns></returns>
        public static bool operator !=(RowIdentifier r1, RowIdentifier r2)
        {
            return !(r1 == r2);
        }

        /// <summary>
        /// Checks are first RowIdentifier less than second
        /// </summary>
        /// <param name="r1"></param>
        /// <param name="r2"></param>
        /// <returns></returns>
        public static bool operator <(RowIdentifier r1, RowIdentifier r2)
        {
            // A null left operand is never less than or greater than anything. A null right
            // operand makes r1 > r2 true, through int.MaxValue.
            if (Object.ReferenceEquals(r1, null))
            {
                return false;
            }
            return r1.CompareTo(r2) < 0;
        }

        /// <summary>
        /// Checks are first RowIdentifier greater than second
        /// </summary>
        /// <param name="r1">first</param>
        /// <param name="r2">second</param>
        /// <returns></returns>
        public static bool operator >(RowIdentifier r1, RowIdentifier r2)
        {
            if (Object.ReferenceEquals(r1, null))
            {
                return false;
            }

            return r1.CompareTo(r2) > 0;
        }

        #endregion

        #region ICloneable Members

        /// <summary>
        /// clones the identifier as a shallow copy,
        /// child nodes are not cloned
        /// </summary>
        public object Clone()
        {
            // no need to do deep clone
            return this.MemberwiseClone();
        }

        #endregion

        /// <summary>
        /// Overrites objects ToString method to 
        /// simplify development
        /// </summary>
        /// <returns>the toString value</returns>
        public override string ToString()
        {
            // May return null when the row was built with null data.
            return m_Data;
        }
    }
}
