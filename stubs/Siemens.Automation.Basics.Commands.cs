// Stand-in for the engineering platform (Siemens.Automation.Basics.Commands): not part of this product.
namespace Siemens.Automation.Basics.Commands
{
    /// <summary>An object that hands a command another object to work on (e.g. the imported object behind a compare node).</summary>
    public interface IReplaceCommandObject
    {
        object ReplaceCommandObject(object originalCommandObject, string commandId, NameObjectCollection arguments);
    }
}
