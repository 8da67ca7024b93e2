/*
 * Edits one axis limit, held in MaxMin, as either a number or a date and time. The caller sets
 * IsDateTime and MaxMin before showing the form, and FormShow copies them into the edits. In
 * date-time mode EMaximum holds the date part and EMinimum the time part, while numeric mode uses
 * EMaximum alone. BitBtn1Click parses the edits back into MaxMin and closes with mrOk.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace TeeAxMaxMin
{
[Borland.Delphi.TUnitNameAttribute("TeeAxMaxMin")]
public class TAxisMaxMin : Borland.Vcl.TForm
{
public Borland.Vcl.TButton BitBtn1;
public Borland.Vcl.TButton BitBtn2;
public Borland.Vcl.TEdit EMaximum;
public Borland.Vcl.TEdit EMinimum;
public Borland.Vcl.TLabel Label1;
public Borland.Vcl.TLabel Label2;

public bool IsDateTime;

public double MaxMin;

public void FormShow(object Sender)
{
    if (IsDateTime)
    {
        // Values below 1 have no whole-day part, so the date is left blank and only the time
        // shows; 0.5, for example, shows an empty date and noon.
        if (MaxMin >= 1)
            EMaximum.Text = Borland.Vcl.Units.SysUtils.DateToStr((Borland.Delphi.TDateTime)MaxMin);
        else
            EMaximum.Text = "";
        EMinimum.Text = Borland.Vcl.Units.SysUtils.TimeToStr((Borland.Delphi.TDateTime)MaxMin);
    }
    else
    {
        EMaximum.Hint = "";
        EMinimum.Hint = "";
        Label1.Caption = "Value:";
        EMaximum.Text = Borland.Vcl.Units.SysUtils.FloatToStr(MaxMin);
        Label2.Visible = false;
        EMinimum.Visible = false;
    }
    // Translation runs after the captions are set, so the "Value:" caption is translated too.
    TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
}

public void BitBtn1Click(object Sender)
{
    try
    {
        if (IsDateTime)
        {
            // Date and time are joined with a space and parsed together; with an empty date only
            // the time is parsed, giving a value below 1.
            if ((EMaximum.Text != null) && (EMaximum.Text.Length != 0))
                MaxMin = (double)Borland.Vcl.Units.SysUtils.StrToDateTime(EMaximum.Text + " " + EMinimum.Text);
            else
                MaxMin = (double)Borland.Vcl.Units.SysUtils.StrToTime(EMinimum.Text);
        }
        else
            MaxMin = Borland.Vcl.Units.SysUtils.StrToFloat(EMaximum.Text);
        ModalResult = Borland.Vcl.TModalResult.mrOk;
    }
    catch (System.Exception E)
    {
        // A parse error shows its message and leaves ModalResult unset, so the dialog stays open
        // for correction.
        TeeAxisIncr.Units.TeeAxisIncr.TeeShowIncorrect(E.Message);
    }
}

public void FormCreate(object Sender)
{
    BorderStyle = Borland.Vcl.TFormBorderStyle.bsDialog;
}


static TAxisMaxMin()
{
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TeeAxMaxMin.Units.TeeAxMaxMin).TypeHandle);
}

public TAxisMaxMin(System.ComponentModel.Component AOwner) 
	: base(AOwner)
{}

[Borland.Delphi.TIdentifierAttribute("CreateNew")]
public TAxisMaxMin(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)]int Dummy, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(default(Borland.Vcl.TCustomForm.CreateOptions))]Borland.Vcl.TCustomForm.CreateOptions a) 
	: base(AOwner, Dummy, a)
{}} // TAxisMaxMin
} // TeeAxMaxMin
