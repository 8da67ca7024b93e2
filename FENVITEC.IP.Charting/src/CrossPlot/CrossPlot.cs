using System;
using System.Diagnostics;
using System.Drawing;
using Borland.Vcl;
using FENVITEC.IP.API.UI.CrossPlot;
using FENVITEC.IP.Services.Interfaces.Drawing;
using FENVITEC.IP.Utils.DelphiCompatibility;
using UtilsMisc = FENVITEC.Utils.Units.Misc;

namespace FENVITEC.IP.Charting.CrossPlot
{
   /// <summary>
   /// Formats the text in a cross plot
   /// </summary>
   public class CrossPlotLabel : IXplotRenderable, FENVITEC.IP.API.UI.CrossPlot.Internal.ICrossPlotRenderable, ICloneable
   {
      #region Data Members

      /// <summary>
      /// Specifies the point on the cross plot where the label will be positioned
      /// </summary>
      private PointF _position = new PointF();

      #endregion


      #region Constructors

      /// <summary>
      /// Initializes label toward the top left corner of the cross plot.
      /// </summary>
      public CrossPlotLabel()
         : this("", 0.0F, 0.0F)
      {
      }


      /// <summary>
      /// Initializes a the label [prefix] at the AChart Position (X,Y)
      /// </summary>
      /// <param name="prefix">Text proceding the label contents</param>
      /// <param name="x">x-coordinate on the chart</param>
      /// <param name="y">y-coordinate on the chart</param>
      public CrossPlotLabel(string prefix, float x, float y)
         : this(prefix, new PointF(x, y))
      {
      }


      /// <summary>
      /// Initializes rendering [RegressionLabel] at Point (X,Y) on the cross plot
      /// </summary>
      /// <param name="pt">Cross plot label position</param>
      public CrossPlotLabel(PointF pt)
         : this("", pt)
      {
      }


      /// <summary>
      /// Initializes rendering [RegressionLabel] at Point (X,Y) on the cross plot
      /// with the text [text]
      /// </summary>
      /// <param name="prefix">Text proceding the label contents</param>
      /// <param name="pt">cross plot location</param>
      public CrossPlotLabel(string prefix, PointF pt)
      {
         _position = pt;
         Text = "";
         Color = Colours.Black;
         Visible = true;
         Prefix = prefix;
      }
      #endregion


      #region Public Methods and Accessor Functions

      public bool ContainsPoint(float x, float y, float scaleX, float scaleY, bool LogX, bool LogY)
      {
         return ContainsPoint(new PointF(x, y), scaleX, scaleY, LogX, LogY);
      }


      /// <summary>
      /// Hit test in pixels. The chart distance is multiplied by the axis scale and must be within
      /// 6 pixels on both axes. The label must also be visible and have non-empty text.
      /// </summary>
      public bool ContainsPoint(PointF pt, float scaleX, float scaleY, bool LogX, bool LogY)
      {
         // find unit distance from point to label [in pixels]
         float unitPtDistX, unitPtDistY;

         //Xplot: Crash with regression parameters when using log axis
         if((scaleX == 0) || (scaleY == 0))
            return false;

         // The log distance is used only when both values are positive. If either is zero or
         // negative, the linear difference is used, which keeps Log10 from giving NaN or
         // -Infinity.
         if (LogX && (pt.X > 0.0) && (_position.X > 0.0F))
         {
            unitPtDistX = (float) (Math.Log10(pt.X) - Math.Log10(_position.X));
         }
         else
         {
            unitPtDistX = pt.X - _position.X;
         }

         if (LogY && (pt.Y > 0.0) && (_position.Y > 0.0F))
         {
            unitPtDistY = (float)(Math.Log10(pt.Y) - Math.Log10(_position.Y));
         }
         else
         {
            unitPtDistY = pt.Y - _position.Y;
         }

         //clicking area around regression label
         int onCirclexArea = 6;

         // Example: scaleX 100 and a log distance of 0.05 decades give 5 pixels, which is inside
         // the 6-pixel area.
         return ((Text != null) && (DelphiStringRoutines.NotEqual(Text, ""))
            && Visible
            && (Math.Abs(unitPtDistX * scaleX) <= onCirclexArea)
            && (Math.Abs(unitPtDistY * scaleY) <= onCirclexArea));
      }


      /// Returns coordinates of the label
      public PointF Position
      {
         get
         {
            return _position;
         }

         set
         {
            _position = value;
         }
      }


      /// <summary>
      /// Returns the text of the label
      /// </summary>
      public string Text { get; set; }

      /// <summary>
      /// Whether or not to display the label
      /// </summary>
      public bool Visible { get; set; }

      /// <summary>
      /// Returns color of text
      /// </summary>
      public TColor Color { get; set; }

      /// <summary>
      /// Returns the  value of the prefix to prepend to the label text
      /// </summary>
      public string Prefix { get; set; }

