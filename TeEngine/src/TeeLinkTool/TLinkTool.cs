/*
 * Provides a chart annotation that acts as a hyperlink: it looks like underlined navy text, shows
 * a hand cursor, opens a web address on a left click and swaps in its own hint while the mouse is
 * over it. The link comes from URL, or, when URL is blank, from the displayed text if that text
 * looks like a web address. Canvases that support hyperlinks receive a link record instead of
 * plain drawn text. A nested factory registers the tool and names its editor and descriptions.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using TeeTools;
namespace TeeLinkTool
{
	[Borland.Delphi.TUnitNameAttribute("TeeLinkTool")]
	public partial class TLinkTool : TeeTools.TAnnotationTool
	{
		/// <summary>
		/// Ordinal comparison in which null counts as an empty string, so null and "" are equal.
		/// </summary>
		private static bool SameString(string first, string second)
		{
			return string.CompareOrdinal(first ?? "", second ?? "") == 0;
		}

		internal void SetHint([In]string Value)
		{
			FHint = Value;
		}

		/// <summary>
		/// When a non-empty URL is set on a tool with no text, the URL also becomes the visible
		/// text.
		/// </summary>
		internal void SetURL([In]string Value)
		{
			if (!SameString(FURL, Value))
			{
				FURL = Value;
				if (SameString(Text, "") && !SameString(this.URL, ""))
				{
					this.Text = this.URL;
				}
			}
		}

		protected internal override void ChartMouseEvent(TeEngine.TChartMouseEvent AEvent, TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			base.ChartMouseEvent(AEvent, Button, Shift, X, Y);
			// Only a left-button press that lands on the tool opens a link.
			if (AEvent == TeEngine.TChartMouseEvent.cmeDown && Button == TMouseButton.mbLeft && Clicked(X, Y))
			{
				string link = SysUtils.Trim(URL);
				if (SameString(link, ""))
				{
					string upperText = SysUtils.UpperCase(SysUtils.Trim(Text)) ?? "";
					if (upperText.StartsWith("WWW.", StringComparison.Ordinal) || upperText.StartsWith("HTTP://", StringComparison.Ordinal))
					{
						link = SysUtils.Trim(Text);
					}
				}
				if (!SameString(link, ""))
				{
					TeeProcs.Units.TeeProcs.TeeGotoURL((int)Forms.Application.Handle, link);
				}
				// Cancels further chart mouse handling even when no link was found, so a click on
				// the tool is never treated as a chart click.
				ParentChart.CancelMouse = true;
			}
			else
			{
				if (AEvent == TeEngine.TChartMouseEvent.cmeMove)
				{
					if (Clicked(X, Y))
					{
						// The second test stops repeated move events from overwriting IOldHint
						// with the tool's own hint, which would lose the chart's hint.
						if (!SameString(Hint, "") && !SameString(((TControl)ParentChart).Hint, Hint))
						{
							Forms.Application.CancelHint();
							ParentChart.ShowHint = true;
							IOldHint = ((TControl)ParentChart).Hint;
							((TControl)ParentChart).Hint = Hint;
						}
					}
					else
					{
						// Restores the saved hint only while the chart still shows this tool's
						// hint, once the mouse has left the tool.
						if (!SameString(Hint, "") && SameString(((TControl)ParentChart).Hint, Hint))
						{
							Forms.Application.CancelHint();
							((TControl)ParentChart).Hint = IOldHint;
						}
					}
				}
			}
		}

		protected internal override void DrawText()
		{
			// Link-capable canvases get the text, URL and hint as a link at the tool's position
			// instead of the base text drawing.
			if (SysUtils.Supports((object)ParentChart.Canvas, typeof(TeCanvas.ICanvasHyperlinks).TypeHandle))
			{
				ParentChart.Canvas.AssignFont(Shape.Font);
				(ParentChart.Canvas as TeCanvas.ICanvasHyperlinks).AddLink(Left, Top, Text, URL, Hint);
			}
			else
			{
				base.DrawText();
			}
		}

		/// <summary>
		/// Default look: a hand cursor and transparent, shadowless, navy, underlined text.
		/// </summary>
		public TLinkTool(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			Cursor = Controls.crHandPoint;
			TTextShape shape = Shape;
			shape.Transparent = true;
			shape.Shadow.Visible = false;
			shape.Font.Color = Graphics.clNavy;
			shape.Font.Style = TFontStyles.fsUnderline;
		}

		/// <summary>
		/// Copies the hint and URL fields directly, bypassing SetURL so the text is left alone,
		/// then lets the base class copy the rest.
		/// </summary>
		public override void Assign(MarshalByRefObject Source)
		{
			if (Source is TLinkTool)
			{
				TLinkTool other = Source as TLinkTool;
				FHint = other.FHint;
				FURL = other.FURL;
			}
			base.Assign(Source);
		}

		[Browsable(true)]
		[DefaultValue((short)-21)]
		public TCursor Cursor
		{
			[param: In]
			set
			{
				base.Cursor = value;
			}
			get
			{
				TCursor result = base.Cursor;
				return result;
			}
		}

		[Browsable(true)]
		public string Hint
		{
			[param: In]
			set
			{
				SetHint(value);
			}
			get
			{
				string result = FHint;
				return result;
			}
		}

		[Browsable(true)]
		public string URL
		{
			[param: In]
			set
			{
				SetURL(value);
			}
			get
			{
				string result = FURL;
				return result;
			}
		}

		static TLinkTool()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeLinkTool.Units.TeeLinkTool).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public partial class LinkToolFactory : TeeTools.TAnnotationTool.AnnotationToolFactory
		{
			/// <summary>
			/// Names the editor class by string for lookup by name.
			/// </summary>
			protected internal override string GetEditorClass()
			{
				string result = "TLinkToolEditor";
				return result;
			}

			public LinkToolFactory()
			{
				FInstanceTypeHandle = typeof(TeeLinkTool.TLinkTool).TypeHandle;
				FClassParent = TeeTools.TAnnotationTool.AnnotationToolFactory.instance;
			}

			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object result = new TeeLinkTool.TLinkTool(AOwner);
				return result;
			}

			public override string Description()
			{
				string result = TeeProCo.Units.TeeProCo.TeeMsg_LinkTool;
				return result;
			}

			public override string LongDescription()
			{
				string result = TeeProCo.Units.TeeProCo.TeeMsg_LinkToolDesc;
				return result;
			}

			static LinkToolFactory()
			{
				TeeLinkTool.TLinkTool.LinkToolFactory.Instance = new TeeLinkTool.TLinkTool.LinkToolFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeLinkTool.TLinkTool).TypeHandle);
			}
		}
	}
}
