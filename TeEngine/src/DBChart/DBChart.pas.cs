/*
 * Declares auto-layout structs holding a dataset reference and flag and per-record label, colour
 * and numeric values. It also declares delegate signatures for dataset checks and per-record
 * processing, and byte enums for aggregation, date grouping and field type.
 */
using Borland.Vcl;
using Chart.Units;
using Borland.Delphi;

namespace DBChart
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct DataSetSource
	{
		public Borland.Vcl.TDataSet ADataSet;
		public bool HasAnyDataSet;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct DataSetHolder
	{
		public Borland.Vcl.TDataSet tmp;
	}

	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
	internal struct SeriesFieldInfo
	{
		public string tmpxLabel;
		public double tmpMand;
		public Borland.Vcl.TColor tmpColor;
		public double tmpNotMand;
	}

	[Borland.Delphi.TUnitName("DBChart")]
	public delegate void TCheckDataSetEvent(Borland.Vcl.TDataSet DataSet);

	/// <summary>
	/// Unlike the other enums here, this one is internal and has no TUnitName attribute, so code
	/// outside this assembly cannot name it.
	/// </summary>
	internal enum TDBChartAgg : byte
	{
		dcaNone = 0,
		dcaSum = 1,
		dcaCount = 2,
		dcaHigh = 3,
		dcaLow = 4,
		dcaAverage = 5
	}

	[Borland.Delphi.TUnitName("DBChart")]
	public delegate void TProcessRecordEvent(TCustomDBChart Sender, Borland.Vcl.TDataSet DataSet);
	
	[Borland.Delphi.TUnitName("DBChart")]
	public enum TTeeDBGroup : byte
	{
		dgHour = 0,
		dgDay = 1,
		dgWeek = 2,
		dgWeekDay = 3,
		dgMonth = 4,
		dgQuarter = 5,
		dgYear = 6,
		/// <summary>
		/// dgNone takes the top ordinal, 7, after every grouping period.
		/// </summary>
		dgNone = 7
	}

	[Borland.Delphi.TUnitName("DBChart")]
	public enum TTeeFieldType : byte
	{
		tftNumber = 0,
		tftDateTime = 1,
		tftText = 2,
		tftNone = 3
	}
}
