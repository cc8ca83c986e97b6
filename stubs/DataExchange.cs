// Stand-in for the engineering platform's data exchange merge (DLC "DataExchange.Merge"): not part of this product.
// It receives the compare nodes that have an action ("ProxyNodes") and lists them: the action, the
// object of the open project and the object of the imported project ("-" for a side without object).
namespace DataExchange
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.ComponentModel;
    using Siemens.Automation.Basics;
    using Siemens.Automation.Basics.Commands;
    using Siemens.Automation.CommonServices;
    using Siemens.Automation.ObjectFrame;

    public sealed partial class Merge : StandInDlc, ICommandTarget
    {
        private readonly List<string> m_Received = new List<string>();

        /// <summary>The nodes received by the last merge ("action project-object imported-object").</summary>
        public IList<string> Received { get { return m_Received; } }

        public CommandResult Execute(ICommand command)
        {
            m_Received.Clear();
            IEnumerable nodes = command.Arguments["ProxyNodes"] as IEnumerable;
            foreach (object node in nodes ?? new object[0])
            {
                IReplaceCommandObject sides = node as IReplaceCommandObject;
                PropertyDescriptor action = TypeDescriptor.GetProperties(node)["Action"];
                string line = (action == null ? "?" : Convert.ToString(action.GetValue(node)))
                    + " " + Describe(sides == null ? null : sides.ReplaceCommandObject(null, "Replace Project Object", command.Arguments))
                    + " " + Describe(sides == null ? null : sides.ReplaceCommandObject(null, "Replace Import Object", command.Arguments));
                m_Received.Add(line);
                Console.WriteLine("merge: " + line);
            }
            Console.WriteLine("merge: " + m_Received.Count + " node(s) received");
            return new CommandResult(CommandReturnCodes.Responsible);
        }

        private static string Describe(object obj)
        {
            ICoreObject core = obj as ICoreObject;
            return core == null ? "-" : core.Name;
        }

        public bool IsResponsible(ICommand command)
        {
            return command.CommandID == "DataExchange.Merge";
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
            simpleDescription = detailedDescription = tooltipText = new MultiLanguageString("Merge");
        }
    }
}
