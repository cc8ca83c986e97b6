// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.ServicesUI and Common.Base): not part of this product.
// Additions for the formatted text box of 004_SiemensWelratorHmiGlobalization: the focus service, the input
// constraints of a text box, the error state of a control.
namespace Siemens.Welrator.Hmi.Utah.Common.ServicesUI
{
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>Knows the text (object and property) that has the focus.</summary>
    public partial interface IGlobalFocusService
    {
    }

    public partial class GlobalFocusService : IGlobalFocusService
    {
        public object ReferenceObject { get; private set; }
        public string ReferenceProperty { get; private set; }

        public void SetReferenceText(IContext context, object propertyOwner, string propertyName)
        {
            ReferenceObject = propertyOwner;
            ReferenceProperty = propertyName;
        }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using System.Collections.Generic;
    using Siemens.Automation.Basics;

    /// <summary>The input constraints of a text box: those of the property (characters and length), checked as the user types.</summary>
    public partial class UiInputConstraints
    {
        private readonly List<IUserInputConstraints> m_Constraints = new List<IUserInputConstraints>();

        public UiInputConstraints(IUserInputConstraints constraints)
        {
            AddConstraint(constraints);
            WordWrap = true;
        }

        public void AddConstraint(IUserInputConstraints constraints)
        {
            if (constraints != null)
            {
                m_Constraints.Add(constraints);
            }
        }

        /// <summary>The smallest maximum length of the constraints (0: none).</summary>
        public int MaxLength
        {
            get
            {
                int maxLength = 0;
                foreach (IUserInputConstraints constraints in m_Constraints)
                {
                    if (constraints.MaxLength > 0 && (maxLength == 0 || constraints.MaxLength < maxLength))
                    {
                        maxLength = constraints.MaxLength;
                    }
                }
                return maxLength;
            }
        }

        /// <summary>Whether the box shows the number of characters (when there is a maximum length).</summary>
        public bool ShowInfoTip
        {
            get { return MaxLength > 0; }
        }

        public bool WordWrap { get; set; }
        public bool ImeModeDisabled { get; set; }

        /// <summary>The length of a text as the constraints count it.</summary>
        public static int CalculateLength(string text)
        {
            return text == null ? 0 : text.Length;
        }

        /// <summary>Whether a typed character is allowed (alone, as the constraints check it).</summary>
        public bool IsCharValid(char charCode, bool atStart, ref MultiLanguageString message)
        {
            if (charCode == '\r')
            {
                return true;
            }
            return IsStringValid(string.Empty, charCode.ToString(), ref message);
        }

        /// <summary>Whether the new text is allowed.</summary>
        public bool IsStringValid(string textBefore, string textAfter, ref MultiLanguageString message)
        {
            foreach (IUserInputConstraints constraints in m_Constraints)
            {
                MultiLanguageString reason;
                if (!constraints.MatchConstraints(textBefore, textAfter, out reason))
                {
                    message = reason;
                    return false;
                }
            }
            return true;
        }
    }

    public static partial class HmiObjectHelper
    {
        /// <summary>The object as the validator of its properties (an HMI object validates its own; null when it validates none).</summary>
        public static IPropertyValid IPropertyValidFromObject(object propertyOwner)
        {
            HmiObject hmiObject = propertyOwner as HmiObject;
            return hmiObject != null ? new HmiObjectPropertyValid(hmiObject) : propertyOwner as IPropertyValid;
        }

        private sealed class HmiObjectPropertyValid : IPropertyValid
        {
            private readonly HmiObject m_HmiObject;

            public HmiObjectPropertyValid(HmiObject hmiObject)
            {
                m_HmiObject = hmiObject;
            }

            public IUserInputConstraints GetUserInputConstraints(string propertyName)
            {
                return m_HmiObject.GetUserInputConstraints(propertyName);
            }

            public bool IsValid(string propertyName, object valueToValidate, out MultiLanguageString invalidReason, ValidationScenario reason)
            {
                return m_HmiObject.IsValid(propertyName, valueToValidate, out invalidReason);
            }
        }
    }
}

namespace Siemens.Automation.Basics.DataBinding
{
    public partial class RolloutInfo
    {
        /// <summary>How often the control lost the focus while in this state.</summary>
        public int LostFocusCount { get; set; }
    }
}

namespace Siemens.Automation.UI.Theming
{
    public partial class ThemeColorSet
    {
        public System.Drawing.Color White { get { return System.Drawing.Color.White; } }
    }
}
