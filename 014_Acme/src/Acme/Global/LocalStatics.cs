/*
 * Maps fixed key names to lists of stored strings and offers helpers around that lookup: starting
 * a Windows service with a timeout, building an SQL script string, opening, closing and checking a
 * SQL Server symmetric key on a caller's connection, and stripping non-printable characters.
 * Lookups flow from GetSpecialData through GetSpecialDataList to GetState, which builds a new list
 * on each call. GetAnonymizationScript and OpenSymKey both take their values from that lookup. The
 * symmetric key helpers never open or close the connection themselves, so the caller must pass a
 * connection that is already open and still owns it.
 */
namespace Acme.Global
{
	using System;
	using System.Collections.Generic;
	using System.Data;
	using System.Data.SqlClient;
	using System.Linq;
	using System.Text.RegularExpressions;

	using System.ServiceProcess;

	/// <summary>
	/// Abstract and made up only of static members, so it is used as a holder and never
	/// instantiated.
	/// </summary>
	public abstract class LocalStatics
	{
		public static readonly string currentVersion = "3.1.0.0";
		public static readonly string previousVersion = "2.4.0.1";

		public static readonly string MsSqlPrefix = "6CBC7A31-1747-4E4D-8CE3-0C401AC2BC98";


		public static readonly string SQLEXPRESSINSTANCE_NAME = "801F9A15-9BC6-4968-AD64-BBE840B4E25B";

		public static readonly List<int> ExitCodesSuccess = new List<int> { 0, 1641, 3010 };


		/// <summary>
		/// Shorthand for index 0, which is the first entry of the key's list, or an empty string
		/// when the key is unknown.
		/// </summary>
		public static string GetSpecialData(string dataObject)
		{
			return GetSpecialData(dataObject, 0);
		}


		/// <summary>
		/// An index past the end falls back to the last entry: "GCMPw" has nine entries, so index
		/// 12 returns the entry at position 8. A negative index is not clamped and makes the list
		/// indexer throw.
		/// </summary>
		public static string GetSpecialData(string dataObject, int index)
		{
			List<string> data = GetSpecialDataList(dataObject);
			// GetState never returns null, but an unknown key yields an empty list, and that case
			// must end in string.Empty rather than in indexing.
			if (data != null && data.Count > 0)
			{
				return index < data.Count ? $"{data[index]}" : $"{data[data.Count - 1]}";
			}

			return string.Empty;
		}


		/// <summary>
		/// Each call returns a freshly built list, so a caller that changes it cannot affect later
		/// lookups.
		/// </summary>
		public static List<string> GetSpecialDataList(string dataObject)
		{
			return GetState(dataObject);
		}

