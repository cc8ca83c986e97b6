/*
 * Tests of the compare editor driven through Program. Each test creates a compare context, starts
 * an offline compare of two data files or an online compare against a device file, runs steps such
 * as "expand:", "click:", "select:" or a command ID on the returned ViewFrame, and reads the grid
 * rows. A row is a string array: the first cell is the name after indentation and a '+' or '-'
 * marker, then come the status, the action and the action's description. Actions handed on by Sync
 * are read back from components loaded through the context's DlcManager. Every frame is closed in
 * a finally block.
 */
namespace Tests
{
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using DataExchange;
    using Example;
    using Siemens.Automation.Basics;
    using Siemens.Automation.CommonServices;
    using Siemens.Automation.CompareService.CompareEditor;
    using Siemens.Automation.DomainServices.UI;
    using System.Windows.Forms;
    using Siemens.Automation.FrameApplication;
    using Siemens.Automation.UI.Controls;
    using Siemens.Automation.UI.Controls.Grid;
    using Xunit;

    /// <summary>The compare service through the start: the DLC by name, commands through the command processor, the editor's window.</summary>
    public class CompareTests
    {
        private static string Data(string name)
        {
            // This path is relative, unlike those in the other test classes, so it resolves
            // against the current directory when the file is read.
            return Path.Combine("data", "compare", name);
        }

        /// <summary>
        /// Strips leading spaces and '+' or '-' markers before comparing, so "   + PLC_1" matches
        /// "PLC_1". Returns null when no row matches, and only the first row when names repeat.
        /// </summary>
        private static string[] Row(ViewFrame frame, string objectName)
        {
            return Program.GridRows(frame).FirstOrDefault(row => row[0].TrimStart(' ', '+', '-') == objectName);
        }

        /// <summary>
        /// Row names in grid order, with the same markers stripped as in Row.
        /// </summary>
        private static List<string> Names(ViewFrame frame)
        {
            return Program.GridRows(frame).Select(row => row[0].TrimStart(' ', '+', '-')).ToList();
        }

        /// <summary>
        /// The defaults start a compare that shows new objects and matches by master id.
        /// </summary>
        private static ViewFrame Compare(IWorkingContext context, string open, string imported, bool skipNewObjects = false, bool compareUsingMasterId = true)
        {
            return Program.StartCompare(context, Data(open), Data(imported), skipNewObjects, compareUsingMasterId);
        }

        [Fact]
        public void C1_CompareOpensTheEditorWithTheComparedObjectsAndTheirStatus()
        {
            IWorkingContext context = Program.CreateCompareContext();
            ViewFrame frame = Compare(context, "open.xml", "imported.xml");
            try
            {
                // Before any expand step only these four rows are shown.
                Assert.Equal(new[] { "Plant", "PLC_1", "PLC_2", "HMI_1" }, Names(frame));
                // The four cells are the name with its marker, the status, the action and the
                // action's description.
                Assert.Equal(new[] { "   + PLC_1", "CompareOnEqual", "CompareActionDifferentOnly", "Only the differences" }, Row(frame, "PLC_1"));
                Assert.Equal("CompareOnOnly2", Row(frame, "PLC_2")[1]);
                Assert.Equal("CompareOnOnly1", Row(frame, "HMI_1")[1]);
                // The ObjectName column's header caption reads "Object".
                Assert.Equal("Object", ((CompareEditorView)frame.View).GetActiveGrid().ColumnHeader.CaptionItems["ObjectName", 0].Content.ReadAttribute());
            }
            finally
            {
                frame.Close();
            }
        }

