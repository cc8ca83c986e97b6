// Stand-in for the engineering platform's online help (Siemens.Automation.OnlineHelp): not part of this product.
// The help files are not here: no help topic is found and no link is shown.
namespace Siemens.Automation.OnlineHelp
{
    using System.Collections.Generic;
    using System.IO;
    using Siemens.Automation.Basics;

    public sealed partial class HelpProviderManagerDlc : StandInDlc
    {
    }

    public partial class HelpTopicReference
    {
        public HelpTopicReference(string fileName, int topicNumber)
        {
            FileName = fileName;
            TopicNumber = topicNumber;
        }

        public string FileName { get; private set; }
        public int TopicNumber { get; private set; }
    }

    public partial class TipInfoProvider
    {
        /// <summary>The link of a help topic: none, as the help files are not available.</summary>
        public void ExtractLinkFromHelpTopic(string helpTopic, ref string link)
        {
            link = string.Empty;
        }

        public void ShowLinkInHelpViewer(string link)
        {
        }

        public void ResolveHelpReference(HelpTopicReference reference, object[] arguments, out string cascadedInfo, out Dictionary<string, Stream> images)
        {
            cascadedInfo = string.Empty;
            images = new Dictionary<string, Stream>();
        }
    }
}
