// Stand-in for the engineering platform's UI controls (Siemens.Automation.UI.Controls): not part of this product.
// Additions for 004_SiemensWelratorHmiGlobalization: the platform's combo box, group box, text box and
// tree controls (Windows Forms controls with the platform's extra properties), tool bars and their items,
// tool tip requests.
namespace Siemens.Automation.UI.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using Siemens.Automation.Basics;

    public partial interface IActionItem
    {
        bool Checked { get; set; }
        Image LargeImage { get; set; }
        Image LargeDisabledImage { get; set; }
        Shortcut ShortcutKeys { get; set; }
    }

    public partial class DefaultActionItem
    {
        public bool Checked { get; set; }
        public Image LargeImage { get; set; }
        public Image LargeDisabledImage { get; set; }
        public Shortcut ShortcutKeys { get; set; }
    }

    public partial interface IBarItem
    {
        bool Hovered { get; set; }
    }

    public partial class BarItem
    {
        public bool Hovered { get; set; }
    }

    /// <summary>A bar item that holds other items (a sub menu).</summary>
    public partial interface IContainerBarItem : IBarItem
    {
        void Add(IBarItem item);
        IList<IBarItem> Items { get; }
    }

    public partial class ContainerBarItem : BarItem, IContainerBarItem
    {
        private readonly List<IBarItem> m_Items = new List<IBarItem>();

        public ContainerBarItem(IActionItem actionItem)
            : base(actionItem)
        {
        }

        public IList<IBarItem> Items
        {
            get { return m_Items; }
        }

        public void Add(IBarItem item)
        {
            m_Items.Add(item);
        }
    }

    public partial class BarItemBuilder
    {
        public IBarItem CreateCheckBox(IActionItem actionItem)
        {
            return new BarItem(actionItem);
        }

        public IBarItem CreateSwitchButton(IActionItem actionItem)
        {
            return new BarItem(actionItem);
        }

        public IBarItem CreateSeparator()
        {
            return new BarItem(new DefaultActionItem("-"));
        }

        public IContainerBarItem CreateContainerItem(IActionItem actionItem)
        {
            return new ContainerBarItem(actionItem);
        }
    }

    /// <summary>A bar (tool bar, context menu): its items and the builder of new items.</summary>
    public partial interface IBar : IList<IBarItem>
    {
        BarItemBuilder BarItemBuilder { get; }
    }

    public partial interface IToolBar : IBar
    {
    }

    public partial class BarItemCollection : IToolBar
    {
        public bool Hovered { get; set; }
    }

    /// <summary>Builds the platform's bars.</summary>
    public partial interface IRenderableObjectBuilder
    {
        IToolBar CreateToolBar(object parameters);
    }

    public partial class SimpleRenderableObjectBuilder : IRenderableObjectBuilder
    {
        public IToolBar CreateToolBar(object parameters)
        {
            return new BarItemCollection();
        }
    }

    /// <summary>Shows a tool bar: a button per item; a click runs the item's action.</summary>
    public partial class ToolBarControl : System.Windows.Forms.UserControl
    {
        private IBar m_Bar;

        public IBar Bar
        {
            get
            {
                return m_Bar;
            }
            set
            {
                m_Bar = value;
                Controls.Clear();
                int left = 0;
                foreach (IBarItem item in m_Bar ?? new BarItemCollection())
                {
                    DefaultActionItem action = item.ActionItem as DefaultActionItem;
                    System.Windows.Forms.Button button = new System.Windows.Forms.Button();
                    button.Text = action != null ? action.Text : string.Empty;
                    button.SetBounds(left, 0, 24, 24);
                    button.Click += delegate
                    {
                        if (action != null && action.Enabled)
                        {
                            action.PerformClick();
                        }
                    };
                    left += 26;
                    Controls.Add(button);
                }
            }
        }
    }

    /// <summary>Asks for the tool tip of an element.</summary>
    public partial class ToolTipInfoEventArgs : EventArgs
    {
        /// <summary>Why the tool tip is asked for.</summary>
        public ToolTipReason Reason { get; set; }

        /// <summary>The longer text shown below the tool tip.</summary>
        public MultiLanguageString CascadeText { get; set; }
    }

    public enum ToolTipReason { InitialPopup, Cascade }

    public partial class ToolBarToolTipInfoEventArgs : ToolTipInfoEventArgs
    {
        public IBarItem FocusedBarItem { get; set; }
        public string ToolTipText { get; set; }
    }

    public partial class ContextMenuEventArgs
    {
        /// <summary>Where the context menu opens (screen coordinates).</summary>
        public Point Location { get; set; }
    }

    /// <summary>The platform combo box.</summary>
    public partial class ComboBox : System.Windows.Forms.ComboBox
    {
        public bool DisplayContextMenu { get; set; }
        public ImageList ImageList { get; set; }
        public MultiLanguageString MultiLanguageText { get; set; }
    }

    /// <summary>The platform group box.</summary>
    public partial class GroupBox : System.Windows.Forms.GroupBox
    {
        public Control ActiveWindowlessChild { get; set; }
        public bool MouseEnteredInContainer { get; set; }
    }
}

