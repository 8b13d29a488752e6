/*
 * Opens MainForm, shows it and checks its controls and icon. WebView2 here is a Label whose
 * Navigate writes the address into Text, so the address the form navigated to can be read from
 * that property.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

using Microsoft.Web.WebView2.WinForms;
using SolreLor;
using Xunit;

namespace Sytenix.Tests
{
    public class MainFormTests
    {
        [Fact]
        public void ShowsDashboardFillingWindow()
        {
            using var form = new MainForm();
            form.Show();

            // Assert.Single fails on zero or several WebView2 controls directly on the form.
            var webView = Assert.Single(form.Controls.OfType<WebView2>());
            Assert.Equal(DockStyle.Fill, webView.Dock);
            Assert.Equal("SyteNix", form.Text);
            Assert.Equal(new Size(1280, 800), form.Size);
            Assert.Equal("https://www.dashboard.example/dashboard", webView.Text);
        }

        [Fact]
        public void UsesIconFileNextToExecutable()
        {
            var iconPath = Path.Combine(AppContext.BaseDirectory, "Icon_official.png");
            using (var bmp = new Bitmap(24, 24))
            {
                bmp.Save(iconPath);
            }
            try
            {
                using var form = new MainForm();
                form.Show();
                // A 24-pixel width shows the icon was loaded from the saved file.
                Assert.Equal(24, form.Icon.Width);
            }
            finally
            {
                // Deleting in finally keeps the file from affecting other tests.
                File.Delete(iconPath);
            }
        }
    }
}
