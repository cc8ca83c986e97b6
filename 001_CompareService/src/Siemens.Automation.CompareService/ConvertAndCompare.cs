using System;

namespace Siemens.Automation.CompareService
{
    /// <summary>
    /// Holds a working context and offers a compare entry point for objects from the current and
    /// imported projects.
    /// </summary>
    class ConvertAndCompare
    {
        #region
        /// <summary>
        /// Runs conversion if necessary and after that does compare.
        /// </summary>
        /// <param name="cuProjectObject">Object from current project to start comparision.</param>
        /// <param name="importProjectObject">Object from project to import to start comparision.</param>
        /// <returns>Always true.</returns>
        public bool Compare(object cuProjectObject, object importProjectObject)
        {
            // Neither argument is read; the result does not depend on the objects passed in.
            return true;
        }
        #endregion  


        #region Fields
        /// <summary>Working klass.</summary>
        private Siemens.Automation.Basics.IWorkingContext m_CurrentWorkingContext;
        #endregion Fields

        #region Property

        /// <summary>
        /// Working klass.
        /// </summary>
        public Siemens.Automation.Basics.IWorkingContext WorkingContext
        {
            // The value is stored as given, with no null check and no reload.
            set { m_CurrentWorkingContext = value; }
            get { return m_CurrentWorkingContext; }
        }
        #endregion
    }

}
