// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Tag): not part of this product.
// The tag business object as the alarm part sees it (IHmiTag): its kind and area-pointer state from its core object.
namespace Siemens.Welrator.Hmi.Utah.Tag
{
    public partial class HmiTag : IHmiTag, IHmiTagBase
    {
        /// <summary>True unless the tag's core object says otherwise (attribute "AreaPointerValid").</summary>
        public bool AreaPointerValid { get { return CoreObject.GetAttributeValue("AreaPointerValid") == null || GetAttribute<bool>("AreaPointerValid"); } }
        public bool IsArray { get { return ArrayCount > 0; } }
        public bool IsArrayElement { get { return GetAttribute<bool>("IsArrayElement"); } }
        public bool IsStructure { get { return GetAttribute<bool>("IsStructure"); } }
        public bool IsStructureElement { get { return GetAttribute<bool>("IsStructureElement"); } }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Tag
{
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>The tag part's manager: the business object of each tag and the tags' data type groups.</summary>
    [UtahManager]
    public partial class HmiTagManager : HmiObjectManager, IHmiTagManager
    {
        private readonly DataTypeGroupHelper m_DataTypeGroupHelper = new DataTypeGroupHelper();

        public HmiTagManager()
            : base(typeof(HmiTag))
        {
        }

        public IDataTypeGroupHelper DataTypeGroupHelper
        {
            get { return m_DataTypeGroupHelper; }
        }

        protected override HmiObject CreateBusinessLogic(ICoreObject data, IHmiObject device)
        {
            return new HmiTag();
        }
    }
}
