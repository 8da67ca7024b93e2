using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Globalization;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using System.Collections.ObjectModel;

using FENVITEC.IP.Measurements;
using FENVITEC.IP.Charting.PolarPlot;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.ZoneColors;

namespace FENVITEC.IP.Charting.DataSelection
{
	/// <summary>
	/// Encapsulates all the logic required for selecting data values on a chart.
	/// </summary>
	public abstract class DataSelection : IXmlSerializable
	{
		private const float NearestPointMargin = 1.5f;

		private const float InvalidSlope = 999999.0f;


		private System.Drawing.Point mouseDownPoint;
		private ICoordinateSystem coordinateSystem;  // For translating from chart coordinates to chart pixel coordinates and vice versa.
		private Control chart;						 // The control that will be displaying the DataSelection.
		private bool eventsHooked;
		private int selectedVertexIndex;

		private DataSelectionPolygon selectedPolygon;
		private DataSelectionMode dataSelectionMode;
		private List<DataSelectionArea> areas;
		bool recalculate;

		public DataSelection()
		{
			areas = new List<DataSelectionArea>();
			selectedVertexIndex = -1;

			if (coordinateSystem == null)
			{
				coordinateSystem = new ControlCoordinateSystem();
			}
		}

		public DataSelection(Control chart)
			: this()
		{
			if (chart == null) { throw new ArgumentNullException("chart", "Chart control cannot be null."); }

			this.SetChart(chart);
			this.HookEvents();
		}

		public DataSelectionMode DataSelectionMode
		{
			get { return this.dataSelectionMode; }
			// When the mode changes from AddingVertex to None, the polygon being drawn is closed
			// and announced before the selection is cleared. The mode is set first so handlers see
			// None.
			set
			{
				// Leaving the adding mode closes the polygon being drawn.
				if (this.dataSelectionMode == DataSelectionMode.AddingVertex && value == DataSelectionMode.None && selectedPolygon != null)
				{
					selectedPolygon.Closed = true;
					this.dataSelectionMode = value;
					OnPolygonCreated(selectedPolygon);
				}

				this.dataSelectionMode = value;
				if (this.dataSelectionMode == DataSelectionMode.None)
				{
					// Outside any editing mode, no polygon or vertex is held as selected.
					selectedPolygon = null;
					selectedVertexIndex = -1;
				}
			}
		}

		/// <summary>
		/// Returns the polygons drawn on the chart as a flat collection.  Hides the
		/// logic of areas and polygons.
		/// </summary>
		public IEnumerable<DataSelectionPolygon> Polygons
		{
			get { foreach (DataSelectionArea area in this.areas)	{ foreach (DataSelectionPolygon p in area.Polygons) { yield return p; } } }
		}

		/// <summary>
		/// Returns the areas drawn on the chart.
		/// </summary>
		public ReadOnlyCollection<DataSelectionArea> Areas
		{
			get { return this.areas.AsReadOnly(); }
		}

		/// <summary>
		/// Fired when a new polygon has been drawn on the chart.
		/// </summary>
		public event EventHandler PolygonCreated;

		/// <summary>
		/// Fired when a polygon on the chart has been changed.
		/// </summary>
		public event EventHandler PolygonChanged;

		class Vertex : IXmlSerializable
		{
			/// <summary>
			/// Cached pixel position of Value. It is refilled lazily in PixelValue after
			/// ClearPixelValue, and eagerly whenever Value changes.
			/// </summary>
			Nullable<Point> pixelValue;  // This will only get calculated when outside this class.

			internal Vertex() { }

			public Vertex(ICoordinateSystem coordinateSystem)
			{
				this.CoordinateSystem = coordinateSystem;
			}

			public System.Drawing.Point PixelValue
			{
				get
				{
					if (!pixelValue.HasValue)
					{
						this.pixelValue = CoordinateSystem.ChartToPoint(Value);
					}

					return this.pixelValue.Value;
				}
			}

			PointF value;
			public PointF Value
			{
				get { return this.value; }
				set
				{
					if (value != this.value)
					{
						this.value = value;
						// The pixel cache is refreshed at the same time as the chart value, so the
						// two never disagree. This needs CoordinateSystem to be set first, which
						// is why the parameterless constructor only suits XML reading.
						this.pixelValue = CoordinateSystem.ChartToPoint(value);
					}
				}
			}

			public float Gradient { get; set; }

			public float Constant { get; set; }

			internal ICoordinateSystem CoordinateSystem { get; set; }

			/// <summary>
			/// Stores the pixel-space line through this vertex and nextPoint as y = Gradient*x +
			/// Constant. The ray count in ContainsChartValue reads these cached values, so they
			/// must be refreshed whenever either endpoint moves.
			/// </summary>
			public void CalculateLineEquation(Vertex nextPoint)
			{
				Point pixelValue = this.PixelValue;
				// Equal X values would divide by zero, so InvalidSlope is stored as a marker.
				// CalculateRayCount compares against this exact value to skip vertical edges.
				if (pixelValue.X == nextPoint.PixelValue.X)
				{
					// Some very large value.  The slope of a vertical line is the integer 
					// limit of an integer, but some calculations may have underlying 
					// floating point math that will invariably introduce more decimal points.
					// With a slope of 999,999, a typical line is still pretty vertical.
					this.Gradient = DataSelection.InvalidSlope;
				}
				else
				{
					// Example: pixels (0,10) and (10,20) give a gradient of (10-20)/(0-10) = 1 and
					// a Constant of 10.
					this.Gradient = (float)(this.PixelValue.Y - nextPoint.PixelValue.Y) /
									(this.PixelValue.X - nextPoint.PixelValue.X);
				}
				this.Constant = this.PixelValue.Y - (this.Gradient * this.PixelValue.X);
			}

			public void ClearPixelValue()
			{
				this.pixelValue = null;
			}

			#region IXmlSerializable Members

			public XmlSchema GetSchema()
			{
				return null;
			}

			/// <summary>
			/// Reads the <see cref="Vertex"/> from the given <see cref="XmlReader"/>.
			/// Expects to be positioned on the start element of the object or the
			/// <see cref="Vertex"/>'s parent element.
			/// </summary>
			/// <param name="reader">The <see cref="XmlReader"/> to read from.</param>
			public void ReadXml(XmlReader reader)
			{
				reader.ReadStartElement("Vertex");
				// Expecting to be positioned on the start of a child element. A comma is read as the
				// decimal separator, as files written under a comma culture hold.
				float x = float.Parse(reader.ReadElementString("X").Replace(',', '.'), CultureInfo.InvariantCulture);
				float y = float.Parse(reader.ReadElementString("Y").Replace(',', '.'), CultureInfo.InvariantCulture);
				// Writes the field directly rather than through Value, so no coordinate conversion
				// happens while reading. The pixel value is computed later on first access, once
				// the polygon's coordinate system is set.
				this.value = new PointF(x, y);

				reader.ReadEndElement();
			}

