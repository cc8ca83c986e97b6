// The start of 004_SiemensWelratorHmiGlobalization: the Utah framework creates the part's [UtahManager],
// [UtahSnapIn] and [UtahSnapInService] classes; the suite hands them the project's context and sends the
// commands that open the part's editors (README: jobs G1-G5).
namespace Example
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using Siemens.Automation.Basics;
    using Siemens.Automation.CommonServices;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.UI.Controls.Grid;
    using Siemens.Welrator.Hmi.Utah.Common;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.UI;
    using Siemens.Welrator.Hmi.Utah.Framework;
    using Siemens.Welrator.Hmi.Utah.Globalization;
    using Siemens.Welrator.Hmi.Utah.Project;

    /// <summary>The views the snap-ins open (the suite's editor area): kept, and shown in a window on request.</summary>
    public sealed class ViewHost : IViewHost
    {
        private readonly List<KeyValuePair<string, Control>> m_Views = new List<KeyValuePair<string, Control>>();

        public IList<KeyValuePair<string, Control>> Views
        {
            get { return m_Views; }
        }

        public void ShowView(Control view, string caption)
        {
            m_Views.RemoveAll(delegate(KeyValuePair<string, Control> shown) { return shown.Value == view; });
            m_Views.Add(new KeyValuePair<string, Control>(caption, view));
        }

        /// <summary>Shows a control in a window (the suite's editor area or inspector window) for the user to work in.</summary>
        public static Form Host(Control view, string caption)
        {
            Form form = new Form();
            form.Text = caption;
            form.ClientSize = new System.Drawing.Size(900, 600);
            view.Dock = DockStyle.Fill;
            form.Controls.Add(view);
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Keeps a hosted window open until the user closes it, or closes it after closeAfter ms (0: at once when not shown).</summary>
        public static void Finish(Form form, bool show, int closeAfter)
        {
            if (show)
            {
                form.Controls[0].Dock = DockStyle.Fill;
                Run(form, closeAfter);
            }
            if (!form.IsDisposed)
            {
                form.Close();
                form.Dispose();
            }
        }

        /// <summary>Shows a control in a window; it closes itself after closeAfter ms (0: the user closes it).</summary>
        public static void Run(Control view, string caption, int closeAfter)
        {
            using (Form form = new Form())
            {
                form.Text = caption;
                form.ClientSize = new System.Drawing.Size(900, 600);
                view.Dock = DockStyle.Fill;
                form.Controls.Add(view);
                Run(form, closeAfter);
            }
        }

        private static void Run(Form form, int closeAfter)
        {
            if (closeAfter > 0)
            {
                Timer timer = new Timer();
                timer.Interval = closeAfter;
                timer.Tick += delegate { timer.Stop(); form.Close(); };
                timer.Start();
            }
            Application.Run(form);
        }
    }

    /// <summary>A project opened for the globalization part: the device framework, the Utah classes of the part, attached to the project's context.</summary>
    public sealed class GlobSession
    {
        private GlobSession(string projectFile)
        {
            Devices = DeviceSession.Open(projectFile);
            IWorkingContext workingContext = Context.PeWorkingContext;
            Views = new ViewHost();
            HmiObjectConstants.Register(Context);
            workingContext.AddService(typeof(ICoreContext), Store);
            workingContext.AddService(typeof(IContext), Context);
            workingContext.AddService(typeof(IManagerHost), Context.ManagerHost);
            workingContext.AddService(typeof(IViewHost), Views);
            workingContext.AddService(typeof(IEventManager), new EventManager());
            workingContext.AddService(typeof(IConfiguration), new Configuration(Path.GetDirectoryName(Path.GetFullPath(projectFile))));
            Utah = new UtahFramework(workingContext);
            Utah.Start(typeof(FontSettingsSnapIn).Assembly);
            foreach (object manager in Utah.Managers)
            {
                if (IsOfThisPart(manager))
                {
                    ((HmiObjectManager)manager).Attach(Context);
                }
            }
            foreach (object service in Utah.Services)
            {
                if (IsOfThisPart(service) && service is ILoadable)
                {
                    ((ILoadable)service).Attach(Context);
                    ((ILoadable)service).PostAttach();
                }
            }
            foreach (object snapIn in Utah.SnapIns)
            {
                if (IsOfThisPart(snapIn))
                {
                    ((SnapInBase)snapIn).Attach(Context);
                }
            }
        }

        public DeviceSession Devices { get; private set; }
        public ProjectStore Store { get { return Devices.Store; } }
        public HmiContext Context { get { return Devices.Context; } }
        public UtahFramework Utah { get; private set; }
        public ViewHost Views { get; private set; }

        public static GlobSession Open(string projectFile)
        {
            return new GlobSession(projectFile);
        }

        private static bool IsOfThisPart(object utahObject)
        {
            string ns = utahObject.GetType().Namespace ?? string.Empty;
            return ns.StartsWith("Siemens.Welrator.Hmi.Utah.Globalization", StringComparison.Ordinal) || utahObject is Siemens.Welrator.Hmi.Utah.Device.IDeviceTypeService;
        }

        public T SnapIn<T>() where T : class
        {
            foreach (object snapIn in Utah.SnapIns)
            {
                if (snapIn is T)
                {
                    return (T)snapIn;
                }
            }
            return null;
        }

        /// <summary>The suite sends "Project.OpenView" for the font list of the device: the snap-in opens the language and font editor.</summary>
        public Control OpenFontEditor()
        {
            IHmiObject device = Devices.Device;
            SnapIn<FontSettingsSnapIn>().ExecuteCommand(this, new OpenViewCommandArgs(device, "Globalization", "HmiFontListID", "Languages and fonts"));
            return Views.Views.Count > 0 ? Views.Views[Views.Views.Count - 1].Value : null;
        }

        /// <summary>The image manager (the Utah manager of the images).</summary>
        public ImageManager Images
        {
            get { return (ImageManager)Context.ManagerHost[typeof(HmiImage)]; }
        }

        /// <summary>The suite opens the graphics editor (the image snap-in's view) on the project's graphics folder.</summary>
        public ImageEditor OpenGraphicsEditor()
        {
            ICoreObject folder = null;
            foreach (ICoreObject candidate in Store.OfType(ImageManager.FolderDataTypeName))
            {
                folder = candidate;
                break;
            }
            return (ImageEditor)SnapIn<ImageSnapIn>().OpenView(typeof(HmiImage).FullName, Images, folder != null ? new HmiObjectHandle(folder) : HmiObjectHandle.Empty);
        }

        /// <summary>The first control of that type in a control's tree.</summary>
        public static T Find<T>(Control root) where T : Control
        {
            if (root is T)
            {
                return (T)root;
            }
            foreach (Control child in root.Controls)
            {
                T found = Find<T>(child);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>The rows of a grid as the texts of the given columns.</summary>
        public static List<string[]> Rows(Grid grid, params string[] columns)
        {
            List<string[]> rows = new List<string[]>();
            for (int row = 0; row < grid.GridData.GetRowCount(); row++)
            {
                string[] cells = new string[columns.Length];
                for (int column = 0; column < columns.Length; column++)
                {
                    cells[column] = grid.CellText(columns[column], row);
                }
                rows.Add(cells);
            }
            return rows;
        }

        /// <summary>The identifier of the grid row whose column shows the text.</summary>
        public static object RowOf(Grid grid, string column, string text)
        {
            for (int row = 0; row < grid.GridData.GetRowCount(); row++)
            {
                if (grid.CellText(column, row) == text)
                {
                    return grid.GridData.RowFromIndex(row);
                }
            }
            throw new ArgumentException("No row shows " + text + " in " + column + ".");
        }
    }

    public static partial class Program
    {
        /// <summary>The text of an image cell: the picture's size and how it was made; "(default)" where the language shows the default image.</summary>
        private static string ImageCellText(object value)
        {
            HmiObjectHandle handle = value as HmiObjectHandle;
            HmiInternalImage internalImage = HmiObjectHandle.IsNullOrEmpty(handle) ? null : handle.GetHmiObject() as HmiInternalImage;
            if (internalImage == null)
            {
                return "(default)";
            }
            return internalImage.Image == null ? "(no image)" : internalImage.Image.Width + "x" + internalImage.Image.Height + " " + internalImage.ImageType;
        }

        private static void PrintImageRows(Grid grid)
        {
            List<string> columns = new List<string>();
            foreach (GridColumn column in grid.Columns)
            {
                if (((Column)column).Visible)
                {
                    columns.Add(column.Identifier);
                }
            }
            Console.WriteLine(string.Join(" | ", columns.ToArray()).Replace("DefaultInternalImageHandle", "Default"));
            for (int row = 0; row < grid.GridData.GetRowCount(); row++)
            {
                List<string> cells = new List<string>();
                foreach (string column in columns)
                {
                    object value = grid[column, grid.GridData.RowFromIndex(row)].CellData.Content.ReadAttribute();
                    cells.Add(column == "Name" ? Convert.ToString(value, CultureInfo.InvariantCulture) : ImageCellText(value));
                }
                Console.WriteLine(string.Join(" | ", cells.ToArray()));
            }
        }

        private static IDataObject FileData(string file)
        {
            DataObject data = new DataObject();
            data.SetData(DataFormats.FileDrop, new List<string>(new string[] { Path.GetFullPath(file) }));
            return data;
        }

        /// <summary>
        /// G2: opens the graphics editor of the project's images (a row per image; the default image and a column per
        /// project language) and runs the user's edits in order: "create &lt;file&gt;" (the image service; an image of
        /// the same content is found by its hash), "paste &lt;file&gt; [&lt;image&gt; &lt;column&gt;]" (into the default row: a new
        /// image; into a cell: that language's image), "delete &lt;image&gt; [&lt;column&gt;]" (the row, or the language's own image
        /// of one cell), "hide-languages", "preview-device".
        /// </summary>
        [Verb("glob-graphics")]
        public static int GlobGraphics(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: glob-graphics <project.xml> [create <file> | paste <file> [<image> <column>] | delete <image> [<column>] | hide-languages | preview-device ...] [--show [--close-after <ms>]]");
                return 2;
            }
            GlobSession session = GlobSession.Open(args[0]);
            ImageEditor editor = session.OpenGraphicsEditor();
            Grid grid = editor.Grid;
            ImageViewData viewData = (ImageViewData)grid.GridData;
            ImageReproductionSupport support = (ImageReproductionSupport)editor.GridAdapter.Support;
            PrintImageRows(grid);
            for (int i = 1; i < args.Length; i++)
            {
                string undo = null;
                switch (args[i])
                {
                    case "create":
                        IImageHelperService service = (IImageHelperService)session.Context.GetService(typeof(IImageHelperService));
                        IHmiImage created = service.CreateHmiImage(Path.GetFullPath(args[++i]));
                        Console.WriteLine("create " + args[i] + ": " + (created != null ? created.Name : "refused"));
                        break;
                    case "paste":
                        string file = args[++i];
                        bool toCell = i + 2 < args.Length && !args[i + 1].StartsWith("-", StringComparison.Ordinal) && !IsGraphicsVerb(args[i + 1]);
                        Selection target = new AreaCollection();
                        ((AreaCollection)target.SelectedAreas).Add(toCell
                            ? new AreaDescription(new object[] { session.Images.GetHmiObject(args[i + 1]).Handle }, new string[] { args[i + 2] })
                            : new AreaDescription(new object[] { AreaDescription.DefaultRow }, new string[] { "Name" }));
                        bool pasted = support.Paste(grid, target, FileData(file));
                        Console.WriteLine("paste " + file + (toCell ? " into " + args[i + 1] + "/" + args[i + 2] : " into the default row") + ": " + (pasted ? "done" : "refused"));
                        i += toCell ? 2 : 0;
                        break;
                    case "delete":
                        bool oneCell = i + 2 < args.Length && !args[i + 2].StartsWith("-", StringComparison.Ordinal) && !IsGraphicsVerb(args[i + 2]);
                        Selection rows = new AreaCollection();
                        ((AreaCollection)rows.SelectedAreas).Add(new AreaDescription(new object[] { session.Images.GetHmiObject(args[++i]).Handle }, oneCell ? new string[] { args[i + 1] } : viewData.ColumnIdentifiers));
                        CommandArgs deleteArgs = new CommandArgs("Edit.Delete");
                        bool deleted = oneCell ? support.DoEditDelete(grid, grid, rows, deleteArgs) : support.DoEditDelete(grid.OwnedRowHeader, grid.OwnedRowHeader, rows, deleteArgs);
                        undo = deleteArgs.SimpleDescription;
                        Console.WriteLine("delete " + args[i] + (oneCell ? "/" + args[i + 1] : string.Empty) + ": " + (deleted ? "done" : "refused"));
                        i += oneCell ? 1 : 0;
                        break;
                    case "hide-languages":
                        editor.OnCommand(editor, new CommandArgs("Image.ShowHideLanguageColumns"));
                        Console.WriteLine("show/hide the language columns");
                        break;
                    case "preview-device":
                        CommandArgs update = new CommandArgs("Image.PreviewDevice.UpdateCommandUI");
                        CommandUIUpdateData data = new CommandUIUpdateData();
                        update.PECommandUIUpdate = data;
                        editor.OnCommand(new Siemens.Welrator.Hmi.Utah.Framework.Resources.Resource(update.CommandID), update);
                        PreviewDevicePropertyWrapper wrapper = (PreviewDevicePropertyWrapper)data.PropertyContainer;
                        Console.WriteLine(data.PropertyName + ": " + wrapper.TypeConverter.ConvertTo(new Siemens.Automation.Basics.DataBinding.PETypeDescriptorContext(wrapper), CultureInfo.CurrentCulture, wrapper.PropertyValue, typeof(string)));
                        break;
                    default:
                        continue;
                }
                viewData.Refresh();
                grid.Rebuild();
                if (undo != null)
                {
                    Console.WriteLine("Undo: " + undo);
                }
            }
            if (args.Length > 1)
            {
                PrintImageRows(grid);
            }
            if (Array.IndexOf(args, "--show") >= 0)
            {
                ViewHost.Run(editor, "Graphics", CloseAfter(args));
            }
            return 0;
        }

        private static void PrintNodes(System.Windows.Forms.TreeNodeCollection nodes, string indent)
        {
            foreach (System.Windows.Forms.TreeNode node in nodes)
            {
                Console.WriteLine(indent + node.Text + (node.Name.Length > 0 && node.Name != node.Text ? " [" + node.Name + "]" : string.Empty));
                PrintNodes(node.Nodes, indent + "  ");
            }
        }

        /// <summary>The property controls of a page: each control's property and the value it shows.</summary>
        private static void PrintPage(Control page, string indent)
        {
            foreach (Control control in page.Controls)
            {
                Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl.UITypeControl typeControl = control as Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl.UITypeControl;
                if (typeControl != null)
                {
                    Console.WriteLine(indent + typeControl.PropertyName + " = " + (typeControl.DisplayImage != null ? "picture " + typeControl.DisplayImage.Width + "x" + typeControl.DisplayImage.Height : typeControl.DisplayText));
                }
                else
                {
                    PrintPage(control, indent);
                }
            }
        }

        /// <summary>
        /// G3: the inspector window's property view of an image: the image property control (a DLC, loaded by its
        /// class name) shows its tree (General, the default graphic, the language-dependent graphics) and each page.
        /// </summary>
        [Verb("glob-image-properties")]
        public static int GlobImageProperties(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: glob-image-properties <project.xml> <image> [--show [--close-after <ms>]]");
                return 2;
            }
            GlobSession session = GlobSession.Open(args[0]);
            HmiImage image = session.Images.GetHmiObject(args[1]) as HmiImage;
            if (image == null)
            {
                Console.Error.WriteLine("The project has no image " + args[1] + ".");
                return 1;
            }
            PropertyControl control = (PropertyControl)session.Context.PeWorkingContext.DlcManager.Load(typeof(Siemens.Welrator.Hmi.Utah.Globalization.PropertyView.ImagePropertyControl).FullName);
            Form window = ViewHost.Host(control, "Properties - " + image.Name);
            control.SetSelection(image, new object[] { image });
            StandardPropertyTree tree = (StandardPropertyTree)control.Tree;
            PrintNodes(((System.Windows.Forms.TreeView)tree.Tree).Nodes, string.Empty);
            List<string> ids = new List<string>();
            ids.Add("General");
            ids.Add(HmiImage.DefaultImageName);
            ids.AddRange(session.Context.LoadDlc(typeof(Siemens.Welrator.Hmi.Utah.Globalization.Dlc.LanguageDlc).ToString()) is Siemens.Welrator.Hmi.Utah.Globalization.Dlc.ILanguageDlc
                ? ((Siemens.Welrator.Hmi.Utah.Globalization.Dlc.ILanguageDlc)session.Context.LoadDlc(typeof(Siemens.Welrator.Hmi.Utah.Globalization.Dlc.LanguageDlc).ToString())).ProjectLanguageNames
                : new List<string>());
            foreach (string id in ids)
            {
                if (tree.SelectNode(id))
                {
                    Console.WriteLine("Page " + id + " (" + tree.CurrentPage.GetType().Name + "):");
                    PrintPage(tree.CurrentPage, "  ");
                }
            }
            ViewHost.Finish(window, Array.IndexOf(args, "--show") >= 0, CloseAfter(args));
            return 0;
        }
    }

    /// <summary>G4: the image browser as the user works it: Start builds its list and button bar before its window shows.</summary>
    public sealed class ImageBrowsing
    {
        public ImageBrowsing(GlobSession session)
        {
            Session = session;
            Browser = new ImageBrowserControl(ImageBrowserControl.ImageBrowserType.InPlace);
            Browser.Start(null, session.Context, HmiObjectHandle.Empty);
            Window = ViewHost.Host(Browser, "Image");
            Picker = GlobSession.Find<Siemens.Automation.FrameApplication.ObjectPicker.ObjectPickerControl>(Browser);
        }

        public GlobSession Session { get; private set; }
        public ImageBrowserControl Browser { get; private set; }
        public Form Window { get; private set; }
        public Siemens.Automation.FrameApplication.ObjectPicker.ObjectPickerControl Picker { get; private set; }

        /// <summary>The names the picker's list shows.</summary>
        public IList<string> Names
        {
            get
            {
                List<string> names = new List<string>();
                foreach (object item in GlobSession.Find<ListBox>(Picker).Items)
                {
                    names.Add(Convert.ToString(item, CultureInfo.InvariantCulture));
                }
                return names;
            }
        }

        /// <summary>The browser's button of that name (m_BtOk, m_BtAddImage, m_BtAddOleObject, m_BtDelete).</summary>
        public System.Windows.Forms.Button ButtonNamed(string name)
        {
            return (System.Windows.Forms.Button)Browser.Controls.Find(name, true)[0];
        }

        /// <summary>Selects the image in the list (null when the project has no such image).</summary>
        private HmiImage Select(string name)
        {
            HmiImage image = Session.Images.GetHmiObject(name) as HmiImage;
            if (image != null)
            {
                Picker.SelectBrowsableInList((Siemens.Automation.Basics.Browsing.IBrowsable)image.CoreObject);
            }
            return image;
        }

        /// <summary>Chooses the image (a double click in the list): the browser's value (null when there is no such image).</summary>
        public HmiObjectHandle Choose(string name)
        {
            if (Select(name) == null)
            {
                return null;
            }
            Picker.ChooseSelected();
            return Browser.Value as HmiObjectHandle;
        }

        /// <summary>Clicks Add from file and answers its file dialog as the user does (types the file's path, opens it): the new image's handle (null: none).</summary>
        public HmiObjectHandle Add(string file)
        {
            Timer answer = new Timer();
            answer.Interval = 100;
            answer.Tick += delegate
            {
                foreach (Form dialog in Application.OpenForms)
                {
                    if (dialog.Modal)
                    {
                        answer.Stop();
                        foreach (Control control in dialog.Controls)
                        {
                            ComboBox fileName = control as ComboBox;
                            if (fileName != null && fileName.DropDownStyle == ComboBoxStyle.DropDown)
                            {
                                fileName.Text = Path.GetFullPath(file);
                                break;
                            }
                        }
                        ((IButtonControl)dialog.AcceptButton).PerformClick();
                        return;
                    }
                }
            };
            object before = Browser.Value;
            answer.Start();
            ButtonNamed("m_BtAddImage").PerformClick();
            answer.Stop();
            return Browser.Value != before ? Browser.Value as HmiObjectHandle : null;
        }

        /// <summary>Selects the image and clicks Delete: whether the image is gone.</summary>
        public bool Delete(string name)
        {
            if (Select(name) == null)
            {
                return false;
            }
            ButtonNamed("m_BtDelete").PerformClick();
            return Session.Images.GetHmiObject(name) == null;
        }
    }

    /// <summary>
    /// G4: the graphics editor's preview device, chosen as the property grid chooses it: the tool bar's preview-device
    /// property (the editor's answer to Image.PreviewDevice.UpdateCommandUI) is edited by its type editor in the
    /// drop-down form; a new value is written to the property, and the editor stores it.
    /// </summary>
    public sealed class PreviewDeviceChoosing
    {
        public PreviewDeviceChoosing(GlobSession session)
        {
            Session = session;
            Editor = session.OpenGraphicsEditor();
            Form = new Siemens.Automation.UI.Controls.DropDownDialogForm();
            Form.Text = "Preview device";
        }

        public GlobSession Session { get; private set; }
        public ImageEditor Editor { get; private set; }
        public Siemens.Automation.UI.Controls.DropDownDialogForm Form { get; private set; }

        /// <summary>The device tree of the type editor's control (once the form shows it).</summary>
        public TreeView Tree
        {
            get { return GlobSession.Find<TreeView>(Form); }
        }

        /// <summary>The preview-device property of the editor's tool bar, as the editor gives it now.</summary>
        public PreviewDevicePropertyWrapper Property()
        {
            CommandArgs update = new CommandArgs("Image.PreviewDevice.UpdateCommandUI");
            CommandUIUpdateData data = new CommandUIUpdateData();
            update.PECommandUIUpdate = data;
            Editor.OnCommand(new Siemens.Welrator.Hmi.Utah.Framework.Resources.Resource(update.CommandID), update);
            return (PreviewDevicePropertyWrapper)data.PropertyContainer;
        }

        /// <summary>The preview device as the editor's tool bar shows it (its type converter).</summary>
        public string Shown()
        {
            PreviewDevicePropertyWrapper wrapper = Property();
            return Convert.ToString(wrapper.TypeConverter.ConvertTo(new Siemens.Automation.Basics.DataBinding.PETypeDescriptorContext(wrapper), CultureInfo.CurrentCulture, wrapper.PropertyValue, typeof(string)), CultureInfo.InvariantCulture);
        }

        /// <summary>The property grid's part: the property's type editor edits the value in the drop-down form; a new value is written to the property.</summary>
        public object Edit()
        {
            PreviewDevicePropertyWrapper wrapper = Property();
            object value = ((System.Drawing.Design.UITypeEditor)wrapper.TypeEditor).EditValue(new Siemens.Automation.Basics.DataBinding.PETypeDescriptorContext(wrapper), new FieldEditorServices(Session.Context.PeWorkingContext, Form), wrapper.PropertyValue);
            if (!object.Equals(value, wrapper.PropertyValue))
            {
                wrapper.PropertyValue = value;
            }
            return value;
        }

        /// <summary>True when OK was not enabled for the chosen entry (a catalogue folder) and the drop-down was left with Cancel.</summary>
        public bool OkRefused { get; private set; }

        /// <summary>Selects the catalogue entry in the device tree and presses OK as the user does, or Cancel where OK is not enabled (false when the tree has no such entry).</summary>
        public bool Choose(string entry)
        {
            foreach (TreeNode node in Program.FindByText(Tree.Nodes, entry))
            {
                Tree.SelectedNode = node;
                OkRefused = !Form.Controls.Find("m_OkButton", true)[0].Enabled;
                if (OkRefused)
                {
                    Console.WriteLine("OK is not enabled");
                }
                ((System.Windows.Forms.Button)Form.Controls.Find(OkRefused ? "m_CancelButton" : "m_OkButton", true)[0]).PerformClick();
                return true;
            }
            return false;
        }
    }

    public static partial class Program
    {
        /// <summary>
        /// G4: the pickers. "image [add &lt;picture file&gt; | delete &lt;image&gt; | &lt;image&gt;]...": the image browser lists the
        /// project's images; "add" clicks its Add from file (its file dialog answered with the file), "delete" selects the
        /// image and clicks its Delete (each prints the images afterwards), an image name chooses that image (its handle is
        /// the value); "device [&lt;catalogue entry&gt;]": the graphics editor's preview-device property is edited through its
        /// type editor in the drop-down form (the catalogue's HMI devices); the choice is stored by the editor and shown
        /// as the editor then shows it.
        /// </summary>
        [Verb("glob-pickers")]
        public static int GlobPickers(string[] args)
        {
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: glob-pickers <project.xml> image [add <picture file> | delete <image> | <image>]... | device [<catalogue entry>] [--show [--close-after <ms>]]");
                return 2;
            }
            GlobSession session = GlobSession.Open(args[0]);
            bool show = Array.IndexOf(args, "--show") >= 0;
            if (args[1] == "image")
            {
                ImageBrowsing browsing = new ImageBrowsing(session);
                Console.WriteLine("Images: " + string.Join(", ", new List<string>(browsing.Names).ToArray()));
                for (int i = 2; i < args.Length && !args[i].StartsWith("--", StringComparison.Ordinal); i++)
                {
                    string step = args[i] == "add" || args[i] == "delete" ? args[i++] : null;
                    if (step != "add" && session.Images.GetHmiObject(args[i]) == null)
                    {
                        Console.Error.WriteLine("The project has no image " + args[i] + ".");
                        ViewHost.Finish(browsing.Window, false, 0);
                        return 1;
                    }
                    if (step == "add")
                    {
                        HmiObjectHandle added = browsing.Add(args[i]);
                        Console.WriteLine("add " + args[i] + ": " + (HmiObjectHandle.IsNullOrEmpty(added) ? "refused" : added.GetHmiObject().Name));
                    }
                    else if (step == "delete")
                    {
                        Console.WriteLine("delete " + args[i] + ": " + (browsing.Delete(args[i]) ? "done" : "refused"));
                    }
                    else
                    {
                        HmiObjectHandle value = browsing.Choose(args[i]);
                        Console.WriteLine("Chosen: " + (HmiObjectHandle.IsNullOrEmpty(value) ? "none" : value.GetHmiObject().Name));
                        continue;
                    }
                    Console.WriteLine("Images: " + string.Join(", ", new List<string>(browsing.Names).ToArray()));
                }
                ViewHost.Finish(browsing.Window, show, CloseAfter(args));
            }
            else
            {
                PreviewDeviceChoosing choosing = new PreviewDeviceChoosing(session);
                Console.WriteLine("Preview device: " + choosing.Shown());
                string choice = args.Length > 2 && !args[2].StartsWith("--", StringComparison.Ordinal) ? args[2] : null;
                choosing.Form.DropDownShown += delegate
                {
                    PrintNodes(choosing.Tree.Nodes, "  ");
                    if (!show || CloseAfter(args) > 0)
                    {
                        Timer answer = new Timer();
                        answer.Interval = show ? CloseAfter(args) : 1;
                        answer.Tick += delegate
                        {
                            answer.Stop();
                            if (choice == null || !choosing.Choose(choice))
                            {
                                choosing.Form.CloseDropDown();
                            }
                        };
                        answer.Start();
                    }
                };
                object chosen = choosing.Edit();
                Console.WriteLine("Chosen: " + (chosen ?? "none"));
                Console.WriteLine("Preview device: " + choosing.Shown());
                return choosing.OkRefused ? 1 : 0;
            }
            return 0;
        }

        internal static IEnumerable<System.Windows.Forms.TreeNode> FindByText(System.Windows.Forms.TreeNodeCollection nodes, string text)
        {
            foreach (System.Windows.Forms.TreeNode node in nodes)
            {
                if (node.Text == text)
                {
                    yield return node;
                }
                foreach (System.Windows.Forms.TreeNode child in FindByText(node.Nodes, text))
                {
                    yield return child;
                }
            }
        }

        private static bool IsGraphicsVerb(string word)
        {
            return word == "create" || word == "paste" || word == "delete" || word == "hide-languages" || word == "preview-device";
        }

        private static int CloseAfter(string[] args)
        {
            int index = Array.IndexOf(args, "--close-after");
            return index >= 0 && index + 1 < args.Length ? int.Parse(args[index + 1], CultureInfo.InvariantCulture) : 0;
        }

        private static void PrintFontRows(Grid grid)
        {
            Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0,-5} {1,-24} {2,-8} {3,-14} {4,-24} {5,-14} {6}", "Order", "Language", "Runtime", "Fixed font", "Default font", "Custom font 1", "Custom font 2"));
            foreach (string[] row in GlobSession.Rows(grid, FontSettings_Columns))
            {
                Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "{0,-5} {1,-24} {2,-8} {3,-14} {4,-24} {5,-14} {6}", (object[])row).TrimEnd());
            }
        }

        private static readonly string[] FontSettings_Columns = new string[] { "Order", "Language", "Activate", "FixedFontFamily0", "DefaultFont", "CustomFontFamily0", "CustomFontFamily1" };

        /// <summary>
        /// G1: opens the language and font editor of the project's device ("Project.OpenView" with the font
        /// list's resource id) and prints its rows; each "language=font" argument types the font into the
        /// language's default font cell (the device takes it in a transaction); "dialog:language=family, size"
        /// presses the cell's button and chooses in the font dialog; "runtime:language=True|False" sets the runtime box.
        /// </summary>
        [Verb("glob-fonts")]
        public static int GlobFonts(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("usage: glob-fonts <project.xml> [<culture>=<font> | dialog:<culture>=<family>,<size> | runtime:<culture>=True|False ...] [--show [--close-after <ms>]]");
                return 2;
            }
            GlobSession session = GlobSession.Open(args[0]);
            Control editor = session.OpenFontEditor();
            Grid grid = GlobSession.Find<Grid>(editor);
            Console.WriteLine("Device " + session.Devices.Device.Name + ": runtime languages " + session.Devices.Device.OnlineLanguageOrder);
            PrintFontRows(grid);
            for (int i = 1; i < args.Length; i++)
            {
                string[] pair = args[i].Split(new char[] { '=' }, 2);
                if (pair.Length < 2)
                {
                    continue;
                }
                bool runtime = pair[0].StartsWith("runtime:", StringComparison.Ordinal);
                bool dialog = pair[0].StartsWith("dialog:", StringComparison.Ordinal);
                string language = CultureInfo.GetCultureInfo(pair[0].Substring(pair[0].IndexOf(':') + 1)).DisplayName;
                if (dialog)
                {
                    ChooseInFontDialog(pair[1]);
                }
                object result = dialog ? grid.OpenCellEditor("DefaultFont", GlobSession.RowOf(grid, "Language", language)) : grid.EditCell(runtime ? "Activate" : "DefaultFont", GlobSession.RowOf(grid, "Language", language), pair[1]);
                result = runtime ? grid.CellAt("Activate", GlobSession.RowOf(grid, "Language", language)).CellData.Content.ReadAttribute() : result;
                Console.WriteLine(language + ": " + (runtime ? "runtime language " : (dialog ? "font dialog " : "default font ")) + pair[1] + " -> " + (result ?? "refused"));
            }
            if (args.Length > 1)
            {
                PrintFontRows(grid);
                Console.WriteLine("Device " + session.Devices.Device.Name + ": runtime languages " + session.Devices.Device.OnlineLanguageOrder);
                Console.WriteLine("Undo: " + string.Join(" | ", new List<string>(session.Context.UndoTexts).ToArray()));
            }
            if (Array.IndexOf(args, "--show") >= 0)
            {
                ViewHost.Run(editor, "Languages and fonts", CloseAfter(args));
            }
            return 0;
        }

        /// <summary>The user's part in the font dialog that a cell's button opens: chooses the family and size ("family, size") and presses OK.</summary>
        public static void ChooseInFontDialog(string font)
        {
            string[] parts = font.Split(',');
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary.FontDialog && form.Visible)
                    {
                        timer.Dispose();
                        GlobSession.Find<ListBox>(form).SelectedItem = parts[0].Trim();
                        GlobSession.Find<NumericUpDown>(form).Value = decimal.Parse(parts[1].Trim().TrimEnd('p', 't'), CultureInfo.InvariantCulture);
                        Console.WriteLine(form.GetType().Name + ": " + GlobSession.Find<ListBox>(form).SelectedItem + ", " + GlobSession.Find<NumericUpDown>(form).Value + ", OK");
                        ((Button)form.AcceptButton).PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
        }
    }
}

