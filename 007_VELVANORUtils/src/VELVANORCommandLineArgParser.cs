using System;
using System.Collections.Generic;

namespace VELVANOR.Utility
{
    /// <summary>
    /// Reads command-line switches: -key:value, -key=value, --key=value, /KEY and bare -key. The
    /// indexer gives a switch's value ("" for a bare switch) and null for an absent one.
    /// </summary>
    public class VELVANORCommandLineArgParser
    {
        private readonly Dictionary<string, string> switches;

        public VELVANORCommandLineArgParser(string[] args, bool ignoreCase)
        {
            switches = new Dictionary<string, string>(ignoreCase ? StringComparer.OrdinalIgnoreCase : StringComparer.Ordinal);
            foreach (string arg in args ?? new string[0])
            {
                if (string.IsNullOrEmpty(arg) || (arg[0] != '-' && arg[0] != '/'))
                    continue;
                string text = arg.TrimStart('-', '/');
                // The first ':' or '=' ends the key, so a value may hold either (-u:C:\x.exe).
                int separator = text.IndexOfAny(new[] { ':', '=' });
                string key = separator < 0 ? text : text.Substring(0, separator);
                string value = separator < 0 ? string.Empty : text.Substring(separator + 1).Trim('"');
                switches[key] = value;
            }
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
