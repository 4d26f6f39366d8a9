/*
 * Holds the state shared by the partial class: the static database logger set in Form1_Load, the
 * step label used in log entries, the list of navigated URLs, the environment and the
 * configuration dictionary. It also derives the environment from the application settings.
 * Finally, it chooses the Internet Explorer emulation mode that RegisterBrowserEmulation writes to
 * the registry.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using Microsoft.Win32;
using EidCommon;
using EidCommon.Db;
using IdentityModel.OidcClient;
using IdentityModel.Client;
using IdentityModel.OidcClient.Browser;
using IdentityModel.OidcClient.Results;
using IdentityModel.Jwk;

public sealed partial class LoginForm : Form
{
    private static EidDbSqlServer _moduleLogger;
    private string _stepPosition;
    private readonly List<string> _callbackList = new List<string>();
    private bool _bIsTest;
    private ServiceEnvironment _myEnvironment;
    /// <summary>
    /// A supervisor counts as active only when the Aufsichtsperson parameter parses to a positive
    /// integer. No logger, a non-numeric value such as "--", or zero all mean inactive.
    /// </summary>
    public bool IsSupervisorActive()
    {
        int iBenutzerId;
        return GetModuleLogger() is { } logger
            && int.TryParse(logger.GetSpecifiedSystemParameter(NameString.Aufsichtsperson, null).ToString(), out iBenutzerId)
            && iBenutzerId > 0;
    }

    private Dictionary<string, string> _configPars;

    private static EidDbSqlServer GetModuleLogger()
    {
        return _moduleLogger;
    }
    private static void SetModuleLogger(EidDbSqlServer db)
    {
        _moduleLogger = db;
    }

    /// <summary>
    /// Produces only Test or ProdExtern. IsTest is read only when the UseThisUrl setting is on;
    /// otherwise _bIsTest keeps its default false.
    /// </summary>
    private void SetLogOutput()
    {

        if (EidAnmeldung.Properties.Settings.Default.EidAnmeldung_EidWebService_IdTokenService_UseThisUrl)
        {
            _bIsTest = EidAnmeldung.Properties.Settings.Default.IsTest;
            _myEnvironment = _bIsTest ? ServiceEnvironment.Test : ServiceEnvironment.ProdExtern;
        }
        else
        {
            _myEnvironment = ServiceEnvironment.ProdExtern;

        }
    }

    /// <summary>
    /// Opens or creates the key below HKEY_CURRENT_USER\SOFTWARE and writes the value as a DWORD
    /// named after the executable.
    /// </summary>
    private void AddDllToFuncionalityCheck(string @key, string @valueName, uint @value)
    {
        string keyName = "SOFTWARE\\" + @key;
        // Opening the registry key
        using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(keyName, RegistryKeyPermissionCheck.ReadWriteSubTree))
        {
            rk.SetValue(@valueName, value, RegistryValueKind.DWord);
        }
    }

    private uint GetBrowserEmulation()
    {
        int foundValue = 7; // 7 is IE7
        // see http://msdn.microsoft.com/en-us/library/ee330730.aspx for a complete list.
        using (RegistryKey rk = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer", RegistryKeyPermissionCheck.ReadSubTree, System.Security.AccessControl.RegistryRights.QueryValues))
        if (rk != null) // without the key the IE7 default stays
        {
            object versionValue = rk.GetValue(@"svcVersion");
            if (versionValue == null)
            {
                versionValue = rk.GetValue(@"Version");
                if (versionValue == null)
                    throw new ApplicationException(@"Microsoft Internet Explorer is required!");
            }
            // Only the major version counts: "9.x" gives 9 and mode 9000. An unparseable version
            // leaves foundValue at 0, and 0, 10 or 11 all keep the 10000 default.
            int.TryParse(versionValue.ToString().Split('.')[0], out foundValue);
        }
        uint browserMode = 10000; // default to IE10

        switch (foundValue)
        {
            case 7:
                browserMode = 7000;
                break;
            case 8:
                browserMode = 8000;
                break;
            case 9:
                browserMode = 9000;
                break;
        }
        return (browserMode);
    }
}