			/// <summary>
			/// Writes the <see cref="Vertex"/> to the given <see cref="XmlWriter"/>.
			/// </summary>
			/// <param name="writer">The <see cref="XmlWriter"/> to write to.</param>
			public void WriteXml(XmlWriter writer)
			{
				writer.WriteStartElement("Vertex");		// <Vertex>
				writer.WriteElementString("X", value.X.ToString(CultureInfo.InvariantCulture));
				writer.WriteElementString("Y", value.Y.ToString(CultureInfo.InvariantCulture));
				writer.WriteEndElement();				// </Vertex>
			}

			#endregion
		}

		/// <summary>
		/// Represents a single polygon drawn on a chart to represent a
		/// space of space representing selected data.
		/// </summary>
		/// <remarks>This class represents data with both image and chart
		/// space, where image space is a <see cref="Point"/> structure and
		/// chart space is usually a <see cref="PointF"/> structure.  In
		/// image space the <see cref="float"/>s of the chart space are
		/// converted to <see cref="int"/> values using rounding.  X and Y
		/// coordinates are synchronized and conversion between image
		/// space and chart space is automatic.  In the delegate passed to
		/// a polygon's ForEachChartValueInPolygon
		///  method, the return value will always be in chart space
		/// of type <see cref="PointF"/>.</remarks>
		public class DataSelectionPolygon : IXmlSerializable
		{
			DataSelection dataSelection;  // To support the ChartToPoint and PointToChart methods
			Vertex[] vertices;
			int vertexCount;
			Color lineColor;
			bool closed;

			internal DataSelectionPolygon(DataSelection dataSelection)
			{
				this.dataSelection = dataSelection;

				this.vertexCount = 0;
				this.vertices = new Vertex[8];
				this.lineColor = Color.Red;
			}

			public Color LineColor
			{
				get { return this.lineColor; }
				set { this.lineColor = value; }
			}

			/// <summary>
			/// Returns the vertices in chart space as an array of <see cref="PointF"/> structures.
			/// </summary>
			public PointF[] Vertices
			{
				get
				{
					PointF[] points = new PointF[this.vertexCount];
					for (int i = 0; i < this.vertexCount; i++)
					{
						points[i] = vertices[i].Value;
					}
					return points;
				}
			}

			public int VertexCount { get { return this.vertexCount; } }

			public bool Closed
			{
				get { return closed; }
				set
				{
					this.closed = value;
				}
			}

			/// <summary>
			/// Returns the <see cref="DataSelectionArea">area</see> that the polygon belongs to.
			/// </summary>
			[XmlIgnore]
			public DataSelectionArea Area
			{
				get
				{
					return this.dataSelection.areas.Find(area => area.Polygons.Contains(this));
				}
			}

			/// <summary>
			/// Adds a vertex to the polygon in chart space using the supplied
			/// values to create the new vertex.
			/// </summary>
			/// <param name="x">X value of the vertex in chart space.</param>
			/// <param name="y">Y value of the vertex in chart space.</param>
			public void AddVertex(float x, float y)
			{
				this.AddVertex(new PointF(x, y));
			}

			/// <summary>
			/// Adds a vertex to the polygon in chart space.
			/// </summary>
			/// <param name="pt">The vertex in chart space.</param>
			public void AddVertex(PointF pt)
			{
				this.CheckArraySize(this.vertexCount);
				this.vertices[this.vertexCount] = new Vertex(dataSelection.coordinateSystem) { Value = pt };
				this.vertexCount++;
				// The new vertex is last, so the edge that gained an endpoint is the one starting
				// at vertexCount-2. With a single vertex this index is -1, and UpdateVertexData
				// does nothing because vertexCount is not greater than 1.
				this.UpdateVertexData(vertexCount - 2);
			}


			/// <summary>
			/// Removes the vertex found at the specified index.
			/// </summary>
			/// <param name="index">Specified zero-based index of the vertex.</param>
			public void RemoveVertexAt(int index)
			{
				this.CheckIndex(index);

				// The array shrinks by one slot of its full capacity, not to vertexCount. Any
				// unused trailing slots stay in place.
				Vertex[] newVertices = new Vertex[this.vertices.Length - 1];
				Array.Copy(this.vertices, newVertices, index);
				Array.Copy(this.vertices, index + 1, newVertices, index, this.vertices.Length - index - 1);
				this.vertices = newVertices;
				this.vertexCount--;
				// After removal, the vertex before index now links to the one that moved into
				// index. Math.Max keeps index 0 from becoming -1.
				this.UpdateVertexData(Math.Max(0, index - 1));
			}

			/// <summary>
			/// Updates a vertex in chart space.
			/// </summary>
			/// <param name="index">The zero-based index of the vertex in chart space.</param>
			/// <param name="newChartPoint">The new value to store in the vertex.</param>
			public void UpdateVertex(int index, PointF newChartPoint)
			{
				this.CheckIndex(index);

				this.vertices[index].Value = newChartPoint;
				this.UpdateVertexData(index);
			}

			/// <summary>
			/// Searches the polygon for the nearest vertex to the given
			/// point in chart space.
			/// </summary>
			/// <param name="chartPt">The point in chart space.</param>
			/// <returns>If a vertex is found, the zero-based index of the
			/// vertex; otherwise negative one (-1).</returns>
			public int FindNearestVertexIndex(PointF chartPt)
			{
				for (int i = 0; i < vertexCount; i++)
				{
					PointF currentPoint = vertices[i].Value;
					// The margin is compared in chart units, not pixels, so the pick distance on
					// screen depends on the chart's scale. The lowest matching index wins.
					if (Math.Abs(currentPoint.X - chartPt.X) <= NearestPointMargin &&
						Math.Abs(currentPoint.Y - chartPt.Y) <= NearestPointMargin)
					{
						return i;
					}
				}

				return -1;
			}

