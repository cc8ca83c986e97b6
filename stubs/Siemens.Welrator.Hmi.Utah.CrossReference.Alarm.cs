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
