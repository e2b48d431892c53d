using System;
using Welsavex.Logging.Abstractions;

namespace Welsavex.Logging.Abstractions
{
    public enum WelsavexLogLevel
    {
        Trace = 0,
        Debug = 1,
        Information = 2,
        Warning = 3,
        Error = 4
    }

    public interface IWelsavexLogger
    {
        void LogDebug(string message);
        void LogInformation(string message);
        void LogWarning(string message);
        void LogError(string message);
    }
}

namespace Welsavex.Logging
{
    /// <summary>
    /// Writes each message at or above the minimum level to the console, prefixed with the level's name.
    /// </summary>
    public class SimpleConsoleLogger : IWelsavexLogger
    {
        private readonly WelsavexLogLevel minimumLevel;

        public SimpleConsoleLogger(WelsavexLogLevel minimumLevel)
        {
            this.minimumLevel = minimumLevel;
        }

        public void LogDebug(string message) { Write(WelsavexLogLevel.Debug, message); }
        public void LogInformation(string message) { Write(WelsavexLogLevel.Information, message); }
        public void LogWarning(string message) { Write(WelsavexLogLevel.Warning, message); }
        public void LogError(string message) { Write(WelsavexLogLevel.Error, message); }

        private void Write(WelsavexLogLevel level, string message)
        {
            if (level >= minimumLevel)
            {
                Console.WriteLine(level + ": " + message);
            }
        }
    }
}

namespace Welsavex.Logging.SmartInspect
{
    // The SmartInspect sink is not used by this program; the namespace is imported by Program and LicenseStandIn.
    internal static class SmartInspectNamespace
    {
    }
}
