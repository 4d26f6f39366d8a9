using log4net;

// The log4net section of the program's configuration sets where the shared library logs.
[assembly: log4net.Config.XmlConfigurator]

namespace TelleRix
{
    /// <summary>
    /// Error log of the TelleRix parts, written through log4net.
    /// </summary>
    public static class Log4NetLogging
    {
        private static readonly ILog log = LogManager.GetLogger(typeof(Log4NetLogging));

        public static void logError(string message)
        {
            log.Error(message);
        }
    }
}
