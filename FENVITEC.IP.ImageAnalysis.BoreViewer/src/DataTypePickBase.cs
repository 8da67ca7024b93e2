namespace FENVITEC.IP.ImageAnalysis.BoreViewer
{
	using System;
	using System.Windows.Forms;
	using System.Drawing;
	using System.Drawing.Drawing2D;
	using FENVITEC.IP.ImageAnalysis.BoreViewer.Commands;
	using FENVITEC.IP.ImageAnalysis.Data;
	using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
	using FENVITEC.IP.ImageAnalysis.Data.Measurements;
	using FENVITEC.IP.ImageAnalysis.Tools;
	using FENVITEC.IP.ImageAnalysis.Services;
	using FENVITEC.IP.Units;
	using FENVITEC.IP.Units.Conversions;
	using FENVITEC.IP.ImageAnalysis.Data.Palette;
	using FENVITEC.IP.Measurements;
	using FENVITEC.IP.Charting.Helpers;
	using FENVITEC.Utils;
	using FENVITEC.IP.ImageAnalysis.Data.Filters;
	using FENVITEC.IP.ImageAnalysis.Utils;
	using FENVITEC.IP.UI.ViewManager;

	/// <summary>
	/// Common abstract parent class for all pick drawing representaitons, and manipulation (with the exception of add new).
	/// </summary>
	public abstract class DataTypePickBase : CrossSectionPickBase, System.IComparable<DataTypePickBase>
	{
		
		#region Data
		private PickBase dataType;
		/// <summary>
		/// Used to determine whether or not the pick is being edited.
		/// </summary>
		protected enum CurrentEditingAction { None, Resizing, Moving }
		/// <summary>
		/// Starts as None, so a pick is not being edited until a handler sets this.
		/// </summary>
		protected CurrentEditingAction editMode;
		
		#endregion

		/// <summary>
		/// Constructor for a "data type" pick.
		/// </summary>
		/// <param name="dataType">Data type information.</param>
		/// <param name="boreViewer">The parent borehole viewer.</param>
		public DataTypePickBase(PickBase dataType, BoreViewer boreViewer)
			: base(boreViewer)
		{
			this.dataType = dataType;

		}

		/// <summary>
		/// Text representation of the pick - provided by each derived pick.
		/// </summary>
		public abstract override string ToString();

		/// <summary>
		/// Gets the drawing attributes.
		/// </summary>
		public PaletteItemStyle DrawingAttributes
		{
			get
			{
				return dataType.ItemStyle;
			}
		}

		public PickBase DataType
		{
			get
			{
				return dataType;
			}
		}


		/// <summary>
		/// Find nearest depth - given topdepth or nominal depth - find the nearest one.
		/// </summary>
		/// <returns>depth information - the nearest processed depth.</returns>
		protected override DepthInformation FindNearestDepth()
		{
			// Drawing uses the processed depth nearest the pick's nominal depth, not the view
			// centre.
			return boreViewer.LastDepthInformation.FindNearestProcessedDepth(dataType.NominalDepth);
		}

		#region drawingRelated
		/// <summary>
		/// Draw a vector.
		/// </summary>
		/// <param name="canvas">drawinbg surface</param>
		/// <param name="width">Width of vector in degrees</param>
		/// <param name="midPointAngle">Angle in degrees</param>
		/// <param name="midEndStyle">Style of mid-point of vector</param>
		protected override void DrawVector(Graphics canvas, double width, double midPointAngle, VectorMidEndStyle midEndStyle)
		{
			// Existing picks draw with their own palette style, not the grey default used while
			// adding.
			DrawVectorMidpointLine(canvas, midPointAngle, DashStyle.Solid, midEndStyle, DrawingAttributes.PenColor, DrawingAttributes.PenWidth, DrawingAttributes.PenTransparency);
			DrawVectorBoundaryLine(canvas, midPointAngle - (width / 2), DrawingAttributes.PenStyle, DrawingAttributes.PenColor, DrawingAttributes.PenWidth, DrawingAttributes.PenTransparency);
			DrawVectorBoundaryLine(canvas, midPointAngle + (width / 2), DrawingAttributes.PenStyle, DrawingAttributes.PenColor, DrawingAttributes.PenWidth, DrawingAttributes.PenTransparency);
		}

		/// <summary>
		/// Gets the nominal depth in the well's preferred unit. 
		/// </summary>
		/// <returns>Nominal depth for comparison purposes, and displaying.</returns>
		public virtual double GetNominalDepthWellsUnits()
		{
			Unit depthUnit = DataHelper.GetDepthUnitForWell(boreViewer.BoreViewerSettings.Well);
			// Depths are read in the well's unit so picks compare in one unit.
			return this.dataType.NominalDepth.GetValue(depthUnit);
		}

		/// <summary>
		/// Compare another data type pick base - this is implemented to compare depths.
		/// </summary>
		/// <param name="other">Other data type pick base - to be compared.</param>
		/// <returns></returns>
		public int CompareTo(DataTypePickBase other)
		{
			// Picks sort by nominal depth, shallowest first; a null other throws.
			return GetNominalDepthWellsUnits().CompareTo(other.GetNominalDepthWellsUnits());
		}
		#endregion

	}
}
