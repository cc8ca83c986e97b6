// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.CrossReference): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.CrossReference
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>Gives the cross-reference information of an object.</summary>
    public partial interface IHmiCrossRefInfoProvider
    {
    }
}

namespace Siemens.Welrator.Hmi.Utah.CrossReference
{
    /// <summary>Gives the names under which the cross reference lists an object's properties.</summary>
    public partial interface ICrossRefPropertyNameProvider
    {
        string GetPropertyName(string propertyName);
    }
}
