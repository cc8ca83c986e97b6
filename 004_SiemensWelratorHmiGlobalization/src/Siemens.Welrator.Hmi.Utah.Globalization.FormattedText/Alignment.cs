namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    /// <summary>The alignment of a field's value in a formatted text (None: as the value comes, without padding).</summary>
    public enum Alignment
    {
        None = 0,
        Left,
        Right,
        Centered,
        Unchanged,

        // the names of the platform's field formats (equal members)
        LeftAligned = Left,
        RightAligned = Right
    }
}
