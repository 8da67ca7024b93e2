/*
 * Adapts a database ITube into a field-model TubeBase node of a well diagram. Its properties
 * follow the same pattern as the pipe node: values are read from the tube with empty or zero
 * fallbacks, diameters are converted to model units, plot state is delegated to a PlotHelper, and
 * perforations become DbPerforation children on Initialise. It also finds the tube's lateral
 * placement among the well diagram's positioned tube strings when it is constructed. OffsetX and
 * OffsetY report that placement in model units, or zero when no offset matched.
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
	internal class DbTube: TubeBase
	{
		private ITube _tube;
		private bool _updating;
		private readonly IWell _ipWell;
		private PlotHelper _plotHelper;
		private readonly IWellDiagramUnitConvertor _unitConvertor;
		private readonly ITubePostioningOffset _postioning;

		/// <summary>
		/// Everything, including the positioning lookup, is resolved at construction, so the tube
		/// must already belong to a well diagram.
		/// </summary>
		public DbTube(int fieldId, IWell ipWell, ITube tube, IWellDiagramUnitConvertor unitConvertor)
			: base(fieldId)
		{
			_tube = tube;
			_ipWell = ipWell;
			_plotHelper = new PlotHelper(_tube, _ipWell);
			_unitConvertor = unitConvertor;

			// Offsets are matched by tube Id rather than by reference.
			IEnumerable<ITubePostioningOffset> offsets = _tube.WellDiagram.PositionTubeStrings();
			// Every offset is checked; if several share the tube's id the last one is kept, and if
			// none match _postioning stays null.
			foreach (ITubePostioningOffset offset in offsets)
			{
				if (offset.Tube.Id == _tube.Id)
				{
					_postioning = offset;
				}
			}
		}

		public override void Initialise(ModelSettings modelSettings)
		{
			base.Initialise(modelSettings);

			InitialiseParts();
		}

		#region Load Data From Database

		public override string Name
		{
			get { return _tube == null ? string.Empty : _tube.DisplayName; }
		}

		public override string DisplayDimensions
		{
			get { return _tube == null ? string.Empty : _tube.DisplayDimensions; }
		}

		public override Guid Id
		{
			get { return _tube == null ? Guid.Empty : _tube.Id; }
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
			// Depths are returned as stored, while diameters and offsets are converted to model
			// units.
			get { return _tube == null ? 0 : _tube.TopDepth; }
		}

		public override double DepthBottom
		{
			get { return _tube == null ? 0 : _tube.BottomDepth; }
		}

		public override double DiameterInside
		{
			get { return _tube == null ? 0 : _unitConvertor.LengthToModelUnits(_tube.InsideDiameter); }
		}

		public override double DiameterOutside
		{
			get { return _tube == null ? 0 : _unitConvertor.LengthToModelUnits(_tube.OutsideDiameter); }
		}

		/// <summary>
		/// Adds the perforations of the ITube object as children.
		/// </summary>
		private void InitialiseParts()
		{
			// Needs _tube, so it must run before ClearData.
			foreach (IPerforationSection pp in _tube.Perforations)
			{
                var perforation = new DbPerforation(FieldID, _tube, pp, _unitConvertor);

				AddChild(perforation);
			}
		}

		#endregion

		#region IDisposable

		/// <summary>
		/// _postioning is readonly and is not cleared here, so OffsetX and OffsetY keep answering
		/// after this call.
		/// </summary>
		public override void ClearData()
		{
			_tube = null;
			// After this, the plot properties and Update have no helper to use, so they must not
			// be called.
			_plotHelper = null; // even though this does not have any resources we need to free up,
			// it does have reference to (WellDiagram) which we want to free up
		}

		#endregion

		public override double OffsetX
		{
			get
			{
				// A tube with no matching positioning offset sits at zero offset on this axis.
				if (_postioning != null)
				{
					return _unitConvertor.LengthToModelUnits(_postioning.OffsetX);
				}
				else
				{
					return 0;
				}
			}
		}

		public override double OffsetY
		{
			get
			{
				// Same rule as OffsetX: the matched offset is converted to model units, otherwise
				// zero.
				if (_postioning != null)
				{
					return _unitConvertor.LengthToModelUnits(_postioning.OffsetY);
				}
				else
				{
					return 0;
				}
			}
		}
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
				var data = new CurveDataHelper(_ipWell, _tube, plotSectionType, xArrayIndex, top, bottom, maxNumDataPoints);

				Depths = data.GetCurveDataValues();
			}
			finally
			{
				_updating = false;
			}
		}

		public override void GetShaderSettings(WellDiagramPlotDataType wellDiagramPlotDataType, out string title, out double min, out double max, out int[] paletteValues)
		{
			// Joins the dimensions and name with a single space, for example "D N".
			title = DisplayDimensions + " " + Name;

			CurveDataHelper.GetShaderSettings(_tube, wellDiagramPlotDataType, out min, out max, out paletteValues);
		}

		public override void GetPlotCurveInfo(WellDiagramPlotDataType wellDiagramPlotDataType, out string curveName, out int xArrayLength)
		{
			int xArrayIndex;

			// The plot data type is converted to a section type first, and the x-array index that
			// comes back is discarded.
			CurveDataHelper.GetPlotCurveInfo(_ipWell, _tube, PlotHelper.ConvertWellDiagramPlotSectionTypeToPlotSectionType(wellDiagramPlotDataType),
				out curveName, out xArrayLength, out xArrayIndex);
		}
	}
}
