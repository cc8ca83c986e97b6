// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Dynamics): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Dynamics
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>Shows the dynamics of an object as XML.</summary>
    public partial class DynamicsToXmlStringConverter : TypeConverter
    {
    }
}
