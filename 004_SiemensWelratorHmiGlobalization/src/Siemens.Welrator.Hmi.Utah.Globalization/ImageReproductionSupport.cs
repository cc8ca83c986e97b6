using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.DataBinding;
using UtahDependencies = Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.DataBinding.UtahDependencies;
using Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.UtahGridAdapter;
using Siemens.Welrator.Hmi.Utah.Framework;


namespace Siemens.Welrator.Hmi.Utah.Globalization
{
	/// <summary>
	/// Supports the reproduction of image data through copy/paste, cut/paste or drag/drop.
	/// Hands back to base (the unspecific) in all cases where this class cannot work.
	/// </summary>
	public class ImageReproductionSupport : CopyPasteDragDropSupport
	{
		private ImageEditor imageEditor;
		private ImageHelperService imageHelper;

		/// <summary>
		/// Consrtuctor. Under normal conditions only called by ImageEditorFactory.
		/// </summary>
		/// <param name="imageEditor">Image editor the current support belongs to.</param>
		/// <param name="body">Grid the instance shall support.</param>
		/// <param name="rowHeader">Grid determining the objects subject of the actual operation.</param>
		/// <param name="manager">HMI object manager.</param>
		/// <param name="context">Context.</param>
		/// <param name="parent">The parent of the graphics. Is used as parent at the time when the new HMI objects are created.</param>
		public ImageReproductionSupport(ImageEditor imageEditor,
			IGrid body,
			IGrid rowHeader,
			IHmiObjects manager,
			IContext context,
			HmiObjectHandle parent)
			: base(body, rowHeader, manager, context, parent)
		{
			this.imageEditor = imageEditor;
			// imageEditor must not be null. The helper is read once, here.
			this.imageHelper = imageEditor.ImageHelper;

			// Give the new autofillout column plug-in
			this.AutofilloutColumnPlugins["Icon"] = new AutofilloutPlugin(DoAutofilloutIconColumn);
		}

		/// <summary>
		/// Does copy and afterwards deletes the selected content.
		/// </summary>
		/// <param name="sender">The sending part of UTAH; normally the instance that invokes this method.</param>
		/// <param name="grid">Grid the current action is targeted at.</param>
		/// <param name="targetSelection">
		/// Selection within the grid that is the one of the current user operation.
		/// Re-using the current selection and ignoring the method parameter, do NOT!
		/// Reason: a client may have call this method with a selection that may differ from the actual one.
		/// </param>
		/// <param name="commandArgs">Additional information provided by the caller.</param>
		/// <returns>true, if the current action/command was successful, false otherwise.</returns>
		public override bool DoEditDelete(object sender, IGrid grid, Selection targetSelection, CommandArgs commandArgs)
		{
			bool commandExecuted = false;
			// Stored before the branches run, because the delete helpers read TargetSelection and
			// TargetGrid instead of their parameters.
			this.TargetSelection = targetSelection;
			this.TargetGrid = grid;
			if (IsCommandForRowArea(sender, commandArgs))
			{
				DeleteSelectedRows();
				commandArgs.SimpleDescription = ImageTransactionHelper.CreateUndoText(ImageTransactionHelper.TransactionType.DeleteEx);
				commandExecuted = true;
			}
			else if (IsCommandForCellArea(sender, commandArgs))
			{
				// Only the first area of the selection is reset here.
				DeleteCellContent(targetSelection[0]);
				commandArgs.SimpleDescription = ImageTransactionHelper.CreateUndoText(targetSelection, this.Context);
				commandExecuted = true;
			}
			else if (IsCommandForMultiArea(sender, commandArgs))
			{
				DeleteMultipleCells();
				commandArgs.SimpleDescription = ImageTransactionHelper.CreateUndoText(targetSelection, this.Context);
				commandExecuted = true;
			}
			else
			{
				commandExecuted = base.DoEditDelete(sender, grid, targetSelection, commandArgs);
			}
			return commandExecuted;
		}

