// Stand-in for the engineering platform (Siemens.Automation.CommonServices.Text): not part of this product.
namespace Siemens.Automation.CommonServices.Text
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Globalization;

    using Siemens.Automation.ObjectFrame.Events;

    /// <summary>A change of a text (a core text object).</summary>
    public partial class CoreTextChangedEventArgs : TextsChangedEventArgs
    {
        public CoreTextChangedEventArgs(ObjectChangedEventArgs e)
            : base(e.Object)
        {
            ChangedArgs = e;
        }

        public ObjectChangedEventArgs ChangedArgs { get; private set; }

        /// <summary>The text before the change.</summary>
        public override object OldValue { get { return ChangedArgs.OldValue; } }
    }
}
