/// <summary>
/// Switch names, help texts and messages of the backup program.
/// </summary>
internal static class RESOURCES
{
	// Command-line switches (-NAME, /NAME or -NAME:value; case is ignored)
	public const string HELP = "?";
	/// <summary>
	/// These names appear written out in the help texts BACKUP_PARAMETER_2 to _5, so renaming a
	/// switch means changing those texts too.
	/// </summary>
	public const string COMMANDLINE_BACKUP = "BACKUP";
	public const string COMMANDLINE_RECOVERY = "RECOVERY";
	public const string AUTOMODE_BACKUP_SCHEDULED = "AUTOMODE";
	public const string BACKUP_PATH = "PATH";
	/// <summary>
	/// The help text names a default of 10 for COUNT, but that number is not kept in this class.
	/// </summary>
	public const string AUTO_BACKUP_COUNT = "COUNT";

	// Help
	public const string CMDLINE_PARAMETER = "Kommandozeilenparameter";
	public const string HELP_DESCRIPTION = "Sichert die Datenbank in eine verschlüsselte Datei (*.sdf) und stellt sie daraus wieder her.";
	public const string HELP_MANUALBACKUP = "Ohne Parameter: Sicherung und Wiederherstellung über die Schaltflächen.";
	public const string HELP_MANUALBACKUP_FILE = "Sicherung: eine Datei wählen, in die gesichert wird.";
	public const string HELP_MANUALBACKUP_PATH = "Wiederherstellung: die Sicherungsdatei und den Ordner der Datenbankdateien wählen.";
	public const string BACKUP_PARAMETER = "Parameter:";
	public const string BACKUP_PARAMETER_1 = "/? - diese Hilfe";
	/// <summary>
	/// The help lines show the switches with a leading -, while the constants above hold the bare
	/// names.
	/// </summary>
	public const string BACKUP_PARAMETER_2 = "-BACKUP [-PATH:<Ordner>] [-COUNT:<Anzahl>] - sichert in den Ordner (sonst den Backup-Ordner) und behält höchstens <Anzahl> Sicherungen (Standard 10)";
	public const string BACKUP_PARAMETER_3 = "-RECOVERY:<Datei> [-PATH:<Ordner>] - stellt die Datenbank aus der Datei wieder her (Datenbankdateien im Ordner, sonst im Data-Ordner)";
	public const string BACKUP_PARAMETER_4 = "-AUTOMODE - legt die benötigten Anmeldungen an und deaktiviert alle anderen";
	public const string BACKUP_PARAMETER_5 = "Rückgabewert: 1, wenn die Wiederherstellung fehlschlägt oder der Zielordner auf einem Netzlaufwerk liegt, sonst 0 (-BACKUP auch nach einer fehlgeschlagenen Sicherung)";

	// Captions
	public const string INFORMATION = "Information";
	public const string WARNING = "Warnung";
	public const string TECHNICAL_MESSAGES = "Technische Hinweise";

	// Messages
	public const string BACKUP_STARTED = "Die Sicherung wurde gestartet ...";
	/// <summary>
	/// Ends in a space because it serves as a prefix: "FEHLER: " + message.
	/// </summary>
	public const string BEGIN_EXCEPTION = "FEHLER: ";
	public const string INFO_FILE_BACKUP_SUCCESS = "Die Sicherung wurde erfolgreich erstellt.";
	public const string INFO_DATABASE_RECOVERY_STARTED = "INFO: Wiederherstellung wird gestartet ...";
	public const string INFO_DATABASE_RESTORE_SUCCESS = "Die Datenbank wurde erfolgreich wiederhergestellt.";
	public const string INFO_WARNING_RECOVERY = "Die Wiederherstellung ersetzt die aktuelle Datenbank. Fortfahren?";
	public const string INFO_SYSTEM_FOLDER_WARNING = "Der Systemordner kann nicht verwendet werden. Bitte einen anderen Ordner wählen.";
	/// <summary>
	/// INFO_NO_INSTANCE_FOUND below holds the network-share text, not this one, so the two names
	/// are easily swapped.
	/// </summary>
	public const string INFO_INSTANCE_NOT_FOUND = "SQL-Instanz nicht gefunden";
	public const string INFO_NO_INSTANCE_FOUND = "Die Sicherung ist nur auf dem Datenbankserver möglich, nicht über eine Netzwerkfreigabe.";
	public const string INFO_BACKUP_RECOVERY_FILE = "Bitte die Sicherungsdatei angeben: -RECOVERY:<Datei>";
	public const string INFO_NO_ZIPFILE = "Die Sicherungsdatei ist keine gültige Sicherung";
	public const string INFO_DISABLE_LOGIN = "Nicht benötigte Anmeldungen werden deaktiviert ...";
	public const string INFO_REMOVING_TEMPORARY = "Temporäre Dateien werden entfernt ...";

	// Errors
	public const string ERROR_FILE_BACKUP = "Fehler bei der Sicherung";
	public const string ERROR_DATABASE_BACKUP = "Die Datenbank konnte nicht gesichert werden";
	public const string ERROR_FILE_RECOVERY = "Die Datenbank konnte nicht wiederhergestellt werden";
	public const string ERROR_DATABASE_RESTORE = "Fehler bei der Wiederherstellung";
	public const string ERROR_FILE_RESTORE = "Die Wiederherstellung aus der Sicherungsdatei ist fehlgeschlagen.";
	/// <summary>
	/// Ends in ": " so that the file name can follow.
	/// </summary>
	public const string ERROR_REMOVE_FILE = "Fehler beim Entfernen einer Datei: ";
	public const string ERROR_UNZIP_FILE = "Die Sicherungsdatei konnte nicht entpackt werden.";
	public const string ERROR_UNSPECIFIED = "Die Sicherungsdatei ist leer oder unvollständig.";
	/// <summary>
	/// Joined with ERROR_DEACTIVE_ACCOUNTS_STACK, this gives "Fehler beim Deaktivieren der
	/// Anmeldungen: " + message + ", Stack: " + stack trace.
	/// </summary>
	public const string ERROR_DEACTIVE_ACCOUNTS = "Fehler beim Deaktivieren der Anmeldungen: ";
	public const string ERROR_DEACTIVE_ACCOUNTS_STACK = ", Stack: ";
}
