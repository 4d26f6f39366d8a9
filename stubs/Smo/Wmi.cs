// Stand-in for SQL Server Management Objects (a plain stand-in, not the product; see the README):
// the WMI side (services of the instance, its TCP protocol). On Windows these change the machine;
// here they only keep their state in a file (SMO_WMI_STATE, else smo-wmi-state.txt in the temp
// folder), so a later process reads what an earlier one set.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.SqlServer.Management.Sdk.Sfc;

namespace Microsoft.SqlServer.Management.Smo.Wmi
{
    public enum ServiceStartMode { Boot, System, Auto, Manual, Disabled }
    public enum ServiceState { Stopped = 1, StartPending, StopPending, Running, ContinuePending, PausePending, Paused, Unknown }
    public enum ProviderArchitecture { Default, Use32bit, Use64bit }

    internal static class State
    {
        private static string FilePath
        {
            get { return Environment.GetEnvironmentVariable("SMO_WMI_STATE") ?? Path.Combine(Path.GetTempPath(), "smo-wmi-state.txt"); }
        }

        private static Dictionary<string, string> Read()
        {
            var values = new Dictionary<string, string>();
            if (File.Exists(FilePath))
                foreach (string line in File.ReadAllLines(FilePath))
                {
                    int eq = line.IndexOf('=');
                    if (eq > 0) values[line.Substring(0, eq)] = line.Substring(eq + 1);
                }
            return values;
        }

        public static string Get(string key, string defaultValue)
        {
            string value;
            return Read().TryGetValue(key, out value) ? value : defaultValue;
        }

        public static void Set(string key, string value)
        {
            var values = Read();
            values[key] = value;
            File.WriteAllLines(FilePath, values.Select(v => v.Key + "=" + v.Value));
        }
    }

    public class WmiConnectionInfo
    {
        /// <summary>
        /// Nothing in this stub reads ProviderArchitecture, while in SMO it chooses between the
        /// 32-bit and 64-bit WMI provider.
        /// </summary>
        public ProviderArchitecture ProviderArchitecture { get; set; }
    }

    public class ManagedComputer
    {
        /// <summary>The instance that the SQL Server stand-in serves.</summary>
        private const string Instance = "SQLEXPRESS";

        public ManagedComputer()
        {
            ConnectionSettings = new WmiConnectionInfo();
            Refresh();
        }

        public WmiConnectionInfo ConnectionSettings { get; private set; }
        public NamedCollection<Service> Services { get; private set; }
        public NamedCollection<ServerInstance> ServerInstances { get; private set; }

        public void Refresh()
        {
            // The three services and the single SQLEXPRESS instance are a fixed list in this stub,
            // whatever is installed, unlike SMO, which enumerates them through WMI.
            Services = new NamedCollection<Service>(s => s.Name);
            foreach (string name in new[] { "MSSQL$" + Instance, "SQLAgent$" + Instance, "SQLBrowser" })
                Services.Add(new Service(name));
            ServerInstances = new NamedCollection<ServerInstance>(i => i.Name);
            ServerInstances.Add(new ServerInstance(Instance));
        }
    }

    public class Service
    {
        public Service(string name)
        {
            Name = name;
            Refresh();
        }

        public string Name { get; private set; }
        public ServiceStartMode StartMode { get; set; }
        public ServiceState ServiceState { get; private set; }
        /// <summary>
        /// ExitCode is always 0 in this stub, while in SMO it reports the service's Win32 exit
        /// code.
        /// </summary>
        public int ExitCode { get { return 0; } }

        public void Refresh()
        {
            StartMode = (ServiceStartMode)Enum.Parse(typeof(ServiceStartMode), State.Get(Name + ".StartMode", "Auto"));
            ServiceState = (ServiceState)Enum.Parse(typeof(ServiceState), State.Get(Name + ".State", "Running"));
        }

        public void Alter() { State.Set(Name + ".StartMode", StartMode.ToString()); }

        public void Start()
        {
            if (StartMode == ServiceStartMode.Disabled) throw new InvalidOperationException("The service " + Name + " is disabled.");
            SetState(ServiceState.Running);
        }

        /// <summary>
        /// Stop records Stopped at once in this stub, while SMO only asks Windows to stop the
        /// service, so there the state can read StopPending until a later Refresh.
        /// </summary>
        public void Stop() { SetState(ServiceState.Stopped); }

        private void SetState(ServiceState state)
        {
            State.Set(Name + ".State", state.ToString());
            ServiceState = state;
        }
    }

    public class ServerInstance
    {
        public ServerInstance(string name)
        {
            Name = name;
            ServerProtocols = new NamedCollection<ServerProtocol>(p => p.Name);
            foreach (string protocol in new[] { "Sm", "Np", "Tcp" })
                ServerProtocols.Add(new ServerProtocol(name + "." + protocol, protocol));
        }

        public string Name { get; private set; }
        public NamedCollection<ServerProtocol> ServerProtocols { get; private set; }
    }

    public class ServerProtocol
    {
        private readonly string key;

        public ServerProtocol(string key, string name)
        {
            this.key = key;
            Name = name;
            IsEnabled = bool.Parse(State.Get(key + ".IsEnabled", (name == "Sm").ToString()));
            IPAddresses = new NamedCollection<ServerIPAddress>(a => a.Name);
            // Only the IPAll entry exists in this stub, while SMO also lists one entry per IP
            // address of the instance, such as IP1 and IP2.
            if (name == "Tcp") IPAddresses.Add(new ServerIPAddress(key + ".IPAll", "IPAll"));
        }

        public string Name { get; private set; }
        public bool IsEnabled { get; set; }
        public NamedCollection<ServerIPAddress> IPAddresses { get; private set; }

        public void Alter()
        {
            State.Set(key + ".IsEnabled", IsEnabled.ToString());
            foreach (ServerIPAddress address in IPAddresses)
                foreach (ProtocolProperty property in address.IPAddressProperties)
                    State.Set(address.Key + "." + property.Name, Convert.ToString(property.Value));
        }
    }

    public class ServerIPAddress
    {
        public ServerIPAddress(string key, string name)
        {
            Key = key;
            Name = name;
            IPAddressProperties = new ProtocolPropertyCollection(p => p.Name);
            foreach (string property in new[] { "TcpPort", "TcpDynamicPorts" })
                IPAddressProperties.Add(new ProtocolProperty { Name = property, Value = State.Get(key + "." + property, property == "TcpDynamicPorts" ? "0" : "") });
        }

        internal string Key { get; private set; }
        public string Name { get; private set; }
        public ProtocolPropertyCollection IPAddressProperties { get; private set; }
    }

    public class ProtocolPropertyCollection : NamedCollection<ProtocolProperty>
    {
        public ProtocolPropertyCollection(Func<ProtocolProperty, string> nameOf) : base(nameOf) { }
    }

    public class ProtocolProperty
    {
        public string Name { get; set; }
        public object Value { get; set; }
    }
}
