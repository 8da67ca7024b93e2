// Stand-in for Lyquidity.UtilityLibrary.Controls.RulerControl (not served by any registry): a
// ruler along one edge that paints its scale in centimetres from StartValue at the given zoom.
// MouseTrackingOn is kept but draws no mouse marker.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Lyquidity.UtilityLibrary.Controls
{
    public enum enumOrientation
    {
        orHorizontal,
        orVertical
    }

    /// <summary>The edge of the ruler its marks grow from.</summary>
    public enum enumRulerAlignment
    {
        raTopOrLeft,
        raBottomOrRight
    }

    public enum enumScaleMode
    {
        smCentimetres
    }

    public class RulerControl : Control
    {
        private double startValue;
        private double zoomFactor = 1;

        public RulerControl()
        {
            SetStyle(ControlStyles.UserPaint | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer | ControlStyles.ResizeRedraw, true);
            BackColor = SystemColors.Window;
            Divisions = 10;
            MajorInterval = 1;
            DivisionMarkFactor = 5;
            MiddleMarkFactor = 3;
        }

        public Border3DStyle BorderStyle { get; set; }

        public enumOrientation Orientation { get; set; }

        public enumRulerAlignment RulerAlignment { get; set; }

        public enumScaleMode ScaleMode { get; set; }

        /// <summary>Units between numbered marks.</summary>
        public int MajorInterval { get; set; }

        /// <summary>Marks between two numbered marks.</summary>
        public int Divisions { get; set; }

        /// <summary>A division mark is the ruler's depth divided by this.</summary>
        public int DivisionMarkFactor { get; set; }

        /// <summary>The mark half way between numbered marks is the ruler's depth divided by this.</summary>
        public int MiddleMarkFactor { get; set; }

        public bool MouseTrackingOn { get; set; }

        public bool VerticalNumbers { get; set; }

        /// <summary>The value shown at the ruler's start.</summary>
        public double StartValue
        {
            get { return startValue; }
            set { startValue = value; Invalidate(); }
        }

        public double ZoomFactor
        {
            get { return zoomFactor; }
            set { zoomFactor = value; Invalidate(); }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            bool horizontal = Orientation == enumOrientation.orHorizontal;
            int length = horizontal ? Width : Height;
            int depth = horizontal ? Height : Width;
            double pixelsPerUnit = (horizontal ? g.DpiX : g.DpiY) / 2.54 * ZoomFactor;
            int marks = Math.Max(1, Divisions);
            double step = pixelsPerUnit * Math.Max(1, MajorInterval) / marks;
            if (step < 2)
                return;
            int first = (int)Math.Floor(StartValue * pixelsPerUnit / step);
            using (var pen = new Pen(ForeColor))
            using (var brush = new SolidBrush(ForeColor))
            {
                for (int i = first; ; i++)
                {
                    float at = (float)(i * step - StartValue * pixelsPerUnit);
                    if (at > length)
                        break;
                    int index = ((i % marks) + marks) % marks;
                    int mark = index == 0 ? depth : index * 2 == marks ? depth / Math.Max(1, MiddleMarkFactor) : depth / Math.Max(1, DivisionMarkFactor);
                    float from = RulerAlignment == enumRulerAlignment.raTopOrLeft ? 0 : depth - mark;
                    if (horizontal)
                        g.DrawLine(pen, at, from, at, from + mark);
                    else
                        g.DrawLine(pen, from, at, from + mark, at);
                    if (index == 0)
                    {
                        string label = (i / marks * Math.Max(1, MajorInterval)).ToString();
                        if (horizontal)
                            g.DrawString(label, Font, brush, at + 1, 0);
                        else
                            g.DrawString(label, Font, brush, 0, at + 1);
                    }
                }
            }
            ControlPaint.DrawBorder3D(g, ClientRectangle, BorderStyle);
        }
    }
}
