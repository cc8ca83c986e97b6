// Stand-in for the engineering platform's UI controls (Siemens.Automation.UI.Controls): not part of this product.
// Additions for 001_CompareService: the platform's Windows Forms controls, context menu items and tool tips.
namespace Siemens.Automation.UI.Controls
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.IO;

    public partial class UserControl : System.Windows.Forms.UserControl
    {
    }

    public partial class Form : System.Windows.Forms.Form
    {
    }

    public partial class Label : System.Windows.Forms.Label
    {
    }

    public partial class Button : BaseButton // 004_SiemensWelratorHmiGlobalization: the platform buttons share BaseButton (was System.Windows.Forms.Button)
    {
    }

    public partial class CheckBox : System.Windows.Forms.CheckBox
    {
    }

    public partial class Panel : System.Windows.Forms.Panel
    {
        public object ActiveWindowlessChild { get; set; }
    }

    /// <summary>A button that shows an icon for each of its states.</summary>
    public partial class IconicButton : BaseButton // 004_SiemensWelratorHmiGlobalization: the platform buttons share BaseButton (was System.Windows.Forms.Button)
    {
        private Bitmap m_IconNormal;

        public Bitmap IconDefault { get; set; }
        public Bitmap IconDisabled { get; set; }
        public Bitmap IconDown { get; set; }
        public Bitmap IconOver { get; set; }

        public Bitmap IconNormal
        {
            get { return m_IconNormal; }
            set { m_IconNormal = value; Image = value; }
        }

        public Color ButtonBorderColor
        {
            get { return FlatAppearance.BorderColor; }
            set { FlatAppearance.BorderColor = value; }
        }
    }

    public delegate void CommandEventHandler(object sender, EventArgs e);

    /// <summary>The action behind a menu item.</summary>
    public partial interface IActionItem
    {
        object CommandID { get; set; }
        bool DefaultItem { get; set; }
        bool Enabled { get; set; }
        Image SmallImage { get; set; }
        event CommandEventHandler Click;
    }

    public partial class DefaultActionItem : IActionItem
    {
        public DefaultActionItem(string text)
        {
            Text = text;
            Enabled = true;
        }

        public object CommandID { get; set; }
        public string Text { get; private set; }
        public bool DefaultItem { get; set; }
        public bool Enabled { get; set; }
        public Image SmallImage { get; set; }
        public event CommandEventHandler Click;

        /// <summary>The user chose the item.</summary>
        public void PerformClick()
        {
            CommandEventHandler handler = Click;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }
    }

    /// <summary>An item of a menu bar or context menu.</summary>
    public partial interface IBarItem
    {
        IActionItem ActionItem { get; }
    }

    public partial class BarItem : IBarItem
    {
        public BarItem(IActionItem actionItem)
        {
            ActionItem = actionItem;
        }

        public IActionItem ActionItem { get; private set; }
    }

    public partial class BarItemBuilder
    {
        public IBarItem CreateLabel(IActionItem actionItem)
        {
            return new BarItem(actionItem);
        }
    }

    /// <summary>The items of a context menu.</summary>
    public partial class BarItemCollection : List<IBarItem>
    {
        private readonly BarItemBuilder m_Builder = new BarItemBuilder();

        public BarItemBuilder BarItemBuilder { get { return m_Builder; } }
    }

    /// <summary>Ids of the grid's own context menu items.</summary>
    public enum ContextMenuCommandId
    {
        AutoSizeColumn,
        AutoSize,
        // 004_SiemensWelratorHmiGlobalization: the clipboard commands of the context menu
        Copy, Paste, Cut, Delete
    }

    /// <summary>Raised before a context menu opens: the handler edits its items.</summary>
    public partial class ContextMenuEventArgs : EventArgs
    {
        public ContextMenuEventArgs(BarItemCollection contextMenu)
        {
            ContextMenu = contextMenu;
        }

        public BarItemCollection ContextMenu { get; private set; }
    }

    public delegate void ContextMenuEventHandler(object sender, ContextMenuEventArgs e);

    /// <summary>The platform's tool tip styles and positions.</summary>
    public static partial class ToolTip
    {
        public enum ToolTipStyle
        {
            Tool
        }

        public enum Position
        {
            SouthEast
        }
    }

    /// <summary>The content of a tool tip.</summary>
    public partial class ToolTipInfo
    {
        public ToolTipInfo(ToolTip.ToolTipStyle style, string title, string text, ToolTip.Position position, int width)
        {
            Title = title;
            Text = text;
        }

        public string Title { get; private set; }
        public string Text { get; private set; }
        public Dictionary<string, Stream> ImageStreams { get; set; }
        public string CascadedInfo { get; set; }
    }
}
