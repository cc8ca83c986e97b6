// Stand-in for the engineering platform's trace (Siemens.Automation.CommonTrace.Global): not part of this product.
namespace Siemens.Automation.CommonTrace.Global
{
    /// <summary>Trace levels; Info and Information are two names of one level.</summary>
    public enum TraceLevel
    {
        Methodtrace,
        Error,
        Warning,
        Information,
        Info = Information,
        ApplicationInfo
    }

    public partial interface ITrace
    {
        bool IsTraceAllowed(TraceLevel level);
        void Entering(string method);
        void Exiting(string method);
        void Error(string method, string category, string text);
        void Warning(string method, string category, string text);
        void Info(string method, string category, string text);
        void ApplicationInfo(string method, string category, string text);
    }
}
