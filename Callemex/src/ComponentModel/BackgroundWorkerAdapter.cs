/*
 * Runs one delegate-based job at a time on a BackgroundWorker. Callers set DoWork, OnError and
 * OnCompleted, then call Run with an argument. Run builds a fresh worker, hooks its events and
 * starts it. OnDoWork passes the argument to DoWork and stores what it returns. OnWorkerCompleted
 * sends the error or the result, with UserState, to one callback, then clears the state, the three
 * delegates and the worker, so they must be set again before the next Run.
 */
using System;
using System.ComponentModel;
using Callemex.Properties;

namespace Callemex.ComponentModel
{
	public class BackgroundWorkerAdapter : IBackgroundWorker
	{
		internal object UserState;
		private BackgroundWorker _worker;
		private Func<object, object> _doWork;
		private Action<object, Exception> _onError;
		private Action<object, object> _onCompleted;

		public Func<object, object> DoWork
		{
			get { return _doWork; }
			set
			{
				Ensure();
				_doWork = value;
			}
		}

		public Action<object, Exception> OnError
		{
			get { return _onError; }
			set
			{
				Ensure();
				_onError = value;
			}
		}

		public Action<object, object> OnCompleted
		{
			get { return _onCompleted; }
			set
			{
				Ensure();
				_onCompleted = value;
			}
		}

		public void Run(object arguments)
		{
			// Throws if a previous Run is still busy, so one adapter never has two workers at
			// once.
			Ensure();
			UserState = arguments;
			_worker = new BackgroundWorker();
			_worker.DoWork += OnDoWork;
			_worker.RunWorkerCompleted += OnWorkerCompleted;
			_worker.RunWorkerAsync(arguments);
		}

		public bool IsBusy
		{
			// False before the first Run and after completion, because the completion handler sets
			// _worker back to null.
			get { return (_worker != null && _worker.IsBusy); }
		}

		internal void Ensure()
		{
			if(IsBusy)
				throw new InvalidOperationException(Resources.CannotMakeChangesWhileTheWorkerIsRunning);
		}

		internal void OnWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			try
			{
				// When an error occurred and OnError is set, it alone is called; the return skips
				// OnCompleted, but the finally block still tears everything down.
				if (e.Error != null && OnError != null)
				{
					OnError(UserState, e.Error);
					return;
				}

				if (OnCompleted != null) OnCompleted(UserState, e.Result);
			}
			finally
			{
				UserState = null;
				OnError = null;
				DoWork = null;
				OnCompleted = null;
				_worker.DoWork -= OnDoWork;
				_worker.RunWorkerCompleted -= OnWorkerCompleted;
				_worker.Dispose();
				_worker = null;
			}
		}

		internal void OnDoWork(object sender, DoWorkEventArgs args)
		{
			if (DoWork != null)
				args.Result = DoWork(args.Argument);
		}
	}
}
