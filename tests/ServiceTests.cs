/*
 * The tests call a SOAP web service over HTTP and check its answers against rows in a SQL
 * database, files in the service's folders and processes the service starts or looks for. Soap
 * posts one SOAP 1.1 envelope and returns the raw answer, including a fault's text. Result takes
 * the text out of the method's Result element, and Sql runs one parameterised scalar query. Many
 * tests count matching systemlog rows before and after a call, which shows whether that call
 * logged a given message. ExamRuleTests calls the business layer directly and seeds its tables
 * through ServiceTests.Sql.
 */
using System;
using System.Collections;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using FahrpruefungVerwaltung;
using GARTELIX.Global;
using Microsoft.Win32;
using TelleRix.XML;
using Xunit;

/// <summary>The FPV web service as .ci/run hosts it (001_part/serve.sh: nginx and fastcgi-mono-server4 on 127.0.0.1:8080).</summary>
public class ServiceTests
{
    const string Url = "http://127.0.0.1:8080/Service.asmx";
    /// <summary>
    /// The keys the tests send as the accepted transaction keys; every test also sends "falsch" to
    /// show that a different key is refused.
    /// </summary>
    const string BackupKey = "Backup-Trans-Key2", MigrationKey = "Migration-Key1";

    /// <summary>A SOAP 1.1 call; the answer's body, or the fault's text.</summary>
    static string Soap(string method, string body)
    {
        using (var client = new WebClient { Encoding = Encoding.UTF8 })
        {
            client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
            // SOAP 1.1 picks the operation by this header, a quoted URI made of the service
            // namespace and the method name.
            client.Headers["SOAPAction"] = "\"http://fpv.example/fpvservice/" + method + "\"";
            try
            {
                // The body is pasted in unescaped, so a caller must escape any XML that travels
                // inside a parameter value itself, as the examresult and loglist tests do with
                // Xml.
                return client.UploadString(Url, "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><"
                    + method + " xmlns=\"http://fpv.example/fpvservice\">" + body + "</" + method + "></soap:Body></soap:Envelope>");
            }
            catch (WebException e) when (e.Response != null)
            {
                // A SOAP fault comes back with an HTTP error status, so WebClient throws; reading
                // the error response returns the fault envelope for the tests to inspect. The when
                // filter lets errors with no response, such as a refused connection, propagate.
                using (var reader = new StreamReader(e.Response.GetResponseStream())) return reader.ReadToEnd();
            }
        }
    }

    /// <summary>
    /// Returns "" for an empty self-closing Result element, null when there is no Result element
    /// (for example in a fault), and otherwise the decoded inner text.
    /// </summary>
    static string Result(string method, string body)
    {
        string answer = Soap(method, body);
        if (answer.Contains("<" + method + "Result />")) return "";
        int start = answer.IndexOf("<" + method + "Result>"), end = answer.IndexOf("</" + method + "Result>");
        // The offset method.Length + 8 skips "<", the name and "Result>" (1 + 7 characters); for
        // checkUpdateUser (15 characters) the text starts 23 characters after start. This only
        // works when the element has no attributes and no namespace prefix. HtmlDecode turns
        // escaped content such as &lt; back into markup.
        return start < 0 ? null : WebUtility.HtmlDecode(answer.Substring(start + method.Length + 8, end - start - method.Length - 8));
    }

    /// <summary>
    /// Escapes &lt;, &gt;, &amp; and quotes, so that a whole XML document can be sent as the text
    /// of one parameter.
    /// </summary>
    static string Xml(string text) { return WebUtility.HtmlEncode(text); }

    internal static object Sql(string statement, params object[] values)
    {
        using (var connection = new SqlConnection(GlobalStatics.getDefaultTemplate_GARTELIX("localhost")))
        using (var command = new SqlCommand(statement, connection))
        {
            for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
            connection.Open();
            return command.ExecuteScalar();
        }
    }

    /// <summary>
    /// Counts log messages that contain the text. Because it matches with LIKE, a % or _ in the
    /// text would act as a wildcard.
    /// </summary>
    static int LogRows(string text) { return Convert.ToInt32(Sql("SELECT COUNT(*) FROM systemlog WHERE meldung LIKE @p0", "%" + text + "%")); }

    /// <summary>The service's folders, below the install root that serve.sh enters in the registry.</summary>
    static string Folder(string name)
    {
        // Reads the install root from the 32-bit registry view; if the key is missing, OpenSubKey
        // returns null and the call throws.
        return Path.Combine((string)Registry.LocalMachine.OpenSubKey(@"Software\Wow6432Node\FSNET\FPVServer").GetValue("Install_Root"), name);
    }