		/// <summary>
		/// Determines the actual drop option(s) the argument implies is/are valid.
		/// </summary>
		/// <param name="grid">Grid we are within while dragging.</param>
		/// <param name="args">Drag&drop event (carrying the information).</param>
		/// <returns>Is the drop at the position provided with the argument allowed.</returns>
		protected override ReproductionModes CanDrop(IGrid grid, DragEventArgs args)
		{
			ReproductionModes reproductionModes = base.CanDrop(grid, args);

			// Image handling runs only when the base refuses. A mode the base grants is returned
			// unchanged.
			if (reproductionModes == ReproductionModes.Invalid)
			{
				// Drag coordinates are screen pixels, so they are converted to the grid's client
				// coordinates before the hit test.
				Cell targetCell = grid.HitTest(grid.BaseControl.PointToClient(new Point(args.X, args.Y)));

				if (targetCell != null && targetCell.AssociatedRow != null && targetCell.AssociatedColumn != null)
				{
					if (imageHelper.IsFileLinkOnClipboard(args.Data))
					{
						if (grid == Body)
						{
							// In the default row, dropped files create new images, whatever their
							// number.
							if (targetCell.AssociatedRow.Identifier == AreaDescription.DefaultRow)
							{
								// Rows may be added via the default row.
								reproductionModes = ReproductionModes.Move | ReproductionModes.InsertAfterUndo;
							}
							else
							{
								IList<string> listOfFiles = imageHelper.GetFileLinkFromClipboard(args.Data);

								if (listOfFiles != null)
								{
									// More than one file dropped on an existing row is refused.
									// The Icon and Name columns never take a file.
									if (listOfFiles.Count == 1)
									{
										// Only a single, existing file may overwrite the content of an existing field
										// or image property cell.
										if ((targetCell.AssociatedColumn.Identifier != "Icon") && (targetCell.AssociatedColumn.Identifier != "Name"))
										{
											reproductionModes = ReproductionModes.Move | ReproductionModes.InsertAfterUndo;
										}
									}
								}
							}
						}
						else if (grid == RowHeader)
						{
							// All complete images may be added via drag&drop from graphics directory container.
							reproductionModes = ReproductionModes.Move | ReproductionModes.InsertAfterUndo;
						}
					}
					else if (imageHelper.IsImageOnClipboard(args.Data))
					{
						// Image data may go into any column except Icon and Name, into any column
						// of the default row, or anywhere in the row header.
						if (((targetCell.AssociatedColumn.Identifier != "Icon") && (targetCell.AssociatedColumn.Identifier != "Name"))
							|| (targetCell.AssociatedRow.Identifier == AreaDescription.DefaultRow)
							|| (grid == RowHeader))
						{
							// Rows may be added via the default row or put into the graphics directory container.
							reproductionModes = ReproductionModes.Move | ReproductionModes.InsertAfterUndo;
						}
					}
				}
			}

			return reproductionModes;
		}

		/// <summary>
		/// Is called if the UI reports about a drag/drop event.
		/// Checks if the drop target parameters imply a valid content drop.
		/// If so, the content provided with the argument is copied to the target position with the given base-specific drop mode(s).
		/// </summary>
		/// <param name="sender">The grid that supports drag/drop.</param>
		/// <param name="args">Additional information about the drag&drop event.</param>
		protected override void GridDragDrop(object sender, DragEventArgs args)
		{
			IGrid grid = sender as IGrid;
			if (grid != null)
			{
				Cell targetCell = grid.HitTest(grid.BaseControl.PointToClient(new Point(args.X, args.Y)));

				if (targetCell != null && targetCell.AssociatedRow != null && targetCell.AssociatedColumn != null)
				{
					// The drop is checked again when it happens. Only a result with the Move bit
					// is handled here.
					ReproductionModes reproModes = CanDrop(grid, args);
					if ((reproModes & ReproductionModes.Move) == ReproductionModes.Move)
					{
						// The finally block restores the default cursor even when the insert
						// throws.
						Cursor.Current = Cursors.WaitCursor;
						try
						{
							// Image data is checked before file links, so a drag that carries both
							// is handled as an image.
							if (imageHelper.IsImageOnClipboard(args.Data))
							{
								// args must be a DragDropArgs here; the cast throws otherwise.
								GridDragDropFromImage(grid, targetCell, args.Data);
								((DragDropArgs)args).SimpleDescription = ImageTransactionHelper.CreateUndoText(ImageTransactionHelper.TransactionType.InsertImage);
							}
							else if (imageHelper.IsFileLinkOnClipboard(args.Data))
							{
								GridDragDropFromFile(grid, targetCell, args.Data);
								((DragDropArgs)args).SimpleDescription = ImageTransactionHelper.CreateUndoText(ImageTransactionHelper.TransactionType.InsertFile);
							}
						}
						finally
						{
							Cursor.Current = Cursors.Default;
						}
					}
					else
					{
						base.GridDragDrop(sender, args);
					}
				}
			}
		}

