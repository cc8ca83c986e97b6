namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;

    /// <summary>What the device accepts in the texts of a text category (class-level on the text-category proxies).</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class HmiTextCharacterRestrictionAttribute : Attribute
    {
        /// <summary>
        /// One per class, since AllowMultiple is not set. Properties left unset stay 0, false or
        /// null.
        /// </summary>
        public int MinTextLength { get; set; }
        public int MaxTextLength { get; set; }
        public bool IsMultiline { get; set; }
        public string RegularExpression { get; set; }
        public string DeadWords_Filename { get; set; }
        public CharacterSets AllowedCharacterSets { get; set; }
    }
}
