/*
 * Draws a small HTML-like markup on a TTeeCanvas, or only measures it, by splitting the text into
 * tags and text runs and applying each in turn to one HtmlWriterState cursor. InternalHtmlText
 * pulls pieces from NextTagOrText and passes each to ProcessTag. ProcessTag changes the canvas
 * font, moves the cursor, draws images or rules, or sends plain text to DrawTextRun, and the
 * state's Result grows to the farthest point laid out. Font changes are undone through a static
 * stack of serialized FONT tags, which PushCanvasFont builds and ApplyFontAttributes replays.
 * Bold, italic, underline and strike tags go on a second static stack that the generic "</>"
 * closer reads. Both stacks are created by the class constructor and are kept from one call to the
 * next.
 */
using System;
using Borland.Vcl;
using TeCanvas;
using static Borland.Delphi.Units.System;
using static Borland.Vcl.Units.SysUtils;
using static Borland.Vcl.Units.Graphics;

namespace TeeHtml.Units
{
	public sealed partial class TeeHtml
	{
		#region Variables
		/// <summary>
		/// Maps an IMG source's uppercased extension, dot included (for example ".BMP"), to a new
		/// TGraphic that DrawImage loads and then frees. Returning null draws the red placeholder
		/// instead. It is invoked with no null check, so it must be set before any IMG tag with a
		/// SRC is rendered.
		/// </summary>
		public static GraphicLoader GraphicFileExtension;
		/// <summary>
		/// Fills the given memory stream from the IMG source. DrawImage counts a return of 0 with a
		/// non-empty stream as success, and anything else as a failure that draws the placeholder.
		/// It must be set before any IMG tag with a SRC is rendered, just like
		/// GraphicFileExtension.
		/// </summary>
		public static GraphicDownloadHandler GraphicDownload;
		#endregion // Variables

		#region Class Constructor
		static TeeHtml()
		{
			InitializeStates();
		}
		#endregion // Class Constructor