			/// <summary>
			/// Draws the polygon on the chart's graphics surface.
			/// </summary>
			/// <param name="chartGraphics">The chart's graphics surface.</param>
			public void Draw(Graphics chartGraphics)
			{
				// Smoothing is changed only for this drawing; restoring the saved state leaves the
				// caller's Graphics settings as they were.
				GraphicsState graphicsState = chartGraphics.Save();
				chartGraphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;

				using (Pen pen = new Pen(LineColor))
				{
					for (int i = 0; i < vertexCount; i++)
					{
						Point pixelValue = dataSelection.coordinateSystem.ChartToPoint(vertices[i].Value);

						if (dataSelection.chart != null)
						{
							// Highlight each vertex with a double-pixel wide blob
							// of color;
							using (SolidBrush solidBrush = new SolidBrush(LineColor))
							{
								chartGraphics.FillRectangle(solidBrush, pixelValue.X - 2, pixelValue.Y - 2, 4, 4);
							}

							if(this.Closed)
							{
								// A closed polygon also draws the edge from the last vertex back
								// to vertex 0.
								int vertexIndex = ((i < (vertexCount - 1)) ? i + 1 : 0);

								PointF next = vertices[vertexIndex].Value;
								// A neighbouring vertex with NaN Y has no place on the chart, so
								// the edge to it is not drawn.
								if (!float.IsNaN(next.Y))
								{
									chartGraphics.DrawLine(pen, pixelValue, dataSelection.coordinateSystem.ChartToPoint(vertices[vertexIndex].Value));
								}
							}
							else if (i < (vertexCount - 1))
							{
								if(!float.IsNaN(vertices[i + 1].Value.Y))
								{
									chartGraphics.DrawLine(pen, pixelValue, dataSelection.coordinateSystem.ChartToPoint(vertices[i + 1].Value));
								}
							}
						}
					}
				}

				chartGraphics.Restore(graphicsState);
			}

			/// <summary>
			/// Determines whether the given point is found in this polygon.
			/// </summary>
			/// <param name="chartPt">The point in chart space to check.</param>
			/// <returns>True if the point is contained in the polygon.</returns>
			public bool ContainsChartValue(PointF chartPt)
			{
				// Fewer than three vertices enclose no area. NaN coordinates cannot be placed on
				// the chart, so both cases report "not inside".
				if (vertexCount < 3) { return false; }
				if (float.IsNaN(chartPt.X)|| float.IsNaN(chartPt.Y)) { return false; }

				// The test runs in pixel space because the cached Gradient and Constant come from
				// PixelValue. The result therefore depends on the current coordinate system and
				// can change after a resize until RecalculateVertices runs.
				Point imagePt = dataSelection.coordinateSystem.ChartToPoint(chartPt);

				int count = 0;
				// See Jets and Kiusalaas,   Figure 2.11  this is based on a similar algo
				for (int i = 0; i < vertexCount - 1; i++)
				{
					DataSelection.CalculateRayCount(imagePt, vertices[i].PixelValue, vertices[i + 1].PixelValue, vertices[i].Gradient, vertices[i].Constant, ref count);
				}

				DataSelection.CalculateRayCount(imagePt, vertices[vertexCount - 1].PixelValue, vertices[0].PixelValue, vertices[vertexCount - 1].Gradient, vertices[vertexCount - 1].Constant, ref count);

				// If odd number of rays intersected then the point is in. If even point not inside. The odd even count routine is versatile and will find point inside or outside a concave polygon,
				// ie polygon with a valley or notch.
				if ((count % 2) > 0)
				{
					return true;
				}
				else
				{
					return false;
				}
			}

			/// <summary>
			/// Applies a handler to each chart value found within the polygon.
			/// </summary>
			/// <param name="chartValues">Catesian chart values.</param>
			/// <param name="foundVertex">The <see cref="FoundVertexHandler"/> delegate that is to be invoked,</param>
			public void ForEachChartValueInPolygon(IEnumerable<SinglePolarPlotValue> chartValues, FoundVertexHandler foundVertex)
			{
				if (vertexCount < 3) { return; }

				// Index counts every item in chartValues, inside or not, so the handler receives
				// each item's position in the source sequence.
				int index = -1;
				PointF point;
				foreach (SinglePolarPlotValue chartValue in chartValues)
				{
					index++;
					// The angle becomes X and the value becomes Y, the same chart-space layout
					// used for polar plot vertices. Angle is read through .Value, so a null angle
					// throws.
					point = new PointF((float)chartValue.Angle.Value, (float)chartValue.Value);
					if (ContainsChartValue(point))
					{
						foundVertex(index, point);
					}
				}
			}

			/// <summary>
			/// Applies a handler to each chart value found within the polygon.
			/// </summary>
			/// <param name="chartValues">Collection of 2d points in "Cartesian" space in the form of PointF structs.</param>
			/// <param name="foundVertex">The <see cref="FoundVertexHandler"/> delegate that is to be invoked,</param>
			public void ForEachChartValueInPolygon(IEnumerable<PointF> chartValues, FoundVertexHandler foundVertex)
			{
				if (vertexCount < 3) { return; }

				int index = -1;
				foreach (PointF chartPoint in chartValues)
				{
					index++;
					if (ContainsChartValue(chartPoint))
					{
						foundVertex(index, chartPoint);
					}
				}
			}

			/// <summary>
			/// Determines whether the given point is found on one of the polygon's vertices.
			/// </summary>
			/// <param name="pt">The point in chart space to check.</param>
			/// <returns>True if the point is on one of the polygon's vertices.</returns>
			public bool PointOnVertex(PointF pt)
			{
				return (this.FindNearestVertexIndex(pt) != -1);
			}

			private void CheckArraySize(int newIndex)
			{
				if (newIndex >= vertices.Length)
				{
					Array.Resize(ref vertices, vertices.Length + 8);
				}
			}

			private void CheckIndex(int index)
			{
				if (index < 0) { throw new IndexOutOfRangeException("Index must be greater than zero."); }
				if (index >= vertexCount) { throw new IndexOutOfRangeException("Index must be less than the number of vertices."); }
			}

			/// <summary>
			/// Refreshes the line equation of the edge leaving index, plus the closing edge from
			/// the last vertex to vertex 0, which every add or remove can change. The edge arriving
			/// at index from index-1 is not recalculated here.
			/// </summary>
			private void UpdateVertexData(int index)
			{
				if ((vertexCount > 1) && (index < vertexCount - 1))
				{
					vertices[index].CalculateLineEquation(vertices[index + 1]);
				}
				if (vertexCount > 2)
				{
					vertices[vertexCount - 1].CalculateLineEquation(vertices[0]);
				}
			}

