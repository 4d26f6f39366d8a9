/*
 * Printer helpers over the machine's installed printers: one returns the default printer's name,
 * the other checks whether a name is installed, ignoring case and surrounding spaces.
 */
using System;
using System.Drawing.Printing;

namespace GARTELIX.Global
{
    /// <summary>
    /// Beinhaltet allgemeine Methoden
    /// </summary>
    public abstract class GlobalUtility
    {
        public static string GetDefaultSystemPrinterName()
        {
            PrinterSettings printSettings;
            string defaultPrinterName = string.Empty;
            printSettings = new PrinterSettings();

            // Every printer is tried in turn; if none is the default, the result stays
            // string.Empty.
            foreach (string printerName in PrinterSettings.InstalledPrinters)
            {
                printSettings.PrinterName = printerName;

                if (printSettings.IsDefaultPrinter)
                {
                    defaultPrinterName = printSettings.PrinterName;
                }
            }

            return defaultPrinterName;
        }

        public static bool existsPrinter(string printerName)
        {
            foreach (var printer in PrinterSettings.InstalledPrinters)
            {
                // A null printerName throws here.
                if (((string)printer).ToUpper().Trim() == printerName.ToUpper().Trim())
                {
                    return true;
                }
            }

            return false;
        }
    }
}
