/*
 * Calls LoginForm's private sign-in steps through reflection, in the order they build on: the
 * logger from the first argument, the eID parameters from the database, then the navigation
 * handler with the callback URL.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

/// <summary>EidCallback CONNECTIONSTRING CALLBACKURL: the sign-in as LoginForm runs it after the provider's callback.</summary>
static class Program
{
    static int Main(string[] args)
    {
        const BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;
        var form = new LoginForm();
        typeof(LoginForm).GetMethod("SetModuleLogger", flags).Invoke(null, new object[] { EidCommon.Logger.StartSqlServerDb(args[0]) });
        typeof(LoginForm).GetMethod("GetEidSystemParametersFromDb", flags).Invoke(form, null);
        typeof(LoginForm).GetMethod("WebBrowser_Navigated", flags).Invoke(form, new object[] { null, new WebBrowserNavigatedEventArgs(new Uri(args[1])) });
        // The tests expect other codes, so -2 shows that the handler returned instead of ending
        // the process.
        return -2;
    }
}
