using System;
using System.Collections.Generic;

namespace FENVITEC.IP.ImageAnalysis.Data.Palette
{
	/// <summary>
	/// Collects the data types of a palette template that are compatible with single surface dips.
	/// </summary>
	public class PaletteDataTypeHelper {

		private List<DataTypes.DataTypeInfo> types;
		private List<DataTypes.DataTypes> validTypes;

		/// <summary>
		/// Constructor
		/// </summary>
		public PaletteDataTypeHelper() {}

		/// <summary>
		/// Returns the valid data types found in all folders of the given template.
		/// </summary>
		/// <param name="activeTemplate">The template to search</param>
		/// <returns></returns>
		public List<DataTypes.DataTypeInfo> GetPaletteDataTypes(PaletteTemplate activeTemplate) {
			// The list is rebuilt on every call, so a list returned earlier is not changed by a
			// later call. The valid set is also fetched again each time.
			types = new List<DataTypes.DataTypeInfo>();
			validTypes = DataTypes.PickBase.GetSingleSurfaceDipCompatibleTypes();

			foreach (PaletteFolder folder in activeTemplate.RootFolders) {
				AddPaletteFolder(folder);
			}

			return types;
		}

		/// <summary>
		/// Adds the items of the given folder and its sub folders.
		/// </summary>
		/// <param name="folder"></param>
		private void AddPaletteFolder(PaletteFolder folder) {
			foreach (BaseItem item in folder.Items) {
				// Folders are searched recursively, to any depth.
				if (item is PaletteFolder) {
					AddPaletteFolder(item as PaletteFolder);
				} else {
					// Any item that is not a folder is cast to PaletteItem, so an item of any
					// other type throws InvalidCastException.
					AddType((PaletteItem)item);
				}
			}
		}

		/// <summary>
		/// Adds the data type of the given item if it is valid.
		/// </summary>
		/// <param name="item"></param>
		private void AddType(PaletteItem item) {
			// Items are matched on data type alone, so an item of the same type in several folders
			// is added once for each folder.
			if (IsValidType(item.DataType)) {
				DataTypes.DataTypeInfo info = new DataTypes.DataTypeInfo();
				info.DataType = item.DataType;
				info.Name = item.Name;
				types.Add(info);
			}
		}

		private bool IsValidType(DataTypes.DataTypes dataType) {
			return validTypes.Contains(dataType);
		}
	}
}
