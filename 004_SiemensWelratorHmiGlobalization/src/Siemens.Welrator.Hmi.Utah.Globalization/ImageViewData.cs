using System.Collections;

using Siemens.Automation.UI.Controls.Grid;

using Siemens.Welrator.Hmi.Utah.Common.Base;
using Siemens.Welrator.Hmi.Utah.Common.Diagnostics;
using Siemens.Welrator.Hmi.Utah.Common.GenericId;
using Siemens.Welrator.Hmi.Utah.Common.UI;
using Siemens.Welrator.Hmi.Utah.Common.UI.GridControl.DataBinding.UtahDependencies;

namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    /// <summary>
    /// ViewData subclass used by the ImageView object
    /// </summary>
    public class ImageViewData : HmiObjectViewData
    {
        /// <summary>
        /// True, if the creation of an object by a cell changed event is allowed.
        /// </summary>
        internal bool EnableObjectCreation
        {
            get;
            set;
        }

        /// <summary>
        /// Creates a new instance of ImageViewData
        /// </summary>
        /// <param name="collection">HmiObjectCollection with objects</param>
        /// <param name="columns">HmiObjectColumn with columns</param>
        /// 
        public ImageViewData(IHmiObjectCollection collection, HmiObjectColumn[] columns)
            : base(collection, columns)
        {
            // enable the creation of an object by a cell changed event
            EnableObjectCreation = true;
        }

        /// <summary>
        /// Exclude name column and icon column from being multi language dependent.
        /// </summary>
        /// <param name="refferedObject">the object which the attribute belongs to </param>
        /// <param name="member">the member of the object</param>
        /// <returns>a non multi language dependent ObjectAttribute for the name column and icon column, 
        /// a MultiLanguageAttribute for other colunms</returns>
        public override ObjectAttribute ObjectAttributeFactory(object refferedObject, string member)
        {
            // Icon and Name keep the base attribute; every other member gets a plain
            // ObjectAttribute.
            if (member == "Icon" || member == "Name")
            {
                return base.ObjectAttributeFactory(refferedObject, member);
            }
            return new ObjectAttribute(refferedObject, member);
        }

        /// <summary>
        /// Exclude name column and icon column from being multi language dependent.
        /// </summary>
        /// <param name="colIdent">the identifier for the column</param>
        /// <param name="rowIdent">the identifier for the row</param>
        /// <param name="cacheKey">Partial cache key.</param>
        /// <returns>the base cell description for name column and icon column, 
        /// an ImageCellDescription for other colunms</returns>
        protected override CellDescriptionWithCacheSupport GetCellDescription(string colIdent, object rowIdent, string cacheKey)
        {
            // Every other column gets a read-only ImageCellDescription; a row that is no object
            // gives null.
            if (colIdent == "Icon" || colIdent == "Name")
            {
                return base.GetCellDescription(colIdent, rowIdent, cacheKey);
            }
            else
            {
                IHmiObject convertedObject = ViewDataRowIdentifierHelper.ConvertToIHmiObject(rowIdent);
                if (convertedObject != null)
                {
                    return new ImageCellDescription(ObjectAttributeFactory(convertedObject, GetPropertyName(colIdent)), this, cacheKey);
                }
            }
            return null;
        }

        /// <summary>
        /// Gets the objects for all selected images.
        /// </summary>
        /// <param name="gridSelection">the selected areas of the grid.</param>
        /// <returns>images or image wrappers of all rows which are within the selected areas</returns>
        public override System.Collections.ICollection GetDeviceProxies(Selection gridSelection)
        {
            if (gridSelection == null)
            {
                throw new System.ArgumentNullException("gridSelection");
            }

            ArrayList objectCollection = new ArrayList();

            // The results of the areas are joined in order, so a row in two areas is listed twice.
            foreach (AreaDescription area in gridSelection)
            {
                System.Collections.ICollection convertedObjects = this.ConvertToInternalImageWrapperCollection(area);

                if (convertedObjects != null)
                {
                    objectCollection.AddRange(convertedObjects);
                }
            }

            return objectCollection;
        }

        /// <summary>
        /// Special object creation support.
        /// </summary>
        /// <param name="args">creation arguments</param>
        protected override void OnCreate(HmiObjectViewDataCreateEventArgs args)
        {
            // Setting EnableObjectCreation to false suppresses only the next creation, because it
            // is set back to true on every call.
            if (args != null && this.EnableObjectCreation)
            {
                // The new object is made under Parent with the default creation parameters.
                args.NewObject = this.Manager.CreateHmiObject(this.Parent, new CreateHmiObjectParameterObject());
            }
            this.EnableObjectCreation = true;
            
            base.OnCreate(args);
        }

        /// <summary>
        /// Converts the rows of a selected area to images or image wrappers.
        /// </summary>
        /// <param name="area">description of a selected or marked area</param>
        /// <returns>The image for each row if the whole row, the icon or the name is selected,
        /// otherwise one wrapper per selected column.</returns>
        private System.Collections.ICollection ConvertToInternalImageWrapperCollection(AreaDescription area)
        {
            ArrayList result = new ArrayList();

            foreach (object rowObjectIdent in area.RowIdentifiers)
            {
                // Rows that are no HmiImage are skipped.
                HmiImage bindingVariableAssignment = ViewDataRowIdentifierHelper.ConvertToIHmiObject(rowObjectIdent, this.Context) as HmiImage;

                if (bindingVariableAssignment != null)
                {
                    // A whole row, or only Icon or only Name, gives the image itself. Any other
                    // selection gives one wrapper per selected column, including Icon or Name when
                    // selected with other columns; for example two other columns of one row give
                    // two wrappers.
                    if ((this.IsWholeRowSelected(area.ColumnIdentifiers)) || (area.ColumnIdentifiers.Length == 1 && (area.ColumnIdentifiers[0] == "Icon" || area.ColumnIdentifiers[0] == "Name")))
                    {
                        result.Add(bindingVariableAssignment);
                    }
                    else
                    {
                        foreach (string columnIdent in area.ColumnIdentifiers)
                        {
                            result.Add(new InternalImageWrapper(bindingVariableAssignment, columnIdent));
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Checks, if a whole row is selected.
        /// </summary>
        /// <param name="columnIdentifiers">areas containing the column identifiers</param>
        /// <returns>true or false</returns>
        private bool IsWholeRowSelected(string[] columnIdentifiers)
        {
            // True when every column of the view is in the given list; extra identifiers do not
            // matter.
            foreach (string columnIdent in base.ColumnIdentifiers)
            {
                if (System.Array.IndexOf(columnIdentifiers, columnIdent) == -1)
                {
                    return false;
                }
            }

            return true;
        }

        /// <summary>
        /// ICellDescription-implementation suited for ImageView
        /// </summary>
        public class ImageCellDescription : HmiObjectCellDescription
        {
            /// <summary>
            /// Basic constructor
            /// </summary>
            /// <param name="content">Content</param>
            /// <param name="hostViewData">View data that hosts this cell description</param>
            /// <param name="cacheKey">Partial cache key.</param>
            public ImageCellDescription(ObjectAttribute content, HmiObjectViewData hostViewData, string cacheKey)
                : base(content, null, null, hostViewData as ICellDescriptionCache, cacheKey)
            {
            }

            /// <summary>
            /// Gets cell restrictions of the cell. The cells are always read only.
            /// </summary>
            /// <param name="content">attribute with the content.</param>
            /// <returns>Cell restrictions</returns>
            protected override CellRestrictions GetCellRestrictions(ObjectAttribute content)
            {
                // The image cells are read-only whatever their content.
                return CellRestrictions.ReadOnly;
            }
        }
    }
}
