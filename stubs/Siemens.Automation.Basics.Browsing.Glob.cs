// Stand-in for the engineering platform (Siemens.Automation.Basics.Browsing): not part of this product.
// Additions for 004_SiemensWelratorHmiGlobalization: the rest of a browsing filter's members.
namespace Siemens.Automation.Basics.Browsing
{
    using System;

    /// <summary>Builds the query expression of a filter (the stand-in filters in memory and builds none).</summary>
    public partial interface IExpressionTreeGenerator
    {
    }

    public partial interface IBrowsingFilter
    {
        IBrowsingFilter Clone();
        Guid FilterId { get; }
        object GetExpressionTree(IExpressionTreeGenerator treeGenerator);
    }

    public partial class TargetTypeFilter
    {
        private readonly Guid m_FilterId = Guid.NewGuid();
        public IBrowsingFilter Clone() { return this; }
        public Guid FilterId { get { return m_FilterId; } }
        public object GetExpressionTree(IExpressionTreeGenerator treeGenerator) { return null; }
    }

    public partial class AndFilter
    {
        private readonly Guid m_FilterId = Guid.NewGuid();
        public IBrowsingFilter Clone() { return this; }
        public Guid FilterId { get { return m_FilterId; } }
        public object GetExpressionTree(IExpressionTreeGenerator treeGenerator) { return null; }
    }

    public partial class OrFilter
    {
        private readonly Guid m_FilterId = Guid.NewGuid();
        public IBrowsingFilter Clone() { return this; }
        public Guid FilterId { get { return m_FilterId; } }
        public object GetExpressionTree(IExpressionTreeGenerator treeGenerator) { return null; }
    }

    public partial class NotFilter
    {
        private readonly Guid m_FilterId = Guid.NewGuid();
        public IBrowsingFilter Clone() { return this; }
        public Guid FilterId { get { return m_FilterId; } }
        public object GetExpressionTree(IExpressionTreeGenerator treeGenerator) { return null; }
    }
}