        [Fact]
        public void C2_ClickedActionsAreHandedToTheMergeBySync()
        {
            IWorkingContext context = Program.CreateCompareContext();
            ViewFrame frame = Compare(context, "open.xml", "imported.xml");
            try
            {
                // Expanding PLC_1 and then Program blocks makes Main visible. Main is clicked
                // twice and PLC_2 once before Sync.
                Program.RunStep(frame, "expand:PLC_1");
                Program.RunStep(frame, "expand:Program blocks");
                Program.RunStep(frame, "click:Main");
                Program.RunStep(frame, "click:Main");
                Program.RunStep(frame, "click:PLC_2");
                Assert.Equal("Use the offline object", Row(frame, "Main")[3]);
                Assert.True(frame.Button("CompareService.Sync").Enabled);

                Program.RunStep(frame, "CompareService.Sync");

                // Each received line is an action followed by two object names, with '-' in place
                // of a missing one, as in "DifferentOnly - Pump".
                IList<string> received = ((Merge)context.DlcManager.Load("DataExchange.Merge")).Received;
                Assert.Contains("UseOffline Main Main", received);
                Assert.Contains("DifferentOnly - Pump", received);
                Assert.Contains("DifferentOnly Valve -", received);
                // PLC_2 was clicked, yet no line handed to the merge names it.
                Assert.DoesNotContain(received, line => line.Contains("PLC_2"));
            }
            finally
            {
                frame.Close();
            }
        }

        [Fact]
        public void C3_OnlineCompareShowsTheDeviceContentAsTheOtherSide()
        {
            IWorkingContext context = Program.CreateCompareContext();
            // The device file takes the place of the imported side.
            ViewFrame frame = Program.StartOnlineCompare(context, Data("open.xml"), Data("device.xml"));
            try
            {
                Program.RunStep(frame, "expand:Program blocks");

                // Motor is absent because the editor's filter hides it until the Filter command is
                // run, as C4 shows.
                Assert.Equal(new[] { "PLC_1", "Program blocks", "Main", "Valve", "Conveyor" }, Names(frame));
                // Skip(1).Take(2) selects the status and action cells.
                Assert.Equal(new[] { "CompareOnUnEqual", "CompareActionRetainOnline" }, Row(frame, "Main").Skip(1).Take(2));
                Assert.Equal(new[] { "CompareOnOnly1", "CompareActionNoAction" }, Row(frame, "Valve").Skip(1).Take(2));
                Assert.Equal(new[] { "CompareOnOnly2", "CompareActionRetainOnline" }, Row(frame, "Conveyor").Skip(1).Take(2));
            }
            finally
            {
                frame.Close();
            }
        }

        [Fact]
        public void C4_EditorCommandsFilterDetailOptionsAndRefresh()
        {
            IWorkingContext context = Program.CreateCompareContext();
            ViewFrame frame = Program.StartOnlineCompare(context, Data("open.xml"), Data("device.xml"));
            try
            {
                // The command processor and the feedback context are loaded from the same context,
                // so the commands fired by the editor can be inspected.
                CommandProcessor processor = (CommandProcessor)context.DlcManager.Load("Siemens.Automation.CommonServices.CommandProcessor");
                IList<string> feedback = ((FeedbackContext)((FeedbackService)context.DlcManager.Load("Siemens.Automation.CommonServices.FeedbackService")).DefaultContext).Messages;
                Program.RunStep(frame, "expand:Program blocks");

                // The first Filter command shows Motor and leaves the button unchecked; the second
                // hides Motor again.
                Program.RunStep(frame, "CompareService.Filter");
                Assert.Equal(new[] { "PLC_1", "Program blocks", "Main", "Motor", "Valve", "Conveyor" }, Names(frame));
                Assert.False(frame.Button("CompareService.Filter").Checked);
                Program.RunStep(frame, "CompareService.Filter");
                Assert.DoesNotContain("Motor", Names(frame));

                Program.RunStep(frame, "select:Main");
                Program.RunStep(frame, "CompareService.Detailed");
                Program.RunStep(frame, "CompareService.Options");
                // Last picks the most recent command with each ID. Its single command object
                // prints as the name of the row selected before.
                ICommand detailed = processor.Executed.Last(command => command.CommandID == "CompareService.FireDetailed");
                ICommand options = processor.Executed.Last(command => command.CommandID == "CompareService.FireOptions");
                Assert.Equal("Main", detailed.CommandObjects.Single().ToString());
                Assert.Equal("Main", options.CommandObjects.Single().ToString());
                // The Options command is bracketed by a start and an end feedback message, which
                // are the last two in the list.
                Assert.Equal(new[] { "CompareServiceFeedback/ID_OPTIONSSTART", "CompareServiceFeedback/ID_OPTIONSEND" }, feedback.Skip(feedback.Count - 2));

                // After Refresh only the two top rows remain.
                Program.RunStep(frame, "CompareService.Refresh");
                Assert.Equal(new[] { "PLC_1", "Program blocks" }, Names(frame));
            }
            finally
            {
                frame.Close();
            }
        }

