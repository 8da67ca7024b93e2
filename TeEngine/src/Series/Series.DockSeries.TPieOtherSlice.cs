/*
 * Describes a pie series' combined "other" slice: its color, style, caption, value and an optional
 * legend, all tied to the owning series passed to the constructor. The legend is created lazily on
 * first read and is freed when it is set to null, when Dispose runs, or when Assign copies from a
 * slice that has no legend. Color and value changes go through the owner's property helpers. Style
 * and text changes repaint the owner only when the value actually differs. The text falls back to
 * a shared message when it is empty, and it is streamed only when it is not empty.
 */
using System;
using System.ComponentModel;
using Chart;
using TeEngine;
namespace Series {
// PieOtherSlice
[Borland.Delphi.TUnitNameAttribute("Series")]
public partial class TPieOtherSlice : System.MarshalByRefObject, System.IDisposable, Borland.Vcl.IPersistent {
    /// <summary>
    /// On first access this builds a hidden legend on the owner's parent chart and binds it to the
    /// owner series. Later calls return that same legend.
    /// </summary>
    internal TChartLegend GetLegend() {
        if (FLegend == null) {
            FLegend = new TChartLegend(FOwner.ParentChart);
            FLegend.Hide();
            FLegend.Series = FOwner;
        };
        TChartLegend Result = FLegend;
        return Result;
    }
    internal string GetText() {
        string Result;
        // Null and an empty string both count as unset. In either case the default TeeMsg_PieOther
        // caption is returned.
        if (string.CompareOrdinal(FText ?? "", "") == 0) {
            Result = TeeConst.Units.TeeConst.TeeMsg_PieOther;
        }       else {
            Result = FText;
        };
        return Result;
    }
    internal bool IsTextStored() {
        // True only for non-empty text, so the default caption is never persisted.
        bool Result = string.CompareOrdinal(FText ?? "", "") != 0;
        return Result;
    }
    internal void SetColor(Borland.Vcl.TColor Value) {
        // The field is passed by reference so the owner's helper decides whether and how to store
        // the value.
        FOwner.SetColorProperty(ref FColor, Value);
    }
    internal void SetLegend(TChartLegend Value) {
        // Reading Legend ensures FLegend exists before Assign copies into it. Series is then reset
        // to FOwner so the copy stays bound to this slice's owner and not to whatever series was
        // copied over.
        if (Value != null) {
            Legend.Assign(Value);
            FLegend.Series = FOwner;
        }         else {
            // FreeAndNil takes an object by reference, so the field goes through an object local
            // and is cast back, leaving FLegend null.
            System.Object OldLegend = FLegend;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref OldLegend);
            FLegend = OldLegend as TChartLegend;
        };
    }
    internal void SetStyle(Series.TPieOtherStyle Value) {
        if (FStyle != Value) {
            FStyle = Value;
            FOwner.Repaint();
        };
    }
    internal void SetText(string Value) {
        // Null is treated as empty on both sides, so replacing null with "" is not a change and
        // causes no repaint.
        if (string.CompareOrdinal(FText ?? "", Value ?? "") != 0) {
            FText = Value;
            FOwner.Repaint();
        };
    }
    internal void SetValue(double Value) {
        FOwner.SetDoubleProperty(ref FValue, Value);
    }
    public  TPieOtherSlice(TChartSeries AOwner) {

        Borland.Vcl.TPersistentHelper.Create(this);
        FOwner = AOwner;
        FColor = (Borland.Vcl.TColor)536870912;
    }
    public virtual void Dispose() {
        {
            // The Disposed_ flag makes a second call a no-op, so the legend is freed at most once.
            if (!Disposed_) {
                if (FLegend != null) {
                    FLegend.Free();
                };
                Disposed_ = true;
            };
        }
    }
    /// <summary>
    /// Only another TPieOtherSlice is copied. Any other source type leaves this instance unchanged.
    /// Style, text and value are copied straight into the fields, so none of them triggers a
    /// repaint.
    /// </summary>
    public virtual void Assign(System.MarshalByRefObject Source) {
        if (Source is TPieOtherSlice) {
            TPieOtherSlice OtherSlice = Source as TPieOtherSlice;
            FColor = OtherSlice.FColor;
            // The source's Legend property is read only when its field is set, so copying never
            // creates a legend on the source. The assignment then copies into this slice's own
            // legend and does not share the source's legend instance.
            if (OtherSlice.FLegend != null) {
                Legend = OtherSlice.Legend;
            }             else {
                System.Object OldLegend = FLegend;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref OldLegend);
                FLegend = OldLegend as TChartLegend;
            };
            FStyle = OtherSlice.FStyle;
            FText = OtherSlice.FText;
            FValue = OtherSlice.FValue;
        };
    }