		#region Methods
		/*function*/internal static int HtmlNumFields(string St)
		{
			// Counts the "=" signs, one per attribute, by deleting through the first "=" until
			// none is left. "size=10 name=Arial" gives 2, and a string with no "=" gives 0.
			int HtmlNumFields = 0;
			int P;
			int Result;

			Result = 0;
			do
			{
				P = Pos("=", St);
				if (P > 0)
				{
					Delete(ref St, 1, P);
					Result++;
				}
			} while (P != 0);
			HtmlNumFields = Result;
			return HtmlNumFields;
		} // HtmlNumFields
		/*procedure*/internal static void HtmlField(string s, int Index, ref string left, ref string right)
		{
			string a;
			int RP;
			int P;
			int P2;

			// The Index-th attribute is found by stepping over the earlier ones. Tracing "size=10
			// name=Arial" with Index 2: the first pass reads "size", drops "10 " and leaves
			// "name=Arial"; the second pass sets left to "name" and right to "Arial".
			left = "";
			right = "";
			RP = 0;
			do
			{
				P = Pos("=", s);
				if (P > 0)
				{
					a = Trim(Copy(s, 1, P - 1));
					left = a;
					Delete(ref s, 1, P);
					RP++;
					if (RP == Index)
					{
						P = Pos("=", s);
						if (P == 0)
						{
							right = Trim(s);
						}
						else
						{
							// The value ends at the last space before the next "=", so values may
							// contain spaces. In "name=Courier New color=0" the value is "Courier
							// New".
							P--;
							for (; Copy(s, P, 1) != " "; P--)
							{
							}
							right = Trim(Copy(s, 1, P - 1));
							// Setting P to 0 ends the loop once the requested field has been read.
							P = 0;
						}
					}
					else
					{
						P2 = Pos("=", s);
						if (P2 == 0)
						{
							// With no later "=", this was the last field; the empty string makes
							// the next Pos return 0 and ends the scan.
							s = "";
						}
						else
						{
							P2--;
							for (; Copy(s, P2, 1) != " "; P2--)
							{
							}
							// Drops the skipped value and the space after it, so s now starts at
							// the next field name.
							Delete(ref s, 1, P2);
						}
					}
				}
			} while (P != 0);
		} // HtmlField
		/// <summary>
		/// Stack of opening style tags in uppercase, such as "&lt;B&gt;" or "&lt;STRONG&gt;".
		/// ProcessTag pushes them, and the "&lt;/&gt;" closer reads the top one.
		/// </summary>
		internal static TStringList State;
		/// <summary>
		/// Stack of serialized FONT tags, each describing a canvas font that RestoreFont will apply
		/// again later.
		/// </summary>
		internal static TStringList StateFont;
		/*procedure*/internal static void PushState(/*const*/ string s)
		{
			State.Add(s);
		} // PushState
		/*procedure*/internal static void PushFont(/*const*/ string s)
		{
			StateFont.Add(s);
		} // PushFont
		/*function*/internal static string PopState()
		{
			string PopState = default(string);
			// Popping an empty stack gives "" instead of failing, so an unmatched closing tag is
			// tolerated.
			if (State.Count == 0)
			{
				PopState = "";
			}
			else
			{
				PopState = State.get_Strings(State.Count - 1);
				State.Delete(State.Count - 1);
			}
			return PopState;
		} // PopState
		/*function*/internal static string PopFont()
		{
			string PopFont = default(string);
			// An empty stack gives "", which ApplyFontAttributes reads as a tag with no fields, so
			// the font is left unchanged.
			if (StateFont.Count == 0)
			{
				PopFont = "";
			}
			else
			{
				PopFont = StateFont.get_Strings(StateFont.Count - 1);
				StateFont.Delete(StateFont.Count - 1);
			}
			return PopFont;
		} // PopFont
		/*function*/internal static string NextTagOrText(ref string st)
		{
			string NextTagOrText = default(string);
			int P;
			string T;

			// Splits off the next piece: either the text up to the next "<", or a whole tag
			// through its ">". For "ab<B>cd", successive calls return "ab", "<B>", "cd" and then
			// "", which ends the loop in InternalHtmlText.
			P = Pos("<", st);
			if (P == 0)
			{
				T = st;
				st = "";
			}
			else
				if (P > 1)
				{
					T = Copy(st, 1, P - 1);
					Delete(ref st, 1, P - 1);
				}
				else
				{
					Delete(ref st, 1, 1);
					P = Pos(">", st);
					if (P == 0)
					{
						// A "<" with no later ">" aborts the whole render with an
						// HtmlParserException.
						throw (new HtmlParserException("Missing > at " + st));
					}
					// The "<" was deleted above, so it is put back here; copying through P keeps
					// the closing ">".
					T = "<" + Copy(st, 1, P);
					Delete(ref st, 1, P);
				}
			NextTagOrText = T;
			return NextTagOrText;
		} // NextTagOrText
		/*function*/internal static string FontStyleDescription(ref HtmlWriterState a)
		{
			string FontStyleDescription = default(string);
			// Bits 1, 2, 4 and 8 of the style set stand for bold, italic, underline and strike,
			// the same values ProcessTag sets. Bold plus italic gives "BOLD, ITALIC", which
			// ApplyFontAttributes splits on the comma.
			if ((int)((int)(a.ACanvas.Font.Style) & (int)(1)) != 0)
				FontStyleDescription = "BOLD";
			else
				FontStyleDescription = "";
			if ((int)((int)(a.ACanvas.Font.Style) & (int)(2)) != 0)
				if (FontStyleDescription == "")
					FontStyleDescription = "ITALIC";
				else
					FontStyleDescription += ", ITALIC";
			if ((int)((int)(a.ACanvas.Font.Style) & (int)(4)) != 0)
				if (FontStyleDescription == "")
					FontStyleDescription = "UNDERLINE";
				else
					FontStyleDescription += ", UNDERLINE";
			if ((int)((int)(a.ACanvas.Font.Style) & (int)(8)) != 0)
				if (FontStyleDescription == "")
					FontStyleDescription = "STRIKE";
				else
					FontStyleDescription += ", STRIKE";
			// NORMAL makes a later restore clear all four style bits.
			if (FontStyleDescription == "")
				FontStyleDescription = "NORMAL";
			return FontStyleDescription;
		} // FontStyleDescription
		/*procedure*/internal static void PushCanvasFont(ref HtmlWriterState a)
		{
			// Writes the current font as a FONT tag string so RestoreFont can apply it again. The
			// name is written without quotes; HtmlField still reads a spaced name correctly. The
			// color is written as its integer value.
			PushFont(("<FONT size=" +
			IntToStr(a.ACanvas.Font.Size)) +
			" name=" + a.ACanvas.Font.Name +
			" color=" + IntToStr(((int)(a.ACanvas.Font.Color))) +
			" weight=" + FontStyleDescription(ref a) +
			">");
			// Lets ProcessTag record that this tag pushed a font, which the "</>" closer needs.
			a.PushedFont = true;
		} // PushCanvasFont
		/*function*/internal static TColor ParseHexColor(string S)
		{
			TColor ParseHexColor = default(TColor);
			S = Trim(S);
			// Only the "#RRGGBB" form is parsed. Each pair of hex digits goes through StrToInt
			// with a "$" prefix, so "#FF8000" gives RGB(255, 128, 0); anything else returns
			// clDefault.
			if (Copy(S, 1, 1) == "#")
			{
				ParseHexColor = ((TColor)(((int)(Borland.Vcl.Units.Windows.RGB(((byte)(StrToInt("$" + Copy(S, 2, 2)))), ((byte)(StrToInt("$" + Copy(S, 4, 2)))), ((byte)(StrToInt("$" + Copy(S, 6, 2)))))))));
			}
			else
			{
				ParseHexColor = clDefault;
			}
			return ParseHexColor;
		} // ParseHexColor
		/*function*/internal static TColor ParseColor(string s)
		{
			TColor ParseColor = default(TColor);
			// Matching ignores case because the value is trimmed and uppercased first. Names not
			// listed here, other than "#" hex values, go to StringToColor, which also receives the
			// decimal colors written by PushCanvasFont.
			s = Trim(UpperCase(s));
			if (s == "BLACK")
			{
				ParseColor = clBlack;
			}
			else
				if (s == "RED")
				{
					ParseColor = clRed;
				}
				else
					if (s == "BLUE")
					{
						ParseColor = clBlue;
					}
					else
						if (s == "YELLOW")
						{
							ParseColor = clYellow;
						}
						else
							if (s == "WHITE")
							{
								ParseColor = clWhite;
							}
							else
								if (s == "GREEN")
								{
									ParseColor = clGreen;
								}
								else
									if (s == "LIME")
									{
										ParseColor = clLime;
									}
									else
										if (Copy(s, 1, 1) == "#")
										{
											ParseColor = ParseHexColor(s);
										}
										else
										{
											ParseColor = Borland.Vcl.Units.Graphics.StringToColor(s);
										}
			return ParseColor;
		} // ParseColor
		/*procedure*/internal static void ApplyFontAttributes(ref HtmlWriterState a, string s)
		{
			string Field = "";
			string Value = "";
			string Sign;

			// Drops the leading "<FONT " (six characters) and the trailing ">", leaving only the
			// attribute list, such as "size=+2 color=RED".
			Delete(ref s, 1, 6);
			Delete(ref s, s?.Length ?? 0, 1);
			int Count = HtmlNumFields(s);
			for (int T = 1; T <= Count; T++)
			{
				HtmlField(s, T, ref Field, ref Value);
				Field = UpperCase(Field);
				if (Field == "NAME" || Field == "FAMILY")
					a.ACanvas.Font.Name = StripQuotes(Value);
				else
					if (Field == "SIZE")
					{
						// A leading sign makes SIZE relative: with size 10, "+2" gives 12 and "-2"
						// gives 8. An unsigned value sets the size outright.
						Sign = Copy(Value, 1, 1);
						if (Sign == "+" || Sign == "-")
							a.ACanvas.Font.Size = a.ACanvas.Font.Size + StrToInt(Value);
						else
							a.ACanvas.Font.Size = StrToInt(Value);
					}
					else
						if (Field == "COLOR")
							a.ACanvas.Font.Color = ParseColor(Value);
						else
							if (Field == "WEIGHT")
							{
								Value = UpperCase(Value);
								// A comma list is applied one item at a time by recursion. Each
								// single weight replaces the style, so the results are OR-ed into
								// Styles. With a comma appended, "BOLD, ITALIC," yields BOLD (1)
								// and then ITALIC (2), for a combined style of 3.
								if (Pos(",", Value) > 0)
								{
									TFontStyles Styles = (TFontStyles)(0);
									Value = Value + ",";
									while (Value != "")
									{
										ApplyFontAttributes(ref a, "<FONT weight=" + Trim(Copy(Value, 1, Pos(",", Value) - 1)) + ">");
										Styles = Styles | a.ACanvas.Font.Style;
										Delete(ref Value, 1, Pos(",", Value));
									}
									a.ACanvas.Font.Style = Styles;
								}
								else
								if (Value == "BOLD")
									a.ACanvas.Font.Style = (TFontStyles)(1);
								else
									if (Value == "ITALIC")
										a.ACanvas.Font.Style = (TFontStyles)(2);
									else
										if (Value == "NORMAL")
											a.ACanvas.Font.Style = (TFontStyles)(0);
										else
											if (Value == "STRIKE")
												a.ACanvas.Font.Style = (TFontStyles)(8);
											else
												if (Value == "UNDERLINE")
													a.ACanvas.Font.Style = (TFontStyles)(4);
												else
												{
													throw (new System.Exception("Unknown field in FONT WEIGHT=" + Value));
												}
							}
							else
							{
								// Unknown FONT attributes and unknown weights throw, and nothing
								// here catches them, so the render stops.
								throw (new System.Exception("Unknown field in FONT: " + Field));
							}
			}
		} // ApplyFontAttributes
		/*function*/internal static string ReplaceAll(string S, string OldPattern, string NewPattern)
		{
			string ReplaceAll = default(string);
			int P;
			string S1;
			string S2;

			// Replaces matches left to right without overlap, resuming the search after each one.
			// ReplaceAll("a&lt;b", "&lt;", "<") appends "a<", goes on with "b", finds nothing
			// there and returns "a<b".
			S1 = S;
			S2 = S;
			ReplaceAll = "";
			while (S1 != "")
			{
				P = Pos(OldPattern, S1);
				if (P == 0)
				{
					// No further match: the untouched remainder is appended and the result
					// returned.
					ReplaceAll = ReplaceAll + S2;
					return ReplaceAll;
				}
				ReplaceAll = ReplaceAll + Copy(S2, 1, P - 1) + NewPattern;
				S2 = Copy(S2, P + (OldPattern?.Length ?? 0), int.MaxValue);
				S1 = Copy(S1, P + (OldPattern?.Length ?? 0), int.MaxValue);
			}
			// Reached when the input ends exactly on a match, so there is no remainder to append.
			return ReplaceAll;
		} // ReplaceAll
		/*procedure*/internal static void DrawTextRun(ref HtmlWriterState a, string tmp)
		{
			int W;
			int H;
			bool BreakTag;

			tmp = ReplaceAll(tmp, "&lt;", "<");
			tmp = ReplaceAll(tmp, "&gt;", ">");
			// "&amp;" is decoded after "&lt;" and "&gt;", so "&amp;lt;" comes out as the text
			// "&lt;" rather than "<".
			tmp = ReplaceAll(tmp, "&amp;", "&");
			tmp = ReplaceAll(tmp, "&quot;", '"'.ToString());
			// A run ending in CRLF draws the text before it and then ends the line.
			BreakTag = Copy(tmp, tmp.Length - 1, 2) == "\r\n";
			if (BreakTag)
				Delete(ref tmp, tmp.Length - 1, 2);
			if (tmp != "")
			{
				W = a.ACanvas.TextWidth(tmp);
				// Centering is done per run: each run is placed so its middle sits at the middle
				// of the canvas bounds, without regard to earlier runs on the same line.
				if (a.IsCenter)
				{
					a.x = (a.ACanvas.Bounds.Left + a.ACanvas.Bounds.Right) / 2;
					a.x = a.x - W / 2;
				}
				H = a.ACanvas.TextHeight(tmp);
				// A MaxSizeY of 0 marks a new line, and y drops by one font height. Otherwise a
				// run shorter than the line's tallest moves down by the difference less one:
				// MaxSizeY 20 and H 14 move y by 5, and that offset stays in y for later runs.
				if (a.MaxSizeY == 0)
				{
					a.MaxSizeY = a.ACanvas.FontHeight;
					a.y = a.y + a.MaxSizeY;
				}
				else 
					if (H < a.MaxSizeY)
					{
						a.y = a.y + (a.MaxSizeY - H - 1);
					}
				// When only measuring (Display is false), the same layout runs without drawing
				// anything.
				if (a.Display)
					a.ACanvas.TextOut(a.x, a.y, tmp);
				a.x = a.x + W;
				// Result keeps the farthest x and the farthest y + H reached, in canvas
				// coordinates rather than relative to the start point.
				if (a.x > a.Result.Width)
					a.Result.Width = a.x;
				if (H > a.MaxSizeY)
					a.MaxSizeY = H;
				if (a.y + H > a.Result.Height)
					a.Result.Height = a.y + H;
			}
			if (BreakTag)
			{
				// Clearing MaxSizeY makes the next run move y down a line, and x returns to the
				// left margin.
				a.MaxSizeY = 0;
				a.x = a.OldX;
			}
		} // DrawTextRun
		/*procedure*/internal static void RestoreFont(ref HtmlWriterState a)
		{
			// Applies the most recently pushed font again; with an empty stack nothing changes.
			ApplyFontAttributes(ref a, PopFont());
		} // RestoreFont
		/*procedure*/internal static void DrawPlaceholderBox(ref HtmlWriterState a, int x, int y, int Width, int Height)
		{
			// A missing size gives a 40 by 40 box: a white rectangle with a red outline and red
			// diagonals. The cursor does not move, and the pen and brush settings stay changed.
			if (Width == 0)
				Width = 40;
			if (Height == 0)
				Height = 40;
			a.ACanvas.Pen.Style = TPenStyle.psSolid;
			a.ACanvas.Pen.Color = clRed;
			a.ACanvas.Pen.Width = 1;
			a.ACanvas.Brush.Style = TBrushStyle.bsSolid;
			a.ACanvas.Brush.Color = clWhite;
			a.ACanvas.Rectangle(x, y, x + Width, y + Height);
			a.ACanvas.MoveTo(x, y);
			a.ACanvas.LineTo(x + Width - 1, y + Height - 1);
			a.ACanvas.MoveTo(x, y + Height - 1);
			a.ACanvas.LineTo(x + Width - 1, y);
		} // DrawPlaceholderBox
		/*function*/internal static string StripQuotes(string S)
		{
			string StripQuotes = default(string);
			int L;

			// Removes at most one double quote from each end, so a quoted Arial becomes Arial and
			// a lone quote becomes an empty string.
			StripQuotes = S;
			if (Copy(StripQuotes, 1, 1) == "\"")
				Delete(ref StripQuotes, 1, 1);
			L = StripQuotes?.Length ?? 0;
			if (Copy(StripQuotes, L, 1) == "\"")
				Delete(ref StripQuotes, L, 1);
			return StripQuotes;
		} // StripQuotes
		/*procedure*/internal static void DrawImage(ref HtmlWriterState a, string tmpU)
		{
			int Width = default(int);
			int Height = default(int);
			string Src = default(string);
			string Field = "";
			string Value = "";
			string Ext;

			Width = 0;
			Height = 0;
			Src = "";
			// Drops "<IMG " (five characters), which ProcessTag has already matched, plus an
			// optional CRLF and the trailing ">". The tag keeps its original case, so the SRC path
			// is not uppercased.
			Delete(ref tmpU, 1, 5);
			if (Copy(tmpU, 1, 2) == "\r\n")
				Delete(ref tmpU, 1, 2);
			if (Copy(tmpU, tmpU?.Length ?? 0, 1) == ">")
				Delete(ref tmpU, tmpU?.Length ?? 0, 1);
			// Only WIDTH, HEIGHT and SRC are read; other attributes are ignored, whereas an
			// unknown FONT attribute throws.
			int Count = HtmlNumFields(tmpU);
			for (int T = 1; T <= Count; T++)
			{
				HtmlField(tmpU, T, ref Field, ref Value);
				Field = UpperCase(Field);
				if (Field == "WIDTH")
					Width = StrToInt(Value);
				else
					if (Field == "HEIGHT")
						Height = StrToInt(Value);
					else
						if (Field == "SRC")
							Src = Value;
			}
			// Without a SRC nothing is drawn and the cursor stays where it is.
			if (Src != "")
			{
				Src = StripQuotes(Trim(Src));
				TMemoryStream MS = new TMemoryStream();
				try
				{
					Ext = UpperCase(ExtractFileExt(Src));
					// The graphic returned by the delegate is owned here and freed in the finally
					// below. The early return on null still frees MS through the outer finally.
					TGraphic gr = GraphicFileExtension.Invoke(Ext);
					if (gr == null)
					{
						DrawPlaceholderBox(ref a, a.x, a.y, Width, Height);
						return;
					}
					try
					{
						// The stream is rewound after the download so LoadFromStream reads from
						// its start.
						if (GraphicDownload.Invoke(Src, MS) == 0 && MS.Size > 0)
						{
							MS.Position = 0;
							try
							{
								gr.LoadFromStream(MS);
								// A zero WIDTH or HEIGHT takes the image's own size. If either one
								// differs from it, the image is stretched into the requested
								// rectangle.
								if (Width == 0)
									Width = gr.Width;
								if (Height == 0)
									Height = gr.Height;
								if (Width != gr.Width || Height != gr.Height)
									a.ACanvas.StretchDraw(TeCanvas.Units.TeCanvas.TeeRect(a.x, a.y, a.x + Width, a.y + Height), gr);
								else
									a.ACanvas.Draw(a.x, a.y, gr);
								// After a successful draw, x and y both advance by the image size.
								a.x = a.x + Width;
								a.y = a.y + Height;
							}
							catch (System.Exception)
							{
								// A failed load is caught here and replaced by the placeholder; a
								// failed download takes the else branch below.
								DrawPlaceholderBox(ref a, a.x, a.y, Width, Height);
							}
						}
						else
						{
							DrawPlaceholderBox(ref a, a.x, a.y, Width, Height);
						}
					}
					finally
					{
						gr.Free();
					}
				}
				finally
				{
					MS.Free();
				}
			}
		} // DrawImage
		/*procedure*/internal static void SetFontSize(ref HtmlWriterState a, int ASize)
		{
			// Saves the current font before resizing, so a closing tag or "</>" can bring it back
			// through RestoreFont.
			PushCanvasFont(ref a);
			a.ACanvas.Font.Size = ASize;
		} // SetFontSize
		/*procedure*/internal static void ProcessTag(ref HtmlWriterState a, string tmp)
		{
			TPen p;

			// Cleared for every tag and copied to IsLastFont at the end, so IsLastFont tells
			// whether the most recent tag pushed a font. Text runs are not counted.
			a.PushedFont = false;
			// A piece that begins with CRLF first starts a new line: y moves down a font height
			// and x returns to the left margin.
			if (Copy(tmp, 1, 2) == "\r\n")
			{
				a.y = a.y + a.ACanvas.FontHeight;
				a.x = a.OldX;
				a.MaxSizeY = 0;
				Delete(ref tmp, 1, 2);
			}
			if (tmp != "")
			{
				// Tags are matched in uppercase, so "<b>" works like "<B>". FONT attributes are
				// also applied from this uppercased form, which uppercases font names.
				string stmp = UpperCase(tmp);
				// A break only resets x and MaxSizeY; y moves down when the next run is drawn.
				if (stmp == "<BR>" || stmp == "<P>")
				{
					a.x = a.OldX;
					a.MaxSizeY = 0;
				}
				else
					if (stmp == "<BIG>")
					{
						SetFontSize(ref a, a.ACanvas.Font.Size + 2);
					}
					else
						if (stmp == "<SMALL>")
						{
							SetFontSize(ref a, a.ACanvas.Font.Size - 2);
						}
						else
							if (stmp == "</SUB>")
							{
								// Moves y back up by the subscript font height, undoing the drop
								// made at "<SUB>".
								a.y = a.y - a.ACanvas.FontHeight;
								RestoreFont(ref a);
							}
							else
								if (stmp == "<SUB>")
								{
									// Subscript halves the size by integer division (11 becomes
									// 5), then drops y by the new, smaller font height.
									SetFontSize(ref a, a.ACanvas.Font.Size / 2);
									a.y = a.y + a.ACanvas.FontHeight;
								}
								else
									if (stmp == "</SUPER>")
									{
										// Uses the superscript font's height before the restore,
										// matching the half height moved up at "<SUPER>".
										a.y = a.y + a.ACanvas.FontHeight / 2;
										RestoreFont(ref a);
									}
									else
										if (stmp == "<SUPER>")
										{
											SetFontSize(ref a, a.ACanvas.Font.Size / 2);
											a.y = a.y - a.ACanvas.FontHeight / 2;
										}
										else
											if (stmp == "<H1>")
											{
												// Heading tags set fixed sizes, from 48 for H1 down
												// to 8 for H6, after pushing the previous font.
												SetFontSize(ref a, 48);
											}
											else
												if (stmp == "<H2>")
												{
													SetFontSize(ref a, 36);
												}
												else
													if (stmp == "<H3>")
													{
														SetFontSize(ref a, 24);
													}
													else
														if (stmp == "<H4>")
														{
															SetFontSize(ref a, 18);
														}
														else
															if (stmp == "<H5>")
															{
																SetFontSize(ref a, 12);
															}
															else
																if (stmp == "<H6>")
																{
																	SetFontSize(ref a, 8);
																}
																else
																	if (stmp == "<PRE>")
																	{
																		PushCanvasFont(ref a);
																		// The quoted value is unquoted by StripQuotes inside
																		// ApplyFontAttributes.
																		ApplyFontAttributes(ref a, "<FONT NAME=\"COURIER NEW\">");
																	}
																	else
																		if (stmp == "<CENTER>")
																			a.IsCenter = true;
																		else
																			if (stmp == "<B>" || stmp == "<BOLD>" || stmp == "<STRONG>")
																			{
																				// Style tags OR in one style bit and push the tag
																				// name, so "</>" can later close the most recent
																				// one.
																				a.ACanvas.Font.Style = a.ACanvas.Font.Style | ((TFontStyles)(1));
																				PushState(stmp);
																			}
																			else
																				if (stmp == "<I>")
																				{
																					a.ACanvas.Font.Style = a.ACanvas.Font.Style | ((TFontStyles)(2));
																					PushState(stmp);
																				}
																				else
																					if (stmp == "<U>")
																					{
																						a.ACanvas.Font.Style = a.ACanvas.Font.Style | ((TFontStyles)(4));
																						PushState(stmp);
																					}
																					else
																						if (stmp == "<STRIKE>")
																						{
																							a.ACanvas.Font.Style = a.ACanvas.Font.Style | ((TFontStyles)(8));
																							PushState(stmp);
																						}
																						else
																							if (Copy(stmp, 1, 5) == "<IMG ")
																							{
																								// Passes the original-case tag so the SRC path keeps
																								// its case.
																								DrawImage(ref a, tmp);
																							}
																							else
																								if (stmp == "</B>" || stmp == "</BOLD>" || stmp == "</STRONG>")
																								{
																									// Closing tags clear their bit and pop the top of
																									// State, whichever tag it holds.
																									a.ACanvas.Font.Style = a.ACanvas.Font.Style & (~((TFontStyles)(1)));
																									PopState();
																								}
																								else
																									if (stmp == "</I>")
																									{
																										a.ACanvas.Font.Style = a.ACanvas.Font.Style & (~((TFontStyles)(2)));
																										PopState();
																									}
																									else
																										if (stmp == "</U>")
																										{
																											a.ACanvas.Font.Style = a.ACanvas.Font.Style & (~((TFontStyles)(4)));
																											PopState();
																										}
																										else
																											if (stmp == "</STRIKE>")
																											{
																												a.ACanvas.Font.Style = a.ACanvas.Font.Style & (~((TFontStyles)(8)));
																												PopState();
																											}
																											else
																												if (Copy(stmp, 1, 6) == "</FONT")
																												{
																													RestoreFont(ref a);
																												}
																												else
																													if (stmp == "</PRE>")
																													{
																														RestoreFont(ref a);
																													}
																													else
																														if (stmp == "</CENTER>")
																															a.IsCenter = false;
																														else
																															if (Copy(stmp, 1, 6) == "<FONT ")
																															{
																																PushCanvasFont(ref a);
																																ApplyFontAttributes(ref a, stmp);
																															}
																															else
																																if (stmp == "</>")
																																{
																																	// "</>" closes whatever was opened last. If the
																																	// previous tag pushed a font, that font is restored.
																																	// Otherwise the top of State is closed: "<B>"
																																	// becomes "B>" and is processed as "</B>", which
																																	// clears bold and pops it.
																																	if (a.IsLastFont)
																																	{
																																		RestoreFont(ref a);
																																	}
																																	else
																																	{
																																		string t = State.Count == 0 ? "" : State.get_Strings(State.Count - 1);
																																		Delete(ref t, 1, 1);
																																		ProcessTag(ref a, "</" + t);
																																	}
																																}
																																else
																																	if (stmp == "<HR>")
																																	{
																																		a.x = a.OldX;
																																		p = a.ACanvas.Pen;
																																		p.Style = TPenStyle.psSolid;
																																		p.Width = 1;
																																		p.Color = clGray;
																																		// Draws a fixed 100-pixel grey rule starting at the
																																		// left margin, then moves down one line; the pen
																																		// settings stay changed.
																																		a.ACanvas.DoHorizLine(a.x, a.x + 100, a.y);
																																		a.y = a.y + a.ACanvas.FontHeight;
																																	}
																																	else
																																	{
																																		// Anything not recognised, including plain text and
																																		// unknown tags, is drawn as text. Returning here
																																		// leaves IsLastFont unchanged.
																																		DrawTextRun(ref a, tmp);
																																		return;
																																	}
				a.IsLastFont = a.PushedFont;
			}
		} // ProcessTag
		/*function*/internal static TSize InternalHtmlText(TTeeCanvas ACanvas, int x, int y, string Text, bool Display)
		{
			TSize InternalHtmlText = default(TSize);
			HtmlWriterState a = default(HtmlWriterState);

			string t;

			// Each call starts with a fresh cursor state, but the static stacks and the canvas
			// font keep whatever unclosed tags left on them.
			a.Display = Display;
			a.y = y;
			a.x = x;
			a.ACanvas = ACanvas;
			a.Result.Width = 0;
			a.Result.Height = 0;
			a.OldX = a.x;
			a.IsCenter = false;
			// Starting with a nonzero MaxSizeY keeps the first line at the given y instead of
			// moving it down a line.
			a.MaxSizeY = a.ACanvas.FontHeight;
			do
			{
				t = NextTagOrText(ref Text);
				if (t != "")
				{
					ProcessTag(ref a, t);
				}
			} while (t != "");
			InternalHtmlText = a.Result;
			return InternalHtmlText;
		} // InternalHtmlText
		/*function*/static public /*non-virtual*/TSize HtmlTextExtent(TTeeCanvas ACanvas,  string Text)
		{
			TSize HtmlTextExtent = default(TSize);
			// Measuring from (0, 0) makes Result's absolute extents equal to the width and height
			// of the laid-out text.
			HtmlTextExtent = InternalHtmlText(ACanvas, 0, 0, Text, false);
			return HtmlTextExtent;
		} // HtmlTextExtent
		/*procedure*/static public /*non-virtual*/void HtmlTextOut(TTeeCanvas ACanvas, int x, int y, string Text)
		{
			// The measured size is thrown away; the first line is drawn at (x, y).
			InternalHtmlText(ACanvas, x, y, Text, true);
		} // HtmlTextOut
		#endregion // Methods

		#region Initialization / Finalization
		static public void Finalization()
		{
			// Frees both stacks; InitializeStates must run again before any further rendering.
			StateFont.Free();
			State.Free();
		}
		static public /*procedure*/void InitializeStates()
		{
			// Called from the static constructor. Calling it again replaces both stacks and
			// discards any entries pushed onto them.
			State = new TStringList();
			StateFont = new TStringList();
		}
		#endregion // Initialization / Finalization
	}
}
