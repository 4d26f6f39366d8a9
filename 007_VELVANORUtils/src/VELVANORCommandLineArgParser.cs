using System;
using System.Collections.Generic;

namespace VELVANOR.Utility
{
    /// <summary>
    /// Reads command-line switches: -key:value, -key=value, --key=value, -key value, /KEY and bare
    /// -key. The indexer gives a switch's value ("" for a bare switch) and null for an absent one.
    /// </summary>
    public class VELVANORCommandLineArgParser
    {
        private readonly Dictionary<string, string> switches;

        public VELVANORCommandLineArgParser(string[] args, bool ignoreCase)
        {
            switches = new Dictionary<string, string>(ignoreCase ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal);
            args = args ?? new string[0];
            for (int i = 0; i < args.Length; i++)
            {
                string key, value;
                if (!IsSwitch(args[i], out key, out value))
                    continue;
                // A bare switch takes the next argument as its value when that is no switch (-p "PID").
                string nextKey, nextValue;
                if (value == null && i + 1 < args.Length && !IsSwitch(args[i + 1], out nextKey, out nextValue))
                    value = args[++i].Trim('"');
                switches[key] = value ?? string.Empty;
            }
        }

        /// <summary>
        /// A switch starts with '-' or '/'; the first ':' or '=' ends the key, so a value may hold
        /// either (-u:C:\x.exe). A key holds no '/', so an absolute path (/tmp/x) is no switch.
        /// </summary>
        private static bool IsSwitch(string arg, out string key, out string value)
        {
            key = value = null;
            if (string.IsNullOrEmpty(arg) || (arg[0] != '-' && arg[0] != '/'))
                return false;
            string text = arg.TrimStart('-', '/');
            int separator = text.IndexOfAny(new[] { ':', '=' });
            key = separator < 0 ? text : text.Substring(0, separator);
            if (separator >= 0)
                value = text.Substring(separator + 1).Trim('"');
            return key.IndexOf('/') < 0;
        }

        public string this[string key]
        {
            get
            {
                string value;
                return switches.TryGetValue(key, out value) ? value : null;
            }
        }
    }
}
