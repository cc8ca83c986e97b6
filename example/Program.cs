// The start: does the engineering suite's part for each job and no more.
// Usage: Example <verb> <arguments...>; the README lists one line per job.
namespace Example
{
    using System;
    using System.Collections.Generic;

    public static partial class Program
    {
        /// <summary>
        /// Every verb method must have this shape, a string array in and an exit code out, or
        /// Delegate.CreateDelegate in RegisterVerbs throws when it binds the method.
        /// </summary>
        private delegate int Verb(string[] args);

        /// <summary>
        /// Keys are compared ordinally and ignoring case, so "Check-Input" on the command line
        /// finds the verb registered as "check-input".
        /// </summary>
        private static readonly Dictionary<string, Verb> s_Verbs = new Dictionary<string, Verb>(StringComparer.OrdinalIgnoreCase);

        [STAThread]
        public static int Main(string[] args)
        {
            RegisterVerbs();
            Verb verb;
            if (args.Length == 0 || !s_Verbs.TryGetValue(args[0], out verb))
            {
                Console.Error.WriteLine("usage: Example <verb> <arguments...>; verbs: " + string.Join(", ", s_Verbs.Keys));
                return 2;
            }
            // Drops the verb name, so for "sdal-record p.xml cpu 5" the verb receives the three
            // arguments "p.xml", "cpu" and "5".
            string[] rest = new string[args.Length - 1];
            Array.Copy(args, 1, rest, 0, rest.Length);
            // Any exception from a verb becomes one line of type name and message with exit code
            // 1, while usage errors return 2.
            try
            {
                return verb(rest);
            }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.GetType().Name + ": " + ex.Message);
                return 1;
            }
        }

        /// <summary>Each job's file marks its verb methods with [Verb("name")].</summary>
        private static void RegisterVerbs()
        {
            foreach (System.Reflection.MethodInfo method in typeof(Program).GetMethods(System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Static))
            {
                foreach (VerbAttribute verb in method.GetCustomAttributes(typeof(VerbAttribute), false))
                {
                    // Indexer assignment means a later method with the same verb name replaces an
                    // earlier one instead of throwing.
                    s_Verbs[verb.Name] = (Verb)Delegate.CreateDelegate(typeof(Verb), method);
                }
            }
        }
    }

    /// <summary>
    /// AllowMultiple lets one method answer to several verb names, each added to the table as its
    /// own key.
    /// </summary>
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public sealed class VerbAttribute : Attribute
    {
        public VerbAttribute(string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
    }
}
