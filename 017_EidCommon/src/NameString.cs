/*
 * Shared constant names and texts: keys of systemparameter rows and supervisor entries, user-role
 * numbers, configuration keys, window texts, log labels for the sign-in steps, callback URL
 * markers and ID-token claim names. The Eid and Fs prefixes do more than name things.
 * EidDbSqlServer loads exactly IstEidAktive and the rows whose names start with Eid or Fs.
 */
namespace EidCommon
{
    public class NameString
    {
        public NameString()
        {
        }

        public static readonly string Aufsichtsperson = "Aufsichtsperson";
        public static readonly string Aufsichtsperson_Name = "Name";
        public static readonly string Aufsichtsperson_HOST = "WorkstationName";
        public static readonly string Aufsichtsperson_IstEidAnmeldung = "IstEidAnmeldung";
        /// <summary>
        /// The parameter name that GetBenutzerIdFromSytemParameter parses as an int.
        /// </summary>
        public static readonly string Aufsichtsperson_BenutzerID = "BenutzerId";
        public static readonly string Aufsichtsperson_AnmeldeDatum = "AnmeldeDatum";
        public static readonly string Aufsichtsperson_BPK = "BPK";
        public static readonly int UserRoleAufsichtsperson = 2;
        public static readonly int UserRoleAufsichtUndPruefstelle = 4;
        public static readonly int UserRoleNB_Aufsichtsperson = 5;
        public static readonly int UserRoleNB_AufsichtUndPruefstelle = 6;
        /// <summary>
        /// Name of the configured connection string that Logger reads for Oracle; LogFileDir names
        /// the app setting for the log folder.
        /// </summary>
        public static readonly string DbOracleConnectionString = "DbOracleConnectionString";
        public static readonly string LogFileDir = "LogFileDir";
        /// <summary>
        /// EidCryptography uses this whenever no phrase is passed, so changing it leaves values
        /// encrypted earlier undecodable.
        /// </summary>
        public static readonly string DefaultPhrase = "<default-phrase>";
        /// <summary>
        /// Kept by exact name, not by prefix, in the parameter filter.
        /// </summary>
        public static readonly string IstEidAktive = "IstEidAktive";
        public static readonly string EidClientId = "EidClientId";
        /// <summary>
        /// Its stored value is encrypted; EidMetadata decrypts it with the default phrase.
        /// </summary>
        public static readonly string EidClientSecret = "EidClientSecret";
        public static readonly string EidVerfahrensbereich = "EidVerfahrensbereich";
        public static readonly string EidIssuerUri = "EidIssuerUri";
        public static readonly string EidTokenEndpointUri = "EidTokenEndpointUri";
        public static readonly string EidAuthorizationEndpointUri = "EidAuthorizationEndpointUri";
        public static readonly string EidRedirectUri = "EidRedirectUri";
        public static readonly string FsLizenznummer = "FsLizenznummer";
        public static readonly string FsBundesland = "FsBundesland";
        /// <summary>
        /// Unlike the other members it is not readonly, so it can be reassigned at run time.
        /// </summary>
        public static int DefaultTeilsystemId = 100;

        // The program and its window.
        public static readonly string ExeNameEidAnmeldung = "EidAnmeldung.exe";
        public static readonly string MyCaption = "ID Austria Anmeldung";
        public static readonly string DebugAndTest = "Test";
        public static readonly string IstEidAktive_NO = "0";

        // Log labels of the sign-in steps.
        public static readonly string Step_1_1_StartMessageOfAuthenticationRequest = "Schritt 1.1 Anmeldeseite: ";
        public static readonly string Step_2_1_SearchFormInputArguments = "Schritt 2.1 Aufrufparameter";
        public static readonly string Step_2_2_GetConfigurationFromDb = "Schritt 2.2 eID-Parameter";
        public static readonly string Step_2_2_1_GetConfigurationFromDb = "Schritt 2.2.1 eID-Parameter aus der Datenbank";
        public static readonly string Step_2_2_GetConfigurationFromDbGotErrors = "Schritt 2.2 eID-Parameter fehlerhaft: ";
        public static readonly string Step_2_3_StartAuthenticationProcess = "Schritt 2.3 Anmeldung starten";
        public static readonly string Step_4_0_AnswerParsIn_custom_Uri = "Schritt 4.0 Antwort mit Aktivierungscode: ";
        public static readonly string Step_5_3_JavaScriptCancel = "Schritt 5.3 Abbruch der Seite: ";
        public static readonly string Step_6_1_CallBackNavigated = "Schritt 6.1 Rückruf";
        public static readonly string Step_6_2_CallBackMessageOfAuthenticationResponse = "Schritt 6.2 Antwort der Anmeldung erhalten";
        public static readonly string Step_6_3_FormClosed = "Schritt 6.3 Fenster geschlossen";
        public static readonly string Step_7_1_GetEidVerfahrensbereich = "Schritt 7.1 Verfahrensbereich";
        public static readonly string SimpleError_NoMemoryOfConfigPars = "Keine eID-Parameter vorhanden";
        public static readonly string SqlServer_Eid_HatNichstAngekommen = "eID-Parameter fehlen oder eID ist ausgeschaltet: ";

        // Markers in the URLs the browser is sent to: the callback's code argument ("code=" and
        // the '=' after which the code starts), a cancelled sign-in, and activation-code answers.
        public static readonly string Step_5_1_CheckForCodeArgument = "code=";
        public static readonly string EidRedirectArgumentCode = "=";
        public static readonly string Step_5_4_UserHasCancled = "error=access_denied";
        public static readonly string EidAktiveCallBackListNoGoodNews = "error=";
        public static readonly string EidAktiveCallBackListCanceled = "Anmeldung abgebrochen: ";
        public static readonly string EidAktiveCallBackGotActivationCodeFromSourceCode = "activationcode=";
        public static readonly string EidAktiveCallBackGotActivationCodeFromTextFile = "source=textfile";

        // Claims of the ID token.
        public static readonly string Family_name = "family_name";
        public static readonly string Zvr = "urn:pvpgvat:oidc.bpk.zvr";
        /// <summary>
        /// Equals Zvr without its ".zvr" suffix.
        /// </summary>
        public static readonly string DefaultVerfahrensbereich = "urn:pvpgvat:oidc.bpk";
    }
}
