using FENVITEC.IP.Charting.TernaryPlot.Helpers;

namespace FENVITEC.IP.Charting.TernaryPlot.Helpers
{
	/// <summary>
	/// The Point Info to record points count classified,
	/// total points, discriminated, outliers and nulls.
	/// </summary>
	public class TernaryPointInfo
	{
		/// <summary>
		/// Each counter only ever increases, so a new instance is needed to start a fresh count.
		/// </summary>
		public int Plotted { get; private set; }
		public int Discriminated { get; private set; }
		public int Outliers { get; private set; }
		public int Nulls { get; private set; }

		/// <summary>
		/// Total number of points.
		/// </summary>
		public int Total { get { return Plotted + Discriminated + Outliers + Nulls; } }

		/// <summary>
		/// Record the count of point types.
		/// </summary>
		/// <param name="type">Type of Point.</param>
		public void RecordPoint(TernaryPointInfoType type)
		{
			// A type outside these four cases is ignored and does not change Total.
			switch (type)
			{
				case TernaryPointInfoType.Plotted:
					Plotted++;
					return;
				case TernaryPointInfoType.Discriminated:
					Discriminated++;
					return;
				case TernaryPointInfoType.Outlier:
					Outliers++;
					return;
				case TernaryPointInfoType.Null:
					Nulls++;
					return;
			}
		}

		/// <summary>
		/// Override the ToString function.
		/// </summary>
		/// <returns>ToString.</returns>
		public override string ToString()
		{
			// Nulls are listed before outliers here, the reverse of the property order.
			return string.Format("{0} plotted points out of {1} ({2} discriminated, {3} nulls, {4} outliers)", Plotted, Total,
				Discriminated, Nulls, Outliers);
		}
	}
}
