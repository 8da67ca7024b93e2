/*
 * A BackgroundWorker that also remembers the last percentage it reported; its constructor flags
 * turn on cancellation and progress reporting. The ReportProgress methods hide the base ones, so
 * only calls made through a Worker reference update Progress.
 */
using System;
using System.ComponentModel;

namespace FENVITEC.IP.ImageAnalysis.Rendering
{
    public class Worker : BackgroundWorker
    {
        private int progress;

        public int Progress
        {
            get { return progress; }
        }

        public Worker(bool supportsCancellation, bool reportsProgress)
        {
            WorkerSupportsCancellation = supportsCancellation;
            WorkerReportsProgress = reportsProgress;
        }

        new public void ReportProgress(int value)
        {
            this.progress = value;
            base.ReportProgress(value);
        }

        new public void ReportProgress(int value, object userState)
        {
            this.progress = value;
            base.ReportProgress(value, userState);
        }
    }
}
