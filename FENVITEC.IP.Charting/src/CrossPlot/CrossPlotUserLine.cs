/*
 * Defines user-drawn annotations on a cross plot: a two-point line, a multi-point symbol, and an
 * arrow whose head is derived from its two end points. Each keeps its vertices in chart units in a
 * shared protected PointF array. Rendering converts consecutive pairs to pixels through the
 * owner's axes and draws one segment per pair. For XML persistence, Serialize wraps the virtual
 * SerializeElement in a named element, and DeSerialize walks that element's children, handing each
 * start element to the virtual DeSerializeElement. Subclasses extend both by calling the base
 * first and then handling their own elements.
 */
using System;

using Borland.Vcl;

using System.Xml;
using System.Drawing;
using System.IO;
using FENVITEC.IP.API.UI.CrossPlot.Internal;

namespace FENVITEC.IP.Charting.CrossPlot
{
    /// <summary>
    /// Base annotation holding the owning cross plot, the vertex array and the drawing style. The
    /// start vertex is index 0 and the end vertex is index 1; serialization and the hit test read
    /// these slots directly.
    /// </summary>
    public class CrossPlotUserLineBase : IXplotRenderable, ICrossPlotRenderable
    {
        protected CrossPlotBase ownerCrossPlot;
        /// <summary>
        /// Vertices in chart units. Any entry whose X or Y equals -999 is skipped by rendering and
        /// by symbol serialization.
        /// </summary>
        protected PointF[] FPlotValues;
        protected TColor FColor;
        protected int FLineWid;
        public TPenStyle LineStyle { get; set; }
        public string UserLineType { get; set; }
        public bool PlotStartPoint { get; set; }
        public bool PlotEndPoint { get; set; }

