namespace Siemens.Welrator.Hmi.Utah.Device
{
    using System;

    /// <summary>What the device accepts in a name or text property: length, pattern, forbidden characters and words, character sets.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class CharacterRestrictionAttribute : Attribute
    {
        /// <summary>
        /// Every restriction keeps its default: lengths 0, no pattern, no characters, no sets.
        /// </summary>
        public CharacterRestrictionAttribute()
        {
        }

        public CharacterRestrictionAttribute(int maxTextLength, string regularExpression, char[] deadCharacters)
        {
            MaxTextLength = maxTextLength;
            RegularExpression = regularExpression;
            DeadCharacters = deadCharacters;
        }

        /// <summary>The generated proxies write the length as int or as UInt32.</summary>
        public CharacterRestrictionAttribute(long maxTextLength, string regularExpression, char[] deadCharacters, string deadWords_Filename, bool caseSensitive_Chars)
            : this((int)maxTextLength, regularExpression, deadCharacters)
        {
            // The two extras are set after the three-value constructor has run.
            DeadWords_Filename = deadWords_Filename;
            CaseSensitive_Chars = caseSensitive_Chars;
        }

        /// <summary>
        /// MinTextLength, DeadWords and AllowedCharacterSets are set only as named arguments; no
        /// constructor takes them.
        /// </summary>
        public int MinTextLength { get; set; }
        public int MaxTextLength { get; set; }
        public string RegularExpression { get; set; }
        public char[] DeadCharacters { get; set; }
        public string[] DeadWords { get; set; }
        public string DeadWords_Filename { get; set; }
        public bool CaseSensitive_Chars { get; set; }
        public CharacterSets AllowedCharacterSets { get; set; }
    }
}
