using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.UI.SnapInBaseUI;
using Siemens.Welrator.Hmi.Utah.Common.UI.ObjectEditorFramework;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
	/// <summary>
	/// SnapIn attribute
	/// </summary>
	[UtahSnapIn]
	[UtahLocalAttribute]
	public class ImageSnapIn : SnapInBaseUI
	{
		// Note, that the GraphicsEditor DataView provided by ImageEditor is assigned synthetically already.
		// Reason: These SnapIn uses the HmiImage as it's own base object within it's region.

		/// <summary>
		/// Id of the editor view (Windows.Forms).
		/// </summary>
		private const string s_ViewId = "Siemens.Welrator.Hmi.Utah.Common.UI.HmiSnapIn.EditorView.GraphicsEditor";

		/// <summary>
		/// Image editor full type name
		/// </summary>
		private const string s_ImageEditorFullTypeName = "Siemens.Welrator.Hmi.Utah.Globalization.ImageEditor";

		/// <summary>
		/// Defines the needed environment for a SnapIn.
		/// </summary>
		public ImageSnapIn()
			: base(new ViewDescriptor[]
			{
				new ViewDescriptor(new ViewTypeWithId("Siemens.Welrator.Hmi.Utah.Globalization.HmiImage", s_ImageEditorFullTypeName, s_ViewId, null, EditObjectRelevance.Instance),
				ViewOpenMode.OpenFirstIfMultipleSelected)
			},
				1500)
		{}
	}
}
