using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DBVerbindungsTest;
using GARTELIX.Global;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>DBVerbindungsTest against the SQL Server stand-in that .ci/run starts on 127.0.0.1.</summary>
public class DBVerbindungsTestTests
{
    /// <summary>Runs action; every modal window it opens is handed to onDialog and closed. Returns the message box texts.</summary>
    internal static List<string> WithDialogs(Action action, Action<Form> onDialog = null)
    {
        var texts = new List<string>();
        var timer = new Timer { Interval = 200 };
        timer.Tick += (s, e) =>
        {
            // The list is copied first because closing a dialog removes it from OpenForms.
            foreach (Form dialog in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
            {
                // Only message boxes carry the msgbox_text field; any other modal window goes to
                // onDialog, or is simply closed when there is none.
                var text = dialog.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance);
                if (text != null) texts.Add((string)text.GetValue(dialog));
                else onDialog?.Invoke(dialog);
                dialog.Close();
            }
        };
        timer.Start();
        // The timer is disposed even when the action throws, so it can't close later tests'
        // dialogs.
        try { action(); }
        finally { timer.Dispose(); }
        return texts;
    }

    static DatabaseConnectionForm Form(string password)
    {
        var form = new DatabaseConnectionForm();
        FoundationTests.Find<TextBox>(form, "tBSERVERNAME").Text = "127.0.0.1";
        FoundationTests.Find<TextBox>(form, "tBDatenbank").Text = GlobalStatics.getSpecialData("DBConst.SPECIAL_DATA_DB_BACKUPFILENAME");
        var box = FoundationTests.Find<TextBox>(form, "tBPasswort");
        // The password box is enabled before the text is set, and the form is shown so that
        // PerformClick on its buttons takes effect.
        box.Enabled = true;
        box.Text = password;
        form.Show();
        return form;
    }

    [Fact]
    public void ConnectionTestWithTheLoginsPasswordSaysOk()
    {
        // The right password yields exactly one message, "OK.".
        using (var form = Form(GlobalStatics.getSpecialData("SPECIAL_DATA_KEY")))
            Assert.Equal(new[] { "OK." }, WithDialogs(FoundationTests.Find<Button>(form, "bCheck").PerformClick));
    }

    [Fact]
    public void ConnectionTestWithAWrongPasswordWritesTheErrorFileMasked()
    {
        string file = Path.Combine(Application.StartupPath, "DBVerbindungsTestFehler.txt");
        // Deleting the old file makes the read below see only this run's output.
        File.Delete(file);
        using (var form = Form("Wrong-Secret"))
        {
            var texts = WithDialogs(FoundationTests.Find<Button>(form, "bCheck").PerformClick);
            Assert.Contains("Login failed", Assert.Single(texts));
        }
        string written = File.ReadAllText(file);
        Assert.Contains("Login failed", written);
        // The error file must not contain the password that was typed.
        Assert.DoesNotContain("Wrong-Secret", written);
    }

    [Fact]
    public void QueryFormRunsStatementsAndShowsTheSelectInTheGrid()
    {
        string table = "t" + Guid.NewGuid().ToString("N");
        var shown = new List<string>();
        using (var form = Form(GlobalStatics.getSpecialData("SPECIAL_DATA_KEY")))
        {
            // bVerify opens the query dialog; the callback fills it in and clicks through it
            // before the dialog is closed.
            var errors = WithDialogs(FoundationTests.Find<Button>(form, "bVerify").PerformClick, query =>
            {
                FoundationTests.Find<TextBox>(query, "tBImmExecSQL").Text =
                    "CREATE TABLE " + table + " (id INT, name NVARCHAR(50));\r\nINSERT INTO " + table + " VALUES (1, N'eins');\r\nINSERT INTO " + table + " VALUES (2, N'zwei')";
                FoundationTests.Find<Button>(query, "b_ExecSQLImmediate").PerformClick();
                FoundationTests.Find<TextBox>(query, "tBSQL").Text = "SELECT id, name FROM " + table + " ORDER BY id";
                FoundationTests.Find<Button>(query, "b_Select").PerformClick();
                foreach (DataGridViewRow row in FoundationTests.Find<DataGridView>(query, "dGV_Result").Rows)
                    if (!row.IsNewRow) shown.Add(row.Cells[0].Value + ":" + row.Cells[1].Value);
            });
            Assert.Empty(errors);
        }
        Assert.Equal(new[] { "1:eins", "2:zwei" }, shown);

        // A failed login shows its message instead of the dialog.
        using (var form = Form("Wrong-Secret"))
            Assert.Contains("Login failed", Assert.Single(WithDialogs(FoundationTests.Find<Button>(form, "bVerify").PerformClick)));
    }
}
