using System;
using System.Windows;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.UserWellIdentity;

namespace FENVITEC.IP.UI.WPF.UserControls.DatabaseOptions
{
    /// <summary>
    /// The dialog that shows the database options page; OK, enabled once a choice changes, saves
    /// the page's choices.
    /// </summary>
    public partial class DatabaseOptionsWindow : Window, FENVITEC.IP.UI.Services.Interfaces.IDatabaseOptionsHost
    {
        public DatabaseOptionsWindow()
        {
            InitializeComponent();
            Page.Content = new DatabaseOptionsMainViewFactory().CreateView(this, () => OkButton.IsEnabled = true);
        }

        public event EventHandler Saved;

        public event EventHandler DefaultPwiKeyboardFocused;

        public event EventHandler CurrentDbPwiKeyboardFocused;

        /// <summary>The entry of the program's Database Options command.</summary>
        public static void Display()
        {
            var window = new DatabaseOptionsWindow();
            // The focus starts on the open database's identifier when it can be changed.
            var identity = ServiceContainer.Instance.GetService<IUserWellIdentityService>();
            window.Loaded += delegate
            {
                var focused = identity != null && identity.SupportsChangingPrimaryWellIdentifier ? window.CurrentDbPwiKeyboardFocused : window.DefaultPwiKeyboardFocused;
                focused?.Invoke(window, EventArgs.Empty);
            };
            window.ShowDialog();
        }

        private void OkClick(object sender, RoutedEventArgs e)
        {
            Saved?.Invoke(this, EventArgs.Empty);
            DialogResult = true;
        }
    }
}