		private void GridDragDropFromFile(IGrid grid, Cell cell, IDataObject dataObject)
		{
			IList<string> listOfFiles = imageHelper.GetFileLinkFromClipboard(dataObject);

			if (listOfFiles != null)
			{
				if (grid == Body)
				{
					if (cell.AssociatedRow.Identifier == AreaDescription.DefaultRow)
					{
						// All dropped files become new images.
						imageHelper.CreateHmiImageFromFile(listOfFiles);
					}
					else
					{
						// This matches CanDrop: an existing row takes exactly one file.
						if (listOfFiles.Count == 1)
						{
							// Rows that do not stand for an HmiImage are skipped.
							HmiImage hmiImage = UtahDependencies.ViewDataRowIdentifierHelper.ConvertToIHmiObject(cell.AssociatedRow.Identifier) as HmiImage;

							if (hmiImage != null)
							{
								imageHelper.UpdateHmiImageFromFile(hmiImage, cell.AssociatedColumn.Identifier, listOfFiles[0]);
							}
						}
					}
				}
				else if (grid == RowHeader)
				{
					imageHelper.CreateHmiImageFromFile(listOfFiles);
				}
			}
		}

		private void GridDragDropFromImage(IGrid grid, Cell cell, IDataObject dataObject)
		{
			Image image = imageHelper.GetImageFromClipboard(dataObject);
			if (image != null)
			{
				if (grid == Body)
				{
					if (cell.AssociatedRow.Identifier == AreaDescription.DefaultRow)
					{
						imageHelper.CreateHmiImageFromImage(image);
					}
					else
					{
						HmiImage hmiImage = UtahDependencies.ViewDataRowIdentifierHelper.ConvertToIHmiObject(cell.AssociatedRow.Identifier) as HmiImage;
						if (hmiImage != null)
						{
							hmiImage.LoadImageFromImage(cell.AssociatedColumn.Identifier, image);
						}
					}
				}
				else if (grid == RowHeader)
				{
					imageHelper.CreateHmiImageFromImage(image);
				}
				// Disposed once it has been used. Anything created from it must not keep a
				// reference to this Image.
				image.Dispose();
			}
		}

		/// <summary>
		/// Hook for the special grid implementations to change the characteristic of the target grid cell on drag over. 
		/// </summary>
		/// <param name="grid">Current grid the event occurred in.</param>
		/// <param name="columnIdent">The column identifier of the target field.</param>
		/// <param name="args">The event arguments.</param>
		/// <returns>Is dropping into the given target cell allowed</returns>
		protected override bool CanDropTextInBodyDefaultInputRowCell(IGrid grid, string columnIdent, DragEventArgs args)
		{
			// Text is never dropped into the default input row. New rows come only from images or
			// files.
			return false;
		}

		/// <summary>
		/// Method to check containing text indside the args (excluding image data)
		/// </summary>
		/// <param name="grid">Current grid the event occurred in.</param>
		/// <param name="columnIdent">The column identifier of the target field.</param>
		/// <param name="rowIdent">The row identifier of the target field.</param>
		/// <param name="args">The event arguments.</param>
		/// <returns>Is dropping into the given target cell allowed</returns>
		protected override bool CanDropTextInBodyCell(IGrid grid, string columnIdent, object rowIdent, DragEventArgs args)
		{
			if (columnIdent == "Name")
			{
				// It's allowed to drop text into the name cell only
				return true;
			}

			return false;
		}

		/// <summary>
		/// Determines the actual paste option(s) the argument implies are available as valid.
		/// ReproductionModes.Invalid as the return value indicates nothing is pasteable.
		/// </summary>
		/// <param name="grid">Grid the paste action should happen in.</param>
		/// <param name="targetSelection">Selection the paste result should be appended to.</param>
		/// <param name="args">Paste event (carrying the information).</param>
		/// <returns>Pasteing rule implied by the parameters.</returns>
		protected override ReproductionModes CanPaste(IGrid grid, Selection targetSelection, CommandArgs args)
		{
			if (grid == null || targetSelection == null)
				return ReproductionModes.Invalid;

			ReproductionModes reproductionModes = base.CanPaste(grid, targetSelection, args);

			if (reproductionModes == ReproductionModes.Invalid)
			{
				// args.Arguments must be an object[] whose first element is the data object. Any
				// other first element yields null.
				IDataObject dataObject = ((object[])args.Arguments)[0] as IDataObject;
				if (imageHelper.IsFileLinkOnClipboard(dataObject) || imageHelper.IsImageOnClipboard(dataObject))
				{
					// && binds tighter than ||, so this reads: neither Name nor Icon selected, or
					// default row selected, or row header. For example, a selection of Name in the
					// default row is allowed.
					if (!ColumnIdentifierInSelection("Name", targetSelection)
						&& !ColumnIdentifierInSelection("Icon", targetSelection)
						|| (RowIdentifierInSelection(AreaDescription.DefaultRow, targetSelection) || grid == RowHeader))
					{
						// Rows may be added via the default row or put into the graphics directory container.
						reproductionModes = ReproductionModes.Copy | ReproductionModes.InsertAfterUndo;
					}
				}
			}

			return reproductionModes;
		}

