using System;
using System.Collections;
using System.Data;
using System.IO;
using GARTELIX.Global;
using GARTELIX.XML_FPV.CYVEFENLogList;
using FahrpruefungVerwaltung.business;
using TelleRix.XML;

namespace FahrpruefungVerwaltung
{
    /// <summary>
    /// Steps of building and scoring an exam that several classes share.
    /// </summary>
    public static partial class PruefungUtil
    {
        /// <summary>A parameter of the web service as the methods use it: trimmed, never null.</summary>
        public static string getValue(string value)
        {
            return value == null ? string.Empty : value.Trim();
        }

        /// <summary>The exam candidates of the subsystem as XML.</summary>
        public static string GetExamCandidates(string teilsystemKennung, string version, string code)
        {
            return XMLTransport.getXMLStringForObject(new Business().getCurrentExamCandidatesList(teilsystemKennung));
        }

        /// <summary>Records the subsystem's version and whether it is online (a new subsystem is added).</summary>
        public static void PPCVersionsAbgleich(string version, string teilsystemKennung, bool online)
        {
            new Business().InsertTeilSystem(teilsystemKennung, version, teilsystemKennung, online);
        }

        /// <summary>The update list for the subsystem's version as XML; empty when it holds no update.</summary>
        public static string CYVEFENGetUpdateListForTeilsystem(GlobalStatics.SYSPARAM_TEILSYSTEME teilsystem, string teilsystemKennung, string version)
        {
            var list = new Business().getFPVUpdateListe(teilsystem, version);
            return list == null ? string.Empty : XMLTransport.getXMLStringForObject(list);
        }

        /// <summary>The exam of the application as stored for it; null when none is stored.</summary>
        public static byte[] GetExamQuery(string teilsystemKennung, string antragsnummer, DateTime termin)
        {
            Business business = new Business();
            Pruefung_Theorie pt = business.getPruefungTheorieForAntragsNummer(antragsnummer);
            return pt == null ? null : business.getStoredExamQueryFromDB(pt.PTheorie_ID);
        }

        /// <summary>A video of the DGS folder; null when it is not there.</summary>
        public static byte[] GetDgsVideo(string teilsystemKennung, string videoName)
        {
            string path = Path.Combine(InstanceSettings.DgsVideoPath, videoName);
            return File.Exists(path) ? File.ReadAllBytes(path) : null;
        }

        /// <summary>The stored result (XML) of the application's exam; null when there is none.</summary>
        public static string GetExamResult(string teilsystemKennung, string antragsnummer, DateTime termin)
        {
            foreach (DataRow row in new Business().getPruefung_TheorieWithAntrag_Nr(antragsnummer).Tables[0].Rows)
                if (!(row["pruefungXML"] is DBNull)) return row["pruefungXML"].ToString();
            return null;
        }

        public static bool ValidateExamResultForOnlineExam(string examResult)
        {
            return new Business().validateExamResult(examResult);
        }

        /// <summary>Stores the exam result with the application's exam; its PTheorie_ID, or 0 without an exam.</summary>
        public static int WriteExamResultToDB(string examResult, string teilsystemKennung, string antragsnummer)
        {
            Business business = new Business();
            Pruefung_Theorie pt = business.getPruefungTheorieForAntragsNummer(antragsnummer);
            if (pt == null || pt.PTheorie_ID <= 0) return 0;
            business.updatePruefung_TheorieSetExamResult(pt.PTheorie_ID, examResult);
            return pt.PTheorie_ID;
        }

        /// <summary>Writes each entry of a log list (XML) to the system log.</summary>
        public static void WriteLogListToDB(string logList, string teilsystemKennung, string antragsnummer)
        {
            LogList list = (LogList)XMLTransport.getObjectFromXMLString(logList, typeof(LogList));
            Business business = new Business();
            foreach (Log log in list)
                business.InsertSystemlog(new ArrayList { log.Zeit, log.BenutzerIdentifikation, log.Level, log.Text, teilsystemKennung, antragsnummer });
        }

        /// <summary>True when the application has an exam on that date.</summary>
        public static bool IsCandidateValid(string teilsystemKennung, string antragsnummer, DateTime termin)
        {
            return new Business().GetPruefungsTerminIDByAntragsNummer(antragsnummer, termin).Tables[0].Rows.Count > 0;
        }

