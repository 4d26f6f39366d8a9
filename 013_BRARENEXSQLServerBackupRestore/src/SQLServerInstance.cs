/*
 * Holds one discovered SQL Server instance as four strings set once in the constructor; the
 * private setters keep them from changing afterwards.
 */
namespace BRARENEX.SQLServerBackupRestore
{
    /// <summary>
    /// One SQL Server instance found on the network.
    /// </summary>
    public class SQLServerInstance
    {
        public SQLServerInstance(string serverName, string instanceName, string version, string isClustered)
        {
            ServerName = serverName;
            InstanceName = instanceName;
            Version = version;
            IsClustered = isClustered;
        }

        public string ServerName { get; private set; }
        public string InstanceName { get; private set; }
        public string Version { get; private set; }
        /// <summary>
        /// IsClustered is a string, not a bool, and is kept exactly as passed in.
        /// </summary>
        public string IsClustered { get; private set; }
    }
}