		/// <summary>
		/// Matching is exact and case-sensitive; a null or unknown key reaches default and returns
		/// an empty list. Some keys hold the same value twice, so index 0 and index 1 give equal
		/// results for them.
		/// </summary>
		private static List<string> GetState(string state)
		{
			var cryptoConfig = new List<string>();
			switch (state)
			{
				case "GCMSharedLogin":
					cryptoConfig.Add("GCMSharedLogin");
					cryptoConfig.Add("GCMSharedLogin");
					break;
				case "GCMLogin":
					cryptoConfig.Add("GCMLogin");
					cryptoConfig.Add("GCMLogin");
					break;
				case "GCMSharedDBName":
					cryptoConfig.Add("DBTemplate");
					break;
				case "jwt_issuer":
					cryptoConfig.Add("173A2347-93AE-0C30-8C0C-76F523A1A6DE");
					break;
				case "jwt_audience":
					cryptoConfig.Add("F83863D8-2C09-7000-26A4-BE5F361CA72E");
					break;
				case "GCMCustomerEixPw":
					cryptoConfig.Add("AEDC3A76-A71E-927C-DB6E-A48961353B3E");
					cryptoConfig.Add("AEDC3A76-A71E-927C-DB6E-A48961353B3E");
					break;
				case "AutoEject.OAuthToken":
					cryptoConfig.Add("0651F8A1-E18D-7D50-E81A-C680CC1CC022");
					break;
				case "MailCopy.OAuthToken":
					cryptoConfig.Add("B70CA072-9E3F-C729-C58E-D9D40E74B14E");
					break;
				case "AutoEject.P2.OAuthToken":
					cryptoConfig.Add("80670479-9CE0-08C5-8CFA-3080C661A259");
					break;
				case "AutoEject.P3.OAuthToken":
					cryptoConfig.Add("D6E00909-F49E-A01F-C415-E17E5C177F3F");
					break;
				case "MailCopy.P2.OAuthToken":
					cryptoConfig.Add("10BF457D-B807-B17E-FF2F-65BC4B2B1F02");
					break;
				case "MailCopy.P3.OAuthToken":
					cryptoConfig.Add("694AEC19-174D-5FCC-E4F8-221C75B390E5");
					break;
				case "access.PWhash":
					cryptoConfig.Add("0F7FE914-736B-B5BE-E729-C8947BDD9F40");
					cryptoConfig.Add("0F7FE914-736B-B5BE-E729-C8947BDD9F40");
					break;
				case "healthcheck":
					cryptoConfig.Add("7C87D493-D328-C419-8914-652DAF4D9992");
					break;
				case "healthchecktitle":
					cryptoConfig.Add("CADC31FE-12AB-6C6B-6380-05D0F2AC8AE5");
					break;
				case "jwt":
					cryptoConfig.Add("FD81A4DF-C1B6-1A89-13E6-F3634D05A09E");
					cryptoConfig.Add("FD81A4DF-C1B6-1A89-13E6-F3634D05A09E");
					break;
				case "GCMSharedInstancePw":
					cryptoConfig.Add("CCB7C872-7D2C-BED0-4730-1768167C851A");
					break;
				case "healthchecktime":
					cryptoConfig.Add("88551FE5-D976-9BC6-30A0-A82F35E251A0");
					break;
				case "serviceAddress":
					cryptoConfig.Add("FD614DAD-F3E0-B641-4894-DDAC73CE9357");
					break;
				case "serviceAddressRAID":
					cryptoConfig.Add("284C7212-D46D-E1E2-292D-BCFDD419D9F4");
					break;
				case "FileserverPath":
					cryptoConfig.Add("8F81AD7C-8E9B-2453-B80F-E4BC6E73C066");
					break;
				case "BackupPath":
					cryptoConfig.Add("5E301C3F-4E5C-00AE-0845-2A9A477D60FE");
					break;
				case "BackupPath.P2":
					cryptoConfig.Add("A2209748-DCAE-4110-D508-3E27D2DCDA07");
					break;
				case "GCMPw":
					cryptoConfig.Add("CA44E0F5-ACDC-35DB-2BDD-01A49D3E5217");
					cryptoConfig.Add("5978D9E7-626B-07D4-A7A3-F7C7E84C032A");
					cryptoConfig.Add("174E6993-A5D4-3576-E28F-4A71AAB8B999");
					cryptoConfig.Add("PLACEHOLDER-GCMPW-4");
					cryptoConfig.Add("PLACEHOLDER-GCMPW-5");
					cryptoConfig.Add("PLACEHOLDER-GCMPW-6");
					cryptoConfig.Add("PLACEHOLDER-SHARED-PW-1");
					cryptoConfig.Add("PLACEHOLDER-SHARED-PW-2");
					cryptoConfig.Add("PLACEHOLDER-SHARED-PW-3");
					break;
				case "GCMEixPw":
					cryptoConfig.Add("B25F5542-D196-A1F1-9B4A-9A942A8E1852");
					cryptoConfig.Add("B8E53933-1715-2404-A772-B41F23CB7E0B");
					cryptoConfig.Add("PLACEHOLDER-GCMEIXPW-3");
					cryptoConfig.Add("PLACEHOLDER-GCMEIXPW-4");
					cryptoConfig.Add("PLACEHOLDER-GCMEIXPW-5");
					cryptoConfig.Add("PLACEHOLDER-GCMEIXPW-6");
					cryptoConfig.Add("PLACEHOLDER-GCMEIXPW-7");
					cryptoConfig.Add("PLACEHOLDER-GCMEIXPW-8");
					cryptoConfig.Add("PLACEHOLDER-GCMEIXPW-9");
					cryptoConfig.Add("PLACEHOLDER-GCMEIXPW-10");
					cryptoConfig.Add("PLACEHOLDER-GCMEIXPW-11");
					cryptoConfig.Add("PLACEHOLDER-GCMEIXPW-12");
					cryptoConfig.Add("PLACEHOLDER-GCMEIXPW-13");
					cryptoConfig.Add("PLACEHOLDER-GCMEIXPW-14");
					cryptoConfig.Add("PLACEHOLDER-GCMEIXPW-15");
					cryptoConfig.Add("PLACEHOLDER-SHARED-PW-1");
					cryptoConfig.Add("PLACEHOLDER-SHARED-PW-2");
					cryptoConfig.Add("PLACEHOLDER-SHARED-PW-3");
					break;
				case "BackupPath.P3":
					cryptoConfig.Add("D67A38E0-1DE3-43F6-1F07-DF60CB4B1334");
					break;
				case "tempip":
					cryptoConfig.Add("751E3B44-367D-5DDF-6E67-5BBEF2C53B1D");
					break;
				case "tempport":
					cryptoConfig.Add("B45C8458-0117-845D-EEAC-879FBAF0ABC6");
					break;
				case "AutomationIP":
					cryptoConfig.Add("C19DD27E-EB1E-CEF1-A702-1F85A57B227F");
					break;
				case "USBPort":
					cryptoConfig.Add("1FFB9E3C-00E9-8858-E24A-382F5E7F3B70");
					break;
				case "AutomationIPOld":
					cryptoConfig.Add("8EB5F940-D57A-AF88-3F57-AFBC4CD6C586");
					break;
				case "DBAdmin":
					cryptoConfig.Add("90FABEF9-02A7-C3B0-43EB-062F01DD2D71");
					cryptoConfig.Add("90FABEF9-02A7-C3B0-43EB-062F01DD2D71");
					break;
				case "GCMSharedPw":
					cryptoConfig.Add("29771E40-A29A-AA89-AAE8-1F6D26F0C4AE");
					cryptoConfig.Add("CE7C1AA8-544D-981E-3FBE-B3954178B707");
					break;
				case "DBAdminPw2":
					cryptoConfig.Add("F50EBCBE-0C0D-A2F4-5C28-39C39B9127F1");
					cryptoConfig.Add("7754B530-951E-0014-E09C-E0E5E3BF2931");
					break;
				case "GCMSharedInstanceName":
					cryptoConfig.Add(@"(LocalDB)\GridDB");
					break;
				case "DBAdminPw":
					cryptoConfig.Add("15F9E9EC-FF54-034D-72D0-05480B336FE4");
					break;
				case "LogOnFromPath":
					cryptoConfig.Add("33E4E328-AE82-33BE-B0F1-0E02FE40DB99");
					break;
				default:
					break;
			}

			return cryptoConfig;
		}


