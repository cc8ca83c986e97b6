namespace Siemens.Welrator.Hmi.Utah.Alarm
{
    using Siemens.Automation.CommonServices.Rtf.FieldInfo;

    /// <summary>The display format of a text list field in an alarm text.</summary>
    public interface IRtTextListFieldFormat : IRtFieldFormat
    {
    }
}
