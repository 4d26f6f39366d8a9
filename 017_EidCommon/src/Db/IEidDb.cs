using System.Collections;

namespace EidCommon.Db
{
    /// <summary>
    /// The value held in EidDbBase.DbType decides which database Logger opens and the suffix of its
    /// log name. None leaves logging to the file and the event log.
    /// </summary>
    public enum DbTyp
    {
        None = 0,
        SqlServerLocal = 1,
        OracleGlobal = 2
    }

    public interface IEidDb
    {
        /// <summary>
        /// Verbindungszeichenfolge der Datenbank.
        /// </summary>
        string ConnectionString { get; set; }

        /// <summary>
        /// Erzeugt einen neuen Eintrag in die Tabelle systemlog die alle Informationen über den Ablauf der Services beschreibt.
        /// </summary>
        /// <param name="parameters">
        /// Liste von Parameterwerten. <br />
        /// 0 index: Meldungszeitpunkt, <br />
        /// 1 index: Klasse, <br />
        /// 2 index: Logger (Meldungscode als Zahl), <br />
        /// 3 index: Meldung, <br />
        /// 4 index: Applikationsserver, <br />
        /// 5 index: Meldungscode.
        /// </param>
        void InsertSystemlog(ArrayList parameters);
    }
}
