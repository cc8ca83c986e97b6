// Stand-in for the engineering platform (Siemens.Automation.FrameApplication.ObjectPicker): not part of this product.
// The object picker: a list of the objects its context offers (by name); a click selects one, a double click or the
// enter key chooses it.
namespace Siemens.Automation.FrameApplication.ObjectPicker
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.Browsing;

    /// <summary>What an object picker offers.</summary>
    public partial interface IObjectPickerContext
    {
        IBrowsable DefaultParent { get; set; }
        IList<IBrowsable> GetBrowsables();
    }

    /// <summary>An object picker over a context.</summary>
    public partial interface IObjectPicker
    {
        IObjectPickerContext PickerContext { get; }
        object SelectedValue { get; set; }
    }

    public partial class ObjectPicker : IObjectPicker
    {
        public ObjectPicker(IObjectPickerContext context)
        {
            PickerContext = context;
        }

        public IObjectPickerContext PickerContext { get; private set; }
        public object SelectedValue { get; set; }
    }

    public sealed partial class ObjectPickerManager
    {
        private static readonly ObjectPickerManager s_Instance = new ObjectPickerManager();

        public static ObjectPickerManager Instance()
        {
            return s_Instance;
        }

        public IObjectPicker GetObjectPicker(IObjectPickerContext context, IWorkingContext workingContext)
        {
            return new ObjectPicker(context);
        }
    }

    public partial class ObjectPickerSelectionEventArgs : EventArgs
    {
        public ObjectPickerSelectionEventArgs(object contentSelection)
        {
            ContentSelection = contentSelection;
        }

        public object ContentSelection { get; private set; }
    }

    public delegate void ObjectPickerSelectionChangedEventHandler(object sender, ObjectPickerSelectionEventArgs e);

    /// <summary>Shows the picker's objects in a list.</summary>
    public partial class ObjectPickerControl : System.Windows.Forms.UserControl
    {
        private readonly ListBox m_List = new ListBox();
        private IObjectPicker m_Picker;
        private List<IBrowsable> m_Items = new List<IBrowsable>();

        public ObjectPickerControl(IObjectPicker picker)
        {
            m_List.Dock = DockStyle.Fill;
            Controls.Add(m_List);
            m_List.SelectedIndexChanged += delegate { Raise(ContentSelectionChanged); };
            m_List.DoubleClick += delegate { Raise(ContentDoubleClick); };
            m_List.KeyDown += delegate(object sender, KeyEventArgs e) { if (e.KeyCode == Keys.Enter) { Raise(ContentEnterKeyPressed); } };
            ObjectPickerInterface = picker;
        }

        public event ObjectPickerSelectionChangedEventHandler ContentSelectionChanged;
        public event ObjectPickerSelectionChangedEventHandler ContentDoubleClick;
        public event ObjectPickerSelectionChangedEventHandler ContentEnterKeyPressed;

        /// <summary>The picker; setting it reads its objects again.</summary>
        public IObjectPicker ObjectPickerInterface
        {
            get
            {
                return m_Picker;
            }
            set
            {
                m_Picker = value;
                m_Items = new List<IBrowsable>(m_Picker != null ? m_Picker.PickerContext.GetBrowsables() : new IBrowsable[0]);
                m_List.Items.Clear();
                foreach (IBrowsable item in m_Items)
                {
                    m_List.Items.Add(item is Siemens.Automation.ObjectFrame.ICoreObject ? ((Siemens.Automation.ObjectFrame.ICoreObject)item).Name : item.ToString());
                }
            }
        }

        /// <summary>The objects the picker lists.</summary>
        public IList<IBrowsable> Items
        {
            get { return m_Items; }
        }

        /// <summary>The selected object (null when none is selected).</summary>
        public IBrowsable SelectedBrowsable
        {
            get { return m_List.SelectedIndex >= 0 ? m_Items[m_List.SelectedIndex] : null; }
        }

        public void SelectBrowsableInList(IBrowsable browsable)
        {
            m_List.SelectedIndex = browsable == null ? -1 : m_Items.IndexOf(browsable);
        }

        /// <summary>The user chooses the object (double click).</summary>
        public void ChooseSelected()
        {
            Raise(ContentDoubleClick);
        }

        private void Raise(ObjectPickerSelectionChangedEventHandler handler)
        {
            if (handler != null)
            {
                handler(this, new ObjectPickerSelectionEventArgs(SelectedBrowsable));
            }
        }
    }
}