    [Fact]
    public void IsConnectionOkOverSoapAndHttpGetAnswersWhetherTheParameterIsSet()
    {
        Assert.Equal("true", Result("CYVEFENIsConnectionOK", "<param>PPC1</param>"));
        // A parameter that holds only whitespace counts as not set.
        Assert.Equal("false", Result("CYVEFENIsConnectionOK", "<param> </param>"));
        using (var client = new WebClient { Encoding = Encoding.UTF8 })
        {
            // The HTTP GET form answers with a bare boolean element rather than a SOAP envelope,
            // so only the tail of that element is matched.
            Assert.Contains(">true</boolean>", client.DownloadString(Url + "/CYVEFENIsConnectionOK?param=PPC1"));
            Assert.Contains(">false</boolean>", client.DownloadString(Url + "/CYVEFENIsConnectionOK?param="));
        }
    }

    [Fact]
    public void InitServiceStoresTheCertificatesSerialWithoutAnError()
    {
        // The answer is ignored; only the service's start-up work matters here, which stores the
        // serial and logs any failed initialisation.
        Soap("CYVEFENIsConnectionOK", "<param>PPC1</param>");
        Assert.NotEqual("", Sql("SELECT wert FROM systemparameter WHERE name = 'CERTSERIAL' AND teilsystem = 'COMMON'"));
        Assert.Equal(0, LogRows("All initializations caused error"));
    }

    [Fact]
    public void ExamCandidatesEndInAFaultAtTheHiddenCandidateQuery()
    {
        string answer = Soap("CYVEFENGetExamCandidatesList", "<teilsyskenn>PPC1</teilsyskenn><versnr>1</versnr><code>1</code>");
        Assert.Contains("<soap:Fault>", answer);
        // The fault text carries this numeric id, which the test matches as it stands.
        Assert.Contains("-2118742904", answer);
    }

    [Fact]
    public void SetPpcOnlineOfflineRecordsTheSubsystem()
    {
        // A random suffix gives each run its own subsystem row, so the query cannot match a row
        // left by an earlier run.
        string kennung = "PPC" + Guid.NewGuid().ToString("N").Substring(0, 6);
        Soap("CYVEFENSetPPCOnlineOffline", "<teilsyskenn>" + kennung + "</teilsyskenn><versnr>2.1.0</versnr><online>true</online>");
        Assert.Equal("2.1.0", Sql("SELECT Komponenten_Version FROM TeilSysteme WHERE TeilSystem_Kennung = @p0 AND Online = 1", kennung));
    }

    [Fact]
    public void MethodsOnHiddenSqlEndInTheirStringIds()
    {
        Assert.Contains("-2118734797", Soap("CYVEFENGetUpdateListForPPCTeilsystem", "<teilsyskenn>PPC1</teilsyskenn><versnr>2.1.0</versnr>"));
        Assert.Contains("-2118749877", Soap("CYVEFENGetExamResult", "<teilsyskenn>PPC1</teilsyskenn><antragsnr>4711</antragsnr><termin>2026-12-14T09:00:00</termin>"));
        Assert.Contains("-2118743478", Soap("CYVEFENIsCandidatValid", "<teilsyskenn>PPC1</teilsyskenn><antragsnr>4711</antragsnr><termin>2026-12-14T09:00:00</termin>"));
        // Counting before and after shows that GetExamQuery writes exactly one log row with the
        // same id that GetExamResult's fault carries, while its answer has no Result element at
        // all.
        int before = LogRows("-2118749877");
        Assert.Null(Result("CYVEFENGetExamQuery", "<teilsyskenn>PPC1</teilsyskenn><antragsnr>4711</antragsnr><termin>2026-12-14T09:00:00</termin>"));
        Assert.Equal(before + 1, LogRows("-2118749877"));
    }

    [Fact]
    public void DgsVideoComesFromTheDgsFolder()
    {
        // A GUID name keeps this run's file apart from files that earlier runs left in the folder.
        string name = Guid.NewGuid().ToString("N") + ".mp4";
        File.WriteAllText(Path.Combine(Folder("DGSVIDEO"), name), "VIDEO-123");
        Assert.Equal("VIDEO-123", Encoding.ASCII.GetString(Convert.FromBase64String(Result("CYVEFENGetDgsVideo", "<teilsyskenn>PPC1</teilsyskenn><videoName>" + name + "</videoName>"))));
        // A file that is not in the folder gives an answer with no Result element.
        Assert.Null(Result("CYVEFENGetDgsVideo", "<teilsyskenn>PPC1</teilsyskenn><videoName>fehlt.mp4</videoName>"));
    }

