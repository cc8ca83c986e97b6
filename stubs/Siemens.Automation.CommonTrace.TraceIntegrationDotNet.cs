// Stand-in for the engineering platform's trace (Siemens.Automation.CommonTrace.TraceIntegrationDotNet): not part of this product.
// A tracer writes its entries to the standard error stream; method entry and exit are not traced.
namespace Siemens.Automation.CommonTrace.TraceIntegrationDotNet
{
    using System;
    using Siemens.Automation.CommonTrace.Global;

    public sealed partial class TraceManager
    {
        private static readonly TraceManager s_Instance = new TraceManager();

        public static TraceManager Instance { get { return s_Instance; } }

        public ITrace CreateTracer(string metaInfoFile, string settingsFile)
        {
            return new Tracer();
        }

        private sealed class Tracer : ITrace
        {
            public bool IsTraceAllowed(TraceLevel level)
            {
                return level != TraceLevel.Methodtrace;
            }

            public void Entering(string method)
            {
                Write(TraceLevel.Methodtrace, method, null, "entering");
            }

            public void Exiting(string method)
            {
                Write(TraceLevel.Methodtrace, method, null, "exiting");
            }

            public void Error(string method, string category, string text)
            {
                Write(TraceLevel.Error, method, category, text);
            }

            public void Warning(string method, string category, string text)
            {
                Write(TraceLevel.Warning, method, category, text);
            }

            public void Info(string method, string category, string text)
            {
                Write(TraceLevel.Information, method, category, text);
            }

            public void ApplicationInfo(string method, string category, string text)
            {
                Write(TraceLevel.ApplicationInfo, method, category, text);
            }

            private void Write(TraceLevel level, string method, string category, string text)
            {
                if (IsTraceAllowed(level))
                {
                    Console.Error.WriteLine("trace " + level + " " + method + ": " + text);
                }
            }
        }
    }
}
