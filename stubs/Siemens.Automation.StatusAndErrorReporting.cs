// Stand-in for the engineering platform (Siemens.Automation.StatusAndErrorReporting), the diagnostic text ids
// that 006_SDAL encodes: not part of this product.
namespace Siemens.Automation.StatusAndErrorReporting
{
    using System.Collections.Generic;

    /// <summary>The error and help text lists of a text id.</summary>
    public class TextListInfo
    {
        public int ErrorTextListId { get; set; }
        public int HelpTextListId { get; set; }
    }

    /// <summary>A diagnostic text id without parameters.</summary>
    public class ParameterlessTextId
    {
        public TextListInfo TextListInfo { get; set; }
        public int TextId { get; set; }
    }

    /// <summary>A diagnostic text id of a channel.</summary>
    public class ParameterizedTextId
    {
        public TextListInfo TextListInfo { get; set; }
        public int TextId { get; set; }
        public int ChannelNumber { get; set; }
    }

    /// <summary>The text ids of a module's diagnostics.</summary>
    public class ErrorTextIds<T>
    {
        private readonly List<T> m_TextIds = new List<T>();

        public IList<T> TextIds { get { return m_TextIds; } }
    }
}
