// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.Localize): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Common.Localize
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>Shows an object in the property grid with its localized name.</summary>
    public partial class LocalizableTypeConverter : ExpandableObjectConverter
    {
    }
}
