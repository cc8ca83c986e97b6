// Stand-in for the engineering platform (Siemens.Welrator.AlarmServices.EventArgs): not part of this product.
// The events of the PLC alarm model.
namespace Siemens.Welrator.AlarmServices.EventArgs
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    /// <summary>A change of a PLC alarm's property.</summary>
    public partial class AlarmEventArgs : System.EventArgs
    {
        public AlarmEventArgs(string propertyName)
        {
            PropertyName = propertyName;
        }

        public string PropertyName { get; private set; }
    }

    /// <summary>A change of one of a PLC alarm's texts (by its index).</summary>
    public partial class TextEventArgs : System.EventArgs
    {
        public TextEventArgs(int index)
        {
            Index = index;
        }

        public int Index { get; private set; }
    }
}
