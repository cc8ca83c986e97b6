// Stand-in for the engineering platform (Siemens.Automation.CommonServices): not part of this product.
// Additions for the field dialogs of 004_SiemensWelratorHmiGlobalization: the field-info model that the
// platform's field infos (ReferenceFieldInfo) offer to the dialogs: the kind of a field, its links to
// project objects, its format attributes and its keyword.
namespace Siemens.Automation.CommonServices
{
    using System.Collections.Generic;
    using Siemens.Automation.ObjectFrame;
    using Siemens.Welrator.Hmi.Utah.Common.Base;

    /// <summary>The kind of a field in a formatted text (which dialog edits it).</summary>
    public enum DomainType
    {
        None = 0,
        HMIField,
        TagValue,
        TagDisplayFormat,
        ControlTag,
        TextListValue,
        SystemParameter,
        DiscreteAlarmParameter,
        AnalogAlarmParameter,
        Alarm,
        TextSimpleText,
        DefaultText,
        Settings,
        ObjectList,
        TRef,
        IRef
    }

    /// <summary>The keywords a field can stand for (system parameters).</summary>
    [System.Flags]
    public enum Keyword
    {
        None = 0,
        HmiDefaultSystemParameter = 1,
        SystemParameterItem = 2,

        // the system parameters of an alarm (each one a system parameter item)
        Parameter1 = 0x100 | SystemParameterItem,
        Parameter2 = 0x200 | SystemParameterItem,
        Parameter3 = 0x400 | SystemParameterItem,
        Parameter4 = 0x800 | SystemParameterItem,
        Parameter5 = 0x1000 | SystemParameterItem,
        Parameter6 = 0x2000 | SystemParameterItem,
        Parameter7 = 0x4000 | SystemParameterItem,
        Parameter8 = 0x8000 | SystemParameterItem
    }

    /// <summary>A reference of a field to a project object.</summary>
    public partial interface IReference
    {
        int Index { get; }
        ICoreObject GetObject(ICoreObject coreText);
        void SetObject(ICoreObject referencedObject, ICoreObject coreText);
        void RemoveObject(ICoreObject coreText);
    }

    /// <summary>The references of a field: the main one and the one below it (e.g. a text list and its tag).</summary>
    public partial interface ILink
    {
        IReference Reference { get; }
        IReference Subreference { get; }
    }

    /// <summary>The format of a field as attributes.</summary>
    public partial interface IFieldFormat
    {
        Dictionary<FormatType, object> FormatAttributes { get; set; }
    }
}

namespace Siemens.Automation.CommonServices.FormattedText
{
    /// <summary>A value that holds XML (a serialized field of a formatted text).</summary>
    public partial class XmlString
    {
        public XmlString(string value)
        {
            Value = value;
        }

        public string Value { get; private set; }

        public override string ToString()
        {
            return Value;
        }
    }
}

namespace Siemens.Automation.CommonServices
{
    using System.Collections;
    using System.Collections.Generic;
    using Siemens.Automation.Basics;

    public partial interface ICommandProcessor
    {
        ICommand CreateCommand(string commandId, ArrayList commandObjects, NameObjectCollection arguments, ICommandTarget commandTarget);
        void UpdateUI(ICommandUIUpdate updateUI, ICommand command);
    }

    public sealed partial class CommandProcessor
    {
        /// <summary>A command on objects, with arguments, for a target (null: the responsible DLC).</summary>
        public ICommand CreateCommand(string commandId, ArrayList commandObjects, NameObjectCollection arguments, ICommandTarget commandTarget)
        {
            Command command = new Command(commandId);
            command.CommandTarget = commandTarget;
            command.CommandObjects = commandObjects != null ? new List<object>(commandObjects.ToArray()) : new List<object>();
            return command;
        }

        /// <summary>Asks the command's target for the state of the command's button or menu item (enabled when it has a target).</summary>
        public void UpdateUI(ICommandUIUpdate updateUI, ICommand command)
        {
            if (command.CommandTarget != null)
            {
                command.CommandTarget.UpdateCommandUI(command, updateUI);
            }
        }
    }
}
