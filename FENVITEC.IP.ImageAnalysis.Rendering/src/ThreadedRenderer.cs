/*
 * Runs a render as a state machine, either on a background worker or synchronously through
 * DrawNonThreaded. The DoWork loop calls Initialise, then repeatedly calls PreProcess followed by
 * ReInitialise or Process under bitmapLock. It stops when a subclass sets state to Complete or
 * cancellation is requested, after which PostProcess and GetThreadResult finish the run. Draw,
 * Reset, Abort and Feedback share bitmapLock with the loop, so none of them interleaves with a
 * processing step. The static helpers build four-byte pixels in blue, green, red, alpha order.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Diagnostics;

using FENVITEC.IP.ImageAnalysis.Tools;

namespace FENVITEC.IP.ImageAnalysis.Rendering
{
    public abstract class ThreadedRenderer : IDisposable
    {
        protected object bitmapLock = new object();
        protected RenderDirection direction = RenderDirection.Forwards;
        protected Worker mainWorker = null;

        protected DrawingSettings settings;

        /// <summary>
        /// Set by Abort; once true, progress reports and the final result are suppressed.
        /// </summary>
        protected bool cancelled = false;

        protected RendererState state;

        protected float progress = 0f;
        protected DateTime startTime;
        protected DateTime lastUpdate = DateTime.Now;

        public bool Cancelled
        {
            get { return cancelled; }
        }

        public float Progress
        {
            get { return progress; }
        }

        public RendererState State
        {
            get { return state; }
        }

        protected ThreadedRenderer()
        {

        }

        #region Abstract Functions
        protected abstract object GetThreadResult();
        protected abstract object GetProgressResult();

        protected abstract bool IsReinitialisationRequired();

        protected abstract void ReInitialise(Worker worker);

        protected abstract void PreProcess();
        protected abstract void Process(Worker worker);
        protected abstract void PostProcess(bool cancelled);
        #endregion Abstract Functions

        #region Render Functions
        /// <summary>
        /// Returns false for an empty image size, or when an earlier worker is still running. A
        /// completed worker is disposed first so a new run can start. Each new worker gets the
        /// progress and completion handlers from the settings.
        /// </summary>
        virtual public bool Draw(DrawingSettings settings)
        {
            this.settings = settings;

            if (settings.ImageSize.Height == 0 || settings.ImageSize.Width == 0)
            {
                return false;
            }

            lock (bitmapLock)
            {
                if (state == RendererState.Complete && mainWorker != null)
                {
                    Reset();
                }

                if (mainWorker == null)
                {
                    cancelled = false;
                    mainWorker = new Worker(true, true);

                    mainWorker.DoWork += new DoWorkEventHandler(Worker_DoWork);

                    if (settings.ProgressEvent != null)
                    {
                        mainWorker.ProgressChanged += new ProgressChangedEventHandler(settings.ProgressEvent.Invoke);
                    }
                    if (settings.CompleteEvent != null)
                    {
                        mainWorker.RunWorkerCompleted += settings.CompleteEvent.Invoke;
                    }

                    // Returns at once, because BackgroundWorker runs DoWork on a thread-pool
                    // thread. The caller learns the outcome through the completion handler.
                    mainWorker.RunWorkerAsync();

                    return true;
                }
            }

            return false;
        }


        /// <summary>
        /// call this only from a seperate thread
        /// </summary>
        virtual public RenderingProgress DrawNonThreaded(DrawingSettings settings)
        {
            // An empty image size gives a progress object with no bitmap instead of running the
            // loop.
            if (settings.ImageSize.Height == 0 || settings.ImageSize.Width == 0)
            {
                return new RenderingProgress(Guid.NewGuid(), null, null, 0, null);
            }

            // Runs the same loop on the calling thread with no worker, so cancellation checks and
            // progress reports are skipped. The result is null when cancelled or when
            // GetThreadResult does not return a RenderingProgress.
            this.settings = settings;
            cancelled = false;

            DoWorkEventArgs e = new DoWorkEventArgs(null);

            Worker_DoWork(null, e);

            return e.Result as RenderingProgress;
        }

        /// <summary>
        /// The worker is checked again inside the lock because another thread may have cleared it
        /// in the meantime.
        /// </summary>
        public void Reset()
        {
            if (mainWorker != null)
            {
                lock (bitmapLock)
                {
                    if (mainWorker != null)
                    {
                        mainWorker.Dispose();
                        mainWorker = null;
                    }
                }
            }
        }

        /// <summary>
        /// Sets cancelled first, so reports and results stop even before the worker sees the
        /// request. With force, the worker is disposed and cleared so a later Draw can start a new
        /// one, and any exception from disposal is ignored.
        /// </summary>
        public void Abort(bool force)
        {
            cancelled = true;
            if (mainWorker != null)
            {
                lock (bitmapLock)
                {
                    if (mainWorker != null)
                    {
                        if (!mainWorker.CancellationPending)
                        {
                            mainWorker.CancelAsync();
                        }

                        if (force)
                        {
                            try
                            {
                                mainWorker.Dispose();
                                mainWorker = null;
                            }
                            catch
                            {

                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// sender is null when this is called from DrawNonThreaded.
        /// </summary>
        private void Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            Worker worker = sender as Worker;

            try
            {
                this.Initialise(worker);
                // ReInitialise runs while state is Initialising and Process runs while it is
                // Working; any other state runs only PreProcess. Only a subclass setting Complete,
                // or a worker cancellation request, ends the loop.
                while (state != RendererState.Complete)
                {
                    if (worker != null && worker.CancellationPending)
                    {
                        e.Cancel = true;
                        state = RendererState.Complete;
                    }

                    if (state != RendererState.Complete)
                    {
                        lock (bitmapLock)
                        {
                            // A reinitialisation request sends the next step back to ReInitialise,
                            // even in the middle of a render.
                            if (this.IsReinitialisationRequired())
                            {
                                state = RendererState.Initialising;
                            }

                            this.PreProcess();

                            switch (state)
                            {
                                case RendererState.Initialising:
                                    this.ReInitialise(worker);
                                    break;
                                case RendererState.Working:
                                    this.Process(worker);
                                    break;
                            }
                        }
                    }
                }
            }
            finally
            {
                // Runs whether the loop completed, was cancelled or threw. The result is stored
                // only when Abort has not set cancelled.
                PostProcess(cancelled);

                lock (bitmapLock)
                {
                    if (!cancelled)
                    {
                        e.Result = GetThreadResult();
                    }
                    else
                    {
                        e.Cancel = true;
                    }
                }
            }
        }
        #endregion Render Functions

        #region Feedback
        /// <summary>
        /// Setting state to Initialising makes the first loop pass call ReInitialise. This also
        /// restarts the timing used to throttle feedback and resets the direction to forwards.
        /// </summary>
        protected virtual void Initialise(Worker worker)
        {
            startTime = DateTime.Now;
            lastUpdate = DateTime.Now;
            direction = RenderDirection.Forwards;
            state = RendererState.Initialising;
        }

        protected void Feedback(Worker worker)
        {
            Feedback(worker, false);
        }

        /// <summary>
        /// Reports at most once per ToolSettings.ResponseRate milliseconds. Forced reports skip the
        /// wait but send 0 as the percentage, while normal reports round half away from zero, so
        /// 42.5 becomes 43. GetProgressResult runs outside the lock; the report itself is made
        /// under the lock and dropped after Abort.
        /// </summary>
        protected void Feedback(Worker worker, bool forced)
        {
            if (worker != null && settings.ReturnIntermediateProgress)
            {
                if (forced || DateTime.Now >= lastUpdate.AddMilliseconds(this.settings.ToolSettings.ResponseRate))
                {
                    int progress = 0;
                    if (!forced)
                    {
                        progress = (int)Math.Round(Progress, MidpointRounding.AwayFromZero);
                    }
                    object result = GetProgressResult();

                    lock (bitmapLock)
                    {
                        if (!cancelled)
                        {
                            worker.ReportProgress(progress, result);
                        }
                    }

                    lastUpdate = DateTime.Now;
                }
            }
        }
        #endregion Feedback

        #region Color Conversion
        /// <summary>
        /// Keeps the palette entry's own alpha, unlike the overload that takes an alpha argument.
        /// </summary>
        public static byte[] ConvertColour(int paletteColour)
        {
            System.Drawing.Color color = System.Drawing.Color.FromArgb(paletteColour);
            return MakeColourArray(color.R, color.G, color.B, color.A);
        }

        public static byte[] ConvertColour(int paletteColour, int alpha)
        {
            int red = 0;
            int green = 0;
            int blue = 0;

            ConvertColourToRGB(paletteColour, ref red, ref green, ref blue);

            return MakeColourArray((byte)red, (byte)green, (byte)blue, (byte)alpha);
        }

        public static void ConvertColourToRGB(int paletteColour, ref int red, ref int green, ref int blue)
        {
            red = paletteColour % 256;
            green = (paletteColour & unchecked((int)0xff00ff00)) / 256;
            blue = (paletteColour & 0x00ff0000) / 65536;
        }

        /// <summary>
        /// Blue, green, red, alpha matches the in-memory byte order of a 32-bit ARGB pixel on
        /// little-endian systems.
        /// </summary>
        public static byte[] MakeColourArray(byte red, byte green, byte blue, byte alpha)
        {
            byte[] buffer = new byte[4];

            buffer[0] = blue;
            buffer[1] = green;
            buffer[2] = red;
            buffer[3] = alpha;

            return buffer;
        }
        #endregion Color Conversion

        public void Dispose()
        { }
    }
}