      /// <summary>
      /// Defines operations that are performed to render the object.
      /// </summary>
      /// <param name="Xplot">The cross plot on which the object is renderered.</param>
      public virtual void BeginRender(CrossPlotBase Xplot)
      {
      }


      /// <summary>
      /// Defines operations that are performed to render the object.
      /// </summary>
      /// <param name="Xplot">The cross plot on which the object is rendered.</param>
      public virtual void Render(CrossPlotBase Xplot)
      {
         if (Visible)
         {
            Xplot.MetaCanvas.Font.Size = Xplot.DefaultFontSize;
            Xplot.MetaCanvas.Font.Color = Color;
            Xplot.MetaCanvas.Brush.Style = AppConstants.Gdi.BrushStyle.Transparent;

            // Position is in chart units and is turned into pixels at draw time, so the label
            // follows zooms and changes of axis.
            Point unitPt = Xplot.ChartToPixel(_position.X, _position.Y);
            Xplot.MetaCanvas.TextOut(unitPt.X, unitPt.Y, Prefix + Text);
         }
      }


      /// <summary>
      /// Defines operations that are performed to render the object.
      /// </summary>
      /// <param name="Xplot">The cross plot on which the object is rendered.</param>
      public virtual void EndRender(CrossPlotBase Xplot)
      {
      }


      /// <summary>
      /// Returns a copy of the label, including its prefix.
      /// </summary>
      public virtual object Clone()
      {
         return new CrossPlotLabel
         {
            _position = _position,
            Text = Text,
            Prefix = Prefix,
            Visible = Visible,
            Color = Color
         };
      }


      public virtual void Serialize(System.Xml.XmlTextWriter writer)
      {
         writer.WriteStartElement("Label");

         writer.WriteAttributeString("X", System.Xml.XmlConvert.ToString(Position.X));
         writer.WriteAttributeString("Y", System.Xml.XmlConvert.ToString(Position.Y));
         writer.WriteAttributeString("Visible", Visible.ToString());
         writer.WriteAttributeString("Prefix", Prefix);
         writer.WriteString(Text);

         writer.WriteEndElement();
      }

      public virtual void DeSerialize(System.Xml.XmlTextReader reader)
      {
         if (reader.Name != "Label")
            return;

         try
         {
            float x = System.Xml.XmlConvert.ToSingle(reader.GetAttribute("X"));
            float y = System.Xml.XmlConvert.ToSingle(reader.GetAttribute("Y"));

            // When the attribute is missing, GetAttribute returns null, which is not "", so
            // Visible becomes false. Only an empty attribute keeps the current value.
            if (reader.GetAttribute("Visible") != "")
            {
               Visible = (reader.GetAttribute("Visible") == bool.TrueString);
            }

            Prefix = reader.GetAttribute("Prefix");

            // ReadString moves the reader past the text. It is called last so that all attributes
            // are read first.
            Text = reader.ReadString();

            // Position is set only after every read succeeds. A bad X or Y leaves the old position
            // and is only traced.
            Position = new PointF(x, y);
         }
         catch (Exception e)
         {
            Trace.WriteLine("Reading Regression Label: " + e.Message);
         }
      }
      #endregion
   }


   /// <summary>
   /// Formats the text in a cross plot
   /// </summary>
   public class CrossPlotAnnotationLabel : CrossPlotLabel
   {
      /// <summary>
      /// Colour value meaning that no background is drawn
      /// </summary>
      private const TColor UndefinedColour = (TColor)0x1FFFFFFF;

      #region Constructors

      /// <summary>
      /// Initializes label toward the top left corner of the cross plot.
      /// </summary>
      public CrossPlotAnnotationLabel()
         : this("", 0.0F, 0.0F)
      {
      }


      /// <summary>
      /// Initializes a the label [prefix] at the AChart Position (X,Y)
      /// </summary>
      /// <param name="prefix">Text proceding the label contents</param>
      /// <param name="x">x-coordinate on the chart</param>
      /// <param name="y">y-coordinate on the chart</param>
      public CrossPlotAnnotationLabel(string prefix, float x, float y)
         : this(prefix, new PointF(x, y))
      {
      }


      /// <summary>
      /// Initializes rendering [RegressionLabel] at Point (X,Y) on the cross plot
      /// </summary>
      /// <param name="pt">Cross plot label position</param>
      public CrossPlotAnnotationLabel(PointF pt)
         : this("", pt)
      {
      }


      /// <summary>
      /// Initializes rendering [RegressionLabel] at Point (X,Y) on the cross plot
      /// with the text [text]
      /// </summary>
      /// <param name="prefix">Text proceding the label contents</param>
      /// <param name="pt">cross plot location</param>
      public CrossPlotAnnotationLabel(string prefix, PointF pt)
         : base(prefix, pt)
      {
         // This colour value means "no background" and is checked when the label is drawn.
         Size = 10;
         BackgroundColor = UndefinedColour;
         Font = CrossPlotBase.DefaultFont;
         Rotation = 0;
      }

      #endregion


      #region Public Methods and Accessor Functions

