// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.DataBinding.UtahDependencies): not part of this product.
// The grid data of Utah objects: a row identifier stands for a business object (its handle).
namespace Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.DataBinding.UtahDependencies
{
    using System;
    using Siemens.Automation.UI.Controls.Grid;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>Converts between the grid's row identifiers and the business objects.</summary>
    public static partial class ViewDataRowIdentifierHelper
    {
        public static IHmiObject ConvertToIHmiObject(object rowIdentifier)
        {
            IHmiObject hmiObject = rowIdentifier as IHmiObject;
            if (hmiObject != null)
            {
                return hmiObject;
            }
            HmiObjectHandle handle = rowIdentifier as HmiObjectHandle;
            return handle != null ? handle.GetHmiObject() : null;
        }

        public static IHmiObject ConvertToIHmiObject(object rowIdentifier, IContext context)
        {
            return ConvertToIHmiObject(rowIdentifier);
        }

        public static object ConvertToRowIdentifier(IHmiObject hmiObject)
        {
            return hmiObject != null ? hmiObject.Handle : null;
        }
    }

    /// <summary>The grid data of the business objects of a type.</summary>
    public partial class HmiObjectViewData : ViewData
    {
    }
}