namespace Example
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.CommonServices;
    using Siemens.Automation.CommonServices.FormattedText;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.UI.Controls;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Globalization;
    using Siemens.Welrator.Hmi.Utah.Globalization.FormattedText;

    /// <summary>The property of the field in the text (the placeholder the editor writes to): the field is replaced in the text's language.</summary>
    public sealed class FieldPlaceHolder : IPropertyAdapter
    {
        private readonly IHmiText m_Text;
        private readonly CultureInfo m_Culture;
        private string m_Field;

        public FieldPlaceHolder(IHmiText text, CultureInfo culture, string field)
        {
            m_Text = text;
            m_Culture = culture;
            m_Field = field;
        }

        public string PropertyName { get { return "Field"; } }
        public object PropertyOwner { get { return m_Text; } }
        public bool ReadOnly { get { return false; } }
        public bool Browsable { get { return true; } }
        public bool Enable { get { return true; } }
        public TypeConverter TypeConverter { get { return null; } }
        public object TypeEditor { get { return null; } }
        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

        /// <summary>The serialized field that the editor wrote (null until it writes).</summary>
        public string Written { get; private set; }

        public object PropertyValue
        {
            get { return new XmlString(m_Field); }
            set { SetValueWithoutCommand(value); }
        }

        public void SetValueWithoutCommand(object value)
        {
            string field = ((XmlString)value).Value;
            string text = m_Text[m_Culture] ?? string.Empty;
            int at = text.IndexOf(m_Field, StringComparison.Ordinal);
            m_Text[m_Culture] = at < 0 ? text + field : text.Substring(0, at) + field + text.Substring(at + m_Field.Length);
            m_Field = field;
            Written = field;
            if (PropertyChanged != null)
            {
                PropertyChanged(this, null);
            }
        }
    }

    /// <summary>The services the property editor hands a type editor: its working context and its drop-down form.</summary>
    public sealed class FieldEditorServices : IServiceProvider
    {
        private readonly IWorkingContext m_WorkingContext;
        private readonly DropDownDialogForm m_Form;

        public FieldEditorServices(IWorkingContext workingContext, DropDownDialogForm form)
        {
            m_WorkingContext = workingContext;
            m_Form = form;
        }

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(IWorkingContext))
            {
                return m_WorkingContext;
            }
            if (serviceType == typeof(IPEWindowsFormsEditorService) || serviceType == typeof(System.Windows.Forms.Design.IWindowsFormsEditorService))
            {
                return m_Form;
            }
            return null;
        }
    }

    /// <summary>The field of an alarm's text that the field dialog of a kind edits, and the editor that opens it.</summary>
    public sealed class FieldEditing
    {
        private static readonly Regex s_Field = new Regex("<SpecFTI\\b[^>]*>.*?</SpecFTI>", RegexOptions.Singleline);

        /// <summary>The kinds by the names the user gives (tag, tag-display-format, control-tag, text-list, system-parameter, discrete-parameter, analog-parameter).</summary>
        public static DomainType Kind(string name)
        {
            switch (name.ToLowerInvariant())
            {
                case "tag": return DomainType.TagValue;
                case "tag-display-format": return DomainType.TagDisplayFormat;
                case "control-tag": return DomainType.ControlTag;
                case "text-list": return DomainType.TextListValue;
                case "system-parameter": return DomainType.SystemParameter;
                case "discrete-parameter": return DomainType.DiscreteAlarmParameter;
                case "analog-parameter": return DomainType.AnalogAlarmParameter;
                default: throw new ArgumentException("Unknown field kind '" + name + "'.");
            }
        }

        public FieldEditing(AlarmSession session, HmiObject alarm, DomainType kind)
        {
            Session = session;
            Alarm = alarm;
            session.WorkingContext.AddService(typeof(IContext), session.Context);
            session.WorkingContext.AddService(typeof(IHmiHelp), Siemens.Welrator.Hmi.Utah.Common.Utils.HelpIDResolver.GetInstance().IHelp);
            HmiObjectHandle textHandle = (HmiObjectHandle)alarm.GetType().GetProperty("AlarmText").GetValue(alarm, null);
            CoreText = textHandle.CoreObject;
            Text = (IHmiText)textHandle.GetHmiBaseObject();
            foreach (CultureInfo culture in session.Store.CultureManager.Cultures)
            {
                Culture = culture;
                break;
            }
            foreach (Match match in s_Field.Matches(Text[Culture] ?? string.Empty))
            {
                if (FieldInfoFactory.GenerateFieldInfo(match.Value, session.WorkingContext).FieldInfoDomainType == kind)
                {
                    Field = match.Value;
                    break;
                }
            }
            if (Field == null)
            {
                throw new ArgumentException("The text of '" + alarm.Name + "' has no field of kind " + kind + ".");
            }
            PlaceHolder = new FieldPlaceHolder(Text, Culture, Field);
            Form = new DropDownDialogForm();
            Form.Text = alarm.Name + ": " + kind;
        }

        public AlarmSession Session { get; private set; }
        public HmiObject Alarm { get; private set; }
        public ICoreObject CoreText { get; private set; }
        public IHmiText Text { get; private set; }
        public CultureInfo Culture { get; private set; }
        public string Field { get; private set; }
        public FieldPlaceHolder PlaceHolder { get; private set; }
        public DropDownDialogForm Form { get; private set; }

        /// <summary>The dialog the editor shows in the form (once it is shown).</summary>
        public HMIFieldInfoDialog Dialog
        {
            get { return GlobSession.Find<HMIFieldInfoDialog>(Form); }
        }

        /// <summary>The property grid's part: the field info type editor of the field edits its value in the drop-down form (until the dialog closes it).</summary>
        public void Edit()
        {
            HmiFieldInfoTypeEditor editor = new HmiFieldInfoTypeEditor(Alarm, PlaceHolder, CoreText);
            editor.EditValue(new HmiTypeDescriptorContext(Alarm, null), new FieldEditorServices(Session.WorkingContext, Form), new XmlString(Field));
        }

        /// <summary>Presses the dialog's OK button as the user does (false when the dialog does not enable it).</summary>
        public bool PressOk()
        {
            Control ok = Dialog.Controls.Find("IconicButton_CommonUI_RtfAddedValueDialog_Ok", true).Length > 0 ? Dialog.Controls.Find("IconicButton_CommonUI_RtfAddedValueDialog_Ok", true)[0] : null;
            if (ok == null || !ok.Enabled)
            {
                return false;
            }
            ((IButtonControl)ok).PerformClick();
            return true;
        }
    }

    public static partial class Program
    {
        /// <summary>
        /// G5: glob-field &lt;project.xml&gt; &lt;alarm&gt; &lt;field kind&gt; [--close-after &lt;ms&gt;]: the field info type editor opens the dialog of the
        /// first field of that kind in the alarm's text (kinds: tag, tag-display-format, control-tag, text-list, system-parameter,
        /// discrete-parameter, analog-parameter); OK (the user's, or pressed after ms) writes the serialized field back into the text.
        /// </summary>
        [Verb("glob-field")]
        public static int GlobField(string[] args)
        {
            if (args.Length != 3 && !(args.Length == 5 && args[3] == "--close-after"))
            {
                Console.Error.WriteLine("usage: Example glob-field <project.xml> <alarm> <field kind> [--close-after <ms>]");
                return 2;
            }
            int closeAfter = args.Length == 5 ? int.Parse(args[4], CultureInfo.InvariantCulture) : 0;
            AlarmSession session = AlarmSession.Open(args[0]);
            FieldEditing editing = new FieldEditing(session, AlarmViewSession.Find(session, args[1]), FieldEditing.Kind(args[2]));
            Console.WriteLine("field: " + editing.Field);
            editing.Form.DropDownShown += delegate
            {
                HMIFieldInfoDialog dialog = editing.Dialog;
                Console.WriteLine("dialog: " + dialog.GetType().Name);
                if (closeAfter > 0)
                {
                    Timer timer = new Timer();
                    timer.Interval = closeAfter;
                    timer.Tick += delegate
                    {
                        timer.Stop();
                        if (!editing.PressOk())
                        {
                            Console.WriteLine("OK is not enabled");
                            editing.Form.Close();
                        }
                    };
                    timer.Start();
                }
            };
            editing.Edit();
            Console.WriteLine("written: " + (editing.PlaceHolder.Written ?? "(nothing)"));
            Console.WriteLine("text: " + editing.Text[editing.Culture]);
            return editing.PlaceHolder.Written != null ? 0 : 1;
        }
    }
}

