// Stand-in for the engineering platform (Siemens.Automation.Basics): not part of this product.
// Additions for 004_SiemensWelratorHmiGlobalization.
namespace Siemens.Automation.Basics
{
    using System;
    using System.Globalization;

    public partial class MultiLanguageString
    {
        /// <summary>A text of a type's resources with its placeholders ({0}...) filled in (in the current language).</summary>
        public MultiLanguageString(string resourceId, Type resourceType, object[] arguments)
            : this(string.Format(CultureInfo.CurrentCulture, new MultiLanguageString(resourceId, resourceType).ToString(), arguments ?? new object[0]))
        {
        }
    }
}
