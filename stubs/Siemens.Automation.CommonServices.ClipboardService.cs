// Stand-in for the engineering platform (Siemens.Automation.CommonServices.ClipboardService): not part of this product.
// The platform clipboard (a DLC): it keeps the data object set last in memory (no system clipboard).
namespace Siemens.Automation.CommonServices.ClipboardService
{
    using System;
    using System.Windows.Forms;
    using Siemens.Automation.Basics;

    public partial interface IClipboardService
    {
        IDataObject CreateDataObject();
        IDataObject GetClipboardData();
        void SetClipboardData(IDataObject dataObject);
    }

    /// <summary>The clipboard DLC ("Siemens.Automation.CommonServices.ClipboardService.Clipboard").</summary>
    public partial class Clipboard : StandInDlc, IClipboardService
    {
        private static IDataObject s_Data = new DataObject();

        public IDataObject CreateDataObject()
        {
            return new DataObject();
        }

        public IDataObject GetClipboardData()
        {
            return s_Data;
        }

        public void SetClipboardData(IDataObject dataObject)
        {
            s_Data = dataObject ?? new DataObject();
        }
    }
}
