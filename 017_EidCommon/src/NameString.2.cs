/*
 * Holds shared constants used as table names, system parameter and appSettings keys, and user role
 * ids. It also declares the DbTyp enum and the IEidDb interface that Logger writes system log rows
 * through.
 */
using System.Collections;

namespace EidCommon
{
    /// <summary>
    /// Sammlung von Tabellen- und Spaltennamen
    /// </summary>
    #region NameString
    public class NameString
    {
        #region Aufsichtsperson Name
        public static readonly string Aufsichtsperson = "AUFSICHTSPERSON";
        public static readonly string Aufsichtsperson_Name = "AUFSICHTSPERSON_NAME";
        public static readonly string Aufsichtsperson_HOST = "AUFSICHTSPERSON_HOST";
        public static readonly string Aufsichtsperson_IstEidAnmeldung = "AUFSICHTSPERSON_ISTEIDANMELDUNG";
        /// <summary>
        /// Also used as a SYSTEM_PARAMETER NAME, which GetBenutzerIdFromSytemParameter reads.
        /// </summary>
        public static readonly string Aufsichtsperson_BenutzerID = "AUFSICHTSPERSON_BENUTZERID";
        public static readonly string Aufsichtsperson_AnmeldeDatum = "AUFSICHTSPERSON_ANMELDEDATUM";
        #endregion

        #region Aufsichtsperson Code
        public static readonly string Aufsichtsperson_BPK = "AUFSICHTSPERSON_BPK";
        #endregion

        public static readonly int UserRoleAufsichtsperson = 2;
        public static readonly int UserRoleAufsichtUndPruefstelle = 4;
        public static readonly int UserRoleNB_Aufsichtsperson = 5;
        public static readonly int UserRoleNB_AufsichtUndPruefstelle = 6;
        /// <summary>
        /// Key in the connectionStrings configuration section that Logger reads for Oracle when it
        /// has no connection string yet.
        /// </summary>
        public static readonly string DbOracleConnectionString = "DbOracleConnectionString";
        public static readonly string LogFileDir = "LogFileDir";
        /// <summary>
        /// Default phrase for EidCryptography when callers pass none. Changing it makes values
        /// encrypted earlier, such as the stored client secret, unreadable.
        /// </summary>
        public static readonly string DO019 = "<ENCRYPTION_PHRASE>";
        public static readonly string IstEidAktive = "IstEidAktive";
        /// <summary>
        /// Several of these names serve both as SYSTEM_PARAMETER NAME values selected by
        /// GetEidSystemParameters and as appSettings keys read by EidMetadata.
        /// </summary>
        public static readonly string EidClientId = "EidClientId";
        public static readonly string EidClientSecret = "EidClientSecret";
        public static readonly string EidVerfahrensbereich = "EidVerfahrensbereich";
        public static readonly string EidIssuerUri = "EidIssuerUri";
        public static readonly string EidTokenEndpointUri = "EidTokenEndpointUri";
        public static readonly string EidAuthorizationEndpointUri = "EidAuthorizationEndpointUri";
        public static readonly string EidRedirectUri = "EidRedirectUri";
        public static readonly string FsLizenznummer = "FsLizenznummer";
        public static readonly string FsBundesland = "FsBundesland";
        #region Esb
        /// <summary>
        /// Unlike the other members, this field is not readonly, so any code can change it at run
        /// time.
        /// </summary>
        public static int DefaultTeilsystemId = 100;

        #endregion Esb
    }
    #endregion NameString
}

namespace EidCommon.Db
{
    #region IeidDB
    /// <summary>
    /// Stored in EidDbBase.DbType. Logger chooses its database and log name from it, and None
    /// selects neither database.
    /// </summary>
    public enum DbTyp
    {
        None,
        SqlServerLocal, // Local DB
        OracleGlobal // Globale DB
    }

    /// <summary>
    /// The minimal contract Logger needs. InsertSystemlog takes the six-entry positional list built
    /// in WriteLogEntryToDatabase.
    /// </summary>
    public interface IEidDb
    {
        string ConnectionString { get; set; }
        void InsertSystemlog(ArrayList parameters);
    }
    #endregion IeidDB
}