		/// <summary>
		/// Rebuilt on every get. The instance name from the "GCMSharedInstanceName" lookup is
		/// inserted verbatim inside the N'...' literal, and the start and end bounds are fixed.
		/// </summary>
		public static string GetAnonymizationScript
		{
			get
			{
				string instance = GetSpecialData("GCMSharedInstanceName");

				string anonymizationScript = $@"EXEC msdb.dbo.DeleteLog @ServerName = N'{instance}', @StartDateTime = '1900-01-01T00:00:00', @EndDateTime = '2099-12-31T23:59:59'";

				return anonymizationScript;
			}
		}




		/// <summary>
		/// Returns true once the service named exactly serviceName is seen as Running, and false
		/// with an error text otherwise. An unknown name leaves FirstOrDefault null, so the Refresh
		/// call throws and the method reports false through the catch.
		/// </summary>
		public static bool StartService(string serviceName, out string error)
		{
			string name = serviceName;
			ServiceController service = new ServiceController();
			error = string.Empty;
			try
			{
				service = ServiceController.GetServices().FirstOrDefault((ServiceController x) => x.ServiceName == name);
				service.Refresh();
				var needsToStart = true;
				TimeSpan timeoutMilliseconds = TimeSpan.FromMilliseconds(5000.0);
				switch (service.Status)
				{
					case ServiceControllerStatus.Running:
						return true;
					// A start or resume is already under way, so no further command is sent and
					// the code only waits for Running below.
					case ServiceControllerStatus.StartPending:
					case ServiceControllerStatus.ContinuePending:
						needsToStart = false;
						break;
					// The pending transition is allowed to finish first, so that Continue or Start
					// is sent from a settled state. If it takes longer than 5 seconds,
					// WaitForStatus throws and the method returns false.
					case ServiceControllerStatus.PausePending:
						service.WaitForStatus(ServiceControllerStatus.Paused, timeoutMilliseconds);
						break;
					case ServiceControllerStatus.StopPending:
						service.WaitForStatus(ServiceControllerStatus.Stopped, timeoutMilliseconds);
						break;
				}

				// ServiceController caches Status, so it is read again here before choosing
				// between Continue and Start.
				service.Refresh();
				if (needsToStart)
				{
					if (service.Status == ServiceControllerStatus.Paused)
					{
						service.Continue();
					}
					else
					{
						service.Start();
					}
				}

				// This wait throws on timeout, so reaching return true means Running was actually
				// observed within 5 seconds.
				service.WaitForStatus(ServiceControllerStatus.Running, timeoutMilliseconds);
				return true;
			}
			catch (Exception ex)
			{
				// The message text is German and appends the full exception, including its stack
				// trace.
				error = $@"Fehler beim Starten des Dienstes {name}:{Environment.NewLine}{ex}";
				return false;
			}
			finally
			{
				// service is null here when no installed service matched the name.
				if (service != null)
				{
					try { service.Close(); } catch { }
					try { service.Dispose(); } catch { }
				}
			}
		}


