/*
 * A modal dialog edits the settings of a TTeeOpenGL object passed in through the form's Tag, and
 * its change handlers write straight to that object, so edits show at once. FormShow fills the
 * controls from the object and then records the global settings and all three lights in
 * TTeeOpenGLBackup values. Cancel writes that record back, while OK only sets the modal result.
 * The CreatingForm flag is true from FormCreate until the end of FormShow, and again while tabs
 * switch, so that filling controls from code does not write back. The tab index picks, through
 * TheLight, which of the three lights the light controls edit.
 */
namespace TeeGLEditor
{

using Borland.Delphi;
using Borland.Vcl;

/// <summary>
/// Snapshot of the editable settings. GLBackup uses the global fields, and each LightBackups entry
/// uses only the Light* fields for one light.
/// </summary>
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
[Borland.Delphi.TUnitNameAttribute("TeeGLEditor")]
public struct TTeeOpenGLBackup
{
	public bool /* Boolean */ Active;
	public int /* Integer */ AmbientLight;
	public bool /* Boolean */ FontOutlines;
	public Borland.Vcl.TColor /* TColor */ LightColor;
	public bool /* Boolean */ LightVisible;
	public double /* double */ LightX;
	public double /* double */ LightY;
	public double /* double */ LightZ;
	public bool /* Boolean */ ShadeQuality;
	/// <summary>
	/// Holds the object's Shininess value itself, not the trackbar position, which is that value
	/// times 100.
	/// </summary>
	public double /* double */ Shininess;
	public int /* Integer */ FontExtrusion;
	public TeCanvas.TTeeCanvasSurfaceStyle /* TeCanvas.TTeeCanvasSurfaceStyle */ DrawStyle;
}
;

[Borland.Delphi.TUnitNameAttribute("TeeGLEditor")]
public partial class TFormTeeGLEditor : Borland.Vcl.TForm
{
	public Borland.Vcl.TCheckBox /* Borland.Vcl.TCheckBox */ CBActive;
	public Borland.Vcl.TTabControl /* Borland.Vcl.TTabControl */ TabControl1;
	public Borland.Vcl.TLabel /* Borland.Vcl.TLabel */ Label7;
	public Borland.Vcl.TCheckBox /* Borland.Vcl.TCheckBox */ CBVisible;
	public Borland.Vcl.TTrackBar /* Borland.Vcl.TTrackBar */ TrackBar5;
	public TeCanvas.TButtonColor /* TeCanvas.TButtonColor */ BLightColor;
	public Borland.Vcl.TGroupBox /* Borland.Vcl.TGroupBox */ GroupBox1;
	public Borland.Vcl.TLabel /* Borland.Vcl.TLabel */ Label1;
	public Borland.Vcl.TLabel /* Borland.Vcl.TLabel */ Label2;
	public Borland.Vcl.TLabel /* Borland.Vcl.TLabel */ Label8;
	public Borland.Vcl.TCheckBox /* Borland.Vcl.TCheckBox */ CBOutlines;
	public Borland.Vcl.TCheckBox /* Borland.Vcl.TCheckBox */ CBShade;
	public Borland.Vcl.TTrackBar /* Borland.Vcl.TTrackBar */ TBAmbient;
	public Borland.Vcl.TTrackBar /* Borland.Vcl.TTrackBar */ TBShine;
	public Borland.Vcl.TUpDown /* Borland.Vcl.TUpDown */ UDDepth;
	public Borland.Vcl.TEdit /* Borland.Vcl.TEdit */ Edit1;
	public Borland.Vcl.TLabel /* Borland.Vcl.TLabel */ Label3;
	public TeCanvas.TComboFlat /* TeCanvas.TComboFlat */ CBStyle;
	public Borland.Vcl.TPanel /* Borland.Vcl.TPanel */ Panel1;
	public Borland.Vcl.TPanel /* Borland.Vcl.TPanel */ Panel2;
	public Borland.Vcl.TButton /* Borland.Vcl.TButton */ BOK;
	public Borland.Vcl.TButton /* Borland.Vcl.TButton */ BCancel;
	public Borland.Vcl.TLabel /* Borland.Vcl.TLabel */ Label9;
	public Borland.Vcl.TUpDown /* Borland.Vcl.TUpDown */ UDSpot;
	public Borland.Vcl.TEdit /* Borland.Vcl.TEdit */ Edit2;
	public Borland.Vcl.TPageControl /* Borland.Vcl.TPageControl */ PageControl1;
	public Borland.Vcl.TTabSheet /* Borland.Vcl.TTabSheet */ TabSheet1;
	public Borland.Vcl.TTabSheet /* Borland.Vcl.TTabSheet */ TabSheet2;
	public Borland.Vcl.TLabel /* Borland.Vcl.TLabel */ Label4;
	public Borland.Vcl.TLabel /* Borland.Vcl.TLabel */ Label5;
	public Borland.Vcl.TLabel /* Borland.Vcl.TLabel */ Label6;
	public Borland.Vcl.TTrackBar /* Borland.Vcl.TTrackBar */ TBX;
	public Borland.Vcl.TTrackBar /* Borland.Vcl.TTrackBar */ TBY;
	public Borland.Vcl.TTrackBar /* Borland.Vcl.TTrackBar */ TBZ;
	public Borland.Vcl.TCheckBox /* Borland.Vcl.TCheckBox */ CBFixed;
	public Borland.Vcl.TLabel /* Borland.Vcl.TLabel */ Label11;
	public Borland.Vcl.TLabel /* Borland.Vcl.TLabel */ Label12;
	public Borland.Vcl.TLabel /* Borland.Vcl.TLabel */ Label13;
	public Borland.Vcl.TTrackBar /* Borland.Vcl.TTrackBar */ TBXDirection;
	public Borland.Vcl.TTrackBar /* Borland.Vcl.TTrackBar */ TBYDirection;
	public Borland.Vcl.TTrackBar /* Borland.Vcl.TTrackBar */ TBZDirection;
	public Borland.Vcl.TCheckBox /* Borland.Vcl.TCheckBox */ CBUseDirection;
	public Borland.Vcl.TCheckBox /* Borland.Vcl.TCheckBox */ CBDefaultSpot;
	public Borland.Vcl.TCheckBox /* Borland.Vcl.TCheckBox */ CBAntialias;
	/// <summary>
	/// Nothing is applied here, because every accepted change was already written by its handler.
	/// </summary>
	public void BOKClick(object Sender)
	{
		ModalResult = TModalResult.mrOk;
	}

