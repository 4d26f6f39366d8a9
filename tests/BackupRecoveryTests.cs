/*
 * These tests drive the backup and recovery program in two ways: by calling the form's private
 * CreateBackup and RestoreDataBase through reflection, and by running the executable under Mono
 * with command-line switches. Each recovery test seeds a uniquely keyed row holding "vorher"
 * through Rows, changes it to "nachher" after the backup, and expects recovery to bring "vorher"
 * back, or a failed recovery to leave it as it was. Message boxes are gathered by
 * DBVerbindungsTestTests.WithDialogs, and a successful step must show none.
 */
using System;
using System.Data.SqlClient;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using GARTELIX.Global;
using Ionic.Zip;
using TelleRix;
using TelleRix.XML.ZIP;
using Xunit;

/// <summary>GARTELIXBackupRecovery against the SQL Server stand-in (FPV database, fpvadmin login).</summary>
public class BackupRecoveryTests
{
    static object Sql(string statement, params object[] values)
    {
        using (var connection = new SqlConnection(GlobalStatics.getDefaultTemplate_GARTELIX("localhost", null)))
        using (var command = new SqlCommand(statement, connection))
        {
            for (int i = 0; i < values.Length; i++) command.Parameters.AddWithValue("@p" + i, values[i]);
            connection.Open();
            return command.ExecuteScalar();
        }
    }

    /// <summary>A probe row (returned key, value "vorher") and enough rows that the backup zip passes the 1000-byte check.</summary>
    static string Rows()
    {
        // The 32 hex digits of the GUID keep each test's rows apart from those of other tests and
        // earlier runs.
        string key = "Probe" + Guid.NewGuid().ToString("N");
        Sql("INSERT INTO app_cfg (CFG_Key, CFG_Value) VALUES (@p0, 'vorher')", key);
        // Each of the 30 rows gets two random GUID strings (72 characters), which compress poorly
        // and so keep the backup large; names run key+"0" to key+"29".
        for (int i = 0; i < 30; i++)
            Sql("INSERT INTO Sync_Globals_Settings_Sicherung (VariableName, teilsystem, Einstellung) VALUES (@p0, 'PRV', @p1)", key + i, Guid.NewGuid().ToString() + Guid.NewGuid());
        return key;
    }

    static string Value(string key) { return (string)Sql("SELECT CFG_Value FROM app_cfg WHERE CFG_Key = @p0", key); }

    static string Folder()
    {
        // Each call makes a new, empty folder with a random name.
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        return dir;
    }

