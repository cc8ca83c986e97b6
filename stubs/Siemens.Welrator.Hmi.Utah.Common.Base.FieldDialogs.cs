// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common.Base): not part of this product.
// Additions for the field dialogs of 004_SiemensWelratorHmiGlobalization.
namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using Siemens.Automation.Basics;

    /// <summary>An object that provides a device (for the object picker).</summary>
    public partial interface IDeviceProvider
    {
    }

    /// <summary>An object that filters the objects the object picker offers.</summary>
    public partial interface IAdditionalFilter
    {
    }

    /// <summary>An object that gives the initial data of an editor.</summary>
    public partial interface IInitData
    {
    }

    /// <summary>The states of a property that can be asked for.</summary>
    public enum PropertyState
    {
        None = 0,
        InvalidMessage = 1,
        AdditionalSettings = 2
    }

    /// <summary>A multilingual string of the HMI (wraps the platform's).</summary>
    public partial class HmiMultiLanguageString
    {
        public HmiMultiLanguageString(MultiLanguageString text)
        {
            Text = text;
        }

        public MultiLanguageString Text { get; private set; }

        public override string ToString()
        {
            return Text != null ? Text.ToString() : string.Empty;
        }
    }

    /// <summary>The HMI snap-in DLC: gives the snap-in context.</summary>
    public partial interface IHmiSnapIn
    {
        IContext SnapinContext { get; }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.Base
{
    using Siemens.Automation.Basics;

    /// <summary>The format attributes of a field of a formatted text (bits).</summary>
    public enum FormatType
    {
        DisplayType = 1,
        Alignment = 2,
        Precision = 4,
        ZeroPadding = 8,
        Length = 16,
        FormatPattern = 32,
        DisplayFormat = 64,
        SystemParameter = 128
    }

    public static partial class PropertyValidExtensions
    {
        public static bool IsValid(this IPropertyValid propertyValid, string propertyName, out MultiLanguageString invalidReason)
        {
            return propertyValid.IsValid(propertyName, null, out invalidReason, ValidationScenario.UiLogicValueSetting);
        }
    }

    public partial class HmiTypeDescriptorContext
    {
        /// <summary>A context of the property of an instance (the container and the service provider are not used).</summary>
        public HmiTypeDescriptorContext(System.ComponentModel.IContainer container, System.IServiceProvider serviceProvider, object instance, System.ComponentModel.PropertyDescriptor propertyDescriptor)
            : this(instance, propertyDescriptor)
        {
        }
    }
}

namespace Siemens.Welrator.Hmi.Utah.Common.UI.HmiSnapIn
{
    using Siemens.Automation.Basics;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>The HMI snap-in DLC: gives the snap-in context (the IContext that the working context serves).</summary>
    public partial class HmiSnapIn : StandInDlc, IHmiSnapIn
    {
        public IContext SnapinContext
        {
            get { return WorkingContext != null ? WorkingContext.GetService(typeof(IContext)) as IContext : null; }
        }
    }
}
