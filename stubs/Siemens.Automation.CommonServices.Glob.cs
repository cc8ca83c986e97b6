// Stand-in for the engineering platform (Siemens.Automation.CommonServices): not part of this product.
// Additions for 004_SiemensWelratorHmiGlobalization.
namespace Siemens.Automation.CommonServices
{
    using System;

    /// <summary>What a command's ".UpdateCommandUI" query may set: a property shown in the tool bar.</summary>
    public partial interface ICommandUIUpdateData
    {
        string PropertyName { get; set; }
        object PropertyContainer { get; set; }
    }

    public partial class CommandUIUpdateData : ICommandUIUpdateData
    {
        public string PropertyName { get; set; }
        public object PropertyContainer { get; set; }
    }

    /// <summary>A local selection with a sub-selection (the part of the selected objects, such as a language).</summary>
    public partial class LocalSelectionProviderWithSubselection : LocalSelectionProvider
    {
        public object Subselection { get; set; }
    }

    public partial interface ICommandProcessor
    {
        CommandResult Execute(ICommand command);
    }

    public sealed partial class CommandProcessor
    {
        public CommandResult Execute(ICommand command)
        {
            return ExecuteCommand(command);
        }
    }
}

namespace Siemens.Automation.CommonServices
{
    using System;
    using System.Collections.Generic;
    using Siemens.Automation.Basics;

    public partial class CommandResult
    {
        public CommandResult(CommandReturnCodes returnCode, MultiLanguageString undoText)
            : this(returnCode)
        {
            UndoText = undoText;
        }

        /// <summary>The undo text of the change.</summary>
        public MultiLanguageString UndoText { get; private set; }
    }

    public partial interface ISettingsService
    {
        void SetValue(string settingPath, object value);
    }

    public partial class MessageCellParameters
    {
        /// <summary>A message parameter: the object and its data (such as a file name).</summary>
        public MessageCellParameters(object source, string data)
            : this(source, data, false, new object[] { data })
        {
        }
    }

}

