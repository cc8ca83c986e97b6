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
        public string ToolTipText { get; set; }
    }

    public partial class ToolBarToolTipInfoEventArgs : ToolTipInfoEventArgs
    {
        public IBarItem FocusedBarItem { get; set; }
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
