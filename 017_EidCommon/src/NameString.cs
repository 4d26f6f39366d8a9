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
        public static readonly string Aufsichtsperson_BenutzerID = "BenutzerId";
        public static readonly string Aufsichtsperson_AnmeldeDatum = "AnmeldeDatum";
        public static readonly string Aufsichtsperson_BPK = "BPK";
        public static readonly int UserRoleAufsichtsperson = 2;
        public static readonly int UserRoleAufsichtUndPruefstelle = 4;
        public static readonly int UserRoleNB_Aufsichtsperson = 5;
        public static readonly int UserRoleNB_AufsichtUndPruefstelle = 6;
        public static readonly string DbOracleConnectionString = "DbOracleConnectionString";
        public static readonly string LogFileDir = "LogFileDir";
        public static readonly string DefaultPhrase = "<default-phrase>";
        public static readonly string IstEidAktive = "IstEidAktive";
        public static readonly string EidClientId = "EidClientId";
        public static readonly string EidClientSecret = "EidClientSecret";
        public static readonly string EidVerfahrensbereich = "EidVerfahrensbereich";
        public static readonly string EidIssuerUri = "EidIssuerUri";
        public static readonly string EidTokenEndpointUri = "EidTokenEndpointUri";
        public static readonly string EidAuthorizationEndpointUri = "EidAuthorizationEndpointUri";
        public static readonly string EidRedirectUri = "EidRedirectUri";
        public static readonly string FsLizenznummer = "FsLizenznummer";
        public static readonly string FsBundesland = "FsBundesland";
        public static int DefaultTeilsystemId = 100;
    }
}
