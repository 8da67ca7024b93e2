/*
 * Adapts a database IPipe into a field-model PipeBase node of a well diagram. Name, dimensions,
 * id, depths and diameters are read from the pipe, with empty or zero fallbacks once ClearData has
 * cleared it, and diameters are converted to model units. Plot-type selection and extents are
 * delegated to a PlotHelper built from the pipe and well. Initialise adds one DbPerforation child
 * per perforation section. Update fills Depths from a CurveDataHelper for the current plot
 * section, x-array index and depth range.
 */
using System;
using System.Collections.Generic;
using FENVITEC.FieldModel.Diagram;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Settings;
using FENVITEC.IP.API;
using FENVITEC.IP.DBFieldModel.Interfaces;
using PRIRORA.Common.WellDiagrams.Data.Enums;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;


namespace FENVITEC.IP.DBFieldModel
{
	internal class DbPipe: PipeBase
	{
		private IPipe _pipe;
		private bool _updating;
		private readonly IWell _ipWell;
		private PlotHelper _plotHelper;
		private readonly IWellDiagramUnitConvertor _unitConvertor;


		/// <summary>
		/// The PlotHelper is created here, so plot properties work before Initialise is called.
		/// </summary>
		public DbPipe(int fieldId, IWell ipWell, IPipe pipe, IWellDiagramUnitConvertor unitConvertor)
			: base(fieldId)
		{
			_pipe = pipe;
			_ipWell = ipWell;
			_plotHelper = new PlotHelper(_pipe, _ipWell);
			_unitConvertor = unitConvertor;
		}

		public override void Initialise(ModelSettings modelSettings)
		{
			base.Initialise(modelSettings);

			InitialiseParts();
		}

		#region Load Data From Database

		public override string Name
		{
			get { return _pipe == null ? string.Empty : _pipe.DisplayName; }
		}

		public override string DisplayDimensions
		{
			get { return _pipe == null ? string.Empty : _pipe.DisplayDimensions; }
		}

		public override Guid Id
		{
			get { return _pipe == null ? Guid.Empty : _pipe.Id; }
		}

		public override IWellDiagramModel WellDiagram
		{
			get
			{
				// The owning diagram is found by walking up to the nearest WellDiagramBase parent.
				return GetParent<WellDiagramBase>();
			}
		}

		/// <summary>
		/// See base class.
		/// </summary>
		public override WellDiagramPlotDataType AvailablePlotDataTypes
		{
			get { return _plotHelper.AvailablePlotDataTypes; }
		}

		/// <summary>
		/// See base class.
		/// </summary>
		public override IDictionary<WellDiagramPlotDataType, WellDiagramPlotDataExtent> PlotDataExtents
		{
			get { return _plotHelper.PlotDataExtents; }
		}

		/// <summary>
		/// See base class.
		/// </summary>
		public override WellDiagramPlotDataType CurrentPlotDataType
		{
			get { return _plotHelper.CurrentPlotDataType; }
			set { _plotHelper.CurrentPlotDataType = value; }
		}

		/// <summary>
		/// See base class.
		/// </summary>
		public override int CurrentPlotDataXArrayIndex
		{
			get { return _plotHelper.XArrayIndex; }
			set { _plotHelper.XArrayIndex = value; }
		}

		public override double DepthTop
		{
			// Depths are passed through unchanged, while only the diameters below go through the
			// unit convertor.
			get { return _pipe == null ? 0 : _pipe.TopDepth; }
		}

		public override double DepthBottom
		{
			get { return _pipe == null ? 0 : _pipe.BottomDepth; }
		}

		public override double DiameterInside
		{
			get { return _pipe == null ? 0 : _unitConvertor.LengthToModelUnits(_pipe.InsideDiameter); }
		}

		public override double DiameterOutside
		{
			get { return _pipe == null ? 0 : _unitConvertor.LengthToModelUnits(_pipe.OutsideDiameter); }
		}

		/// <summary>
		/// Adds the perforations of the IPipe object as children.
		/// </summary>
		private void InitialiseParts()
		{
			// Needs _pipe, so it must run before ClearData.
			foreach (IPerforationSection pp in _pipe.Perforations)
			{
                var perforation = new DbPerforation(FieldID, _pipe, pp, _unitConvertor);

				AddChild(perforation);
			}
		}

		#endregion

		#region IDisposable

		public override void ClearData()
		{
			_pipe = null;
			// After this, the plot properties and Update have no helper to use, so they must not
			// be called.
			_plotHelper = null; // even though this does not have any resources we need to free up,
			// it does have reference to (WellDiagram) which we want to free up
		}

		#endregion

		/// <summary>
		/// The guard is reset in finally, so an exception while reading curve data does not block
		/// later updates.
		/// </summary>
		public override void Update(double top, double bottom, bool threaded, int maxNumDataPoints)
		{
			// Avoid concurrency issues.
			if (_updating)
				return;

			_updating = true;

			try
			{
				var plotSectionType = _plotHelper.PlotSectionType;
				var xArrayIndex = _plotHelper.XArrayIndex;
				// The range and point limit go straight to CurveDataHelper; the selection comes
				// from the helper's current section type and x-array index.
				var data = new CurveDataHelper(_ipWell, _pipe, plotSectionType, xArrayIndex, top, bottom, maxNumDataPoints);

				Depths = data.GetCurveDataValues();
			}
			finally
			{
				_updating = false;
			}
		}

		public override void GetShaderSettings(WellDiagramPlotDataType wellDiagramPlotDataType, out string title, out double min, out double max, out int[] paletteValues)
		{
			// For example, dimensions "D" and name "N" give the title "D N".
			title = DisplayDimensions + " " + Name;

			CurveDataHelper.GetShaderSettings(_pipe, wellDiagramPlotDataType, out min, out max, out paletteValues);
		}

		public override void GetPlotCurveInfo(WellDiagramPlotDataType wellDiagramPlotDataType, out string curveName, out int xArrayLength)
		{
			int xArrayIndex;

			// The plot data type is converted to a section type first, and the x-array index that
			// comes back is discarded.
			CurveDataHelper.GetPlotCurveInfo(_ipWell, _pipe, PlotHelper.ConvertWellDiagramPlotSectionTypeToPlotSectionType(wellDiagramPlotDataType),
				out curveName, out xArrayLength, out xArrayIndex);
		}
	}
}