namespace Example
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;
    using System.Text.RegularExpressions;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.DataBinding;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.UI.Controls;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Globalization;
    using Siemens.Welrator.Hmi.Utah.Globalization.FormattedText;

    /// <summary>
    /// The property editor's adapter of a text property of an object (an HMI text in the first project language, or a
    /// string of its property table): it serves the text category of the text (the attributes FieldInfos, FontStyles, CapitalLetters,
    /// Multiline and MaxLength of the text object in the project file), the ids of its fields as its properties, the
    /// check of a value against the property's input constraints, and the working context.
    /// </summary>
    public sealed class TextPropertyAdapter : IPropertyAdapter, IServiceProvider, ITextCategoryInfo, IPropertyContainer, IPropertyValidateValue
    {
        private static readonly Regex s_FieldId = new Regex("<SpecFTI\\b[^>]*\\bid=\"(\\d+)\"");
        private readonly HmiObject m_Owner;
        private readonly string m_PropertyName;
        private readonly IHmiText m_Text;
        private readonly CultureInfo m_Culture;
        private readonly ICoreObject m_Category;
        private readonly IWorkingContext m_WorkingContext;

        public TextPropertyAdapter(AlarmSession session, HmiObject owner, string propertyName)
        {
            m_Owner = owner;
            m_PropertyName = propertyName;
            m_WorkingContext = session.WorkingContext;
            System.Reflection.PropertyInfo property = owner.GetType().GetProperty(propertyName);
            HmiObjectHandle handle = property != null ? property.GetValue(owner, null) as HmiObjectHandle : null;
            m_Text = HmiObjectHandle.IsNullOrEmpty(handle) ? null : handle.GetHmiBaseObject() as IHmiText;
            m_Category = m_Text != null ? handle.CoreObject : owner.CoreObject;
            foreach (CultureInfo culture in session.Store.CultureManager.Cultures)
            {
                m_Culture = culture;
                break;
            }
        }

        public string PropertyName { get { return m_PropertyName; } }
        public object PropertyOwner { get { return m_Owner; } }
        public bool ReadOnly { get { return false; } }
        public bool Browsable { get { return true; } }
        public bool Enable { get { return true; } }
        public TypeConverter TypeConverter { get { return null; } }
        public object TypeEditor { get { return null; } }
        public event EventHandler<PropertyAdapterUpdateEventArgs> PropertyChanged;

        public object PropertyValue
        {
            get { return m_Text != null ? m_Text[m_Culture] : ((IPropertyTable)m_Owner)[m_PropertyName] as string; }
            set { SetValueWithoutCommand(value); }
        }

        public void SetValueWithoutCommand(object value)
        {
            if (m_Text != null)
            {
                m_Text[m_Culture] = (string)value;
            }
            else
            {
                ((IPropertyTable)m_Owner)[m_PropertyName] = value;
            }
            if (PropertyChanged != null)
            {
                PropertyChanged(this, null);
            }
        }

        public object GetService(Type serviceType)
        {
            if (serviceType == typeof(ITextCategoryInfo) || serviceType == typeof(IPropertyContainer) || serviceType == typeof(IPropertyValidateValue))
            {
                return this;
            }
            if (serviceType == typeof(IWorkingContext))
            {
                return m_WorkingContext;
            }
            return null;
        }

        /// <summary>The ids of the fields in the text.</summary>
        public IList<string> Properties
        {
            get
            {
                List<string> ids = new List<string>();
                foreach (Match match in s_FieldId.Matches(PropertyValue as string ?? string.Empty))
                {
                    ids.Add(match.Groups[1].Value);
                }
                return ids;
            }
        }

        public IPropertyAdapter this[string name]
        {
            get { return null; }
        }

        /// <summary>Whether the value meets the property's input constraints (those of the object).</summary>
        public bool ValidateValue(object inputValue, IErrorInfo errorInfo)
        {
            IUserInputConstraints constraints = m_Owner.GetUserInputConstraints(m_PropertyName);
            MultiLanguageString reason;
            return constraints == null || constraints.MatchConstraints(PropertyValue as string, inputValue as string, out reason);
        }

        private string Category(string name)
        {
            return m_Category.GetAttributeValue(name) as string ?? string.Empty;
        }

        public IList<string> GetFieldInfos
        {
            get { return new List<string>(Category("FieldInfos").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)); }
        }

        public IList<string> GetFontStyles
        {
            get { return new List<string>(Category("FontStyles").Split(new[] { ';' }, StringSplitOptions.RemoveEmptyEntries)); }
        }

        public bool IsCapitalLetters
        {
            get { return Category("CapitalLetters") == "true"; }
        }

        public bool IsMultiLine
        {
            get { return Category("Multiline") == "true"; }
        }

        public int MaxLength
        {
            get { int maxLength; return int.TryParse(Category("MaxLength"), out maxLength) ? maxLength : 0; }
        }
    }

    /// <summary>A formatted text box on a text property with its facade (the behaviour of HMI texts).</summary>
    public sealed class TextBoxEditing
    {
        public TextBoxEditing(AlarmSession session, HmiObject owner, string propertyName)
        {
            session.WorkingContext.AddService(typeof(IContext), session.Context);
            TextBox = new FormattedTextBox();
            Facade = new HmiFormattedTextBoxFacade(TextBox, new ErrorProvider(), false);
            Facade.AddService(typeof(IWorkingContext), session.WorkingContext);
            Adapter = new TextPropertyAdapter(session, owner, propertyName);
            Facade.Adapter = Adapter;
            Window = ViewHost.Host(TextBox, owner.Name + "." + propertyName);
            TextBox.Focus();
            System.Windows.Forms.Application.DoEvents();
        }

        /// <summary>The window the box is in (the property editor's area).</summary>
        public System.Windows.Forms.Form Window { get; private set; }

        public FormattedTextBox TextBox { get; private set; }
        public HmiFormattedTextBoxFacade Facade { get; private set; }
        public TextPropertyAdapter Adapter { get; private set; }

        /// <summary>The context menu of the box as the user opens it: the texts of its items.</summary>
        public IList<string> MenuItems()
        {
            List<string> items = new List<string>();
            foreach (IBarItem item in TextBox.ShowContextMenu())
            {
                if (item.ActionItem != null)
                {
                    items.Add(((DefaultActionItem)item.ActionItem).Text);
                }
            }
            return items;
        }

        /// <summary>Clicks the context menu's item that inserts a field of that kind at the end of the text.</summary>
        public bool InsertField(string kind)
        {
            TextBox.SelectionStart = TextBox.Text.Length;
            foreach (IBarItem item in TextBox.ShowContextMenu())
            {
                DefaultActionItem action = item.ActionItem as DefaultActionItem;
                if (action != null && kind.Equals(action.CommandID))
                {
                    action.PerformClick();
                    return true;
                }
            }
            return false;
        }

        /// <summary>Types the text at the end, key by key; the keys that the box refused.</summary>
        public string Type(string text)
        {
            TextBox.SelectionStart = TextBox.Text.Length;
            string refused = string.Empty;
            foreach (char key in text)
            {
                if (!TextBox.TypeChar(key))
                {
                    refused += key;
                }
            }
            Facade.Commit();
            return refused;
        }
    }

    public static partial class Program
    {
        /// <summary>
        /// G6: glob-textbox &lt;project.xml&gt; &lt;object&gt; &lt;text property&gt; [insert &lt;field kind&gt; | type &lt;text&gt;]... [--close-after &lt;ms&gt;]:
        /// a formatted text box on the object's text (its first project language) with the HMI facade; "insert" clicks the
        /// context menu's item of that field kind (TagValue, TextListValue, ... as the text's FieldInfos allow), "type" types
        /// the text key by key (the property's input constraints refuse keys); prints the menu, each step and the text.
        /// </summary>
        [Verb("glob-textbox")]
        public static int GlobTextBox(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: Example glob-textbox <project.xml> <object> <text property> [insert <field kind> | type <text>]... [--close-after <ms>]");
                return 2;
            }
            AlarmSession session = AlarmSession.Open(args[0]);
            TextBoxEditing editing = new TextBoxEditing(session, AlarmViewSession.Find(session, args[1]), args[2]);
            Console.WriteLine("menu: " + string.Join(" | ", new List<string>(editing.MenuItems()).ToArray()));
            int closeAfter = -1;
            for (int i = 3; i + 1 < args.Length; i += 2)
            {
                if (args[i] == "insert")
                {
                    Console.WriteLine("insert " + args[i + 1] + ": " + (editing.InsertField(args[i + 1]) ? "inserted, editor of field " + editing.TextBox.OpenedFieldInfoEditor : "no such item"));
                }
                else if (args[i] == "type")
                {
                    string refused = editing.Type(args[i + 1]);
                    string tip = RolloutTip.ShownAt(editing.TextBox);
                    Console.WriteLine("type \"" + args[i + 1] + "\": " + (refused.Length == 0 ? "all keys taken" : "refused \"" + refused + "\"") + (tip != null ? "; rollout tip: " + tip : string.Empty));
                }
                else if (args[i] == "--close-after")
                {
                    closeAfter = int.Parse(args[i + 1], CultureInfo.InvariantCulture);
                }
                else
                {
                    Console.Error.WriteLine("unknown step " + args[i]);
                    return 2;
                }
            }
            Console.WriteLine("box: " + editing.TextBox.Text);
            Console.WriteLine("text: " + editing.Adapter.PropertyValue);
            ViewHost.Finish(editing.Window, closeAfter >= 0, closeAfter);
            return 0;
        }
    }
}
