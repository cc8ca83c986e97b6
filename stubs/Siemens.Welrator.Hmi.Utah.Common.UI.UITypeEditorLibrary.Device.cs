// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.Common.UI.UITypeEditorLibrary
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Globalization;
    using System.Reflection;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Automation.DomainServices;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Common.Base.Collections;

    public partial class FontEditor : UITypeEditor
    {
    }

    public partial class UIColorEditor : UITypeEditor
    {
    }

    public partial class UIEnumComboEditor : UITypeEditor
    {
    }

    public partial class UIMultipleCheckedListDropDownEditorForIList : UITypeEditor
    {
    }

    public partial class UIEnumEditor : UITypeEditor
    {
    }
}
