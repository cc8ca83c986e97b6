namespace Siemens.Automation.CompareService
{
    /// <summary>
    /// Representing the proxy element itself which is associated with the proxyNodeCollection
    /// 
    /// A Proxy represent automation object in the comparison result. 
    /// A proxy can have sub-proxy. The hierarchy of proxy tree should be identical with Automation tree which it associated with.
    /// However, a proxy should not nested in itself. In the other words there are no more than one level of a same proxy type 
    /// which is derived from IProxyNode in Proxy tree hierarchy structure.
    /// </summary>
    public interface IProxyNode
    {
        /// <summary>
        /// Icon flag for status column
        /// </summary>
        Basics.ImageResource StatusIcon { get; }

        /// <summary>
        /// Status of the proxy node
        /// </summary>
        StatusEnum Status { get; set; }

        /// <summary>
        /// StatusIcon description
        /// </summary> 
        Basics.MultiLanguageString StatusIconDescription { get; set; }

        /// <summary>
        /// Icon flag for Action column
        /// </summary>
        Basics.ImageResource ActionIcon { get; }

        /// <summary>
        /// ActionIcon description
        /// </summary>
        Basics.MultiLanguageString ActionDescription { get; set; }

        /// <summary>
        /// Folder icon for parameters
        /// </summary>
        /// <value> Folder icon </value>
        Basics.ImageResource Parameters { get; }

        /// <summary>
        /// Description to the folder icon
        /// </summary>
        /// <value> Description text key </value>
        Basics.MultiLanguageString ParametersDescription { get; }

        /// <summary>
        /// Editable
        /// </summary> 
        bool IsEditorViewable { get; set; }

        /// <summary>
        /// in working context editable
        /// </summary>
        bool IsPNVViewable { get; set; }
        /// <summary>
        /// Whether this proxy node need to be action.
        /// </summary>
        bool Active { get; }

        /// <summary>
        /// possible actions to do on the object by the proxy node
        /// </summary>
        ActionFlag PossibleActions { get; set; }

        /// <summary>
        /// proxy sub-nodes. May be used to compare multiple references inside of a single automation object.
        /// </summary>
        CompareResultStructure.ProxyNodeCollection Nodes { get; }

        /// <summary>
        /// currently object the proxy representing.
        /// </summary>
        Basics.Browsing.IBrowsable CurrentObject { get; set; }

        /// <summary>
        /// object to be imported.
        /// </summary>
        Basics.Browsing.IBrowsable ImportedObject { get; set; }

        /// <summary>
        /// The action to do by proxy node if it's active.
        /// </summary>
        ActionFlag Action { get; set; }

        /// <summary>
        /// The default action flag for this proxyNode
        /// </summary>
        ActionFlag DefaultAction { get; set; }

        /// <summary>
        /// WorkingContext used for getting proxy content
        /// </summary>
        Basics.IWorkingContext WorkingContext { get; set; }

        /// <summary>
        /// online object the proxy representing.
        /// </summary>
        Basics.Browsing.IBrowsable OnlineObject { get; set; }

        /// <summary>
        /// Parent Node.
        /// To ease up navigate the compare tree.
        /// </summary>
        CompareResultStructure.ProxyNode ParentNode { get; set; }
    }
}
