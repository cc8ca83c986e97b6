// Stand-in for the engineering platform (Siemens.Welrator.Hmi.Utah.Common): not part of this product.
// Additions for 004_SiemensWelratorHmiGlobalization.
// The configuration of the installation (its folders) and the error log (written to the console).
namespace Siemens.Welrator.Hmi.Utah.Common
{
    using System;
    using System.IO;

    /// <summary>The installation's folders.</summary>
    public partial interface IConfiguration
    {
        string BaseDirectory { get; }
        string GetSubdirectory(string name);
    }

    /// <summary>The folders below a base folder (the application's folder unless given).</summary>
    public partial class Configuration : IConfiguration
    {
        public Configuration(string baseDirectory)
        {
            BaseDirectory = baseDirectory ?? AppDomain.CurrentDomain.BaseDirectory;
        }

        public string BaseDirectory { get; private set; }

        public string GetSubdirectory(string name)
        {
            return Path.Combine(BaseDirectory, name);
        }
    }

    /// <summary>The error log of the HMI engineering.</summary>
    public static partial class ErrorLogFile
    {
        public static void AddMessageToLogFile(object source, Exception exception)
        {
            Console.Error.WriteLine("{0}: {1}", source, exception.Message);
        }

        public static void AddMessageToLogFile(object source, Exception exception, string context)
        {
            Console.Error.WriteLine("{0} ({1}): {2}", source, context, exception.Message);
        }
    }
}