	public void CBShadeClick(object Sender)
	{
		if (! CreatingForm)
			GL.@ShadeQuality = CBShade.@Checked;
	}

	public void CBOutlinesClick(object Sender)
	{
		if (! CreatingForm)
			GL.@FontOutlines = CBOutlines.@Checked;
	}

	/// <summary>
	/// The value comes from UDDepth.Position, not from the edit's text.
	/// </summary>
	public void Edit1Change(object Sender)
	{
		if (! CreatingForm)
			GL.@FontExtrusion = UDDepth.@Position;
	}

	/// <summary>
	/// The trackbar works in hundredths, so position 50 gives Shininess 0.5. FormShow reverses this
	/// with rounding, so 0.456 shows as 46.
	/// </summary>
	public void TBShineChange(object Sender)
	{
		if (! CreatingForm)
			GL.@Shininess = TBShine.@Position * 0.01;
	}

	public void TBAmbientChange(object Sender)
	{
		if (! CreatingForm)
			GL.@AmbientLight = TBAmbient.@Position;
	}

	public void CBActiveClick(object Sender)
	{
		if (! CreatingForm)
			GL.@Active = CBActive.@Checked;
	}

	public void CBVisibleClick(object Sender)
	{
		if (! CreatingForm)
			TheLight().@Visible = CBVisible.@Checked;
	}

