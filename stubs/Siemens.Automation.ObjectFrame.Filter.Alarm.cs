// Stand-in for the engineering platform (Siemens.Automation.ObjectFrame.Filter): not part of this product.
namespace Siemens.Automation.ObjectFrame.Filter
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>A query over the core objects of a project (a text in the platform's query language).</summary>
    public partial interface IQueryExpression
    {
        string Text { get; }
    }

    public partial class QueryExpression : IQueryExpression
    {
        public QueryExpression(string text)
        {
            Text = text;
        }

        public string Text { get; private set; }
    }

}
