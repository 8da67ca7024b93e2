/*
 * Holds an overlay's polylines, free data labels and an optional title label, and draws them onto
 * a cross plot's canvas in data coordinates. Callers fill the two ArrayLists through NewLine and
 * NewDataLabel, which append an empty object and return it for setting up. Render clips to just
 * inside the plot frame, draws each line with its name, point markers and marker text, then draws
 * the title and data labels, and clears the clip in a finally block; BeginRender and EndRender do
 * nothing. Styling comes from the plot's OverlayOptions when DoOverride is on, and otherwise from
 * each line.
 */
namespace FENVITEC.IP.Charting.CrossPlot
{
    using System;
    using System.Collections;
    using System.IO;
    using Borland.Vcl;
    using FENVITEC.IP.API.Services;
    using FENVITEC.IP.API.UI.CrossPlot.Internal;
    using FENVITEC.IP.Folders;
    using FENVITEC.IP.Kernel.GDITCanvas;
    using FENVITEC.IP.Services;
    using FENVITEC.IP.Services.Interfaces.Drawing;

    public abstract class CrossPlotOverlayBase : IXplotRenderable, ICrossPlotRenderable
    {
        /// <summary>
        /// Static, so one setting is shared by every overlay instance.
        /// </summary>
        private static bool _onTop;

        private string _filename;

        protected ArrayList _lines;
        protected ArrayList _dataLabels;

        public int LineCount { get { return _lines.Count; } }

        /// <summary>
        /// Bounds are checked here, so a bad index throws IndexOutOfRangeException with an overlay
        /// message rather than the ArrayList's own exception.
        /// </summary>
        public CrossPlotOverlayLine GetLine(int index)
        {
            if (index < 0 || index >= _lines.Count)
                throw new IndexOutOfRangeException("No Overlay Line at this index");
            return (CrossPlotOverlayLine)_lines[index];
        }

        public int DataLabelCount {  get { return _dataLabels.Count; } }

        public CrossPlotOverlayLabel GetDataLabel(int index)
        {
            if (index < 0 || index >= _dataLabels.Count)
                throw new IndexOutOfRangeException("No Overlay Data Label at this index");
            return (CrossPlotOverlayLabel)_dataLabels[index];
        }

        public CrossPlotOverlayLabel TitleLabel { get; set; }

        public string FileName
        {
            get
            {
                return _filename;
            }

            // Stores the value as given, then tries to resolve it. A name without an .ovl
            // extension (checked case-insensitively) is tried with .ovl appended; if that file
            // exists, the stored value is kept unchanged, still without the added extension.
            set
            {
                _filename = value;
                if (Misc.Units.Misc.IsBlank(value))
                {
                    return;
                }

                string tmp = value;
                if (!tmp.ToUpper().EndsWith(".OVL"))
                {
                    tmp = tmp + ".ovl";
                }

                if (File.Exists(tmp))
                {
                    return;
                }

                // When the corporate folder manager is enabled, its search result replaces the
                // name if a file is found; otherwise the name as given is kept. When the manager
                // is disabled, only the file-name part is resolved against the application folders
                // through IFilePath.
                if (IPCorporateFolderManager.Instance.Enabled)
                {
                    tmp = IPCorporateFolderManager.Instance.FindFirstFile(tmp, string.Empty);
                    if (!Misc.Units.Misc.IsBlank(tmp))
                    {
                        _filename = tmp;
                        return;
                    }
                }
                else
                {
                    _filename = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetServiceThrowIfMissing<IFilePath>().ResolveApplicationFilePath(Path.GetFileName(tmp), true);    
                }
            }
        }

        public bool Visible { get; set; }

        public int DefaultFontSize { get; set; }

        public static bool OnTop
        {
            get { return _onTop; }
            set { _onTop = value; }
        }

        public CrossPlotOverlayBase()
        {
            _lines = new ArrayList();
            _dataLabels = new ArrayList();
            // 11 is the font size used for line text when OverlayOptions does not override the
            // styling.
            DefaultFontSize = 11;
        }

        public CrossPlotOverlayLine NewLine()
        {
            var retVal = new CrossPlotOverlayLine();
            _lines.Add(retVal);
            return retVal;
        }

