using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.Rtf.FieldInfo;


namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// System parameter class.
    /// </summary>
    public class SystemParameterReferenceLinkList : ReferenceLinkListBase
    {
        #region Construction

        /// <summary>
        /// Constructor.
        /// </summary>
        public SystemParameterReferenceLinkList() : base()
        {
        }

        #endregion

        #region Public Methods

       
        /// <summary>
        /// Initialize
        /// </summary>
        public override void Initialize()
        {
        }
        #endregion
    }
}