			/// <summary>
			/// Points vertices at the current coordinate system and drops their pixel caches. It
			/// then rebuilds every edge line from the new pixel positions, so hit testing matches
			/// the chart after a resize or load.
			/// </summary>
			public void RecalculateVertices()
			{
				// Resets the attribute to the chart controls CoordinateSystem.
				// This would occur after a FileTemplate is loaded/applied.

				for (int i = 0; i < this.VertexCount; i++)
				{
					vertices[i].CoordinateSystem = dataSelection.coordinateSystem;
				}

				for (int i = 0; i < this.vertexCount; i++)
				{
					// Clear the cached pixel values
					vertices[i].ClearPixelValue();
				}

				for (int i = 0; i < this.VertexCount; i++)
				{
					UpdateVertexData(i);
				}
			}

			#region IXmlSerializable Members

			/// <summary>
			/// Explained in <see cref="IXmlSerializable"/>.
			/// </summary>
			/// <returns></returns>
			public XmlSchema GetSchema()
			{
				return null;
			}

			/// <summary>
			/// Reads the <see cref="DataSelectionPolygon"/> from the given <see cref="XmlReader"/>.
			/// Expects to be positioned on the start element of the object or the 
			/// <see cref="DataSelectionPolygon"/>'s parent element.
			/// </summary>
			/// <param name="reader">The <see cref="XmlReader"/> to read from.</param>
			public void ReadXml(XmlReader reader)
			{
				reader.ReadStartElement("Polygon");
				// Expecting to be positioned on a child element.
				this.lineColor = Color.FromArgb(int.Parse(reader.ReadElementString("LineColor")));

				// A subtree reader limits the vertex loop to the Vertices element. The outer
				// reader then closes Vertices and Polygon.
				XmlReader vertexReader = reader.ReadSubtree();
				vertexReader.ReadStartElement("Vertices");
				while (vertexReader.IsStartElement("Vertex"))
				{
					Vertex vertex = new Vertex(dataSelection.coordinateSystem);
					vertex.ReadXml(vertexReader);

					this.CheckArraySize(this.vertexCount);
					this.vertices[this.vertexCount] = vertex;
					this.vertexCount++;
				}
				reader.ReadEndElement();  // </Vertices>
				reader.ReadEndElement();  // </Polygon>
				// Polygons loaded from XML are always treated as finished and drawn closed. Their
				// line equations are not computed here, so RecalculateVertices must run before hit
				// testing.
				Closed = true;
			}

			/// <summary>
			/// Writes the <see cref="DataSelectionPolygon"/> to the given <see cref="XmlWriter"/>.
			/// </summary>
			/// <param name="writer">The <see cref="XmlWriter"/> to write to.</param>
			public void WriteXml(XmlWriter writer)
			{
				writer.WriteStartElement("Polygon");      // <Polygon>
				writer.WriteElementString("LineColor", this.LineColor.ToArgb().ToString());

				writer.WriteStartElement("Vertices"); // <Vertices>
				for (int i = 0; i < this.vertexCount; i++)
				{
					this.vertices[i].WriteXml(writer);
				}
				writer.WriteEndElement(); // </Vertices>
				writer.WriteEndElement(); // </Polygon>
			}

			#endregion
		}

		/// <summary>
		/// Represents a collection of one or more <see cref="DataSelectionPolygon"/>s.
		/// </summary>
		/// <remarks>The reason this class exists is to allow the representation
		/// of two distinct but non-contiguous areas of selected data.  Without
		/// it, the <see cref="DataSelection">DataSelection</see> class would
		/// have no way to represent this.</remarks>
		public class DataSelectionArea : IXmlSerializable
		{
			List<DataSelectionPolygon> polygons;
			DataSelection dataSelection;

			string name;

			public DataSelectionArea(DataSelection ds)
			{
				dataSelection = ds;
				polygons = new List<DataSelectionPolygon>();
                this.Id = Guid.NewGuid();
			}

			public string Name
			{
				get
				{
					// Check for a null or empty string and return
					// the default name if needed.
					if (string.IsNullOrEmpty(this.name))
					{
						// Default name.
						return string.Format("Area {0}", (dataSelection.areas.IndexOf(this) + 1));
					}
					return this.name;
				}
				set
				{
					this.name = value;
				}
			}

			/// <summary>
			/// Represents the color of just the first polygon.  It is 
			/// selected.  Useful for displaying a icon/color in a TreeView.
			/// </summary>
			public Color Color
			{
				get
				{
					if (polygons.Count == 0)
					{
						return Color.Empty;
					}
					else
					{
						return polygons[0].LineColor;
					}
				}
				set
				{
					if (polygons.Count > 0)
					{
						foreach (DataSelectionPolygon polygon in polygons)
						{
							polygon.LineColor = value;
						}
					}
				}
			}

            public Guid Id { get; set; }

			public ReadOnlyCollection<DataSelectionPolygon> Polygons
			{
				get { return new ReadOnlyCollection<DataSelectionPolygon>(polygons); }
			}

			/// <summary>
			/// Adds an polygon to the area.
			/// </summary>
			/// <param name="polygon">The polygon to add.</param>
			public void AddPolygon(DataSelectionPolygon polygon)
			{
				// An empty area takes a zone color chosen by the current area count, with a
				// minimum of 1. A polygon added to an existing area inherits the area's color, so
				// all its polygons match.
				if (this.Color.IsEmpty)
				{
					polygon.LineColor = ServiceContainer.Instance.GetService<IZoneColors>().GetDotNetColor(Math.Max(1, dataSelection.areas.Count));
				}
				else
				{
					polygon.LineColor = this.Color;
				}
				polygons.Add(polygon);
			}

			/// <summary>
			/// Clears the list of Polygons.
			/// </summary>
			public void ClearPolygons()
			{
				if (polygons.Count > 0)
				{
					polygons.Clear();
				}
			}

			/// <summary>
			/// Removes an polygon from the area.
			/// </summary>
			/// <param name="polygon">The polygon to remove.</param>
			public void RemovePolygon(DataSelectionPolygon polygon)
			{
				polygons.Remove(polygon);
			}

			/// <summary>
			/// Determines whether the given point is found in any polygon making up this area.
			/// </summary>
			/// <param name="azimuth">The X value of the point in chart space.</param>
			/// <param name="dipAngle">The Y value of the point in chart space.</param>
			/// <returns>True if the point is contained in the area.</returns>
			public bool ContainsChartValue(double azimuth, double dipAngle)
			{
				foreach (DataSelectionPolygon polygon in polygons)
				{
					if (polygon.ContainsChartValue(new PointF((float)azimuth, (float)dipAngle)))
					{
						return true;
					}
				}
				return false;
			}

