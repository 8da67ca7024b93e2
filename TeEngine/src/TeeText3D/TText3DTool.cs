/*
 * Draws multi-line text as filled 3D polygons on top of the parent chart. After each chart draw,
 * the tool loads its font into the canvas and throws away the old polygons. CalcPolygons then
 * traces the text into a GDI path, flattens it and splits its points into Polygons and
 * PolygonCount. DrawText3D adds Rotation to the canvas view for a moment, marks each polygon that
 * lies inside another as an interior hole, and paints an optional font shadow and then the main
 * fill through PaintPolygons. PaintPolygons cuts the holes by clipping and fills with a picture, a
 * gradient or a plain brush. Position X and Y give the text origin in canvas pixels, Position Z
 * gives the depth, and Angle rotates the font.
 */
#pragma warning disable 109, 114, 219, 429, 168, 162

namespace TeeText3D {
	using TeEngine;
	using Borland.Vcl;
	using TeCanvas;
	using System.Runtime.CompilerServices;
	[Borland.Delphi.TUnitName("TeeText3D")]
	public partial class TText3DTool : TeEngine.TTeeCustomTool {
		/// <summary>
		/// OnChange handler for Position and Rotation; any change to them repaints the chart.
		/// </summary>
		internal void Changed(object Sender) {
			Repaint();
		}
		
		/// <summary>
		/// Leaves PolygonCount at 0 and the arrays null, so the painting loops run zero times until
		/// CalcPolygons rebuilds them; called before every rebuild and on Dispose.
		/// </summary>
		internal void DestroyPolygons() {
			Interior = null;
			
			for (int i = 0; i <= PolygonCount - 1; i++) {
				Polygons[i] = null;
			}
			Polygons = null;
			PolygonCount = 0;
		}
		
		internal void SetAngle([System.Runtime.InteropServices.In()] double Value) {
			SetDoubleProperty(ref FAngle , Value);
		}
		
		internal void SetFont([System.Runtime.InteropServices.In()] TTeeFont Value) {
			// Copies into the owned FFont rather than keeping the given font object.
			FFont.Assign((System.MarshalByRefObject)Value);
		}
		
		internal void SetPosition([System.Runtime.InteropServices.In()] TFloatXYZ Value) {
			FPosition.Assign(Value);
		}
		
		internal void SetRotation([System.Runtime.InteropServices.In()] TFloatXYZ Value) {
			FRotation.Assign(Value);
		}
		
		internal void SetText([System.Runtime.InteropServices.In()] string Value) {
			SetStringProperty(ref FText , Value);
		}
		
		/// <summary>
		/// Order matters: the font must be on the canvas before CalcPolygons, because the path is
		/// traced with the canvas font and the line spacing comes from the canvas FontHeight.
		/// </summary>
		protected internal override void ChartEvent(TChartToolEvent AEvent) {
			base.ChartEvent(AEvent);
			
			if (((TChartToolEvent) (AEvent)) == TChartToolEvent.cteAfterDraw) {
				ParentChart.Canvas.BackMode = TeCanvas.TCanvasBackMode.cbmTransparent;
				
				ParentChart.Canvas.AssignVisiblePenColor(FFont.OutLine, 
				FFont.OutLine.Color);
				
				ParentChart.Canvas.AssignFont(FFont);
				
				// The brush back color follows the font color again on every draw, so changing
				// Font.Color also changes the fill.
				Brush.BackColor = Font.Color;
				
				// Polygons are rebuilt from scratch on every draw, so changes to Text, Angle or
				// the font show up on the next paint.
				DestroyPolygons();
				
				CalcPolygons(this);
				DrawText3D(this);
			}
		}
		
		public TText3DTool(System.ComponentModel.Component AOwner):base(AOwner) {
			// Font changes call CanvasChanged, and the outline starts out visible.
			FFont = new TTeeFont(new TNotifyEvent(CanvasChanged));
			FFont.Size = 24;
			FFont.OutLine.Color = (TColor) 16777215;
			FFont.OutLine.Show();
			
			Brush.Color = (TColor) 16777215;
			Brush.BackColor = Font.Color;
			
			// The default origin is 50,50 with Z at 0; Rotation starts at all zeros, so DrawText3D
			// leaves the view untouched until it is set.
			FPosition = new TFloatXYZ();
			FPosition.X = 50;
			FPosition.Y = 50;
			FPosition.set_OnChange(new TNotifyEvent(Changed));
			FRotation = new TFloatXYZ();
			FRotation.set_OnChange(new TNotifyEvent(Changed));
		}
		