namespace Siemens.Automation.UI.Controls
{
    using System.Drawing;
    using System.Windows.Forms;
    using Siemens.Automation.Basics;

    public partial class Label
    {
        private MultiLanguageString m_MultiLanguageText;

        /// <summary>The text in the current language.</summary>
        public MultiLanguageString MultiLanguageText
        {
            get { return m_MultiLanguageText; }
            set { m_MultiLanguageText = value; Text = value != null ? value.ToString() : string.Empty; }
        }
    }

    public partial class Button
    {
        private MultiLanguageString m_MultiLanguageText;

        /// <summary>The platform's button shows its caption on its whole face (Mono's leaves it out on a face less than 8 px taller than the font).</summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (ClientSize.Height < Font.Height + 8)
            {
                TextRenderer.DrawText(e.Graphics, Text, Font, ClientRectangle, Enabled ? ForeColor : SystemColors.GrayText);
            }
        }

        public MultiLanguageString MultiLanguageText
        {
            get { return m_MultiLanguageText; }
            set { m_MultiLanguageText = value; Text = value != null ? value.ToString() : string.Empty; }
        }
    }

    public partial class RadioButton : System.Windows.Forms.RadioButton
    {
        private MultiLanguageString m_MultiLanguageText;

        public MultiLanguageString MultiLanguageText
        {
            get { return m_MultiLanguageText; }
            set { m_MultiLanguageText = value; Text = value != null ? value.ToString() : string.Empty; }
        }
    }

    /// <summary>The fonts of the platform's theme.</summary>
    public partial class ThemeFonts
    {
        public Font MsgCore { get { return SystemFonts.MessageBoxFont; } }
        public Font MsgCoreInfo { get { return SystemFonts.DefaultFont; } }
        public Font GroupBoxLV1 { get { return SystemFonts.DefaultFont; } }
    }

    /// <summary>The colors of the platform's theme.</summary>
    public partial class ThemeColors
    {
        public Color Font { get { return SystemColors.ControlText; } }
        public Color DialogDark { get { return SystemColors.ControlDark; } }
        public Color Dialog { get { return SystemColors.Control; } }
    }

    /// <summary>The theme of a platform window.</summary>
    public partial class DialogTheme
    {
        private readonly ThemeFonts m_Font = new ThemeFonts();
        private readonly ThemeColors m_Color = new ThemeColors();

        public ThemeFonts Font { get { return m_Font; } }
        public ThemeColors Color { get { return m_Color; } }
    }

    /// <summary>The platform's dialog window (a form with the platform's theme).</summary>
    public partial class DialogWindow : Form
    {
        private readonly DialogTheme m_Theme = new DialogTheme();

        public DialogTheme Theme { get { return m_Theme; } }

        private MultiLanguageString m_MultiLanguageText;

        /// <summary>The caption in the current language.</summary>
        public MultiLanguageString MultiLanguageText
        {
            get { return m_MultiLanguageText; }
            set { m_MultiLanguageText = value; Text = value != null ? value.ToString() : string.Empty; }
        }
    }
}

namespace Siemens.Automation.UI.Controls
{
    using System;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>The platform text box.</summary>
    public partial class TextBox : System.Windows.Forms.TextBox
    {
    }

