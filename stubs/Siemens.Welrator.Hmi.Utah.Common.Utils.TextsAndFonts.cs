// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.Utils.TextsAndFonts): not part of this product.
// The fonts of a culture: the installed font families and the character set of the culture's script.
namespace Siemens.Welrator.Hmi.Utah.Common.Utils.TextsAndFonts
{
    using System;
    using System.Collections;
    using System.Drawing;
    using System.Drawing.Text;
    using System.Globalization;

    public enum FontCharSet
    {
        Ansi = 0,
        Default = 1,
        ShiftJis = 128,
        Hangul = 129,
        GB2312 = 134,
        ChineseBig5 = 136,
        Greek = 161,
        Turkish = 162,
        Hebrew = 177,
        Arabic = 178,
        Baltic = 186,
        Russian = 204,
        Thai = 222,
        EastEurope = 238,
    }

    public static partial class FontAPI
    {
        /// <summary>The character set of the culture's script (from its ANSI code page).</summary>
        public static FontCharSet GetCultureFontScript(CultureInfo culture)
        {
            switch (culture.TextInfo.ANSICodePage)
            {
                case 932: return FontCharSet.ShiftJis;
                case 949: return FontCharSet.Hangul;
                case 936: return FontCharSet.GB2312;
                case 950: return FontCharSet.ChineseBig5;
                case 1253: return FontCharSet.Greek;
                case 1254: return FontCharSet.Turkish;
                case 1255: return FontCharSet.Hebrew;
                case 1256: return FontCharSet.Arabic;
                case 1257: return FontCharSet.Baltic;
                case 1251: return FontCharSet.Russian;
                case 874: return FontCharSet.Thai;
                case 1250: return FontCharSet.EastEurope;
                default: return FontCharSet.Ansi;
            }
        }
    }

    /// <summary>The font families installed for a culture.</summary>
    public partial class CultureFontCollection
    {
        public CultureFontCollection(CultureInfo culture)
        {
            CharSet = FontAPI.GetCultureFontScript(culture);
            using (InstalledFontCollection installed = new InstalledFontCollection())
            {
                Families = installed.Families;
            }
        }

        public FontCharSet CharSet { get; private set; }
        public ICollection Families { get; private set; }
    }

    /// <summary>The font styles a font property allows.</summary>
    [AttributeUsage(AttributeTargets.Property)]
    public partial class FontStyleRange : Attribute
    {
        public FontStyleRange(FontStyle validFontStyles)
        {
            ValidFontStyles = validFontStyles;
        }

        public Enum ValidFontStyles { get; private set; }
    }
}