	/// <summary>
	/// The light colour is a grey whose level is the trackbar position.
	/// </summary>
	public void TrackBar5Change(object Sender)
	{
		if (! CreatingForm)
		{
			TTrackBar tmpTrackBar5 = TrackBar5;
			// Position p gives RGB(p, p, p), so 128 sets every channel to 128. The byte casts keep
			// only the low 8 bits, so a position of 300 would become 44.
			TheLight().@Color = unchecked((TColor)Borland.Vcl.Units.Windows.RGB((byte) tmpTrackBar5.@Position, (byte) tmpTrackBar5.@Position, (byte) tmpTrackBar5.@Position));
			// Repainted so the colour button shows the new grey.
			BLightColor.Repaint();
		}
	}

	/// <summary>
	/// The coordinate gets the trackbar's whole-number position. SetLight rounds it back when the
	/// light is shown again.
	/// </summary>
	public void TBXChange(object Sender)
	{
		if (! CreatingForm)
			TheLight().@Position.@X = /* (double) */ TBX.@Position;
	}

	public void TBYChange(object Sender)
	{
		if (! CreatingForm)
			TheLight().@Position.@Y = /* (double) */ TBY.@Position;
	}

	public void TBZChange(object Sender)
	{
		if (! CreatingForm)
			TheLight().@Position.@Z = /* (double) */ TBZ.@Position;
	}

	public void FormShow(object Sender)
	{
		// The 'as' cast gives null when Tag is not a TTeeOpenGL. Then nothing is loaded or
		// recorded, but CreatingForm is still cleared.
		GL = /* as */ Tag as TeeOpenGL.TTeeOpenGL;
		if (!(GL == null))
		{
			TeeOpenGL.TTeeOpenGL tmpGL = GL;
			CBShade.@Checked = tmpGL.@ShadeQuality;
			CBOutlines.@Checked = tmpGL.@FontOutlines;
			// The draw-style ordinal is used directly as the combo index, and CBStyleChange maps
			// it back the same way.
			CBStyle.@ItemIndex = /* (sbyte) */ (byte) tmpGL.@DrawStyle;
			UDDepth.@Position = (short) tmpGL.@FontExtrusion;
			TBShine.@Position = (int) System.Math.Round(tmpGL.@Shininess * 100d);
			TBAmbient.@Position = tmpGL.@AmbientLight;
			CBActive.@Checked = tmpGL.@Active;
			CBAntialias.@Checked = tmpGL.@Antialias;
			// The light controls start out showing Light0.
			SetLight(tmpGL.@Light0);
			// The snapshot is taken after the controls are filled. Filling them cannot change GL,
			// because CreatingForm is still true.
			GLBackup.@ShadeQuality = tmpGL.@ShadeQuality;
			GLBackup.@FontOutlines = tmpGL.@FontOutlines;
			GLBackup.@DrawStyle = tmpGL.@DrawStyle;
			GLBackup.@FontExtrusion = tmpGL.@FontExtrusion;
			GLBackup.@Shininess = tmpGL.@Shininess;
			GLBackup.@AmbientLight = tmpGL.@AmbientLight;
			GLBackup.@Active = tmpGL.@Active;
			// One backup entry per light, and the array index matches the light number.
			StoreLight(tmpGL.@Light0, ref LightBackups[0]);
			StoreLight(tmpGL.@Light1, ref LightBackups[1]);
			StoreLight(tmpGL.@Light2, ref LightBackups[2]);
		}

		// From here on, control changes are written to GL.
		CreatingForm = false;
	}

	public void BCancelClick(object Sender)
	{
		// Writes every snapshot field back. Each light gets the values recorded for it when the
		// dialog was shown.
		TeeOpenGL.TTeeOpenGL tmpGL = GL;
		tmpGL.@ShadeQuality = GLBackup.@ShadeQuality;
		tmpGL.@FontOutlines = GLBackup.@FontOutlines;
		tmpGL.@DrawStyle = GLBackup.@DrawStyle;
		tmpGL.@FontExtrusion = GLBackup.@FontExtrusion;
		tmpGL.@Shininess = GLBackup.@Shininess;
		tmpGL.@AmbientLight = GLBackup.@AmbientLight;
		tmpGL.@Active = GLBackup.@Active;
		RestoreLight(tmpGL.@Light0, LightBackups[0]);
		RestoreLight(tmpGL.@Light1, LightBackups[1]);
		RestoreLight(tmpGL.@Light2, LightBackups[2]);
		ModalResult = TModalResult.mrCancel;
	}

