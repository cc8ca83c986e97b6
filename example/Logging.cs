// Job L1: the platform's text input checks a typed value through the constraints of a logging property.
namespace Example
{
    using System;
    using System.Text.RegularExpressions;
    using Siemens.Automation.Basics;
    using Siemens.Welrator.Hmi.Utah.Common.Base;
    using Siemens.Welrator.Hmi.Utah.Logging;

    public static partial class Program
    {
        /// <summary>check-input &lt;pattern&gt; &lt;error resource id&gt; &lt;input&gt; [max length]</summary>
        [Verb("check-input")]
        public static int CheckInput(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: check-input <pattern> <error resource id> <input> [max length]");
                return 2;
            }
            IUserInputConstraints constraints = args.Length > 3
                ? new LoggingUserInputConstraints(new Regex(args[0]), args[1], int.Parse(args[3]))
                : new LoggingUserInputConstraints(new Regex(args[0]), args[1]);
            MultiLanguageString message;
            bool accepted = constraints.MatchConstraints(string.Empty, args[2], out message);
            Console.WriteLine(accepted ? "accepted" : "refused: " + message);
            return accepted ? 0 : 1;
        }
    }
}