      /// <summary>
      /// Specifies the font used to display the label
      /// </summary>
      public string Font { get; set; }

      /// <summary>
      /// Returns size of text
      /// </summary>
      public int Size { get; set; }

      /// <summary>
      /// Returns colour of background behind text
      /// </summary>
      public TColor BackgroundColor { get; set; }

      public bool Bold { get; set; }

      public bool Italic { get; set; }

      public bool Underline { get; set; }

      public int Rotation { get; set; }

      /// <summary>
      /// Defines operations that are performed to render the object.
      /// </summary>
      /// <param name="Xplot">The cross plot on which the object is rendered.</param>
      public override void Render(CrossPlotBase Xplot)
      {
         if (!Visible)
            return;

         Xplot.MetaCanvas.Font.Name = Font;
         Xplot.MetaCanvas.Font.Size = Size;
         Xplot.MetaCanvas.Font.Color = Color;
         Xplot.MetaCanvas.Font.Style = new TFontStyles();
         if( Bold )
            Xplot.MetaCanvas.Font.Style |= TFontStyles.fsBold ;
         if( Italic )
            Xplot.MetaCanvas.Font.Style |= TFontStyles.fsItalic;
         if( Underline )
            Xplot.MetaCanvas.Font.Style |= TFontStyles.fsUnderline;

         ((ICanvas)Xplot.MetaCanvas).RotateFont(Rotation);


         // Only a real colour gets a solid fill. The sentinel draws with a transparent brush, so
         // its colour value is never seen.
         if (BackgroundColor != UndefinedColour)
         {
            Xplot.MetaCanvas.Brush.Style = AppConstants.Gdi.BrushStyle.Solid;
         }
         else
         {
            Xplot.MetaCanvas.Brush.Style = AppConstants.Gdi.BrushStyle.Transparent;
         }


         Xplot.MetaCanvas.Brush.Color = BackgroundColor;

         Point unitPt = Xplot.ChartToPixel(Position.X, Position.Y);
         Xplot.MetaCanvas.TextOut(unitPt.X, unitPt.Y, Prefix + Text);

         ((ICanvas)Xplot.MetaCanvas).RotateFont(0);

         Xplot.MetaCanvas.Brush.Style = AppConstants.Gdi.BrushStyle.Transparent;
         Xplot.MetaCanvas.Font.Name = CrossPlotBase.DefaultFont;
      }

      /// <summary>
      /// Overrides the base Clone, so code calling it through ICloneable or a CrossPlotLabel
      /// reference gets a full copy of the annotation label.
      /// </summary>
      public override object Clone()
      {
         return new CrossPlotAnnotationLabel
         {
            Position = Position,
            Text = Text,
            Prefix = Prefix,
            Visible = Visible,
            Color = Color,
            Size = Size,
            BackgroundColor = BackgroundColor,
            Font = Font,
            Bold = Bold,
            Italic = Italic,
            Underline = Underline,
            Rotation = Rotation
         };
      }


      public override void Serialize(System.Xml.XmlTextWriter writer)
      {
         writer.WriteStartElement("AnnotationLabel");

         writer.WriteAttributeString("X", System.Xml.XmlConvert.ToString(Position.X));
         writer.WriteAttributeString("Y", System.Xml.XmlConvert.ToString(Position.Y));
         writer.WriteAttributeString("Visible", Visible.ToString());
         writer.WriteAttributeString("Prefix", Prefix);
         writer.WriteAttributeString("Size", Size.ToString());
         // Colours are written as text through TColToCol and read back with ColToTCol, so the
         // sentinel background must survive that round trip.
         writer.WriteAttributeString("Color", UtilsMisc.TColToCol(Color));
         writer.WriteAttributeString("BackgroundColor", UtilsMisc.TColToCol(BackgroundColor));
         writer.WriteAttributeString("Font", Font);
         writer.WriteAttributeString("Bold", Bold.ToString());
         writer.WriteAttributeString("Italic", Italic.ToString());
         writer.WriteAttributeString("Underline", Underline.ToString());
         writer.WriteAttributeString("Rotation", Rotation.ToString());
         writer.WriteString(Text);

         writer.WriteEndElement();
      }

