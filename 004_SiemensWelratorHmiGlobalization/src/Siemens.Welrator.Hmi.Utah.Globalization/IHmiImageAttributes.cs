namespace Siemens.Welrator.Hmi.Utah.Globalization
{
    using Siemens.Automation.ObjectFrame;

    /// <summary>The attributes of an image's core object.</summary>
    public interface IHmiImageAttributes
    {
        /// <summary>The hash of the default image's content (finds an image of the same content).</summary>
        string Identifier { get; set; }

        /// <summary>The core object of the default image.</summary>
        ICoreObject DefaultInternalImage { get; }
    }
}