        public CrossPlotUserLineBase(CrossPlotBase xplot)
        {
            ownerCrossPlot = xplot;
            FColor = (TColor)8388736;
            // Array.Resize on the null field allocates a two-element array of zeroed points,
            // giving the start and end slots that SerializeElement, DeSerializeElement and
            // Contains index directly.
            Array.Resize(ref FPlotValues, 2);
            FLineWid = 1;
            UserLineType = "Base";
            PlotStartPoint = false;
            PlotEndPoint = false;
        }
        /// <summary>
        /// Writes child elements only; the enclosing element and its type attribute come from
        /// Serialize. Numbers go through Convert.ToString, so they follow the current culture's
        /// format, and reading uses the matching Convert methods.
        /// </summary>
        protected virtual void SerializeElement(XmlTextWriter writer)
        {
            writer.WriteElementString("Color", Convert.ToString(FColor));
            writer.WriteElementString("LineWidth", Convert.ToString(FLineWid));
            writer.WriteElementString("LineStyle", Convert.ToString(LineStyle));

            writer.WriteStartElement("StartPoint");
            writer.WriteAttributeString("X", Convert.ToString(FPlotValues[0].X));
            writer.WriteAttributeString("Y", Convert.ToString(FPlotValues[0].Y));
            writer.WriteEndElement();

            writer.WriteStartElement("EndPoint");
            writer.WriteAttributeString("X", Convert.ToString(FPlotValues[1].X));
            writer.WriteAttributeString("Y", Convert.ToString(FPlotValues[1].Y));
            writer.WriteEndElement();

            writer.WriteElementString("PlotStartPoint", Convert.ToString(PlotStartPoint));
            writer.WriteElementString("PlotEndPoint", Convert.ToString(PlotEndPoint));

            return;
        }
        /// <summary>
        /// The name checks run in the same order SerializeElement writes the elements.
        /// ReadElementString advances the reader to the next sibling, so later checks in the same
        /// call see that sibling, and one call can consume a run of consecutive elements.
        /// </summary>
        protected virtual void DeSerializeElement(XmlTextReader reader)
        {
            if (reader.Name == "Color")
            {
                FColor = (TColor)Convert.ToInt32(reader.ReadElementString());
            }
            if (reader.Name == "LineWidth")
            {
                FLineWid = Convert.ToInt32(reader.ReadElementString());
            }
            if (reader.Name == "LineStyle")
            {
                LineStyle = (TPenStyle)Enum.Parse(typeof(TPenStyle), reader.ReadElementString());
            }
            // Points carry their values as attributes, read with GetAttribute, which leaves the
            // reader on the element for the caller's loop to advance.
            if (reader.Name == "StartPoint")
            {
                FPlotValues[0].X = Convert.ToSingle(reader.GetAttribute("X"));
                FPlotValues[0].Y = Convert.ToSingle(reader.GetAttribute("Y"));
            }
            if (reader.Name == "EndPoint")
            {
                FPlotValues[1].X = Convert.ToSingle(reader.GetAttribute("X"));
                FPlotValues[1].Y = Convert.ToSingle(reader.GetAttribute("Y"));
            }
            if (reader.Name == "PlotStartPoint")
            {
                PlotStartPoint = Convert.ToBoolean(reader.ReadElementString());
            }
            if (reader.Name == "PlotEndPoint")
            {
                PlotEndPoint = Convert.ToBoolean(reader.ReadElementString());
            }

            return;
        }
        /// <summary>
        /// Draws one segment per consecutive pair, from index-1 to index, and skips the segment
        /// when its end vertex has a -999 coordinate. For an arrow's five points (start, end, left
        /// barb, right barb, end) this draws the shaft, then end to left barb, left barb to right
        /// barb, and right barb back to end, closing the head.
        /// </summary>
        protected virtual void RenderPlotValues(CrossPlotBase xplot)
        {
            for (int index = 1; index <= FPlotValues.GetUpperBound(0); index++)
            {
                if (FPlotValues[index].X != -999f && FPlotValues[index].Y != -999f)
                {
                    int prevPointXPixelValue = ownerCrossPlot.XAxis.GetPixelValueAt(FPlotValues[index - 1].X, true);
                    int pointXPixelValue = ownerCrossPlot.XAxis.GetPixelValueAt(FPlotValues[index].X, true);
                    int prevPointYPixelValue = ownerCrossPlot.YAxis.GetPixelValueAt(FPlotValues[index - 1].Y, true);
                    int pointYPixelValue = ownerCrossPlot.YAxis.GetPixelValueAt(FPlotValues[index].Y, true);
                    // The same PlotStartPoint and PlotEndPoint flags are passed for every segment,
                    // not only the first and last.
                    ownerCrossPlot.DrawLineEx(prevPointXPixelValue, prevPointYPixelValue, pointXPixelValue, pointYPixelValue, PlotStartPoint, PlotEndPoint, FColor, LineStyle, FLineWid, 0xff);
                }
            }
        }
        /// <summary>
        /// Replaces the start vertex directly; the arrow overrides this to rebuild its head.
        /// </summary>
        public virtual void SetStartPos(PointF p)
        {
            FPlotValues[0] = p;
        }
        public virtual void SetEndPos(PointF p)
        {
            FPlotValues[1] = p;
        }
        public TColor Color
        {
            get { return FColor; }
            set { FColor = value; }
        }
        /// <summary>
        /// Exposed under the name PlotValues. Reads at or past the end return an empty PointF, and
        /// writes there are ignored, so the indexer never grows the array.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("PlotValues")]
        public PointF this[int i]
        {
            get
            {
                PointF aXYPoint = new PointF();
                if (i < (FPlotValues == null ? 0 : FPlotValues.Length))
                {
                    aXYPoint = FPlotValues[i];
                }
                return aXYPoint;
            }
            set
            {
                if (i < (FPlotValues == null ? 0 : FPlotValues.Length))
                {
                    FPlotValues[i] = value;
                }
            }
        }
        public int PlotValueCount
        {
            get { return FPlotValues.Length; }
        }
        public int LineWidth
        {
            get { return FLineWid; }
            // Clamped so a width of 0 or less becomes 1.
            set { FLineWid = Math.Max(1, value); }
        }

        /// <summary>
        /// Nothing to prepare or release; all drawing happens in Render.
        /// </summary>
        public void BeginRender(CrossPlotBase xplot)
        {
            //do nothing
        }