      public override void DeSerialize(System.Xml.XmlTextReader reader)
      {
         if (reader.Name != "AnnotationLabel")
            return;

         try
         {
            float x = System.Xml.XmlConvert.ToSingle(reader.GetAttribute("X"));
            float y = System.Xml.XmlConvert.ToSingle(reader.GetAttribute("Y"));

            if (reader.GetAttribute("Visible") != "")
            {
               Visible = (reader.GetAttribute("Visible") == bool.TrueString);
            }

            Prefix = reader.GetAttribute("Prefix");

            Position = new PointF(x, y);

            // Size and Rotation are parsed with StrToInt. A missing or invalid value throws, which
            // is traced, and the fields after it are left unchanged.
            Size = Misc.Units.Misc.StrToInt(reader.GetAttribute("Size"));
            Color = UtilsMisc.ColToTCol(reader.GetAttribute("Color"));
            BackgroundColor = UtilsMisc.ColToTCol(reader.GetAttribute("BackgroundColor"));
            Font = reader.GetAttribute("Font");

            if( reader.GetAttribute("Bold") != "")
            {
               Bold = (reader.GetAttribute("Bold") == bool.TrueString);
            }

            if( reader.GetAttribute("Italic") != "")
            {
               Italic = (reader.GetAttribute("Italic") == bool.TrueString);
            }

            if (reader.GetAttribute("Underline") != "")
            {
               Underline = (reader.GetAttribute("Underline") == bool.TrueString);
            }

            Rotation = Misc.Units.Misc.StrToInt(reader.GetAttribute("Rotation"));
            Text = reader.ReadString();
         }
         catch (Exception e)
         {
            Trace.WriteLine("Reading Annotation Label: " + e.Message);
         }
      }
      #endregion
   }


   /// <summary>
   /// Provides methods for calculating area values
   /// </summary>
   public class CrossPlotArea : IXplotRenderable, FENVITEC.IP.API.UI.CrossPlot.Internal.ICrossPlotRenderable, ICloneable

   {
      /// <summary>
      /// The x Chart Values, the polygon is built from
      /// </summary>
      private float[] xvalue;

      private float[] yvalue;

      private float[] slope;

      private float[] inter;

      private double meanXDataValue;

      private double meanYDataValue;

      public TColor AreaColor;

      public float ResultVal;
      #region Public Methods
      /// <summary>
      /// Returns the x Chart coordinates of the polygon
      /// </summary>
      public float[] Xvalue
      {
         get { return xvalue; }
         set { xvalue = value; }
      }


      /// <summary>
      /// Returns the y Chart coordinates of the polygon
      /// </summary>
      public float[] Yvalue
      {
         get { return yvalue; }
         set { yvalue = value; }
      }

      public float[] Slope
      {
         get { return slope; }
         set { slope = value; }
      }

      public float[] Inter
      {
         get { return inter; }
         set { inter = value; }
      }

      public int NumPts { get; set; }

      /// <summary>
      /// Initial size of the X and Y value arrays
      /// </summary>
      public int Arraysize { get; set; }

      public string ResultTextVal { get; set; }

      public CrossPlotArea()
      {
         NumPts = 0;
         // Six slots hold five points, because index 0 is the copy of point 1.
         Arraysize = 6;

         Array.Resize<float>(ref xvalue, Arraysize);
         Array.Resize<float>(ref yvalue, Arraysize);
         Array.Resize<float>(ref slope, Arraysize);
         Array.Resize<float>(ref inter, Arraysize);

         AreaColor = Colours.Red;
         ResultTextVal = "";
      }


      /// <summary>
      /// Sets all array references to null for destruction
      /// </summary>
      public virtual void Dispose()
      {
         Xvalue = null;
         Yvalue = null;
         Slope = null;
         Inter = null;
      }


      /// <summary>
      /// Adds one value in the form the mean needs: log10 for geometric, the reciprocal for
      /// harmonic, the raw value for arithmetic. A harmonic value of 0 is added as 0, not as a
      /// reciprocal.
      /// </summary>
      private void MeanSums(float valueToAdd, MeanMethod meanMethod, ref double CurrentSum)
      {
         switch (meanMethod)
         {
            case MeanMethod.Geometric:
               // can't take log of zero or any negative, so check for it
               if (valueToAdd <= 0.0)
                  throw new MeanCalculationException(
                     "Values have to be greater than zero when using geometric mean");

               valueToAdd = (float)(float)Math.Log10(valueToAdd);
               break;

            case MeanMethod.Harmonic:
               if (valueToAdd != 0.0)
               {
                  valueToAdd = 1.0F / valueToAdd;
               }
               break;
            case MeanMethod.Arithmetic:
               //no operation required
               break;
         }
         CurrentSum = CurrentSum + valueToAdd;
      }

      /// <summary>
      /// Turns the sum into the mean. Example of geometric: values 10 and 1000 sum to 1+3=4 in
      /// log10, and 10^(4/2) = 100. Harmonic checks only for a zero sum, so zero values are still
      /// counted in n.
      /// </summary>
      private void
         FinalCalcForMean(int numOfValues, MeanMethod meanMethod, ref double sumAndmean)
      {
         switch (meanMethod)
         {
            case MeanMethod.Arithmetic:
               if (numOfValues < 1)
                  throw new
                     MeanCalculationException(
                     "No values in area when calculating arithmetic mean");

               sumAndmean = sumAndmean / numOfValues;
               break;

            case MeanMethod.Geometric:
               if (numOfValues < 1)
                  throw new
                     MeanCalculationException(
                     "No values in area when calculating geometric mean");

               sumAndmean = Math.Pow(10, sumAndmean / numOfValues);
               break;

            case MeanMethod.Harmonic:
               if (sumAndmean == 0)
                  throw new MeanCalculationException
                     ("Divide by zero error as the sum of the values equal zero when calculating Harmonic mean");

               sumAndmean = numOfValues / sumAndmean;
               break;
         }
      }