		public override void Dispose() {
			if ( ! Disposed_) {
				// Polygons are dropped before the owned font and XYZ objects are freed; Disposed_
				// makes any later call do nothing.
				DestroyPolygons();
				FFont.Free();
				
				
				FRotation.Free();
				FPosition.Free();
				
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		public override void Assign(System.MarshalByRefObject Source) {
			if ((object) Source is TText3DTool) {
				TText3DTool tmp = ((object) Source is TText3DTool) ? (TText3DTool) (object) Source : null;
				
				// FAngle and FText are written directly instead of through SetAngle and SetText,
				// while font, position and rotation are copied with Assign.
				FAngle = tmp.FAngle;
				
				FFont.Assign((System.MarshalByRefObject)tmp.FFont);
				
				FPosition.Assign(tmp.FPosition);
				FRotation.Assign(tmp.FRotation);
				
				FText = tmp.FText;
			}
			
			base.Assign(Source);
		}
		
		[System.ComponentModel.DefaultValue(((short) (-1)))]
		[System.ComponentModel.Browsable(true)]
		public new bool Active {
			get {
				bool result = base.Active;
				
				return result;
			}
			set {
				base.Active = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public double Angle {
			get {
				double result = FAngle;
				
				return result;
			}
			set {
				SetAngle(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new TChartBrush Brush {
			get {
				TChartBrush result = base.Brush;
				
				return result;
			}
			set {
				base.Brush = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TTeeFont Font {
			get {
				TTeeFont result = FFont;
				
				return result;
			}
			set {
				SetFont(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public new TChartPen Pen {
			get {
				TChartPen result = base.Pen;
				
				return result;
			}
			set {
				base.Pen = value;
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TFloatXYZ Position {
			get {
				TFloatXYZ result = FPosition;
				
				return result;
			}
			set {
				SetPosition(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public TFloatXYZ Rotation {
			get {
				TFloatXYZ result = FRotation;
				
				return result;
			}
			set {
				SetRotation(value);
			}
		}
		
		[System.ComponentModel.Browsable(true)]
		public string Text {
			get {
				string result = FText;
				
				return result;
			}
			set {
				SetText(value);
			}
		}
		
		static TText3DTool() {
			RuntimeHelpers.RunClassConstructor(typeof(TeeText3D.Units.TeeText3D).TypeHandle);
		}
		
		/// <summary>
		/// Sets up the view, the hole flags and the shadow, and then paints the text.
		/// </summary>
		static void DrawText3D([System.Runtime.InteropServices.In()] TText3DTool Self) {
			int i;
			
			// i works as a flag: 0 when all three Rotation parts are zero, so the view changes and
			// recalculations below are skipped.
			if ((Self.Rotation.X == 0) && (Self.Rotation.Y == 0 && Self.Rotation.Z == 0)) {
				i = 0;
			} else {
				i = 1;
			}
			
			if (i != 0) {
				TeCanvas.TView3DOptions o, n;
				
				// Rotation is added on top of the current view; for example a view rotation of 345
				// with Rotation.X 10 becomes 355, and Rotation.Z 2.6 is rounded, so a tilt of 0
				// becomes 3.
				o = Self.ParentChart.Canvas.View3DOptions;
				double r = o.RotationFloat;
				double E = o.ElevationFloat;
				int P = o.Tilt;
				
				o.RotationFloat = r + Self.Rotation.X;
				o.ElevationFloat = E + Self.Rotation.Y;
				
				o.Tilt = (int) (P + System.Math.Round(Self.Rotation.Z));
				
				// Only a TTeeCanvas3D caches trig and perspective values; recomputing them here
				// bakes the rotated angles into the projection used for the polygons.
				if ((object) Self.ParentChart.Canvas is TeCanvas.TTeeCanvas3D) {
					((object) Self.ParentChart.Canvas as TeCanvas.TTeeCanvas3D).CalcTrigValues();
					((object) Self.ParentChart.Canvas as TeCanvas.TTeeCanvas3D).CalcPerspective(Self.ParentChart.ChartRect);
				}
				
				// The original angles are written back at once, but the cached projection keeps
				// the rotated ones until the recalculation at the end of this method.
				n = Self.ParentChart.Canvas.View3DOptions;
				
				n.RotationFloat = r;
				n.ElevationFloat = E;
				n.Tilt = P;
			}
			
			Self.ParentChart.Canvas.AssignBrush(Self.Brush, 
			Self.Brush.BackColor, 
			Self.Brush.Color);
			
			bool[] oldInterior = Self.Interior;
			// Interior is resized to PolygonCount; every entry is overwritten by the loop below.
			bool[] newInterior = new bool[Self.PolygonCount];
			if ((object) oldInterior != null && System.Math.Min(Self.PolygonCount, oldInterior.Length) > 0) {
				System.Array.Copy(oldInterior, newInterior, System.Math.Min(Self.PolygonCount, oldInterior.Length));
			}
			
			Self.Interior = newInterior;
			
			// A polygon is interior when it lies inside any other polygon; for the letter O, the
			// inner ring lies inside the outer one and becomes a hole, while the outer ring stays
			// false.
			for (int poly = 0, last = (Self.PolygonCount - 1); poly <= last; poly += 1) {
				Self.Interior[poly] = false;
				
				for (int other = 0, lastOther = (Self.PolygonCount - 1); other <= lastOther; other += 1) {
					if ((poly != other) && TeCanvas.Units.TeCanvas.PolygonInPolygon(Self.Polygons[(poly)], Self.Polygons[(other)])) {
						Self.Interior[poly] = true;
						break;
					}
				}
			}
			
			TTeeShadow FS = Self.FFont.Shadow;
			// Shadow pass: shifts the 3D canvas centre by the shadow sizes, paints every polygon
			// in the shadow colour, restores the brush and outline pen, and then shifts back; a
			// canvas that is not 3D gets the shadow without the shift.
			if (FS.Visible && FS.Size != 0) {
				if ((object) Self.ParentChart.Canvas is TeCanvas.TTeeCanvas3D) {
					((object) Self.ParentChart.Canvas as TeCanvas.TTeeCanvas3D).XCenterOffset += FS.HorizSize;
					((object) Self.ParentChart.Canvas as TeCanvas.TTeeCanvas3D).YCenterOffset += FS.VertSize;
				}
				
				Self.ParentChart.Canvas.AssignBrush(Self.Brush, FS.Color, FS.Color);
				Self.ParentChart.Canvas.AssignVisiblePenColor(Self.FFont.OutLine, FS.Color);
				
				Borland.Vcl.TColor c = FS.Color;
				PaintPolygons(Self, c, c);
				
				TeCanvas.TTeeCanvas TSC;
				TSC = Self.ParentChart.Canvas;
				TChartBrush TSB;
				TSB = Self.Brush;
				TSC.AssignBrush(TSB, TSB.BackColor, 
				                    TSB.Color);
				
				TeCanvas.TTeeCanvas TSC2;
				TSC2 = Self.ParentChart.Canvas;
				Borland.Vcl.TPen TSP;
				TSP = Self.FFont.OutLine;
				TSC2.AssignVisiblePenColor(TSP, 
				TSP.Color);
				
				if ((object) Self.ParentChart.Canvas is TeCanvas.TTeeCanvas3D) {
					((object) Self.ParentChart.Canvas as TeCanvas.TTeeCanvas3D).XCenterOffset -= FS.HorizSize;
					((object) Self.ParentChart.Canvas as TeCanvas.TTeeCanvas3D).YCenterOffset -= FS.VertSize;
				}
			}
			
			// Main pass, painted after the shadow so the text covers it.
			PaintPolygons(Self, Self.Brush.Color, Self.Brush.BackColor);
			
			if (i != 0) {
				// Recomputes trig and perspective with the restored angles so later drawing on the
				// chart uses the original view.
				if ((object) Self.ParentChart.Canvas is TeCanvas.TTeeCanvas3D) {
					((object) Self.ParentChart.Canvas as TeCanvas.TTeeCanvas3D).CalcTrigValues();
					((object) Self.ParentChart.Canvas as TeCanvas.TTeeCanvas3D).CalcPerspective(Self.ParentChart.ChartRect);
				}
			}
		}
		
		/// <summary>
		/// Holes are never filled; they only get an outline when OutLine is visible. An outer
		/// polygon first clips out every polygon that lies inside it and is then filled with the
		/// font picture, the font gradient or plain PolygonWithZ.
		/// </summary>
		static void PaintPolygons([System.Runtime.InteropServices.In()] TText3DTool Self, [System.Runtime.InteropServices.In()] Borland.Vcl.TColor AColor, [System.Runtime.InteropServices.In()] Borland.Vcl.TColor ABack) {
			Borland.Vcl.TPoint[] pa = null;
			
			// Z is rounded once for all polygons; Math.Round rounds halves to even, so 12.5 gives
			// 12.
			int iZ = (int) System.Math.Round(Self.FPosition.Z);
			
			for (int poly = 0, last = (Self.PolygonCount - 1); poly <= last; poly += 1) {
				if (Self.Interior[poly]) {
					if (Self.FFont.OutLine.Visible) {
						Self.ParentChart.Canvas.Brush.Style = 
						                                      Borland.Vcl.TBrushStyle.bsClear;
						
						Self.ParentChart.Canvas.PolygonWithZ(Self.Polygons[(poly)], iZ);
						
						// Puts the fill brush back after the clear-style outline.
						Self.ParentChart.Canvas.AssignBrush(Self.Brush, ABack, AColor);
					}
				} else {
					bool PaintIt = false;
					
					// The loop does not stop at the first match, so each contained polygon adds
					// its own clip; for the letter B, both counters are cut out.
					for (int other = 0, lastOther = (Self.PolygonCount - 1); other <= lastOther; other += 1) {
						if ((other != poly) && TeCanvas.Units.TeCanvas.PolygonInPolygon(Self.Polygons[other], Self.Polygons[(poly)])) {
							pa = Self.ParentChart.Canvas.Calc3DPoints(Self.Polygons[other], iZ);
							
							try {
								Self.ParentChart.Canvas.ClipPolygon(pa, (int) (pa != null ? pa.Length : 0), true);
							} finally {
								pa = null;
							}
							
							PaintIt = true;
						}
					}
					
					// With a picture, the canvas is clipped to the polygon's own points and the
					// picture is stretched over its bounding rectangle, so it shows only inside
					// the glyph.
					if ((object) Self.FFont.Picture != null && Self.FFont.Picture.Graphic != null) {
						pa = Self.ParentChart.Canvas.Calc3DPoints(Self.Polygons[(poly)], iZ);
						
						try {
							Self.ParentChart.Canvas.ClipPolygon(pa, (int) (pa != null ? pa.Length : 0), false);
							
							Self.ParentChart.Canvas.StretchDraw(TeCanvas.Units.TeCanvas.PolygonBounds(pa), Self.FFont.Picture.Filtered());
							
							PaintIt = true;
							
							if (Self.FFont.OutLine.Visible) {
								// The clip is removed before the outline is drawn so the outline
								// is not cut off.
								Self.ParentChart.Canvas.UnClipRectangle();
								
								Self.ParentChart.Canvas.Brush.Style = 
								                                      Borland.Vcl.TBrushStyle.bsClear;
								
								Self.ParentChart.Canvas.Polygon(pa);
								
								Self.ParentChart.Canvas.AssignBrush(Self.Brush, AColor, ABack);
							}
						} finally {
							pa = null;
						}
					} else if (Self.FFont.Gradient.Visible) {
						Self.FFont.Gradient.Draw(Self.ParentChart.Canvas, ref Self.Polygons[(poly)], iZ, Self.ParentChart.View3D);
						
						if (Self.FFont.OutLine.Visible) {
							Self.ParentChart.Canvas.Brush.Style = 
							                                      Borland.Vcl.TBrushStyle.bsClear;
							
							pa = Self.ParentChart.Canvas.Calc3DPoints(Self.Polygons[(poly)], iZ);
							
							try {
								Self.ParentChart.Canvas.Polygon(pa);
							} finally {
								pa = null;
							}
							
							Self.ParentChart.Canvas.AssignBrush(Self.Brush, AColor, ABack);
						}
					} else {
						// Plain fill with the brush set up by DrawText3D.
						Self.ParentChart.Canvas.PolygonWithZ(Self.Polygons[(poly)], iZ);
					}
					
					// PaintIt is true when any clip was set above, so the clip is removed before
					// the next polygon.
					if (PaintIt) {
						Self.ParentChart.Canvas.UnClipRectangle();
					}
				}
			}
		}
		
		/// <summary>
		/// Uses the canvas handle with GDI path calls: the text is drawn into a path, the path is
		/// flattened so curves become line points, and at each PT_MOVETO the points are split into
		/// a new polygon.
		/// </summary>
		static void CalcPolygons([System.Runtime.InteropServices.In()] TText3DTool Self) {
			int j;
			int n;
			
			// If BeginPath fails, nothing is traced and PolygonCount stays at the 0 set by
			// DestroyPolygons.
			var H = Borland.Vcl.Units.Windows.BeginPath(Self.ParentChart.Canvas.Handle);
			
			{
				if (H != false) {
					System.IntPtr old;
					Borland.Vcl.tagLOGFONT LF;
					
					if (Self.FAngle != 0) {
						Borland.Vcl.Units.Windows.GetObject(Self.ParentChart.Canvas.Font.Handle, System.Runtime.InteropServices.Marshal.SizeOf(typeof(Borland.Vcl.tagLOGFONT)), out LF);
						
						// lfOrientation is in tenths of a degree, so an Angle of 30 becomes 300.
						LF.lfOrientation = (int) (System.Math.Round(Self.FAngle * 10));
						
						System.IntPtr NewF;
						NewF = Borland.Vcl.Units.Windows.CreateFontIndirect(ref LF);
						old = Borland.Vcl.Units.Windows.SelectObject(Self.ParentChart.Canvas.Handle, NewF);
						// GDI only honours lfOrientation apart from the escapement in the advanced
						// graphics mode.
						Borland.Vcl.Units.Windows.SetGraphicsMode(Self.ParentChart.Canvas.Handle, Borland.Vcl.Units.Windows.GM_ADVANCED);
					} else {
						old = System.IntPtr.Zero;
					}
					
					int iHeight = Self.ParentChart.Canvas.FontHeight;
					
					// Only the line count n is used from this call.
					Self.ParentChart.MultiLineTextWidth(Self.FText, out n);
					
					for (int line = (1), lines = (n); line <= lines; line += 1) {
						// Takes the line-th field of the text, split at the chart line separator.
						string tmp3D = TeeProcs.Units.TeeProcs.TeeExtractField(Self.FText, line, Borland.Delphi.Units.System.__n52585a4b315c98648166f32b(TeEngine.Units.TeEngine.TeeLineSeparator));
						Borland.Vcl.Units.Windows.TextOut(Self.ParentChart.Canvas.Handle, (int) (System.Math.Round(Self.FPosition.X)),
						                                                                   (int) (System.Math.Round(Self.FPosition.Y) + ((line - 1) * iHeight)), tmp3D, ((null != tmp3D) ? tmp3D.Length : 0));
					}
						
					if (Self.FAngle != 0) {
						// SelectObject puts the old font back and returns the rotated font, which
						// is then deleted.
						Borland.Vcl.Units.Windows.DeleteObject(Borland.Vcl.Units.Windows.SelectObject(Self.ParentChart.Canvas.Handle, old));
						Borland.Vcl.Units.Windows.SetGraphicsMode(Self.ParentChart.Canvas.Handle, Borland.Vcl.Units.Windows.GM_ADVANCED);
					}
					
					// Abort raises a silent exception, so a failed EndPath or FlattenPath ends the
					// draw without an error message.
					H = Borland.Vcl.Units.Windows.EndPath(Self.ParentChart.Canvas.Handle);
					
					if (H == false) {
						Borland.Vcl.Units.SysUtils.Abort();
					}
					
					H = Borland.Vcl.Units.Windows.FlattenPath(Self.ParentChart.Canvas.Handle);
					
					if (H == false) {
						Borland.Vcl.Units.SysUtils.Abort();
					}
					
					Borland.Vcl.TPoint[] pp = null;
					
					byte[] ty = null;
					// With a count of 0 and no buffers, GetPath returns the number of points the
					// path holds.
					int I = Borland.Vcl.Units.Windows.GetPath(Self.ParentChart.Canvas.Handle, pp, ty, 0);
					
					if (I > 0) {
						// Not possible to set the size in C#, creating a new array,
						// copies the original data, and assigns it.
						
						Borland.Vcl.TPoint[] oldPoints = pp;
						// Both buffers are sized to that count before the second GetPath fills
						// them.
						Borland.Vcl.TPoint[] newPoints = new Borland.Vcl.TPoint[I];
						if ((object) oldPoints != null && System.Math.Min(I, oldPoints.Length) > 0) {
							System.Array.Copy(oldPoints, newPoints, System.Math.Min(I, oldPoints.Length));
						}
						
						pp = newPoints;
						
						// Not possible to set the size in C#, creating a new array,
						// copies the original data, and assigns it.
						
						byte[] oldTypes = ty;
						byte[] newTypes = new byte[I];
						if ((object) oldTypes != null && System.Math.Min(I, oldTypes.Length) > 0) {
							System.Array.Copy(oldTypes, newTypes, System.Math.Min(I, oldTypes.Length));
						}
						
						ty = newTypes;
						
						Borland.Vcl.Units.Windows.GetPath(Self.ParentChart.Canvas.Handle, pp, ty, I);
					
						if (I == -1) {
							I = (int) Borland.Vcl.Units.Windows.GetLastError();
							
							throw new System.Exception("GetPath error: " + Borland.Vcl.Units.SysUtils.IntToStr(I));
						}
					
						if (I > 0) {
							// The count is reset; each PT_MOVETO below grows Polygons by one empty
							// slot before its first point is added.
							Self.PolygonCount = 0;
							
							for (int point = (0), last = (I - 1); point <= last; point += 1) {
								switch (ty[(point)]) {
									case Borland.Vcl.Units.Windows.PT_MOVETO:
										// Create new polygon
										
										Self.PolygonCount += 1;
										
										// Not possible to set the size in C#, creating a new array,
										// copies the original data, and assigns it.
										
										Borland.Vcl.TPoint[][] oldPolygons = Self.Polygons;
										Borland.Vcl.TPoint[][] newPolygons = new Borland.Vcl.TPoint[Self.PolygonCount][];
										if ((object) oldPolygons != null && System.Math.Min(Self.PolygonCount, oldPolygons.Length) > 0) {
											System.Array.Copy(oldPolygons, newPolygons, System.Math.Min(Self.PolygonCount, oldPolygons.Length));
										}
										
										Self.Polygons = newPolygons;
										
										AddPoint(Self, pp[(point)]);
										break;
									case Borland.Vcl.Units.Windows.PT_LINETO:
										AddPoint(Self, pp[(point)]);
										break;
									// Closing flags are dropped, and the point is stored as a
									// plain vertex.
									case Borland.Vcl.Units.Windows.PT_LINETO | Borland.Vcl.Units.Windows.PT_CLOSEFIGURE:
										// Workaround... PathToRegion API function
										// goes wild with PT_CLOSEFIGURE and closes
										// all paths as it wants and leaves unclosed the ones
										// it really has to. So I replace PT_CLOSEFIGURE
										// with PT_LINETO.
										
										AddPoint(Self, pp[(point)]);
										break;
									case Borland.Vcl.Units.Windows.PT_BEZIERTO:
										AddPoint(Self, pp[(point)]);
										break;
									case Borland.Vcl.Units.Windows.PT_BEZIERTO | Borland.Vcl.Units.Windows.PT_CLOSEFIGURE:
										// Workaround... PathToRegion goes wild,
										// ignore PT_CLOSEFIGURE
										AddPoint(Self, pp[(point)]);
										break;
									// A bare close flag adds no point; any other type aborts the
									// whole trace.
									case Borland.Vcl.Units.Windows.PT_CLOSEFIGURE:
										break;
									default:
										Borland.Vcl.Units.SysUtils.Abort();
										break;
								}
							}
							
							// Trailing points equal to the first are trimmed because a polygon
							// closes by itself; A,B,C,A becomes A,B,C. Trimming stops once only
							// two points are left, and polygons with one or two points are left as
							// they are.
							for (int poly = 0, last = (Self.PolygonCount - 1); poly <= last; poly += 1) {
								// Make sure last polygon point is not the same
								// than first point:
								
								j = (Self.Polygons[poly] != null ? Self.Polygons[poly].Length : 0) - 1;
								
								if (j > 0) {
									Borland.Vcl.TPoint P1 = Self.Polygons[poly][0];
									
									if (j > 1) {
										Borland.Vcl.TPoint P;
										
										while (true) {
											P = Self.Polygons[poly][j];
											
											if ((P.X == P1.X) && (P.Y == P1.Y)) {
												// Not possible to set the size in C#, creating a new array,
												// copies the original data, and assigns it.
												
												Borland.Vcl.TPoint[] oldPolygon = Self.Polygons[poly];
												Borland.Vcl.TPoint[] newPolygon = new Borland.Vcl.TPoint[j];
												if ((object) oldPolygon != null && System.Math.Min(j, oldPolygon.Length) > 0) {
													System.Array.Copy(oldPolygon, newPolygon, System.Math.Min(j, oldPolygon.Length));
												}
												
												Self.Polygons[poly] = newPolygon;
												j -= 1;
											} else {
												break;
											}
											
											if (!(j > 1)) {
												break;
											}
										}
									}
								}
							}
						}
						
						ty = null;
						pp = null;
					}
				}
			}
		}
			
		/// <summary>
		/// Appends P to the last polygon by copying it into an array one longer; a polygon of 3
		/// points becomes 4, with P at index 3. It needs PolygonCount of at least 1, which a
		/// leading PT_MOVETO provides.
		/// </summary>
		static void AddPoint([System.Runtime.InteropServices.In()] TText3DTool Self, [System.Runtime.InteropServices.In()] Borland.Vcl.TPoint P) {
			int i;
			
			i = ((Self.Polygons[(Self.PolygonCount - 1)] != null) ? Self.Polygons[Self.PolygonCount - 1].Length : 0);
			
			// Not possible to set the size in C#, creating a new array,
			// copies the original data, and assigns it.
			
			Borland.Vcl.TPoint[] oldPolygon = Self.Polygons[Self.PolygonCount - 1];
			Borland.Vcl.TPoint[] newPolygon = new Borland.Vcl.TPoint[i + 1];
			if ((object) oldPolygon != null && System.Math.Min(i + 1, oldPolygon.Length) > 0) {
				System.Array.Copy(oldPolygon, newPolygon, System.Math.Min(i + 1, oldPolygon.Length));
			}
			
			Self.Polygons[Self.PolygonCount - 1] = newPolygon;
			Self.Polygons[(Self.PolygonCount - 1)][i] = P;
		}
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public partial class Text3DToolClass : TeEngine.TTeeCustomTool.TeeTool {
			/// <summary>
			/// Ties this factory to TText3DTool and chains it to the base tool factory.
			/// </summary>
			public Text3DToolClass():base() {
				FInstanceTypeHandle = typeof(TText3DTool).TypeHandle;
				FClassParent = TeEngine.TTeeCustomTool.TeeTool.Instance;
			}
			
			static Text3DToolClass() {
				ToolInstance = new TeeText3D.TText3DTool.Text3DToolClass();
				RuntimeHelpers.RunClassConstructor(typeof(TeeText3D.TText3DTool).TypeHandle);
			}
			
			/// <summary>
			/// Name of the editor class for this tool.
			/// </summary>
			protected internal override string GetEditorClass() {
				string result = "TText3DEditor";
				
				return result;
			}
			
			public override object CreateInstance(System.ComponentModel.Component AOwner) {
				object result = new TText3DTool(AOwner);
				
				return result;
			}
			
			public override string Description() {
				string result = TeeProCo.Units.TeeProCo.TeeMsg_Text3D;
				
				return result;
			}
			
			public override string LongDescription() {
				string result = TeeProCo.Units.TeeProCo.TeeMsg_Text3DDesc;
				
				return result;
			}
		}
	}
}
