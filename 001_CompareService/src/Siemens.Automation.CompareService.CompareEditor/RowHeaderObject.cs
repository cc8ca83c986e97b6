namespace Siemens.Automation.CompareService.CompareEditor
{
    /// <summary>
    /// Used to transfer row header object to OnRenderRowHeader event
    /// </summary>
    public class RowHeaderObject
    {


        #region Internal members

        private object m_RowCaption;
        #endregion

        #region Public properties

        /// <summary>
        /// Property that represents row caption object
        /// </summary>
        public object RowCaption
        {
            get
            {
                return m_RowCaption;
            }
            set
            {
                m_RowCaption = value;
            }
        }
        #endregion

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="caption"></param>
        public RowHeaderObject(object caption)
        {             
            // The caption is stored as given, including null, and passed unchanged to the row
            // header render handler.
            RowCaption = caption;                        
        }           
    }
}