    static bool Run(Form form, string method, params object[] args)
    {
        // Looks up a non-public instance method by name and casts its result to bool; an exception
        // thrown inside it arrives wrapped in a TargetInvocationException.
        return (bool)form.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, args);
    }

    [Fact]
    public void BackupThenRecoveryThroughTheFormBringsTheRowBack()
    {
        string key = Rows(), dir = Folder(), file = Path.Combine(dir, "test.sdf");
        using (var form = new BackupRestoreForm(new string[0]))
        {
            // Whatever the form placed in its txtUserName and txtPassword boxes is passed on as
            // server and database.
            string server = FoundationTests.Find<TextBox>(form, "txtUserName").Text, database = FoundationTests.Find<TextBox>(form, "txtPassword").Text;
            Assert.Empty(DBVerbindungsTestTests.WithDialogs(() => Assert.True(Run(form, "CreateBackup", file, server, database))));
            // The backup file is AES-encrypted as a whole, so it is decrypted before it can be
            // read as a zip.
            using (var zip = ZipFile.Read(new MemoryStream(AESEncryptor.Decrypt(File.ReadAllBytes(file)))))
            {
                var entry = zip[GlobalStatics.getSpecialData("BackupFile")];
                // The entry is password-protected: extracting fails without the password and
                // succeeds once TabellenIndex[0] is set.
                Assert.Throws<BadPasswordException>(() => entry.Extract(new MemoryStream()));
                zip.Password = CrossProjectStatics.TabellenIndex[0];
                entry.Extract(new MemoryStream());
            }
            // Changing the row after the backup lets the restore show that it really replaced the
            // data.
            Sql("UPDATE app_cfg SET CFG_Value = 'nachher' WHERE CFG_Key = @p0", key);

            Assert.Empty(DBVerbindungsTestTests.WithDialogs(() => Assert.True(Run(form, "RestoreDataBase", file, dir, server, database))));
        }
        Assert.Equal("vorher", Value(key));
    }

    [Fact]
    public void RecoveryFromAFileThatIsNoBackupFailsWithTheMessageAndKeepsTheDatabase()
    {
        // A plain text file, so the restore fails at reading it as a backup.
        string key = Rows(), bad = Path.Combine(Folder(), "kein.sdf");
        File.WriteAllText(bad, "kein zip");
        using (var form = new BackupRestoreForm(new string[0]))
        {
            string server = FoundationTests.Find<TextBox>(form, "txtUserName").Text, database = FoundationTests.Find<TextBox>(form, "txtPassword").Text;
            var texts = DBVerbindungsTestTests.WithDialogs(() => Assert.False(Run(form, "RestoreDataBase", bad, Folder(), server, database)));
            Assert.Contains("Die Wiederherstellung aus der Sicherungsdatei ist fehlgeschlagen.", Assert.Single(texts));
        }
        Assert.Equal("vorher", Value(key));
    }

    [Fact]
    public void CommandLineBackupToAFolderThenRecoveryFromTheFile()
    {
        string key = Rows(), dir = Folder();
        // The folder is quoted so that a temp path with spaces stays a single argument.
        var backup = NorsaVanTests.Mono("GARTELIXBackupRecovery.exe", "-BACKUP -PATH:\"" + dir + "\"");
        // WaitForExit returns false after two minutes, failing the test instead of hanging it.
        Assert.True(backup.WaitForExit(120000));
        Assert.Equal(0, backup.ExitCode);
        // The program chooses the file name, so the test expects exactly one .backup file in the
        // new folder.
        string file = Assert.Single(Directory.GetFiles(dir, "*.backup"));
        Sql("UPDATE app_cfg SET CFG_Value = 'nachher' WHERE CFG_Key = @p0", key);

        var recovery = NorsaVanTests.Mono("GARTELIXBackupRecovery.exe", "-RECOVERY:\"" + file + "\" -PATH:\"" + Folder() + "\"");
        Assert.True(recovery.WaitForExit(120000));
        Assert.Equal(0, recovery.ExitCode);
        Assert.Equal("vorher", Value(key));
    }

    [Fact]
    public void AutoModeKeepsTheProgramsLoginAndDisablesOthers()
    {
        string other = "extra" + Guid.NewGuid().ToString("N").Substring(0, 8);
        // A login name can't be passed as an SQL parameter, so it is written into the statement;
        // the hex suffix keeps it to letters and digits.
        Sql("CREATE LOGIN [" + other + "] WITH PASSWORD = N'Extra-Pass1'");
        var auto = NorsaVanTests.Mono("GARTELIXBackupRecovery.exe", "-AUTOMODE");
        Assert.True(auto.WaitForExit(120000));
        Assert.Equal(0, auto.ExitCode);

        // The program's own login still connects after auto mode.
        Assert.Equal(1, Convert.ToInt32(Sql("SELECT 1")));
        // The same connection string with the other login's credentials must now be refused.
        var login = new SqlConnectionStringBuilder(GlobalStatics.getDefaultTemplate_GARTELIX("localhost", null)) { UserID = other, Password = "Extra-Pass1" };
        using (var connection = new SqlConnection(login.ConnectionString))
            Assert.Contains("Login failed", Assert.Throws<SqlException>(() => connection.Open()).Message);
    }
}
