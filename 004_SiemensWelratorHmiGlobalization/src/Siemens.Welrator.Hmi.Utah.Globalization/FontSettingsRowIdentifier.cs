namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System;

    /// <summary>
    /// Orders rows by their integer index.
    /// </summary>
    public class FontSettingsRowIdentifier : ICloneable, IComparable
    {
        private int m_Index;

        /// <summary>
        /// To access row identifying data (User defined)
        /// </summary>
        public object RowIdentifierData
        {
            get
            {
                return m_Index;
            }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="idx"></param>
        public FontSettingsRowIdentifier(int idx)
        {
            m_Index = idx;
        }

        /// <summary>
        /// To create a copy of this instance.
        /// </summary>
        /// <returns>copy of this instance</returns>
        public object Clone()
        {
            // A shallow copy is enough because the only state is an int.
            return this.MemberwiseClone();
        }

        /// <summary>
        /// To compare this instance with another (IComparable)
        /// </summary>
        /// <param name="obj">object to compare with</param>
        /// <returns></returns>
        public int CompareTo(object obj)
        {
            // A null argument or one of another type compares as equal (0) rather than throwing.
            int intCom = 0;

            FontSettingsRowIdentifier rowIdObj = obj as FontSettingsRowIdentifier;

            if (rowIdObj != null)
            {
                // Ties stay 0, so two identifiers with the same index sort as equal.
                int newIndex = (int)rowIdObj.RowIdentifierData;

                if (m_Index < newIndex)
                {
                    intCom = -1;
                }
                else if (m_Index > newIndex)
                {
                    intCom = 1;
                }
            }

            return intCom;
        }
    }
}
