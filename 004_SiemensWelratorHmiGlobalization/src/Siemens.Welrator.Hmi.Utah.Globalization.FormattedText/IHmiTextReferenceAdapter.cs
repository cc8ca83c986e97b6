namespace Siemens.Welrator.Hmi.Utah.Globalization.FormattedText
{
    /// <summary>The adapter of a property that refers to an HMI text: whether the text object exists, and its creation.</summary>
    public interface IHmiTextReferenceAdapter
    {
        /// <summary>
        /// Whether the HMI text object the property refers to exists.
        /// </summary>
        bool IsHmiText { get; }

        /// <summary>
        /// Creates the HMI text object for the property.
        /// </summary>
        void CreateHmiText();
    }
}
