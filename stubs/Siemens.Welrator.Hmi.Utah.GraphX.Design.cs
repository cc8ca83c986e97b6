// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.GraphX.Design): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.GraphX.Design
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

    public partial class GlobalElementsViewRootDesigner : ComponentDesigner
    {
    }

    public partial class ScreenViewRootDesigner : ComponentDesigner
    {
    }

    public partial class ScreenItemViewButtonDesigner : ComponentDesigner
    {
    }

    public partial class ScreenItemViewCircleDesigner : ComponentDesigner
    {
    }

    public partial class ScreenItemViewDateTimeFieldDesigner : ComponentDesigner
    {
    }

    public partial class ScreenItemViewDesigner : ComponentDesigner
    {
    }

    public partial class ScreenItemViewDesignerSymbolicIOField : ComponentDesigner
    {
    }

    public partial class ScreenItemViewGraphicIOFieldDesigner : ComponentDesigner
    {
    }

    public partial class ScreenItemViewGraphicViewDesigner : ComponentDesigner
    {
    }

    public partial class ScreenItemViewGroupDesigner : ComponentDesigner
    {
    }

    public partial class ScreenItemViewIOFieldDesigner : ComponentDesigner
    {
    }

    public partial class ScreenItemViewLineDesigner : ComponentDesigner
    {
    }

    public partial class ScreenItemViewSwitchDesigner : ComponentDesigner
    {
    }

    public partial class ScreenItemViewTextFieldDesigner : ComponentDesigner
    {
    }

    public partial class ScreenItemViewUserViewDesigner : ComponentDesigner
    {
    }
}
