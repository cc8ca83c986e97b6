// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.GraphX.Design.Services): not part of this product.
namespace Siemens.Welrator.Hmi.Utah.GraphX.Design.Services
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

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class HotkeyPropertyAttribute : Attribute
    {
        public HotkeyPropertyAttribute(params object[] args)
        {
            Arguments = args;
        }

        public HotkeyPropertyAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public partial class NoMassGenerationAllowedAttribute : Attribute
    {
        public NoMassGenerationAllowedAttribute(params object[] args)
        {
            Arguments = args;
        }

        public NoMassGenerationAllowedAttribute(string[] names)
        {
            Arguments = names;
        }

        /// <summary>The positional arguments as written on the property.</summary>
        public object[] Arguments { get; private set; }
    }
}
