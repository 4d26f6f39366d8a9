/*
 * Runs maintenance programs under a second Windows account whose name and password come from
 * getSpecialData lookups. Each public method builds a VELVANORImpersonation.Impersonation for the
 * local machine and logs on with a network logon. On success it either stops there, launches a
 * database-module updater from a freshly prepared session folder, or launches a migration pack
 * from the migrations folder. All three revert the impersonation in a finally block that ignores
 * its own errors. They report failures through ServiceLogger and return false rather than
 * throwing.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.Threading;
using FahrpruefungVerwaltung;

#pragma warning disable 1701,1702,1635,0219

public class FPVStatics
{
	public static object syncObj = new object();

	/// <summary>
	/// Prepares the session folder and starts the updater under the impersonated account. Returns
	/// true once the launch call and a two-second wait have run, without looking at what
	/// CreateProcessAsUser returns. Returns false if the logon is refused or anything outside the
	/// inner try blocks throws.
	/// </summary>
	public static bool UpdateDBModule(string dbModuleVersion)
	{
		VELVANORImpersonation.Impersonation impersonation = null;
		try
		{
			ServiceLogger.writeInternalDebugMessage(string.Format(ResourceStrings.GetString(1257031872), dbModuleVersion), ResourceStrings.GetString(1257031934));
			impersonation = new VELVANORImpersonation.Impersonation(GARTELIX.Global.GlobalStatics.getSpecialData(ResourceStrings.GetString(1257031809)), Environment.MachineName, GARTELIX.Global.GlobalStatics.getSpecialData(ResourceStrings.GetString(1257031829)));
			if (impersonation.impersonateUser(global::VELVANORImpersonation.Impersonation.LogonType.Network, global::VELVANORImpersonation.Impersonation.LogonProvider.Default))
			{
				string text = GARTELIX.Global.GlobalStatics.getDirectoryPathToFolder(Environment.MachineName, global::GARTELIX.Global.GlobalStatics.FOLDER_ENUM.TEMP);
				// When the TEMP folder is missing, the TEMP2 folder is renamed to take its place;
				// if TEMP2 is missing too, Move throws and the outer catch returns false.
				if (!Directory.Exists(text))
				{
					Directory.Move(GARTELIX.Global.GlobalStatics.getDirectoryPathToFolder(Environment.MachineName, global::GARTELIX.Global.GlobalStatics.FOLDER_ENUM.TEMP2), text);
				}
				// Any leftover TEMP2 folder is removed; a failure here is only logged, so the
				// update still goes ahead.
				try
				{
					if (Directory.Exists(GARTELIX.Global.GlobalStatics.getDirectoryPathToFolder(Environment.MachineName, global::GARTELIX.Global.GlobalStatics.FOLDER_ENUM.TEMP2)))
					{
						Directory.Delete(GARTELIX.Global.GlobalStatics.getDirectoryPathToFolder(Environment.MachineName, global::GARTELIX.Global.GlobalStatics.FOLDER_ENUM.TEMP2), recursive: true);
					}
				}
				catch (Exception ex)
				{
					ServiceLogger.writeInternalErrorMessage(ex, ResourceStrings.GetString(1257031833), ResourceStrings.GetString(1257031795));
				}
				string text2 = GARTELIX.Global.GlobalStatics.getDirectoryPathToFolder(Environment.MachineName, global::GARTELIX.Global.GlobalStatics.FOLDER_ENUM.SESSIONTEMP);
				try
				{
					ServiceLogger.writeInternalDebugMessage(ResourceStrings.GetString(1257031680), ResourceStrings.GetString(1257031934));
					// The session folder is rebuilt from scratch on each call: deleted, recreated,
					// granted to one account whose SID is looked up from a resource-string name,
					// hidden, then filled with copies of every top-level file in TEMP, overwriting
					// same-named files.
					if (Directory.Exists(text2))
					{
						Directory.Delete(text2, recursive: true);
					}
					Directory.CreateDirectory(text2);
					List<SecurityIdentifier> securityIdentifiers = new List<SecurityIdentifier>();
					securityIdentifiers.Add(GARTELIX.Global.GlobalStatics.GetSIDfromUserName(string.Empty, ResourceStrings.GetString(1257032137)));
					GARTELIX.Global.GlobalStatics.grantAccessToDirectoryForUser(securityIdentifiers, text2, true);
					DirectoryInfo directoryInfo = Directory.CreateDirectory(text2);
					directoryInfo.Attributes = FileAttributes.Hidden | FileAttributes.Directory;
					FileInfo[] files = new DirectoryInfo(text).GetFiles();
					foreach (FileInfo fileInfo in files)
					{
						fileInfo.CopyTo(Path.Combine(text2, fileInfo.Name), overwrite: true);
					}
				}
				catch (Exception ex2)
				{
					ServiceLogger.writeInternalErrorMessage(ex2, ResourceStrings.GetString(1257032152) + GARTELIX.Global.GlobalStatics.getSpecialData(ResourceStrings.GetString(1257031809)), ResourceStrings.GetString(1257032070));
					// If any step of building the session folder fails, the updater runs straight
					// from TEMP instead, so a partly prepared session folder is not used.
					text2 = text;
				}
				string text3 = Path.Combine(text2, ResourceStrings.GetString(1257032083));
				// Double quotes are stripped from the version before formatting, so a version
				// written as "7.4" with quotes becomes 7.4; a null version goes to Format as null.
				string text5 = string.Format(ResourceStrings.GetString(1257032111), dbModuleVersion == null ? null : dbModuleVersion.Replace("\"", string.Empty));
				ServiceLogger.writeInternalDebugMessage(string.Format(ResourceStrings.GetString(1257032007), text3), ResourceStrings.GetString(1257031934));
				// The working directory is the folder holding the executable, that is, the session
				// folder or its TEMP fallback.
				impersonation.CreateProcessAsUser(text3, text5, Path.GetDirectoryName(text3), global::VELVANORImpersonation.ProcessUtility.LogonFlags.LOGON_NETCREDENTIALS_ONLY, global::VELVANORImpersonation.ProcessUtility.CreationFlags.NONE, ResourceStrings.GetString(1257031958));
				Thread.Sleep(2000);
				impersonation.undoImpersonation();
				ServiceLogger.writeInternalDebugMessage(ResourceStrings.GetString(1257031980), ResourceStrings.GetString(1257031934));
				return true;
			}
			ServiceLogger.writeInternalErrorMessage(ResourceStrings.GetString(1257032384) + GARTELIX.Global.GlobalStatics.getSpecialData(ResourceStrings.GetString(1257031809)), ResourceStrings.GetString(1257032438));
			return false;
		}
		catch (Exception ex3)
		{
			ServiceLogger.writeInternalErrorMessage(ex3, ResourceStrings.GetString(1257032321), ResourceStrings.GetString(1257032438));
		}
		finally
		{
			// Runs on every exit, including after a success path that already reverted, so any
			// error from reverting a second time is ignored.
			try
			{
				if (impersonation != null)
				{
					impersonation.undoImpersonation();
				}
			}
			catch
			{
			}
		}
		return false;
	}

	/// <summary>
	/// Only checks that the configured credentials can log on. On success the impersonation is
	/// undone at once and true is returned. A refused logon logs a warning and an exception logs an
	/// error, and both return false.
	/// </summary>
	public static bool testImpersonation()
	{
		VELVANORImpersonation.Impersonation impersonation = null;
		try
		{
			impersonation = new VELVANORImpersonation.Impersonation(GARTELIX.Global.GlobalStatics.getSpecialData(ResourceStrings.GetString(1257031809)), Environment.MachineName, GARTELIX.Global.GlobalStatics.getSpecialData(ResourceStrings.GetString(1257031829)));
			if (impersonation.impersonateUser(global::VELVANORImpersonation.Impersonation.LogonType.Network, global::VELVANORImpersonation.Impersonation.LogonProvider.Default))
			{
				impersonation.undoImpersonation();
				return true;
			}
			ServiceLogger.writeInternalWarningMessage(ResourceStrings.GetString(1257032370) + GARTELIX.Global.GlobalStatics.getSpecialData(ResourceStrings.GetString(1257031809)) + ResourceStrings.GetString(1257032284), ResourceStrings.GetString(1257032292));
		}
		catch (Exception ex)
		{
			ServiceLogger.writeInternalErrorMessage(ex, ResourceStrings.GetString(1257032298), ResourceStrings.GetString(1257032292));
		}
		finally
		{
			try
			{
				if (impersonation != null)
				{
					impersonation.undoImpersonation();
				}
			}
			catch
			{
			}
		}
		return false;
	}

	/// <summary>
	/// migrationPack is a file name relative to the migrations folder. The launch is refused if the
	/// name resolves outside that folder, the file does not exist, or a process with its base name
	/// is already running. The finally block also closes the PruefungUtil connection on every exit
	/// path.
	/// </summary>
	public static bool InstallMigrationPack(string migrationPack)
	{
		VELVANORImpersonation.Impersonation impersonation = null;
		try
		{
			impersonation = new VELVANORImpersonation.Impersonation(GARTELIX.Global.GlobalStatics.getSpecialData(ResourceStrings.GetString(1257031809)), Environment.MachineName, GARTELIX.Global.GlobalStatics.getSpecialData(ResourceStrings.GetString(1257031829)));
			if (impersonation.impersonateUser(global::VELVANORImpersonation.Impersonation.LogonType.Network, global::VELVANORImpersonation.Impersonation.LogonProvider.Default))
			{
				string directoryPathToFolder = GARTELIX.Global.GlobalStatics.getDirectoryPathToFolder(Environment.MachineName, global::GARTELIX.Global.GlobalStatics.FOLDER_ENUM.MIGRATIONS);
				// Path.Combine returns migrationPack unchanged when it is rooted, which
				// IsInsideFolder then rejects unless that path lies inside the migrations folder.
				string text = Path.Combine(directoryPathToFolder, migrationPack);
				if (!IsInsideFolder(directoryPathToFolder, text) || !File.Exists(text))
				{
					throw new Exception(ResourceStrings.GetString(1257032195));
				}
				// Process names exclude the extension, so a pack named Update.exe is refused while
				// any process named Update is running.
				if (Process.GetProcessesByName(Path.GetFileNameWithoutExtension(migrationPack)).Length != 0)
				{
					throw new Exception(ResourceStrings.GetString(1257032248));
				}
				string text2 = string.Format(ResourceStrings.GetString(1257032694), GARTELIX.Global.GlobalStatics.getSpecialData(ResourceStrings.GetString(1257032699)));
				impersonation.CreateProcessAsUser(text, text2, Path.GetDirectoryName(text), global::VELVANORImpersonation.ProcessUtility.LogonFlags.LOGON_NETCREDENTIALS_ONLY, global::VELVANORImpersonation.ProcessUtility.CreationFlags.NONE, ResourceStrings.GetString(1257031958));
				Thread.Sleep(2000);
				impersonation.undoImpersonation();
				return true;
			}
			ServiceLogger.writeInternalErrorMessage(ResourceStrings.GetString(1257032384) + GARTELIX.Global.GlobalStatics.getSpecialData(ResourceStrings.GetString(1257031809)), ResourceStrings.GetString(1257032591));
			return false;
		}
		catch (Exception ex)
		{
			ServiceLogger.writeInternalErrorMessage(ex, ResourceStrings.GetString(1257032610), ResourceStrings.GetString(1257032591));
		}
		finally
		{
			try
			{
				if (impersonation != null)
				{
					impersonation.undoImpersonation();
				}
			}
			catch
			{
			}
			PruefungUtil.CloseConnectionInternal();
		}
		return false;
	}

	/// <summary>
	/// Resolves both paths to absolute form and tests for a case-insensitive prefix match. The base
	/// gets exactly one trailing separator, so with base C:\M the path C:\M\..\X\a.exe resolves to
	/// C:\X\a.exe and fails, and C:\M2\a.exe fails because it does not start with C:\M\. An empty
	/// or null base means the current directory.
	/// </summary>
	private static bool IsInsideFolder(string baseFolder, string path)
	{
		string fullBase = Path.GetFullPath(string.IsNullOrEmpty(baseFolder) ? "." : baseFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
		string fullPath = Path.GetFullPath(path);
		return fullPath.StartsWith(fullBase, StringComparison.OrdinalIgnoreCase);
	}
}
