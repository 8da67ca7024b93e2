/*
 * Holds one well-log curve: its name, log type, numeric id, unit, description and two point lists.
 * Each setter stores the value and raises a change notification, even when the value is unchanged.
 */
using System.Collections.ObjectModel;

using Callemex.ComponentModel;
using Callemex.Geometry;

namespace Callemex.IO.LAS
{
	public class WellLogCurve : PropertyChangedBase
	{
		#region FIELDS

		private string _name;
		private string _logType;
		private int _id;
		private string _unit;
		private string _description;

		private ObservableCollection<Point2D> _points;
		private ObservableCollection<Point2D> _originalPoints;

		#endregion

		#region PROPERTIES
		public string Name
		{
			get { return _name; }
			set
			{
				_name = value;
				NotifyOfPropertyChange(() => Name);
			}
		}

		public string LogType
		{
			get { return _logType; }
			set
			{
				_logType = value;
				NotifyOfPropertyChange(() => LogType);
			}
		}

		public int Id
		{
			get { return _id; }
			set
			{
				_id = value;
				NotifyOfPropertyChange(() => Id);
			}
		}

		public string Unit
		{
			get { return _unit; }
			set
			{
				_unit = value;
				NotifyOfPropertyChange(() => Unit);
			}
		}

		public string Description
		{
			get { return _description; }
			set
			{
				_description = value;
				NotifyOfPropertyChange(() => Description);
			}
		}

		/// <summary>
		/// Created on first read and never replaced, so callers edit this collection in place.
		/// OriginalPoints is a separate list, and nothing here copies points between the two.
		/// </summary>
		public ObservableCollection<Point2D> Points
		{
			get { return _points ?? (_points = new ObservableCollection<Point2D>()); }
		}

		public ObservableCollection<Point2D> OriginalPoints
		{
			get { return _originalPoints ?? (_originalPoints = new ObservableCollection<Point2D>()); }
		}



		#endregion
	}
}