		/// <summary>
		/// Is called if the UI issues a edit-paste command. Checks if the target selection parameters imply valid content pasting.
		/// If so, the content provided with the commandargs is set into the target positon with the given base-specific paste mode(s).
		/// </summary>
		/// <param name="sender">The sending part of UTAH; normally the grid/body that supports copy/paste.</param>
		/// <param name="grid">Grid the source area should be copied to.</param>
		/// <param name="targetSelection">Target area cells of argument grid the source should be copied to.</param>
		/// <param name="args">Command arguments; the first is expected to be a considered IDataObject and may not be null.</param>
		/// <returns>Shows if the paste operateion was handled.</returns>
		public override bool DoEditPaste(object sender, IGrid grid, Selection targetSelection, CommandArgs args)
		{
			// Try to get paste data from the clipboard first.
			IDataObject dataObject = GetDataObjectFromCommandArgs(args);
			// Without a data object from the command, the formatter service's clipboard data is
			// used.
			if (dataObject == null)
			{
				// Try more specialized clipboardformat.
				dataObject = FormatterService.GetClipboardData();
			}

			if (dataObject != null)
			{
				// The data object is wrapped into new arguments so that CanPaste finds it at
				// Arguments[0]. The undo text still goes to the original args.
				CommandArgs arguments = PrepareCommandArgsWithDataObject(dataObject, args);

				// Hook for the specific image functionality.
				ReproductionModes reproModes = CanPaste(grid, targetSelection, arguments);
				if ((reproModes & ReproductionModes.Copy) == ReproductionModes.Copy)
				{
					Cursor.Current = Cursors.WaitCursor;
					try
					{
						// Here file links are checked before images, the reverse of the drag/drop
						// order.
						if (imageHelper.IsFileLinkOnClipboard(dataObject))
						{
							DoEditPasteFromFile(grid, targetSelection, dataObject, args);
							args.SimpleDescription = ImageTransactionHelper.CreateUndoText(ImageTransactionHelper.TransactionType.InsertFile);
						}
						else if (imageHelper.IsImageOnClipboard(dataObject))
						{
							DoEditPasteFromImage(grid, targetSelection, dataObject, args);
							args.SimpleDescription = ImageTransactionHelper.CreateUndoText(ImageTransactionHelper.TransactionType.InsertImage);
						}
					}
					finally
					{
						Cursor.Current = Cursors.Default;
					}
					// Once Copy is granted, the base paste does not run.
					return true;
				}
				// A description that was set before is kept.
				if (args.SimpleDescription == null)
				{
					args.SimpleDescription = ImageTransactionHelper.CreateUndoText(targetSelection, base.Context);
				}
			}

			// Use the generic pasting for the other cases.
			return base.DoEditPaste(sender, grid, targetSelection, args);
		}

		private void DoEditPasteFromFile(IGrid grid, Selection targetSelection, IDataObject dataObject, CommandArgs args)
		{
			IList<string> listOfFiles = imageHelper.GetFileLinkFromClipboard(dataObject);

			if (listOfFiles != null)
			{
				if (grid == Body)
				{
					// A selection that touches the default row creates new images from all files
					// and updates no existing cell.
					if (targetSelection.DefaultRowSelection != null)
					{
						imageHelper.CreateHmiImageFromFile(listOfFiles);
					}
					else
					{
						// The index runs across all areas, rows and columns, so files are handed
						// out in turn. For example, 2 files over 3 cells give files 0, 1, 0. Rows
						// that are not images use up no file.
						int index = 0;
						foreach (AreaDescription targetArea in targetSelection)
						{
							// RowIdentifiers must be an object[]; the cast throws otherwise.
							foreach (object rowIdentifier in (object[])targetArea.RowIdentifiers)
							{
								HmiImage hmiImage = UtahDependencies.ViewDataRowIdentifierHelper.ConvertToIHmiObject(rowIdentifier) as HmiImage;
								if (hmiImage != null)
								{
									foreach (string columnIdentifier in targetArea.ColumnIdentifiers)
									{
										imageHelper.UpdateHmiImageFromFile(hmiImage, columnIdentifier, listOfFiles[index++ % listOfFiles.Count]);
									}
								}
							}
						}
					}
				}
				else if (grid == RowHeader)
				{
					imageHelper.CreateHmiImageFromFile(listOfFiles);
				}
			}
		}

