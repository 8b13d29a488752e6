// Stand-in for the WebView2 browser control (NuGet Microsoft.Web.WebView2), whose Edge runtime
// exists only on Windows: a label that shows the address it is sent to, no page is fetched.
using System.Threading.Tasks;
using System.Windows.Forms;

namespace Microsoft.Web.WebView2.Core
{
    public class CoreWebView2Environment
    {
        public static Task<CoreWebView2Environment> CreateAsync(string? browserExecutableFolder, string? userDataFolder, object? options)
        {
            return Task.FromResult(new CoreWebView2Environment());
        }
    }

    public class CoreWebView2
    {
        private readonly Control control;

        internal CoreWebView2(Control control)
        {
            this.control = control;
        }

        public void Navigate(string uri)
        {
            // Unlike the real WebView2, this stub loads no page; it only shows the address.
            control.Text = uri;
        }
    }
}

namespace Microsoft.Web.WebView2.WinForms
{
    using Microsoft.Web.WebView2.Core;

    public class WebView2 : Label
    {
        public CoreWebView2 CoreWebView2 { get; private set; } = null!;

        public Task EnsureCoreWebView2Async(CoreWebView2Environment? environment)
        {
            CoreWebView2 = new CoreWebView2(this);
            return Task.CompletedTask;
        }
    }
}
