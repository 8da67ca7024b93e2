using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;

namespace FENVITEC.IP.UI
{
    public static class SplashScreen
    {
        /// <summary>
        /// The start-up splash: the product's name and version, shown at once and closed by itself
        /// once the program's message loop has run for a few seconds.
        /// </summary>
        public class SplashForm : Form
        {
            private const int DisplayMilliseconds = 3000;

            private SplashForm(string title)
            {
                FormBorderStyle = FormBorderStyle.None;
                StartPosition = FormStartPosition.CenterScreen;
                ShowInTaskbar = false;
                TopMost = true;
                Size = new Size(420, 160);
                BackColor = Color.White;
                Controls.Add(new Label
                {
                    Dock = DockStyle.Fill,
                    TextAlign = ContentAlignment.MiddleCenter,
                    Font = new Font(FontFamily.GenericSansSerif, 14f),
                    Text = title + Environment.NewLine + "Version " + Assembly.GetEntryAssembly()?.GetName().Version
                });
                var timer = new Timer { Interval = DisplayMilliseconds };
                timer.Tick += (sender, e) =>
                {
                    // While a message box holds the program, the splash is disabled and closes after it.
                    if (!Enabled)
                        return;
                    timer.Dispose();
                    Close();
                };
                timer.Start();
            }

            public static void Display()
            {
                Display(IpResources.ApplicationLongName);
            }

            internal static void Display(string title)
            {
                var splash = new SplashForm(title);
                splash.Show();
                splash.Update();
            }
        }
    }

    /// <summary>The splash of the build branded for the Kingdom link.</summary>
    public static class SplashScreenKingdom
    {
        public static void Display()
        {
            SplashScreen.SplashForm.Display(IpResources.ApplicationLongName + " for Kingdom");
        }
    }
}
