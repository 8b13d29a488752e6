/*
 * Hosts a fixed dashboard web page in a desktop window. Main runs the form on a single-threaded UI
 * thread. The constructor applies the base layout and subscribes to Load. The Load handler sets
 * the title and size, tries to load an icon from an image file, then fills the window with a
 * WebView2 control that keeps its browser data in a per-user folder. If the embedded browser fails
 * to start, the user sees an error message and the window closes.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.WinForms;

namespace SolreLor
{
    public class MainForm : Form
    {
        private const string Url = "https://www.dashboard.example/dashboard";

        public MainForm()
        {
            InitializeComponent();
            // WebView2 setup is asynchronous, so it runs in the Load handler, which can await,
            // instead of in the constructor.
            Load += MainForm_Load;
        }
        
        private async void MainForm_Load(object? sender, EventArgs e)
        {
            Text = "SyteNix";
            Size = new System.Drawing.Size(1280, 800);
            StartPosition = FormStartPosition.CenterScreen;

            // Load window icon from Icon_official.png if present next to the EXE
            try
            {
                // The empty catch means a missing or unreadable image leaves the default icon.
                var iconPath = Path.Combine(AppContext.BaseDirectory, "Icon_official.png");
                if (File.Exists(iconPath))
                {
                    using var bmp = new System.Drawing.Bitmap(iconPath);
                    Icon = System.Drawing.Icon.FromHandle(bmp.GetHicon()).Clone() as System.Drawing.Icon;
                }
            }
            catch { }

            var webView = new WebView2
            {
                Dock = DockStyle.Fill
            };
            Controls.Add(webView);

            try
            {
                var userDataFolder = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
                    "SyteNix",
                    "WebView2");
                // CreateDirectory does nothing if the folder already exists.
                Directory.CreateDirectory(userDataFolder);

                // Passing null for the browser folder uses the installed WebView2 runtime.
                var env = await CoreWebView2Environment.CreateAsync(null, userDataFolder, null);
                await webView.EnsureCoreWebView2Async(env);
                // CoreWebView2 is null until EnsureCoreWebView2Async completes, so navigation has
                // to come after it.
                webView.CoreWebView2.Navigate(Url);
            }
            catch (Exception ex)
            {
                MessageBox.Show(
                    "Failed to load WebView2. Install WebView2 Runtime.\n\n" + ex.Message,
                    "Error",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Error);
                // Closing the only form ends Application.Run, which exits the program.
                Close();
            }
        }

        private void InitializeComponent()
        {
            SuspendLayout();
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(784, 461);
            Name = "MainForm";
            Text = "SyteNix";
            ResumeLayout(false);
        }
    }

    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.Run(new MainForm());
        }
    }
}
