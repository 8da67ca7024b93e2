using System;
using FENVITEC.IP.API;
using FENVITEC.IP.Services;
using System.Windows.Forms;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using Waitmes.Units;
using FENVITEC.IP.ImageAnalysis.Data.UI.Components;

#pragma warning disable 1591

namespace FENVITEC.IP.ImageAnalysis.Data.Importing
{
	public class ImportPicksFromOtherPickSet
	{
		public static int Import(IWell well, ImagePickSet targetPickSet, ImportPicksFromOtherPickSetInfo importInfo)
		{
			// Updates to the target collection are batched; the finally block always calls
			// EndUpdate, even when a pick fails partway through the loop.
			targetPickSet.DataTypes.BeginUpdate();

			try
			{
				// Picks are taken from a clone of the source set so that changing their owner, ID,
				// type and creator never alters the source set's own picks.
				ImagePickSet dbPickSet = importInfo.SourcePickSet.Clone() as ImagePickSet;

				foreach (PickBase pick in dbPickSet.DataTypes.Values)
				{
					pick.Time = DateTime.Now;
					pick.PickSet = targetPickSet;
					// A pick whose ID already exists in the target set gets a fresh Guid so the
					// Add below does not collide with the existing key.
					if (targetPickSet.DataTypes.ContainsKey(pick.ID))
						pick.ID = Guid.NewGuid();

					DataTypeInfo dataTypeInfo = new DataTypeInfo() { DataType = importInfo.DefaultDataType, Name = pick.Name, UserDefined = false };

					// If a mapping has been defined, see if a mapping exists for the name. Otherwise assign the default data type.
					dataTypeInfo = DataTypeFactory.MapDataType(pick.Name, importInfo.DataTypeMappings, importInfo.DefaultDataType);
					// Set the data type to match the mapping.
					pick.SetType(dataTypeInfo.DataType, dataTypeInfo.Name);

					//Set the data type source to Imported.
					pick.CreatedBy = DataTypeSource.Imported;

					// Add pick to collection.
					targetPickSet.DataTypes.Add(pick.ID, pick);
				}
			}
			finally
			{
				targetPickSet.DataTypes.EndUpdate();
			}

			// The count comes from the source set, not from the picks actually added, so it equals
			// the source size even if the loop adds fewer.
			return importInfo.SourcePickSet.DataTypes.Count;
		}
	}
}
