/*
 * Carries the name of a property whose validation errors changed, passing it straight to
 * PropertyChangedEventArgs.
 */
using System.ComponentModel;

namespace Callemex.ComponentModel
{
	public class DataErrorsChangedEventArgs : PropertyChangedEventArgs
	{
		#region Public

		public DataErrorsChangedEventArgs(string propertyName) : base(propertyName) {}

		public override string PropertyName
		{
			get { return base.PropertyName; }
		}

		#endregion
	}
}
