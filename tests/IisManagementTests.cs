/*
 * Runs IisManagement.exe against a throwaway XML description of IIS, which has one started default
 * pool and one site with an application at a chosen path. It then reads back the changed XML and
 * the day's log. With /FPVService the application moves into a newly created, started FPVAppPool.
 * With any other path the application stays in the default pool and the exit code is 1.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Xunit;

public class IisManagementTests
{
    static int Run(string application, out XDocument after, out string log)
    {
        string config = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
        new XDocument(new XElement("iis",
            new XElement("applicationPools", new XElement("add", new XAttribute("name", "DefaultAppPool"), new XAttribute("state", "Started"))),
            new XElement("sites", new XElement("site", new XAttribute("name", "Default Web Site"), new XAttribute("state", "Started"),
                new XElement("application", new XAttribute("path", application), new XAttribute("applicationPool", "DefaultAppPool")))))).Save(config);
        // The log name carries today's date as day_month_year; deleting the file first leaves only
        // this run's lines, and ReadAllText throws if the program wrote none.
        string logFile = Path.Combine(Path.GetTempPath(), "IISManager_Log_" + DateTime.Now.ToString("dd_MM_yyyy") + ".log");
        File.Delete(logFile);
        // The config variable takes the single slot Mono offers for environment variables, so
        // MONO_IOMAP is not set to all for this run.
        var process = NorsaVanTests.Mono("IisManagement.exe", "", "IIS_STANDIN_CONFIG", config);
        Assert.True(process.WaitForExit(60000));
        after = XDocument.Load(config);
        log = File.ReadAllText(logFile);
        return process.ExitCode;
    }

    [Fact]
    public void ApplicationMovesIntoTheNewStartedPool()
    {
        Assert.Equal(0, Run("/FPVService", out XDocument after, out string log));
        var pool = after.Descendants("add").Single(e => (string)e.Attribute("name") == "FPVAppPool");
        Assert.Equal("Started", (string)pool.Attribute("state"));
        Assert.Equal("v2.0", (string)pool.Attribute("managedRuntimeVersion"));
        Assert.Equal("Integrated", (string)pool.Attribute("managedPipelineMode"));
        Assert.Equal("FPVAppPool", (string)after.Descendants("application").Single().Attribute("applicationPool"));
        Assert.Contains("was successfully reset", log);
    }

    [Fact]
    public void MissingApplicationExitsWithOne()
    {
        Assert.Equal(1, Run("/Other", out XDocument after, out string log));
        Assert.Equal("DefaultAppPool", (string)after.Descendants("application").Single().Attribute("applicationPool"));
        Assert.Contains("Coult not find application", log);
    }
}
