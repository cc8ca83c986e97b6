namespace Tests
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Windows.Forms;
    using Example;
    using Siemens.Automation.Basics.Browsing;
    using Siemens.Automation.FrameApplication.ObjectPicker;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.UI.Controls.Grid;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.UI.UITypeControl;
    using Siemens.Welrator.Hmi.Utah.Framework;
    using Siemens.Welrator.Hmi.Utah.Globalization;
    using Siemens.Welrator.Hmi.Utah.Globalization.PropertyView;
    using Xunit;

    public class GlobalizationTests
    {
        private static string Data(string name)
        {
            return Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data", "glob", name);
        }

        /// <summary>
        /// Rows are matched by the culture's DisplayName, which follows the framework's UI
        /// language; the expected English names assume an English display.
        /// </summary>
        private static string Row(Grid grid, string language, string column)
        {
            object row = GlobSession.RowOf(grid, "Language", CultureInfo.GetCultureInfo(language).DisplayName);
            return grid.CellText(column, grid.GridData.IndexFromRow(row));
        }

        /// <summary>
        /// Rows of the graphics grid are keyed by the image's object handle.
        /// </summary>
        private static object ObjectRow(GlobSession session, string image)
        {
            return session.Images.GetHmiObject(image).Handle;
        }

        /// <summary>
        /// A null or empty handle, or an object that is not an internal image, reads "(default)";
        /// otherwise width x height, e.g. "40x40".
        /// </summary>
        private static string Cell(Grid grid, object row, string column)
        {
            HmiObjectHandle handle = grid[column, row].CellData.Content.ReadAttribute() as HmiObjectHandle;
            HmiInternalImage image = HmiObjectHandle.IsNullOrEmpty(handle) ? null : handle.GetHmiObject() as HmiInternalImage;
            return image == null ? "(default)" : image.Image.Width + "x" + image.Image.Height;
        }

        /// <summary>
        /// Selects one cell; passing AreaDescription.DefaultRow selects the new-object row.
        /// </summary>
        private static Selection Area(object row, string column)
        {
            Selection selection = new AreaCollection();
            ((AreaCollection)selection.SelectedAreas).Add(new AreaDescription(new object[] { row }, new string[] { column }));
            return selection;
        }

        private static IDataObject FileData(string file)
        {
            DataObject data = new DataObject();
            data.SetData(DataFormats.FileDrop, new List<string>(new string[] { file }));
            return data;
        }

        // G1: "Project.OpenView" of the font list opens the editor of the device's languages and fonts; a default
        // font typed into a language's cell is written to the device in a transaction.
        [Fact]
        public void G1_FontEditorShowsTheLanguagesAndWritesTheDefaultFont()
        {
            GlobSession session = GlobSession.Open(Data("project.xml"));
            Grid grid = GlobSession.Find<Grid>(session.OpenFontEditor());
            // Languages are listed in the project's order, whether or not they are runtime
            // languages.
            Assert.Equal(new[] { "English (United States)", "German (Germany)", "French (France)" }, GlobSession.Rows(grid, "Language").ConvertAll(delegate(string[] row) { return row[0]; }));
            Assert.Equal("True", Row(grid, "de-DE", "Activate"));
            Assert.Equal("False", Row(grid, "fr-FR", "Activate"));
            Assert.Equal("DejaVu Sans, 12pt", Row(grid, "en-US", "DefaultFont"));
            Assert.Equal("DejaVu Serif", Row(grid, "de-DE", "CustomFontFamily0"));

            // Editing the cell must write to the device, not only to the grid text.
            grid.EditCell("DefaultFont", GlobSession.RowOf(grid, "Language", "German (Germany)"), "DejaVu Serif, 14pt");

            Assert.Equal("DejaVu Serif, 14pt", Row(grid, "de-DE", "DefaultFont"));
            Assert.Equal("DejaVu Serif", session.Devices.Device.GetDefaultFont(CultureInfo.GetCultureInfo("de-DE")).FontFamily.Name);
            // A single undo text shows the change was made in one transaction.
            Assert.Equal(new[] { "Change default font" }, session.Context.UndoTexts);
        }

        // The default font cell's button opens the font dialog of the language; the family and size chosen there
        // (OK) become the language's default font in a transaction.
        [Fact]
        public void G1_FontDialogOfADefaultFontCellWritesTheChosenFont()
        {
            GlobSession session = GlobSession.Open(Data("project.xml"));
            Grid grid = GlobSession.Find<Grid>(session.OpenFontEditor());

            // The choice is queued before the cell button is pressed, because OpenCellEditor shows
            // the font dialog itself.
            Program.ChooseInFontDialog("DejaVu Serif, 16");
            Assert.NotNull(grid.OpenCellEditor("DefaultFont", GlobSession.RowOf(grid, "Language", "French (France)")));

            // StartsWith, because the cell text may add a unit after the chosen size.
            Assert.StartsWith("DejaVu Serif, 16", Row(grid, "fr-FR", "DefaultFont"));
            Assert.Equal("DejaVu Serif", session.Devices.Device.GetDefaultFont(CultureInfo.GetCultureInfo("fr-FR")).FontFamily.Name);
            Assert.Equal(new[] { "Change default font" }, session.Context.UndoTexts);
        }

        // Checking a project language's runtime box appends it to the device's runtime languages with the next
        // order number; unchecking a runtime language removes it.
        [Fact]
        public void G1_RuntimeLanguagesFollowTheCheckBoxes()
        {
            GlobSession session = GlobSession.Open(Data("project.xml"));
            Grid grid = GlobSession.Find<Grid>(session.OpenFontEditor());

            grid.EditCell("Activate", GlobSession.RowOf(grid, "Language", "French (France)"), "True");
            Assert.Equal("en-US;de-DE;fr-FR", session.Devices.Device.OnlineLanguageOrder);
            // Orders count from 0: en-US 0, de-DE 1, so the appended fr-FR gets 2.
            Assert.Equal("2", Row(grid, "fr-FR", "Order"));

            grid.EditCell("Activate", GlobSession.RowOf(grid, "Language", "German (Germany)"), "False");
            Assert.Equal("en-US;fr-FR", session.Devices.Device.OnlineLanguageOrder);
            // A language that is not a runtime language shows an empty order.
            Assert.Equal(string.Empty, Row(grid, "de-DE", "Order"));

            // A box already in the given state stays as it is.
            grid.EditCell("Activate", GlobSession.RowOf(grid, "Language", "German (Germany)"), "False");
            grid.EditCell("Activate", GlobSession.RowOf(grid, "Language", "English (United States)"), "True");
            Assert.Equal("en-US;fr-FR", session.Devices.Device.OnlineLanguageOrder);
        }

        // G2: the graphics editor shows an image per row and its image per language; a file pasted into a cell
        // becomes that language's image, a file pasted into the default row a new image; deleting a language's
        // cell removes its own image, deleting rows deletes the images, each with the undo text of the change.
        [Fact]
        public void G2_GraphicsEditorPastesAndDeletesImages()
        {
            GlobSession session = GlobSession.Open(Data("project.xml"));
            ImageEditor editor = session.OpenGraphicsEditor();
            Grid grid = editor.Grid;
            ImageReproductionSupport support = (ImageReproductionSupport)editor.GridAdapter.Support;
            Assert.Equal(new[] { "Logo", "Valve" }, GlobSession.Rows(grid, "Name").ConvertAll(delegate(string[] row) { return row[0]; }));
            Assert.Equal("40x40", Cell(grid, ObjectRow(session, "Logo"), "de-DE"));
            Assert.Equal("(default)", Cell(grid, ObjectRow(session, "Logo"), "fr-FR"));

            // Pasting into a language cell sets that language's image; logo.png gives 48x32 there.
            Assert.True(support.Paste(grid, Area(ObjectRow(session, "Valve"), "fr-FR"), FileData(Data("logo.png"))));
            // Pasting into the default row creates a new image named after the file, "pump".
            Assert.True(support.Paste(grid, Area(AreaDescription.DefaultRow, "Name"), FileData(Data("pump.png"))));
            CommandArgs deleteCell = new CommandArgs("Edit.Delete");
            // Deleting a cell removes only that language's image, so de-DE falls back to the
            // default.
            Assert.True(support.DoEditDelete(grid, grid, Area(ObjectRow(session, "Logo"), "de-DE"), deleteCell));
            Assert.Equal("(default)", Cell(grid, ObjectRow(session, "Logo"), "de-DE"));
            Assert.Equal("Change graphic Logo(German (Germany))", deleteCell.SimpleDescription.ToString());
            CommandArgs delete = new CommandArgs("Edit.Delete");
            // Deleting through the row header deletes the whole image, not a single language's.
            Assert.True(support.DoEditDelete(grid.OwnedRowHeader, grid.OwnedRowHeader, Area(ObjectRow(session, "Logo"), "Name"), delete));
            ((ImageViewData)grid.GridData).Refresh();

            // The rows are reread after the refresh; the new image is appended after Valve.
            Assert.Equal("48x32", Cell(grid, ObjectRow(session, "Valve"), "fr-FR"));
            Assert.Equal(new[] { "Valve", "pump" }, GlobSession.Rows(grid, "Name").ConvertAll(delegate(string[] row) { return row[0]; }));
            Assert.Equal("Delete graphics", delete.SimpleDescription.ToString());
        }

        // The picture columns' cells are painted by the editor's image cell painter: the window shows each picture.
        [Fact]
        public void G2_GraphicsEditorPaintsThePictures()
        {
            GlobSession session = GlobSession.Open(Data("project.xml"));
            ImageEditor editor = session.OpenGraphicsEditor();
            using (Form window = ViewHost.Host(editor, "Graphics"))
            {
                DataGridView view = (DataGridView)editor.Grid.BaseControl;
                // Row 0 is Logo, whose de-DE image is logo_de.png; the center pixels compare only
                // if the picture is centered in the cell.
                System.Drawing.Rectangle cell = view.GetCellDisplayRectangle(view.Columns["de-DE"].Index, 0, false);
                using (System.Drawing.Bitmap shown = new System.Drawing.Bitmap(view.Width, view.Height))
                using (System.Drawing.Bitmap picture = new System.Drawing.Bitmap(Data("logo_de.png")))
                {
                    view.DrawToBitmap(shown, new System.Drawing.Rectangle(0, 0, view.Width, view.Height));
                    Assert.Equal(picture.GetPixel(picture.Width / 2, picture.Height / 2).ToArgb(), shown.GetPixel(cell.X + cell.Width / 2, cell.Y + cell.Height / 2).ToArgb());
                }
            }
        }

        // The image service finds an image of the same content by its hash instead of creating it again.
        [Fact]
        public void G2_CreatingAnImageOfAKnownContentGivesTheKnownImage()
        {
            GlobSession session = GlobSession.Open(Data("project.xml"));
            IImageHelperService service = (IImageHelperService)session.Context.GetService(typeof(IImageHelperService));
            // Valve.png has the same content as the existing Valve, so the existing image is
            // returned; pump is new and is named after its file.
            Assert.Equal("Valve", service.CreateHmiImage(Data("valve.png")).Name);
            Assert.Equal("pump", service.CreateHmiImage(Data("pump.png")).Name);
            // Logo, Valve and the new pump give 3 images.
            Assert.Equal(3, session.Images.Images.Count);
        }

        // G3: the image property control (a DLC) shows General, the default graphic and a page per project language;
        // a language without its own image shows the default one.
        [Fact]
        public void G3_ImagePropertiesShowAPagePerLanguage()
        {
            GlobSession session = GlobSession.Open(Data("project.xml"));
            PropertyControl control = (PropertyControl)session.Context.PeWorkingContext.DlcManager.Load(typeof(ImagePropertyControl).FullName);
            // The window must be closed in finally so that a failed check does not leave a form
            // open for later tests.
            Form window = ViewHost.Host(control, "Properties");
            try
            {
                HmiImage logo = (HmiImage)session.Images.GetHmiObject("Logo");
                control.SetSelection(logo, new object[] { logo });
                StandardPropertyTree tree = (StandardPropertyTree)control.Tree;
                Assert.True(tree.SelectNode("de-DE"));
                Assert.Equal("ImageSettings", tree.CurrentPage.GetType().Name);
                Assert.Equal("40, 40", Property(tree.CurrentPage, "ImageSize"));
                Assert.Equal("True", Property(tree.CurrentPage, "Smoothness"));
                Assert.True(tree.SelectNode("fr-FR"));
                // Logo has no fr-FR image, so the page shows the default image's size.
                Assert.Equal("48, 32", Property(tree.CurrentPage, "ImageSize"));
                Assert.True(tree.SelectNode("General"));
                Assert.Equal("Logo", Property(tree.CurrentPage, "Name"));
            }
            finally
            {
                ViewHost.Finish(window, false, 0);
            }
        }

        /// <summary>
        /// Depth-first search through nested controls; returns the first match and null when none
        /// is found.
        /// </summary>
        private static string Property(Control page, string name)
        {
            foreach (Control control in page.Controls)
            {
                UITypeControl typeControl = control as UITypeControl;
                if (typeControl != null && typeControl.PropertyName == name)
                {
                    return typeControl.DisplayText;
                }
                string found = Property(control, name);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        // G4: the image browser lists the project's images by name above its button bar (OK captioned), adds a picture
        // through its file dialog, deletes an image and chooses one; the verb refuses an image the project lacks; the
        // graphics editor's preview-device property, edited by its type editor in the drop-down form, stores the device.
        [Fact]
        public void G4_PickersChooseAnImageAndAPreviewDevice()
        {
            GlobSession session = GlobSession.Open(Data("project.xml"));
            ImageBrowsing browsing = new ImageBrowsing(session);
            try
            {
                Assert.Equal(new[] { "Logo", "Valve" }, browsing.Names);
                Button ok = browsing.ButtonNamed("m_BtOk");
                Assert.Equal("OK", ok.Text);
                // The button bar is docked at the bottom of the browser, below the list.
                Assert.Equal(browsing.Browser.ClientSize.Height, ok.Parent.Bottom);
                Assert.True(ok.Parent.Top > 0);
                Assert.Equal("pump", browsing.Add(Data("pump.png")).GetHmiObject().Name);
                Assert.True(browsing.Delete("Logo"));
                Assert.Equal(new[] { "Valve", "pump" }, browsing.Names);
                Assert.Equal("Valve", browsing.Choose("Valve").GetHmiObject().Name);
            }
            finally
            {
                ViewHost.Finish(browsing.Window, false, 0);
            }
            // Exit code 1 means the verb refused an image name the project lacks.
            Assert.Equal(1, Program.GlobPickers(new[] { Data("project.xml"), "image", "No_Such_Image" }));

            // A catalogue folder leaves OK disabled: the drop-down is left with Cancel and the value kept.
            PreviewDeviceChoosing folder = new PreviewDeviceChoosing(session);
            // Edit blocks until the drop-down closes, so the choice has to be made from
            // DropDownShown.
            folder.Form.DropDownShown += delegate { folder.Choose("Basic Panels"); };
            Assert.Null(folder.Edit());
            Assert.True(folder.OkRefused);
            // With OK refused, Cancel keeps the previous value, here no preview device.
            Assert.Equal("<no preview device>", folder.Shown());

            PreviewDeviceChoosing choosing = new PreviewDeviceChoosing(session);
            choosing.Form.DropDownShown += delegate
            {
                // If the choice fails, the drop-down is closed so that Edit returns instead of
                // waiting.
                if (!choosing.Choose("KTP700 Basic"))
                {
                    choosing.Form.CloseDropDown();
                }
            };
            // The value stored is the full type name of the device; the shown text is its short
            // name.
            Assert.Equal("Siemens.Welrator.Hmi.Utah.Device.Lean15pnColor_PE0604", choosing.Edit());
            Assert.Equal("Lean15pnColor_PE0604", choosing.Shown());
        }

        // G5: the field info type editor opens the dialog of the alarm text's tag field in the property editor's
        // drop-down; the length typed into the dialog is written back into the text with OK.
        [Fact]
        public void FieldDialogWritesTheEditedFieldBackIntoTheAlarmText()
        {
            AlarmSession session = AlarmSession.Open(Data("fields.xml"));
            FieldEditing editing = new FieldEditing(session, AlarmViewSession.Find(session, "Motor_Fault"), FieldEditing.Kind("tag"));
            string dialogType = null;
            bool pressed = false;
            // The handler runs inside Edit while the dialog is open; the results are kept in
            // locals and checked afterwards.
            editing.Form.DropDownShown += delegate
            {
                dialogType = editing.Dialog.GetType().Name;
                ((NumericUpDown)editing.Dialog.Controls.Find("dynamic_added_controlLength", true)[0]).Value = 7;
                pressed = editing.PressOk();
            };
            editing.Edit();

            Assert.Equal("TagAddedValueDialog", dialogType);
            Assert.True(pressed);
            // The written placeholder links to the process value PV_Speed and carries the length 7
            // typed into the dialog.
            Assert.Contains("<Link objId=\"PV_Speed\" index=\"0\"", editing.PlaceHolder.Written);
            Assert.Contains("length=\"7\"", editing.PlaceHolder.Written);
            Assert.StartsWith("Speed " + editing.PlaceHolder.Written + ", shown as", editing.Text[editing.Culture]);

            // Without process value blocks the parameter dialogs open with an empty process value list.
            string noBlocks = Path.Combine(Path.GetTempPath(), "fields-without-process-value-blocks.xml");
            // A temp copy without lines containing "\"TB_PV" removes the process value blocks; the
            // file is overwritten on each run.
            File.WriteAllLines(noBlocks, Array.FindAll(File.ReadAllLines(Data("fields.xml")), delegate(string line) { return !line.Contains("\"TB_PV"); }));
            session = AlarmSession.Open(noBlocks);
            foreach (string kind in new[] { "discrete-parameter", "analog-parameter" })
            {
                FieldEditing parameter = new FieldEditing(session, AlarmViewSession.Find(session, "Motor_Fault"), FieldEditing.Kind(kind));
                // Reset, so that a dialog that never opens leaves null and fails the check below.
                dialogType = null;
                parameter.Form.DropDownShown += delegate
                {
                    dialogType = parameter.Dialog.GetType().Name;
                    parameter.PressOk();
                };
                parameter.Edit();
                // EndsWith, because the two parameter kinds open dialog types that differ only in
                // their prefix.
                Assert.EndsWith("AlarmParameterAddedValueDialog", dialogType);
            }
        }

        // G6: the context menu of the formatted text box inserts a field of the kinds that the text's category allows
        // into the alarm text, each with a new id; typing into the alarm view's filter text beyond its 8 characters shows
        // the constraint's tip and is not stored.
        [Fact]
        public void FormattedTextBoxInsertsFieldsAndChecksTypedInput()
        {
            AlarmSession session = AlarmSession.Open(Data("fields.xml"));
            TextBoxEditing text = new TextBoxEditing(session, AlarmViewSession.Find(session, "Motor_Fault"), "AlarmText");
            try
            {
                // Only the Insert entries are compared, so other menu items do not affect the
                // test.
                Assert.Equal(new[] { "Insert tag", "Insert text list", "Insert system parameter" }, new List<string>(text.MenuItems()).FindAll(delegate(string item) { return item.StartsWith("Insert", StringComparison.Ordinal); }));
                Assert.True(text.InsertField("TextListValue"));
                Assert.Equal("1", text.TextBox.OpenedFieldInfoEditor);
                string written = (string)text.Adapter.PropertyValue;
                Assert.Contains("</SpecFTI><SpecFTI domain=\"TextListValue\" id=\"1\"><SpecFT>Siemens.Welrator.Hmi.Utah.Alarm.TextListFieldInfo</SpecFT>", written);
                // The inserted field brings the text to 8 field infos.
                Assert.Equal(8, written.Split(new[] { "<SpecFTI" }, StringSplitOptions.None).Length - 1);
                Assert.True(text.InsertField("SystemParameter"));
                // Each inserted field gets the next id, and its editor opens on that id.
                Assert.Equal("2", text.TextBox.OpenedFieldInfoEditor);
                Assert.EndsWith("<SpecFTI domain=\"SystemParameter\" id=\"2\"><SpecFT>Siemens.Welrator.Hmi.Utah.Alarm.SystemParameterFieldInfo</SpecFT><Format systemParameter=\"None\" formatTypeInfo=\"Siemens.Welrator.Hmi.Utah.Alarm.RtSystemParameterFieldFormat\" /></SpecFTI>", (string)text.Adapter.PropertyValue);
                Assert.Equal(string.Empty, text.Type(" ok"));
                Assert.Null(Siemens.Automation.UI.Controls.RolloutTip.ShownAt(text.TextBox));
            }
            finally
            {
                ViewHost.Finish(text.Window, false, 0);
            }

            TextBoxEditing filter = new TextBoxEditing(session, AlarmViewSession.Find(session, "AlarmView_1"), "FilterText");
            try
            {
                filter.Type("_12");
                Assert.Null(Siemens.Automation.UI.Controls.RolloutTip.ShownAt(filter.TextBox));
                // "Motor_12" already has 8 characters, so "3" would make 9.
                filter.Type("3");
                Assert.Equal("The text is longer than 8 characters.", Siemens.Automation.UI.Controls.RolloutTip.ShownAt(filter.TextBox));
                // The refused character is not stored; the value stays at the 8-character limit.
                Assert.Equal("Motor_12", filter.Adapter.PropertyValue);
                Assert.Equal(string.Empty, filter.Type("\b"));
                // A backspace after the refused character leaves the text unchanged, because the
                // "3" never entered the box.
                Assert.Equal("Motor_12", filter.TextBox.Text);
            }
            finally
            {
                ViewHost.Finish(filter.Window, false, 0);
            }
        }
    }
}
