// Stand-ins for the ID Austria sign-in (a plain stand-in, not the real provider or service; see the
// README): Authorize.ashx signs the person in at once and sends the browser back to the
// redirect_uri with a code, and IdTokenService.asmx answers GetIdToken with an ID token (JWT) it
// builds from that code. The code carries the person's bPK (login_hint of the authorize request).
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using System.Web.Services;

namespace EidServicesStandIn
{
    internal static class Base64Url
    {
        public static string Encode(byte[] data) { return Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_'); }

        public static byte[] Decode(string text)
        {
            text = text.Replace('-', '+').Replace('_', '/');
            return Convert.FromBase64String(text.PadRight(text.Length + (4 - text.Length % 4) % 4, '='));
        }
    }

    /// <summary>The provider's authorize endpoint: redirect_uri?code=...&amp;state=...</summary>
    public class Authorize : IHttpHandler
    {
        public bool IsReusable { get { return true; } }

        public void ProcessRequest(HttpContext context)
        {
            string redirect = context.Request.QueryString["redirect_uri"];
            if (string.IsNullOrEmpty(redirect))
            {
                context.Response.StatusCode = 400;
                context.Response.Write("redirect_uri fehlt");
                return;
            }
            string person = context.Request.QueryString["login_hint"] ?? "unbekannt";
            string code = Base64Url.Encode(Encoding.UTF8.GetBytes(person));
            context.Response.Redirect(redirect + (redirect.Contains("?") ? "&" : "?") + "code=" + code + "&state=" + HttpUtility.UrlEncode(context.Request.QueryString["state"] ?? string.Empty));
        }
    }

    [WebService(Namespace = "http://tempuri.org/")]
    public class IdTokenService : WebService
    {
        /// <summary>An ID token for the person of the code: bPK claim, name and the caller's data.</summary>
        [WebMethod]
        public string GetIdToken(string code, string lizenz, string machine, string bundesland, string version, bool isTest)
        {
            string person = Encoding.UTF8.GetString(Base64Url.Decode(code));
            string bpk = ConfigurationManager.AppSettings["BpkPrefix"] + ":" + person;
            long now = (long)(DateTime.UtcNow - new DateTime(1970, 1, 1)).TotalSeconds;
            string payload = "{\"iss\":\"" + Json(ConfigurationManager.AppSettings["Issuer"]) + "\",\"sub\":\"" + Json(person) + "\",\"aud\":\"" + Json(lizenz)
                + "\",\"iat\":" + now + ",\"exp\":" + (now + 300) + ",\"family_name\":\"Muster\",\"given_name\":\"Maria\",\"urn:pvpgvat:oidc.bpk\":\"" + Json(bpk)
                + "\",\"urn:pvpgvat:oidc.bpk.zvr\":\"" + Json(bundesland + "-" + machine) + "\"}";
            string unsigned = Base64Url.Encode(Encoding.UTF8.GetBytes("{\"alg\":\"HS256\",\"typ\":\"JWT\"}")) + "." + Base64Url.Encode(Encoding.UTF8.GetBytes(payload));
            using (var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["SigningKey"])))
                return unsigned + "." + Base64Url.Encode(hmac.ComputeHash(Encoding.ASCII.GetBytes(unsigned)));
        }

        private static string Json(string text)
        {
            return (text ?? string.Empty).Replace("\\", "\\\\").Replace("\"", "\\\"");
        }
    }
}
