/*
 * Runs a function on a BackgroundWorker and passes its result to success, error and completion
 * callbacks for subclasses that need background work. Each worker is added to a shared list under
 * a lock. It stays there until Dispose disposes and clears them all, so the list grows with every
 * call until then.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DALDELIO.Common.SocketCommsManager
{
    public class BackgroundProcessor : IDisposable
    {
        private readonly List<BackgroundWorker> workersToDispose = new List<BackgroundWorker>();
        private readonly object syncRoot = new object();

        protected void NewBackgroundProcess<TResult>(Func<TResult> backgroundTask, Action<TResult> onSuccess,
            Action<Exception> onError, Action onComplete)
        {
            var backgroundWorker = new BackgroundWorker();
            backgroundWorker.WorkerSupportsCancellation = true;

            lock (syncRoot)
                workersToDispose.Add(backgroundWorker);

            // The task's return value travels through args.Result, and an exception thrown here
            // arrives as args.Error in Completed.
            backgroundWorker.DoWork += (sender, args) => args.Result = backgroundTask();
            backgroundWorker.RunWorkerCompleted +=
                (sender, args) => Completed(args, onSuccess, onError, onComplete);

            backgroundWorker.RunWorkerAsync();
        }

        private void Completed<TResult>(RunWorkerCompletedEventArgs args,
            Action<TResult> onSuccess, Action<Exception> onError, Action onComplete)
        {
            try
            {
                // A completed worker goes either to onError or to onSuccess, and a cancelled one
                // goes to neither. An exception from a callback or from the cast of Result is
                // passed to onError, and onComplete runs in every case.
                if (args.Error != null)
                    onError(args.Error);
                else if (!args.Cancelled)
                    onSuccess((TResult) args.Result);
            }
            catch (Exception e)
            {
                onError(e);
            }
            finally
            {
                onComplete();
            }
        }

        public virtual void Dispose()
        {
            lock (syncRoot)
            {
                foreach (var workerToDispose in workersToDispose)
                {
                    try
                    {
                        workerToDispose.Dispose();
                    }
                    catch
                    {
                        //nothing to do here
                    }
                }
                workersToDispose.Clear();
            }
        }
    }
}
