/*
 * A grid column whose cells are the scales and palette cell, used as the template for new rows.
 * Null templates are accepted.
 */
using System;
using System.Windows.Forms;

namespace FENVITEC.IP.Charting.WellDiagramControls
{
	public class DataGridViewWellDiagramScalesAndPaletteColumn : DataGridViewColumn
	{
		public DataGridViewWellDiagramScalesAndPaletteColumn()
			: base(new DataGridViewWellDiagramScalesAndPaletteCell())
		{

		}

		public override DataGridViewCell CellTemplate
		{
			get
			{
				return base.CellTemplate;
			}
			set
			{
				// Ensure that the cell used for the template is a DataGridViewWellDiagramScalesAndPaletteCell.
				if (value != null && !value.GetType().IsAssignableFrom(typeof(DataGridViewWellDiagramScalesAndPaletteCell)))
				{
					throw new InvalidCastException("Must be a DataGridViewWellDiagramScalesAndPaletteCell");
				}
				base.CellTemplate = value;
			}
		}
	}
}
