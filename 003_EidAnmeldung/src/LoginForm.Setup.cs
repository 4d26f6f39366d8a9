/*
 * Prepares what the login needs before the browser opens. It loads the eID system parameters from
 * the database into _configPars and builds the OIDC client options from them. It also sets the
 * browser-emulation registry value for this executable. Missing or unusable configuration is
 * logged and ends the process with code 163, so InitOidcClientOptions either returns usable
 * options or the process stops.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

using IdentityModel.OidcClient;
using EidCommon;
using IdentityModel.Client;
using IdentityModel.OidcClient.Browser;
using IdentityModel.Jwk;

public partial class LoginForm : Form
{
    #region init the needs for the formular like browser and registry and config parameter
    /// <summary>
    /// Both Authority and the authorize endpoint come from the same configuration key. The provider
    /// information is supplied directly with an empty key set, and claims are not filtered.
    /// </summary>
    private OidcClientOptions InitOidcClientOptions()
    {
        _stepPosition = NameString.Step_2_2_GetConfigurationFromDb;

        try
        {
            GetEidSystemParametersFromDb();

            return new OidcClientOptions
            {
                ClientId = _configPars[NameString.EidClientId],
                Authority = _configPars[NameString.EidAuthorizationEndpointUri],
                Scope = "openid proxy_ap test_scope",
                Flow = OidcClientOptions.AuthenticationFlow.AuthorizationCode,

                TokenClientCredentialStyle = ClientCredentialStyle.PostBody,
                RedirectUri = _configPars[NameString.EidRedirectUri],
                ProviderInformation = new ProviderInformation
                {
                    IssuerName = _configPars[NameString.EidIssuerUri],
                    AuthorizeEndpoint = _configPars[NameString.EidAuthorizationEndpointUri],
                    TokenEndpoint = _configPars[NameString.EidTokenEndpointUri],
                    KeySet = new JsonWebKeySet()
                },
                Browser = new LoopbackBrowser(NameString.MyCaption, 1024, 768),
                FilterClaims = false
            };
        }
        catch (Exception ex)
        {
            Logger.LogMessageToDatabase(_stepPosition, NameString.Step_2_2_GetConfigurationFromDbGotErrors + ex);
            Environment.Exit(163);
        }

        return null;
    }

    private void GetEidSystemParametersFromDb()
    {
        _stepPosition = NameString.Step_2_2_1_GetConfigurationFromDb;

        try
        {
            _configPars = GetModuleLogger()?.GetEidSystemParameters() ?? new Dictionary<string, string>();

            // Rejects an empty dictionary, any empty value, or an inactive eID flag. With no
            // logger, the empty fallback dictionary fails the first test. A missing IstEidAktive
            // key throws KeyNotFoundException; both cases reach the catch and exit with 163.
            if (_configPars is { Count: 0 }
                || _configPars.Any(configPars => string.IsNullOrEmpty(configPars.Value))
                || _configPars[NameString.IstEidAktive] == NameString.IstEidAktive_NO)
            {
                throw new Exception(NameString.SqlServer_Eid_HatNichstAngekommen);
            }
        }
        catch (Exception ex)
        {
            Logger.LogMessageToDatabase(_stepPosition, NameString.SqlServer_Eid_HatNichstAngekommen + ex);
            Environment.Exit(163);
        }
    }
    #endregion

    #region Checking the Filamame of the exe-file
    /// <summary>
    /// Skips the registry when the running executable has the name from
    /// NameString.ExeNameEidAnmeldung (ignoring case). Otherwise it stores the emulation mode from
    /// GetBrowserEmulation under FEATURE_BROWSER_EMULATION, keyed by the executable's file name,
    /// which the WebBrowser control reads to pick its Internet Explorer rendering mode.
    /// </summary>
    private void RegisterBrowserEmulation()
    {
        string thisExe = System.IO.Path.GetFileName(System.Diagnostics.Process.GetCurrentProcess().MainModule.FileName);

        if (string.Compare(thisExe, NameString.ExeNameEidAnmeldung, ignoreCase: true) == 0
            || string.Compare(thisExe, NameString.ExeNameEidAnmeldung, ignoreCase: true) == 0)
        {
            return;
        }

        AddDllToFuncionalityCheck("Microsoft\\Internet Explorer\\Main\\FeatureControl\\FEATURE_BROWSER_EMULATION", thisExe, GetBrowserEmulation());
    }
    #endregion
}
