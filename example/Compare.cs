// Jobs C1-C4: the compare service. The start does the suite's part: it opens the project files in a
// working context, registers the platform's DLC names and the compare editor's view, loads the DLC
// "Siemens.Automation.CompareService.CompareServiceManager" by name and sends it the start command
// through the command processor. The editor's window opens; given steps run in it (a click on a cell,
// a double click, a tool bar command), then the grid is printed.
namespace Example
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Siemens.Automation.Basics;
    using Siemens.Automation.CommonServices;
    using Siemens.Automation.CompareService.CompareResultStructure;
    using Siemens.Automation.FrameApplication;
    using Siemens.Automation.FrameApplication.TaskCards;
    using Siemens.Automation.FrameApplication.WindowManager;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.UI.Controls.Grid;

    public static partial class Program
    {
        /// <summary>
        /// View name registered in CreateCompareContext together with the editor's domain logic and
        /// manager type names and its five command ids; RunStep and GridRows cast the opened
        /// frame's View to the editor view class.
        /// </summary>
        public const string CompareEditorView = "Siemens.Automation.CompareService.CompareEditor.CompareEditorView";

        /// <summary>
        /// Application-level working context, created by the first CreateCompareContext call and
        /// reused afterwards, so every project context made in this process has the same parent.
        /// </summary>
        private static WorkingContext s_Application;

        /// <summary>
        /// compare &lt;open project&gt; &lt;imported project&gt; [--skip-new-objects] [--no-master-id] [--do step]... [--close]
        /// </summary>
        [Verb("compare")]
        public static int Compare(string[] args)
        {
            List<string> files;
            List<string> steps;
            // Arguments starting with "--" are never counted as files, and the value after "--do"
            // goes to steps, so "a.xml b.xml --close --do select:X" gives files [a.xml, b.xml] and
            // passes; usage is printed when the file count is not exactly two.
            if (!ReadCompareArguments(args, out files, out steps) || files.Count != 2)
            {
                Console.Error.WriteLine("usage: compare <open project> <imported project> [--skip-new-objects] [--no-master-id] [--do <step>]... [--close]");
                return 2;
            }
            IWorkingContext context = CreateCompareContext();
            // Flags are read from the raw arguments: "--skip-new-objects" present gives true, and
            // compareUsingMasterId is true unless "--no-master-id" is present, so comparison by
            // master id is the default.
            ViewFrame frame = StartCompare(context, files[0], files[1], Array.IndexOf(args, "--skip-new-objects") >= 0, Array.IndexOf(args, "--no-master-id") < 0);
            return RunEditor(frame, steps, Array.IndexOf(args, "--close") >= 0);
        }

        /// <summary>
        /// online-compare &lt;project&gt; &lt;device content&gt; [--do step]... [--close]
        /// </summary>
        [Verb("online-compare")]
        public static int OnlineCompare(string[] args)
        {
            List<string> files;
            List<string> steps;
            if (!ReadCompareArguments(args, out files, out steps) || files.Count != 2)
            {
                Console.Error.WriteLine("usage: online-compare <project> <device content> [--do <step>]... [--close]");
                return 2;
            }
            IWorkingContext context = CreateCompareContext();
            // Unlike Compare, only the steps and "--close" are used here; any other "--" option is
            // dropped by ReadCompareArguments.
            ViewFrame frame = StartOnlineCompare(context, files[0], files[1]);
            return RunEditor(frame, steps, Array.IndexOf(args, "--close") >= 0);
        }

        /// <summary>A project's working context below the application's, with the platform's DLC names and the compare editor's view registered.</summary>
        public static IWorkingContext CreateCompareContext()
        {
            if (s_Application == null)
            {
                s_Application = new WorkingContext();
            }
            WorkingContext context = new WorkingContext();
            // Each project context is chained to the shared application context.
            context.ParentWorkingContext = s_Application;
            DlcManager dlcs = (DlcManager)context.DlcManager;
            // These three names are registered with their types on this context's DLC manager so a
            // later Load by one of these names on it can resolve them.
            dlcs.Register("Siemens.Automation.CompareService.ProxyTreeStruct", typeof(ProxyTreeStruct));
            dlcs.Register("Siemens.Automation.FrameApplication.WindowManager", typeof(DlcWindowManager));
            dlcs.Register("Siemens.Automation.FrameApplication.ToolWindow", typeof(ToolWindowManager));
            // Execute loads this same name later to read the Frames list and pick the editor's
            // window.
            ViewManager views = (ViewManager)dlcs.Load("Siemens.Automation.FrameApplication.ViewManager");
            views.RegisterView(CompareEditorView, "Siemens.Automation.CompareService.CompareEditor.CompareEditorDomainLogic",
                "Siemens.Automation.CompareService.CompareEditor.CompareEditorManager",
                "CompareService.Refresh", "CompareService.Filter", "CompareService.Detailed", "CompareService.Options", "CompareService.Sync");
            return context;
        }

        /// <summary>Job C1: opens both projects and sends "CompareService.StartCompare"; returns the editor's window.</summary>
        public static ViewFrame StartCompare(IWorkingContext context, string openProject, string importedProject, bool skipNewObjects, bool compareUsingMasterId)
        {
            // The open project is made the ProjectManager's current project, while the imported
            // one below only gets the working context.
            ProjectStore open = OpenProject(context, openProject);
            ProjectStore imported = ProjectStore.Load(importedProject);
            imported.WorkingContext = context;
            ICommand command = CreateCompareCommand(context, "CompareService.StartCompare");
            // Argument names are the keys the start command carries; both roots are whole project
            // stores, not single objects.
            command.Arguments.Add("CurrentRootObject", open);
            command.Arguments.Add("ImportRootObject", imported);
            command.Arguments.Add("SkipNewObjects", skipNewObjects);
            command.Arguments.Add("CompareUsingMasterId", compareUsingMasterId);
            return Execute(context, command);
        }

        /// <summary>Job C3: opens the project and the device's content and sends "CompareService.StartOnlineCompare" with the device's online object.</summary>
        public static ViewFrame StartOnlineCompare(IWorkingContext context, string project, string deviceContent)
        {
            OpenProject(context, project);
            // The device content is loaded like a project, but only its first root object is
            // handed to the command, so the file needs at least one root.
            ProjectStore device = ProjectStore.Load(deviceContent);
            device.WorkingContext = context;
            ICommand command = CreateCompareCommand(context, "CompareService.StartOnlineCompare");
            command.CommandObjects = new List<object>();
            command.CommandObjects.Add(device.RootObjects[0]);
            return Execute(context, command);
        }

        /// <summary>
        /// Runs a step in the editor: "click:ROW" (left click on the action cell), "expand:ROW" (double click on
        /// the object), "select:ROW" (click on the object), or a tool bar command id; ROW is a row number or an object name.
        /// </summary>
        public static void RunStep(ViewFrame frame, string step)
        {
            Grid grid = ((Siemens.Automation.CompareService.CompareEditor.CompareEditorView)frame.View).GetActiveGrid().Body;
            // The step is split at the first colon only, so "select:a:b" looks for the row named
            // "a:b"; a step without a known prefix goes whole to RunCommand.
            string[] parts = step.Split(new char[] { ':' }, 2);
            switch (parts[0])
            {
                case "click":
                    grid.ClickCell("Action", FindRow(grid, parts[1]), MouseButtons.Left);
                    break;
                case "expand":
                    grid.DoubleClickCell("ObjectName", FindRow(grid, parts[1]));
                    break;
                case "select":
                    grid.ClickCell("ObjectName", FindRow(grid, parts[1]), MouseButtons.Left);
                    break;
                default:
                    // Anything else is run as a tool bar command id of the frame, e.g. one of the
                    // ids registered with the view such as "CompareService.Refresh".
                    frame.RunCommand(step);
                    break;
            }
            // Pending window messages are processed so the grid shows the step's effect before the
            // next step or the print.
            Application.DoEvents();
        }

        /// <summary>The rows of the editor's grid as it shows them: object, status, action, description.</summary>
        public static List<string[]> GridRows(ViewFrame frame)
        {
            Grid grid = ((Siemens.Automation.CompareService.CompareEditor.CompareEditorView)frame.View).GetActiveGrid().Body;
            List<string[]> rows = new List<string[]>();
            // The row count is read again on each pass, from the grid's data.
            for (int row = 0; row < grid.GridData.GetRowCount(); row++)
            {
                // The four cells are kept in this order because PrintGrid formats row[0] to row[3]
                // as object, status, action and description.
                rows.Add(new string[] { grid.CellText("ObjectName", row), grid.CellText("Status", row), grid.CellText("Action", row), grid.CellText("Description", row) });
            }
            return rows;
        }

        private static int FindRow(Grid grid, string row)
        {
            int index;
            // A numeric argument is taken as a row index as it stands, without a range check, so
            // an object named "12" is reached as row 12, not by name.
            if (int.TryParse(row, out index))
            {
                return index;
            }
            for (index = 0; index < grid.GridData.GetRowCount(); index++)
            {
                // Tree markers are removed before comparing: a cell "  + Block_1" matches
                // "Block_1"; the first matching row wins.
                if (grid.CellText("ObjectName", index).TrimStart(' ', '+', '-') == row)
                {
                    return index;
                }
            }
            throw new ArgumentException("no row shows the object '" + row + "'");
        }

        private static ProjectStore OpenProject(IWorkingContext context, string fileName)
        {
            ProjectStore project = ProjectStore.Load(fileName);
            project.WorkingContext = context;
            ((ProjectManager)context.DlcManager.Load("Siemens.Automation.CommonServices.ProjectManager")).CurrentProject = project;
            return project;
        }

        private static ICommand CreateCompareCommand(IWorkingContext context, string commandId)
        {
            ICommandProcessor processor = (ICommandProcessor)context.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor");
            ICommand command = processor.CreateCommand(commandId);
            command.WorkingContext = context;
            // The target is the compare service manager loaded by name; the "as" cast leaves it
            // null if that object is not an ICommandTarget.
            command.CommandTarget = context.DlcManager.Load("Siemens.Automation.CompareService.CompareServiceManager") as ICommandTarget;
            return command;
        }

        private static ViewFrame Execute(IWorkingContext context, ICommand command)
        {
            ICommandProcessor processor = (ICommandProcessor)context.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor");
            processor.ExecuteCommand(command);
            ViewManager views = (ViewManager)context.DlcManager.Load("Siemens.Automation.FrameApplication.ViewManager");
            // The newest frame of the view manager is taken as the compare editor; no frame at all
            // means the command opened nothing and an exception follows.
            ViewFrame frame = views.Frames.Count == 0 ? null : views.Frames[views.Frames.Count - 1];
            if (frame == null)
            {
                throw new InvalidOperationException("the compare editor did not open");
            }
            Application.DoEvents();
            // After the messages from opening are handled, the frame's command states are updated
            // so tool bar steps see the opened view.
            frame.UpdateCommands();
            return frame;
        }

        private static bool ReadCompareArguments(string[] args, out List<string> files, out List<string> steps)
        {
            files = new List<string>();
            steps = new List<string>();
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--do" && i + 1 < args.Length)
                {
                    // "--do" takes the next argument as a step; a trailing "--do" with nothing
                    // after it is skipped like any other "--" option.
                    steps.Add(args[++i]);
                }
                else if (!args[i].StartsWith("--", StringComparison.Ordinal))
                {
                    files.Add(args[i]);
                }
            }
            // The method always reports success; callers check the number of files themselves.
            return true;
        }

        private static int RunEditor(ViewFrame frame, List<string> steps, bool close)
        {
            PrintGrid(frame);
            foreach (string step in steps)
            {
                Console.WriteLine("> " + step);
                RunStep(frame, step);
            }
            if (steps.Count > 0)
            {
                // The grid is printed a second time only when steps ran, showing their combined
                // effect.
                PrintGrid(frame);
            }
            if (close)
            {
                frame.Close();
            }
            else
            {
                // Without "--close" the window is shown and Application.Run blocks until it is
                // closed; the exit code is 0 in both cases.
                Application.Run(frame.Window);
            }
            return 0;
        }

        private static void PrintGrid(ViewFrame frame)
        {
            foreach (string[] row in GridRows(frame))
            {
                // Columns are left-aligned to widths 28, 22 and 30; longer text is not cut and
                // shifts the following columns.
                Console.WriteLine(string.Format("{0,-28} {1,-22} {2,-30} {3}", row[0], row[1], row[2], row[3]));
            }
        }
    }
}