    [Fact]
    public void SaveExamResultValidatesTheResultBeforeTheHiddenExamLookup()
    {
        int invalid = LogRows("Prüfungsergebnis ungültig"), lookup = LogRows("-2118749877");
        // A result that passes validation logs nothing as invalid but adds one lookup row. The
        // date that cannot be parsed below adds one "ungültig" row. Both calls return the same
        // not-saved message.
        string valid = Result("CYVEFENSaveExamResult", "<teilsyskenn>PPC1</teilsyskenn><antragsnr>4711</antragsnr><examresult>" + Xml("<ExamResult><AntragsNummer>4711</AntragsNummer></ExamResult>") + "</examresult>");
        Assert.Equal(invalid, LogRows("Prüfungsergebnis ungültig"));
        Assert.Equal(lookup + 1, LogRows("-2118749877"));
        string wrong = Result("CYVEFENSaveExamResult", "<teilsyskenn>PPC1</teilsyskenn><antragsnr>4711</antragsnr><examresult>" + Xml("<ExamResult><GebDatum>kein Datum</GebDatum></ExamResult>") + "</examresult>");
        Assert.Equal(invalid + 1, LogRows("Prüfungsergebnis ungültig"));
        Assert.Equal("Das Prüfungsergebnis wurde nicht gespeichert.", valid);
        Assert.Equal(valid, wrong);
    }

    [Fact]
    public void SaveLogListWritesEachEntryToTheSystemLog()
    {
        string text = "Prüfung gestartet " + Guid.NewGuid().ToString("N");
        Soap("CYVEFENSaveLogList", "<teilsyskenn>PPC9</teilsyskenn><antragsnr>4711</antragsnr><loglist>" + Xml("<LogList Teilsystemkennung=\"PPC9\" Version=\"2.1\"><Log Zeit=\"2026-12-14T09:01:02\" Level=\"2\" Text=\"" + text + "\" BenutzerIdentifikation=\"AP1\" /></LogList>") + "</loglist>");
        // The query shows how one Log entry is stored: Text goes to meldung, Level to logger,
        // Teilsystemkennung to applserver, the antragsnr to meldungscode and
        // BenutzerIdentifikation to klasse.
        Assert.Equal("AP1", Sql("SELECT klasse FROM systemlog WHERE meldung = @p0 AND logger = 2 AND applserver = 'PPC9' AND meldungscode = '4711'", text));
    }

    [Fact]
    public void IsSignatureOkAcceptsAnUnchangedSignedStringOnly()
    {
        // Signed as the service signs its answers, with its certificate CN=FPVService.
        string signed = XMLCrypto.signString("<ExamCandidates />", "FPVService", new XMLValidationResult());
        // An empty answer means the check reported no error.
        Assert.Equal("", Result("CYVEFENIsSignatureOK", "<signedString>" + signed + "</signedString>"));
        byte[] changed = Convert.FromBase64String(signed);
        // Flips the lowest bit of the first letter of the signed content, so 'E' (0x45) becomes
        // 'D' (0x44). ASCII decoding maps one byte to one character, so the text index is also the
        // byte index.
        changed[Encoding.ASCII.GetString(changed).IndexOf("ExamCandidates")] ^= 1;
        Assert.NotEqual("", Result("CYVEFENIsSignatureOK", "<signedString>" + Convert.ToBase64String(changed) + "</signedString>"));
    }

    [Fact]
    public void GenerateBackupChecksTheKeyAndBacksTheDatabaseUp()
    {
        Assert.Equal("Die Sicherung ist fehlgeschlagen: Ungültiger Transaktionsschlüssel.", Result("CYVEFENGenerateBackup", "<backupTransactionKey>falsch</backupTransactionKey>"));
        string mark = "vor der Sicherung " + Guid.NewGuid().ToString("N");
        // The marker row is written before the backup, so finding it in the file shows that the
        // backup holds current data.
        Sql("INSERT INTO systemlog (meldungszeitpunkt, klasse, thread, logger, meldung) VALUES (GETDATE(), 'ServiceTests', '-', 1, @p0)", mark);
        string file = Result("CYVEFENGenerateBackup", "<backupTransactionKey>" + BackupKey + "</backupTransactionKey>");
        // The returned name is fourteen digits followed by ".backup".
        Assert.Matches(@"^\d{14}\.backup$", file);
        // The SQL stand-in's backup is a copy of the database's SQLite file, which keeps text as UTF-8.
        Assert.Contains(mark, Encoding.UTF8.GetString(File.ReadAllBytes(Path.Combine(Folder("USER_BACKUP_FOLDER"), file))));
    }

