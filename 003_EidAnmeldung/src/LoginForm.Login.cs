/*
 * Drives the whole eID login. Form1_Load checks the encoded command-line argument, opens the
 * static database logger and starts the OIDC authorization-code flow by pointing the embedded
 * browser at the identity provider. WebBrowser_Navigated records every URL and waits for the
 * redirect that carries the code. It trades that code for an ID token through TokenClient, decodes
 * the token payload and looks up the matching user. It then writes the supervisor system
 * parameters to the database. The process exit code is how the outcome is reported, so most paths
 * end in Environment.Exit and closing the window picks a code from the recorded URLs.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Linq;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Forms;

using EidCommon;
using EidCommon.Db;
using IdentityModel.OidcClient;

public partial class LoginForm : Form
{
    #region Steuerung des Browsers
    /// <summary>
    /// Picks an exit code from the URLs recorded by WebBrowser_Navigated. An empty list, or one
    /// with at most two entries, gives 121. A last URL with the no-good-news marker gives 123, and
    /// one with both activation-code markers gives 124. When nothing matches, the handler returns
    /// without forcing an exit.
    /// </summary>
    private void Form1_FormClosing(object sender, FormClosingEventArgs e)
    {
        _stepPosition = NameString.Step_6_3_FormClosed;

        if (_callbackList?.Count() != 0)
        {
            if (_callbackList?.Count() <= 2)
            {
                Logger.LogMessageToDatabase(_stepPosition, NameString.EidAktiveCallBackListCanceled + _callbackList?.Last().ToString());
                Environment.Exit(121);
            }

            if (_callbackList?.Count() > 0 && _callbackList.Last().Contains(NameString.EidAktiveCallBackListNoGoodNews))
            {
                Logger.LogMessageToDatabase(_stepPosition, NameString.EidAktiveCallBackListNoGoodNews + _callbackList?.Last().ToString());
                Environment.Exit(123);
            }

            if (_callbackList.Last().Contains(NameString.EidAktiveCallBackGotActivationCodeFromTextFile) && _callbackList.Last().Contains(NameString.EidAktiveCallBackGotActivationCodeFromSourceCode))
            {
                Environment.Exit(124);
                return;
            }
        }
        else
        {
            Environment.Exit(121);
        }
    }

    /// <summary>
    /// Expects exactly one user argument. Decoded by EidCryptography.DecodeContentByPhrase, it must
    /// read as 3 to 7 digits, a colon and a run of Base64 characters. Each failed check logs and
    /// exits with its own code: 160 for no argument, 161 for an empty decode result, 162 for a
    /// pattern mismatch.
    /// </summary>
    private void Form1_Load(object sender, EventArgs e)
    {
        _stepPosition = NameString.Step_2_1_SearchFormInputArguments;

        string[] args = Environment.GetCommandLineArgs();
        // args[0] is the executable path, so a length of 1 means no user argument was given.
        if(args.Length <= 1)
        {
            if (_myEnvironment == ServiceEnvironment.DebuggingEidWebServiceLocallyWithCode || _myEnvironment == ServiceEnvironment.Test)
            {
                MessageBox.Show("Achtung, es wurden beim Aufruf der Anwendter IDAueAnmeldung.exe keine Parameter übermittelt.\r\n ohne Eingabeparameter wird die Applikation beendet!", "Fehlermeldung", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            Logger.LogMessageToDatabase(_stepPosition, "Input arguments of main method are empty");
            Environment.Exit(160);
        }

        string sTmp = EidCryptography.DecodeContentByPhrase(args[1].ToString(), null, false);
        if(string.IsNullOrEmpty(sTmp))
        {
            Logger.LogMessageToDatabase(_stepPosition, "Method EidCryptography.DecodeContentByPhrase() with args[1] and cp1252 result in empty string");
            Environment.Exit(161);
        }

        RegexOptions options = RegexOptions.Multiline | RegexOptions.IgnorePatternWhitespace | RegexOptions.Compiled | RegexOptions.IgnoreCase;
        Match argument = Regex.Match(sTmp, @"^(?<EID_FS_ID>\d{3,7}):(?<EID_XML_BASE_64>[A-Za-z0-9+/=]+)$", options);
        if (!argument.Success)
        {
            Logger.LogMessageToDatabase(_stepPosition, "Method DecodeContentByPhrase(...) with args[1] as cp1252 result does not have the correct pattern or the orign value of args[1] has been modified");
            Environment.Exit(162);
        }

        // The logger is static and opened at most once here. Without it, the system-parameter
        // reads and writes below are skipped.
        if(EidDbBase.RunWithDatabase && GetModuleLogger() == null)
        {
            // The Base64 part of the argument carries the connection string of the database.
            SetModuleLogger(Logger.StartSqlServerDb(Encoding.UTF8.GetString(Convert.FromBase64String(argument.Groups["EID_XML_BASE_64"].Value))));
        }

        // The task is not awaited. IsCompleted is read right after the call, so this line is
        // logged only when starting the login finished synchronously. The login result itself
        // arrives later in WebBrowser_Navigated.
        if(CheckIfUserIsLoggedIn().IsCompleted)
        {
            Logger.LogMessageToDatabase(_stepPosition, "The main method ends here. Our class should has been called back and executed the login process");
        }
    }


    /// <summary>
    /// Runs after each navigation of the embedded browser. Every URL is appended to _callbackList,
    /// which Form1_FormClosing later reads to choose its exit code.
    /// </summary>
    private void WebBrowser_Navigated(object sender, WebBrowserNavigatedEventArgs e)
    {
        _stepPosition = NameString.Step_6_1_CallBackNavigated;
        string sUrl = e.Url.AbsoluteUri;

        _callbackList.Add(sUrl);

        if (!_myEnvironment.ToString().Contains(NameString.DebugAndTest))
        {
            Logger.LogMessageToFile(NameString.Step_6_2_CallBackMessageOfAuthenticationResponse);
        }

        // A URL with the code marker and without the cancel marker is the authorization response.
        // Its code is exchanged for an ID token, and the process exits with the status from
        // ParseAndSetSystemParametersOfAufsichtsperson.
        if (sUrl.Contains(NameString.Step_5_1_CheckForCodeArgument))
        {
            if (!sUrl.Contains(NameString.Step_5_4_UserHasCancled))
            {
                string sData = string.Empty;
                string[] codeParts = WebBrowser_Navigated_Extracting_argument_pram_code(e).Split('&');

                // Only the first '&'-separated piece is used as the code. When no further
                // parameter follows, the exchange is skipped and control falls through to the
                // checks below.
                if (codeParts.Length > 1)
                {
                    string code = codeParts[0];

                    try
                    {
                        if(_myEnvironment == ServiceEnvironment.Test)
                        {
                            MessageBox.Show("Es wurde ein 'code' Argument gefunden!", "msgbox", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        }

                        string assemblyVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
                        TokenClient clientInit = new TokenClient();
                        clientInit.Timeout = 180000;

                        // Debugging and ProdExtern send the token request to the configured
                        // redirect URI, while Test and ProdIntern use the URL from the application
                        // settings. Any other value leaves TokenClient's address untouched.
                        switch (_myEnvironment)
                        {
                            case ServiceEnvironment.DebuggingEidWebServiceLocallyWithCode:
                                clientInit.SetEid_Application_IdToken_Service(_configPars[NameString.EidRedirectUri].ToString());
                                break;

                            case ServiceEnvironment.Test:
                                clientInit.SetEid_Application_IdToken_Service(EidAnmeldung.Properties.Settings.Default.EidAnmeldung_EidWebService_IdTokenService);
                                break;

                            case ServiceEnvironment.ProdIntern:
                                clientInit.SetEid_Application_IdToken_Service(EidAnmeldung.Properties.Settings.Default.EidAnmeldung_EidWebService_IdTokenService);
                                break;

                            case ServiceEnvironment.ProdExtern:
                                clientInit.SetEid_Application_IdToken_Service(_configPars[NameString.EidRedirectUri].ToString());
                                break;

                            default:
                                break;
                        }

                        sData = clientInit.GetIdToken(code, _configPars[NameString.FsLizenznummer], Environment.MachineName, _configPars[NameString.FsBundesland], assemblyVersion, _bIsTest);
                    }
                    catch(Exception ex)
                    {
                        // A failed exchange is logged and becomes a null result, which the parser
                        // maps to exit code 122.
                        Logger.LogExceptionToDatabase(_stepPosition, ex);
                        sData = null;
                    }

                    int exitStatus = ParseAndSetSystemParametersOfAufsichtsperson(sData);

                    Environment.Exit(exitStatus);
                }
            }
        }

        // A URL with both activation-code markers is logged here, and because it also matches the
        // next check, the process then exits with 120.
        if (sUrl.Contains(NameString.EidAktiveCallBackGotActivationCodeFromTextFile) && sUrl.Contains(NameString.EidAktiveCallBackGotActivationCodeFromSourceCode))
        {
            Logger.LogMessageToDatabase(_stepPosition, NameString.Step_5_3_JavaScriptCancel + sUrl);
        }

        if (sUrl.Contains(NameString.EidAktiveCallBackGotActivationCodeFromSourceCode))
        {
            Logger.LogMessageToDatabase(_stepPosition, NameString.Step_4_0_AnswerParsIn_custom_Uri + sUrl);
            Environment.Exit(120);

        }
    }

    /// <summary>
    /// Returns the query from one character after the first occurrence of the code marker onward.
    /// If the marker is absent, IndexOf gives -1, the start becomes 0 and the whole query,
    /// including its leading '?', is returned.
    /// </summary>
    private static string WebBrowser_Navigated_Extracting_argument_pram_code(WebBrowserNavigatedEventArgs e)
    {
        var query = e.Url.Query;
        var splitIndex = query.IndexOf(NameString.EidRedirectArgumentCode) + 1;
        var result = query.Substring(splitIndex);
        return result;
    }

    /// <summary>
    /// Logs only URIs that contain "file" anywhere; all other completed documents are ignored.
    /// </summary>
    private void WebBrowser_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
    {
        if (e.Url.AbsoluteUri.Contains("file"))
        {
            Logger.LogMessageToDatabase("menu WebBrowser_DocumentCompleted", e.Url.AbsoluteUri);
        }
    }
    #endregion


    #region Login Prozess
    /// <summary>
    /// True means navigation to the login page was started, not that the user is authenticated.
    /// False means the options were null or preparing the request threw, and both cases are logged.
    /// </summary>
    private async Task<bool> CheckIfUserIsLoggedIn()
    {
        OidcClientOptions options = InitOidcClientOptions();

        if (options == null)
        {
            Logger.LogMessageToDatabase(NameString.Step_2_3_StartAuthenticationProcess, NameString.SimpleError_NoMemoryOfConfigPars);
            return false;
        }

        try
        {
            OidcClient oidcClient = new OidcClient(options);
            await StartLogin(oidcClient);
            return true;
        }
        catch (Exception ex)
        {
            Logger.LogExceptionToDatabase(NameString.Step_2_3_StartAuthenticationProcess, ex);
            return false;
        }
    }

    /// <summary>
    /// Starten einer Anmeldung: Abspielen der IDP Login Seiten im Browser
    /// </summary>
    private async Task StartLogin(OidcClient oidcClient)
    {
        AuthorizeState authorizeState = await oidcClient.PrepareLoginAsync(null, default(System.Threading.CancellationToken));
        // Drops every parameter that starts with idp_hint= (in any case) and rejoins the rest with
        // '&'. For example, "…auth?client_id=a&idp_hint=b&scope=c" becomes
        // "…auth?client_id=a&scope=c". The first piece still holds the base URL and '?', so it is
        // kept.
        var startUrlParts = authorizeState.StartUrl.Split('&').Where(param => !param.StartsWith("idp_hint=", StringComparison.InvariantCultureIgnoreCase)).ToArray();
        string resultStartUrl = string.Empty;
        for (int i = 0; i < startUrlParts.Length; i++)
        {
            resultStartUrl += i == 0 ? startUrlParts[i].ToString() : "&" + startUrlParts[i].ToString();
        }
        if (!_myEnvironment.ToString().Contains(NameString.DebugAndTest))
        {
            Logger.LogMessageToFile(NameString.Step_1_1_StartMessageOfAuthenticationRequest + resultStartUrl);
        }

        authorizeState.StartUrl = resultStartUrl;
        webBrowser.Navigate(resultStartUrl);
    }

    #endregion

    #region Parser der im Json gelieferten Daten
    /// <summary>
    /// Turns the token-service answer into an exit code and records the supervisor login. The codes
    /// are 122 for a null answer or one containing '{', 101 when the token yields no user id, 100
    /// when a different supervisor is already active, and -1 on any exception, for example a
    /// missing family_name claim. All other cases give 0.
    /// </summary>
    private int ParseAndSetSystemParametersOfAufsichtsperson(string sData)
    {
        _stepPosition = "ParseAndSetSystemParametersOfAufsichtsperson Step_3_1_GetIdToken";
        int resultState = 0;

        try
        {

            // A token is expected as a dotted string. An answer containing '{' is treated as a
            // failed exchange and shown in a message box.
            if (sData == null || sData.Contains("{"))
            {
                if (sData != null)
                {
                    Logger.LogMessageToDatabase(_stepPosition, sData);
                    MessageBox.Show("Öffentliche Idaustria-Zertifikat vom Server überprüft." + Environment.NewLine + "und lesen des Antwort in Json-Format erfolgreich beendet", "Meldung", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                resultState = 122;
            }
            else
            {
                int iBenutzerId = 0;
                int iCurrentBenutzerId = 0;

                if (GetModuleLogger() != null)
                {
                    iCurrentBenutzerId = GetModuleLogger().GetBenutzerIdFromSytemParameter();
                }
                JObject joOpenIDToken = ParseEidHeaderBodyFromTheTokenId(sData);
                string sClaim;

                if (joOpenIDToken is { })
                {
                    iBenutzerId = ParseJwtTekenForBenutzerId(joOpenIDToken, out sClaim);
                }
                string sSecondAufsicht = "";
                string sHostOfAufsicht = "";
                string sKuerzelder_PolizeiBehörde_Aufsicht = "";
                string sFsNummer = "";
                string sPoliceBehoerdeNameMission = "";

                // A login is recorded when no supervisor is active or the token names a different
                // user. When the same user is already active, the id is reset and every supervisor
                // parameter below is overwritten with an empty value.
                if (!IsSupervisorActive() || iCurrentBenutzerId != iBenutzerId)
                {
                    if (iBenutzerId != 0)
                    {
                        sKuerzelder_PolizeiBehörde_Aufsicht = "_IdManager";
                        sHostOfAufsicht = Environment.MachineName;
                        // This becomes the Aufsichtsperson parameter that IsSupervisorActive
                        // parses as a positive integer, so "--" counts as inactive.
                        sSecondAufsicht = GetModuleLogger() is { } logger ? logger.GetAufsichtspersonCode() : "--";

                        var sFamilienname = joOpenIDToken?[NameString.Family_name]?.ToString();
                        var sGebBoPerson = joOpenIDToken?[NameString.Zvr]?.ToString();
                        sPoliceBehoerdeNameMission = sFamilienname.ToUpper() + ", Bpk: " + sGebBoPerson;

                        // Login time as day.month.year hours:minutes:seconds in local time, stored
                        // in the AnmeldeDatum parameter.
                        sFsNummer = DateTime.Now.ToString($"dd.MM.yyyy HH:mm:ss");

                        if (IsSupervisorActive())
                        {
                            resultState = 100;
                        }
                    }
                    else
                    {
                        resultState = 101;
                    }
                }
                else
                {
                    iBenutzerId = 0;
                }

                // Runs in every branch that did not throw, so a login without a user id, or a
                // repeated login, leaves these parameters empty.
                if (GetModuleLogger() != null)
                {
                    GetModuleLogger().UpdateSystemparameterByName(NameString.Aufsichtsperson, sSecondAufsicht);
                    GetModuleLogger().UpdateSystemparameterByName(NameString.Aufsichtsperson_HOST, sHostOfAufsicht);
                    GetModuleLogger().UpdateSystemparameterByName(NameString.Aufsichtsperson_Name, sPoliceBehoerdeNameMission);
                    GetModuleLogger().UpdateSystemparameterByName(NameString.Aufsichtsperson_BenutzerID, (iBenutzerId != 0 ? iBenutzerId.ToString() : string.Empty));

                    // AnmeldeDatum and IstEidAnmeldung may be absent from the table and are
                    // inserted if needed; the other parameters are only updated.
                    if (!GetModuleLogger().ExistsSystemparameter(NameString.Aufsichtsperson_AnmeldeDatum))
                    {
                        GetModuleLogger().InsertSystemParameter(NameString.Aufsichtsperson_AnmeldeDatum, sFsNummer, "Datum der Anmeldung in Iso = Sortable Format");
                    }
                    else
                    {
                        GetModuleLogger().UpdateSystemparameterByName(NameString.Aufsichtsperson_AnmeldeDatum, sFsNummer);
                    }
                    if (!GetModuleLogger().ExistsSystemparameter(NameString.Aufsichtsperson_IstEidAnmeldung))
                    {
                        GetModuleLogger().InsertSystemParameter(NameString.Aufsichtsperson_IstEidAnmeldung, sKuerzelder_PolizeiBehörde_Aufsicht, "Quelle der Admin-Anmeldung");
                    }
                    else
                    {
                        GetModuleLogger().UpdateSystemparameterByName(NameString.Aufsichtsperson_IstEidAnmeldung, sKuerzelder_PolizeiBehörde_Aufsicht);
                    }
                }

            }
        }
        catch(Exception ex)
        {
            Logger.LogExceptionToDatabase(_stepPosition, ex);
            resultState = -1;
        }
        return resultState;
    }


    /// <summary>
    /// Maps the person in the token to a database user id. The claim comes from the configured
    /// claim name or else the default claim, and the text before the first ':' is removed. Only an
    /// admin row with one of the four supervisor roles yields an id. When there is no such row and
    /// no supervisor is active, the claim is stored and the process exits with 200 (no admin row)
    /// or 201 (no supervisor role).
    /// </summary>
    private int ParseJwtTekenForBenutzerId(JObject joOpenIDToken, out string sClaim)
    {
        string stepPosition = NameString.Step_7_1_GetEidVerfahrensbereich;

        int iBenutzerId = 0;

        // A key missing from _configPars makes the indexer throw KeyNotFoundException, which the
        // caller's catch turns into -1.
        string _EidVerfahrensbereich = _configPars[NameString.EidVerfahrensbereich];

        // zuerst ueber den als Config-Parameter angegebenen Claim versuchen
        sClaim = (joOpenIDToken != null && joOpenIDToken.ContainsKey(_EidVerfahrensbereich)) ? joOpenIDToken[_EidVerfahrensbereich].ToString() : string.Empty;

        // alternativ ueber den Default-Claim im ID Token versuchen
        if (string.IsNullOrWhiteSpace(sClaim))
        {
            sClaim = joOpenIDToken[NameString.DefaultVerfahrensbereich].ToString();
            if (string.IsNullOrWhiteSpace(sClaim))
            {
                return 0;
            }
        }

        // For example, "AB:xyz" becomes "xyz". Without a colon, IndexOf gives -1, the start is 0
        // and the claim stays whole.
        sClaim = sClaim.Substring(sClaim.IndexOf(':') + 1);

        if(GetModuleLogger() != null)
        {
            DataSet dsA = GetModuleLogger().GetAllFpvBenutzerView();
            if(dsA.Tables.Count > 0)
            {
                if (dsA.Tables[0].Rows.Count > 0)
                {
                    // Single quotes are doubled so the claim stays a literal inside the DataTable
                    // filter expression.
                    DataRow[] a = dsA.Tables[0].Select("BPK = '" + sClaim.Replace("'", "''") + "' AND IstAdmin = 1");
                    if(a.Length >= 1)
                    {
                        foreach(DataRow Zeile in a)
                        {

                            // An empty AdminUserIsUser counts as role 0, while a non-numeric value
                            // makes int.Parse throw.
                            int iAdminUserIsUser = !string.IsNullOrEmpty(Zeile["AdminUserIsUser"].ToString()) ? int.Parse(Zeile["AdminUserIsUser"].ToString()) : 0;
                            if (iAdminUserIsUser == NameString.UserRoleAufsichtsperson ||
                                iAdminUserIsUser == NameString.UserRoleAufsichtUndPruefstelle ||
                                iAdminUserIsUser == NameString.UserRoleNB_Aufsichtsperson ||
                                iAdminUserIsUser == NameString.UserRoleNB_AufsichtUndPruefstelle)
                            {
                                // The first qualifying row decides; a non-numeric BenutzerID
                                // yields 0.
                                return (!int.TryParse(Zeile["BenutzerID"].ToString(), out iBenutzerId) ? 0 : iBenutzerId);
                            }
                        }
                        // With a supervisor already active, an unmatched login returns 0 instead
                        // of ending the process.
                        if(IsSupervisorActive())
                        {
                            return 0;
                        }

                        Logger.LogMessageToDatabase(stepPosition, "Es gibt keine Zeile, wo ein grundsätzlicher Anwendter einer Polize sitzt");
                        SetClaimToDbParameter(sClaim);
                        Environment.Exit(201);
                    }
                    else
                    {
                        if (IsSupervisorActive())
                        {
                            return 0;
                        }

                        Logger.LogMessageToDatabase(stepPosition, "Der Anwendter, der da in der E-ID-Anmeldung genannt wird mit der ID-Austria-ID:" + sClaim + " ist img FS-Admin-Programm nicht definiert.\r\n Die Anwendtung geht in die 'Erstanmeldung'!\r\noder in der DB[APP_EID_SMARTCARD_CONFIG] gibt es keine Filialstelle die als Default verwendet wird.");
                        SetClaimToDbParameter(sClaim);
                        Environment.Exit(200);
                    }
                }

            }


        }

        // Reached without a logger, a table or any rows, giving user id 0.
        return 0;
    }

    /// <summary>
    /// Inserts or updates the BPK system parameter with the claim; does nothing when no logger is
    /// open.
    /// </summary>
    private void SetClaimToDbParameter(string sClaim)
    {
        if (GetModuleLogger() == null)
        {
            return;
        }


        if (!GetModuleLogger().ExistsSystemparameter(NameString.Aufsichtsperson_BPK))
        {
            GetModuleLogger().InsertSystemParameter(NameString.Aufsichtsperson_BPK, sClaim, "BPK der Admin-Person");
        }
        else
        {
            GetModuleLogger().UpdateSystemparameterByName(NameString.Aufsichtsperson_BPK, sClaim);
        }
    }

    /// <summary>
    /// Decodes the payload, the second dot-separated segment of a JWT. Base64url characters are
    /// mapped back ('-' and spaces to '+', '_' to '/'), and '=' padding fills the length to a
    /// multiple of four; for example, length 10 gives 10 % 4 = 2 and is padded to 12. Invalid
    /// Base64 or JSON throws, and empty or dotless input returns null.
    /// </summary>
    private static JObject ParseEidHeaderBodyFromTheTokenId(string json)
    {
        if (!string.IsNullOrEmpty(json))
        {
            string[] parts = json.Split('.');
            if (parts.Length > 1)
            {
                string base64EncodedBody = parts[1].Trim().Replace(' ', '+').Replace('-', '+').Replace('_', '/');
                if ((base64EncodedBody.Length % 4) > 0)
                {
                    base64EncodedBody = base64EncodedBody.PadRight(base64EncodedBody.Length + 4 - (base64EncodedBody.Length % 4), '=');
                }

                byte[] data = Convert.FromBase64String(base64EncodedBody);
                string decodedString = Encoding.UTF8.GetString(data);
                return JObject.Parse(decodedString);
            }
        }
        return null;
    }
    #endregion
}
