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

namespace Siemens.Welrator.Hmi.Utah.Dynamics
{
    using System.Collections.Generic;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>An event of a business object that a script or function list can be attached to.</summary>
    public partial interface IHmiBLMOEvent : Siemens.Automation.Basics.Browsing.IBrowsable
    {
    }

    /// <summary>The dynamics service of a project: the events of business objects.</summary>
    public partial interface IDynamicServiceLocal
    {
        IList<IHmiBLMOEvent> GetBLMOEventsFromObject(IHmiObject hmiObject);
    }
}