			/// <summary>
			/// Determines whether the given point is found in any polygon making up this area.
			/// </summary>
			/// <param name="chartValue">The point in chart space to check.</param>
			/// <returns>True if the point is contained in the area.</returns>
			public bool ContainsChartValue(SinglePolarPlotValue chartValue)
			{
				PointF pt;
				foreach (DataSelectionPolygon polygon in polygons)
				{
					pt = new PointF((float)chartValue.Angle.Value, (float)chartValue.Value);
					if (polygon.ContainsChartValue(pt))
					{
						return true;
					}
				}
				return false;
			}

			/// <summary>
			/// Applies a handler to each chart value found within each <see cref="DataSelectionPolygon" />.
			/// </summary>
			/// <param name="chartValues">Catesian chart values.</param>
			/// <param name="foundVertex">The <see cref="FoundVertexHandler" /> delegate that is to be invoked,</param>
			public void ForEachChartValueInArea(IEnumerable<SinglePolarPlotValue> chartValues, FoundVertexHandler foundVertex)
			{
				foreach (DataSelectionPolygon polygon in polygons)
				{
					polygon.ForEachChartValueInPolygon(chartValues, foundVertex);
				}
			}

			/// <summary>
			/// Applies a handler to each chart value found within each <see cref="DataSelectionPolygon" />.
			/// </summary>
			/// <param name="chartValues">Cartesian chart values.</param>
			/// <param name="foundVertex">The <see cref="FoundVertexHandler" /> delegate that is to be invoked,</param>
			public void ForEachChartValueInArea(IEnumerable<PointF> chartValues, FoundVertexHandler foundVertex)
			{
				foreach (DataSelectionPolygon polygon in polygons)
				{
					polygon.ForEachChartValueInPolygon(chartValues, foundVertex);
				}
			}

			/// <summary>
			/// Merges the polygons of the selected areas with the current area and
			/// removes the selected areas from the collection of <see cref="DataSelectionArea"/>s.
			/// </summary>
			/// <param name="areas">A collection of areas to merge with the current <see cref="DataSelectionArea"/>.</param>
			public void MergeWith(IList<DataSelectionArea> areas)
			{
				// All polygons are copied in before any source area is removed. The removal list
				// and the areas are not changed while their polygon collections are being
				// enumerated.
				foreach (DataSelectionArea area in areas)
				{
					foreach (DataSelectionPolygon polygon in area.Polygons)
					{
						this.AddPolygon(polygon);
					}
				}

				foreach (DataSelectionArea area in areas)
				{
					dataSelection.areas.Remove(area);
				}

				// Null is passed as the sender because a merge changes many polygons, not one.
				dataSelection.OnPolygonChanged(null);
			}

			#region IXmlSerializable Members

			/// <summary>
			/// Explained in <see cref="IXmlSerializable"/>.
			/// </summary>
			/// <returns></returns>
			public XmlSchema GetSchema()
			{
				return null;
			}

			/// <summary>
			/// Reads the <see cref="DataSelectionArea"/> from the given <see cref="XmlReader"/>.
			/// Expects to be positioned on the start element of the object or the 
			/// <see cref="DataSelectionArea"/>'s parent element.
			/// </summary>
			/// <param name="reader">The <see cref="XmlReader"/> to read from.</param>
			public void ReadXml(XmlReader reader)
			{
				reader.ReadStartElement("Area");
				this.Id = new Guid(reader.ReadElementString("Id"));
				// An empty Name element stores an empty string, so the getter falls back to the
				// positional default name. WriteXml writes the raw field for the same reason.
				this.Name = reader.ReadElementString("Name");
				// Derived areas read their extra elements here, between Name and Polygons. The
				// matching write happens at the same point in WriteXml, and the two orders must
				// stay the same.
				this.ReadAdditionalXml(reader);

				// read polygons
				XmlReader polyReader = reader.ReadSubtree();
				polyReader.ReadStartElement("Polygons");
				while (polyReader.IsStartElement("Polygon"))
				{
					DataSelectionPolygon polygon = new DataSelectionPolygon(dataSelection);
					polygon.ReadXml(polyReader);
					this.polygons.Add(polygon);
				}
				reader.ReadEndElement(); // </Polygons>
				reader.ReadEndElement(); // </Area>
			}

			/// <summary>
			/// Writes the <see cref="DataSelectionArea"/> to the given <see cref="XmlWriter"/>.
			/// </summary>
			/// <param name="writer">The <see cref="XmlWriter"/> to write to.</param>
			public void WriteXml(XmlWriter writer)
			{
                writer.WriteStartElement("Area");
                writer.WriteElementString("Id", this.Id.ToString());
				writer.WriteElementString("Name", this.name);
				this.WriteAdditionalXml(writer);

				writer.WriteStartElement("Polygons");
				foreach (DataSelectionPolygon polygon in this.polygons)
				{
					polygon.WriteXml(writer);
				}
				// A full end tag is written even when there are no polygons. ReadXml's
				// ReadEndElement on Polygons expects an end element.
				writer.WriteFullEndElement();
				writer.WriteEndElement();
			}

			protected virtual void WriteAdditionalXml(XmlWriter writer) { }

			protected virtual void ReadAdditionalXml(XmlReader reader) { }
			#endregion
		}

		/// <summary>
		/// Draws all polygons on the chart's graphics surface.
		/// </summary>
		/// <param name="chartGraphics">The chart's graphics surface.</param>
		public void Draw(Graphics chartGraphics)
		{
			// Line equations are rebuilt on the next paint after a size change or
			// RecalculatePolygons, not in the event itself. Pixel positions then come from the new
			// layout.
			if (this.recalculate)
			{
				foreach (DataSelectionPolygon polygon in this.Polygons)
				{
					polygon.RecalculateVertices();
				}
				this.recalculate = false;
			}

			foreach (DataSelectionPolygon polygon in this.Polygons)
			{
				polygon.Draw(chartGraphics);
			}
		}

		/// <summary>
		/// Starts listening to the chart control's events.
		/// </summary>
		public void HookEvents()
		{
			if (!this.eventsHooked)
			{
				chart.MouseClick += new MouseEventHandler(chart_MouseClick);
				chart.MouseDown += new MouseEventHandler(chart_MouseDown);
				chart.MouseMove += new MouseEventHandler(chart_MouseMove);
				chart.MouseUp += new MouseEventHandler(chart_MouseUp);
				chart.KeyPress += new KeyPressEventHandler(chart_KeyPress);
				chart.KeyUp += new KeyEventHandler(chart_KeyUp);
				chart.MouseDoubleClick += new MouseEventHandler(chart_MouseDoubleClick);
				chart.SizeChanged += new EventHandler(chart_SizeChanged);
				this.eventsHooked = true;
			}
		}