    /// <summary>A node of the platform tree view: its type (a root folder or a node).</summary>
    public partial class TreeNode : System.Windows.Forms.TreeNode
    {
        public TreeNode(object text, TreeView.NodeType type)
            : base(Convert.ToString(text))
        {
            Type = type;
        }

        public TreeNode(string text)
            : base(text)
        {
        }

        public TreeView.NodeType Type { get; private set; }

        /// <summary>The child nodes as the platform's nodes.</summary>
        public new TreeNodeList Nodes
        {
            get { return new TreeNodeList(base.Nodes); }
        }
    }

    /// <summary>The child nodes of a tree node or tree view.</summary>
    public partial class TreeNodeList : System.Collections.IEnumerable
    {
        private readonly TreeNodeCollection m_Nodes;

        public TreeNodeList(TreeNodeCollection nodes)
        {
            m_Nodes = nodes;
        }

        public int Count { get { return m_Nodes.Count; } }
        public TreeNode this[int index] { get { return (TreeNode)m_Nodes[index]; } }
        public int Add(TreeNode node) { return m_Nodes.Add(node); }
        public void Remove(TreeNode node) { m_Nodes.Remove(node); }
        public void Clear() { m_Nodes.Clear(); }
        public System.Collections.IEnumerator GetEnumerator() { return m_Nodes.GetEnumerator(); }
    }

    /// <summary>The platform tree view.</summary>
    public partial class TreeView : System.Windows.Forms.TreeView
    {
        public enum NodeType { Root, Node, Group = Root, Entry = Node }

        public bool DisplayContextMenu { get; set; }

        public new TreeNode SelectedNode
        {
            get { return base.SelectedNode as TreeNode; }
            set { base.SelectedNode = value; }
        }

        public event EventHandler<EventArgs> SelectionChanged;

        public new TreeNodeList Nodes
        {
            get { return new TreeNodeList(base.Nodes); }
        }

        public new TreeNode GetNodeAt(Point point)
        {
            return base.GetNodeAt(point) as TreeNode;
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (SelectionChanged != null)
            {
                SelectionChanged(this, EventArgs.Empty);
            }
        }
    }

    public partial class IconicButton
    {
        /// <summary>Sets the button's images from one bitmap.</summary>
        public void Images(Bitmap image)
        {
            IconDefault = image;
            IconNormal = image;
        }
    }
}

namespace Siemens.Automation.UI.Controls
{
    using System.Windows.Forms;

    /// <summary>The base of the platform's buttons.</summary>
    public partial class BaseButton : System.Windows.Forms.Button
    {
    }

    public partial class UserControl
    {
        public Control ActiveWindowlessChild { get; set; }
    }

    public enum SplitterStyle { SingleLine, Double }

    /// <summary>The platform splitter.</summary>
    public partial class SpeedySplitter : Splitter
    {
        public SplitterStyle Style { get; set; }

        public int MinimumPosition
        {
            get { return MinSize; }
            set { MinSize = value; }
        }
    }
}

namespace Siemens.Automation.UI.Theming
{
    using System.Drawing;

    public partial class ThemeColorSet
    {
        public Color GridBody { get { return SystemColors.Window; } }
        public Color Tooltip { get { return SystemColors.Info; } }
        public Color TooltipBorder { get { return SystemColors.InfoText; } }
        public Color Font { get { return SystemColors.ControlText; } }
    }

    public partial class ThemeFontSet
    {
        public Font DialogText { get { return SystemFonts.DefaultFont; } }
    }

    /// <summary>The platform's theme: its colors and fonts.</summary>
    public partial class Theme
    {
        private readonly ThemeColorSet m_Color = new ThemeColorSet();
        private readonly ThemeFontSet m_Font = new ThemeFontSet();

        public ThemeColorSet Color { get { return m_Color; } }
        public ThemeFontSet Font { get { return m_Font; } }
    }

    public sealed partial class ThemeManager
    {
        private static readonly ThemeManager s_Instance = new ThemeManager();
        private readonly Theme m_Theme = new Theme();

        public static ThemeManager Instance { get { return s_Instance; } }

        public Theme GetTheme()
        {
            return m_Theme;
        }
    }
}
