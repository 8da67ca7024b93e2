using System;
using System.Windows.Forms;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Events;
using FENVITEC.IP.FormationTesting.Analysis.Data;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.FormationTesting.Analysis.UI
{
    /// <summary>
    /// The window of the test analysis screen (MainAnalysis): one for the session, showing the
    /// test of the drawdown last opened from the setup screen. It closes when the analysis
    /// window is told to (FTAnalysisWindowClosingEvent), saving the test it shows.
    /// </summary>
    public class AnalysisForm : Form
    {
        private static AnalysisForm _current;
        private readonly MainAnalysis _analysis;

        private AnalysisForm()
        {
            Text = "Formation Test Analysis";
            ClientSize = new System.Drawing.Size(1200, 800);
            StartPosition = FormStartPosition.CenterScreen;
            _analysis = new MainAnalysis { Dock = DockStyle.Fill };
            Controls.Add(_analysis);
            Aggregator.GetEvent<FTAnalysisWindowClosingEvent>().Subscribe(Window_Closing);
        }

        /// <summary>The window open now; null when there is none.</summary>
        public static AnalysisForm Current
        {
            get { return _current; }
        }

        public MainAnalysis Analysis
        {
            get { return _analysis; }
        }

        private static IEventAggregator Aggregator
        {
            get { return ServiceContainer.Instance.GetService<IEventAggregator>(); }
        }

        /// <summary>Shows the drawdown's test in the window (opened when needed) and selects the drawdown.</summary>
        public static AnalysisForm Open(Drawdown drawdown)
        {
            if (_current == null || _current.IsDisposed)
            {
                _current = new AnalysisForm();
                _current._analysis.FormationTest = drawdown.Test;
            }
            Aggregator.GetEvent<DrawdownSelectingEvent>().Publish(new DrawdownEventArgs(drawdown));
            if (!_current.Visible)
                _current.Show();
            _current.Activate();
            Aggregator.GetEvent<DrawdownSelectedEvent>().Publish(new DrawdownEventArgs(drawdown));
            return _current;
        }

        private void Window_Closing(FTCloseEventArgs args)
        {
            if (!IsDisposed)
                Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            Aggregator.GetEvent<FTAnalysisWindowClosingEvent>().Unsubscribe(Window_Closing);
            _analysis.Save(true);
            if (_current == this)
                _current = null;
            base.OnFormClosed(e);
        }
    }
}
