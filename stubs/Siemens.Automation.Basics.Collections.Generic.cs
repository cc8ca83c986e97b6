// Stand-in for the engineering platform (Siemens.Automation.Basics.Collections.Generic): not part of this product.
// Additions for 004_SiemensWelratorHmiGlobalization.
namespace Siemens.Automation.Basics.Collections.Generic
{
    using System;
    using System.Collections.Generic;

    /// <summary>The platform's serializable list.</summary>
    [Serializable]
    public partial class PEList<T> : List<T>
    {
        public PEList() { }
        public PEList(IEnumerable<T> items) : base(items) { }
    }
}
