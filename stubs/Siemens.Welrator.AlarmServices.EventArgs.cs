// Stand-in for the engineering platform (Siemens.Welrator.AlarmServices.EventArgs): not part of this product.
// The events of the PLC alarm model.
namespace Siemens.Welrator.AlarmServices.EventArgs
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    public partial class AlarmEventArgs : System.EventArgs
    {
    }

    public partial class TextEventArgs : System.EventArgs
    {
    }
}
