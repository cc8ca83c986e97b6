/*
 * Builds localized undo descriptions for image editor transactions as MultiLanguageString values.
 * Every overload ends in the four-argument CreateUndoText. The two selection-based overloads
 * choose the singular Change text for a single affected row and the plural ChangeEx text
 * otherwise.
 */
using System.Collections.Generic;
using Siemens.Automation.Basics;
using Siemens.Automation.UI.Controls.Grid;
using Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.DataBinding;
using UtahDependencies = Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.DataBinding.UtahDependencies;
using Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.UtahGridAdapter.UIChangeProvider;
using Siemens.Welrator.Hmi.Utah.Globalization.Dlc;
using System.Resources;
using System.Collections;
using ObjectType = Siemens.Welrator.Hmi.Utah.Common.Base.UtahObjectTypeAttribute;
using Siemens.Welrator.Hmi.Utah.Common.Base;


namespace Siemens.Welrator.Hmi.Utah.Globalization
{
	internal static class ImageTransactionHelper
	{
		#region Fields

		/// <summary>
		/// Resource keys are resolved against the ImageTransactionHelper type. The Create, Change
		/// and Delete texts take the image name as a format argument, while the Insert texts take
		/// none.
		/// </summary>
		private const string Undo_CreateImage_ResxId = "Undo.CreateImage";
		private const string Undo_ChangeImage_ResxId = "Undo.ChangeImage";
		private const string Undo_DeleteImage_ResxId = "Undo.DeleteImage";
		private const string Undo_InsertFile_ResxId = "Undo.InsertFile";
		private const string Undo_InsertImage_ResxId = "Undo.InsertImage";

		#endregion
		#region enums

		/// <summary>
		/// The Ex members pick plural texts that need no affected object. None has no case in the
		/// switch, so it yields null.
		/// </summary>
		internal enum TransactionType
		{
			None,
			Create,
			CreateEx,
			Change,
			ChangeEx,
			Delete,
			DeleteEx,
			InsertFile,
			InsertImage,
		}
		#endregion

		#region Methods

		public static MultiLanguageString CreateUndoText(TransactionType transactionType)
		{
			return CreateUndoText(transactionType, null, null, null);
		}

		internal static MultiLanguageString CreateUndoText(TransactionType transactionType, HmiImage affectedObject)
		{
			return CreateUndoText(transactionType, affectedObject, null, null);
		}

		/// <summary>
		/// A single item passes its ColumnId as the affectedLanguage argument. Any other count,
		/// including an empty list, gives the plural ChangeEx text.
		/// </summary>
		internal static MultiLanguageString CreateUndoText(IList<ImageEditor.ImageGridSelectionItem> gridSelection, IContext context
			)
		{
			if (gridSelection == null)
				return null;

			if (gridSelection.Count == 1)
			{
				return CreateUndoText(TransactionType.Change, gridSelection[0].HmiImage, gridSelection[0].ColumnId, context);
			}
			return CreateUndoText(TransactionType.ChangeEx);
		}

		/// <summary>
		/// Rows are summed across all areas, but columns are not counted. For example, areas with 1
		/// and 2 rows give 3, which selects ChangeEx. One row with several selected columns still
		/// gives Change.
		/// </summary>
		internal static MultiLanguageString CreateUndoText(Selection gridSelection, IContext context)
		{
			if (gridSelection == null)
				return null;

			MultiLanguageString ret = null;
			int selectionCount = 0;
			foreach (AreaDescription currentArea in gridSelection)
			{
				selectionCount += ((object[])currentArea.RowIdentifiers).GetLength(0);
			}
			// Only the first row of the first area, taking the default selection into account,
			// decides the image. If it is not an HmiImage, the result stays null.
			HmiImage affectedImage = UtahDependencies.ViewDataRowIdentifierHelper.ConvertToIHmiObject(((object[])gridSelection.FirstSelectedAreaConsideringDefaultSelection.RowIdentifiers)[0], context) as HmiImage;
			if (affectedImage != null)
			{
				if (selectionCount == 1)
				{
					// Only the first selected column names the change.
					string affectedColumn = gridSelection.FirstSelectedAreaConsideringDefaultSelection.ColumnIdentifiers[0];
					ret = CreateUndoText(TransactionType.Change, affectedImage, affectedColumn, context);

				}
				else
				{
					ret = CreateUndoText(TransactionType.ChangeEx);
				}
			}
			return ret;
		}

		/// <summary>
		/// For Change, affectedLanguage holds a column identifier that is either a language id or
		/// the default image column.
		/// </summary>
		public static MultiLanguageString CreateUndoText(TransactionType transactionType, IHmiImage affectedObject,
			string affectedLanguage, IContext context)
		{
			MultiLanguageString ret = null;
			string affectedLanguageDisplayName;

			// Types without a case fall through and return null.
			switch (transactionType)
			{
				case TransactionType.Create:
					ret = new MultiLanguageString(Undo_CreateImage_ResxId, typeof(ImageTransactionHelper), new object[] { affectedObject.Name});
					break;

				case TransactionType.Change:
					// The Change text returns null rather than a partial text when the image, the
					// column or the context is missing.
					if (affectedObject == null || string.IsNullOrEmpty(affectedLanguage) || context == null)
					{
						return null;
					}

					affectedLanguageDisplayName = string.Empty;
					// The default image column is shown as the localized "Default". Other columns
					// are mapped through the language DLC, and if it cannot be loaded the display
					// name stays empty.
					if (affectedLanguage == "DefaultInternalImageHandle")
					{
						// Default image
						affectedLanguageDisplayName = new MultiLanguageString("Default", typeof(ImageTransactionHelper)).ToString();
					}
					else
					{
						ILanguageDlc languageDlc = context.LoadDlc(typeof(LanguageDlc).ToString()) as ILanguageDlc;
						if (languageDlc != null)
						{
							affectedLanguageDisplayName = languageDlc.GetLanguageDisplayName(affectedLanguage);
						}
					}

					// For example, image "Logo" with display name "English" gives "Logo(English)",
					// and an empty display name gives "Logo()".
					string name = string.Format("{0}({1})", affectedObject.Name, affectedLanguageDisplayName);
					ret = new MultiLanguageString(Undo_ChangeImage_ResxId, typeof(ImageTransactionHelper), new object[] { name });
					break;

				case TransactionType.Delete:
					ret = new MultiLanguageString(Undo_DeleteImage_ResxId, typeof(ImageTransactionHelper), new object[] { affectedObject.Name });
					break;

				case TransactionType.CreateEx:
					ret = new MultiLanguageString("Undo.CreateImage.Plural", typeof(ImageTransactionHelper));
					break;

				case TransactionType.ChangeEx:
					ret = new MultiLanguageString("Undo.ChangeImage.Plural", typeof(ImageTransactionHelper));
					break;

				case TransactionType.DeleteEx:
					ret = new MultiLanguageString("Undo.DeleteImage.Plural", typeof(ImageTransactionHelper));
					break;
				case TransactionType.InsertFile:
					ret = new MultiLanguageString(Undo_InsertFile_ResxId, typeof(ImageTransactionHelper));
					break;
				case TransactionType.InsertImage:
					ret = new MultiLanguageString(Undo_InsertImage_ResxId, typeof(ImageTransactionHelper));
					break;
			}
			return ret;
		}
		#endregion
	}
}
