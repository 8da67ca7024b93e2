/*
 * Keeps formation tests keyed by measured depth, so a test can be fetched by its depth, and adds a
 * membership check by depth.
 */
using System;
using System.Collections.ObjectModel;
using System.Xml.Serialization;

using FENVITEC.IP.API;
using FENVITEC.IP.FormationTesting.Analysis.Data.Parameters;
using FENVITEC.IP.FormationTesting.Analysis.UI.Controls;
using FENVITEC.IP.Kernel;
using FENVITEC.IP.Measurements;
using FENVITEC.IP.Project;

namespace FENVITEC.IP.FormationTesting.Analysis.Data
{
	[Serializable]
	public class TestCollection : System.Collections.ObjectModel.KeyedCollection<Scalar, FENVITEC.IP.FormationTesting.Analysis.Data.FormationTest>
	{
		/// <summary>
		/// Each item's key is its measured depth.
		/// </summary>
		protected override Scalar GetKeyForItem(FormationTest item)
		{
			return item.MeasuredDepth;
		}

		public bool ContainsKey(Scalar key)
		{
			// Scans every item with the == operator instead of the keyed lookup, so its cost grows
			// with the number of tests.
			foreach (FormationTest test in this.Items)
			{
				if (key == test.MeasuredDepth) return true;
			}
			return false;
		}
	}
}