      /// <summary>
      /// Grows by one slot at a time, so each added point past the initial size copies all four
      /// arrays.
      /// </summary>
      private void CheckArraySizes()
      {
         // ensure we have appropriate sized arrays
         if (NumPts + 1 > Arraysize)
         {
            ++Arraysize; //Increments the value of the operand by 1.
            Array.Resize<float>(ref xvalue, Arraysize);
            Array.Resize<float>(ref yvalue, Arraysize);
            Array.Resize<float>(ref slope, Arraysize);
            Array.Resize<float>(ref inter, Arraysize);
         }
      }

      private void CalculateEquationOfLine(int pointIndex1, int pointIndex2)
      {
         // now get the correct slopes, etc
         if (Xvalue[pointIndex1] == Xvalue[pointIndex2])
         {
            Slope[pointIndex1] = 999999f; // dummy slope
         }
         else
         {
            // normal situation
            Slope[pointIndex1] = (Yvalue[pointIndex1] - Yvalue[pointIndex2])
                                 / (Xvalue[pointIndex1] - Xvalue[pointIndex2]);
         }

         // equation for intercept
         Inter[pointIndex1] = Yvalue[pointIndex2] - Slope[pointIndex1] * Xvalue[pointIndex2];
      }

      /// <summary>
      /// Add a point to polygon
      /// </summary>      
      public void AddPoint(float X, float Y)
      {
         // NumPts is incremented first, because point n is stored at index n and index 0 is
         // reserved.
         ++NumPts;

         CheckArraySizes();

         Xvalue[NumPts] = X;
         Yvalue[NumPts] = Y;

         // The first point is also copied to index 0, which the closing edge uses.
         if (NumPts == 1)
         {
            Xvalue[0] = X;
            Yvalue[0] = Y;
         }

         if (NumPts > 1)
         {
            // Example: the third point adds edge 2→3 and then the closing edge 3→1 in slot 0.
            CalculateEquationOfLine(NumPts - 1, NumPts);
         }

         if (NumPts > 2)
         {
            CalculateEquationOfLine(0, NumPts);
         }
      }

      /// <summary>
      /// Inserts a point in the polygon.
      /// </summary>      
      public void InsertPoint(int index, float X, float Y)
      {
         // An index at or past the end appends. An index below 1 is set to 1, so slot 0 is never
         // overwritten by the shift.
         if (index >= NumPts)
         {
            AddPoint(X, Y);
            return;
         }

         ++NumPts;
         CheckArraySizes();

         if (index < 1)
         {
            index = 1;
         }

         // Shifting from the top down keeps each value from being overwritten before it has moved.
         for (int pointNumber = NumPts; pointNumber >= index; --pointNumber)
         {
            Xvalue[pointNumber] = Xvalue[pointNumber - 1];
            Yvalue[pointNumber] = Yvalue[pointNumber - 1];
         }

         Xvalue[index] = X;
         Yvalue[index] = Y;

         if (index == 1)
         {
            Xvalue[0] = X;
            Yvalue[0] = Y;
         }

         // All edges are recalculated, because every point after the insert has moved up one
         // index.
         for (int pointNumber = 2; pointNumber <= NumPts; ++pointNumber)
         {
            CalculateEquationOfLine(pointNumber - 1, pointNumber);
         }

         CalculateEquationOfLine(0, NumPts);
      }

      /// <summary>
      /// Move the point in the polygon to new x and y chart coordinates
      /// </summary>      
      public void UpdatePoint(int Num, float X, float Y)
      {
         // Num 0 is not rejected and would change only the copy in slot 0.
         if (Num > NumPts)
            return;

         // update the stored values at this point
         Xvalue[Num] = X;
         Yvalue[Num] = Y;

         // Point 1 is also stored at index 0, so the two must be moved together.
         if (Num == 1)
         {
            Xvalue[0] = X;
            Yvalue[0] = Y;
         }

         if (Num > 1)
         {
            if (Xvalue[Num - 1] == Xvalue[Num])
            {
               Slope[Num - 1] = 999999f; // dummy slope
            }
            else
            {
               Slope[Num - 1] = (Yvalue[Num - 1] - Yvalue[Num]) / (Xvalue[Num - 1] - Xvalue[Num]);
            }

            Inter[Num - 1] = Yvalue[Num] - Slope[Num - 1] * Xvalue[Num];
         }

         if (Num < NumPts)
         {
            if (Xvalue[Num + 1] == Xvalue[Num])
            {
               Slope[Num] = 999999f; // dummy slope
            }
            else
            {
               Slope[Num] = (Yvalue[Num] - Yvalue[Num + 1]) / (Xvalue[Num] - Xvalue[Num + 1]);
            }

            // The intercept uses point Num rather than Num+1. Both lie on the same line, so the
            // result matches.
            Inter[Num] = Yvalue[Num] - Slope[Num] * Xvalue[Num];
         }

         if (Num == NumPts || Num == 1)
         {
            if (Xvalue[0] == Xvalue[NumPts])
            {
               Slope[0] = 999999f; // dummy slope
            }
            else
               Slope[0] = (Yvalue[0] - Yvalue[NumPts]) / (Xvalue[0] - Xvalue[NumPts]);

            Inter[0] = Yvalue[0] - Slope[0] * Xvalue[0];
         }
         // The mean no longer matches the moved polygon, so it is hidden until it is calculated
         // again.
         DrawMeanPoint = false;
      }