#region Borland
    
    [DefaultValue(536870912)]
    [Browsable(true)]
    public Borland.Vcl.TColor Color {
        get {
            Borland.Vcl.TColor Result = FColor;
            return Result;
        }
        set {
            SetColor(value);
        }
    }
    [Browsable(true)]
    public TChartLegend Legend {
        get {
            TChartLegend Result = GetLegend();
            return Result;
        }
        set {
            SetLegend(value);
        }
    }
    [DefaultValue((short)0)]
    [Browsable(true)]
    public TPieOtherStyle Style {
        get {
            TPieOtherStyle Result = FStyle;
            return Result;
        }
        set {
            SetStyle(value);
        }
    }
    [System.Runtime.CompilerServices.SpecialName]
    public string get_Text() {
        string Result = GetText();
        return Result;
    }
    [System.Runtime.CompilerServices.SpecialName]
    public void set_Text(string value) {
        SetText(value);
    }
    /// <summary>
    /// Returns the result of IsTextStored, so only non-empty text is streamed.
    /// </summary>
    public bool stored_Text() {
        bool Result = IsTextStored();
        return Result;
    }
    [Browsable(true)]
    public double Value {
        get {
            double Result = FValue;
            return Result;
        }
        set {
            SetValue(value);
        }
    }
    protected internal virtual void AssignTo(System.MarshalByRefObject Dest) {
        Borland.Vcl.TPersistentHelper.AssignTo(this, Dest);
    }
    void Borland.Vcl.IPersistent.AssignTo(System.MarshalByRefObject Dest) {
        this.AssignTo(Dest);
    }
    protected internal virtual void DefineProperties(Borland.Vcl.TFiler Filer) {
        Borland.Vcl.TPersistentHelper.DefineProperties(this, Filer);
    }
    void Borland.Vcl.IPersistent.DefineProperties(Borland.Vcl.TFiler Filer) {
        this.DefineProperties(Filer);
    }
    protected internal virtual System.MarshalByRefObject GetOwner() {
        return Borland.Vcl.TPersistentHelper.GetOwner(this);
    }
    System.MarshalByRefObject Borland.Vcl.IPersistent.GetOwner() {
        return this.GetOwner();
    }
#endregion
#region Borland : TObject
    public virtual string GetNamePath(){
        return Borland.Vcl.TPersistentHelper.GetNamePath(this);
    }
    public virtual Borland.Vcl.IDesignerNotify GetRootDesigner(){
        return Borland.Vcl.TPersistentHelper.GetRootDesigner(this);
    }
    public void Free(){
        Borland.Delphi.TObjectHelper.Free(this);
    }
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
    public Borland.Delphi.ClassReference ClassType(){
        return Borland.Delphi.TObjectHelper.ClassType(this);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static string ClassName(TPieOtherSlice.PieOtherSliceMetadata Self) {
        return Borland.Delphi.TObjectHelper.ClassName(Self);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static bool ClassNameIs(TPieOtherSlice.PieOtherSliceMetadata Self, string Name) {
        return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    [return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.ClassReference))]
    public static Borland.Delphi.ClassReference ClassParent(TPieOtherSlice.PieOtherSliceMetadata Self) {
        return Borland.Delphi.TObjectHelper.ClassParent(Self);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Type ClassInfo(TPieOtherSlice.PieOtherSliceMetadata Self) {
        return Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static bool InheritsFrom(TPieOtherSlice.PieOtherSliceMetadata Self, Borland.Delphi.ClassReference AClass) {
        return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo MethodAddress(TPieOtherSlice.PieOtherSliceMetadata Self, string AName) {
        return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }
    [Borland.Delphi.TMethodAttribute(4u)]
    public static string MethodName(TPieOtherSlice.PieOtherSliceMetadata Self, System.Reflection.MemberInfo ACode) {
        return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }
#region implemented
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public partial class PieOtherSliceMetadata : Borland.Delphi.ClassReference {
        public PieOtherSliceMetadata() {
            FInstanceTypeHandle = typeof(TPieOtherSlice).TypeHandle;
        }
        static PieOtherSliceMetadata() {
            // Stores a fresh metadata instance in cfi, then forces this type's initializer to run.
            cfi = new TPieOtherSlice.PieOtherSliceMetadata();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TPieOtherSlice).TypeHandle);
        }
        public virtual object CreateInstance(TChartSeries AOwner) {
            object Result = new TPieOtherSlice(AOwner);
            return Result;
        }
    }
#endregion
#endregion
#region Borland.Delphi

    public object FieldAddress(string AName) {
        return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }
    public void Dispatch(ref object Message){
        Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }
    static TPieOtherSlice() {
        // Forces the Series.Units.Series type initializer to run before this class is first used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Series.Units.Series).TypeHandle);
    }
#endregion
}}
