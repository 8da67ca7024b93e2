/*
 * Provides the shared behaviour of forms that pick and attach a data source for a chart series.
 * FormShow takes the target from Tag, either a series or a chart in which a series may be created
 * later, and disables the Apply button; CBSourcesChange enables it again. FormCloseQuery asks
 * before discarding an unapplied change. AddComponentDataSource lists candidate components,
 * accepting only those IsValid approves, and CheckReplaceSource installs the chosen source on the
 * series.
 */
namespace TeeSourceEdit {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel;
    
    
    [TUnitNameAttribute("TeeSourceEdit")]
    public partial class TBaseSourceEditor : TForm {
        
        public TLabel LLabel;
        
        public TeCanvas.TComboFlat CBSources;
        
        public TPanel Pan;
        
        public TPanel PanelApply;
        
        public TButton BApply;
        
        protected internal Chart.TCustomChart Chart;
        
        protected internal bool SkipValidation;
        
        public void CBSourcesChange(object Sender) {
            this.BApply.Enabled = true;
        }
        
        public void FormShow(object Sender) {
            // Tag carries the edit target; anything other than a series or a chart leaves both
            // fields as they were.
            object tmp = base.Tag;
            if ((tmp is TeEngine.TChartSeries)) {
                this.TheSeries = ((TeEngine.TChartSeries)(tmp));
            }
            else {
                if ((tmp is Chart.TCustomChart)) {
                    this.Chart = ((Chart.TCustomChart)(tmp));
                }
            }
            // An enabled Apply button is how the form marks unapplied changes, so it starts
            // disabled.
            this.BApply.Enabled = false;
            TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
        }
        
        public void FormCloseQuery(object Sender, ref bool CanClose) {
            if (this.BApply.Enabled) {
                switch (Borland.Vcl.Units.Dialogs.MessageDlg(TeeConst.Units.TeeConst.TeeMsg_SureToApply, TMsgDlgType.mtConfirmation, ((TMsgDlgButtons)(((1 << (int)TMsgDlgBtn.mbYes) | (1 << (int)TMsgDlgBtn.mbNo)) 
                                | (1 << (int)TMsgDlgBtn.mbCancel))), 0)) {
                    case Borland.Vcl.Units.Controls.mrYes:
                        this.BApply.Click();
                        // The form closes only if the Apply click left the button disabled.
                        CanClose = (this.BApply.Enabled == false);
                        break;
                    case Borland.Vcl.Units.Controls.mrNo:
                        // Discarding clears the pending flag so the form can close.
                        this.BApply.Enabled = false;
                        CanClose = true;
                        break;
                    case Borland.Vcl.Units.Controls.mrCancel:
                        CanClose = false;
                        break;
                }
            }
        }
        
        public void FormCreate(object Sender) {
            this.SkipValidation = false;
            // Aligns to the client area of whatever parent holds the form.
            this.Align = TAlign.alClient;
        }
        
        /// <summary>
        /// Adds AComponent to AItems at most once. It skips components already feeding the series
        /// unless AddCurrent is set, then filters through IsValid and, unless SkipValidation is on,
        /// the chart's own check. Requires TheSeries to be set. Components with a different owner
        /// get that owner's name as a prefix: a series titled Sales on Form2 is listed as
        /// Form2.Sales. A nil owner or an empty owner name leaves the plain text.
        /// </summary>
        protected internal void AddComponentDataSource(Component AComponent, TStrings AItems, bool AddCurrent) {
            if ((AItems.IndexOfObject(AComponent) == -1)) {
                if ((AddCurrent || (this.TheSeries.DataSources.IndexOf(AComponent) == -1))) {
                    if (this.IsValid(AComponent)) {
                        if ((this.SkipValidation || this.TheSeries.ParentChart.IsValidDataSource(this.TheSeries, AComponent))) {
                            string s;
                            if ((AComponent is TeEngine.TChartSeries)) {
                                s = TeEngine.Units.TeEngine.SeriesTitleOrName(((TeEngine.TChartSeries)(AComponent)));
                            }
                            else {
                                s = Borland.Vcl.TComponentHelper.get_Name(AComponent);
                            }
                            if ((!(object.Equals(Borland.Vcl.TComponentHelper.get_Owner(this.TheSeries), Borland.Vcl.TComponentHelper.get_Owner(AComponent))) 
                                        && (Borland.Vcl.TComponentHelper.get_Owner(AComponent) != null))) {
                                string tmp = Borland.Vcl.TComponentHelper.get_Name(Borland.Vcl.TComponentHelper.get_Owner(AComponent));
                                if (!string.IsNullOrEmpty(tmp)) {
                                    s = (tmp + ("." + s));
                                }
                            }
                            AItems.AddObject(s, AComponent);
                        }
                    }
                }
            }
        }
        
        /// <summary>
        /// In chart mode with no series yet, a series of the first registered type is added so the
        /// source has a target. Nothing happens when NewSource is already the data source. An old
        /// TTeeSeriesSource owned by the series is detached and freed; one owned elsewhere is only
        /// unlinked. NewSource keeps an existing Series link, otherwise it is bound to this series,
        /// and it is then assigned.
        /// </summary>
        protected internal void CheckReplaceSource(TeEngine.TTeeSeriesSource NewSource) {
            if ((object.ReferenceEquals(this.Chart, null) == false)) {
                if ((object.ReferenceEquals(this.TheSeries, null) != false)) {
                    this.TheSeries = this.Chart.AddSeries(global::Chart.Units.Chart.TeeSeriesTypes[(0)].SeriesClass);
                }
            }
            if ((object.ReferenceEquals(this.TheSeries.DataSource, NewSource) == false)) {
                if (((object.ReferenceEquals(this.TheSeries.DataSource, null) == false) 
                            && (this.TheSeries.DataSource is TeEngine.TTeeSeriesSource))) {
                    if (object.Equals(Borland.Vcl.TComponentHelper.get_Owner(this.TheSeries.DataSource), this.TheSeries)) {
                        TeEngine.TTeeSeriesSource Old = ((TeEngine.TTeeSeriesSource)(this.TheSeries.DataSource));
                        Old.Series = null;
                        Old.Free();
                    }
                }
                this.TheSeries.DataSource = null;
                if ((NewSource.Series == null)) {
                    NewSource.Series = this.TheSeries;
                }
                this.TheSeries.DataSource = NewSource;
            }
        }
        
        /// <summary>
        /// The base version rejects every component, so AddComponentDataSource adds nothing unless
        /// an override accepts it.
        /// </summary>
        protected internal virtual bool IsValid(Component AComponent) {
            bool Result = false;
            return Result;
        }
        
        public virtual void Translate() {
            TeeProcs.Units.TeeProcs.TeeTranslateControl(this);
        }
        
        public TBaseSourceEditor(Component AOwner) : 
                base(AOwner) {
        }
        
        [TIdentifierAttribute("CreateNew")]
        public TBaseSourceEditor(Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In()] [System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.CreateOptions)0)] TCustomForm.CreateOptions Options) : 
                base(AOwner, Dummy, Options) {
        }
    }
    
    
    internal class TButtonAccess : TButton {
        
        public TButtonAccess(Component AOwner) : 
                base(AOwner) {
        }
    }
}
