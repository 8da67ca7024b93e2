/*
 * Holds one parsed well-log header entry as four strings: name, value, unit and detail. Each
 * setter stores its value and then raises a change notification for that property, even if the
 * value is unchanged.
 */
using Callemex.ComponentModel;

namespace Callemex.IO.LAS
{
	public class WellLogProperty : PropertyChangedBase
	{
		#region FIELDS

		private string _name;
		private string _value;
		private string _unit;
		private string _detail;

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

		public string Value
		{
			get { return _value; }
			set 
			{
				_value = value;
				NotifyOfPropertyChange(() => Value);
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

		public string Detail
		{
			get { return _detail; }
			set 
			{ 
				_detail = value;
				NotifyOfPropertyChange(() => Detail);
			}
		}

		#endregion

	}

}
