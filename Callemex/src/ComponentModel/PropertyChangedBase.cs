/*
 * Keeps at most one Exception per property name and serves the messages through IDataErrorInfo.
 * Each add or clear raises PropertyChanged with DataErrorsChangedEventArgs for every affected
 * name, so bindings query again. Neither the errors nor the event handlers are serialized.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq.Expressions;
using Callemex.Linq.Expressions;

namespace Callemex.ComponentModel
{
	/// <summary>
	/// Base for objects that report property changes, and validation errors per property. A change
	/// of a property's errors is raised as PropertyChanged with DataErrorsChangedEventArgs.
	/// </summary>
	[Serializable]
	public abstract class PropertyChangedBase : INotifyPropertyChanged, IDataErrorInfo
	{
		[NonSerialized]
		private Dictionary<string, Exception> _errors;

		[field: NonSerialized]
		public event PropertyChangedEventHandler PropertyChanged;

		public void NotifyOfPropertyChange(string propertyName)
		{
			OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
		}

		public void NotifyOfPropertyChange<TProperty>(Expression<Func<TProperty>> property)
		{
			NotifyOfPropertyChange(property.GetMemberInfo().Name);
		}

		public void AddError<TProperty>(Expression<Func<TProperty>> property, Exception error)
		{
			var propertyName = property.GetMemberInfo().Name;
			// Assigning by key replaces any earlier error of the property.
			Errors[propertyName] = error;
			OnPropertyChanged(new DataErrorsChangedEventArgs(propertyName));
		}

		public void ClearAllErrors()
		{
			// The names are copied before Clear so that the change can still be raised for each of
			// them afterwards.
			var propertyNames = new List<string>(Errors.Keys);
			Errors.Clear();
			foreach (var propertyName in propertyNames)
				OnPropertyChanged(new DataErrorsChangedEventArgs(propertyName));
		}

		public string this[string columnName]
		{
			get
			{
				Exception error;
				return Errors.TryGetValue(columnName, out error) ? error.Message : string.Empty;
			}
		}

		public string Error
		{
			get { return string.Join(Environment.NewLine, new List<Exception>(Errors.Values).ConvertAll(e => e.Message)); }
		}

		private Dictionary<string, Exception> Errors
		{
			// The dictionary is created on first use because the field is NonSerialized and is
			// null after deserialization.
			get { return _errors ?? (_errors = new Dictionary<string, Exception>()); }
		}

		private void OnPropertyChanged(PropertyChangedEventArgs args)
		{
			// The handler is copied to a local so that a subscriber removed between the null check
			// and the call cannot cause a null call.
			var handler = PropertyChanged;
			if (handler != null)
				handler(this, args);
		}
	}
}
