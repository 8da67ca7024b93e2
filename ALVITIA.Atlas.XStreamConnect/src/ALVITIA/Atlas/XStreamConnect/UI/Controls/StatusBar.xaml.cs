using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Threading;
using ALVITIA.Atlas.XStreamConnect.UI.Entities;

namespace ALVITIA.Atlas.XStreamConnect.UI.Controls
{
    /// <summary>
    /// One line of status under the wizard's steps, coloured by its StatusType.
    /// </summary>
    internal partial class StatusBar : UserControl
    {
        private readonly DispatcherTimer _hideTimer;

        public StatusBar()
        {
            InitializeComponent();
            _hideTimer = new DispatcherTimer() { Interval = TimeSpan.FromSeconds(8) };
            _hideTimer.Tick += (sender, e) => ClearStatus();
        }

        /// <summary>
        /// Shows the message; with autoHide it goes after a few seconds, otherwise it stays until
        /// ClearStatus or the next message.
        /// </summary>
        public void ShowStatus(string message, bool autoHide, StatusType statusType = StatusType.Normal)
        {
            _hideTimer.Stop();
            StatusText.Text = message;
            StatusText.Foreground = statusType == StatusType.Error ? Brushes.Red
                : statusType == StatusType.Alert ? Brushes.DarkOrange
                : statusType == StatusType.Success ? Brushes.Green
                : SystemColors.ControlTextBrush;
            StatusBorder.Visibility = Visibility.Visible;
            if (autoHide)
            {
                _hideTimer.Start();
            }
        }

        public void ClearStatus()
        {
            _hideTimer.Stop();
            StatusText.Text = string.Empty;
            StatusBorder.Visibility = Visibility.Collapsed;
        }
    }
}
