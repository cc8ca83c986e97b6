namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using Siemens.Automation.Basics;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>The manager of the HMI texts: creates the text of an object's text property.</summary>
    public interface ITextManager
    {
        /// <summary>Creates the text of the owner's property with a default text in the text category.</summary>
        IHmiText CreateHmiText(HmiObjectHandle owner, string propertyName, string defaultText, string textCategory);

        /// <summary>Creates the text of the owner's property with its texts in the project's languages.</summary>
        IHmiText CreateHmiText(HmiObjectHandle owner, string propertyName, string defaultText, string textCategory, MultiLanguageString texts);
    }
}