		/// <summary>
		/// Stops listening to the chart control's events.
		/// </summary>
		public void UnHookEvents()
		{
			if (this.eventsHooked)
			{
				chart.MouseClick -= new MouseEventHandler(chart_MouseClick);
				chart.MouseDown -= new MouseEventHandler(chart_MouseDown);
				chart.MouseMove -= new MouseEventHandler(chart_MouseMove);
				chart.MouseUp -= new MouseEventHandler(chart_MouseUp);
				chart.KeyPress -= new KeyPressEventHandler(chart_KeyPress);
				chart.KeyUp -= new KeyEventHandler(chart_KeyUp);
				chart.MouseDoubleClick -= new MouseEventHandler(chart_MouseDoubleClick);
				chart.SizeChanged -= new EventHandler(chart_SizeChanged);

				this.eventsHooked = false;
			}
		}

		/// <summary>
		/// Called on <see cref="PolygonCreated">PolygonCreated</see> event.
		/// </summary>
		/// <param name="polygon"></param>
		public void OnPolygonCreated(DataSelectionPolygon polygon)
		{
			// A polygon with fewer than three vertices is dropped from its area, but the event is
			// still raised with it as sender. Area throws if the polygon belongs to no area.
			if (polygon.VertexCount < 3)
			{
				polygon.Area.RemovePolygon(polygon);
			}


			if (this.PolygonCreated != null)
			{
				this.PolygonCreated(polygon, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Called on <see cref="PolygonChanged">PolygonChanged</see> event.
		/// </summary>
		/// <param name="polygon">The <see cref="DataSelectionPolygon"/> that is being changed.</param>
		protected virtual void OnPolygonChanged(DataSelectionPolygon polygon)
		{
			if (this.PolygonChanged != null)
			{
				this.PolygonChanged(polygon, EventArgs.Empty);
			}
		}

		private void FinishAddingVertexOrMovingArea()
		{
			this.DataSelectionMode = DataSelectionMode.None;
			this.chart.Refresh();
		}

		private void chart_MouseClick(object sender, MouseEventArgs e)
		{
				if (e.Button == MouseButtons.Left && this.DataSelectionMode == DataSelectionMode.AddingVertex)
				{
					if (this.selectedPolygon == null)
					{
						this.selectedPolygon = new DataSelectionPolygon(this);
						// A new polygon goes into the last area, so an area must be added before
						// drawing starts. An empty list throws here.
						this.areas[this.areas.Count - 1].AddPolygon(selectedPolygon);
					}

					this.selectedPolygon.AddVertex(coordinateSystem.PointToChart(e.Location));
					this.chart.Refresh();
				}
		}

		private void chart_MouseDoubleClick(object sender, MouseEventArgs e)
		{
			this.FinishAddingVertexOrMovingArea();
		}

		private void chart_KeyPress(object sender, KeyPressEventArgs e)
		{
			//Stop movement of polygon vertex.
			if (e.KeyChar == (char)27) // Escape
			{
				if (DataSelectionMode == DataSelectionMode.MovingVertex)
				{
					this.DataSelectionMode = DataSelectionMode.None;
				}
				else
				{
					FinishAddingVertexOrMovingArea();
				}
			}

			if (e.KeyChar == '\r')
			{
				this.FinishAddingVertexOrMovingArea();
			}
		}

		private void chart_KeyUp(object sender, KeyEventArgs e)
		{
				// Delete a selected polygon (vertex or area)
				if (e.KeyCode == Keys.Delete)
				{
					// These locals shadow the fields. The None case works with the polygon under
					// the mouse, while the other cases use the fields through this.
					int selectedVertexIndex = 0;
					DataSelectionPolygon selectedPolygon = null;
					switch (this.dataSelectionMode)
					{
						case DataSelectionMode.None:
							// Get the chart's point in chart space.
							System.Drawing.Point pt = chart.PointToClient(Control.MousePosition);
							System.Drawing.PointF fPt = coordinateSystem.PointToChart(pt);

							// Calculate selectedVertexIndex
							selectedPolygon = this.FindNearestPolygonAndVertex(fPt, out selectedVertexIndex);
							if (selectedPolygon != null)
							{
								// Removing a polygon that is the only one in its area removes the
								// whole area, so no empty areas remain.
								if (selectedPolygon.Area.Polygons.Count == 1)
								{
									this.areas.Remove(selectedPolygon.Area);
								}
								else
								{
									selectedPolygon.Area.RemovePolygon(selectedPolygon);
								}
								OnPolygonChanged(selectedPolygon);
							}
							break;
						case DataSelectionMode.MovingVertex:
							// A vertex is removed only while more than three remain, so an edited
							// polygon always keeps at least three.
							if (this.selectedPolygon != null && this.selectedVertexIndex > -1 && this.selectedPolygon.VertexCount > 3)
							{
								this.selectedPolygon.RemoveVertexAt(this.selectedVertexIndex);
								this.DataSelectionMode = DataSelectionMode.None;
								OnPolygonChanged(selectedPolygon);
							}
							break;
						case DataSelectionMode.AddingVertex:
							// Remove last point.
							if (this.selectedPolygon != null)
							{
								this.selectedPolygon.RemoveVertexAt(this.selectedPolygon.VertexCount - 1);
								OnPolygonChanged(selectedPolygon);
							}
							break;
					}

					chart.Refresh();
				}
		}

		private void chart_MouseUp(object sender, MouseEventArgs e)
		{
				if (this.DataSelectionMode == DataSelectionMode.MovingVertex && this.selectedVertexIndex > -1)
				{
					PointF fPt = this.coordinateSystem.PointToChart(e.Location);
					if (CanConvertPoint(fPt))
					{
						this.selectedPolygon.UpdateVertex(this.selectedVertexIndex, fPt);
					}
					this.selectedPolygon.RecalculateVertices();
					OnPolygonChanged(selectedPolygon);
					FinishAddingVertexOrMovingArea();
				}

				if (this.DataSelectionMode == DataSelectionMode.MovingArea)
				{
					// The move offset is measured in pixels from the mouse-down point and added to
					// each vertex's pixel position. This lets it work even when the chart-to-pixel
					// mapping is not linear, as on polar plots.
					System.Drawing.Point deltaPoint = new Point(e.X - this.mouseDownPoint.X, e.Y - this.mouseDownPoint.Y);
					System.Drawing.PointF fPt = this.coordinateSystem.PointToChart(e.Location);

					// The grabbed vertex goes straight to the release point; every other vertex is
					// shifted by the pixel delta. A drag started from inside the polygon has index
					// -1, so all vertices shift.
					if (this.selectedVertexIndex > -1 && CanConvertPoint(fPt))
					{
						this.selectedPolygon.UpdateVertex(this.selectedVertexIndex, fPt);
					}
					for (int i = 0; i < this.selectedPolygon.VertexCount; i++)
					{
						if (i != this.selectedVertexIndex)
						{
							// Vertices is read again on each pass, so a vertex already updated
							// gives its new value. Only vertices still in their original place are
							// shifted.
							System.Drawing.Point newLocation = coordinateSystem.ChartToPoint(this.selectedPolygon.Vertices[i]);
							newLocation.X += deltaPoint.X;
							newLocation.Y += deltaPoint.Y;
							fPt = this.coordinateSystem.PointToChart(newLocation);
							this.selectedPolygon.UpdateVertex(i, fPt);
						}
					}
					this.selectedPolygon.RecalculateVertices();
					OnPolygonChanged(selectedPolygon);
					FinishAddingVertexOrMovingArea();
				}

				if (this.DataSelectionMode == DataSelectionMode.AddingVertex && e.Button == MouseButtons.Right)
				{
					FinishAddingVertexOrMovingArea();
				}
		}

		private void chart_MouseMove(object sender, MouseEventArgs e)
		{
			// WM_MOUSEMOVE
				if (this.DataSelectionMode == DataSelectionMode.MovingVertex && this.selectedVertexIndex > -1)
				{
					PointF fPt = this.coordinateSystem.PointToChart(e.Location);
					if (CanConvertPoint(fPt))
					{
						this.selectedPolygon.UpdateVertex(this.selectedVertexIndex, fPt);
					}

					chart.Refresh();
					return;
				}

				// Change mouse cursor when over vertex.
				if (this.DataSelectionMode == DataSelectionMode.None)
				{
					int closestVertexIndex = 0;

					// The returned polygon is not needed; only the index decides whether the
					// cursor shows a vertex hit.
					FindNearestPolygonAndVertex(this.coordinateSystem.PointToChart(e.Location), out closestVertexIndex);
					if (closestVertexIndex > -1)
					{
						chart.Cursor = Cursors.Cross;
						return;
					}
					else if (IsInsidePolygon(this.coordinateSystem.PointToChart(e.Location)))
					{
						chart.Cursor = Cursors.SizeAll;
						return;
					}
					else
					{
						chart.Cursor = Cursors.Default;
						return;
					}
				}

				// Move closed polygon
				if (this.DataSelectionMode == DataSelectionMode.MovingArea && this.selectedPolygon != null)
				{
					chart.Refresh();
					// The preview is drawn at half alpha, offset by the drag distance, straight
					// onto the control. The color is then set back to full alpha; any original
					// transparency the line color had is lost.
					selectedPolygon.LineColor = Color.FromArgb(125, selectedPolygon.LineColor);

					// In image space.					
					using (System.Drawing.Graphics chartGraphics = chart.CreateGraphics())
					{
						GraphicsState graphicsState = chartGraphics.Save();
						chartGraphics.TranslateTransform(e.X - this.mouseDownPoint.X, e.Y - this.mouseDownPoint.Y);
						this.selectedPolygon.Draw(chartGraphics);
						chartGraphics.Restore(graphicsState);
					}
					selectedPolygon.LineColor = Color.FromArgb(255, selectedPolygon.LineColor);
				}
		}

		private void chart_MouseDown(object sender, MouseEventArgs e)
		{
			// With the left mouse button down, get the selected polygon.
				if (e.Button == MouseButtons.Left && this.DataSelectionMode == DataSelectionMode.None)
				{
					PointF fPt = this.coordinateSystem.PointToChart(e.Location);
					// A vertex hit takes priority over an inside-polygon hit, so the user can grab
					// a vertex even when it lies inside another polygon. With Shift held, a vertex
					// hit moves the whole polygon instead.
					this.selectedPolygon = this.FindNearestPolygonAndVertex(fPt, out this.selectedVertexIndex);

					// Try moving vertex
					if (this.selectedPolygon != null && this.selectedVertexIndex > -1)
					{
						// For moving the entire polygon..
						if (Control.ModifierKeys == Keys.Shift)
						{
							DataSelectionMode = DataSelectionMode.MovingArea;
							this.mouseDownPoint = e.Location;
						}
						else
						{
							DataSelectionMode = DataSelectionMode.MovingVertex;
						}
					}
						// Try moving entire area
					else if (IsInsidePolygon(fPt, out this.selectedPolygon))
					{
						DataSelectionMode = DataSelectionMode.MovingArea;
						this.mouseDownPoint = e.Location;
					}
				}
		}

		private void chart_SizeChanged(object sender, EventArgs e)
		{
			this.recalculate = true;
		}

		/// <summary>
		/// Locates the nearest vertex found on all polygons linked to this chart to the
		/// supplied point in chart space.
		/// </summary>
		/// <param name="chartPt">The point in chart space.</param>
		/// <param name="selectedVertexIndex">A reference to an <see cref="int">int</see>
		/// that will be populated with the the zero-based index in polygon space of an
		/// exact match has been found.</param>
		/// <returns>If no vertex can be found at 100% accuracy to the given point, no
		/// value will be returned and <paramref name="selectedVertexIndex"/> will be
		/// negative one (-1); otherwise <paramref name="selectedVertexIndex"/> will be
		/// the zero-based index of the exact vertex.</returns>
		public DataSelectionPolygon FindNearestPolygonAndVertex(PointF chartPt, out int selectedVertexIndex)
		{
			foreach (DataSelectionPolygon polygon in Polygons)
			{
				selectedVertexIndex = polygon.FindNearestVertexIndex(chartPt);
				if (selectedVertexIndex != -1)
				{
					return polygon;
				}
			}
			selectedVertexIndex = -1;
			return null;
		}

		/// <summary>
		/// Determines whether the given point is inside any polygon linked to this chart.
		/// </summary>
		/// <param name="chartPt">The point in chart space.</param>
		/// <returns>True if the point is inside any polygon.</returns>
		public bool IsInsidePolygon(PointF chartPt)
		{
			DataSelectionPolygon dump;
			return IsInsidePolygon(chartPt, out dump);
		}


		/// <summary>
		/// Determines whether the given point is inside any polygon linked to this chart.
		/// </summary>
		/// <param name="chartPt">The point in chart space.</param>
		/// <param name="selectedPolygon">A reference to a <see cref="DataSelectionPolygon"/>
		/// that will be populated with the the first 
		/// <see cref="DataSelectionPolygon"/> the point is inside.</param>
		/// <returns>True if the point is inside any polygon.</returns>
		public bool IsInsidePolygon(PointF chartPt, out DataSelectionPolygon selectedPolygon)
		{
			foreach (DataSelectionPolygon polygon in this.Polygons)
			{
				if (polygon.ContainsChartValue(chartPt))
				{
					selectedPolygon = polygon;
					return true;
				}
			}
			selectedPolygon = null;
			return false;
		}

		/// <summary>
		/// Clears any polygons already drawn on the chart.
		/// </summary>
		public void Clear()
		{
			this.areas.Clear();
			this.DataSelectionMode = DataSelectionMode.None;
			this.chart.Refresh();
		}

		/// <summary>
		/// Adds an area to display on the chart.
		/// </summary>
		/// <param name="area">A collection of polygons that represent an area.</param>
		public void AddArea(DataSelectionArea area)
		{
			if (area != null)
			{
				this.areas.Add(area);
			}
		}

		/// <summary>
		/// Removes an area from the chart.
		/// </summary>
		/// <param name="area">A collection of polygons that represent an area.</param>
		public void RemoveArea(DataSelectionArea area)
		{
			if (this.areas.Contains(area))
			{
				this.areas.Remove(area);
				this.chart.Refresh();
			}
		}
		/// <summary>
		/// Called when we need to specify a new chart control
		/// </summary>
		/// <param name="chart"></param>
		public void SetChart(Control chart)
		{
			this.chart = chart;

			// A chart that provides its own coordinate mapping is used directly; any other control
			// falls back to ControlCoordinateSystem.
			this.coordinateSystem = chart as ICoordinateSystem;
			if (this.coordinateSystem == null)
			{
				this.coordinateSystem = new ControlCoordinateSystem();
			}
		}

		public void RecalculatePolygons()
		{
			this.recalculate = true;
		}

		/// <summary>
		/// A point is accepted only if its pixel position falls inside the chart's client area.
		/// Drags that leave the chart therefore leave the vertex at its last accepted position.
		/// </summary>
		private bool CanConvertPoint(PointF ptf)
		{
			Point pt = coordinateSystem.ChartToPoint(ptf);
			if (chart != null)
			{
				return chart.ClientRectangle.Contains(pt);
			}
			else
			{
				return true;
			}
		}

		/// <summary>
		/// Counts one crossing when a vertical ray from pt passes through the edge
		/// vertexPt1-vertexPt2 strictly above it in pixel space (the line's Y at pt.X is greater
		/// than pt.Y). Vertical edges, marked by InvalidSlope, never count, since a vertical ray
		/// cannot cross them at a single point. Example: edge (0,10)-(10,20), slope 1, constant 10;
		/// for pt (5,0) the line gives 15 &gt; 0, so count goes up by one.
		/// </summary>
		private static void CalculateRayCount(Point pt, Point vertexPt1, Point vertexPt2, float slope, float constant, ref int count)
		{
			if (slope != InvalidSlope)
			{
				float test;
				if ((IsBetween(pt.X, vertexPt1.X, vertexPt2.X)))
				{
					test = slope * pt.X + constant;
					if (test > pt.Y)
					{
						count = count + 1;
					}
				}
			}
		}
		/// <summary>
		/// Half-open range test: the lower end is included and the upper end excluded, whichever
		/// argument is larger. A ray passing exactly through a shared vertex is then counted for
		/// only one of the two edges meeting there, which keeps the odd/even count right. Example:
		/// IsBetween(10, 0, 10) is false and IsBetween(10, 10, 20) is true.
		/// </summary>
		private static bool IsBetween(float inValue, float value1, float value2)
		{
			if (value1 > value2)
			{
				return value1 > inValue && inValue >= value2;
			}
			else if (value1 < value2)
			{
				return value1 <= inValue && inValue < value2;
			}
			else
			{
				// Reached only when value1 equals value2, a zero-width edge. The difference is
				// then zero and this returns true regardless of inValue.
				return (Math.Abs(value1 - value2) < float.Epsilon && Math.Abs(value1 - value2) < float.Epsilon);
			}
		}

		#region IXmlSerializable Members

		/// <summary>
		/// Explained in <see cref="IXmlSerializable"/>.
		/// </summary>
		/// <returns></returns>
		public XmlSchema GetSchema() { return null; }

		/// <summary>
		/// Creates a new <see cref="DataSelectionArea"/> from the information in the 
		/// given <see cref="XmlReader"/>.  Used for handling <see cref="ReadXml"/> events.
		/// </summary>
		/// <param name="subReader">The <see cref="XmlReader"/> to read from.</param>
		/// <returns>The new object.</returns>
		protected virtual DataSelectionArea ReadSubArea(XmlReader subReader)
		{
			DataSelectionArea area = new DataSelectionArea(this);
			area.ReadXml(subReader);  // Will move the position of the XmlReader
			return area;
		}


		void ReadAreas(XmlReader reader)
		{
			// Sub-reader.
			XmlReader subReader = reader.ReadSubtree();

			// Outer reader.
			reader.ReadStartElement("Areas");
			// Expecting to be positioned on a child element.
			while (subReader.IsStartElement("Area"))
			{
				areas.Add(ReadSubArea(subReader));
			}
			// Outer reader.
			reader.ReadEndElement();
		}

		/// <summary>
		/// Reads the <see cref="DataSelection"/> from the given <see cref="XmlReader"/>.
		/// Expects to be positioned on the start element of the object or the 
		/// <see cref="DataSelection"/>'s parent element.
		/// </summary>
		/// <param name="reader">The <see cref="XmlReader"/> to read from.</param>
		public void ReadXml(XmlReader reader)
		{
			// Outer reader.
			reader.ReadStartElement("DataSelection");

			// Sub-reader.
			ReadAreas(reader);

			// Outer reader.
			reader.ReadEndElement();
		}

		/// <summary>
		/// Writes the <see cref="DataSelection"/> to the given <see cref="XmlWriter"/>.
		/// </summary>
		/// <param name="writer">The <see cref="XmlWriter"/> to write to.</param>
		public void WriteXml(XmlWriter writer)
		{
			writer.WriteStartElement("Areas");
			foreach (DataSelectionArea area in areas)
			{
				area.WriteXml(writer);
			}
			writer.WriteFullEndElement();
		}

		#endregion
	}
}