        public virtual void Render(CrossPlotBase xplot)
        {
            RenderPlotValues(xplot);
        }

        public void EndRender(CrossPlotBase xplot)
        {
            //do nothing
        }
        /// <summary>
        /// Hit-tests a pixel position against the two end vertices, using a square tolerance of
        /// PixcelSent pixels each way, and reports which end was hit through LinePos. The start is
        /// tested first, so when both ends lie within tolerance the result is start.
        /// </summary>
        public virtual bool Contains(int X, int Y, ref string LinePos)
        {
            Point aPoint = ownerCrossPlot.ChartToPixel(FPlotValues[0].X, FPlotValues[0].Y, true);
            int pXPixelValue = aPoint.X;
            int pYPixelValue = aPoint.Y;
            if (Math.Abs(X - pXPixelValue) <= MiscGraphics.Units.MiscGraphics.PixcelSent && Math.Abs(Y - pYPixelValue) <= MiscGraphics.Units.MiscGraphics.PixcelSent)
            {
                LinePos = "start";
                return true;
            }

            pXPixelValue = ownerCrossPlot.XAxis.GetPixelValueAt(FPlotValues[1].X, true);
            pYPixelValue = ownerCrossPlot.YAxis.GetPixelValueAt(FPlotValues[1].Y, true);
            if (Math.Abs(X - pXPixelValue) <= MiscGraphics.Units.MiscGraphics.PixcelSent && Math.Abs(Y - pYPixelValue) <= MiscGraphics.Units.MiscGraphics.PixcelSent)
            {
                LinePos = "stop";
                return true;
            }
            return false;
        }

        /// <summary>
        /// Expects the reader on the UserLine start element and returns without change otherwise.
        /// It reads forward, passing every start element to DeSerializeElement, until the matching
        /// UserLine end element or the end of input.
        /// </summary>
        public void DeSerialize(XmlTextReader reader)
        {
            if (reader.Name != "UserLine")
                return;

            do
            {
                if (!reader.Read()) return;
                if (reader.IsStartElement())
                {
                    DeSerializeElement(reader);
                }
            } while (reader.NodeType != XmlNodeType.EndElement || reader.Name != "UserLine");
        }

        public void Serialize(XmlTextWriter writer)
        {
            writer.WriteStartElement("UserLine");
            writer.WriteAttributeString("type", UserLineType);
            SerializeElement(writer);
            writer.WriteEndElement();
        }

        /// <summary>
        /// Parses a string produced by Serialize(). The first Read moves onto the UserLine element,
        /// dropping whitespace so that the name checks see elements directly, and DTDs are refused.
        /// Any failure, including a malformed number, is rethrown as a plain Exception without the
        /// inner cause.
        /// </summary>
        public void DeSerialize(string str)
        {
            try
            {
                using (StringReader strReader = new StringReader(str))
                {
                    using (XmlTextReader reader = new XmlTextReader(strReader))
                    {
                        reader.WhitespaceHandling = WhitespaceHandling.None;
                        reader.DtdProcessing = DtdProcessing.Prohibit;
                        if (!reader.Read()) return;
                        DeSerialize(reader);
                    }
                }
            }
            catch
            {
                throw new Exception("Unable to load user line");
            }
        }

        /// <summary>
        /// Returns an XML fragment without a declaration, since no document start is written.
        /// </summary>
        public string Serialize()
        {
            using (StringWriter strWriter = new StringWriter())
            {
                using (XmlTextWriter writer = new XmlTextWriter(strWriter))
                {
                    Serialize(writer);
                    return strWriter.ToString();
                }
            }
        }

        /// <summary>
        /// The display text is the Y curve name of the owner's first active well, not anything
        /// stored in this line.
        /// </summary>
        public override string ToString()
        {
            return this.ownerCrossPlot.ActiveWells[0].YCurve.Name;
        }
    }

    /// <summary>
    /// Lets the vertex array hold any count and persists it as a Points element with one Point
    /// child per vertex, under a Symbol element when its own Serialize is used.
    /// </summary>
    public class CrossPlotSymbol : CrossPlotUserLineBase
    {
        public string SymbolName { get; set; }