        /// <summary>Checks a signed string: empty when the signature holds, else why it does not.</summary>
        public static string IsSignatureOK(string signedString)
        {
            XMLValidationResult result = new XMLValidationResult();
            XMLCrypto.unsignString(signedString, result, null);
            return result.IsSignatureValid ? string.Empty : result.ExceptionMessageSignature.Message;
        }

        /// <summary>Sets the parameter; a parameter not there yet is added.</summary>
        public static void setSystemParameterValue(GlobalStatics.SYSPARAM_KEY_PRV key, GlobalStatics.SYSPARAM_TEILSYSTEME teilsystem, string value)
        {
            Business business = new Business();
            if (business.existsSystemparameter(key.ToString(), teilsystem))
            {
                business.UpdateSystemparameterByName(key, teilsystem, value);
                return;
            }
            using (var command = new System.Data.SqlClient.SqlCommand("INSERT INTO systemparameter (name, teilsystem, wert) VALUES (@name, @teilsystem, @wert)", business.getConnection()))
            {
                command.Parameters.AddWithValue("@name", key.ToString());
                command.Parameters.AddWithValue("@teilsystem", teilsystem.ToString());
                command.Parameters.AddWithValue("@wert", value);
                command.ExecuteNonQuery();
            }
        }

        /// <summary>Closes the business layer's shared database connection.</summary>
        public static void CloseConnectionInternal()
        {
            new Business().CloseConnectionInternal();
        }

        /// <summary>
        /// Replaces up to anzahl questions of candidates in fragen by questions of the same topic
        /// with a picture where the candidate has none and without one where it has one. True
        /// when all anzahl were replaced.
        /// </summary>
        public static bool FragenTauschen(int anzahl, ArrayList candidates, ref ArrayList fragen, DateTime pruefungsTermin)
        {
            return Tauschen(anzahl, candidates, ref fragen, pruefungsTermin,
                frage => new PruefungBusiness().getAlternativeFragen(frage.Themen_ID, !frage.hasImage(), frage.Schwierigkeitsklasse_ID, pruefungsTermin));
        }

        /// <summary>
        /// Replaces up to anzahl questions of candidates in fragen by questions of the same topic
        /// and the difficulty schwierigkeit. True when all anzahl were replaced.
        /// </summary>
        public static bool FragenTauschen(int anzahl, ArrayList candidates, ref ArrayList fragen, int schwierigkeit, DateTime pruefungsTermin)
        {
            return Tauschen(anzahl, candidates, ref fragen, pruefungsTermin,
                frage => new PruefungBusiness().getAlternativeSchwierigFragen(frage.Themen_ID, schwierigkeit, pruefungsTermin));
        }

        private static bool Tauschen(int anzahl, ArrayList candidates, ref ArrayList fragen, DateTime pruefungsTermin, Func<Frage, DataSet> alternatives)
        {
            int getauscht = 0;
            foreach (Frage frage in candidates)
            {
                if (getauscht >= anzahl) break;
                foreach (DataRow row in alternatives(frage).Tables[0].Rows)
                {
                    Frage neu = new Frage(row, frage.Sprache_ID);
                    bool schonEnthalten = false;
                    foreach (Frage f in fragen) schonEnthalten |= f.Id == neu.Id;
                    if (schonEnthalten) continue;

                    neu.setDetails(true, pruefungsTermin);
                    fragen[fragen.IndexOf(frage)] = neu;
                    getauscht++;
                    break;
                }
            }
            return getauscht >= anzahl;
        }

        /// <summary>
        /// The points of an answer: the sum of the question's points when every one of its
        /// answers is marked as it should be (antworten: the candidate's marks, 0 = not marked,
        /// in the order of the answers), else 0.
        /// </summary>
        public static int CheckAnswer(int frageId, int version, ArrayList antworten)
        {
            int punkte = 0, i = 0;
            foreach (DataRow row in new Business().GetFrageAntwortenPunkteByFragenID(frageId, version).Tables[0].Select("", "Antwort_ID"))
            {
                bool richtig = Convert.ToBoolean(row["Richtig"]);
                if (i >= antworten.Count || (Convert.ToInt32(antworten[i]) != 0) != richtig) return 0;
                if (richtig) punkte += Convert.ToInt32(row["Punkte"]);
                i++;
            }
            return punkte;
        }
    }
}
