using Microsoft.Web.Administration;
using Microsoft.Win32;
using System;
using System.Linq;

/// <summary>
/// SSL settings of an IIS 7 or later web server through its administration API: the https binding
/// with the server certificate and the site's require-SSL flag.
/// </summary>
public static class IIS7API
{
    private const String HttpsBindingInformation = "*:443:";
    private const String AccessSection = "system.webServer/security/access";

    /// <summary>True when the installed IIS (registry InetStp) has major version 7 or later.</summary>
    public static Boolean IIS7Active()
    {
        using (RegistryKey key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\InetStp"))
        {
            return key != null && Convert.ToInt32(key.GetValue("MajorVersion", 0)) >= 7;
        }
    }

    /// <summary>True when the site has an https binding with a certificate and requires SSL.</summary>
    public static Boolean SSLActive(String siteName)
    {
        using (ServerManager serverManager = new ServerManager())
        {
            Site site = serverManager.Sites[siteName];
            if (site == null)
            {
                return false;
            }
            Boolean bound = site.Bindings.Any(b => b.Protocol == "https" && b.CertificateHash != null && b.CertificateHash.Length > 0);
            ConfigurationSection access = serverManager.GetApplicationHostConfiguration().GetSection(AccessSection, siteName);
            return bound && Convert.ToString(access["sslFlags"]).Contains("Ssl");
        }
    }

    /// <summary>
    /// set: binds the certificate (store My) to https port 443 of the site with the given id ("01" is
    /// site 1). Otherwise removes the https bindings of that site, or of every site when the id is empty.
    /// </summary>
    public static void SetCertificate(Byte[] certificateHash, String siteId, Boolean set)
    {
        using (ServerManager serverManager = new ServerManager())
        {
            foreach (Site site in serverManager.Sites.Where(s => siteId == String.Empty || s.Id == Convert.ToInt64(siteId)))
            {
                foreach (Binding binding in site.Bindings.Where(b => b.Protocol == "https").ToList())
                {
                    site.Bindings.Remove(binding);
                }
                if (set)
                {
                    site.Bindings.Add(HttpsBindingInformation, certificateHash, "My");
                }
            }
            serverManager.CommitChanges();
        }
    }

    /// <summary>Sets (enable) or clears the site's require-SSL flag.</summary>
    public static void SetSSLforApplication(String siteName, Boolean enable)
    {
        using (ServerManager serverManager = new ServerManager())
        {
            ConfigurationSection access = serverManager.GetApplicationHostConfiguration().GetSection(AccessSection, siteName);
            access["sslFlags"] = enable ? "Ssl" : "None";
            serverManager.CommitChanges();
        }
    }
}