	public void FormCreate(object Sender)
	{
		// Set first so that change events fired while the form is being set up are ignored.
		CreatingForm = true;
		BorderStyle = TFormBorderStyle.bsDialog;
		TabControl1.@Tabs.Clear();
		// The tab order fixes the mapping in TheLight: index 0, 1 and 2 select Light0, Light1 and
		// Light2.
		TabControl1.@Tabs.Add("Light 0");
		TabControl1.@Tabs.Add("Light 1");
		TabControl1.@Tabs.Add("Light 2");
		TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
	}

	public void TabControl1Change(object Sender)
	{
		// Loads the newly selected light into the controls. CreatingForm is set meanwhile, so the
		// change handlers fired by filling the controls do not write back to the light.
		CreatingForm = true;
		try
		{
			SetLight(TheLight());
		}
		finally
		{
			CreatingForm = false;
		}
	}

	/// <summary>
	/// ABackup is passed by ref because the struct is a value type. By value, LightBackups[i] would
	/// be filled as a copy and the array entry would stay unchanged.
	/// </summary>
	private static void StoreLight(TeeOpenGL.TGLLightSource ALight, ref TTeeOpenGLBackup ABackup)
	{
		ABackup.@LightVisible = ALight.@Visible;
		ABackup.@LightColor = ALight.@Color;
		ABackup.@LightX = ALight.@Position.@X;
		ABackup.@LightY = ALight.@Position.@Y;
		ABackup.@LightZ = ALight.@Position.@Z;
	}

	/// <summary>
	/// The backup is passed by value, since it is only read here.
	/// </summary>
	private static void RestoreLight(TeeOpenGL.TGLLightSource ALight, TTeeOpenGLBackup ABackup)
	{
		ALight.@Visible = ABackup.@LightVisible;
		ALight.@Color = ABackup.@LightColor;
		TeeOpenGL.TGLPosition tmpLight = ALight.@Position;
		tmpLight.@X = ABackup.@LightX;
		tmpLight.@Y = ABackup.@LightY;
		tmpLight.@Z = ABackup.@LightZ;
	}

	public void CBStyleChange(object Sender)
	{
		if (! CreatingForm)
			GL.@DrawStyle = (TeCanvas.TTeeCanvasSurfaceStyle) (byte) CBStyle.@ItemIndex;
	}

	public void CBFixedClick(object Sender)
	{
		if (! CreatingForm)
			TheLight().@FixedPosition = CBFixed.@Checked;
	}

	/// <summary>
	/// Sets the brightness trackbar from the red channel of the light's current colour, the same
	/// mapping SetLight uses.
	/// </summary>
	public void BLightColorClick(object Sender)
	{
		TrackBar5.@Position = (int) Borland.Vcl.Units.Windows.GetRValue((uint) TheLight().@Color);
	}

	public void Edit2Change(object Sender)
	{
		if (! CreatingForm)
			TheLight().@SpotDegrees = UDSpot.@Position;
	}

	public void TBXDirectionChange(object Sender)
	{
		if (! CreatingForm)
			TheLight().@Direction.@X = /* (double) */ TBXDirection.@Position;
	}

	public void TBYDirectionChange(object Sender)
	{
		if (! CreatingForm)
			TheLight().@Direction.@Y = /* (double) */ TBYDirection.@Position;
	}

	public void TBZDirectionChange(object Sender)
	{
		if (! CreatingForm)
			TheLight().@Direction.@Z = /* (double) */ TBZDirection.@Position;
	}

	public void CBUseDirectionClick(object Sender)
	{
		if (! CreatingForm)
			TheLight().@UseDirection = CBUseDirection.@Checked;
	}

