using System;

namespace Callemex.ComponentModel
{
	/// <summary>
	/// Runs one piece of work in the background and reports its result or error through callbacks.
	/// </summary>
	public interface IBackgroundWorker
	{
		Func<object, object> DoWork { get; set; }

		Action<object, Exception> OnError { get; set; }

		Action<object, object> OnCompleted { get; set; }

		bool IsBusy { get; }

		void Run(object arguments);
	}
}