		/// <summary>
		/// Uses the "GCMSharedInstancePw" lookup value as the key name, decrypted by certificate
		/// [crt1]. Every error is swallowed, so success can only be confirmed afterwards with
		/// IsSymKeyOpen.
		/// </summary>
		public static void OpenSymKey(SqlConnection sqlConnection)
		{
			try
			{
				new SqlCommand($"OPEN SYMMETRIC KEY {GetSpecialData("GCMSharedInstancePw")} DECRYPTION BY CERTIFICATE [crt1];", sqlConnection).ExecuteNonQuery();
			}
			catch { }
		}


		/// <summary>
		/// Errors are swallowed, for example when the key was not open on this connection.
		/// </summary>
		public static void CloseSymKey(SqlConnection sqlConnection)
		{
			try
			{
				new SqlCommand($"CLOSE SYMMETRIC KEY [sym1];", sqlConnection).ExecuteNonQuery();
			}
			catch { }
		}


		/// <summary>
		/// True only when the connection is neither Closed nor Broken and sys.openkeys lists a key
		/// for the current database; any query error gives false.
		/// </summary>
		public static bool IsSymKeyOpen(SqlConnection sqlConnection)
		{
			if (sqlConnection != null && sqlConnection.State != ConnectionState.Closed && sqlConnection.State != ConnectionState.Broken)
			{
				try
				{
					object obj = new SqlCommand($"SELECT TOP 1 key_name FROM sys.openkeys WHERE database_id = DB_ID();", sqlConnection).ExecuteScalar();

					// ExecuteScalar returns null when there are no rows, and DBNull formats as an
					// empty string, so both cases count as not open.
					return obj != null && !string.IsNullOrWhiteSpace($"{obj}");
				}
				catch { }
			}

			return false;
		}


		/// <summary>
		/// Removes every run of characters outside the printable ASCII range from space to tilde,
		/// including tabs, line breaks and accented letters: "Grüße\r\n" becomes "Gre". A null text
		/// makes Regex.Replace throw.
		/// </summary>
		public static string RemoveUnprintableCharacters(string text)
        {
			return Regex.Replace(text, @"[^\x20-\x7E]+", string.Empty);
		}
	}
}