    [Fact]
    public void UpdateDbModuleRunsTheBackupFirstAndEndsAtTheHiddenUpdateProgram()
    {
        int backups = LogRows("Backup fertig");
        // With a wrong key the call answers false before any backup runs, so the count stays the
        // same.
        Assert.Equal("false", Result("CYVEFENUpdateDBModule", "<dbInstallVersion>30.4</dbInstallVersion><transactionKey>falsch</transactionKey>"));
        Assert.Equal(backups, LogRows("Backup fertig"));
        // With this other key the backup runs and logs one row, yet the call still answers false.
        Assert.Equal("false", Result("CYVEFENUpdateDBModule", "<dbInstallVersion>30.4</dbInstallVersion><transactionKey>Backup-Trans-Key1</transactionKey>"));
        Assert.Equal(backups + 1, LogRows("Backup fertig"));
    }

    [Fact]
    public void IsDbUpdateRunningLooksForTheUpdateProcess()
    {
        Assert.Equal("false", Result("CYVEFENIsDBUpdateRunning", "<transactionKey>" + BackupKey + "</transactionKey>"));
        // Copies sleep under the updater's file name in a fresh temp folder, so a process with
        // that name runs for 30 seconds and the service can find it by name.
        string updater = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName(), GlobalStatics.UPDATE_FSODB_EXECUTABLE_FILENAME);
        Directory.CreateDirectory(Path.GetDirectoryName(updater));
        File.Copy("/bin/sleep", updater);
        using (var running = Process.Start(updater, "30"))
        {
            // Gives the started process time to show up before the service looks for it.
            Thread.Sleep(500);
            Assert.Equal("true", Result("CYVEFENIsDBUpdateRunning", "<transactionKey>" + BackupKey + "</transactionKey>"));
            Assert.Equal("false", Result("CYVEFENIsDBUpdateRunning", "<transactionKey>falsch</transactionKey>"));
            // Kill ends the process; disposing it at the end of using only releases the handle.
            running.Kill();
        }
    }

    [Fact]
    public void CheckUpdateUserAnswersForTheRightKeyOnly()
    {
        Assert.Equal("true", Result("checkUpdateUser", "<transactionKey>" + BackupKey + "</transactionKey>"));
        Assert.Equal("false", Result("checkUpdateUser", "<transactionKey>falsch</transactionKey>"));
    }

    [Fact]
    public void StartMigrationRunsThePackFromTheMigrationsFolder()
    {
        // The pack is a shell; its argument (the hidden string's digits) names the script it runs
        // in the MIGRATIONS folder, which notes that it ran and goes on for a while.
        string name = "pack" + Guid.NewGuid().ToString("N").Substring(0, 6), folder = Folder("MIGRATIONS"), output = Path.Combine(folder, name + ".out");
        // The pack is a copy of the shell under a unique name, so the service runs the shell with
        // the script name as its argument.
        File.Copy("/bin/sh", Path.Combine(folder, name), true);
        File.WriteAllText(Path.Combine(folder, "1257032694"), "echo \"$0\" > '" + output + "'\nsleep 5\n");

        Assert.Equal("false", Result("startMigration", "<transactionKeyMigrationPack>falsch</transactionKeyMigrationPack><migrationPack>" + name + "</migrationPack>"));
        // A name that climbs out of the folder with "../" is refused even with the right key.
        Assert.Equal("false", Result("startMigration", "<transactionKeyMigrationPack>" + MigrationKey + "</transactionKeyMigrationPack><migrationPack>../" + name + "</migrationPack>"));
        Assert.Equal("true", Result("startMigration", "<transactionKeyMigrationPack>" + MigrationKey + "</transactionKeyMigrationPack><migrationPack>" + name + "</migrationPack>"));
        // $0 is the script path exactly as passed, so the bare name shows that the pack ran with
        // the MIGRATIONS folder as its working directory.
        Assert.Equal("1257032694", File.ReadAllText(output).Trim());
        // The script's five-second sleep keeps the pack running while this check looks for it.
        Assert.Equal("true", Result("CYVEFENIsMigrationPackUpdateRunning", "<transactionKeyMigrationPack>" + MigrationKey + "</transactionKeyMigrationPack><migrationPack>" + name + "</migrationPack>"));
        Assert.Equal("false", Result("CYVEFENIsMigrationPackUpdateRunning", "<transactionKeyMigrationPack>" + MigrationKey + "</transactionKeyMigrationPack><migrationPack>fehlt</migrationPack>"));
    }
}