        [Fact]
        public void ObjectsAreMatchedByNameOnlyWhenCompareUsingMasterIdIsSet()
        {
            ViewFrame byName = Compare(Program.CreateCompareContext(), "open.xml", "imported.xml", true, true);
            // Starts as null, so the finally block closes it only if the second compare was
            // started.
            ViewFrame notMatched = null;
            try
            {
                Assert.Equal(new[] { "Plant", "PLC_1", "HMI_1" }, Names(byName));
                byName.Close();
                notMatched = Compare(Program.CreateCompareContext(), "open.xml", "imported.xml", false, false);
                // With both flags false the two PLC_1 objects aren't paired: each is listed as its
                // own one-side row, so PLC_1 appears twice.
                Assert.Equal(new[] { "Plant", "PLC_1", "PLC_2", "PLC_1", "HMI_1" }, Names(notMatched));
                Assert.Equal(new[] { "CompareOnOnly2", "CompareOnOnly2", "CompareOnOnly1", "CompareOnOnly1" }, Program.GridRows(notMatched).Skip(1).Select(row => row[1]));
            }
            finally
            {
                byName.Close();
                if (notMatched != null)
                {
                    notMatched.Close();
                }
            }
        }

        [Fact]
        public void ObjectsOfOneSideOnlyAreShownAsSuchUnlessNewObjectsAreSkipped()
        {
            // Against the empty import every object is on the first side only; swapping the files
            // puts them on the second side.
            ViewFrame frame = Compare(Program.CreateCompareContext(), "open.xml", "imported_empty.xml");
            try
            {
                Program.RunStep(frame, "expand:PLC_1");
                Program.RunStep(frame, "expand:Program blocks");
                Assert.Equal(new[] { "CompareOnOnly1", "CompareOnOnly1", "CompareOnOnly1", "CompareOnOnly1" },
                    new[] { "Main", "Motor", "Valve", "HMI_1" }.Select(name => Row(frame, name)[1]));
                // Each frame is closed before the variable takes the next compare; the finally
                // block closes only the last one.
                frame.Close();

                frame = Compare(Program.CreateCompareContext(), "imported_empty.xml", "open.xml");
                Program.RunStep(frame, "expand:PLC_1");
                Program.RunStep(frame, "expand:Program blocks");
                Assert.Equal(new[] { "CompareOnOnly2", "CompareOnOnly2", "CompareOnOnly2", "CompareOnOnly2" },
                    new[] { "Main", "Motor", "Valve", "HMI_1" }.Select(name => Row(frame, name)[1]));
                frame.Close();

                // With skipNewObjects set, the second side's objects are left out, so expanding
                // PLC_1 shows only Program blocks below it. PLC_1 carries '-' after its expand
                // step, where C1 shows '+' before one.
                frame = Compare(Program.CreateCompareContext(), "imported_empty.xml", "open.xml", true);
                Program.RunStep(frame, "expand:PLC_1");
                Assert.Equal(new[] { "Plant", "PLC_1", "Program blocks" }, Names(frame));
                Assert.Equal("   - PLC_1", Row(frame, "PLC_1")[0]);
            }
            finally
            {
                frame.Close();
            }
        }

