/*
 * Wraps the raw text lines of one well-log section. On first use it parses them into
 * WellLogProperty entries, which callers can look up by name prefix.
 */
using System.Collections.ObjectModel;
using System.Linq;

namespace Callemex.IO.LAS
{
	public class WellLogSection
	{
		#region FIELDS

		private ObservableCollection<WellLogProperty> _properties;

		#endregion

		#region CONSTRUCTORS

		public WellLogSection(Collection<string> content)
		{
			Content = content;
		}

		#endregion

		#region PROPERTIES

		public Collection<string> Content { get; private set; }

		public ObservableCollection<WellLogProperty> Properties
		{
			// Parsed once on first read and then cached, so lines added to Content afterwards
			// never show up here.
			get { return _properties ?? (_properties = GetProperties()); }
		}

		#endregion

		#region METHODS

		#region Private

		private ObservableCollection<WellLogProperty> GetProperties()
		{
			var properties = new ObservableCollection<WellLogProperty>();

			foreach (var content in Content)
			{
				var prop = GetWellLogProperty(content);
				// Null for empty lines, for lines missing either marker and for lines with the end
				// marker before the start marker; these are skipped.
				if (prop.IsNotNull())
				{
					properties.Add(prop);
				}
			}
			return properties;
		}

		#endregion

		#region Internals

		internal static WellLogProperty GetWellLogProperty(string line)
		{
			if (string.IsNullOrEmpty(line))
			{
				return null;
			}

			var startLocation = line.IndexOf(Constants.StartMarker);
			var endLocation = line.IndexOf(Constants.EndMarker);
			if (startLocation < 0 || endLocation < 0 || endLocation < startLocation)
			{
				return null;
			}
			var stringLength = line.Substring(startLocation + 1, endLocation - startLocation - 1);
			var spaceIndex = stringLength.IndexOf(' ');
			// spaceLocation lands one before the first space between the markers, so the unit is
			// the text up to that space. For between-text "M 1200", Unit is "M" and Value is
			// "1200". With no space, Unit takes all of it and Value is empty.
			var spaceLocation = (spaceIndex < 0 ? stringLength.Length : spaceIndex) + startLocation;
			var name = line.Substring(0, startLocation).Trim();
			var valueUnit = line.Substring(startLocation + 1, spaceLocation - startLocation).Trim();
			var valueWithoutUnit = line.Substring(spaceLocation + 1, endLocation - spaceLocation - 1).Trim();
			var detail = line.Substring(endLocation + 1).Trim();

			var prop = new WellLogProperty { Name = name, Value = valueWithoutUnit, Unit = valueUnit, Detail = detail };
			return prop;
		}

		#endregion

		#region Public

		public WellLogProperty GetProperty(string propertyName)
		{
			// Case-insensitive prefix match in line order, so a short name can match a longer one;
			// null when nothing matches.
			var logProp =
				Properties.Where(p => p.Name.StartsWith(propertyName, System.StringComparison.OrdinalIgnoreCase))
					.FirstOrDefault();
			return logProp;
		}

		#endregion

		#endregion
	}
}
