/*
 * Link list for a text-list field with two links in a fixed order. Slot 0 names a text list of
 * type path .TextAndGraphicLists.HmiTextList and slot 1 a tag of type path .Tag.HmiTag, both
 * displayed by their core Name attribute. TextListFieldInfo relies on this order when reading,
 * writing and validating.
 */
using Siemens.Automation.Basics;
using Siemens.Automation.CommonServices.Rtf.FieldInfo;


namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    /// <summary>
    /// TextListReferenceLinkList
    /// </summary>
    public class TextListReferenceLinkList : ReferenceLinkListBase
    {
        #region Construction

        /// <summary>
        /// Constructor.
        /// </summary>
        public TextListReferenceLinkList() : base()
        {
        }

        #endregion

        #region Public Methods

       
        /// <summary>
        /// Initialize.
        /// </summary>
        public override void Initialize()
        {
            base.Add(-1, string.Empty, "Siemens.Automation.ObjectFrame.ICoreAttributes.Name", null, ".TextAndGraphicLists.HmiTextList");
            base.Add(-1, string.Empty, "Siemens.Automation.ObjectFrame.ICoreAttributes.Name", null, ".Tag.HmiTag");
            // MainIndex is set to slot 0, the text-list link.
            MainIndex = 0;
        }
        #endregion
    }
}
