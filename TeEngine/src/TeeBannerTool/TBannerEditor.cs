/*
 * Edits a banner tool through a form. FormShow takes the tool from Tag, copies its scroll, blink
 * and direction settings into the controls, and then opens the banner tab first. Each control's
 * handler writes its value straight back to that same Banner object. Changes therefore take effect
 * as they are made, with no separate apply step.
 */
namespace TeeBannerTool {
	using System;
	using System.ComponentModel;
	using TeeAnnToolEdit;
	using Borland.Delphi;
	using Borland.Vcl;
	using TeCanvas;
	using TeeProcs;
	using TeeBannerTool;
	using System.Runtime.InteropServices;
	[Borland.Delphi.TUnitNameAttribute("TeeBannerTool")]
	public partial class TBannerEditor : TAnnotationToolEdit {
		public TTabSheet TabBanner;
		public TCheckBox CBScroll;
		public TLabel Label16;
		public TEdit Edit2;
		public TUpDown UDDelay;
		public TCheckBox CBBlink;
		public TLabel Label17;
		public TEdit Edit3;
		public TUpDown UDBlinkOn;
		public TLabel Label18;
		public TEdit Edit4;
		public TUpDown UDBlinkOff;
		public TLabel Label19;
		public TComboFlat CBDirection;
		public void CBScrollClick(Object Sender) {
			Banner.Scroll = CBScroll.Checked;
		}
		public void Edit2Change(Object Sender) {
			// Skips the write while the form is not showing or when Tag held no banner tool.
			if (Showing && Banner != null) {
				Banner.ScrollDelay = UDDelay.Position;
			}
		}
		public void FormShow(Object Sender) {
			base.FormShow(Sender);
			Banner = Tag as TBannerTool;
			if (Banner != null) {
				TBannerTool bt = Banner;
				CBScroll.Checked = bt.Scroll;
				// The (short) cast keeps only the low 16 bits, so a delay of 40000 would show as
				// -25536.
				UDDelay.Position = (short)bt.ScrollDelay;
				CBBlink.Checked = bt.Blink;
				UDBlinkOn.Position = (short)bt.BlinkDelayOn;
				UDBlinkOff.Position = (short)bt.BlinkDelayOff;
				// ItemIndex is set to the enum's ordinal here. CBDirectionChange, by contrast,
				// maps index 0 to sdRightLeft and every other index to sdLeftRight.
				CBDirection.ItemIndex = (sbyte)(byte)bt.ScrollDirection;
			}
			TabBanner.PageIndex = 0;
			PageControl1.ActivePage = TabBanner;
		}
		public void CBBlinkClick(Object Sender) {
			Banner.Blink = CBBlink.Checked;
		}
		public void Edit3Change(Object Sender) {
			if (Showing && Banner != null) {
				Banner.BlinkDelayOn = UDBlinkOn.Position;
			}
		}
		public void Edit4Change(Object Sender) {
			if (Showing && Banner != null) {
				Banner.BlinkDelayOff = UDBlinkOff.Position;
			}
		}
		public void CBDirectionChange(Object Sender) {
			if (CBDirection.ItemIndex == 0) {
				Banner.ScrollDirection = TScrollDirection.sdRightLeft;
			}
			else {
				Banner.ScrollDirection = TScrollDirection.sdLeftRight;
			}
		}
		/// <summary>
		/// Forces the unit's class constructor to run before this editor type is first used.
		/// </summary>
		static TBannerEditor() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeBannerTool.Units.TeeBannerTool).TypeHandle);
		}
		public TBannerEditor(Component AOwner) : base(AOwner) {
		}
		[Borland.Delphi.TIdentifierAttribute("CreateNew")]
		public TBannerEditor(Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.CreateOptions)0)] TCustomForm.CreateOptions a) : base(AOwner, Dummy, a) {
		}
	}
} // TeeBannerTool
