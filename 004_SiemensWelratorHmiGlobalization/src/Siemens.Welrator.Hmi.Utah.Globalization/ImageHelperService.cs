/*
 * Creates, edits and deduplicates project image objects from image files, clipboard data, OLE
 * documents and external editing programs. Public entry points route to internal creators that
 * first get a file path from a file dialog or the OLE editor, check that the file decodes as an
 * image and, when asked, reuse an existing image whose content hash matches. Editing writes the
 * stored content to a temporary file and starts an external program behind a modal waiting dialog.
 * It then reloads the file only when that program exits with code 0, and deletes the temporary
 * files afterwards. Services are resolved lazily from the context given in Attach and cleared in
 * Detach.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Resources;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Siemens.Automation.Basics;
using Siemens.Automation.ObjectFrame;
using Siemens.Automation.ObjectFrame.Filter;
using Siemens.Automation.CommonServices.SettingsService;
using Siemens.Automation.UI.Controls;
using Siemens.Welrator.Hmi.Utah.Common;
using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Utils.Win32;
using Siemens.Welrator.Hmi.Utah.Device;
using Siemens.Welrator.Hmi.Utah.Globalization.Dlc;
using Siemens.Welrator.Hmi.Utah.SystemDiagnosis;
using Siemens.Automation.CommonServices;
using Siemens.Welrator.Hmi.Utah.GraphX;
using Button = Siemens.Automation.UI.Controls.Button;
using Label = Siemens.Automation.UI.Controls.Label;
using Panel = Siemens.Automation.UI.Controls.Panel;
using RadioButton = Siemens.Automation.UI.Controls.RadioButton;


namespace Siemens.Welrator.Hmi.Utah.Globalization
{
	/// <summary>
	/// HelperService class providing methods for creating and editing the HmiImage and HmiInternalImage of the Utah PE object model
	/// </summary>
	[UtahSnapInService, UtahLocal]
    public class ImageHelperService : IImageHelperServiceInternal, IImageHelperService, ILoadable
	{		
		#region constructors & destructors
		/// <summary>
		/// Constructor which creates a new instance of the ImageHelperService class
		/// </summary>
		public ImageHelperService()
		{
		    
		}
		#endregion

		#region private and internal consts
		/// <summary>
		/// Supplies the file dialog filter, the waiting dialog texts and its icon; the edit dialog
		/// texts are looked up through MultiLanguageString instead.
		/// </summary>
		static private readonly ResourceManager s_ResourceManager = new ResourceManager(typeof(ImageHelperService));
		/// <summary>
		/// Resource ids passed to Feedback; the first is reported when a file exists but cannot be
		/// decoded as an image.
		/// </summary>
		const string s_ErrorInvalidImageId = "Error.InvalidImage";
		/// <summary>
		/// Reported when a file is missing or cannot be opened or read.
		/// </summary>
		const string s_ErrorFileAccessId = "Error.FileAccess";
		/// <summary>
		/// Reported when ImageUtils signals low memory before an image is created.
		/// </summary>
		const string s_ErrorLowMemoryId = "Error.LowMemory";

		/// <summary>
		/// Per-user registry path prefix; OpenWith_KeyExists appends an extension such as ".png" to
		/// look up the program chosen for that type.
		/// </summary>
		const string s_OpenWithKey = @"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\";

		/// <summary>
		/// Resolved from the context on first use and cached; Detach clears the cache, so it
		/// resolves again after a new Attach.
		/// </summary>
		private IConfiguration ConfigurationService
		{
			get { return m_ConfigurationService = (m_ConfigurationService ?? m_Context.GetService(typeof(IConfiguration)) as IConfiguration); }
		}

		private IFeedbackService FeedbackService
		{
			get
			{
				// Looked up by service name on the working context rather than by type, then
				// cached like the configuration service.
				return m_FeedbackService = (m_FeedbackService ?? m_Context.PeWorkingContext.GetService(
					"Siemens.Automation.CommonServices.FeedbackService") as IFeedbackService);
			}
		}

		/// <summary>
		/// Taken from the manager host under the image type key; if the host or entry is missing it
		/// stays null and the lookup is retried on the next access.
		/// </summary>
		internal ImageManager ImageManager
		{
			get
			{
				if (m_ImageManager == null)
				{
					IManagerHost hostService = m_Context.GetService(typeof(IManagerHost)) as IManagerHost;
					if (hostService != null)
					{
						m_ImageManager = hostService[TypeResolver.Image] as ImageManager;    
					}
				}
				return m_ImageManager;
			}
			
		}

		/// <summary>
		/// Loaded by type name and cached; EditHmiImage reads its editing language to decide which
		/// language variant to edit.
		/// </summary>
		private ILanguageDlc LanguageDlc
		{
			get
			{
				if (m_LanguageDlc == null)
				{
					m_LanguageDlc = m_Context.LoadDlc(typeof(LanguageDlc).ToString()) as ILanguageDlc;
				}
				return m_LanguageDlc;
			}
		}

		#endregion

		#region private fields

        private IConfiguration m_ConfigurationService;
        private IFeedbackService m_FeedbackService;
		private IContext m_Context;

		/// <summary>
		/// Static, so the device type read from settings is shared by all instances and read only
		/// until a non-empty value is cached.
		/// </summary>
		private static string s_PreviewDeviceType;
		/// <summary>
		/// Static and created once, so later file selections reuse the same dialog and its
		/// remembered folder.
		/// </summary>
		private static OpenFileDialog s_OpenFileDialog;
	    
	    private ImageManager m_ImageManager;
		private ILanguageDlc m_LanguageDlc;
	    
		#endregion

		#region ILoadable implementation
		/// <summary>
		/// Registers this instance only under IImageHelperService; other code must reach the
		/// internal members through that registration or a direct reference.
		/// </summary>
		bool ILoadable.Attach(IContext context)
		{
			if (context == null)
			{
				throw new ArgumentNullException("context");
			}
			m_Context = context;

			// register service
			m_Context.AddService(typeof(IImageHelperService), this);

			return true;
		}


		void ILoadable.PostAttach()
		{
			
		}

		PreDetachResult ILoadable.PreDetach(bool canCloseQuery)
		{
			return PreDetachResult.Success;
		}

		/// <summary>
		/// Drops the context and every cached service so nothing is held after unloading; the lazy
		/// properties refill them after a new Attach.
		/// </summary>
		void ILoadable.Detach()
		{
			m_Context = null;
			m_ImageManager = null;
            m_FeedbackService = null;
			m_ConfigurationService = null;
			m_LanguageDlc = null;
		}

		#endregion

		#region IImageHelperService implementation

		/// <summary>
		/// Public creation passes checkIfExists as true, so a file whose content hash matches an
		/// existing image returns that image instead of a new one.
		/// </summary>
		IHmiImage IImageHelperService.CreateHmiImage(string file)
		{
			return CreateHmiImageFromFile(file, true);
		}

		IHmiImage IImageHelperService.CreateHmiImage(Image image)
		{
			return CreateHmiImageFromImage(image, true);
		}

		/// <summary>
		/// Lets the user pick a file through the dialog; no size hint is needed because sizes only
		/// matter for OLE objects.
		/// </summary>
		IHmiImage IImageHelperService.CreateHmiImage()
		{
			return CreateHmiImage(ImageTypeEnum.File, Size.Empty, true);
		}

		/// <summary>
		/// Asks whether to edit the image itself or a copy. Cancelling the dialog returns the
		/// original untouched. Choosing a copy duplicates it under the same parent with the same
		/// name, and that copy is edited and returned. If the copy fails, null is returned and
		/// nothing is edited.
		/// </summary>
		IHmiImage IImageHelperService.EditHmiImage(IHmiImage hmiImage)
		{
			if (hmiImage == null)
			{
				throw new ArgumentNullException("hmiImage");
			}

			IHmiImage newImage = hmiImage;
			ExtendedEditDialog editDlg = new ExtendedEditDialog();
			if (editDlg.ShowDialog() == DialogResult.OK)
			{
                if (editDlg.EditMode == ExtendedEditModes.EditNew)
				{
                    // Copy the hmi image
                    newImage = ImageManager.CopyHmiObject(hmiImage, hmiImage.Parent, new CopyHmiObjectParameterObject(hmiImage.Name)) as IHmiImage; 
				}
				if (newImage != null)
				{
					EditHmiImage((HmiImage)newImage, LanguageDlc.EditingLanguage.Name);
				}
			}
			return newImage;
		}

		/// <summary>
		/// Checks if dataObject contains an image
		/// </summary>
		/// <param name="dataObject"></param>
		/// <returns></returns>
		public bool IsImageOnClipboard(IDataObject dataObject)
		{
			// Checks the same formats in the same order as GetImageFromClipboard, so a true result
			// here normally means that method finds data.
			if (dataObject == null)
			{
				return false;
			}

			if (OleDataObject.HasMetafile(dataObject))
			{
				return true;
			}

			if (dataObject.GetDataPresent(System.Windows.Forms.DataFormats.Bitmap))
			{
				return true;
			}

			if (dataObject.GetDataPresent(System.Windows.Forms.DataFormats.Tiff))
			{
				return true;
			}

			if (dataObject.GetDataPresent(System.Windows.Forms.DataFormats.Dib))
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Returns image from dataObject
		/// </summary>
		/// <param name="dataObject"></param>
		/// <returns></returns>
		public Image GetImageFromClipboard(IDataObject dataObject)
		{
			// Formats are tried in priority order: metafile, bitmap, TIFF, then DIB. A metafile
			// that cannot be read falls through to the bitmap check instead of returning null.
			if (dataObject == null)
			{
				return null;
			}

			// Metafile
			if (OleDataObject.HasMetafile(dataObject))
			{
				Image datatodisplay = OleDataObject.GetMetafile(dataObject);
				if (datatodisplay != null)
				{
					return datatodisplay;
				}
			}

			// Bitmap
			if (dataObject.GetDataPresent(System.Windows.Forms.DataFormats.Bitmap))
			{
				return dataObject.GetData(System.Windows.Forms.DataFormats.Bitmap) as Image;
			}

	        // Tiff
			if (dataObject.GetDataPresent(DataFormats.Tiff))
			{
				return dataObject.GetData(DataFormats.Tiff) as Image;
			}

			// DIB
			if (dataObject.GetDataPresent(System.Windows.Forms.DataFormats.Dib))
			{
				// DIB data arrives as a raw stream and is turned into a Bitmap by ImageUtils,
				// since it is not an Image object itself.
				return ImageUtils.CreateBitmapFromDib(dataObject.GetData(System.Windows.Forms.DataFormats.Dib) as Stream);
			}

			return null;
		}

		/// <summary>
		/// Returns true if dataObject contains a file link
		/// </summary>
		/// <param name="dataObject"></param>
		/// <returns></returns>
		public bool IsFileLinkOnClipboard(IDataObject dataObject)
		{
			if (dataObject == null)
			{
				return false;
			}

			// Dropped files usually come as a string array, which implements IList<string>, so the
			// cast succeeds for them.
			IList<string> files = dataObject.GetData(DataFormats.FileDrop) as IList<string>;
			if (files != null && ImageUtils.FilesHaveValidExtension(files))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns list of file links from dataObject
		/// </summary>
		/// <param name="dataObject"></param>
		/// <returns></returns>
		public IList<string> GetFileLinkFromClipboard(IDataObject dataObject)
		{
			if (dataObject == null)
			{
				return null;
			}

			// Returns an empty list rather than null when there are no dropped files or none has
			// an accepted extension; only a null data object yields null.
			IList<string> fileLinkList = new List<string>();
			IList<string> files = dataObject.GetData(DataFormats.FileDrop) as IList<string>;

			if (files != null)
			{
				foreach (string filePath in files)
				{
					if (ImageUtils.FileHasValidExtension(filePath))
					{
						fileLinkList.Add(filePath);
					}
				}
			}

			return fileLinkList;
		}

		#endregion

		#region internal methods

		/// <summary>
		/// Edits HmiImage
		/// </summary>
		/// <param name="hmiImage"></param>
		/// <param name="languageName"></param>
		internal void EditHmiImage(HmiImage hmiImage, string languageName)
		{
			// Without an image or a language name there is nothing to edit, so the call silently
			// does nothing.
			if (hmiImage == null || string.IsNullOrEmpty(languageName))
			{
				return;
			}

			HmiInternalImage hmiInternalImage = null;

			// Is it default image or image assigned to desired language?
			if (languageName == "DefaultInternalImageHandle")
			{
				// The special handle name selects the language-neutral default variant instead of
				// a per-language one.
				hmiInternalImage = hmiImage.DefaultInternalImage;
			}
			else
			{
				hmiInternalImage = hmiImage.GetInternalImage(languageName);
			}	

			// If image was not found for desired language, use default.
			if (hmiInternalImage == null)
			{
				// A language without its own variant gets one from AssignDefaultImage, so editing
				// a language never changes the shared default by accident.
				hmiInternalImage = hmiImage.AssignDefaultImage(languageName);
			}

			// Start editing
			if (hmiInternalImage != null)
			{
				// Only File and Ole variants can be edited; any other image type is left
				// unchanged.
				if (hmiInternalImage.ImageType == ImageTypeEnum.File)
				{
					EditHmiImageFromFile(hmiImage, hmiInternalImage, languageName);
				}
				else if (hmiInternalImage.ImageType == ImageTypeEnum.Ole)
				{
					EditHmiImageFromOle(hmiImage, hmiInternalImage, languageName);
				}
			}
		}


		/// <summary>
		/// Creates a new HmiImage from a graphic
		/// </summary>
		/// <param name="imageType"></param>
		/// <returns></returns>
		internal HmiImage CreateHmiImage(ImageTypeEnum imageType)
		{
			// Internal creation skips the duplicate check and always creates a new image if a
			// source is chosen.
			return CreateHmiImage(imageType, Size.Empty, false);
		}

		/// <summary>
		/// Creates a new HmiImage
		/// </summary>
		/// <param name="imageType"></param>
		/// <param name="objectSize"></param>
		/// <param name="checkIfExists"></param>
		/// <returns></returns>
		internal HmiImage CreateHmiImage(ImageTypeEnum imageType, Size objectSize, bool checkIfExists)
		{
			// Gets a source from the file dialog or a new OLE editor session. It optionally
			// returns an existing image with the same content hash, and otherwise creates an image
			// and loads the file as its default variant. Returns null when the user cancels or the
			// manager cannot create an image.
			HmiImage hmiImage = null;

			string file = null;
			string oleImageFile = null;
			bool fileExtracted = false;

			if (imageType == ImageTypeEnum.File)
			{
				fileExtracted = PrepareDataPathFromFile(out file);
			}
			else
			{
				// objectSize is passed to the OLE editor as the initial object size; Size.Empty
				// leaves the size to the editor.
				fileExtracted = PrepareDataPathFromOle(out file, out oleImageFile, objectSize);
			}

			// Create HmiImage
			if (fileExtracted)
			{
				if (checkIfExists)
				{
					// For OLE the hash is taken from the RTF file, not the preview bitmap, so
					// identical embedded documents match.
					string hash = ImageUtils.ComputeHashForImage(ImageUtils.ImageFileToByteArray(file));
					if (SearchDatabaseForMatch(hash, out hmiImage))
					{
						return hmiImage;
					}
				}
				
				hmiImage = ImageManager.CreateHmiImage() as HmiImage;
				if (hmiImage != null)
				{
					// oleImageFile is null for file images and holds the rendered preview bitmap
					// for OLE images.
					hmiImage.LoadImageFromFile("DefaultInternalImageHandle", file, oleImageFile);
                    // Only file images take their name from the file; OLE sources are random
                    // temporary names, so those images keep the manager's default name.
                    if (imageType == ImageTypeEnum.File)
                        hmiImage.Name = Path.GetFileNameWithoutExtension(file);
				}
			}
			
			return hmiImage;
		}

		/// <summary>
		/// Creates a new HmiImage from file
		/// </summary>
		/// <param name="file"></param>
		/// <returns></returns>
		internal HmiImage CreateHmiImageFromFile(string file)
		{
			return CreateHmiImageFromFile(file, false);
		}

		/// <summary>
		/// Creates a new HmiImage from file
		/// </summary>
		/// <param name="file"></param>
		/// <param name="checkIfExists"></param>
		/// <returns></returns>
		internal HmiImage CreateHmiImageFromFile(string file, bool checkIfExists)
		{
			// Order of checks: null throws, low memory reports and returns null, and an invalid
			// file returns null after IsValidImageFile has already reported why.
			if (file == null)
			{
				throw new ArgumentNullException("file");
			}

			if (ImageUtils.MemoryUtils.MemoryTooLow)
			{
				Feedback(s_ErrorLowMemoryId);
				return null;
			}

			HmiImage hmiImage = null;

			if (IsValidImageFile(file))
			{
				if (checkIfExists)
				{
					string hash = ImageUtils.ComputeHashForImage(ImageUtils.ImageFileToByteArray(file));
					if (SearchDatabaseForMatch(hash, out hmiImage))
					{
						return hmiImage;
					}
				}
				
				hmiImage = ImageManager.CreateHmiImage() as HmiImage;
				if (hmiImage != null)
				{
					hmiImage.LoadImageFromFile("DefaultInternalImageHandle", file);
                    hmiImage.Name = Path.GetFileNameWithoutExtension(file);
				}
			}

			return hmiImage;
		}

		/// <summary>
		/// Creates HmiImages from a list of file paths
		/// </summary>
		/// <param name="files"></param>
		internal void CreateHmiImageFromFile(IList<string> files)
		{
			if (files == null)
			{
				throw new ArgumentNullException("files");
			}

			// Validation runs over the whole list first, so every bad file is reported before any
			// image is created.
			IList<string> filesToCreate = new List<string>();

			foreach (string file in files)
			{
				if (IsValidImageFile(file))
				{
					filesToCreate.Add(file);
				}
			}

			if (filesToCreate.Count == 0)
			{
				return;
			}

			foreach (string file in filesToCreate)
			{
				// Memory is checked before each image. When it runs low, the loop stops and the
				// images created so far are kept.
				if (ImageUtils.MemoryUtils.MemoryTooLow)
				{
					Feedback(s_ErrorLowMemoryId);
					break;
				}
				
				HmiImage hmiImage = ImageManager.CreateHmiImage() as HmiImage;
				if (hmiImage != null)
				{
					hmiImage.LoadImageFromFile("DefaultInternalImageHandle", file);
                    hmiImage.Name = Path.GetFileNameWithoutExtension(file);
				}
			}
		}

		/// <summary>
		/// Creates HmiImage from image
		/// </summary>
		/// <param name="image"></param>
		/// <returns></returns>
		internal HmiImage CreateHmiImageFromImage(Image image)
		{
			return CreateHmiImageFromImage(image, false);
		}

		/// <summary>
		/// Creates HmiImage from image
		/// </summary>
		/// <param name="image"></param>
		/// <param name="checkIfExists"></param>
		/// <returns></returns>
		internal HmiImage CreateHmiImageFromImage(Image image, bool checkIfExists)
		{
			if (image == null)
			{
				throw new ArgumentNullException("image");
			}
			HmiImage hmiImage = null;
			if (checkIfExists)
			{
				// Hashes the in-memory image itself, because there is no file to read here.
				string hash = ImageUtils.ComputeHashForImage(image);
				if (SearchDatabaseForMatch(hash, out hmiImage))
				{
					return hmiImage;
				}
			}

			hmiImage = ImageManager.CreateHmiImage() as HmiImage;
			if (hmiImage != null)
			{
				hmiImage.LoadImageFromImage(image);
			}

			return hmiImage;
		}

		/// <summary>
		/// Updates HmiImage from file
		/// </summary>
		/// <param name="hmiImage"></param>
		/// <param name="languageName"></param>
		/// <param name="file"></param>
		internal void UpdateHmiImageFromFile(HmiImage hmiImage, string languageName, string file)
		{
			// Empty inputs are ignored without feedback, but an invalid file still gets reported
			// by IsValidImageFile.
			if (hmiImage == null || string.IsNullOrEmpty(languageName) || string.IsNullOrEmpty(file))
			{
				return;
			}

			if (IsValidImageFile(file))
			{
				hmiImage.LoadImageFromFile(languageName, file);
			}
		}

		/// <summary>
		/// Updates selection of ImageGridSelectionItems to one common graphic
		/// </summary>
		/// <param name="imageGridSelection"></param>
		/// <param name="imageType"></param>
		/// <returns></returns>
		internal bool UpdateHmiImage(IList<ImageEditor.ImageGridSelectionItem> imageGridSelection, ImageTypeEnum imageType)
		{
			// Asks for one source once and loads the same file into every selected item, each
			// under its own column id, which names the language variant. Returns false when the
			// user cancels or the editor fails, in which case nothing changes.
			if (imageGridSelection == null)
			{
				throw new ArgumentNullException("imageGridSelection");
			}

			if (imageGridSelection.Count == 0)
			{
				return false;
			}

			bool fileExtracted = false;
			string file = null;
			string oleImageFile = null;

			if (imageType == ImageTypeEnum.File)
			{
				fileExtracted = PrepareDataPathFromFile(out file);
			}
			else
			{
				fileExtracted = PrepareDataPathFromOle(out file, out oleImageFile, Size.Empty);
			}

			if (fileExtracted)
			{
				foreach (ImageEditor.ImageGridSelectionItem imageItem in imageGridSelection)
				{
					imageItem.HmiImage.LoadImageFromFile(imageItem.ColumnId, file, oleImageFile);
				}
			}

			return fileExtracted;
		}

		/// <summary>
		/// Returns type of device from settings service
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
		internal static string GetPreviewDeviceType(IContext context)
		{
			// The cached value is reused only when non-empty; an empty or missing setting is read
			// again on every call. The setting is read only when both the settings service and the
			// device type service can be resolved.
			if (string.IsNullOrEmpty(s_PreviewDeviceType))
			{
				ISettingsService settingsService = context.LoadDlc("Siemens.Automation.CommonServices.SettingsService") as ISettingsService;
				if (settingsService != null)
				{
					IDeviceTypeService deviceTypeService = context.GetService(typeof(IDeviceTypeService)) as IDeviceTypeService;
					if (deviceTypeService != null)
					{
						s_PreviewDeviceType = settingsService.GetValue<string>("Welrator-Hmi-Utah/Globalization/DeviceType");
					}
				}
			}
			return s_PreviewDeviceType;
		}

		/// <summary>
		/// Sets type of device in settings service
		/// </summary>
		/// <param name="context"></param>
		/// <param name="value"></param>
		internal static void SetPreviewDeviceType(IContext context, string value)
		{
			// The cache is updated even when the settings service cannot be loaded, so the value
			// then lasts only for this session.
			if (value == null)
			{
				return;
			}

			ISettingsService settingsService = context.LoadDlc("Siemens.Automation.CommonServices.SettingsService") as ISettingsService;
			if (settingsService != null)
			{
				settingsService.SetValue("Welrator-Hmi-Utah/Globalization/DeviceType", value);
			}

			s_PreviewDeviceType = value;
		}
		#endregion

		#region helper methods

		private bool PrepareDataPathFromFile(out string file)
		{
			file = null;
			// The first use starts in the user's Pictures folder. Later uses clear
			// InitialDirectory so the dialog opens at its remembered folder, and RestoreDirectory
			// puts the process's current directory back after closing.
			if (s_OpenFileDialog == null)
			{
				s_OpenFileDialog = new OpenFileDialog();
				s_OpenFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.MyPictures);
				s_OpenFileDialog.Filter = s_ResourceManager.GetString("FileDialogFilter");
			}
			else
			{
				s_OpenFileDialog.InitialDirectory = string.Empty;
				s_OpenFileDialog.RestoreDirectory = true;
			}
			// A chosen file that fails validation counts as a cancel; IsValidImageFile has already
			// reported the reason.
			if (s_OpenFileDialog.ShowDialog() == DialogResult.OK && IsValidImageFile(s_OpenFileDialog.FileName))
			{
				file = s_OpenFileDialog.FileName;				
				return true;
			}
			return false;
		}

		private bool PrepareDataPathFromOle(out string file, out string oleImageFile, Size objectSize)
		{
			// Both temporary paths are unused names; the OLE editor is expected to write the RTF
			// document and its bitmap rendering there.
			oleImageFile = GetFullPathTempFileName(".bmp");
			file = GetFullPathTempFileName(".rtf");

			// The exclusion list file from the HMI data folder is handed to the editor with the
			// document paths.
			string excludeFilePath = Path.Combine(ConfigurationService.GetSubdirectory("HmiDataPath"), "OLE.ini");
			string runnerDirectory = Path.Combine(ConfigurationService.BaseDirectory, "OleEditor.exe");
			// Example: a 200 x 100 object size adds " /Width 200 /Height 100" to the arguments;
			// Size.Empty adds nothing.
			string arguments = "/BmpFileName \"" + oleImageFile + "\" /RtfFileName \"" + file + "\" /OleExcludeListFileName \"" + excludeFilePath + "\" /Aim CreateNew /Verb Open" + (objectSize == Size.Empty ? "" : " /Width " + objectSize.Width + " /Height " + objectSize.Height);

			// True only when the waiting dialog reports that the editor exited with code 0.
			if (ExternalApplicationRunner.Run(runnerDirectory, arguments))
			{
				return true;
			}

			return false;
		}


		/// <summary>
		/// Writes the variant's content to a temporary file with its own extension and opens it in
		/// an external program. If that program exits with code 0, the file is reloaded into the
		/// same language variant. The temporary file is deleted either way.
		/// </summary>
		private bool EditHmiImageFromFile(HmiImage hmiImage, HmiInternalImage hmiInternalImage, string languageName)
		{
			bool result = false;

			if (hmiImage != null && hmiInternalImage != null)
			{
				// Save image to temp directory
				string imageFileName = SaveImageContent(hmiInternalImage);

				string processName = null;
				string arguments = null;

				// With a program registered for the extension, the file path itself is started so
				// the shell opens it with that program; otherwise the path is quoted as an
				// argument to the fallback program.
				if (OpenWith_KeyExists(hmiInternalImage.FileExtension))
				{
					processName = imageFileName;
				}
				else
				{
					arguments = "\"" + imageFileName + "\"";

					// Fall back to MSPaint
					processName = "MSPaint.exe";
				}
				try
				{
					if (ExternalApplicationRunner.Run(processName, arguments))
					{
						// The result is the reload outcome, so a program that exits with code 0
						// but leaves a bad file still yields false.
						result = hmiImage.LoadImageFromFile(languageName, imageFileName);
					}
				}
				finally
				{
					// Clean up
					if (File.Exists(imageFileName))
					{
						File.Delete(imageFileName);
					}
				}
			}	

			return result;
		}

		/// <summary>
		/// Writes the stored RTF content to a temporary file, lets the OLE editor open it, and
		/// reloads both the RTF and a new preview bitmap on success. Both temporary files are
		/// removed afterwards.
		/// </summary>
		private bool EditHmiImageFromOle(HmiImage hmiImage, HmiInternalImage hmiInternalImage, string languageName)
		{
			bool result = false;

			if (hmiImage != null && hmiInternalImage != null)
			{
				// RTF
				string fileName = SaveImageContent(hmiInternalImage);
				if (fileName != null)
				{
					// Check if Verb is "Primary"
					string verb = "Open";
					using (MemoryStream stream = new MemoryStream(hmiInternalImage.GenuineContent, false))
					{
						using (StreamReader sr = new StreamReader(stream, Encoding.ASCII))
						{
							string line;

							int noOfRows = 0;
							// The counter is checked after each read, so at most 10 lines are
							// examined. Example: counter values 0 to 9 pass, and at 10 the loop
							// ends even though an 11th line was read.
							while ((line = sr.ReadLine()) != null && noOfRows++ < 10)
							{
								// Cheap method to check first lines if any object is a "Package", Verb should then be "Primary", otherwise just "Open"
								if (line.IndexOf("objclass Package", StringComparison.InvariantCultureIgnoreCase) >= 0)
								{
									verb = "Primary";
									break;
								}
							}
						}
					}

					// BMP
					string oleImageFile = GetFullPathTempFileName(".bmp");

					// Run OleEditor
					string runnerDirectory = Path.Combine(ConfigurationService.BaseDirectory, "OleEditor.exe");
					// OpenExisting tells the editor to load the given RTF rather than create a new
					// object, as the creation path does with CreateNew.
					string arguments = "/BmpFileName \"" + oleImageFile + "\" /RtfFileName \"" + fileName + "\" /Aim OpenExisting /Verb " + verb;
					
					try
					{
						if (ExternalApplicationRunner.Run(runnerDirectory, arguments))
						{
							// The RTF is reloaded together with the new preview bitmap the editor
							// rendered.
							result = hmiImage.LoadImageFromFile(languageName, fileName, oleImageFile);
						}
					}
					finally
					{
						// Clean up
						if (File.Exists(fileName))
						{
							File.Delete(fileName);
						}
						if (File.Exists(oleImageFile))
						{
							File.Delete(oleImageFile);
						}
					}
				}
			}

			return result;
		}

		/// <summary>
		/// Returns true only when the per-user file extension key has a non-empty Application value
		/// other than the one compared below, case-insensitively. Returns false for an empty
		/// extension or a missing key.
		/// </summary>
		private bool OpenWith_KeyExists(string fileExtension)
		{
			string ApplicationKeyValue = null;
			if (!string.IsNullOrEmpty(fileExtension))
			{
				Microsoft.Win32.RegistryKey OpenWithKey = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(string.Format(CultureInfo.InvariantCulture, "{0}{1}", s_OpenWithKey, fileExtension));
				if (OpenWithKey != null)
				{
					ApplicationKeyValue = OpenWithKey.GetValue("Application") as string;
					OpenWithKey.Close();
				}
			}
			if (!string.IsNullOrEmpty(ApplicationKeyValue) && (string.Compare(ApplicationKeyValue, "shimgvw.dll", true, CultureInfo.InvariantCulture) != 0))
			{
				return true;
			}
			return false;
		}

		private string SaveImageContent(HmiInternalImage internalImage)
		{
			string imageFile = null;
			if (internalImage != null)
			{
				try
				{
					byte[] buffer = internalImage.GenuineContent;
					if (buffer != null && buffer.Length > 0)
					{
						// GetTempPath ends in a separator and GetRandomFileName already has a dot
						// extension. Example: "k2x9ab1c.q7z" plus ".png" gives
						// "<temp>k2x9ab1c.q7z.png", so the variant's real extension stays last.
						imageFile = string.Format("{0}{1}{2}", Path.GetTempPath(), Path.GetRandomFileName(), internalImage.FileExtension);
                    	
						using (FileStream fileStream = new FileStream(imageFile, FileMode.Create))
						{
							fileStream.Write(buffer, 0, buffer.Length);
						}
					}
				}
				catch (IOException ex)
				{
					ErrorLogFile.AddMessageToLogFile(this, ex);
					imageFile = null;
				}
			}
			return imageFile;
		}

		/// <summary>
		/// Builds "&lt;temp&gt;tmp_" plus six random characters plus the extension. It keeps
		/// drawing new names until no file with that name exists, for example
		/// "&lt;temp&gt;tmp_k3ab0z.bmp".
		/// </summary>
		private string GetFullPathTempFileName(string fileExtension)
		{
			StringBuilder tempFileName = new StringBuilder();
			string tempFileDir = Path.GetTempPath();
			do
			{
				// Clear StringBuilder
				tempFileName.Remove(0, tempFileName.Length);

				string tmpName = GetRandomFileName(6);

				tempFileName.AppendFormat("{0}tmp_{1}", tempFileDir, tmpName);
				if (!string.IsNullOrEmpty(fileExtension))
				{
					tempFileName.Append(fileExtension);
				}
			} while (File.Exists(tempFileName.ToString()) == true);

			return tempFileName.ToString();
		}

		/// <summary>
		/// Each random byte maps to one of 32 characters, so a 6-character name has 32^6, about one
		/// billion, possibilities.
		/// </summary>
		private static string GetRandomFileName(byte length)
		{
			byte[] buffer = new byte[length];
			RNGCryptoServiceProvider rngCsp = new RNGCryptoServiceProvider();
			rngCsp.GetBytes(buffer);

			char[] c = new char[] { 
				'a', 'b', 'c', 'd', 'e', 'f', 'g', 'h', 'i', 'j', 
				'k', 'l', 'm', 'n', 'o', 'p', 'q', 'r', 's', 't',
				'u', 'v', 'w', 'x', 'y', 'z', '0', '1', '2', '3',
				'4', '5' };

			StringBuilder filename = new StringBuilder();
			for (int i = 0; i < buffer.Length; i++)
			{
				// Masking with 31 keeps the low five bits, giving an index from 0 to 31. Example:
				// byte 200 & 31 = 8, which picks 'i'.
				int n = buffer[i] & 31; //32 chars
				filename.Append(c[n]);
			}

			return filename.ToString();
		}

		
		/// <summary>
		/// With a file, the path is attached as a message parameter; a null file logs the id alone.
		/// </summary>
		private void Feedback(string id, string file)
		{
			FeedbackService.DefaultContext.Log("HmiImageFeedback", id, DisplayStrategy.ResxIdAndCoreDataID,
				file == null ? null : new MessageCellParameters(null, file));
		}

		private void Feedback(string id)
		{
			FeedbackService.DefaultContext.Log("HmiImageFeedback", id, DisplayStrategy.ResxId, null);
		}

		/// <summary>
		/// Returns true only when the file exists, can be opened and decodes. ".ico" files are
		/// tested with Icon and all others with Image.FromStream. Access and I/O errors report a
		/// file access problem, and decoding errors (ArgumentException) report an invalid image.
		/// </summary>
		private bool IsValidImageFile(string path)
		{
			// path validation
			if (!File.Exists(path))
			{
				Feedback(s_ErrorFileAccessId, path);
				return false;
			}

			try
			{
				// file validation
				using (FileStream file = File.OpenRead(path))
				{
					// usual image format validation
					if (path.ToLowerInvariant().EndsWith(".ico"))
					{
						using (new Icon(file))
						{
						}
						return true;
					}

					using (Image image = Image.FromStream(file))
					{
						return true;
					}
				}
			}
			catch (UnauthorizedAccessException)
			{
				Feedback(s_ErrorFileAccessId, path);
			}
			catch (IOException)
			{
				Feedback(s_ErrorFileAccessId, path);
			}
			catch (ArgumentException)
			{
				Feedback(s_ErrorInvalidImageId, path);
			}
			return false;
		}

        // Checks the database to find and return an hmiImage with a given identifier, i.e. an image with same hash
		private bool SearchDatabaseForMatch(string identifier, out HmiImage hmiImage)
		{
            // Returns the first image with the given identifier that has exactly one internal
            // image. On false, hmiImage may still hold the last candidate checked, so callers
            // assign it again before use.
            hmiImage = null;

            // Query string including an identifier for the image
		    const string queryStr = "USING Siemens.Welrator.Hmi.Utah.Globalization \r\n" +
		                            "                  SELECT img.OBJECTS FROM HmiImageData img \r\n" +
		                            "                  WHERE img.IHmiImageAttributes.Identifier = $Identifier";
		    IQueryExpression myQuery = m_Context.PeCoreContext.CreateQuery(queryStr);
			// The hash is bound as a query parameter rather than spliced into the query text.
			myQuery.Parameters["Identifier"].Value = identifier;

			IQueryEnumerator searchResults = m_Context.PeCoreContext.GetQueryEnumerator(myQuery);
			while (searchResults.MoveNext())
			{
			    hmiImage =
			        HmiObjectConstants.GetHmiBaseObjectFromCoreObject(searchResults.Current) as HmiImage;
				if (hmiImage != null)
				{
					using (IHmiObjectCollection internalImageCollection = hmiImage.GetChildCollection(null, TypeResolver.InternalImage))
					{
						// Only single-variant images count as a match, so images that already have
						// language-specific variants are never reused by the duplicate check.
						if (internalImageCollection.Count == 1)
						{
							return true;
						}
					}
				}
			}
			return false;
		}

        #region Nested type: ExternalApplicationRunner
        /// <summary>
        /// Starts a program behind a modal waiting dialog and reports whether it finished with exit
        /// code 0.
        /// </summary>
        static class ExternalApplicationRunner
	    {
            public static bool Run(string processExe, string arguments)
	        {
                if (String.IsNullOrEmpty(processExe))
	                return false;

                try
                {
                    // The dialog constructor starts the process, so start failures such as a
                    // missing executable surface here and are logged, giving false.
                    ExternalApplicationRunnerDialog dialog = new ExternalApplicationRunnerDialog(processExe, arguments);
                    dialog.StartPosition = FormStartPosition.CenterParent;

                    if (dialog.ShowDialog() == DialogResult.OK)
                        return true;
                }
                catch (Win32Exception exc)
                {
                    ErrorLogFile.AddMessageToLogFile(Assembly.GetExecutingAssembly(), exc, "Run");
                }
                catch (InvalidOperationException exc)
                {
                    ErrorLogFile.AddMessageToLogFile(Assembly.GetExecutingAssembly(), exc, "Run");
                }

                return false;
            }  
        }
	    #endregion
        #region Nested type: ExternalApplicationRunnerDialog
        class ExternalApplicationRunnerDialog : DialogWindow
    	{
			private const string s_InfoIconResxId = "ICO_PE_InfoInformation";
	        private const string s_DialogTextResxId = "RunnerDialog_Text";
	        private const string s_DialogDetailedTextResxId = "RunnerDialog_DetaliedText";
	        private const string s_DialogTitleResxId = "RunnerDialog_Title";
	        private const string s_CancelButtonTextResxId = "RunnerDialog_CancelButton_Text";

            readonly Process m_Process;
            /// <summary>
            /// Set for the OLE editor only; it decides how FormClosing shuts down a process that is
            /// still running.
            /// </summary>
            readonly bool m_IsOle;
            private Button m_BtCancel;
            private Panel m_ButtonPanel;

			internal ExternalApplicationRunnerDialog(string processExe, string arguments)
			{
				InitializeComponent();

                // Detected by the executable name, because the OLE editor is shut down through its
                // own window instead of a main window.
                m_IsOle = processExe.EndsWith("OleEditor.exe");
                m_Process = new Process();
				m_Process.StartInfo.FileName = processExe;
				m_Process.StartInfo.Arguments = arguments;
				// Without EnableRaisingEvents the Exited event never fires and the dialog would
				// stay open until cancelled.
				m_Process.EnableRaisingEvents = true;
				m_Process.Exited += new EventHandler(Process_Exited);
				// Window handle must exist before the exit event can be marshalled to the dialog
				IntPtr handle = Handle;
				m_Process.Start();
			}

			protected override void OnPaint(PaintEventArgs e)
			{
				base.OnPaint(e);

				// Paint information icon to the left of the text
				Icon icon = new Icon((Icon)s_ResourceManager.GetObject(s_InfoIconResxId), new Size(48, 48));
				// Layout example: the 48-pixel icon sits at (12, 12). Both text blocks start at x
				// = 12 + 48 + 12 = 72 and are 262 wide; the first is at y = 6 and the second at y
				// = 60.
				const int IconSize = 48;
                const int OffSetVertical = 12;
                const int OffSetHorizontal = 12;

				Rectangle rectIcon = new Rectangle(OffSetHorizontal, OffSetVertical, IconSize, IconSize);
				e.Graphics.DrawIcon(icon, rectIcon);
				icon.Dispose();

				TextFormatFlags formatFlags = TextFormatFlags.VerticalCenter | TextFormatFlags.WordBreak;

				// Paint first row of text (label behavior)
				Rectangle textRect = new Rectangle(OffSetHorizontal + IconSize + 12, OffSetVertical - 6, 262, 48);
                string text = s_ResourceManager.GetString(s_DialogTextResxId);
                TextRenderer.DrawText(e.Graphics, text, Theme.Font.MsgCore, textRect, this.Theme.Color.Font, formatFlags);

                // Paint infomation text (disabled multiline textbox behavior)
				textRect = new Rectangle(OffSetHorizontal + IconSize + 12, 60, 262, 44);
				text = s_ResourceManager.GetString(s_DialogDetailedTextResxId);
                TextRenderer.DrawText(e.Graphics, text, Theme.Font.MsgCoreInfo, textRect, this.Theme.Color.Font, formatFlags);
			}

			private void ExternalAppRunnerForm_FormClosing(object sender, FormClosingEventArgs e)
			{
                // Runs for every close. If the process is still alive, the dialog was cancelled,
                // so the exit event is turned off first, which stops CloseForm from running again
                // and overwriting the Cancel result.
                if (!m_Process.HasExited)
				{
                    // Ignore Exit event
                    m_Process.EnableRaisingEvents = false;

                    // The OLE editor gets a close message sent to its dialog window, found by the
                    // standard dialog class and its title; if that window cannot be found, the
                    // process is killed.
                    if (m_IsOle)
                    {
                        // Ask OleEditor to close
					    IntPtr window = Win32API.FindWindow("#32770", "OleEditor_MonitorDlg");
                        if (window != IntPtr.Zero)
					    {
                            User32.SendMessage(window, WindowsMessages.Close, 0, 0); 
                        }
                        else
                        {
                            m_Process.Kill();
                        }
                    }
                    else
                    {
                        // Other programs are asked to close their main window; Close then only
                        // releases the Process handle and does not wait for the program to end.
                        m_Process.CloseMainWindow();
                        m_Process.Close();
                    }
				}
			}

			private void CloseForm()
			{
                // Exit code 0 is the only success: it maps to OK, and every other code maps to
                // Cancel, which Run treats as failure.
                DialogResult = (m_Process.ExitCode == 0) ? DialogResult.OK : DialogResult.Cancel;
				Close();
			}

			private void Process_Exited(object sender, EventArgs e)
			{
				// Exited is raised off the UI thread, so closing is marshalled through Invoke to
				// the dialog's thread.
				Invoke(new MethodInvoker(CloseForm));
			}

			private void Button_Click(object sender, EventArgs e)
			{
				// Closing without setting DialogResult makes the modal dialog return Cancel, and
				// FormClosing then shuts down the running program.
				Close();
			}

			/// <summary>
			/// Example: the 158-pixel client area minus the 42-pixel bottom panel places the panel
			/// at y = 116, with the Cancel button inside it.
			/// </summary>
			private void InitializeComponent()
			{
			    m_BtCancel = new Button();
			    m_ButtonPanel = new Panel();

				SuspendLayout();

				#region Button
				// Cancel dialog
				m_BtCancel.Location = new Point(256, 11);
				m_BtCancel.Size = new Size(90, 20);
				m_BtCancel.Name = "m_BtCancel";
                m_BtCancel.Text = s_ResourceManager.GetString(s_CancelButtonTextResxId);
				m_BtCancel.Click += new System.EventHandler(Button_Click);
				#endregion
				#region ButtonPanel
				// Cancel button is placed on this panel at the bottom of the dialog.
				m_ButtonPanel.BackColor = this.Theme.Color.DialogDark;
                m_ButtonPanel.Controls.Add(m_BtCancel);
                m_ButtonPanel.Dock = DockStyle.Bottom;
                m_ButtonPanel.Location = new Point(0, 116);
                m_ButtonPanel.Name = "m_ButtonPanel";
                m_ButtonPanel.Size = new Size(358, 42);
				#endregion
				#region ExternalAppRunnerForm
				// ExternalAppRunnerForm (Dialog) propertyTable:
				ClientSize = new Size(358, 158);
				Text = s_ResourceManager.GetString(s_DialogTitleResxId);
                SizeGripStyle = SizeGripStyle.Hide;
                FormClosing += new FormClosingEventHandler(ExternalAppRunnerForm_FormClosing);
                Controls.Add(m_ButtonPanel);
				#endregion

				ResumeLayout(false);
			}
        }
        #endregion
		#region Nested type: ExtendedEditDialog
		/// <summary>
		/// Result of the edit dialog: edit a copy of the image or the image itself.
		/// </summary>
		private enum ExtendedEditModes
		{
			EditNew,
			EditCurrent
		}
		
		class ExtendedEditDialog : DialogWindow
    	{
            private RadioButton m_RbEditCurrent;
            private RadioButton m_RbEditNew;
            private Label m_LbEditMode;
            private Panel m_PlAcknowledgeArea;
            private Button m_BtCancel;
            private Button m_BtOk;

            #region Constructors
            public ExtendedEditDialog()
            {
                InitializeComponent();
            }
            #endregion

            /// <summary>
            /// Derived from the radio buttons; "edit current" is checked when the dialog opens, so
            /// it is the default.
            /// </summary>
            public ExtendedEditModes EditMode
            {
                get { return (m_RbEditCurrent.Checked) ? ExtendedEditModes.EditCurrent : ExtendedEditModes.EditNew; }
            }

            #region Private methods
            /// <summary>
            /// The OK and Cancel handlers set DialogResult before closing; the bottom panel of 42
            /// pixels sits at y = 126 in the 168-pixel client area.
            /// </summary>
            private void InitializeComponent()
            {
               
                m_RbEditCurrent = new RadioButton();
                m_RbEditNew = new RadioButton();
                m_LbEditMode = new Label();
                m_PlAcknowledgeArea = new Panel();
                m_BtCancel = new Button();
                m_BtOk = new Button();
                m_PlAcknowledgeArea.SuspendLayout();

                SuspendLayout();
                
                //Settings for the Label_EditMode 
                m_LbEditMode.Font = Theme.Font.GroupBoxLV1;
                m_LbEditMode.Location = new Point(12, 12);
                m_LbEditMode.Name = "m_LbEditMode";
                m_LbEditMode.Size = new Size(454, 18);
                m_LbEditMode.MultiLanguageText = new MultiLanguageString("ExtendedEditDialog_Label_EditMode_Text", typeof(ImageHelperService));
                
                //Settings for the Radiobutton_EditCurrent
                m_RbEditCurrent.AccessibleDescription = "Radiobutton for editing the current graphic";
                m_RbEditCurrent.AccessibleName = "Radiobutton_EditCurrent";
                m_RbEditCurrent.Checked = true;
                m_RbEditCurrent.Location = new Point(36, 42);
                m_RbEditCurrent.Name = "m_RbEditCurrent";
                m_RbEditCurrent.Size = new Size(454, 18);
                m_RbEditCurrent.TabIndex = 0;
                m_RbEditCurrent.MultiLanguageText = new MultiLanguageString("ExtendedEditDialog_Radiobutton_EditCurrent_Text", typeof(ImageHelperService));

                //Settings for the Radiobutton_EditNew
                m_RbEditNew.AccessibleDescription = "Radiobutton for editing a copy of the graphic";
                m_RbEditNew.AccessibleName = "Radiobutton_EditNew";
                m_RbEditNew.Location = new Point(36, 66);
                m_RbEditNew.Name = "m_RbEditNew";
                m_RbEditNew.Size = new Size(454, 18);
                m_RbEditNew.TabIndex = 1;
                m_RbEditNew.MultiLanguageText = new MultiLanguageString("ExtendedEditDialog_Radiobutton_EditNew_Text", typeof(ImageHelperService));

                //Settings for the Panel_AcknowledgeArea
                m_PlAcknowledgeArea.BackColor = Theme.Color.DialogDark;
                m_PlAcknowledgeArea.Controls.Add(m_BtOk);
                m_PlAcknowledgeArea.Controls.Add(m_BtCancel);
                m_PlAcknowledgeArea.Dock = DockStyle.Bottom;
                m_PlAcknowledgeArea.Location = new Point(0, 126);
                m_PlAcknowledgeArea.Name = "m_PlAcknowledgeArea";
                m_PlAcknowledgeArea.Size = new Size(502, 42);

                //Settings for the Button_Ok
                m_BtOk.AccessibleDescription = "Edit graphic";
                m_BtOk.AccessibleName = "Button_Ok";
                m_BtOk.Location = new Point(340, 11);
                m_BtOk.Name = "m_BtOk";
                m_BtOk.Size = new Size(72, 20);
                m_BtOk.TabIndex = 2;
                m_BtOk.MultiLanguageText = new MultiLanguageString("ExtendedEditDialog_Button_Ok_Text", typeof(ImageHelperService));
                m_BtOk.Click += (e, a) =>
                                           {
                                               DialogResult = DialogResult.OK;
                                               Close();
                                               return;
                                           };

                //Settings for the Button_Cancel
                m_BtCancel.AccessibleDescription = "Cancel editing the graphic";
                m_BtCancel.AccessibleName = "Button_Cancel";
                m_BtCancel.Location = new Point(418, 11);
                m_BtCancel.Name = "m_BtCancel";
                m_BtCancel.Size = new Size(72, 20);
                m_BtCancel.TabIndex = 3;
                m_BtCancel.MultiLanguageText = new MultiLanguageString("ExtendedEditDialog_Button_Cancel_Text", typeof(ImageHelperService));
                m_BtCancel.Click += (e, a) =>
                                               {
                                                   DialogResult = DialogResult.Cancel;
                                                   Close();
                                                   return;
                                               };

                //Settings for the ExtendedEditDialog
                SizeGripStyle = SizeGripStyle.Hide;
                ClientSize = new Size(502, 168);
                Controls.Add(m_PlAcknowledgeArea);
                Controls.Add(m_LbEditMode);
                Controls.Add(m_RbEditNew);
                Controls.Add(m_RbEditCurrent);
                StartPosition = FormStartPosition.CenterParent;
                Name = "ExtendedEditDialog";
                MultiLanguageText = new MultiLanguageString("ExtendedEditDialog_Text", typeof(ImageHelperService));

                m_PlAcknowledgeArea.ResumeLayout(false);
                ResumeLayout(false);
                PerformLayout();
            }
            #endregion
        }
		#endregion
	    #endregion
	}
}
