/*
 * Holds the wells chosen for a sensitivity run and serializes them as database numbers only.
 * Writing names each entry WellNum followed by its position. Reading accepts any entry with that
 * prefix, looks the well up by number in the open database and skips numbers that no longer
 * resolve, so a restored list can be shorter than the saved one.
 */
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Security.Permissions;
using FENVITEC.IP.API;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.CutoffSensitivity;
using FENVITEC.IP.Services.Interfaces.FocusedWell;

namespace FENVITEC.IP.CutoffSensitivity
{
	[System.Serializable]
	internal class SelectedWellList : List<IWell>, ISelectedWellList, ISerializable
	{
		const string SerializedNameWellDatabaseNumber = "WellNum";

		public SelectedWellList(bool addCurrentWell)
		{
			// With addCurrentWell, the list starts with the focused well if both the focus service
			// and a focused well exist; otherwise it starts empty.
			if (addCurrentWell)
			{
				var focusedWell = Services.ServiceContainer.Instance.GetService<IFocusedWell>();
				if (focusedWell != null)
				{
					var currentWell = focusedWell.FocusedWell;
					if (currentWell != null)
						base.Add(currentWell);
				}
			}
		}
		protected SelectedWellList(SerializationInfo info, StreamingContext context)
		{
			var iter = info.GetEnumerator();
			while (iter.MoveNext())
			{
				if (iter.Name.StartsWith(SerializedNameWellDatabaseNumber))
				{
					// Values were written as int by GetObjectData, so this cast matches what
					// serialization stored.
					int databaseNumber = (int)iter.Value;
					var well = GetWellFromDBNumber(databaseNumber);
					if (well != null)
						base.Add(well);
				}
			}
		}
		public int[] GetIndexNumbers()
		{
			List<int> indexNumberList = new List<int>();
			foreach (var well in this)
			{
				indexNumberList.Add(well.IndexNumber);
			}
			return indexNumberList.ToArray();
		}
		public string ExtendedPwisToCsv()
		{
			string csv = "";
			foreach (var well in this)
			{
				// The separator goes before each later well, so three wells give "A, B, C".
				if (csv != string.Empty)
					csv += ", ";
				csv += well.Identity.ExtendedPwi;
			}
			return csv;
		}
		public IEnumerable<string> ExtendedPwisToList()
		{
			List<string> list = new List<string>();
			foreach (var well in this)
			{
				list.Add(well.Identity.ExtendedPwi);
			}
			return list;
		}
		public void SetWells(IEnumerable<IWell> wells)
		{
			// Replaces the contents rather than appending to them.
			this.Clear();
			foreach (var well in wells)
			{
				base.Add(well);
			}
		}
		IWell GetWellFromDBNumber(int wellNum)
		{
			return CurvesGlobalMethods.GetWellByDBNum(wellNum);
		}
		[System.Security.Permissions.SecurityPermissionAttribute(System.Security.Permissions.SecurityAction.Demand, SerializationFormatter = true)]
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			int i = 0;
			foreach (var well in this)
			{
				info.AddValue(SerializedNameWellDatabaseNumber + i, well.DatabaseNumber);
				i++;
			}
		}
	}
}
