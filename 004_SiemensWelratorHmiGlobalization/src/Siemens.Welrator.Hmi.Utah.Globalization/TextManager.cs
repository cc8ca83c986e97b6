namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using System.Globalization;
    using Siemens.Automation.Basics;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>
    /// The manager of the HMI texts: gives the business object of each text and creates the text of an object's
    /// property in its text category (below the object's device).
    /// </summary>
    [UtahManager]
    [UtahLocal]
    public class TextManager : HmiObjectManager, ITextManager
    {
        public TextManager()
            : base(typeof(HmiText))
        {
        }

        protected override HmiObject CreateBusinessLogic(ICoreObject data, IHmiObject device)
        {
            return new HmiText();
        }

        public IHmiText CreateHmiText(HmiObjectHandle owner, string propertyName, string defaultText, string textCategory)
        {
            return CreateHmiText(owner, propertyName, defaultText, textCategory, null);
        }

        /// <summary>Creates the text of the owner's property with the given texts in each project language (the default text where they have none).</summary>
        public IHmiText CreateHmiText(HmiObjectHandle owner, string propertyName, string defaultText, string textCategory, MultiLanguageString texts)
        {
            ICoreObject ownerObject = owner.CoreObject;
            IHmiObject device = HmiObjectConstants.GetHmiDeviceFromCoreObject(ownerObject);
            ICoreObject category = HmiTextHelper.GetCategory(textCategory, Context.PeCoreContext, device != null ? ((ICachedObject)device).CoreObject : ownerObject);
            string text = texts != null ? texts.GetString(CultureInfo.CurrentUICulture) : null;
            ICoreText coreText = HmiTextHelper.CreateInstance(ownerObject, propertyName, string.IsNullOrEmpty(text) ? defaultText : text, category);
            IGlobalizationService globalizationService = Context.GetService(typeof(IGlobalizationService)) as IGlobalizationService;
            if (texts != null && globalizationService != null)
            {
                foreach (CultureInfo culture in globalizationService.ProjectCultureInfos)
                {
                    text = texts.GetString(culture);
                    coreText[culture] = string.IsNullOrEmpty(text) ? defaultText : text;
                }
            }
            return (IHmiText)GetHmiObject(coreText);
        }
    }
}
