/*
 * Link list for a tag field. Initialize adds one link with index -1, an empty object id, the
 * display property ProcessValueTagName and the type path .Tag.HmiTag.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.Rtf.FieldInfo;


namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// TagReferenceLinkList
    /// </summary>
    public class TagReferenceLinkList : ReferenceLinkListBase
    {
        #region Construction

        /// <summary>
        /// Constructor.
        /// </summary>
        public TagReferenceLinkList() : base()
        {
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Initiliaze.
        /// </summary>
        public override void Initialize()
        {
            base.Add(-1, string.Empty, "ProcessValueTagName", null, ".Tag.HmiTag");
        }

        #endregion
    }
}
