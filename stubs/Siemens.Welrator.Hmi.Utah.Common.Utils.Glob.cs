// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.Utils): not part of this product.
// Additions for 004_SiemensWelratorHmiGlobalization.
// The help of the HMI editors: help ids and topic texts come from the help files, which the stand-in has
// not: an id is not found (-1) and a topic has no text.
namespace Siemens.Welrator.Hmi.Utah.Common.Utils
{
    using System;
    using Siemens.Automation.Basics;
    using Siemens.Automation.UI.Controls;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    public delegate void HmiTipInfoRequestEventHandler(object sender, ToolTipInfoEventArgs e);

    /// <summary>The help manager: tool tip requests and help topics.</summary>
    public partial interface IHmiHelpManager
    {
        event HmiTipInfoRequestEventHandler HmiTipInfoRequest;
        long FindHelpID(string helpKey);
        object GetTopicTextFromMapId(long helpId, string topicKey);
    }

    /// <summary>Finds the help of the HMI editors.</summary>
    public sealed partial class HelpIDResolver : IHmiHelpManager, IHmiHelp
    {
        private static readonly HelpIDResolver s_Instance = new HelpIDResolver();

        public static HelpIDResolver GetInstance()
        {
            return s_Instance;
        }

        public IHmiHelpManager Manager { get { return this; } }
        public IHmiHelp IHelp { get { return this; } }

        public event HmiTipInfoRequestEventHandler HmiTipInfoRequest;

        /// <summary>Asks the registered handlers for a tool tip.</summary>
        public void RequestToolTip(object sender, ToolTipInfoEventArgs e)
        {
            if (HmiTipInfoRequest != null)
            {
                HmiTipInfoRequest(sender, e);
            }
        }

        public long FindHelpID(string helpKey)
        {
            return -1;
        }

        public object GetTopicTextFromMapId(long helpId, string topicKey)
        {
            return null;
        }

        public void RegisterHelpInterface(IHmiHelpObjectSupport helpObject, object element)
        {
        }

        public void RegisterHelp(object element, Type resourceType, string helpKey)
        {
        }

        public void UnregisterHelp(object element)
        {
        }
    }
}