      /// <summary>
      /// Returns True if the point is in the polygon
      /// </summary>
      public bool PointInArea(float X, float Y)
      {
         // Fewer than three points make no area, so nothing is inside.
         if (NumPts < 3)
            return false;

         // Ray casting: counts the edges crossed strictly above the point at this X. An odd count
         // means the point is inside. Because the X tests are strict, a point exactly on a vertex
         // X is not counted for that edge.
         int Count = 0;   // Odd count means point is in the polygon

         for (int pointNumber = 1; pointNumber <= NumPts - 1; ++pointNumber)
         {
            if ((X > Xvalue[pointNumber] && X < Xvalue[pointNumber + 1]) ||
                (X < Xvalue[pointNumber] && X > Xvalue[pointNumber + 1]))
            {
               float yy = Slope[pointNumber] * X + Inter[pointNumber];
               if (yy > Y)
                  ++Count;
            }
         }

         // Last line entered by last point and 1st point
         if ((((X > Xvalue[0]) && (X < Xvalue[NumPts]))) ||
             (((X < Xvalue[0]) && (X > Xvalue[NumPts]))))
         {
            float yy = Slope[0] * X + Inter[0];
            if (yy > Y)
            {
               ++Count;
            }
         }

         return ((Count % 2) > 0);
      }

      /// <summary>
      /// Returns the clone of the current Polygon
      /// </summary>
      public object Clone()
      {
         // System.Object.MemberwiseClone() provides a cloning operation for 
         // value types. Since this class has reference types, 
         // we must implement deep copying by creating a new instance
         var clonedObject = MemberwiseClone() as CrossPlotArea;
         // The arrays are copied so that the clone's points can be edited without changing the
         // original.
         clonedObject.Inter = (float[])Inter.Clone();
         clonedObject.Slope = (float[])Slope.Clone();
         clonedObject.Xvalue = (float[])Xvalue.Clone();
         clonedObject.Yvalue = (float[])Yvalue.Clone();
         return clonedObject;
      }

      #endregion

      #region Public Mean Methods

      /// <summary>
      /// Calculate the mean values of the Curves provided inside the polygon
      /// </summary>
      /// <param name="Xvalues">Chart Xvalues from the high curve</param>
      /// <param name="Yvalues">Chart Yvalues from the high curve</param> 
      public void CalculateMean(float[] Xvalues, float[] Yvalues,
                                MeanMethod XMeanMethod, MeanMethod YMeanMethod,
                                bool XAxis_IsLog, bool YAxis_IsLog)
      {
         // counter used in ParityPlot and XPlot
         int N = Math.Min(Xvalues.Length, Yvalues.Length);

         // Reset the value of MeanX and MeanY
         MeanXDataValue = 0.0F;
         MeanYDataValue = 0.0F;

         NumRegValues = 0;  // Number of values used in regression calculation

         try
         {
            for (int pointNumber = 0; pointNumber <= N - 1; ++pointNumber)
            {
               // is the point inside the regression area ?
               if (PointInArea(Xvalues[pointNumber], Yvalues[pointNumber]))
               {
                  ++NumRegValues;

                  float xMeanValue = Xvalues[pointNumber];
                  if (XAxis_IsLog)
                  {
                     xMeanValue = (float)(float)Math.Pow(10, xMeanValue);
                  }

                  MeanSums(xMeanValue, XMeanMethod, ref meanXDataValue);
                  float yMeanValue = Yvalues[pointNumber];
                  if (YAxis_IsLog)
                  {
                     yMeanValue = (float)(float)Math.Pow(10, yMeanValue);
                  }

                  MeanSums(yMeanValue, YMeanMethod, ref meanYDataValue);
               }
            }
            //Calculate the final actuall mean values
            FinalCalcForMean(NumRegValues, XMeanMethod, ref meanXDataValue);
            FinalCalcForMean(NumRegValues, YMeanMethod, ref meanYDataValue);
         }
         finally
         {
            // if region is empty, return 0's for means
            if (double.IsNaN(MeanXDataValue))
               MeanXDataValue = 0;
            if (double.IsNaN(MeanYDataValue))
               MeanYDataValue = 0;
         }
      }

      #endregion

