// Stand-in for the engineering platform's data exchange service (Siemens.Automation.DataExchange.Service): not part of this product.
// The compare editor sends "DataExchange.Finalize" when it closes: the import of the compared project ends.
namespace Siemens.Automation.DataExchange.Service
{
    using System;
    using Siemens.Automation.Basics;
    using Siemens.Automation.CommonServices;
    using Siemens.Automation.ObjectFrame;

    public sealed partial class DataExchangeService : StandInDlc, ICommandTarget
    {
        /// <summary>The imported project whose import was finalized last.</summary>
        public ICoreContext Finalized { get; private set; }

        public CommandResult Execute(ICommand command)
        {
            Finalized = command.Arguments["ImportRootObject"] as ICoreContext;
            ProjectStore project = Finalized as ProjectStore;
            Console.WriteLine("data exchange: import " + (project == null ? "-" : project.Name) + " finalized");
            return new CommandResult(CommandReturnCodes.Responsible);
        }

        public bool IsResponsible(ICommand command)
        {
            return command.CommandID == "DataExchange.Finalize";
        }

        public bool UpdateCommandUI(ICommand command, ICommandUIUpdate updateUI)
        {
            return false;
        }

        public string CreateMacro(ICommand command)
        {
            return null;
        }

        public TargetUndoBehavior GetUndoBehavior(ICommand command)
        {
            return TargetUndoBehavior.NotUndoable;
        }

        public void GetDescription(ICommand command, out MultiLanguageString simpleDescription, out MultiLanguageString detailedDescription, out MultiLanguageString tooltipText)
        {
            simpleDescription = detailedDescription = tooltipText = new MultiLanguageString("Finalize import");
        }
    }
}
