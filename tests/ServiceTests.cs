using System.Data.SqlClient;
using System.Net;
using System.Text;
using GARTELIX.Global;
using Xunit;

/// <summary>The FPV web service as .ci/run hosts it (001_part/serve.sh: nginx and fastcgi-mono-server4 on 127.0.0.1:8080).</summary>
public class ServiceTests
{
    const string Url = "http://127.0.0.1:8080/Service.asmx";

    static string Soap(string method, string body)
    {
        using (var client = new WebClient())
        {
            client.Headers[HttpRequestHeader.ContentType] = "text/xml; charset=utf-8";
            client.Headers["SOAPAction"] = "\"http://fpv.example/fpvservice/" + method + "\"";
            return client.UploadString(Url, "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\"><soap:Body><"
                + method + " xmlns=\"http://fpv.example/fpvservice\">" + body + "</" + method + "></soap:Body></soap:Envelope>");
        }
    }

    [Fact]
    public void IsConnectionOkOverSoapAndHttpGetAnswersWhetherTheParameterIsSet()
    {
        Assert.Contains("<CYVEFENIsConnectionOKResult>true</CYVEFENIsConnectionOKResult>", Soap("CYVEFENIsConnectionOK", "<param>PPC1</param>"));
        Assert.Contains("<CYVEFENIsConnectionOKResult>false</CYVEFENIsConnectionOKResult>", Soap("CYVEFENIsConnectionOK", "<param> </param>"));
        using (var client = new WebClient { Encoding = Encoding.UTF8 })
        {
            Assert.Contains(">true</boolean>", client.DownloadString(Url + "/CYVEFENIsConnectionOK?param=PPC1"));
            Assert.Contains(">false</boolean>", client.DownloadString(Url + "/CYVEFENIsConnectionOK?param="));
        }
    }

    [Fact]
    public void InitServiceStoresTheCertificatesSerialWithoutAnError()
    {
        Soap("CYVEFENIsConnectionOK", "<param>PPC1</param>");
        using (var connection = new SqlConnection(GlobalStatics.getDefaultTemplate_GARTELIX("localhost")))
        {
            connection.Open();
            Assert.NotEqual("", new SqlCommand("SELECT wert FROM systemparameter WHERE name = 'CERTSERIAL' AND teilsystem = 'COMMON'", connection).ExecuteScalar());
            Assert.Equal(0, System.Convert.ToInt32(new SqlCommand("SELECT COUNT(*) FROM Systemlog WHERE Datensatz = 'All initializations caused error'", connection).ExecuteScalar()));
        }
    }
}