/// <summary>Rules the exams rest on, through the business layer against the SQL Server stand-in.</summary>
public class ExamRuleTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so every test starts with the database host set
    /// to localhost.
    /// </summary>
    public ExamRuleTests() { InstanceSettings.CustomClientSettings.GARTELIX_DBMODULE_HOST1 = "localhost"; }

    /// <summary>
    /// The range keeps an id plus the small offsets the tests add within int.
    /// </summary>
    static int NewId() { return new Random().Next(100000, 900000000); }

    [Fact]
    public void CheckAnswerGivesThePointsOnlyWhenEveryAnswerIsMarkedRight()
    {
        int frage = NewId();
        for (int i = 0; i < 4; i++)
        {
            ServiceTests.Sql("INSERT INTO Fragen_Antwort (Antwort_ID, Fragen_ID, Fragen_Version) VALUES (@p0, @p1, 1)", frage + i, frage);
            ServiceTests.Sql("INSERT INTO Fragen_Antwort_Punkte (Antwort_ID, Punkte, Richtig) VALUES (@p0, @p1, @p2)", frage + i, i + 1, i % 2 == 0);
        }
        // Answers 0 and 2 are the right ones (i % 2 == 0), worth 1 and 3 points. Marking exactly
        // those gives 4, which equals 1 + 3. Marking one wrong answer as well, or leaving one
        // right answer out, gives 0.
        Assert.Equal(4, PruefungUtil.CheckAnswer(frage, 1, new ArrayList { 1, 0, 1, 0 }));
        Assert.Equal(0, PruefungUtil.CheckAnswer(frage, 1, new ArrayList { 1, 1, 1, 0 }));
        Assert.Equal(0, PruefungUtil.CheckAnswer(frage, 1, new ArrayList { 1, 0, 0, 0 }));
    }

    [Fact]
    public void FragenTauschenReplacesAQuestionByOneOfTheSameTopicWithAPicture()
    {
        // The question with a picture takes the next id after the one without.
        int liste = NewId(), thema = NewId(), gruppe = NewId(), ohneBild = NewId(), mitBild = ohneBild + 1;
        var termin = new DateTime(2026, 12, 14);
        ServiceTests.Sql("INSERT INTO tblSondernutzunName (id) VALUES (@p0)", liste);
        ServiceTests.Sql("INSERT INTO tblSNThemagruppenThema (Thema_id, themagruppen_id, dtGueltigAb) VALUES (@p0, @p1, '2000-01-01')", thema, gruppe);
        // One question has no picture and difficulty class 2; the other has picture id 77 and
        // class 1. Both share a topic, topic group and list.
        foreach (var (frage, klasse, bild) in new[] { (ohneBild, 2, (object)DBNull.Value), (mitBild, 1, (object)77L) })
        {
            ServiceTests.Sql("INSERT INTO tblSNKatalogFrageThemagruppe (Frage_ID, Thematgruppen_ID) VALUES (@p0, @p1)", frage, gruppe);
            ServiceTests.Sql("INSERT INTO tblTNSondernutzungFrage (Frage_ID, Frage_version, sondernutzungID, sondernutzungDtUntil, dtVon, inSchwierigkeitsklassen, video_chapter, Thema_id, Bezeichnung, Seriennummer, Zivil, Richtig1, Richtig2, Richtig3, Richtig4, Aktiv, BildKlein_ID) "
                + "VALUES (@p0, 1, @p1, '2000-01-01', '2000-01-01', @p2, @p3, @p4, 'Frage', 1, 0, 1, 0, 0, 0, 1, @p5)", frage, liste, klasse, bild is DBNull ? 0 : 3, thema, bild);
        }
        var ohne = new Frage(ohneBild, 1, 1);
        // Loads the question's details as of the given day, which also decides whether it has an
        // image.
        ohne.setDetails(true, termin);
        Assert.False(ohne.hasImage());

        var fragen = new ArrayList { ohne };
        // The swap returns true and puts the question with a picture in place of the one without.
        Assert.True(PruefungUtil.FragenTauschen(1, new ArrayList { ohne }, ref fragen, termin));
        Assert.Equal(mitBild, ((Frage)fragen[0]).Id);
        Assert.True(((Frage)fragen[0]).hasImage());

        fragen = new ArrayList { ohne };
        // The overload with the extra argument 1 returns false and leaves the very same object in
        // the list.
        Assert.False(PruefungUtil.FragenTauschen(1, new ArrayList { ohne }, ref fragen, 1, termin));
        Assert.Same(ohne, fragen[0]);
    }
}
