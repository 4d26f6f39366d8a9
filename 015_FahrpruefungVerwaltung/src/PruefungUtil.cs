using System;
using System.Collections;
using System.Data;
using FahrpruefungVerwaltung.business;

namespace FahrpruefungVerwaltung
{
    /// <summary>
    /// Steps of building and scoring an exam that several classes share.
    /// </summary>
    public static partial class PruefungUtil
    {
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