      #region IXplotRenderable Members
      /// <summary>
      /// Gets or sets the Mean X chart value
      /// </summary>
      public double MeanXDataValue
      {
         get { return meanXDataValue; }
         set { meanXDataValue = value; }
      }

      /// <summary>
      /// Gets or sets the Mean Y chart value
      /// </summary>
      public double MeanYDataValue
      {
         get { return meanYDataValue; }
         set { meanYDataValue = value; }
      }

      /// <summary>
      /// Gets or sets a bool indicating if the mean point should be drawn.
      /// </summary>
      public bool DrawMeanPoint { get; set; }

      public bool DrawClosed { get; set; }

      /// <summary>
      /// Gets or sets the number of values inside the area used in the mean calculation.
      /// </summary>
      public int NumRegValues { get; set; }

      public void BeginRender(CrossPlotBase Xplot)
      {
      }

      public void Render(CrossPlotBase Xplot)
      {
         // Draws the edges from point 1 to NumPts. The closing edge is drawn only when DrawClosed
         // is set.
         for (int pointNumber = 1; pointNumber <= NumPts - 1; ++pointNumber)
         {
            // convert chart coordinates to pixels 
            int X1 = Xplot.XAxis.GetPixelValueAt(Xvalue[pointNumber], true);
            int Y1 = Xplot.YAxis.GetPixelValueAt(Yvalue[pointNumber], true);
            int X2 = Xplot.XAxis.GetPixelValueAt(Xvalue[pointNumber + 1], true);
            int Y2 = Xplot.YAxis.GetPixelValueAt(Yvalue[pointNumber + 1], true);

            Xplot.DrawLine(X1, Y1, X2, Y2, true, !DrawClosed, AreaColor);
         }

         // now connect up the end points
         if (DrawClosed)
         {
            // convert chart coordinates to pixels 
            int X1 = Xplot.XAxis.GetPixelValueAt(Xvalue[NumPts], true);
            int Y1 = Xplot.YAxis.GetPixelValueAt(Yvalue[NumPts], true);
            int X2 = Xplot.XAxis.GetPixelValueAt(Xvalue[0], true);
            int Y2 = Xplot.YAxis.GetPixelValueAt(Yvalue[0], true);

            Xplot.DrawLine(X1, Y1, X2, Y2, true, false, AreaColor);
         }

         if (DrawMeanPoint)
         {
            // draw mean point with surrounding marker
            int X = Xplot.XAxis.GetPixelValueAt((float)MeanXDataValue);
            int Y = Xplot.YAxis.GetPixelValueAt((float)MeanYDataValue);

            ((ICanvas)Xplot.MetaCanvas).Rectangle(X - 2, Y - 2, X + 2, Y + 2);
            ((ICanvas)Xplot.MetaCanvas).Rectangle(X - 1, Y - 1, X + 1, Y + 1);
         }
      }

      public void EndRender(CrossPlotBase Xplot)
      {
      }

      /// <summary>
      /// Writes only points 1 to NumPts. Slot 0 and the edge equations are rebuilt by AddPoint when
      /// the file is read back.
      /// </summary>
      public void Serialize(System.Xml.XmlTextWriter writer)
      {
         writer.WriteStartElement("Area");
         writer.WriteStartElement("Points");
         for (int i = 1; i <= NumPts; ++i)
         {
            writer.WriteStartElement("Point");
            // ToString uses the current culture. Deserialize reads with Convert.ToSingle, which
            // uses the same culture, so the file reads back only under matching regional settings.
            writer.WriteElementString("X", Xvalue[i].ToString());
            writer.WriteElementString("Y", Yvalue[i].ToString());
            writer.WriteEndElement();
         }

         writer.WriteEndElement();

         writer.WriteElementString("Color", Borland.Vcl.Units.SysUtils.IntToStr((int)AreaColor));
         writer.WriteElementString("ResultValue", ResultVal.ToString());
         writer.WriteElementString("ResultTextValue", ResultTextVal);
         writer.WriteEndElement();
      }

      /// <summary>
      /// Reads forward until the Area end tag. Points are appended to any that already exist, so
      /// call this on an empty area.
      /// </summary>
      public void Deserialize(System.Xml.XmlTextReader reader)
      {
         if (reader.Name == "Area")
         {
            do
            {
               if (!reader.Read())
                  return;

               if (reader.Name == "Points")
               {
                  if (reader.IsEmptyElement == false)
                  {
                     do
                     {
                        if (!reader.Read())
                           return;

                        if (reader.Name == "Point" && (reader.IsStartElement()))
                        {
                           if (!reader.Read())
                              return;

                           // If X or Y is missing, the point is still added with 0 for that value.
                           float X = 0, Y = 0;

                           if (reader.Name == "X")
                           {
                              X = Convert.ToSingle(reader.ReadElementString());
                           }

                           if (reader.Name == "Y")
                           {
                              Y = Convert.ToSingle(reader.ReadElementString());
                           }

                           AddPoint(X, Y);
                        }
                     } while (reader.Name != "Points");
                  }
               }

               if (reader.Name == "Color")
               {
                  string s = reader.ReadElementString();

                  if (DelphiStringRoutines.NotEqual(s, ""))
                     AreaColor = (TColor)Convert.ToInt32(s);
               }

               if (reader.Name == "ResultValue")
               {
                  ResultVal = Convert.ToSingle(reader.ReadElementString());
               }

               if (reader.Name == "ResultTextValue")
               {
                  ResultTextVal = reader.ReadElementString();
               }
            } while (reader.Name != "Area");
         }
      }
      #endregion
   }

