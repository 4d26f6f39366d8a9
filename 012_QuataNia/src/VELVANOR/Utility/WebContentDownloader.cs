using System;
using VELVANOR.Utils;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Collections.Generic;

namespace VELVANOR.Utility
{
    /// <summary>
    /// Static helper that copies each RequestFile into a temp file and then to its destination,
    /// driving optional progress controls. Proxy and overwrite mode are static, so they apply to
    /// every download in the process.
    /// </summary>
    public abstract class WebContentDownloader
    {
         /// <summary>
         /// Bytes read per Read call. It is read when each file starts, so a change affects only
         /// files not yet begun.
         /// </summary>
         public static int downloadBufferSize = 1024;
         private static WebProxy proxy = null;
         public static WebProxy Proxy { get { return WebContentDownloader.proxy; } set { WebContentDownloader.proxy = value; } }

         private static bool overwriteExistingFiles = true;
         public static bool OverwriteExistingFiles { get { return WebContentDownloader.overwriteExistingFiles; } set { WebContentDownloader.overwriteExistingFiles = value; } }

         public static bool downloadFile(QuataNia.RequestFile requestFile)
        {
            return downloadFile(requestFile, new QuataNia.ProgressResponder());
        }

         /// <summary>
         /// If the progress control is null or getResponderObject throws, an empty responder is
         /// used and the copy runs without UI updates.
         /// </summary>
         public static bool downloadFile(QuataNia.RequestFile requestFile, QuataNia.WebContentDownloaderProgress progressGui)
        {
            QuataNia.ProgressResponder responder = new QuataNia.ProgressResponder();
            try
            {
                responder = progressGui.getResponderObject();
            }
            catch { }
            return downloadFile(requestFile, responder);
        }

         public static bool downloadFile(QuataNia.RequestFile requestFile, QuataNia.ProgressResponder responder)
        {
            return downloadFile(new List<QuataNia.RequestFile>(new QuataNia.RequestFile[] { requestFile }), responder);
        }