		private void DoEditPasteFromImage(IGrid grid, Selection targetSelection, IDataObject dataObject, CommandArgs args)
		{
			Image image = imageHelper.GetImageFromClipboard(dataObject);
			
			if (image != null)
			{
				if (grid == Body)
				{
					if (targetSelection.DefaultRowSelection != null)
					{
						imageHelper.CreateHmiImageFromImage(image);
					}
					else
					{
						foreach (AreaDescription targetArea in targetSelection)
						{
							foreach (object rowIdentifier in (object[])targetArea.RowIdentifiers)
							{
								HmiImage hmiImage = UtahDependencies.ViewDataRowIdentifierHelper.ConvertToIHmiObject(rowIdentifier) as HmiImage;
								if (hmiImage != null)
								{
									foreach (string columnIdentifier in targetArea.ColumnIdentifiers)
									{
										// The same image is loaded into every selected cell.
										hmiImage.LoadImageFromImage(columnIdentifier, image);
									}
								}
							}
						}
					}
				}
				else if (grid == RowHeader)
				{
					imageHelper.CreateHmiImageFromImage(image);
				}
				image.Dispose();
			}
		}

		/// <summary>
		/// Hook for the special grid implementations to change the characteristic of the target grid cell on paste event. 
		/// </summary>
		/// <param name="grid">Current grid the event occurred in.</param>
		/// <param name="columnIdent">The column identifier of the target field.</param>
		/// <param name="args">The event arguments.</param>
		/// <returns>Is pasting in the target cell allowed</returns>
		protected override bool CanPasteTextInBodyDefaultInputRowCell(IGrid grid, string columnIdent, CommandArgs args)
		{
			return false;
		}

		/// <summary>
		/// Hook for the special grid implementations to change the characteristic of the target grid cell on paste event. 
		/// </summary>
		/// <param name="grid">Current grid the event occurred in.</param>
		/// <param name="columnIdent">The column identifier of the target field.</param>
		/// <param name="rowIdent">The row identifier of the target field.</param>
		/// <param name="args">The event arguments.</param>
		/// <returns>Is dropping into the given target cell allowed</returns>
		protected override bool CanPasteTextInBodyCell(IGrid grid, string columnIdent, object rowIdent, CommandArgs args)
		{
			//If the column is ImageNameColumn and there is only one object it is possible for setting the image text path text
			//and also for setting the external image dependent on the content.
			if (columnIdent == "Name")
				return true;
			
			return false;
		}

		/// <summary>
		/// Method to execute the autofillout functionality of the image name column. 
		/// </summary>
		/// <param name="grid">Grid where the autofillout events occurs.</param>
		/// <param name="sourceArea">Currently used selection area.</param>
		/// <param name="targetArea">Area of the selection which should be filled.</param>
		protected override void DoAutofilloutNameColumn(IGrid grid, AreaDescription sourceArea, AreaDescription targetArea)
		{
			// The base fills the names first; the default internal images are copied from the
			// source rows afterwards.
			base.DoAutofilloutNameColumn(grid, sourceArea, targetArea);
			
			SetDefaultInternalImage(sourceArea, targetArea);
		}

		/// <summary>
		/// Creates the data object for the copy/paste operation.
		/// </summary>
		protected override IDataObject CreateDataObjectForCell(IDataObject dataObject, IGrid grid,
			AreaDescription cellArea, CommandArgs args)
		{
			IDataObject dataObj = base.CreateDataObjectForCell(dataObject, grid, cellArea, args);

			// Only copies of a single column that is not in ColumnsRepresentingObject get the
			// extra entry.
			if (dataObj != null && cellArea != null && cellArea.ColumnIdentifiers != null && cellArea.ColumnIdentifiers.Length == 1 &&
				FormatterService != null && !ColumnsRepresentingObject.Contains(cellArea.ColumnIdentifiers[0]))
			{
				// It's necessary to copy the source data to inplace instance, because the current image is of wrong type for this column.
				IHmiObject hmiObject = ((object[])cellArea.RowIdentifiers)[0] as IHmiObject;

				if (hmiObject != null)
				{
					// Only the first row's object is stored, with its HmiType text as the format
					// key and its handle as the data.
					dataObj.SetData(hmiObject.HmiType.ToString(), hmiObject.Handle);
				}
			}
			return dataObj;
		}