   /// <summary>
   /// Defines a collection of <see cref="CrossPlotArea">PolygonClass</see> objects
   /// </summary>
   public class CrossPlotAreaList : System.Collections.ArrayList
   {
      public CrossPlotAreaList()
      {
      }


      public CrossPlotAreaList(System.Collections.ICollection collection)
         : base(collection)
      {
      }


      public CrossPlotAreaList(int capacity)
         : base(capacity)
      {
      }


      #region Hides methods from base class
      /// <summary>
      /// Adds the specified value
      /// </summary>
      public int Add(CrossPlotArea value)
      {
         return base.Add(value);
      }

      /// <summary>
      /// Checks whether it contains the specified item
      /// </summary>
      public bool Contains(CrossPlotArea item)
      {
         return (base.Contains(item));
      }

      /// <summary>
      /// Searches for the IndexOf the specified object and returns the zero-based index
      /// of the first occurrence within the range of elements in the <see cref="CrossPlotAreaList"/>
      /// that starts at the specified index and contains the specified number of elements.
      /// </summary>
      public int IndexOf(CrossPlotArea value, int startIndex, int count)
      {
         return base.IndexOf(value, startIndex, count);
      }

      /// <summary>
      /// Gets the IndexOf the value
      /// </summary>
      public int IndexOf(CrossPlotArea value)
      {
         return base.IndexOf(value);
      }

      /// <summary>
      /// Gets the IndexOf the value with start index specified
      /// </summary>
      public int IndexOf(CrossPlotArea value, int startIndex)
      {
         // Returs the Integer representing the offset the value occurs in the list.
         return base.IndexOf(value, startIndex);
      }

      /// <summary>
      /// Used to search the list for a specified value. The binary search makes assumptions
      /// about the sort order of the list. If the search value is found, the search returns
      /// the offset in the list.
      /// </summary>
      public int BinarySearch(CrossPlotArea value, System.Collections.IComparer comparer)
      {
         return base.BinarySearch(value, comparer);
      }

      public int BinarySearch(CrossPlotArea value)
      {
         return base.BinarySearch(value);
      }

      /// <summary>
      /// Used to search the list for a specified value. The binary search makes assumptions
      /// about the sort order of the list. If the search value is found, the search returns
      /// the offset in the list. If no value is found, a negative index is returned, indicating
      /// where the search value should be inserted. This method uses the specified comparer for comparing values.
      /// </summary>
      public int BinarySearch(int index,
                             int count,
                             CrossPlotArea value,
                             System.Collections.IComparer comparer)
      {
         // Performs a binary search for the object and returns zero-based index.
         return base.BinarySearch(index, count, value, comparer);
      }

      /// <summary>
      /// Inserts specified value into target collection at the specified index.
      /// </summary>
      public void Insert(int index, CrossPlotArea value)
      {
         base.Insert(index, value);
      }

      /// <summary>
      /// Returns the last Index of the value, given the starting index.
      /// </summary>
      public int LastIndexOf(CrossPlotArea value, int startIndex)
      {
         return base.LastIndexOf(value, startIndex);
      }

      /// <summary>
      /// Returns the last Index of the value, given the starting index.
      /// </summary>
      public int LastIndexOf(CrossPlotArea value)
      {
         return base.LastIndexOf(value);
      }

      /// <summary>
      /// Returns the last Index of the value, given the starting index and count.
      /// </summary>
      public int LastIndexOf(CrossPlotArea value, int startIndex, int count)
      {
         return base.LastIndexOf(value, startIndex, count);
      }

      /// <summary>
      /// Removes a specified object from the list.
      /// </summary>
      public void Remove(CrossPlotArea obj)
      {
         base.Remove(obj);
      }
      #endregion

      ///<summary>
      ///Gets or Sets the value of the item at the specified offset
      ///</summary>
      public new CrossPlotArea this[int index]
      {
         get { return (CrossPlotArea)base[index]; }
         set { base[index] = value; }
      }

      public bool Visible { get; set; }


      /// <summary>
      /// Creates a new list holding a clone of each area of the target object.
      /// </summary>
      public override object Clone()
      {
         var polygonClasslist = new CrossPlotAreaList(Capacity);

         for (int pointNumber = 0; pointNumber <= Count - 1; ++pointNumber)
         {
            polygonClasslist.Add(this[pointNumber].Clone());
         }

         return polygonClasslist;
      }
   }
}