         /// <summary>
         /// Returns false if any entry is invalid, fails or cannot be moved. Per-file errors are
         /// kept in rq.ex and later files still run. A null list passes the bulk check but makes
         /// the main foreach throw, which the outer catch turns into false.
         /// </summary>
         public static bool downloadFile(List<QuataNia.RequestFile> requestFiles, QuataNia.ProgressResponder responder)
        {
            // Ergebnisevariable vorbereiten
            bool result = true;

            // Maximale Downloadgröße sowie der bereits geladene Teil des Downloads
            long maxDownloadInBytes = 0;
            // Running total across all files, used only for the overall bar and label.
            long downloadedBytesBulk = 0;

            // Skalierung, die dafür sorgt, dass die max. Fortschrittsskala bei der DownloadBar immer unter 2147483647 liegt
            long skalaFaktor = 1;

            // Fehlerwert für FileStream IndexOutOfRange-Excepton, bzw. für .net Updates-Excepton
            int abortVariable = 0;

            // Downloads vorbereiten
            try
            {
                // Informationsgrößen werden berechnet

                // Setze den Style der Progessbar "SingleFile" für den Fortschrittsanzeige-Modus "Unendlicher Balken" bis die Downloadgröße ausgerechnet wurde
                // zum Starten die Marque-Style setzen
                setProgressBarStyle(responder.progress_SingleFile, ProgressBarStyle.Marquee);
                // Placeholder shown while sizes are being worked out. In bulk mode this covers the
                // HEAD-less GET done for every file.
                setFileNameValueToLabel(responder.label_SingleFile_Name, "Berechnung...");

                // Variable zum Unterscheiden, zwischen Bulk-Download und Download einer einzelnen Datei
                if (requestFiles != null && requestFiles.Count > 1)
                {
                    // A bulk download means more than one entry; a single entry hides the overall
                    // bar and label.
                    responder.isBulkDownload = true;
                }
                else
                {
                    responder.isBulkDownload = false;
                }

                // Sichtbarkeit der Informationen-Komponenten setzen
                // Progressbar und Informationen für den gesamten Download
                setVisibility(responder.progress_BulkFile, responder.isBulkDownload);
                setVisibility(responder.label_BulkFile_Size, responder.isBulkDownload);
                setVisibility(responder.label_BulkFile_Name, responder.isBulkDownload);

                // Berechnen der Gesamtgröße der Bulk-Datei vor dem Download
                WebRequest req;
                WebResponse resp;
                // First pass: add up all sizes so the overall bar can be scaled before any byte is
                // copied.
                if (responder.isBulkDownload == true)
                {

                    // Progressbar zuerst für Dateieinlesen in Marquee-Modus setzen
                    // zum Starten die Marque-Style setzen
                    setProgressBarStyle(responder.progress_BulkFile, ProgressBarStyle.Marquee);

                    try
                    {
                        foreach (QuataNia.RequestFile rq in requestFiles)
                        {
                            try
                            {
                                // Versuche den Downloadpath in eine Uri umzuwandeln
                                if (rq.isValid() == false)
                                {
                                    if (rq.ex == null)
                                    {
                                        rq.ex = new Exception("Missing Parameters in requestFile - Argument!");
                                    }
                                    result = false;
                                }
                                else
                                {
                                    // Download einer Webdatei
                                    if (rq.UncDownloadFilePath.ToLower().StartsWith("http://") || rq.UncDownloadFilePath.ToLower().StartsWith("https://"))
                                    {
                                        // A full request is made here only to read ContentLength.
                                        // The body is fetched again in the second pass.
                                        req = WebRequest.Create(rq.UncDownloadFilePath);

                                        // set proxy
                                        if (Proxy != null)
                                        {
                                            req.Proxy = Proxy;
                                        }

                                        resp = req.GetResponse();

                                        // ContentLength is -1 when the server sends no length, and
                                        // that lowers the total. The sizes of invalid or failing
                                        // entries are left out too.
                                        maxDownloadInBytes += resp.ContentLength;
                                        resp.Close();
                                        req = null;
                                    }
                                    else
                                    {
                                        // Download einer lokalen Datei
                                        maxDownloadInBytes += new FileInfo(rq.UncDownloadFilePath).Length; ;
                                    }
                                }
                            }
                            catch (Exception ex)
                            {
                                // Setting exists to false makes isValid fail in the second pass,
                                // so an entry that failed sizing is skipped there and result
                                // becomes false.
                                rq.exists = false;
                                rq.ex = ex;
                            }
                        } // !End foreach(RequestFile...

                        // Berechne den Skalierungswert
                        skalaFaktor = getDivisionsFaktor(maxDownloadInBytes);

                        // Werte in Bulkmodus setzen
                    }
                    catch
                    {
                    }
                    // Labeltext
                    setSizeValueToLabel(responder.label_BulkFile_Size, responder.sizeOutputFormat, 0, maxDownloadInBytes);

                    // Progressbarwerte
                    setMaxValueToProgressBar(responder.progress_BulkFile, (int)(maxDownloadInBytes / skalaFaktor));

                    // Wenn die Berechnungen fertig sind, wird die Marquee-Animation der Progressbar wieder beendet.
                    setProgressBarStyle(responder.progress_BulkFile, ProgressBarStyle.Continuous);
                }

                // Downloads anfangen
                long downloadFileSize;
                Stream partialStream;
                // Second pass: copy each entry in list order.
                foreach (QuataNia.RequestFile rq in requestFiles)
                {
                    // Versuche den Downloadpath in eine Uri umzuwandeln
                    if (rq.isValid() == false)
                    {
                        if (rq.ex == null)
                        {
                            rq.ex = new Exception("Missing Parameters in requesFile - Argument!");
                        }
                        result = false;
                    }
                    else
                    {
                        try
                        {
                            // Lege lokale Variablen an
                            downloadFileSize = 0;
                            partialStream = null;

                            if (rq.UncDownloadFilePath.ToLower().StartsWith("http://") || rq.UncDownloadFilePath.ToLower().StartsWith("https://"))
                            {
                                // Download zu Downloadpath erstellen
                                WebRequest rA = WebRequest.Create(rq.UncDownloadFilePath);

                                // set proxy
                                if (Proxy != null)
                                {
                                    rA.Proxy = Proxy;
                                }

                                // Downloadsize durch ContentLength bzuglich des Downloadpath bekommen
                                downloadFileSize = rA.GetResponse().ContentLength;

                                // Den Dateidownloadstrom der Webdatei am Downloadpath bekommen
                                partialStream = rA.GetResponse().GetResponseStream();

                                // Versuche die Download-Größe der einzelnen Datei zu erhalten, und setze den Wert, zum Bestimmen der Downloadgröße des Balkens, in den Einzelmodus
                            }
                            else
                            {
                                // Download einer lokalen Datei
                                // Downloadsize erhalten
                                downloadFileSize = new FileInfo(rq.UncDownloadFilePath).Length;

                                // Dateistrom erhalten
                                partialStream = File.Open(rq.UncDownloadFilePath, FileMode.Open, FileAccess.Read);
                            }

                            // Labels setzen
                            if (responder.isBulkDownload == false)
                            {
                                // Wenn der Bulkmodus (also kein "Bulk-Download") gewählt ist, die maximalgroße der einzelnen Datei, die gedownloaded wird zuweisen
                                maxDownloadInBytes = downloadFileSize;
                            }

                            // The label shows only the file-name part of the source path.
                            setFileNameValueToLabel(responder.label_SingleFile_Name, rq.getFileNameWithoutPath());
                            setSizeValueToLabel(responder.label_SingleFile_Size, responder.sizeOutputFormat, 0, downloadFileSize);

                            // Progressmax-Wert für ProgressBar festlegen
                            int fileProgressMax = 0;

                            // Wenn der Skalierungswert für den BulkMode bestimmt wurde, gibt es bei der ProgressBar keine Skalierungsprobleme mehr
                            if (responder.isBulkDownload == false)
                            {
                                // In single mode the scale is per file. In bulk mode the total's
                                // scale is reused, which is always large enough for any one file.
                                skalaFaktor = getDivisionsFaktor(downloadFileSize);
                            }

                            // Example: a 5 GB file has scale 1024, so the maximum is about
                            // 5,000,000 and fits in an int.
                            fileProgressMax = (int)(downloadFileSize / skalaFaktor);

                            // Progressbarwerte
                            setMaxValueToProgressBar(responder.progress_SingleFile, (int)fileProgressMax);
                            setProgressBarStyle(responder.progress_SingleFile, ProgressBarStyle.Continuous);

                            // Lege den Puffer für den Download an
                            byte[] downloadBuffer = new byte[downloadBufferSize];

                            // FileStream zur lokalen Download-Datei
                            FileStream localfilestream = null;

                            // Bool, ob Download erfolgreich war
                            bool gotBehindDownload = false;
                            try
                            {
                                // Sicherheitswert zum Vermeiden einer IndexOutOfRange-FileStreamException
                                // Setzt nach einer bestimmten Anzahl an Schleifenschritten einen Sleep bzw versucht den localfilestream nicht die Daten wegzuschreiben, um OutOfIndexfehler zur vermeiden
                                abortVariable = 0;

                                // The temp path is created lazily and kept on the RequestFile
                                // until the move clears it.
                                localfilestream = new FileStream(rq.getTempDownloadFilePath(), FileMode.Create, FileAccess.ReadWrite);
                                long bytesDownloadedPackage = 0;
                                int bytesSize;
                                // Read returning 0 ends the loop. The Write of 0 bytes in that
                                // last pass has no effect.
                                do
                                {
                                    // Versucht den Stream zu lesen
                                    bytesSize = partialStream.Read(downloadBuffer, 0, downloadBuffer.Length);

                                    // Schreibe die grad heruntergeladenen Daten des Buffers in die lokale Datei
                                    localfilestream.Write(downloadBuffer, 0, bytesSize);

                                    // Erhöhe den grad Heruntergeladenen Anteil der Datei
                                    bytesDownloadedPackage += bytesSize;

                                    // Prozentpositon aktualisieren
                                    downloadedBytesBulk += bytesSize;

                                    // Controlsupdate des labels --------------------------------------------------
                                    // Sizetext erstellen
                                    setSizeValueToLabel(responder.label_SingleFile_Size, responder.sizeOutputFormat, bytesDownloadedPackage, downloadFileSize);

                                    // Progressbarwert des einzelnen Downloads updaten
                                    setCurrentValueToProgressBar(responder.progress_SingleFile, (int)(bytesDownloadedPackage / skalaFaktor));

                                    // Progressbarwert des gesamten Downloads updaten

                                    if (responder.isBulkDownload == true)
                                    {
                                        // The bulk label total can be lower than the bytes
                                        // actually copied when some sizes were unknown or skipped.
                                        setSizeValueToLabel(responder.label_BulkFile_Size, responder.sizeOutputFormat, downloadedBytesBulk, maxDownloadInBytes);
                                        setCurrentValueToProgressBar(responder.progress_BulkFile, (int)(downloadedBytesBulk / skalaFaktor));
                                    }

                                    // Every 250 reads the controls are repainted and the loop
                                    // pauses for 5 ms. With the default 1024-byte buffer that is
                                    // about every 250 KB.
                                    if ((++abortVariable) >= 250)
                                    {
                                        // periodisches updaten der Bulk/ Singleprogress und File labels, um
                                        // die Rückmeldung von automatisch von automatisch generierten Updates innerhalb der Net-Klassen zu bekommen
                                        abortVariable = 0;

                                        refreshControl(responder.label_BulkFile_Size);
                                        refreshControl(responder.label_SingleFile_Size);
                                        refreshControl(responder.label_BulkFile_Name);
                                        refreshControl(responder.label_SingleFile_Name);
                                        refreshControl(responder.progress_BulkFile);
                                        refreshControl(responder.progress_SingleFile);

                                        // Thread.Sleep(...) als Haltemöglichkeit des Streams
                                        System.Threading.Thread.Sleep(5);
                                    }
                                    // Schreibe so lange die gedownloaden Daten in den File, bis keine Daten mehr übrig sind(bytesSize = 0)
                                } while (bytesSize > 0);

                                // PartialStream zum downloaden der Datei wieder schließen
                                partialStream.Close();

                                // Shown while the finally block moves the temp file into place.
                                setFileNameValueToLabel(responder.label_SingleFile_Name, "Datei wird kopiert...");
                                setProgressBarStyle(responder.progress_SingleFile, ProgressBarStyle.Marquee);

                                gotBehindDownload = true;
                            }
                            catch (Exception ex)
                            {
                                // fehlermeldungen
                                rq.ex = ex;
                                gotBehindDownload = false;
                            }
                            finally
                            {
                                if (partialStream != null)
                                {
                                    partialStream.Close();
                                }

                                // The temp file must be closed before the move, because the move
                                // copies it and deletes it.
                                if (localfilestream != null)
                                {
                                    localfilestream.Flush();
                                    localfilestream.Close();
                                }

                                if (gotBehindDownload == true)
                                {
                                    // The move runs only after a complete read. Once result is
                                    // false it stays false.
                                    bool copyResult = rq.moveToDownloadDestination(OverwriteExistingFiles);

                                    if (result == true)
                                    {
                                        result = copyResult;
                                    }
                                }

                                // versuchen die temporäre Downloadedatei wieder zu löschen
                                try
                                {
                                    // Removes the temp file when the download failed or the move
                                    // did not delete it.
                                    if (File.Exists(rq.getTempDownloadFilePath()) == true)
                                    {
                                        File.Delete(rq.getTempDownloadFilePath());
                                    }
                                }
                                catch { }
                            }
                        }
                        catch (Exception ex)
                        {
                            rq.ex = ex;
                            result = false;
                        }
                        finally
                        {
                            // Setze die Progressbar des einzelnen Downloadings wieder auf den Stand 0 zurück
                            if (responder != null)
                            {
                                // UI-Schritt
                                setCurrentValueToProgressBar(responder.progress_SingleFile, 0);
                                // The single-file labels are cleared after every entry, successful
                                // or not.
                                setFileNameValueToLabel(responder.label_SingleFile_Name, "");
                                setFileNameValueToLabel(responder.label_SingleFile_Size, "");

                                // und auch den Max-Wert der Progressbar auf seinen Ursprungswert zurücksetzen
                                setMaxValueToProgressBar(responder.progress_SingleFile, 100);

                                // Setzte den FortschrittsanzeigeModus wieder in den Continuous-Moduz
                                setProgressBarStyle(responder.progress_SingleFile, ProgressBarStyle.Continuous);
                            }
                        }
                    }
                }
            }
            catch
            {
                // überflüssigen Fehler abfangen
                result = false;
            }
            finally
            {
                // Alle Downloads sind fertig und die Bulk-Edit-Elemente müssen verschwinden
                if (responder != null && responder.isBulkDownload == true)
                {
                    // Sichtbarkeit der Informationen-Komponenten setzen
                    setVisibility(responder.progress_BulkFile, false);
                    setVisibility(responder.label_BulkFile_Size, false);
                    setVisibility(responder.label_BulkFile_Name, false);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns a power of 1024 that brings length below int.MaxValue, because
        /// ProgressBar.Maximum is an int. Example: 3,000,000,000 gives 1024. The 1024^10 limit
        /// stops the loop.
        /// </summary>
        private static long getDivisionsFaktor(long length)
        {
            long skala = 1;
            long testLength = length;
            try
            {
                while (testLength >= int.MaxValue)
                {
                    skala *= 1024;
                    testLength /= 1024;

                    if (skala >= Math.Pow(1024, 10))
                    {
                        break;
                    }
                }
            }
            catch { }

            return skala;
        }

        #region Controls-Updatefunktion

        /// <summary>
        /// Setzt die Sichtbarkeit eines UI-Elements per Invoke im Thread des Elements
        /// </summary>
        /// <param name="control"></param>
        /// <param name="visible"></param>
        private static void setVisibility(Control control, bool visible)
        {
            try
            {
                if (control != null)
                {
                    // Invoke runs the change on the control's UI thread and blocks until it is
                    // done. Any failure, such as a disposed control or a missing handle, is
                    // ignored.
                    control.Invoke(new EventHandler(delegate { control.Visible = visible; }));
                }
            }
            catch { }
        }

        private static void setProgressBarStyle(ProgressBar progressBar, ProgressBarStyle style)
        {
            try
            {
                if (progressBar != null)
                {
                    progressBar.Invoke(new EventHandler(delegate { progressBar.Style = style; }));
                }
            }
            catch { }
        }

        private static void setMaxValueToProgressBar(ProgressBar progressBar, int maxVal)
        {
            try
            {
                if (progressBar != null)
                {
                    progressBar.Invoke(new EventHandler(delegate { progressBar.Maximum = maxVal; }));
                }
            }
            catch { }
        }

        private static void setCurrentValueToProgressBar(ProgressBar progressBar, int curVal)
        {
            try
            {
                if (progressBar != null)
                {
                    // Value is set without checking Maximum; an out-of-range value throws and is
                    // dropped by the catch.
                    progressBar.Invoke(new EventHandler(delegate { progressBar.Value = curVal; }));
                }
            }
            catch { }
        }

        private static void setSizeValueToLabel(Label label, string format, long curFileSizeInBytes, long maxFileSizeInBytes)
        {
            try
            {
                if (label != null)
                {
                    label.Invoke(new EventHandler(delegate
                    {
                        // Bytes are shown as MiB with the responder's format, for example 1572864
                        // gives 1.50.
                        label.Text = String.Format(format, curFileSizeInBytes / 1024.0 / 1024.0, maxFileSizeInBytes / 1024.0 / 1024.0);
                    }));
                }
            }
            catch { }
        }

        private static void setFileNameValueToLabel(Label label, string fileName)
        {
            try
            {
                if (label != null)
                {
                    label.Invoke(new EventHandler(delegate
                    {
                        label.Text = fileName;
                    }));
                }
            }
            catch { }
        }

        public static void refreshControl(Control ctl)
        {
            try
            {
                if (ctl != null)
                {
                    ctl.Invoke(new EventHandler(delegate
                    {
                        ctl.Refresh();
                    }));
                }
            }
            catch { }
        }
        #endregion
    }
}