	/// <summary>
	/// When checked, the spot edit is disabled and SpotDegrees becomes 180, the value SetLight
	/// treats as the default. When unchecked, Edit2Change reapplies the angle held in UDSpot.
	/// </summary>
	public void CBDefaultSpotClick(object Sender)
	{
		if (! CreatingForm)
		{
			TeeProcs.Units.TeeProcs.EnableControls(! CBDefaultSpot.@Checked, new TControl [] { Edit2, UDSpot});
			if (CBDefaultSpot.@Checked)
				TheLight().@SpotDegrees = (float) 180d;
			else
				Edit2Change(this);
		}
	}

	public void CBAntialiasClick(object Sender)
	{
		if (! CreatingForm)
			GL.@Antialias = CBAntialias.@Checked;
	}

	/// <summary>
	/// Copies one light's settings into the light controls. FormShow and TabControl1Change call it
	/// while CreatingForm is true, so the change events it fires leave the light untouched.
	/// </summary>
	internal void SetLight(TeeOpenGL.TGLLightSource ALight)
	{
		CBVisible.@Checked = ALight.@Visible;
		CBFixed.@Checked = ALight.@FixedPosition;
		CBUseDirection.@Checked = ALight.@UseDirection;
		// Only the red channel is read, so a non-grey colour shows by its red level alone.
		TrackBar5.@Position = (int) Borland.Vcl.Units.Windows.GetRValue((uint) ALight.@Color);
		TeeOpenGL.TGLPosition tmpPosition = ALight.@Position;
		TBX.@Position = (int) System.Math.Round(tmpPosition.@X);
		TBY.@Position = (int) System.Math.Round(tmpPosition.@Y);
		TBZ.@Position = (int) System.Math.Round(tmpPosition.@Z);
		TeeOpenGL.TGLPosition tmpDirection = ALight.@Direction;
		TBXDirection.@Position = (int) System.Math.Round(tmpDirection.@X);
		TBYDirection.@Position = (int) System.Math.Round(tmpDirection.@Y);
		TBZDirection.@Position = (int) System.Math.Round(tmpDirection.@Z);
		// Re-linked each time a light is shown, so the colour button follows the selected light.
		BLightColor.LinkProperty(ALight, "Color");
		// Exactly 180 counts as the default spot. Then UDSpot shows 0 and its controls are
		// disabled; otherwise a value such as 45.6 is rounded to 46.
		CBDefaultSpot.@Checked = ALight.@SpotDegrees == (float) 180f;
		if (CBDefaultSpot.@Checked)
			UDSpot.@Position = 0;
		else
			UDSpot.@Position = (short) System.Math.Round(ALight.@SpotDegrees);
		TeeProcs.Units.TeeProcs.EnableControls(! CBDefaultSpot.@Checked, new TControl [] { Edit2, UDSpot});
	}

	/// <summary>
	/// Maps the tab index to a light. Any index other than 0 or 1, including -1, gives Light2.
	/// </summary>
	internal TeeOpenGL.TGLLightSource TheLight()
	{
		TeeOpenGL.TGLLightSource result;
		if (TabControl1.@TabIndex == 0)
			result = GL.@Light0;
		else
			if (TabControl1.@TabIndex == 1)
				result = GL.@Light1;
			else
				result = GL.@Light2;
		return result;
	}

	/// <summary>
	/// When true, the change handlers skip writing to GL. FormCreate sets it, the end of FormShow
	/// clears it, and TabControl1Change sets it while it loads a light.
	/// </summary>
	internal bool CreatingForm;
	internal TTeeOpenGLBackup GLBackup;
	/// <summary>
	/// Three entries, one per light, filled in FormShow and read back in BCancelClick.
	/// </summary>
	internal TTeeOpenGLBackup[] LightBackups = new TTeeOpenGLBackup[3];
	public TFormTeeGLEditor(System.ComponentModel.Component AOwner) : 
		base(AOwner)
	{
	}

	[Borland.Delphi.TIdentifierAttribute("CreateNew")]
	public TFormTeeGLEditor(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] /* Integer */ int Dummy, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.TCustomForm.CreateOptions))] Borland.Vcl.TCustomForm.CreateOptions a) : 
		base(AOwner, Dummy, a)
	{
	}
}
;
}