		private void DeleteSelectedRows()
		{
			if (TargetGrid != null && TargetSelection != null)
			{
				foreach (AreaDescription targetArea in TargetSelection)
				{
					foreach (object rowIdentifier in (object[])targetArea.RowIdentifiers)
					{
						object realRow = CheckForDefaultRowForPaste(rowIdentifier);
						IHmiObject hmiObject = UtahDependencies.ViewDataRowIdentifierHelper.ConvertToIHmiObject(realRow, Context);

						hmiObject.Delete();
					}
				}
			}
		}

		private void DeleteMultipleCells()
		{
			if (TargetGrid != null && TargetSelection != null)
			{
				foreach (AreaDescription targetArea in TargetSelection)
				{
					foreach (object rowIdentifier in (object[])targetArea.RowIdentifiers)
					{
						foreach (string columnIdentifier in targetArea.ColumnIdentifiers)
						{
							// Each cell is reset on its own, through a one-cell area.
							AreaDescription area = new AreaDescription(new string[] { columnIdentifier }, new object[] { rowIdentifier });
							DeleteCellContent(area);
						}
					}
				}
			}
		}

		private void DeleteCellContent(AreaDescription cellArea)
		{
			if (cellArea != null && cellArea.ColumnIdentifiers != null && cellArea.ColumnIdentifiers.Length > 0)
			{
				// A cell without a referring object or a property descriptor is left as it is.
				object referringObj = GetReferringObject(TargetGrid, cellArea);
				if (referringObj != null)
				{
					PropertyDescriptor pd = GetPropertyDescriptor(TargetGrid, cellArea);
					if (pd != null)
					{
						// ResetValue puts the property back to its default, so the stored value
						// changes and not only the cell text.
						pd.ResetValue(referringObj);
					}
				}
			}
		}

		/// <summary>
		/// Registered for the Icon column in the constructor. It copies only the default internal
		/// images; names stay as they are.
		/// </summary>
		private void DoAutofilloutIconColumn(IGrid grid, AreaDescription sourceArea, AreaDescription targetArea)
		{
			SetDefaultInternalImage(sourceArea, targetArea);
		}

		private void SetDefaultInternalImage(AreaDescription sourceArea, AreaDescription targetArea)
		{
			int sourceIndex = 0;
			foreach (object rowIdentifier in (object[])targetArea.RowIdentifiers)
			{
				// Source rows are reused in turn: 2 source rows over 5 target rows give 0, 1, 0,
				// 1, 0. sourceArea must hold at least one row, because % 0 throws.
				HmiImage sourceImage = UtahDependencies.ViewDataRowIdentifierHelper.ConvertToIHmiObject(
					((object[])sourceArea.RowIdentifiers)[sourceIndex++ % ((object[])sourceArea.RowIdentifiers).Length], Context) as HmiImage;
				HmiImage targetImage = UtahDependencies.ViewDataRowIdentifierHelper.ConvertToIHmiObject(rowIdentifier, Context) as HmiImage;

				// Only a target whose default internal image is of type Internal is overwritten.
				// Defaults of any other type stay.
				if (sourceImage != null && targetImage != null && targetImage.DefaultInternalImage != null
					&& targetImage.DefaultInternalImage.ImageType == ImageTypeEnum.Internal)
				{
					targetImage.DefaultInternalImage = sourceImage.DefaultInternalImage;
				}
			}
		}

		/// <summary>
		/// Checks whether the column with given id is part of the current selection
		/// </summary>
		/// <param name="columnId">Identifier of the column in question</param>
		/// <param name="selection">Selection area to search in</param>
		/// <returns>True if the column is in the selection, false otherwise</returns>
		protected bool ColumnIdentifierInSelection(string columnId, Selection selection)
		{
			// A null selection contains no column.
			if (selection == null)
				return false;
			foreach (AreaDescription currentArea in selection)
			{
				foreach (string currentColumn in currentArea.ColumnIdentifiers)
				{
					if (currentColumn == columnId)
						return true;
				}
			}
			return false;
		}
	}
}
