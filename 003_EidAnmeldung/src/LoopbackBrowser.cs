using System;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using IdentityModel.OidcClient.Browser;

/// <summary>
/// The browser of the OIDC client: a window with a WebBrowser that opens the start URL and ends
/// when the browser reaches the redirect URL, whose address is the response.
/// </summary>
public class LoopbackBrowser : IBrowser
{
    private readonly string title;
    private readonly int width;
    private readonly int height;

    public LoopbackBrowser(string title, int width, int height)
    {
        this.title = title;
        this.width = width;
        this.height = height;
    }

    public Task<BrowserResult> InvokeAsync(BrowserOptions options, CancellationToken cancellationToken = default(CancellationToken))
    {
        var result = new TaskCompletionSource<BrowserResult>();
        var window = new Form { Text = title, Width = width, Height = height };
        var browser = new WebBrowser { Dock = DockStyle.Fill };
        browser.Navigating += (sender, e) =>
        {
            if (e.Url.AbsoluteUri.StartsWith(options.EndUrl, StringComparison.OrdinalIgnoreCase))
            {
                e.Cancel = true;
                result.TrySetResult(new BrowserResult { ResultType = BrowserResultType.Success, Response = e.Url.AbsoluteUri });
                window.Close();
            }
        };
        window.FormClosed += (sender, e) => result.TrySetResult(new BrowserResult { ResultType = BrowserResultType.UserCancel });
        window.Controls.Add(browser);
        window.Show();
        browser.Navigate(options.StartUrl);
        return result.Task;
    }
}
