/*
 * Runs EidAnmeldung.exe and EidCallback.exe as child processes under Mono and checks their exit
 * codes, the provider log and the supervisor rows they leave in systemparameter. All tests share
 * one database, so each test that relies on the supervisor rows empties them first through
 * NoSupervisor. The switch-off case restores IstEidAktive in a finally block so that later tests
 * still see eID enabled. Argument encrypts the text as the caller does, and Exit bounds every wait
 * to one minute.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using EidCommon;
using Xunit;

/// <summary>EidAnmeldung against the SQL stand-in (eID parameters in systemparameter) and the ID Austria stand-ins (/eid/ of 001_part/serve.sh).</summary>
public class EidAnmeldungTests
{
    /// <summary>
    /// Used inside the encrypted argument of EidAnmeldung and as the first argument of EidCallback,
    /// so both programs reach the same database.
    /// </summary>
    const string ConnectionString = @"Data Source=localhost\SQLEXPRESS;Initial Catalog=FPV;User ID=fpvuser;Password=Fpv-Pass1";

    /// <summary>The program's argument: "FSID:Base64(connection string)", encrypted as the caller does.</summary>
    static string Argument(string plain) { return EidCryptography.EncodeContentByPhrase(plain); }

    /// <summary>
    /// The FSID 1234, a colon, then the connection string as Base64 of its UTF-8 bytes, with the
    /// whole text encrypted afterwards; each failing case in the first test breaks one of these
    /// layers.
    /// </summary>
    static string Good { get { return Argument("1234:" + Convert.ToBase64String(Encoding.UTF8.GetBytes(ConnectionString))); } }

    /// <summary>
    /// Fails the test if the process runs past 60 seconds instead of blocking it forever; ExitCode
    /// is read only after the wait, because it throws for a process still running.
    /// </summary>
    static int Exit(Process process)
    {
        Assert.True(process.WaitForExit(60000));
        return process.ExitCode;
    }

    /// <summary>No supervisor signed in: the supervisor's rows empty, as a sign-off leaves them.</summary>
    static void NoSupervisor()
    {
        // Empties the seven rows a signed-in supervisor fills, so the callback test starts from
        // the same state whatever earlier runs left.
        ServiceTests.Sql("UPDATE systemparameter SET wert = '' WHERE name IN ('Aufsichtsperson', 'BenutzerId', 'Name', 'WorkstationName', 'AnmeldeDatum', 'IstEidAnmeldung', 'BPK')");
    }

    static string Parameter(string name) { return (string)ServiceTests.Sql("SELECT wert FROM systemparameter WHERE name = @p0", name); }

    [Fact]
    public void ArgumentsThatAreMissingUndecryptableOrMalformedAndEidSwitchedOffEndWithTheirExitCodes()
    {
        // Codes 160 to 163 go one layer deeper each: no argument, text that does not decrypt,
        // decrypted text without the FSID:Base64 form, and a well-formed argument while eID is
        // switched off.
        Assert.Equal(160, Exit(NorsaVanTests.Mono("EidAnmeldung.exe", "")));
        Assert.Equal(161, Exit(NorsaVanTests.Mono("EidAnmeldung.exe", "kein-schluessel")));
        Assert.Equal(162, Exit(NorsaVanTests.Mono("EidAnmeldung.exe", Argument("kein Format"))));
        ServiceTests.Sql("UPDATE systemparameter SET wert = '0' WHERE name = 'IstEidAktive'");
        // The finally block turns eID back on even when the assertion fails, because the other
        // tests need it.
        try { Assert.Equal(163, Exit(NorsaVanTests.Mono("EidAnmeldung.exe", Good))); }
        finally { ServiceTests.Sql("UPDATE systemparameter SET wert = '1' WHERE name = 'IstEidAktive'"); }
    }

    [Fact]
    public void AGoodArgumentPreparesTheLoginAtTheProvider()
    {
        NoSupervisor();
        // The program logs to a daily file in the temp folder; its length before the run marks
        // where this run's lines begin.
        string log = Path.Combine(Path.GetTempPath(), string.Format("IdAustriaServiceLog_local_{0:yyyy_MM_dd}.txt", DateTime.Now));
        long before = File.Exists(log) ? new FileInfo(log).Length : 0;
        using (var process = NorsaVanTests.Mono("EidAnmeldung.exe", Good))
        {
            string added = string.Empty;
            // Polls at most 60 times, 500 ms apart, and stops as soon as the login page line has
            // appeared.
            for (int i = 0; i < 60 && !added.Contains("Anmeldeseite"); i++)
            {
                Thread.Sleep(500);
                // FileShare.ReadWrite allows reading while the program still holds the file open;
                // only the text past the earlier length is taken.
                if (File.Exists(log)) using (var reader = new StreamReader(new FileStream(log, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))) { reader.BaseStream.Seek(before, SeekOrigin.Begin); added = reader.ReadToEnd(); }
            }
            // The program may still be waiting for the sign-in, so it is killed once the log has
            // been read.
            if (!process.HasExited) process.Kill();
            Assert.Contains("Schritt 1.1 Anmeldeseite: http://localhost:8080/eid/Authorize.ashx?response_type=code", added);
            Assert.Contains("client_id=fpv-client", added);
            Assert.Contains("redirect_uri=http%3A%2F%2Flocalhost%3A8080%2Feid%2FIdTokenService.asmx", added);
        }
    }

    [Fact]
    public void TheCallbacksCodeBringsTheIdTokenAndStoresTheSupervisor()
    {
        // Builds the two arguments of EidCallback: the quoted connection string and a callback URL
        // whose code is the person text in URL-safe Base64, without padding, with + turned into -
        // and / into _. For example, the bytes of "~~~" encode to "fn5+", which becomes "fn5-".
        Func<string, string> callback = person => "\"" + ConnectionString + "\" \"http://localhost:8080/eid/IdTokenService.asmx?code="
            + Convert.ToBase64String(Encoding.UTF8.GetBytes(person)).TrimEnd('=').Replace('+', '-').Replace('/', '_') + "&state=s1\"";
        // A fresh bPK each run keeps rows from earlier runs from matching; the unknown one adds a
        // trailing X, so no user row carries it.
        string known = "BPK" + Guid.NewGuid().ToString("N").Substring(0, 8), unknown = known + "X";
        // A random ID from 1000 to 99,999,999 makes a clash with an earlier run's row unlikely,
        // though not impossible.
        int id = new Random().Next(1000, 100000000);
        ServiceTests.Sql("INSERT INTO FPV_Benutzer (ID, Vorname, Zuname, BPK, IstAdmin, AdminUserIsUser) VALUES (@p0, 'Maria', 'Muster', @p1, 1, 2)", id, known);
        NoSupervisor();

        // A person the program does not know as supervisor: 200, the bPK is kept.
        Assert.Equal(200, Exit(NorsaVanTests.Mono("EidCallback.exe", callback(unknown))));
        Assert.Equal(unknown, Parameter("BPK"));
        // A token body with URL-safe base64 characters ("~~~" gives "-") is read the same way.
        Assert.Equal(200, Exit(NorsaVanTests.Mono("EidCallback.exe", callback(unknown + "~~~~~"))));
        // A code the token service refuses: 122, and the stored supervisor rows stay as they were.
        Assert.Equal(122, Exit(NorsaVanTests.Mono("EidCallback.exe", callback(unknown).Replace("?code=", "?code=!!"))));
        Assert.Equal(unknown + "~~~~~", Parameter("BPK"));

        // With the bPK of the inserted user, exit code 0 comes with that user's ID, the sign-in
        // kind, the name and this machine's name in the rows.
        Assert.Equal(0, Exit(NorsaVanTests.Mono("EidCallback.exe", callback(known))));
        Assert.Equal(id.ToString(), Parameter("BenutzerId"));
        Assert.Equal("_IdManager", Parameter("IstEidAnmeldung"));
        // The name row begins with the surname in upper case.
        Assert.StartsWith("MUSTER, Bpk: ", Parameter("Name"));
        Assert.Equal(Environment.MachineName, Parameter("WorkstationName"));

        // The same supervisor again: signed off (0, the rows emptied); a sign-in after it works.
        Assert.Equal(0, Exit(NorsaVanTests.Mono("EidCallback.exe", callback(known))));
        Assert.Equal("", Parameter("BenutzerId"));
        Assert.Equal(0, Exit(NorsaVanTests.Mono("EidCallback.exe", callback(known))));
        Assert.Equal(id.ToString(), Parameter("BenutzerId"));
    }
}
