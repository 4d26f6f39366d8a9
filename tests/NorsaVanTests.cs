/*
 * Starts the suite's programs under Mono; the Mono helper here is also used by the other test
 * classes. Checks that NorsaVan kills the given process, runs the given updater with arguments,
 * deletes it and returns its exit code. Checks too that -h or a missing updater ends with exit
 * code 1. Also shows which switch forms VELVANORCommandLineArgParser accepts.
 */
using System;
using System.Diagnostics;
using System.IO;
using VELVANOR.Utility;
using Xunit;

public class NorsaVanTests
{
    /// <summary>Starts one of the suite's programs (from the test's folder) under Mono.</summary>
    internal static Process Mono(string exe, string arguments, string variable = "MONO_IOMAP", string value = "all")
    {
        // The program path is quoted so folders with spaces still work; the arguments are appended
        // as given, so callers quote their own.
        var start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe) + "\" " + arguments) { UseShellExecute = false };
        // One environment variable is set per call; by default MONO_IOMAP=all lets Windows-style
        // paths resolve regardless of case and separators.
        start.EnvironmentVariables[variable] = value;
        return Process.Start(start);
    }

    [Fact]
    public void UpdaterRunsAfterTheProcessIsKilledAndIsDeleted()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        string updater = Path.Combine(dir, "updater.sh");
        string output = Path.Combine(dir, "args.txt");
        // The script writes its arguments to a file and exits with 7, so NorsaVan's exit code
        // shows the updater's code passed through.
        File.WriteAllText(updater, "#!/bin/sh\necho \"$@\" > '" + output + "'\nexit 7\n");
        Process.Start("chmod", "+x " + updater).WaitForExit();
        // A long sleep serves as the process to be replaced; its ID goes to NorsaVan with -p.
        var running = Process.Start(new ProcessStartInfo("sleep", "120") { UseShellExecute = false });

        var norsaVan = Mono("NorsaVan.exe", "-u:\"" + updater + "\" -p:" + running.Id + " -t:Update");
        Assert.True(norsaVan.WaitForExit(60000));

        Assert.Equal(7, norsaVan.ExitCode);
        Assert.True(running.HasExited);
        Assert.False(File.Exists(updater));
        Assert.StartsWith("-gui -dir:", File.ReadAllText(output));
        // The updater receives the killed process's ID after -autom -p.
        Assert.Contains("-autom -p " + running.Id, File.ReadAllText(output));
    }

    [Fact]
    public void HelpOrAMissingUpdaterExitsWithOne()
    {
        foreach (string arguments in new[] { "-h -u:/bin/true", "-u:/nonexistent/updater.exe" })
        {
            var norsaVan = Mono("NorsaVan.exe", arguments);
            Assert.True(norsaVan.WaitForExit(30000));
            Assert.Equal(1, norsaVan.ExitCode);
        }
    }

    [Fact]
    public void ParserReadsEverySwitchForm()
    {
        // Covers switches led by -, -- or /, values after : or =, bare switches, and a value taken
        // from the next argument.
        var args = new VELVANORCommandLineArgParser(new[] { "-u:C:\\tools\\up.exe", "-status_msg=a=b", "-h", "/CONFIG", "--i=x:y", "plain", "-d", "/tmp/a b.backup" }, true);
        Assert.Equal("C:\\tools\\up.exe", args["u"]);
        Assert.Equal("a=b", args["status_msg"]);
        Assert.Equal("", args["h"]);
        Assert.NotNull(args["config"]);
        Assert.Equal("x:y", args["i"]);
        Assert.Null(args["t"]);
        // A word with no switch sign does not become a key.
        Assert.Null(args["plain"]);
        // When -d is bare, the next argument becomes its value, spaces included.
        Assert.Equal("/tmp/a b.backup", args["d"]);
        // With false, "config" no longer finds "/CONFIG", so the flag decides whether keys match
        // regardless of case.
        Assert.Null(new VELVANORCommandLineArgParser(new[] { "/CONFIG" }, false)["config"]);
    }
}