        [Fact]
        public void AClickCyclesThroughThePossibleActionsAndTheSyncButtonFollows()
        {
            IWorkingContext context = Program.CreateCompareContext();
            ViewFrame frame = Compare(context, "open.xml", "imported.xml");
            try
            {
                // Sync starts disabled.
                Assert.False(frame.Button("CompareService.Sync").Enabled);
                List<string> actions = new List<string>();
                // Four clicks give NoAction, UseOffline, Merge and then NoAction again, so the
                // cycle has three actions. UpdateCommands refreshes the button before each check,
                // and Sync is enabled exactly when HMI_1's action isn't NoAction.
                for (int click = 0; click < 4; click++)
                {
                    Program.RunStep(frame, "click:HMI_1");
                    actions.Add(Row(frame, "HMI_1")[2]);
                    frame.UpdateCommands();
                    Assert.Equal(actions.Last() != "CompareActionNoAction", frame.Button("CompareService.Sync").Enabled);
                }
                Assert.Equal(new[] { "CompareActionNoAction", "CompareActionUseOffline", "CompareActionMerge", "CompareActionNoAction" }, actions);
            }
            finally
            {
                frame.Close();
            }
        }

        [Fact]
        public void TheActionCellsContextMenuOffersThePossibleActions()
        {
            ViewFrame frame = Compare(Program.CreateCompareContext(), "open.xml", "imported.xml");
            try
            {
                Grid grid = ((CompareEditorView)frame.View).GetActiveGrid().Body;
                // The row index comes from Names, which relies on GridRows listing rows in the
                // grid's own order. A right click opens the context menu with the same three
                // actions in cycle order.
                grid.ClickCell("Action", Names(frame).IndexOf("HMI_1"), MouseButtons.Right);
                List<DefaultActionItem> items = grid.ContextMenuItems().Select(item => (DefaultActionItem)item.ActionItem).ToList();
                Assert.Equal(new[] { "No action", "Use offline", "Merge" }, items.Select(item => item.Text));

                // The third item is Merge; choosing it sets both the action and its description.
                items[2].PerformClick();

                Assert.Equal(new[] { "CompareActionMerge", "Merge the objects" }, Row(frame, "HMI_1").Skip(2));
            }
            finally
            {
                frame.Close();
            }
        }

        [Fact]
        public void AClickOnAnOnlineActionWritesItBackAndSyncListsTheDeviceChanges()
        {
            IWorkingContext context = Program.CreateCompareContext();
            ViewFrame frame = Program.StartOnlineCompare(context, Data("open.xml"), Data("device.xml"));
            try
            {
                Program.RunStep(frame, "expand:Program blocks");
                // Conveyor is clicked before Main, yet the next test line expects Sync to report
                // Main first.
                Program.RunStep(frame, "click:Conveyor");
                Program.RunStep(frame, "click:Main");
                Assert.Equal("Remove the online object", Row(frame, "Conveyor")[3]);

                Program.RunStep(frame, "CompareService.Sync");

                Assert.Equal(new[] { "UseOffline Main", "RemoveOnline Conveyor" }, ((CompareTree)context.DlcManager.Load("Siemens.Automation.DomainServices.UI.CompareTree")).Synchronized);
            }
            finally
            {
                frame.Close();
            }
        }

        [Fact]
        public void RowsOfDeepAndWideTreesKeepTheirOwnObjects()
        {
            // The file is compared with itself. After D1 is expanded there are 13 rows: D1, X and
            // D2 are the third to fifth, and D10 is last.
            ViewFrame frame = Compare(Program.CreateCompareContext(), "many.xml", "many.xml");
            try
            {
                Program.RunStep(frame, "expand:D1");
                List<string> names = Names(frame);
                Assert.Equal(13, names.Count);
                Assert.Equal(new[] { "D1", "X", "D2" }, names.Skip(2).Take(3));
                Assert.Equal("D10", names.Last());
            }
            finally
            {
                frame.Close();
            }
        }
    }
}