        protected override void SerializeElement(XmlTextWriter writer)
        {
            base.SerializeElement(writer);
            writer.WriteElementString("SymbolName", SymbolName);

            writer.WriteStartElement("Points");
            // Count is the full array length, but sentinel vertices are skipped below, so there
            // can be fewer Point children than Count.
            writer.WriteAttributeString("Count", Convert.ToString(FPlotValues == null ? 0 : FPlotValues.Length));

            for (int i = 0; i <= (FPlotValues == null ? 0 : FPlotValues.Length) - 1; i++)
            {
                if(FPlotValues[i].X != -999f && FPlotValues[i].Y != -999f)
                {
                    writer.WriteStartElement("Point");

                    writer.WriteAttributeString("X", Convert.ToString(FPlotValues[i].X));
                    writer.WriteAttributeString("Y", Convert.ToString(FPlotValues[i].Y));

                    writer.WriteEndElement();
                }
            }

            writer.WriteEndElement();
        }
        /// <summary>
        /// Progress kept across successive DeSerializeElement calls: the number of Point elements
        /// stored so far, and the Count declared by the last Points element.
        /// </summary>
        private int _deserializedPointCount = 0;
        private int _declaredPointCount = 0;
        /// <summary>
        /// The base handles style and the two end points first. These precede Points in the output,
        /// so they land in the constructor's slots before the array is resized.
        /// </summary>
        protected override void DeSerializeElement(XmlTextReader reader)
        {
            base.DeSerializeElement(reader);

            if (reader.Name == "SymbolName")
            {
                SymbolName = reader.ReadElementString();
            }

            if (reader.Name == "Points")
            {
                int anCount = Convert.ToInt32(reader.GetAttribute("Count"));
                if (anCount < 0)
                    throw new ArgumentOutOfRangeException("Count");
                _declaredPointCount = anCount;
                // Truncates the array to the declared count when that is smaller and otherwise
                // keeps the current length; filling then restarts at index 0.
                Array.Resize<PointF>(ref FPlotValues, Math.Min(anCount, FPlotValues == null ? 0 : FPlotValues.Length));
                _deserializedPointCount = 0;

            }
            if (reader.Name == "Point")
            {
                // Rejects more Point children than the declared Count.
                if (_deserializedPointCount >= _declaredPointCount)
                    throw new IndexOutOfRangeException("Point");
                if (_deserializedPointCount >= FPlotValues.Length)
                {
                    // Grows by doubling, capped at the declared count. From length 2 with Count 5,
                    // the third point grows the array to min(5, max(4, 3)) = 4, and the fifth
                    // grows it to min(5, max(8, 5)) = 5.
                    int newLength = Math.Min(_declaredPointCount, Math.Max(FPlotValues.Length * 2, _deserializedPointCount + 1));
                    Array.Resize<PointF>(ref FPlotValues, newLength);
                }
                FPlotValues[_deserializedPointCount] = new PointF
                                (
                                    Convert.ToSingle(reader.GetAttribute("X")),
                                    Convert.ToSingle(reader.GetAttribute("Y"))
                                );
                _deserializedPointCount++;

            }
        }

        public CrossPlotSymbol(CrossPlotBase xplot)
            : base(xplot)
        {
            UserLineType = "Symbol";
        }

        /// <summary>
        /// These hide the base Serialize and DeSerialize rather than override them, so they run
        /// only through a CrossPlotSymbol-typed reference. The base class's string-based methods
        /// still call the UserLine versions.
        /// </summary>
        public void Serialize(XmlTextWriter writer)
        {
            writer.WriteStartElement("Symbol");
            writer.WriteAttributeString("type", UserLineType);
            SerializeElement(writer);
            writer.WriteEndElement();
        }
        public void DeSerialize(XmlTextReader reader)
        {
            if (reader.Name != "Symbol")
                return;

            do
            {
                if (!reader.Read()) return;
                if (reader.IsStartElement())
                {
                    DeSerializeElement(reader);
                }
            } while (reader.NodeType != XmlNodeType.EndElement || reader.Name != "Symbol");
        }
    }

