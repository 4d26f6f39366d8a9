/*
 * Writes exam-catalog records and a few exam-run values to SQL Server through ADO.NET. The catalog
 * methods take a positional ArrayList and choose an insert or an update stored procedure from a
 * row-existence check. They bind each list entry to a typed parameter and run on the caller's
 * connection and transaction, without committing or closing. Their failures are rethrown with the
 * procedure name and Messages_CONST.ERROR_CODE_SEPERATOR in front of the message. The later
 * methods get their own connection through getConnection, build SQL text from
 * Messages_CONST.SQL_QUERIES constants, and call CloseConnection afterwards.
 * SaveExamResultInDatabase logs its failures instead of throwing, and updatePruefung_Theorie
 * retries deadlocks.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Collections;
using System.IO;
using TelleRix.XML;
using System.Security.Cryptography;
using GARTELIX;
using GARTELIX.Global;

namespace FahrpruefungVerwaltung
{
	public partial class Business :  System.ComponentModel.Component
	{

		/// <summary>
		/// Upserts one topic version. The caller supplies nine entries in a fixed order: id,
		/// version, text, original id, group id, next-version reference, valid-from, valid-to and
		/// deleted flag. The row is identified by the pair (id, version), so the same id with a new
		/// version becomes a new row rather than an update. Nothing here commits; the caller owns
		/// the transaction and must commit or roll back after this and any sibling calls.
		/// </summary>
		public void insertThemen(ArrayList parameters, SqlConnection conn, SqlTransaction transaction)
		{
			// Holds the stored-procedure name, not a flag. It also prefixes the error message, so
			// a failure shows which procedure was chosen.
			string isInsert = "insert_themen";
			// The check runs inside the same transaction, so rows written earlier in this batch
			// count as existing. When QueryReturnsTrue reports true for (id, version), the update
			// procedure replaces the insert procedure.
			if(QueryReturnsTrue("SELECT COUNT(id_Thema) FROM Themen WHERE id_Thema =@var1 AND Thema_Version =@var2",
				new object[]{parameters[0],parameters[1]},transaction))
			{
				isInsert = "update_themen";
			}

			SqlCommand cmd = new SqlCommand(isInsert, conn,transaction);
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Parameters.Add("@idThema",SqlDbType.Int).Value = parameters[0];
			cmd.Parameters.Add("@version",SqlDbType.Int).Value = parameters[1];
			// ToString on a null entry throws NullReferenceException here, before the try block,
			// so that error reaches the caller without the procedure-name prefix.
			cmd.Parameters.Add("@bezeichnung",SqlDbType.VarChar).Value = (string)parameters[2].ToString();
			cmd.Parameters.Add("@idThemaOri",SqlDbType.Int).Value = parameters[3];
			cmd.Parameters.Add("@idThemagruppe",SqlDbType.Int).Value = parameters[4];
			cmd.Parameters.Add("@nextVersionRef",SqlDbType.BigInt).Value = parameters[5];
			// DateTime.Parse without a format provider reads the text with the current culture. A
			// string that doesn't parse throws FormatException outside the try, unwrapped.
			cmd.Parameters.Add("@gueltigAb",SqlDbType.DateTime).Value = DateTime.Parse(parameters[6].ToString());
			cmd.Parameters.Add("@gueltigBis",SqlDbType.DateTime).Value = DateTime.Parse(parameters[7].ToString());
			cmd.Parameters.Add("@isDeleted",SqlDbType.Int).Value = parameters[8];

			try
			{
				// execute insert query with the help of ExecuteNonQuery method of SQLCommand object
				cmd.ExecuteNonQuery();
			}
			catch(Exception exec)
			{
                // The original exception type and stack trace are lost; only its message survives,
                // after the procedure name and separator.
                throw new Exception(isInsert + Messages_CONST.ERROR_CODE_SEPERATOR + exec.Message);
			}
		}

		/// <summary>
		/// Upserts one media-object version keyed by (id, version) and stores its image bytes as a
		/// file instead of in the database. Entry 4 is the byte array; it is skipped when binding
		/// SQL parameters, so the SQL side uses entries 0, 1, 2, 3 and 5.
		/// </summary>
		public void insertMedienObjekte(ArrayList parameters, SqlConnection conn, SqlTransaction transaction)
		{
			string isInsert = "insert_medienObjekte";
			if(QueryReturnsTrue("SELECT COUNT(id_mediaObject) FROM MedienObjekt WHERE id_mediaObject =@var1 AND mediaObject_Version =@var2",
				new object[]{parameters[0],parameters[1]},transaction))
			{
				isInsert = "update_medienObjekte";
			}

			SqlCommand cmd = new SqlCommand(isInsert, conn,transaction);
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Parameters.Add("@idMediaObject",SqlDbType.Int).Value = parameters[0];
			cmd.Parameters.Add("@version",SqlDbType.Int).Value = parameters[1];
			cmd.Parameters.Add("@uniqueName",SqlDbType.VarChar).Value = (string)parameters[2].ToString();
			cmd.Parameters.Add("@description",SqlDbType.VarChar).Value = (string)parameters[3].ToString();
			// The database column always receives DBNull; the bytes from entry 4 go only to the
			// file written below.
			cmd.Parameters.Add("@content",SqlDbType.VarBinary).Value = (object)DBNull.Value;
			cmd.Parameters.Add("@isDeleted",SqlDbType.Int).Value = parameters[5];

			try
			{
				// execute insert query with the help of ExecuteNonQuery method of SQLCommand object
                cmd.ExecuteNonQuery();

                // The file is written only after the procedure succeeded, but still inside the
                // caller's open transaction. A later rollback removes the row but leaves the file.
                // An entry that is not a byte array throws InvalidCastException, which is wrapped
                // like a SQL error.
                var content = (byte[])parameters[4];
                // Null or zero-length content writes no file, so any image already on disk under
                // that name stays as it is.
                if (content != null)
                {
                    // The file name is the description (entry 3) passed through
                    // XMLTransport.encodeContentByPhrase with the value from getSpecialData, plus
                    // ".jpg", in InstanceSettings.BilderPath. WriteAllBytes overwrites an existing
                    // file with the same name.
                    if(content.Length > 0)
                        File.WriteAllBytes(Path.Combine(InstanceSettings.BilderPath, XMLTransport.encodeContentByPhrase(parameters[3].ToString(), GARTELIX.Global.GlobalStatics.getSpecialData(Messages_CONST.XML_KEY_WORD), true) + ".jpg"), content);
                }
            }
			catch(Exception exec)
			{
                throw new Exception(isInsert + Messages_CONST.ERROR_CODE_SEPERATOR + exec.Message);
			}
		}

		/// <summary>
		/// Upserts one topic-group version keyed by (id, version), with the same layout as
		/// insertThemen except that entry 4 is the exam-model id.
		/// </summary>
		public void insertThemagruppen(ArrayList parameters, SqlConnection conn, SqlTransaction transaction)
		{
			string isInsert = "insert_themagruppe";
			if(QueryReturnsTrue("SELECT COUNT(id_Themagruppe) FROM Themagruppe WHERE id_Themagruppe =@var1 AND Themagruppe_Version =@var2",
				new object[]{parameters[0],parameters[1]},transaction))
			{
				isInsert = "update_themagruppe";
			}

			SqlCommand cmd = new SqlCommand(isInsert, conn,transaction);
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Parameters.Add("@idThemagruppe",SqlDbType.Int).Value = parameters[0];
			cmd.Parameters.Add("@version",SqlDbType.Int).Value = parameters[1];
			// Unlike insertThemen, the text is passed as the raw object, so a null entry reaches
			// the parameter instead of throwing here.
			cmd.Parameters.Add("@bezeichnung",SqlDbType.VarChar).Value = parameters[2];
			cmd.Parameters.Add("@idThemagruppeOri",SqlDbType.Int).Value = parameters[3];
			cmd.Parameters.Add("@idPruefungsmodell",SqlDbType.Int).Value = parameters[4];
			cmd.Parameters.Add("@nextVersionRef",SqlDbType.BigInt).Value = parameters[5];
			cmd.Parameters.Add("@gueltigAb",SqlDbType.DateTime).Value = DateTime.Parse(parameters[6].ToString());
			cmd.Parameters.Add("@gueltigBis",SqlDbType.DateTime).Value = DateTime.Parse(parameters[7].ToString());
			cmd.Parameters.Add("@isDeleted",SqlDbType.Int).Value = parameters[8];

			try
			{
				// execute insert query with the help of ExecuteNonQuery method of SQLCommand object
				cmd.ExecuteNonQuery();
			}
			catch(Exception exec)
			{
                throw new Exception(isInsert + Messages_CONST.ERROR_CODE_SEPERATOR + exec.Message);
			}
		}

		/// <summary>
		/// Upserts one exam-model version keyed by (id, version) and needs fifteen entries (indexes
		/// 0 to 14). Dates are at 9 and 10 and the vehicle codes are at 11.
		/// </summary>
		public void insertPruefungsmodell(ArrayList parameters, SqlConnection conn, SqlTransaction transaction)
		{
			string isInsert = "insert_pruefungsModell";
			if(QueryReturnsTrue("SELECT COUNT(id_pruefungsModell) FROM Pruefungsmodell WHERE id_pruefungsModell =@var1 AND pruefungsModell_Version =@var2",
				new object[]{parameters[0],parameters[1]},transaction))
			{
				isInsert = "update_pruefungsModell";
			}

			SqlCommand cmd = new SqlCommand(isInsert, conn,transaction);
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Parameters.Add("@idPruefungsmodell",SqlDbType.Int).Value = parameters[0];
			cmd.Parameters.Add("@version",SqlDbType.Int).Value = parameters[1];
			cmd.Parameters.Add("@priufungsmodus",SqlDbType.VarChar).Value = parameters[2];
			cmd.Parameters.Add("@bezeichnung",SqlDbType.VarChar).Value = parameters[3];
			cmd.Parameters.Add("@theorieSekundenThema",SqlDbType.Int).Value = parameters[4];
			cmd.Parameters.Add("@theorieFrageneinstellungen",SqlDbType.Int).Value = parameters[5];
			cmd.Parameters.Add("@theorieGesamtsekunden",SqlDbType.Int).Value = parameters[6];
			cmd.Parameters.Add("@theorieFragenProPflichtgruppe",SqlDbType.Int).Value = parameters[7];
			cmd.Parameters.Add("@nextVersionRef",SqlDbType.BigInt).Value = parameters[8];
			cmd.Parameters.Add("@gueltigAb",SqlDbType.DateTime).Value = DateTime.Parse(parameters[9].ToString());
			cmd.Parameters.Add("@gueltigBis",SqlDbType.DateTime).Value = DateTime.Parse(parameters[10].ToString());
			// A null vehicle-code entry becomes an empty string; any other value is passed through
			// unchanged.
			cmd.Parameters.Add("@Fahrzeugcodes",SqlDbType.VarChar).Value = parameters[11]==null?string.Empty:parameters[11];
			cmd.Parameters.Add("@MinGewdurchschnittsPunkte",SqlDbType.Int).Value = parameters[12];
			cmd.Parameters.Add("@MinFahrerErsatzpunkte",SqlDbType.Int).Value = parameters[13];
			cmd.Parameters.Add("@MaxNegativ",SqlDbType.Int).Value = parameters[14];


			try
			{
				// execute insert query with the help of ExecuteNonQuery method of SQLCommand object
				cmd.ExecuteNonQuery();
			}
			catch(Exception exec)
			{
                throw new Exception(isInsert + Messages_CONST.ERROR_CODE_SEPERATOR + exec.Message);
			}
		}


		/// <summary>
		/// Upserts the link row that ties an exam model, a topic group, a media object and a class
		/// together.
		/// </summary>
		public void insertPM_Klasse(ArrayList parameters, SqlConnection conn, SqlTransaction transaction)
		{
			string isInsert = "insert_PM_Klasse";
            // The check query comes from a constant and gets its values in the order model id (0),
            // topic-group id (2), model version (1), not in list order.
            if (QueryReturnsTrue(Messages_CONST.SQL_QUERIES.PM_KLASSE_CHECK,
				new object[]{parameters[0],parameters[2],parameters[1]},transaction))
			{
				isInsert = "update_PM_Klasse";
			}

			SqlCommand cmd = new SqlCommand(isInsert, conn,transaction);
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Parameters.Add("@idPruefungsmodell",SqlDbType.Int).Value = parameters[0];
			cmd.Parameters.Add("@idPruefungsmodellVersion",SqlDbType.Int).Value = parameters[1];
			cmd.Parameters.Add("@idThemagruppe",SqlDbType.Int).Value = parameters[2];
			cmd.Parameters.Add("@idThemagruppeVersion",SqlDbType.Int).Value = parameters[3];
			cmd.Parameters.Add("@idMedienobjekt",SqlDbType.Int).Value = parameters[4];
			cmd.Parameters.Add("@idMedienobjektVersion",SqlDbType.Int).Value = parameters[5];
			cmd.Parameters.Add("@idKlasse",SqlDbType.Int).Value = parameters[6];
			cmd.Parameters.Add("@isDeleted",SqlDbType.Int).Value = parameters[7];

			try
			{
				// execute insert query with the help of ExecuteNonQuery method of SQLCommand object
				cmd.ExecuteNonQuery();
			}
			catch(Exception exec)
			{
                throw new Exception(isInsert + Messages_CONST.ERROR_CODE_SEPERATOR + exec.Message);
			}
		}


		/// <summary>
		/// Upserts a link entry between a topic group, a topic and an exam model, each with its
		/// version, plus a model-class id at entry 7.
		/// </summary>
		public void insertPM_Klasse_Entry(ArrayList parameters, SqlConnection conn, SqlTransaction transaction)
		{
			string isInsert = "insert_PM_Klasse_Entry";
			// The placeholders are filled out of list order: @var1 = group id (0), @var2 = group
			// version (3), @var3 = model id (2), @var4 = model version (5). The topic id (1) and
			// topic version (4) are not part of the key, so two entries that differ only in topic
			// map to the same row.
			if(QueryReturnsTrue("SELECT COUNT(id_Themagruppe) FROM PM_Klasse_Entry WHERE id_Themagruppe =@var1 AND Themagruppe_Version =@var2 AND id_Pruefungsmodell =@var3 AND Pruefungsmodell_Version =@var4",
				new object[]{parameters[0],parameters[3],parameters[2],parameters[5]},transaction))
			{
				isInsert = "update_PM_Klasse_Entry";
			}

			SqlCommand cmd = new SqlCommand(isInsert, conn,transaction);
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Parameters.Add("@idThemagruppe",SqlDbType.Int).Value = parameters[0];
			cmd.Parameters.Add("@idThema",SqlDbType.Int).Value = parameters[1];
			cmd.Parameters.Add("@idPruefungsmodell",SqlDbType.Int).Value = parameters[2];
			cmd.Parameters.Add("@version",SqlDbType.Int).Value = parameters[3];
			cmd.Parameters.Add("@themaVersion",SqlDbType.Int).Value = parameters[4];
			cmd.Parameters.Add("@pruefungsModellVersion",SqlDbType.Int).Value = parameters[5];
			cmd.Parameters.Add("@isDeleted",SqlDbType.Int).Value = parameters[6];
			cmd.Parameters.Add("@id_Pruefungsmodell_Klasse",SqlDbType.Int).Value = parameters[7];

			try
			{
				// execute insert query with the help of ExecuteNonQuery method of SQLCommand object
				cmd.ExecuteNonQuery();
			}
			catch(Exception exec)
			{
                throw new Exception(isInsert + Messages_CONST.ERROR_CODE_SEPERATOR + exec.Message);
			}
		}

		/// <summary>
		/// Upserts one question version keyed by (id, version). The question needs nineteen entries
		/// (indexes 0 to 18) with the dates at 16 and 17.
		/// </summary>
		public void insertFragen(ArrayList parameters, SqlConnection conn, SqlTransaction transaction)
		{
			string isInsert = "insert_fragen";
			if(QueryReturnsTrue("SELECT COUNT(id_frage) FROM Frage WHERE id_Frage =@var1 AND Frage_Version =@var2",
				new object[]{parameters[0],parameters[1]},transaction))
			{
				isInsert = "update_fragen";
			}

			SqlCommand cmd = new SqlCommand(isInsert, conn,transaction);
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Parameters.Add("@idFrage",SqlDbType.Int).Value = parameters[0];
			cmd.Parameters.Add("@version",SqlDbType.Int).Value = parameters[1];
			cmd.Parameters.Add("@bezeichnung",SqlDbType.VarChar).Value = (string)parameters[2].ToString();
			cmd.Parameters.Add("@idMedienobjekt",SqlDbType.Int).Value = parameters[3];
			cmd.Parameters.Add("@idThema",SqlDbType.Int).Value = parameters[4];
			cmd.Parameters.Add("@idFragentypen",SqlDbType.Int).Value = parameters[5];
			// The text and answer references at entries 6 to 10 are bound as integers, not as
			// text.
			cmd.Parameters.Add("@varFragentext",SqlDbType.Int).Value = parameters[6];
			cmd.Parameters.Add("@varAntwortA",SqlDbType.Int).Value = parameters[7];
			cmd.Parameters.Add("@varAntwortB",SqlDbType.Int).Value = parameters[8];
			cmd.Parameters.Add("@varAntwortC",SqlDbType.Int).Value = parameters[9];
			cmd.Parameters.Add("@varAntwortD",SqlDbType.Int).Value = parameters[10];
			cmd.Parameters.Add("@nummer",SqlDbType.Int).Value = parameters[11];
			cmd.Parameters.Add("@kategorie",SqlDbType.Int).Value = parameters[12];
			cmd.Parameters.Add("@Varianteset_id",SqlDbType.Int).Value = parameters[13];
			cmd.Parameters.Add("@Varianteset_Version",SqlDbType.Int).Value = parameters[14];
			// Here the next-version reference is bound as Int, while the topic, group and model
			// methods bind it as BigInt.
			cmd.Parameters.Add("@nextVersionRef",SqlDbType.Int).Value = parameters[15];
			cmd.Parameters.Add("@gueltigAb",SqlDbType.DateTime).Value = DateTime.Parse(parameters[16].ToString());
			cmd.Parameters.Add("@gueltigBis",SqlDbType.DateTime).Value = DateTime.Parse(parameters[17].ToString());
			cmd.Parameters.Add("@isDeleted",SqlDbType.Int).Value = parameters[18];

			try
			{
				// execute insert query with the help of ExecuteNonQuery method of SQLCommand object
				cmd.ExecuteNonQuery();
			}
			catch(Exception exec)
			{
                throw new Exception(isInsert + Messages_CONST.ERROR_CODE_SEPERATOR + exec.Message);
			}
		}

		/// <summary>
		/// Upserts one question text. The key has three parts: id, version and language code
		/// (entries 0 to 2). The same question text can therefore exist once per language in each
		/// version.
		/// </summary>
		public void insertFragetexte(ArrayList parameters, SqlConnection conn, SqlTransaction transaction)
		{
			string isInsert = "insert_fragetext";
			if(QueryReturnsTrue("SELECT COUNT(id_fragetext) FROM Fragetext WHERE id_fragetext =@var1 AND fragetext_Version =@var2 AND Sprach_Code =@var3",
				new object[]{parameters[0],parameters[1],parameters[2]},transaction))
			{
				isInsert = "update_fragetext";
			}

			SqlCommand cmd = new SqlCommand(isInsert, conn,transaction);
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Parameters.Add("@idFragetext",SqlDbType.Int).Value = parameters[0];
			cmd.Parameters.Add("@version",SqlDbType.Int).Value = parameters[1];
			cmd.Parameters.Add("@languageCode",SqlDbType.Int).Value = parameters[2];
			// The texts use NVarChar, unlike the VarChar fields elsewhere in this file, so
			// characters outside a single-byte code page are kept.
			cmd.Parameters.Add("@fragetext",SqlDbType.NVarChar).Value = parameters[3];
			cmd.Parameters.Add("@frageerlaeuterung",SqlDbType.NVarChar).Value = parameters[4];
			cmd.Parameters.Add("@antwortA",SqlDbType.NVarChar).Value = parameters[5];
			cmd.Parameters.Add("@antwortB",SqlDbType.NVarChar).Value = parameters[6];
			cmd.Parameters.Add("@antwortC",SqlDbType.NVarChar).Value = parameters[7];
			cmd.Parameters.Add("@antwortD",SqlDbType.NVarChar).Value = parameters[8];
			cmd.Parameters.Add("@fragetextOri",SqlDbType.Int).Value = parameters[9];
			cmd.Parameters.Add("@frageerlaeuterungOri",SqlDbType.Int).Value = parameters[10];
			cmd.Parameters.Add("@antwortAOri",SqlDbType.Int).Value = parameters[11];
			cmd.Parameters.Add("@antwortBOri",SqlDbType.Int).Value = parameters[12];
			cmd.Parameters.Add("@antwortCOri",SqlDbType.Int).Value = parameters[13];
			cmd.Parameters.Add("@antwortDOri",SqlDbType.Int).Value = parameters[14];
			cmd.Parameters.Add("@linkfragetextOri",SqlDbType.Int).Value = parameters[15];
			cmd.Parameters.Add("@linkfrageerlaeuterungOri",SqlDbType.Int).Value = parameters[16];
			cmd.Parameters.Add("@linkantwortenOri",SqlDbType.Int).Value = parameters[17];
			cmd.Parameters.Add("@isDeleted",SqlDbType.Int).Value = parameters[18];

			try
			{
				// execute insert query with the help of ExecuteNonQuery method of SQLCommand object
				cmd.ExecuteNonQuery();
			}
			catch(Exception exec)
			{
                throw new Exception(isInsert + Messages_CONST.ERROR_CODE_SEPERATOR + exec.Message);
			}
		}

		/// <summary>
		/// Upserts the link between a question and one of its follow-up questions.
		/// </summary>
		public void insertFragen_Zusatzfragen(ArrayList parameters, SqlConnection conn, SqlTransaction transaction)
		{
			string isInsert = "insert_fragen_Zusatzfragen";
			// The placeholders are filled as question id (0), follow-up id (2) and version (1);
			// the list order and the parameter order below differ.
			if(QueryReturnsTrue("SELECT COUNT(id_frage) FROM FRAGE_ZUSATZFRAGE WHERE id_Frage = @var1 AND id_Zusatzfrage = @var2 AND Frage_Version = @var3",
				new object[]{parameters[0],parameters[2],parameters[1]},transaction))
			{
				isInsert = "update_fragen_Zusatzfragen";
			}

			SqlCommand cmd = new SqlCommand(isInsert, conn,transaction);
			cmd.CommandType = CommandType.StoredProcedure;

			cmd.Parameters.Add("@idFrage",SqlDbType.Int).Value = parameters[0];
			cmd.Parameters.Add("@version",SqlDbType.Int).Value = parameters[1];
			cmd.Parameters.Add("@idZusatzfrage",SqlDbType.Int).Value = parameters[2];
			cmd.Parameters.Add("@idTheorie",SqlDbType.Int).Value = parameters[3];
			cmd.Parameters.Add("@isDeleted",SqlDbType.Int).Value = parameters[4];

			try
			{
				// execute insert query with the help of ExecuteNonQuery method of SQLCommand object
				cmd.ExecuteNonQuery();
			}
			catch(Exception exec)
			{
                throw new Exception(isInsert + Messages_CONST.ERROR_CODE_SEPERATOR + exec.Message);
			}
		}


        /// <summary>
        /// Upserts video metadata for one part of a question text. It uses the caller's connection
        /// and transaction like the catalog methods, but runs SQL text from constants instead of a
        /// stored procedure.
        /// </summary>
        public void InsertDgsVideoInfos(ArrayList parameters, SqlConnection connection, SqlTransaction transaction)
        {
            var isInsert = Messages_CONST.SQL_QUERIES.INSERT_DGS_VIDEO_INFOS;
			// Existence is checked on the question-text id (1) and the delta time (2) through
			// ExistsWithKeyPairVariant, so a different delta time for the same text counts as a
			// new row.
			if(ExistsWithKeyPairVariant(Messages_CONST.SQL_QUERIES.VIDEO_INFO_CHECK,
				parameters[1],parameters[2],transaction))
			{
                isInsert = Messages_CONST.SQL_QUERIES.UPDATE_DGS_VIDEO_INFOS;
			}

            // CommandType is not set, so it stays at Text and the constant is executed as a SQL
            // statement.
            var command = new SqlCommand(isInsert, connection, transaction);
            {
                command.Parameters.Add(Messages_CONST.SQL_QUERIES.ID_THEORIE, SqlDbType.Int).Value = parameters[0];
                command.Parameters.Add(Messages_CONST.SQL_QUERIES.ID_FRAGETEXT, SqlDbType.Int).Value = parameters[1];
                command.Parameters.Add(Messages_CONST.SQL_QUERIES.DGS_DELLTA_TIME_MS, SqlDbType.Decimal).Value = parameters[2];
                command.Parameters.Add(Messages_CONST.SQL_QUERIES.VIDEO_MP4_NAME, SqlDbType.VarChar).Value = parameters[3];
                command.Parameters.Add(Messages_CONST.SQL_QUERIES.VIDEO_WEBM_NAME, SqlDbType.VarChar).Value = parameters[4];
                command.Parameters.Add(Messages_CONST.SQL_QUERIES.VIDEO_MP4_CHECKSUM, SqlDbType.VarChar).Value = parameters[5];
                command.Parameters.Add(Messages_CONST.SQL_QUERIES.VIDEO_WEBM_CHECKSUM, SqlDbType.VarChar).Value = parameters[6];
                command.Parameters.Add(Messages_CONST.SQL_QUERIES.FRAGE_TEIL_IDENTIFIER, SqlDbType.VarChar).Value = parameters[7];
            };

            try
            {
                command.ExecuteNonQuery();
            }
            catch (Exception exec)
            {
                throw new Exception(isInsert + Messages_CONST.ERROR_CODE_SEPERATOR + exec.Message);
            }
        }

		/// <summary>
		/// Writes one log row on a connection taken from getConnection instead of a caller's
		/// transaction, so the row stays even if the caller's work is rolled back. Entries: time,
		/// method, message type, record, description, stack trace.
		/// </summary>
		public void InsertSystemlog(ArrayList parameters)
		{
			string isInsert = Messages_CONST.SQL_QUERIES.INSERT_SYSTEMLOG;
			SqlConnection myConnection =	getConnection();

			SqlCommand insert = new System.Data.SqlClient.SqlCommand(isInsert,myConnection);
			insert.Parameters.Add(Messages_CONST.SQL_QUERIES.ZEITPUNKT,SqlDbType.DateTime).Value = DateTime.Parse(parameters[0].ToString());
			insert.Parameters.Add(Messages_CONST.SQL_QUERIES.METHODE,SqlDbType.VarChar).Value   = (string)parameters[1].ToString();
			// The message type must be integer text. For example, "3" becomes 3, while "3.0"
			// throws FormatException before the try block.
			insert.Parameters.Add(Messages_CONST.SQL_QUERIES.MESSAGE_TYP,SqlDbType.Int).Value = int.Parse((string)parameters[2].ToString());
			insert.Parameters.Add(Messages_CONST.SQL_QUERIES.DATENSATZ,SqlDbType.VarChar).Value = (string)parameters[3].ToString();
			insert.Parameters.Add(Messages_CONST.SQL_QUERIES.FEHLER_BESCHREIBUNG,SqlDbType.VarChar).Value = (string)parameters[4].ToString();
			insert.Parameters.Add(Messages_CONST.SQL_QUERIES.FEHLER_STACKTRACE, SqlDbType.VarChar).Value = (string)parameters[5].ToString();

			try
			{
				// execute insert query with the help of ExecuteNonQuery method of SQLCommand object
				insert.ExecuteNonQuery();
			}
			catch(Exception exec)
			{
                throw new Exception(isInsert + Messages_CONST.ERROR_CODE_SEPERATOR + exec.Message);
			}
			finally
			{
				CloseConnection();
			}
		}

		/// <summary>
		/// Updates a user's first name, last name and the BPK value for the given id, on a
		/// connection from getConnection. Updating an id that doesn't exist is not reported as an
		/// error.
		/// </summary>
		public void UpdateFPVBenutzer(int ID, string BPK, string Vorname, string Nachname)
		{
			string myUpdateQuery = Messages_CONST.SQL_QUERIES.UPDATE_FPVBENUTZER;
			SqlConnection myConnection =	getConnection();

			SqlCommand update = new System.Data.SqlClient.SqlCommand(myUpdateQuery,myConnection);
			update.Parameters.Add(Messages_CONST.SQL_QUERIES.VORNAME, SqlDbType.VarChar).Value = (string)Vorname;
			update.Parameters.Add(Messages_CONST.SQL_QUERIES.ZUNAME, SqlDbType.VarChar).Value = (string)Nachname;
			update.Parameters.Add(Messages_CONST.SQL_QUERIES.ID_KANDIDAT, SqlDbType.Int).Value = (int)ID;
			update.Parameters.Add(Messages_CONST.SQL_QUERIES.BPK, SqlDbType.VarChar).Value = (string)BPK;

			try
			{
				// execute update query with the help of ExecuteNonQuery method of SQLCommand object
				update.ExecuteNonQuery();
			}
			catch(Exception exec)
			{
                throw new Exception(myUpdateQuery + Messages_CONST.ERROR_CODE_SEPERATOR + exec.Message);
			}
			finally
			{
				CloseConnection();
			}
		}

		/// <summary>
		/// Stores the proof XML and the registration date for an application number, on a
		/// connection from getConnection.
		/// </summary>
		public void UpdateAntragByAntragsnummer(string antragsNummer, DateTime date, string xmlNachweise)
		{
			string myUpdateQuery = Messages_CONST.SQL_QUERIES.UPDATE_ANTRAG;
			SqlConnection myConnection =	getConnection();

			SqlCommand update = new System.Data.SqlClient.SqlCommand(myUpdateQuery,myConnection);
			update.Parameters.Add(Messages_CONST.SQL_QUERIES.ANTRAGSNACHWEISE, SqlDbType.Text).Value = (string)xmlNachweise;
			update.Parameters.Add(Messages_CONST.SQL_QUERIES.ANMELDEDATUM, SqlDbType.DateTime).Value = (DateTime)date;
			// The number arrives as a string and is bound to an Int parameter, so it is converted
			// only when the command executes. Text that isn't a number fails there and is wrapped
			// with the query text.
			update.Parameters.Add(Messages_CONST.SQL_QUERIES.ANTRAGSNUMMER, SqlDbType.Int).Value = (string)antragsNummer;

			try
			{
				// execute update query with the help of ExecuteNonQuery method of SQLCommand object
				update.ExecuteNonQuery();
			}
			catch(Exception exec)
			{
                throw new Exception(myUpdateQuery + Messages_CONST.ERROR_CODE_SEPERATOR + exec.Message);
			}
			finally
			{
				CloseConnection();
			}
		}


		/// <summary>
		/// Saves one answered question of a theory exam. A lookup decides whether to update an
		/// existing result row or to insert a new one. Any exception in either path is caught at
		/// the end, written through ServiceLogger and not rethrown, so the caller is never told
		/// that the save failed.
		/// </summary>
		public void SaveExamResultInDatabase (int pTheorie_ID, int pFrage_ID, int pFragen_Version, UInt64 Dauer, int Punkte, ArrayList antwortCollection)
		{
			try
			{
				// The command object is reused for every statement below; each reuse changes
				// CommandText and clears the parameters first.
				SqlCommand myCommand = new SqlCommand(Messages_CONST.SQL_QUERIES.SELECT_THEORIE_FRAGEN_AUSWERTUNG, this.getConnection());
				
				myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.ID_FRAGE,SqlDbType.Int).Value = (int) pFrage_ID;
				myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.ID_THEORIE,SqlDbType.Int).Value = (int) pTheorie_ID;
				
				string updateContent, insertContent;
				int id_frage_antwort;

				var dbAnswer=myCommand.ExecuteScalar();
				// Only a scalar whose text is exactly "0" takes the update path. A null scalar or
				// any other value takes the insert path.
				if(dbAnswer!=null && dbAnswer.ToString()=="0")
				{
                    // The UPDATE statement is assembled from one fixed prefix and seven SET
                    // fragments in this order; each fragment relies on the parameters added below.
                    updateContent = Messages_CONST.SQL_QUERIES.UPDATE_THEORIE_FRAGEN_AUSWERTUNG;
                    updateContent += Messages_CONST.SQL_QUERIES.UPDATE_SET_ANTWORT_A;
					updateContent += Messages_CONST.SQL_QUERIES.UPDATE_SET_ANTWORT_B;
					updateContent += Messages_CONST.SQL_QUERIES.UPDATE_SET_ANTWORT_C;
					updateContent += Messages_CONST.SQL_QUERIES.UPDATE_SET_ANTWORT_D;
					updateContent += Messages_CONST.SQL_QUERIES.UPDATE_SET_FRAGEN_DAUER;
					updateContent += Messages_CONST.SQL_QUERIES.UPDATE_SET_MAX_PUNKTE;
                    updateContent += Messages_CONST.SQL_QUERIES.UPDATE_SET_DAUER_ANTWORT;

					myCommand.CommandText = updateContent;
					// Clearing removes the two lookup parameters so they are not added a second
					// time under the same names.
					myCommand.Parameters.Clear();

					myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.ID_FRAGE, SqlDbType.Int).Value = (int)pFrage_ID;
					myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.ID_THEORIE, SqlDbType.Int).Value = (int)pTheorie_ID;
					myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.FRAGEN_DAUER, SqlDbType.Int).Value = (UInt64)Dauer;
					// Each answer entry must stringify to "True" or "False" (any case). For
					// example {"True","false","False","true"} gives A=1, B=0, C=0, D=1. Any other
					// text throws FormatException, which ends in the outer log.
					myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.PERSON_ANTWORT_A, SqlDbType.Int).Value = bool.Parse(antwortCollection[0].ToString()) == true ? 1 : 0;
					myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.PERSON_ANTWORT_B, SqlDbType.Int).Value = bool.Parse(antwortCollection[1].ToString()) == true ? 1 : 0;
					myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.PERSON_ANTWORT_C, SqlDbType.Int).Value = bool.Parse(antwortCollection[2].ToString()) == true ? 1 : 0;
					myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.PERSON_ANTWORT_D, SqlDbType.Int).Value = bool.Parse(antwortCollection[3].ToString()) == true ? 1 : 0;
					myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.MAXPUNKTE, SqlDbType.Int).Value = (int)Punkte;
                    try
					{
						// Zero affected rows is turned into an exception, so an update that
						// matched nothing is logged instead of passing silently.
						if(myCommand.ExecuteNonQuery() <= 0 )
						{
                            //ERROR no row affected.
                            throw new Exception(Messages_CONST.ERROR_UPDATE_SAVE_EXAM_RESULT);
						}
					}
					catch(Exception exception)
					{
						throw new Exception(updateContent + Messages_CONST.ERROR_CODE_SEPERATOR + exception.Message);
					}
					finally
					{
						// CloseConnection runs whether or not the update succeeded.
						this.CloseConnection();
					}

				}
				else
				{
                    insertContent = Messages_CONST.SQL_QUERIES.INSERT_THEORIE_FRAGEN_AUSWERTUNG;
                    insertContent += Messages_CONST.SQL_QUERIES.INSERT_THEORIE_FRAGEN_AUSWERTUNG_VALUES;

                    // Before the insert, the answer-set id is looked up from the question id and
                    // the question version.
                    myCommand.CommandText = Messages_CONST.SQL_QUERIES.GET_ID_FRAGE_ANTWORT;
                    myCommand.Parameters.Clear();
                    myCommand.Parameters.AddWithValue(Messages_CONST.SQL_QUERIES.FRAGE_ID, (int)pFrage_ID);
                    myCommand.Parameters.AddWithValue(Messages_CONST.SQL_QUERIES.FRAGE_VERSION, (int)pFragen_Version);
                    id_frage_antwort = -1;
                    try
                    {
                        // When this lookup throws (for example a null scalar makes ToString fail,
                        // or the text isn't a number), the catch repeats it with the version set
                        // to "0".
                        id_frage_antwort = int.Parse(myCommand.ExecuteScalar().ToString());
                    }
                    catch
                    {
                        myCommand.CommandText = Messages_CONST.SQL_QUERIES.GET_ID_FRAGE_ANTWORT;
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue(Messages_CONST.SQL_QUERIES.FRAGE_ID, (int)pFrage_ID);
                        myCommand.Parameters.AddWithValue(Messages_CONST.SQL_QUERIES.FRAGE_VERSION, "0");
                        // A failure in this second attempt is not caught here; it goes to the
                        // outer catch, which logs it, and no row is inserted.
                        id_frage_antwort = int.Parse(myCommand.ExecuteScalar().ToString());
                    }

					// The -1 start value is always replaced before this point, because a failed
					// lookup leaves this branch through the exception.
					myCommand.CommandText = insertContent;
					myCommand.Parameters.Clear();

					myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.ID_THEORIE,SqlDbType.Int).Value = (int) pTheorie_ID;
					myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.PERSON_ANTWORT_A,SqlDbType.Int).Value = bool.Parse(antwortCollection[0].ToString())==true?1:0;					
					myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.PERSON_ANTWORT_B,SqlDbType.Int).Value = bool.Parse(antwortCollection[1].ToString())==true?1:0;					
					myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.PERSON_ANTWORT_C,SqlDbType.Int).Value = bool.Parse(antwortCollection[2].ToString())==true?1:0;					
					myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.PERSON_ANTWORT_D,SqlDbType.Int).Value = bool.Parse(antwortCollection[3].ToString())==true?1:0;					
					myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.FRAGEN_DAUER,SqlDbType.Int).Value = (UInt64) Dauer;
					myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.MAXPUNKTE,SqlDbType.Int).Value = (int) Punkte;

					myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.ID_FRAGE,SqlDbType.Int).Value = (int) pFrage_ID;
					myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.ID_FRAGE_ANTWORT,SqlDbType.Int).Value = (int) id_frage_antwort;
					myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.FRAGEN_VERSION,SqlDbType.Int).Value = (int) pFragen_Version;
                    try
					{
						// As in the update path, no affected row is treated as a failure.
						if(myCommand.ExecuteNonQuery() <= 0 )
						{
                            //ERROR no row affected.
                            throw new Exception(Messages_CONST.ERROR_INSERT_SAVE_EXAM_RESULT);
						}
					}
					catch(Exception exception)
					{
						throw new Exception(insertContent + Messages_CONST.ERROR_CODE_SEPERATOR + exception.Message);
					}
					finally
					{
						this.CloseConnection();
					}
				}
			}
			catch(Exception exception)
			{
                // This is where every error of the method ends. It is logged with the method and
                // data-set constants and then swallowed.
                ServiceLogger.writeInternalErrorMessage(exception, Messages_CONST.METHOD_SAVE_EXAM_RESULT_IN_DATABASE, Messages_CONST.DATA_SET_THEORIE_QUESTION_RESULT);
			}
		}

		/// <summary>
		/// Writes start, end, duration in minutes, status and the raw XML for one theory exam. On a
		/// SQL deadlock it retries up to RetryCount times with a fresh connection. Every final
		/// failure is logged and rethrown.
		/// </summary>
		public void updatePruefung_Theorie(int pTheorie_ID, DateTime beginn, DateTime ende, string status, string originalXML)
		{
			SqlConnection connection = null;

			// Never set to false, so every attempt, including the first, disposes any previous
			// connection and takes a new one from getConnection.
			bool reconnectSql = true;
			try
			{

				// If RetryCount is zero or less, the loop body never runs and the method returns
				// without writing anything.
				for (int i = 0; i < RetryCount; i++)
				{
					
					try
					{
						if (reconnectSql)
						{
						   if (connection != null)
							  connection.Dispose();
						   connection = this.getConnection();
						}
						string updateContent = Messages_CONST.SQL_QUERIES.UPDATE_PRUEFUNG_THEORIE;
						// A null status skips this check. When the lower-cased status equals
						// Messages_CONST.CLOSED, the rating fragment is inserted between the SET
						// part and the WHERE part.
						if(status != null && status.ToLower() == Messages_CONST.CLOSED)
							updateContent += Messages_CONST.SQL_QUERIES.UPDATE_WERTUNG;
						updateContent += Messages_CONST.SQL_QUERIES.UPDATE_WHERE_PRUEFUNG_THEORIE;

						SqlCommand myCommand = new SqlCommand(updateContent, connection);

						int ergebnis;
						TimeSpan dauer = ende-beginn;
						// Only the hour and minute parts are counted. For example, 1 h 25 min 40 s
						// gives 85, and 1 day 2 h gives 120 because days and seconds are dropped.
						// An end before the beginning gives a negative value.
						ergebnis = dauer.Hours *60 + dauer.Minutes;

						myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.BEGINN,SqlDbType.DateTime).Value = (DateTime) beginn;
						myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.ENDE,SqlDbType.DateTime).Value = (DateTime) ende;
						myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.FRAGEN_DAUER,SqlDbType.Int).Value = (int) ergebnis;
						myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.STATUS,SqlDbType.VarChar).Value = (string) status;
						myCommand.Parameters.Add(Messages_CONST.SQL_QUERIES.ID_THEORIE,SqlDbType.Int).Value = (int) pTheorie_ID;
						myCommand.Parameters.AddWithValue(Messages_CONST.SQL_QUERIES.XML_FULLTEXT, originalXML);
						myCommand.ExecuteNonQuery();
						// Leaves the loop after the first successful write, so later attempts run
						// only after a deadlock.
						break;
					}
					catch (SqlException exception)
					{
                        // Every SqlException is logged here before the decision below, so a
                        // deadlock that is later retried still leaves a log row.
                        ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.CRITICAL_ERROR, Messages_CONST.METHOD_UPDATE_PRUEFUNG_THEORIE, Messages_CONST.SQL_DEADLOCK_MESSAGE + exception.Message + Messages_CONST.ExceptionStackTracePartition + exception.StackTrace);
                        // Error 1205 is SQL Server's deadlock-victim code. Only this case, while
                        // attempts remain, closes the connection and lets the loop try again; the
                        // last attempt's deadlock is rethrown. The failed attempt is still logged
                        // on the line above.
                        if (exception.Number == 1205 && i < RetryCount - 1) // when sql reports a deadlock, do not slow down the web service!!!
                        {
                            // The next attempt sees a non-null connection and disposes it again
                            // before taking a new one.
                            connection.Close(); connection.Dispose();
                        }
                        else
                            throw;
                    }
				}
			}
			catch(Exception exception)
			{
                // Non-SQL errors and the final SqlException are logged a second time here and then
                // rethrown as a new Exception that carries the message and the stack trace as
                // text.
                ServiceLogger.writeLogMessageToDataBase(Messages_CONST.MESSAGE_CODES.CRITICAL_ERROR, Messages_CONST.METHOD_UPDATE_PRUEFUNG_THEORIE, Messages_CONST.EXCEPTION_UPDATE_PRUEFUNG_THEORIE + exception.Message + Messages_CONST.ExceptionStackTracePartition + exception.StackTrace);
                throw new Exception(Messages_CONST.ERROR_UPDATE_PRUEFUNG_THEORIE + exception.Message + Messages_CONST.ERROR_CALLSTACK_PARTITION + exception.StackTrace);
			}
			finally
			{
				// CloseConnection runs after success and after failure.
				this.CloseConnection();
			}
		}
	}
}