        /// <summary>
        /// ArrayList.RemoveAt throws ArgumentOutOfRangeException for a bad index, unlike the check
        /// in GetLine.
        /// </summary>
        public void RemoveLine(int index)
        {
            _lines.RemoveAt(index);
        }

        /// <summary>
        /// ArrayList.Remove does nothing when the line is not in the list.
        /// </summary>
        public void RemoveLine(CrossPlotOverlayLine line)
        {
            _lines.Remove(line);
        }

        public CrossPlotOverlayLabel NewDataLabel()
        {
            var retVal = new CrossPlotOverlayLabel();
            _dataLabels.Add(retVal);
            return retVal;
        }

        public void RemoveDataLabel(int index)
        {
            _dataLabels.RemoveAt(index);
        }

        public void RemoveDataLabel(CrossPlotOverlayLabel label)
        {
            _dataLabels.Remove(label);
        }

        public void BeginRender(CrossPlotBase Xplot)
        {
        }

        /// <summary>
        /// Draws nothing, not even the labels, when there are no lines.
        /// </summary>
        public void Render(CrossPlotBase Xplot)
        {
            int x4, y4, i;
            int dx = 0; 
            int dy = 0;
            IPCanvas canvas = Xplot.MetaCanvas;

            try
            {
                if (LineCount < 1)
                {
                    return;
                }

                TColor dataLabelColor = TColor.BLACK;
                bool overridden = false;
                ((ICanvas)canvas).SelectClipRect(Xplot.Coord.Left + 1, Xplot.Coord.Top + 1, Xplot.Coord.Right - 1, Xplot.Coord.Bottom - 1);
                canvas.Brush.Style = AppConstants.Gdi.BrushStyle.Clear;
                canvas.Pen.Width = 1;
                canvas.Font.Size = Xplot.DefaultFontSize - 1;
                canvas.Font.Name = CrossPlotBase.DefaultFont;

                for (i = 0; i <= LineCount - 1; ++i)
                {
                    CrossPlotOverlayLine line = GetLine(i);
                    // x4 and y4 hold the previous vertex in pixels. For the first vertex they
                    // start at vertex 1 when the line has more than one point, so its marker
                    // follows the first segment's direction.
                    int startPoint = line.PointCount > 1 ? 1 : 0;
                    x4 = Xplot.XAxis.GetPixelValueAt(line[startPoint].X);
                    y4 = Xplot.YAxis.GetPixelValueAt(line[startPoint].Y);
                    // overridden ends up true only when the line's own styles were used, and then
                    // the title and data labels keep their own colors. Only the last line's
                    // setting reaches the label code below.
                    if (Xplot.OverlayOptions != null && Xplot.OverlayOptions.DoOverride) 
                    {
                        overridden = false; 
                        canvas.Pen.Color = Xplot.OverlayOptions.LineColor;
                        canvas.Font.Color = Xplot.OverlayOptions.LineColor;
                        canvas.Pen.Width = Xplot.OverlayOptions.LineWidth;
                        canvas.Font.Size = Xplot.OverlayOptions.DefaultFontSize;
                        dataLabelColor = Xplot.OverlayOptions.DataLabelColor;
                    }
                    else 
                    { 
                        overridden = true; 
                        canvas.Pen.Color = line.Color;
                        canvas.Font.Color = line.Color;
                        canvas.Pen.Width = line.LineWidth;
                        canvas.Font.Size = DefaultFontSize;
                        dataLabelColor = global::FENVITEC.Utils.Units.Misc.ColToTCol("DarkGray");
                    }

                    bool firstPoint = true;
                    for (int j = 0; j <= line.PointCount - 1; ++j)
                    {
                        int x3 = Xplot.XAxis.GetPixelValueAt(line[j].X);
                        int y3 = Xplot.YAxis.GetPixelValueAt(line[j].Y);
                        if (firstPoint)
                        {
                            // Instead of a segment, the first vertex gets the line's name,
                            // right-aligned 3 pixels to its left.
                            MiscGraphics.Units.MiscGraphics.PlotTextWithAlignment(canvas, x3 - 3, y3, "Right", "Middle", line.Name);
                            firstPoint = false;
                        }
                        else
                        {
                            ((ICanvas)canvas).MoveTo(x4, y4);
                            ((ICanvas)canvas).LineTo(x3, y3);
                        }
                        // PointType "-" means no marker. Every other type gets a tick reaching up
                        // to 5 pixels each way from the vertex, clamped to the plot frame.
                        if (line[j].PointType != "-")
                        {
                            // Vertical and horizontal segments are handled apart because the
                            // general formula divides by the x difference or by the squared slope.
                            // For slope m, the general case gives dx = 5|m| / √(1 + m²) and dy = 5
                            // / √(1 + m²); slope 1 gives dx = dy = round(3.54) = 4.
                            if (x4 == x3)
                            {
                                dx = 5;
                                dy = 0;
                            }
                            else if (y4 == y3)
                            {
                                dx = 0;
                                dy = 5;
                            }
                            else
                            {
                                float pow = (float)System.Math.Pow((y4 - (double)y3) / (x4 - (double)x3), 2.0);
                                dx = (int)System.Math.Round(5.0 / System.Math.Sqrt(1.0 + 1.0 / pow));
                                dy = (int)System.Math.Round(5.0 / System.Math.Sqrt(1 + pow));
                            }

                            ((ICanvas)canvas).MoveTo(Misc.Units.Misc.MaxOf(x3 - dx, Xplot.Coord.Left), Misc.Units.Misc.MaxOf(y3 - dy, Xplot.Coord.Top));
                            ((ICanvas)canvas).LineTo(Misc.Units.Misc.MinOf(x3 + dx, Xplot.Coord.Right), Misc.Units.Misc.MinOf(y3 + dy, Xplot.Coord.Bottom));
                        }
                        // Marker text is the PointType itself, drawn at the tick's end for every
                        // type other than "TICK" and "-".
                        if (line[j].PointType != "TICK" && line[j].PointType != "-")
                        {
                            MiscGraphics.Units.MiscGraphics.PlotTextWithAlignment(canvas, x3 + dx, y3 + dy, "Left", "Center", 
                                line[j].PointType);
                        }

                        // The current vertex becomes the previous one for the next segment and
                        // tick.
                        x4 = x3;
                        y4 = y3;
                    }
                }

                //Plot Data Labels and Title Label
                canvas.Font.Color = dataLabelColor;
                // The title and data labels start in dataLabelColor, which comes from the last
                // line's styling. The title sits at the plot frame's bottom-left corner, 4 pixels
                // in and 2 pixels up.
                if (TitleLabel != null)
                {
                    MiscGraphics.Units.MiscGraphics.RotateFont(canvas, (int)System.Math.Round((double)TitleLabel.Rotation));
                    if (overridden)
                    {
                        canvas.Font.Color = TitleLabel.Color;
                    }

                    x4 = Xplot.Coord.Left + 4;
                    y4 = Xplot.Coord.Bottom - 2;
                    MiscGraphics.Units.MiscGraphics.PlotTextWithAlignment(canvas, x4, y4, "Left", "Bottom", TitleLabel.Text);
                }

                for (i = 0; i <= DataLabelCount - 1; ++i)
                {
                    MiscGraphics.Units.MiscGraphics.RotateFont(canvas, (int)System.Math.Round((double)GetDataLabel(i).Rotation));
                    if (overridden)
                    {
                        canvas.Font.Color = GetDataLabel(i).Color;
                    }

                    // Data label positions are in data units and are converted to pixels through
                    // the plot axes.
                    int x = Xplot.XAxis.GetPixelValueAt(GetDataLabel(i).Pos.X);
                    int y = Xplot.YAxis.GetPixelValueAt(GetDataLabel(i).Pos.Y);
                    MiscGraphics.Units.MiscGraphics.PlotTextWithAlignment(canvas, x, y, "Left", "Center", GetDataLabel(i).Text);
                }

                // Font rotation is reset so later text on the shared canvas is not rotated.
                MiscGraphics.Units.MiscGraphics.RotateFont(canvas, 0);
            }
            finally
            {
                ((ICanvas)canvas).ClearClipPolygon();
            }
        }

        public void EndRender(CrossPlotBase Xplot)
        {
        }
    }
}