    /// <summary>
    /// Differs from CrossPlotSymbol only by its type tag.
    /// </summary>
    public class CrossPlotLineSymbol : CrossPlotSymbol
    {
        public CrossPlotLineSymbol(CrossPlotBase xplot)
            : base(xplot)
        {
            UserLineType = "Line";
        }
    }

    /// <summary>
    /// Keeps five vertices: start, end, left barb, right barb and the end again, so that
    /// RenderPlotValues draws the shaft and a closed head.
    /// </summary>
    public class CrossPlotArrowSymbol : CrossPlotLineSymbol
    {
        /// <summary>
        /// Barb length in pixels, and half the opening angle of the head in radians (22.5 degrees).
        /// </summary>
        const double ArrowSize = 10.0;
        const double ArrowAngle = Math.PI / 8.0;

        public CrossPlotArrowSymbol(CrossPlotBase xplot)
            : base(xplot)
        {
            // Extends the two inherited slots to five. The added entries stay zeroed until
            // SetStartPos or SetEndPos computes them.
            Array.Resize(ref FPlotValues, 5);
            UserLineType = "Arrow";
        }
        /// <summary>
        /// Moving either end rebuilds the head, reusing the other stored end.
        /// </summary>
        public override void SetStartPos(PointF p)
        {
            CalculatePoints(p, FPlotValues[1]);
        }
        public override void SetEndPos(PointF p)
        {
            CalculatePoints(FPlotValues[0], p);
        }

        protected void CalculatePoints(PointF startPoint, PointF endPoint)
        {
            FPlotValues[0] = startPoint;
            FPlotValues[1] = endPoint;
            FPlotValues[4] = endPoint;
            PointF leftBottom, rightBottom;
            CalculateArrowHead(startPoint, endPoint, out leftBottom, out rightBottom);
            FPlotValues[2] = leftBottom;
            FPlotValues[3] = rightBottom;
        }
        /// <summary>
        /// Works in pixels so the barbs have a fixed on-screen length, then converts them back to
        /// chart units. Once stored, their screen size follows any later axis scaling until the
        /// points are recalculated.
        /// </summary>
        protected void CalculateArrowHead(PointF tail, PointF head, out PointF left, out PointF right)
        {
            int tailX = ownerCrossPlot.XAxis.GetPixelValueAt(tail.X);
            int tailY = ownerCrossPlot.YAxis.GetPixelValueAt(tail.Y);
            int headX = ownerCrossPlot.XAxis.GetPixelValueAt(head.X);
            int headY = ownerCrossPlot.YAxis.GetPixelValueAt(head.Y);
            // Direction from tail to head. Adding pi points back toward the tail, and plus or
            // minus ArrowAngle splits the two barbs.
            double slope = Math.Atan2(headY - tailY, headX - tailX);
            //left part of the arrow
            double angle = slope + Math.PI + ArrowAngle;
            // With the tail at pixel (0, 0) and the head at (100, 0), slope is 0 and this angle is
            // pi + pi/8. That gives 100 - 9.24 and 0 - 3.83, truncated toward zero to (90, -3);
            // the other barb comes out at (90, 3).
            int arrowHeadX1 = (int)Math.Truncate(headX + Math.Cos(angle) * ArrowSize);
            int arrowHeadY1 = (int)Math.Truncate(headY + Math.Sin(angle) * ArrowSize);
            //right part of the arrow
            double dAngle = slope + Math.PI - ArrowAngle;
            int arrowHeadX2 = (int)Math.Truncate(headX + Math.Cos(dAngle) * ArrowSize);
            int arrowHeadY2 = (int)Math.Truncate(headY + Math.Sin(dAngle) * ArrowSize);

            left = new PointF(){  X = ownerCrossPlot.XAxis.GetChartValueAt(arrowHeadX1)
								 ,Y = ownerCrossPlot.YAxis.GetChartValueAt(arrowHeadY1)
							   };
            right = new PointF() { X = ownerCrossPlot.XAxis.GetChartValueAt(arrowHeadX2)
                                , Y = ownerCrossPlot.YAxis.GetChartValueAt(arrowHeadY2)
                            };
        }
    }
}
