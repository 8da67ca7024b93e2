/*
 * Edits the shale gas inputs held on shared model objects, runs the Rock storage-capacity
 * calculation, shows its results in SI or imperial units, and writes black-oil PVT text decks from
 * the same objects. Each input box's Leave handler parses the typed number, converts it from the
 * unit on its label to the model's stored unit, range-checks it and stores it, after which
 * LoadData re-shows the inputs and blanks every result. Results appear only when a button, menu
 * item or checkbox calls GStorageCap and then LoadAllData. The unit radio buttons rewrite the
 * labels through LoadUnits, so label text and box values must always change together, and an empty
 * total-capacity box tells them whether results are on screen. The deck writers evaluate gas and
 * water properties at generated pressures, and one of them moves g.Pres for the duration of its
 * loop.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using FENVITEC.IP.LowPermTools;
using FENVITEC.IP.Resources;

namespace FENVITEC.IP.UnconventionalResources.UCReservoirs
{
    // the class, not the namespace FENVITEC.IP.Units
    using Units = FENVITEC.IP.LowPermTools.Units;
    /// <summary>
    /// Input and result form for shale gas storage capacity. It edits the Gas, Oil, Water, Rock and
    /// ReadForm objects it is given and does not copy them, so every accepted entry changes the
    /// caller's objects directly.
    /// </summary>
    public class frmStorCap : Form
    {
        /// <summary>
        /// The single conversion helper for the form: UconvertNU returns a converted number or
        /// array, and Uconvert returns an object array whose element 1 the restore paths read as
        /// the number.
        /// </summary>
        Units un = new Units();
        private FENVITEC.IP.LowPermTools.Gas g;
        private FENVITEC.IP.LowPermTools.Oil o;
        private FENVITEC.IP.LowPermTools.Water w;
        private FENVITEC.IP.LowPermTools.Rock r;
        private FENVITEC.IP.LowPermTools.ReadForm rf;
        /// <summary>
        /// Set only by the two radio handlers, so it keeps its default 0 until one of them runs;
        /// rf.OutUnit receives the same value at those points.
        /// </summary>
        private int unitSys;
        /// <summary>
        /// Starts empty; the open and save menu handlers overwrite it with whatever the file dialog
        /// returns, including null.
        /// </summary>
        private string fileName = "";
        /// <summary>
        /// Dispose releases this container only when it is non-null.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private Label label2;
        private Label label3;
        private Label label4;
        private Label label5;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private RadioButton rbOFUnit;
        private RadioButton rbSIUnit;
        private Label label11;
        /// <summary>
        /// First of the five per-component Langmuir storage-capacity inputs (C1, C2, C3, N2, CO2);
        /// each one's Leave handler stores into the matching r.GsLo… property.
        /// </summary>
        private TextBox txtC1LS;
        private TextBox txtC2LS;
        private TextBox txtC3LS;
        private TextBox txtCO2LS;
        /// <summary>
        /// Read-only box for the Total column of the capacity row, written only by LoadAllData from
        /// r.GsLo.
        /// </summary>
        private TextBox txtTotLS;
        private TextBox txtC1LP;
        private TextBox txtC2LP;
        private TextBox txtC3LP;
        private TextBox txtN2LP;
        private TextBox txtCO2LP;
        private TextBox txtTotLP;
        private Label label12;
        private Label label13;
        private Label label14;
        private Label label15;
        /// <summary>
        /// Free-gas mole fractions are inputs, unlike the adsorbed (…a) and total (…t) rows
        /// declared next, which LoadAllData fills from g.X… and g.T… values.
        /// </summary>
        private TextBox txtC1f;
        private TextBox txtC2f;
        private TextBox txtC3f;
        private TextBox txtN2f;
        private TextBox txtCO2f;
        private TextBox txtTotf;
        private TextBox txtC1a;
        private TextBox txtC2a;
        private TextBox txtC3a;
        private TextBox txtN2a;
        private TextBox txtCO2a;
        private TextBox txtTota;
        private TextBox txtC1t;
        private TextBox txtC2t;
        private TextBox txtC3t;
        private TextBox txtN2t;
        private TextBox txtCO2t;
        private TextBox txtTott;
        private Label label17;
        private Label lbP1;
        private Label lbP2;
        private Label lbP3;
        private Label lbP4;
        private Label lbP5;
        private Label label23;
        private Label label24;
        /// <summary>
        /// Reservoir pressure input; an accepted value goes into g.Pres, which ImexSG and SensorSG
        /// both read as the starting point of their pressure lists.
        /// </summary>
        private TextBox txtP;
        private TextBox txtT;
        private TextBox txtD;
        private TextBox txtTOC;
        private TextBox txtPhi;
        private Label label27;
        private Label label28;
        private Label label29;
        private Label lbP6;
        private Label lbP7;
        private Label lbP8;
        private Label lbP10;
        /// <summary>
        /// Gas and water saturation inputs are coupled: accepting one rewrites the other as its
        /// complement. txtSga between them is a read-only result from r.Sga.
        /// </summary>
        private TextBox txtSg;
        private TextBox txtSga;
        private TextBox txtSw;
        private TextBox txtWSal;
        private Label label35;
        private Button btUpdate;
        private Label label39;
        private Label label40;
        private Label label41;
        private Label lbStorCapUnit;
        private Label lbPUnit;
        private Label lbCUnit1;
        private Label lbCUnit2;
        private Label lbCUnit3;
        private Label lbPUnit2;
        private Label lbTUnit;
        private Label lbDUnit;
        private Label lbTOCUnit;
        private Label lbPhiUnit;
        private Label label25;
        private Label lbGSatU;
        private Label lbASatU;
        private Label lbWSatU;
        private Label lbWSalU;
        /// <summary>
        /// The three check boxes cbAdv, cbSw and cbOvFreeComp each mirror an integer flag on r, and
        /// any change of their state triggers a full recompute through UpdateGSC.
        /// </summary>
        private CheckBox cbAdv;
        private Label lbCorGasSat;
        private Label label10;
        private Label lbCGSatU;
        private TextBox txtCsg;
        private TextBox txtCsw;
        private Label lbCWSatU;
        private CheckBox cbSw;
        private Label label16;
        private Label lbAreaU;
        private TextBox txtArea;
        private Label label18;
        private Label lbThickU;
        private TextBox txtThick;
        private Label label26;
        private Label label19;
        private Label label20;
        private Label label21;
        private Label label22;
        private Label label30;
        private Label label31;
        private Label label32;
        private Label label33;
        private Label lbGfvfU;
        private Label lbAgdU;
        private Label lbWfvfU;
        private Label lbWgwrU;
        private Label lbFgipU;
        private Label lbAgipU;
        private Label lbDgipU;
        private Label lbTgipU;
        private TextBox txtGfvf;
        private TextBox txtAgd;
        private TextBox txtWfvf;
        private TextBox txtWgwr;
        private TextBox txtFgip;
        private TextBox txtAgip;
        private TextBox txtDgip;
        private TextBox txtTgip;
        private Label label34;
        private Label lbFgdU;
        private TextBox txtFGden;
        private Label label42;
        private Label lbGgravU;
        private TextBox txtGGrav;
        private Label label36;
        private Label label37;
        private Label label38;
        private TextBox txtFG;
        private TextBox txtAG;
        private TextBox txtTG;
        private Label label1;
        private TextBox txtDG;
        private Label lbFGU;
        private Label lbAGU;
        private Label lbDGU;
        private Label lbGSU;
        private TextBox txtN2LS;
        private Button btStGraph;
        private Button btRecoveryGraph;
        private Button btImex;
        private CheckBox cbOvFreeComp;
        private Label label43;
        private TextBox txtOvGG;
        private TextBox txtOvN2;
        private TextBox txtOvCO2;
        private TextBox txtOvH2S;
        private Label label44;
        private Label label45;
        private Label label46;
        private Label label47;
        private Label lbGGUnit;
        private Label lbOvN2Unit;
        private Label lbOvCO2Unit;
        private Label lbOvH2SUnit;
        private TextBox txtOvLL;
        private TextBox txtOvLG;
        private Label label48;
        private Label label49;
        private Label label50;
        private Label label51;
        private Label lbLLUnit;
        private Label lbLGUnit;
        private Label label52;
        private Label lbCSU;
        private Label label53;
        private Label lbOipU;
        private TextBox txtCS;
        private TextBox txtTC;
        private Button btSensor;

        /// <summary>
        /// The objects must be assigned before LoadUnits and LoadData, which read units and values
        /// from them. The designer sets the SI radio button before its handler is attached, so no
        /// unit-change handler runs during InitializeComponent.
        /// </summary>
        public frmStorCap(FENVITEC.IP.LowPermTools.Gas g, FENVITEC.IP.LowPermTools.Oil o, FENVITEC.IP.LowPermTools.Water w, FENVITEC.IP.LowPermTools.Rock r,
            FENVITEC.IP.LowPermTools.ReadForm rf)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Stores the shared model objects. Every handler and every child form works on these
            // same instances.
            this.Icon = (Icon)IpResources.ApplicationIcon;
            this.g = g;
            this.o = o;
            this.w = w;
            this.r = r;
            this.rf = rf;

            //Gas Langmuir
            ToolTip ltg1 = new ToolTip();
            // Tooltips name the quantity only; the unit for each box comes from its label, which
            // LoadUnits sets.
            ltg1.SetToolTip(this.txtC1LS, "Organic Fraction Methane Langmuir Storage Capacity");
            ToolTip ltg2 = new ToolTip();
            ltg2.SetToolTip(this.txtC2LS, "Organic Fraction Ethane Langmuir Storage Capacity");
            ToolTip ltg3 = new ToolTip();
            ltg3.SetToolTip(this.txtC3LS, "Organic Fraction Propane Langmuir Storage Capacity");
            ToolTip ltg4 = new ToolTip();
            ltg4.SetToolTip(this.txtN2LS, "Organic Fraction Nitrogen Langmuir Storage Capacity");
            ToolTip ltg5 = new ToolTip();
            ltg5.SetToolTip(this.txtCO2LS, "Organic Fraction Carbon Dioxide Langmuir Storage Capacity");
            ToolTip ltp11 = new ToolTip();
            ltp11.SetToolTip(this.txtC1LP, "Methane Langmuir Pressure");
            ToolTip ltp21 = new ToolTip();
            ltp21.SetToolTip(this.txtC2LP, "Ethane Langmuir Pressure");
            ToolTip ltp31 = new ToolTip();
            ltp31.SetToolTip(this.txtC3LP, "Propane Langmuir Pressure");
            ToolTip ltp41 = new ToolTip();
            ltp41.SetToolTip(this.txtN2LP, "Nitrogen Langmuir Pressure");
            ToolTip ltp51 = new ToolTip();
            ltp51.SetToolTip(this.txtCO2LP, "Carbon Dioxide Langmuir Pressure");
            //Gas Free Gas
            ToolTip tggf1 = new ToolTip();
            tggf1.SetToolTip(this.txtC1f, "Free Gas Methane Concentration");
            ToolTip tggf2 = new ToolTip();
            tggf2.SetToolTip(this.txtC2f, "Free Gas Ethane Concentration");
            ToolTip tggf3 = new ToolTip();
            tggf3.SetToolTip(this.txtC3f, "Free Gas Propane Concentration");
            ToolTip tggf4 = new ToolTip();
            tggf4.SetToolTip(this.txtN2f, "Free Gas Nitrogen Concentration");
            ToolTip tggf5 = new ToolTip();
            tggf5.SetToolTip(this.txtCO2f, "Free Gas Carbon Dioxide Concentration");
            //Rock
            ToolTip trr1 = new ToolTip();
            trr1.SetToolTip(this.txtP, "Reservoir Pressure");
            ToolTip trr2 = new ToolTip();
            trr2.SetToolTip(this.txtT, "Reservoir Temperature");
            ToolTip trr3 = new ToolTip();
            trr3.SetToolTip(this.txtD, "In-Situ Bulk Density");
            ToolTip trr4 = new ToolTip();
            trr4.SetToolTip(this.txtPhi, "In-Situ Porosity");
            ToolTip trr5 = new ToolTip();
            trr5.SetToolTip(this.txtTOC, "Total Organic Carbon");
            ToolTip tdd1 = new ToolTip();
            tdd1.SetToolTip(this.txtSg, "Gas Saturation");
            ToolTip tf1 = new ToolTip();
            tf1.SetToolTip(this.txtSw, "Water Saturation");
            ToolTip tg1 = new ToolTip();
            tg1.SetToolTip(this.txtWSal, "Water Salinity");
            ToolTip th1 = new ToolTip();
            th1.SetToolTip(this.txtArea, "Area of Interest");
            ToolTip ti1 = new ToolTip();
            ti1.SetToolTip(this.txtThick, "Gross Thickness");
            //Over rides
            ToolTip tt1 = new ToolTip();
            // One ToolTip instance serves all six override boxes, since a single ToolTip keeps a
            // separate tip text per control.
            tt1.SetToolTip(this.txtOvGG, "Overide Free Gas Gravity");
            tt1.SetToolTip(this.txtOvN2, "Overide N2 Content");
            tt1.SetToolTip(this.txtOvCO2, "Overide CO2 Content");
            tt1.SetToolTip(this.txtOvH2S, "Overide H2S Content");
            tt1.SetToolTip(this.txtOvLL, "Condensate Liquid Loading");
            tt1.SetToolTip(this.txtOvLG, "Condensate Gravity");

            // Labels are set before data so the units shown match the values loaded next.
            LoadUnits();
            // Receives the constructor arguments, which are the same references just stored in the
            // fields, so either set would give the same result.
            LoadData(g, w, r);
        }
        /// <summary>
        /// 1 is SI and 0 imperial, as set by the radio button handlers.
        /// </summary>
        public int UnitSys
        {
            // Plain field access; setting it does not touch rf.OutUnit or the display, which only
            // the radio handlers update.
            get { return unitSys; }
            set { unitSys = value; }
        }
        /// <summary>
        /// Holds the last file name picked for open or save. It is null when the dialog returned
        /// none.
        /// </summary>
        public string FileName
        {
            // Plain field access with no file check; openToolStripMenuItem_Click tests for null
            // and existence itself before reading.
            get { return fileName; }
            set { fileName = value; }
        }
        /// <summary>
        /// The order matters. GStorageCap fills r and g, LoadData refreshes inputs but blanks every
        /// result box, and LoadAllData must come last to fill the results back in.
        /// </summary>
        private void UpdateGSC(FENVITEC.IP.LowPermTools.Gas g, FENVITEC.IP.LowPermTools.Water w, FENVITEC.IP.LowPermTools.Rock r)
        {
            r.GStorageCap(g, w, r);
            // When called from a radio handler, LoadUnits has just run as well; running it again
            // only resets label text, so the repeat has no side effect.
            LoadUnits();
            LoadData(g, w, r);
            this.LoadAllData(g, w, r);
        }
        /// <summary>
        /// Sets every unit label. The input handlers pass these label texts to CheckVal as the unit
        /// the user typed in, so each label must match the number shown in its box.
        /// </summary>
        private void LoadUnits()
        {
            // Only rbOFUnit.Checked picks the branch, so during a radio switch this method follows
            // whatever state the imperial button has at that moment.
            if (rbOFUnit.Checked)
            {
                // Imperial labels are mostly literal strings, matching the literal target units
                // that LoadData and LoadAllData convert to; a label changed here must be changed
                // in those conversions too.
                this.lbStorCapUnit.Text = "scf/ton";
                this.lbPUnit.Text = "psia";
                // Composition, TOC, porosity, saturation, salinity, gas gravity and both formation
                // volume factors use the model's own unit names in both branches, because those
                // values are shown unconverted in either system.
                this.lbCUnit1.Text = g.CUnit;
                this.lbCUnit2.Text = g.CUnit;
                this.lbCUnit3.Text = g.CUnit;
                this.lbPUnit2.Text = "psia";
                this.lbTUnit.Text = "F";
                this.lbDUnit.Text = "lbm/ft3";
                this.lbTOCUnit.Text = r.TocUnit;
                this.lbPhiUnit.Text = r.PhiUnit;
                this.lbGSatU.Text = r.SatUnit;
                this.lbWSatU.Text = r.SatUnit;
                this.lbWSalU.Text = w.WsalUnit;
                this.lbAreaU.Text = "acre";
                this.lbThickU.Text = "ft";
                this.lbCGSatU.Text = r.SatUnit;
                this.lbASatU.Text = r.SatUnit;
                this.lbCWSatU.Text = r.SatUnit;
                this.lbFGU.Text = "scf/ton";
                this.lbAGU.Text = "scf/ton";
                this.lbDGU.Text = "scf/ton";
                this.lbGSU.Text = "scf/ton";
                this.lbGgravU.Text = g.GgravUnit;
                this.lbFgdU.Text = "lbm/ft3";
                this.lbGfvfU.Text = g.BgptUnit;
                this.lbAgdU.Text = "lbm/ft3";
                this.lbWfvfU.Text = w.BwUnit;
                // The literal scf/bbl pairs with LoadAllData converting w.Rspt to scf/bbl.
                this.lbWgwrU.Text = "scf/bbl";
                // Bscf here pairs with LoadAllData converting each of the four gas-in-place
                // figures to Bscf.
                this.lbDgipU.Text = "Bscf";
                this.lbAgipU.Text = "Bscf";
                this.lbFgipU.Text = "Bscf";
                this.lbTgipU.Text = "Bscf";
                // The override labels are the same literal text in both branches.
                lbGGUnit.Text = "fraction";
                lbOvN2Unit.Text = "molf";
                lbOvCO2Unit.Text = "molf";
                lbOvH2SUnit.Text = "molf";
                lbLLUnit.Text = "bbl/MMft3";
                lbLGUnit.Text = "api";
                lbCSU.Text = "scf/ton";
                // MMbbl pairs with the conversion of r.OipF in LoadAllData.
                lbOipU.Text = "MMbbl";
            }
            else
            {
                // SI labels carry the stored unit names, so LoadData can print stored numbers
                // without converting and CheckVal receives matching source and target units.
                this.lbStorCapUnit.Text = r.GsUnit;
                this.lbPUnit.Text = r.PLUnit;
                this.lbCUnit1.Text = g.CUnit;
                this.lbCUnit2.Text = g.CUnit;
                this.lbCUnit3.Text = g.CUnit;
                this.lbPUnit2.Text = g.PUnit;
                this.lbTUnit.Text = g.TUnit;
                this.lbDUnit.Text = r.RhoUnit;
                this.lbTOCUnit.Text = r.TocUnit;
                this.lbPhiUnit.Text = r.PhiUnit;
                this.lbGSatU.Text = r.SatUnit;
                this.lbWSatU.Text = r.SatUnit;
                this.lbWSalU.Text = w.WsalUnit;
                // Area is the SI exception: the label is a literal km2, matched by LoadData
                // converting r.Area to km2 in the SI branch.
                this.lbAreaU.Text = "km2";
                this.lbThickU.Text = r.ThickUnit;
                this.lbCGSatU.Text = r.SatUnit;
                this.lbASatU.Text = r.SatUnit;
                this.lbCWSatU.Text = r.SatUnit;
                this.lbFGU.Text = r.GsUnit;
                this.lbAGU.Text = r.GsUnit;
                this.lbDGU.Text = r.GsUnit;
                this.lbGSU.Text = r.GsUnit;
                this.lbGgravU.Text = g.GgravUnit;
                this.lbFgdU.Text = g.FgdenUnit;
                this.lbGfvfU.Text = g.BgptUnit;
                this.lbAgdU.Text = r.AddenUnit;
                this.lbWfvfU.Text = w.BwUnit;
                this.lbWgwrU.Text = w.RsptUnit;
                // Volumes are literal hm3 in SI, while the capacity labels use r.GsUnit.
                this.lbDgipU.Text = "hm3";
                this.lbAgipU.Text = "hm3";
                this.lbFgipU.Text = "hm3";
                this.lbTgipU.Text = "hm3";
                lbGGUnit.Text = "fraction";
                lbOvN2Unit.Text = "molf";
                lbOvCO2Unit.Text = "molf";
                lbOvH2SUnit.Text = "molf";
                // Liquid loading and condensate gravity take the model's unit names in SI, against
                // the literals bbl/MMft3 and api in imperial.
                lbLLUnit.Text = g.LiquidLoadUnit;
                lbLGUnit.Text = g.CondGravUnit;
                lbCSU.Text = r.GsUnit;
                lbOipU.Text = "hm3";
            }
        }
        /// <summary>
        /// Shows inputs from g, w and r. In imperial units it converts from each stored unit to
        /// fixed imperial units. In SI it shows stored values as they are, except area, which is
        /// always converted to km2. All computed boxes are cleared, so no result from earlier
        /// inputs stays on screen.
        /// </summary>
        private void LoadData(FENVITEC.IP.LowPermTools.Gas g, FENVITEC.IP.LowPermTools.Water w, FENVITEC.IP.LowPermTools.Rock r)
        {
            // Setting Checked from a flag fires that checkbox's handler whenever the state
            // changes. The handler writes the same flag back and calls UpdateGSC, which calls this
            // method again. This time nothing changes, so the chain stops after one pass. As a
            // result, opening the form with any of the three flags at 1 computes and shows results
            // immediately.
            if (r.AdSatFlag == 1)
            { cbAdv.Checked = true; }
            else
            { cbAdv.Checked = false; }
            if (r.SwCorFlag == 1)
            { cbSw.Checked = true; }
            else
            { cbSw.Checked = false; }
            if (r.AdsGravOverRideFlag == 1)
            { cbOvFreeComp.Checked = true; }
            else
            { cbOvFreeComp.Checked = false; }
            // In imperial, each box whose label is a literal in LoadUnits is converted with
            // UconvertNU from its stored unit to that literal; boxes shared by both systems follow
            // after the if/else.
            if (rbOFUnit.Checked)
            {
                // Capacities keep three decimals and Langmuir pressures two, whatever the unit
                // system. Example: 12.3456 scf/ton shows as 12.346.
                txtC1LS.Text = un.UconvertNU(r.GsLoC1, r.GsUnit, "scf/ton").ToString("F3");
                txtC2LS.Text = un.UconvertNU(r.GsLoC2, r.GsUnit, "scf/ton").ToString("F3");
                txtC3LS.Text = un.UconvertNU(r.GsLoC3, r.GsUnit, "scf/ton").ToString("F3");
                txtN2LS.Text = un.UconvertNU(r.GsLoN2, r.GsUnit, "scf/ton").ToString("F3");
                txtCO2LS.Text = un.UconvertNU(r.GsLoCO2, r.GsUnit, "scf/ton").ToString("F3");
                txtC1LP.Text = un.UconvertNU(r.PLC1, r.PLUnit, "psia").ToString("F2");
                txtC2LP.Text = un.UconvertNU(r.PLC2, r.PLUnit, "psia").ToString("F2");
                txtC3LP.Text = un.UconvertNU(r.PLC3, r.PLUnit, "psia").ToString("F2");
                txtN2LP.Text = un.UconvertNU(r.PLN2, r.PLUnit, "psia").ToString("F2");
                txtCO2LP.Text = un.UconvertNU(r.PLCO2, r.PLUnit, "psia").ToString("F2");
                // Reservoir pressure and temperature come from g with g.PUnit and g.TUnit, not
                // from the Rock's Langmuir pressure unit.
                txtP.Text = un.UconvertNU(g.Pres, g.PUnit, "psia").ToString("F2");
                txtT.Text = un.UconvertNU(g.Tres, g.TUnit, "F").ToString("F2");
                txtD.Text = un.UconvertNU(r.Rhob, r.RhoUnit, "lbm/ft3").ToString("F2");
                // Four decimals for area. Example, if AreaUnit were km2: 1 km2 would show as
                // 247.1054 acre.
                txtArea.Text = un.UconvertNU(r.Area, r.AreaUnit, "acre").ToString("F4");
                txtThick.Text = un.UconvertNU(r.Thick, r.ThickUnit, "ft").ToString("F2");
                txtOvLL.Text = un.UconvertNU(g.LiquidLoad, g.LiquidLoadUnit, "bbl/MMft3").ToString("F2");
                // Condensate gravity is shown in API with three decimals in imperial.
                txtOvLG.Text = un.UconvertNU(g.CondGrav, g.CondGravUnit, "api").ToString("F3");
            }
            else
            {
                // SI prints the raw stored values; the boxes read correctly because LoadUnits
                // labels them with the same stored unit names.
                txtC1LS.Text = r.GsLoC1.ToString("F3");
                txtC2LS.Text = r.GsLoC2.ToString("F3");
                txtC3LS.Text = r.GsLoC3.ToString("F3");
                txtN2LS.Text = r.GsLoN2.ToString("F3");
                txtCO2LS.Text = r.GsLoCO2.ToString("F3");
                txtC1LP.Text = r.PLC1.ToString("F2");
                txtC2LP.Text = r.PLC2.ToString("F2");
                txtC3LP.Text = r.PLC3.ToString("F2");
                txtN2LP.Text = r.PLN2.ToString("F2");
                txtCO2LP.Text = r.PLCO2.ToString("F2");
                txtP.Text = g.Pres.ToString("F2");
                txtT.Text = g.Tres.ToString("F2");
                // Bulk density gets five decimals in SI against two in imperial.
                txtD.Text = r.Rhob.ToString("F5");
                // Area is converted in SI too, because its stored unit may differ from the km2
                // label.
                txtArea.Text = un.UconvertNU(r.Area, r.AreaUnit, "km2").ToString("F4");
                txtThick.Text = r.Thick.ToString("F2");
                // Liquid loading shows six decimals in SI against two in imperial, and condensate
                // gravity five against three.
                txtOvLL.Text = g.LiquidLoad.ToString("F6");
                txtOvLG.Text = g.CondGrav.ToString("F5");
            }
            // Composition is printed as stored in either system, matching the g.CUnit label that
            // both branches of LoadUnits use.
            txtC1f.Text = g.YC1.ToString("F5");
            txtC2f.Text = g.YC2.ToString("F5");
            txtC3f.Text = g.YC3.ToString("F5");
            txtN2f.Text = g.YN2.ToString("F5");
            txtCO2f.Text = g.YCO2.ToString("F5");
            // Shown so the user can check that the free-gas fractions add up to 1. Nothing here
            // rescales them. Example: 0.90 + 0.05 + 0.03 + 0.01 + 0.01 = 1.00000.
            txtTotf.Text = (g.YC1 + g.YC2 + g.YC3 + g.YN2 + g.YCO2).ToString("F5");

            // Override values are shown whether or not cbOvFreeComp is checked.
            txtOvGG.Text = g.GGravf.ToString("F5");
            txtOvN2.Text = g.YN2f.ToString("F5");
            txtOvCO2.Text = g.YCO2f.ToString("F5");
            txtOvH2S.Text = g.YH2Sf.ToString("F5");

            // Rock fractions and saturations are printed unconverted in both systems, matching
            // labels that use r's unit names in both.
            txtTOC.Text = r.Toc.ToString("F5");
            txtPhi.Text = r.Phi.ToString("F5");
            txtSg.Text = r.Sg.ToString("F5");
            txtSw.Text = r.Sw.ToString("F5");
            // Salinity is rounded to a whole number for display, e.g. 35000.6 shows as 35001; the
            // stored value keeps its decimals.
            txtWSal.Text = w.Wsal.ToString("F0");

            // Clearing txtTotLS is what the unit radio handlers test to decide whether results
            // exist.
            txtTotLS.Text = "";
            txtTotLP.Text = "";

            // Adsorbed and total composition rows are cleared along with the volume results, while
            // the free-gas total above is recomputed because it depends only on inputs.
            txtC1a.Text = "";
            txtC2a.Text = "";
            txtC3a.Text = "";
            txtN2a.Text = "";
            txtCO2a.Text = "";
            txtTota.Text = "";
            txtC1t.Text = "";
            txtC2t.Text = "";
            txtC3t.Text = "";
            txtN2t.Text = "";
            txtCO2t.Text = "";
            txtTott.Text = "";
            txtCsg.Text = "";
            txtSga.Text = "";
            txtCsw.Text = "";
            txtFG.Text = "";
            txtAG.Text = "";
            txtDG.Text = "";
            txtTG.Text = "";
            txtGGrav.Text = "";
            txtFGden.Text = "";
            txtGfvf.Text = "";
            txtAgd.Text = "";
            txtWfvf.Text = "";
            txtWgwr.Text = "";
            txtDgip.Text = "";
            txtAgip.Text = "";
            txtFgip.Text = "";
            txtTgip.Text = "";
            txtCS.Text = "";
            txtTC.Text = "";
        }
        /// <summary>
        /// Fills the result boxes from values GStorageCap left in g, w and r. It only shows
        /// meaningful numbers after a computation. Gas gravity and both formation volume factors
        /// are shown unconverted in either unit system.
        /// </summary>
        private void LoadAllData(FENVITEC.IP.LowPermTools.Gas g, FENVITEC.IP.LowPermTools.Water w, FENVITEC.IP.LowPermTools.Rock r)
        {
            // The free composition and its total are rewritten here too, so this method alone
            // refreshes every composition row after a recompute.
            txtC1f.Text = g.YC1.ToString("F5");
            txtC2f.Text = g.YC2.ToString("F5");
            txtC3f.Text = g.YC3.ToString("F5");
            txtN2f.Text = g.YN2.ToString("F5");
            txtCO2f.Text = g.YCO2.ToString("F5");
            txtTotf.Text = (g.YC1 + g.YC2 + g.YC3 + g.YN2 + g.YCO2).ToString("F5");

            // Adsorbed fractions come from g.X…; the total beside them is their plain sum, e.g.
            // 0.85 + 0.08 + 0.04 + 0.01 + 0.02 = 1.00000.
            txtC1a.Text = g.XC1.ToString("F5");
            txtC2a.Text = g.XC2.ToString("F5");
            txtC3a.Text = g.XC3.ToString("F5");
            txtN2a.Text = g.XN2.ToString("F5");
            txtCO2a.Text = g.XCO2.ToString("F5");
            txtTota.Text = (g.XC1 + g.XC2 + g.XC3 + g.XN2 + g.XCO2).ToString("F5");

            // Total-gas fractions come from g.T… and are summed the same way.
            txtC1t.Text = g.TC1.ToString("F5");
            txtC2t.Text = g.TC2.ToString("F5");
            txtC3t.Text = g.TC3.ToString("F5");
            txtN2t.Text = g.TN2.ToString("F5");
            txtCO2t.Text = g.TCO2.ToString("F5");
            txtTott.Text = (g.TC1 + g.TC2 + g.TC3 + g.TN2 + g.TCO2).ToString("F5");

            // Corrected gas, adsorbed gas and corrected water saturations are read from r.
            txtCsg.Text = r.Sgc.ToString("F5");
            txtSga.Text = r.Sga.ToString("F5");
            txtCsw.Text = r.Swc.ToString("F5");

            txtGGrav.Text = g.GGrav.ToString("F4");
            // G5 keeps five significant digits and switches to exponent form when needed, e.g.
            // 0.0045678 stays 0.0045678 while 123456.7 becomes 1.2346E+05.
            txtGfvf.Text = g.Bgpt.ToString("G5");
            txtWfvf.Text = w.Bwpt.ToString("F4");
            // Imperial shows capacities in scf/ton and volumes in Bscf and MMbbl. SI shows
            // capacities in the stored GsUnit and every in-place volume in hm3.
            if (rbOFUnit.Checked)
            {
                // Each result is converted from its stored unit to the literal imperial label
                // unit; r.GsLo and r.PL fill the Total column of the Langmuir rows.
                txtTotLS.Text = un.UconvertNU(r.GsLo, r.GsUnit, "scf/ton").ToString("F2");
                txtTotLP.Text = un.UconvertNU(r.PL, r.PLUnit, "psia").ToString("F2");
                txtFG.Text = un.UconvertNU(r.Gsf, r.GsUnit, "scf/ton").ToString("F3");
                txtAG.Text = un.UconvertNU(r.Gsa, r.GsUnit, "scf/ton").ToString("F3");
                txtDG.Text = un.UconvertNU(r.Gsd, r.GsUnit, "scf/ton").ToString("F3");
                txtTG.Text = un.UconvertNU(r.Gst, r.GsUnit, "scf/ton").ToString("F3");
                txtCS.Text = un.UconvertNU(r.Gso, r.GsUnit, "scf/ton").ToString("F3");
                // Free and adsorbed gas densities are both converted to lbm/ft3, matching the
                // literal lbm/ft3 labels.
                txtFGden.Text = un.UconvertNU(g.Grhof, g.FgdenUnit, "lbm/ft3").ToString("F5");
                txtAgd.Text = un.UconvertNU(r.Grhoa, r.AddenUnit, "lbm/ft3").ToString("F5");
                txtWgwr.Text = un.UconvertNU(w.Rspt, w.RswUnit, "scf/bbl").ToString("F3");
                // G5 keeps five significant digits, e.g. 1234.567 Bscf shows as 1234.6.
                txtDgip.Text = un.UconvertNU(r.GipD, r.GipUnit, "Bscf").ToString("G5");
                txtAgip.Text = un.UconvertNU(r.GipA, r.GipUnit, "Bscf").ToString("G5");
                txtFgip.Text = un.UconvertNU(r.GipF, r.GipUnit, "Bscf").ToString("G5");
                txtTgip.Text = un.UconvertNU(r.GipT, r.GipUnit, "Bscf").ToString("G5");
                txtTC.Text = un.UconvertNU(r.OipF, r.OipFUnit, "MMbbl").ToString("G5");
            }
            else
            {
                // SI prints stored values, with three decimals for the two totals where imperial
                // uses two.
                txtTotLS.Text = r.GsLo.ToString("F3");
                txtTotLP.Text = r.PL.ToString("F3");
                txtFG.Text = r.Gsf.ToString("F3");
                txtAG.Text = r.Gsa.ToString("F3");
                txtDG.Text = r.Gsd.ToString("F3");
                txtTG.Text = r.Gst.ToString("F3");
                txtCS.Text = r.Gso.ToString("F3");
                txtFGden.Text = g.Grhof.ToString("F5");
                txtAgd.Text = r.Grhoa.ToString("F5");
                txtWgwr.Text = w.Rspt.ToString("F3");
                // In-place volumes are still converted in SI, because the hm3 label is literal
                // while r.GipUnit is the stored unit.
                txtDgip.Text = un.UconvertNU(r.GipD, r.GipUnit, "hm3").ToString("G5");
                txtAgip.Text = un.UconvertNU(r.GipA, r.GipUnit, "hm3").ToString("G5");
                txtFgip.Text = un.UconvertNU(r.GipF, r.GipUnit, "hm3").ToString("G5");
                txtTgip.Text = un.UconvertNU(r.GipT, r.GipUnit, "hm3").ToString("G5");
                txtTC.Text = un.UconvertNU(r.OipF, r.OipFUnit, "hm3").ToString("G5");
            }
        }
        /// <summary>
        /// Writes a black-oil PVT deck. Adsorbed gas appears as Rs of a dummy oil phase, and free
        /// gas uses z and viscosity from g. The user picks the output file.
        /// </summary>
        private void ImexSG(FENVITEC.IP.LowPermTools.Gas g, FENVITEC.IP.LowPermTools.Oil o, FENVITEC.IP.LowPermTools.Water w, FENVITEC.IP.LowPermTools.Rock r, int unit)
        {
            // mt supplies the table pressures; GenImexP receives the current reservoir pressure
            // and the unit flag.
            FENVITEC.IP.LowPermTools.MathFns mt = new FENVITEC.IP.LowPermTools.MathFns();
            double[] pressureArray = mt.GenImexP(g.Pres, unit);
            // 13 header slots (0–12) plus 13 trailer slots plus one per pressure. With 10
            // pressures the array has 36 entries: table rows fill 13–22 and the trailer runs from
            // 24 to 35.
            string[] export = new String[26 + pressureArray.Length];
            // Per-pressure columns of the table, each as long as pressureArray and filled index by
            // index in the loop.
            double[] rsArray = new double[pressureArray.Length];
            double[] boArray = new double[pressureArray.Length];
            double[] zgArray = new double[pressureArray.Length];
            double[] vogArray = new double[pressureArray.Length];
            double[] vggArray = new double[pressureArray.Length];
            double[] cogArray = new double[pressureArray.Length];
            double pOrig = g.Pres;
            int j, jj;
            // unit 1 is SI (btImex passes 1 when the SI radio button is set). Any other value
            // writes an imperial deck. In both branches the properties are evaluated on the stored
            // values, which the conversions here treat as kPa, °C, g/cm3 and cm3/g.
            if (unit != 1)
            {
                // Each pass computes one table row at pressureArray[j].
                for (j = 0; j < pressureArray.Length; j++)
                {
                    // g is the same object the form and the graph forms use. Its Pres is moved to
                    // each table pressure here and must be put back once the loop ends.
                    g.Pres = pressureArray[j];
                    // Langmuir adsorbed gas per unit of pore gas volume, written to the deck as
                    // Rs: GsLo·TOC·ρb·p / (φ·Sg·(p + pL)). Example with GsLo 3 cm3/g, TOC 0.05, ρb
                    // 2.5 g/cm3, p 10000 kPa, pL 5000 kPa, φ 0.06, Sg 0.8: 3750 / 720 ≈ 5.21
                    // m3/m3. At p = pL the Langmuir factor is exactly one half. Phi and Sg must be
                    // non-zero; with either at zero the double division gives infinity or NaN
                    // rows.
                    rsArray[j] = (r.GsLo * r.Toc * r.Rhob * g.Pres) / (r.Phi * r.Sg * (g.Pres + r.PL));
                    // The oil phase is a fixed dummy: Bo 1, viscosity 10000 cp and compressibility
                    // 1E-9. Only its Rs varies, carrying the adsorbed gas.
                    boArray[j] = 1.0;
                    // ZG and VG receive the table pressure both as their argument and through
                    // g.Pres, so argument and object state agree.
                    zgArray[j] = g.ZG(g.Tres, g.Pres);
                    vogArray[j] = 10000.0;
                    vggArray[j] = g.VG(g.Tres, g.Pres);
                    // Built in 1/kPa and converted back to 1/psi after the loop. The column
                    // therefore always holds 1E-9 in 1/psi, the same figure the SI branch writes
                    // in 1/kPa.
                    cogArray[j] = un.UconvertNU(1.0E-9, "1/psi", "1/kpa");
                }
                // Restores the reservoir pressure before it is used as REFPW and for BWI/VWI.
                // Leaving the last table pressure in g would change the value the form shows and
                // recomputes from.
                g.Pres = pOrig;
                // The pressures are generated in kPa and the Rs values in m3/m3. They are
                // converted only after every property has been computed at SI pressure.
                pressureArray = un.UconvertNU(pressureArray, "kpaa", "psia");
                // Example: an Rs of 5.21 m3/m3 becomes about 29.3 ft3/bbl (factor about 5.6146).
                rsArray = un.UconvertNU(rsArray, "m3/m3", "ft3/bbl");
                cogArray = un.UconvertNU(cogArray, "1/kpa", "1/psi");
                export[0] = "MODEL BLACKOIL";
                // TRES is written in °F: 80 °C gives 176.00.
                export[1] = "TRES " + un.UconvertNU(g.Tres, "C", "F").ToString("F2");
                export[2] = "PVT ZG 1";
                export[3] = " ";
                export[4] = "**  Adsorption Components";
                // The ** lines are descriptive text; a bulk density of 2.5 g/cm3 prints as about
                // 156.070 lbm/ft3.
                export[5] = "**  Bulk Density: " + un.UconvertNU(r.Rhob, "g/cm3", "lbm/ft3").ToString("F3") + " lbm/ft3";
                // GsLo in scf/ton, TOC as a weight fraction and pL in psia follow, each with its
                // unit written after the number.
                export[6] = "**  GsLo: " + un.UconvertNU(r.GsLo, "cm3/g", "ft3/ton").ToString("F3") + " scf/ton";
                export[7] = "**  TOC: " + r.Toc.ToString("F5") + "  wt. fraction";
                export[8] = "**  pL " + un.UconvertNU(r.PL, "kpaa", "psia").ToString("F3") + " psia";
                export[9] = " ";
                export[10] = "** p\t   Rs\t\tBo\t\tz\t   viso   visg\t co";
                export[11] = "**psia  scf/STB res v/surf v   -\t\tcp\t cp\t 1/psi";
                export[12] = " ";
                for (jj = 0; jj < pressureArray.Length; jj++)
                {
                    // Rows start right after the three column-header lines, one row per pressure
                    // in generated order.
                    export[jj + 13] = pressureArray[jj].ToString("F2") + "   " + rsArray[jj].ToString("F4")
                        + "   " + boArray[jj].ToString("F5") + "   " + zgArray[jj].ToString("F5")
                        + "   " + vogArray[jj].ToString("F5") + "   " + vggArray[jj].ToString("F5")
                        + "   " + cogArray[jj].ToString("E4");
                }
                // The trailer is placed relative to the table length, so header and trailer stay
                // aligned whatever count GenImexP returns.
                export[14 + pressureArray.Length] = " ";
                // 10 °API is specific gravity 141.5/141.5 = 1 by the API relation, so the dummy
                // oil is written with a water-like density.
                export[15 + pressureArray.Length] = "DENSITY OIL " + un.UconvertNU(10.0, "api", "lbm/ft3").ToString("F3");
                // GRAVITY GAS uses g.GGrav as left by the GStorageCap call in btImex_Click.
                export[16 + pressureArray.Length] = "GRAVITY GAS " + g.GGrav.ToString("F4");
                // Water density is taken at fixed conditions (10 and 101.325, the latter being one
                // atmosphere in kPa). This line does not follow the reservoir temperature or
                // pressure.
                export[17 + pressureArray.Length] = "DENSITY WATER " + un.UconvertNU(w.WDen(10, 101.325, w.Wsal), "g/cm3", "lbm/ft3").ToString("F3");
                export[18 + pressureArray.Length] = " ";
                // The reference water pressure is the original reservoir pressure, saved before
                // the loop moved g.Pres.
                export[19 + pressureArray.Length] = "REFPW " + un.UconvertNU(pOrig, "kpaa", "psia").ToString("F2");
                export[20 + pressureArray.Length] = " ";
                // BWI and VWI are evaluated at reservoir temperature, the saved original pressure
                // and the stored salinity, and are written without unit conversion in both
                // branches.
                export[21 + pressureArray.Length] = "BWI " + w.BW(g.Tres, pOrig, w.Wsal).ToString("F3");
                export[22 + pressureArray.Length] = "VWI " + w.VW(g.Tres, pOrig, w.Wsal).ToString("F3");
                // CW converts w.Cwpt from 1/kPa to 1/psi; the CVW line below is a literal zero.
                export[23 + pressureArray.Length] = "CW " + un.UconvertNU(w.Cwpt, "1/kpa", "1/psi").ToString("E4");
                export[24 + pressureArray.Length] = "CVW 0.0";
                export[25 + pressureArray.Length] = " ";
            }
            else
            {
                // The SI branch repeats the same per-pressure loop but leaves every column in the
                // stored units, so no array conversions follow it.
                for (j = 0; j < pressureArray.Length; j++)
                {
                    g.Pres = pressureArray[j];
                    rsArray[j] = (r.GsLo * r.Toc * r.Rhob * g.Pres) / (r.Phi * r.Sg * (g.Pres + r.PL));
                    boArray[j] = 1.0;
                    zgArray[j] = g.ZG(g.Tres, g.Pres);
                    vogArray[j] = 10000.0;
                    vggArray[j] = g.VG(g.Tres, g.Pres);
                    // Compressibility is the literal 1E-9, written directly as 1/kPa.
                    cogArray[j] = 1.0E-9;
                }
                // g.Pres is restored here as in the imperial branch, before REFPW, BWI and VWI are
                // built.
                g.Pres = pOrig;
                export[0] = "MODEL BLACKOIL";
                // TRES is written as stored, in °C.
                export[1] = "TRES " + g.Tres.ToString("F2");
                export[2] = "PVT ZG 1";
                export[3] = " ";
                export[4] = "**  Adsorption Components";
                // Bulk density goes from g/cm3 to kg/m3: 2.5 g/cm3 prints as 2500.000.
                export[5] = "**  Bulk Density: " + un.UconvertNU(r.Rhob, "g/cm3", "kg/m3").ToString("F3") + " kg/m3";
                // GsLo and pL pass through identity conversions, so they print exactly as stored.
                export[6] = "**  GsLo: " + un.UconvertNU(r.GsLo, "cm3/g", "cm3/g").ToString("F3") + " cm3/g";
                export[7] = "**  TOC: " + r.Toc.ToString("F5") + "  wt. fraction";
                export[8] = "**  pL " + un.UconvertNU(r.PL, "kpaa", "kpaa").ToString("F3") + " kPaa";
                export[9] = " ";
                export[10] = "** p\t   Rs\t\tBo\t\tz\t   viso   visg\t co";
                // Headings switch to kPaa, m3/m3 and 1/kPa to match the unconverted columns.
                export[11] = "**kPaa   m3/m3  res v/surf v   -\t\tcp\t cp\t 1/kPa";
                export[12] = " ";
                for (jj = 0; jj < pressureArray.Length; jj++)
                {
                    export[jj + 13] = pressureArray[jj].ToString("F2") + "   " + rsArray[jj].ToString("F4")
                        + "   " + boArray[jj].ToString("F5") + "   " + zgArray[jj].ToString("F5")
                        + "   " + vogArray[jj].ToString("F5") + "   " + vggArray[jj].ToString("F5")
                        + "   " + cogArray[jj].ToString("E4");
                }
                export[14 + pressureArray.Length] = " ";
                // The same 10 °API dummy oil density, written in kg/m3.
                export[15 + pressureArray.Length] = "DENSITY OIL " + un.UconvertNU(10.0, "api", "kg/m3").ToString("F3");
                export[16 + pressureArray.Length] = "GRAVITY GAS " + g.GGrav.ToString("F4");
                export[17 + pressureArray.Length] = "DENSITY WATER " + un.UconvertNU(w.WDen(10, 101.325, w.Wsal), "g/cm3", "kg/m3").ToString("F3");
                export[18 + pressureArray.Length] = " ";
                // REFPW prints the saved pressure unconverted, e.g. 20000.00 for 20000 kPa.
                export[19 + pressureArray.Length] = "REFPW " + pOrig.ToString("F2");
                export[20 + pressureArray.Length] = " ";
                export[21 + pressureArray.Length] = "BWI " + w.BW(g.Tres, pOrig, w.Wsal).ToString("F3");
                export[22 + pressureArray.Length] = "VWI " + w.VW(g.Tres, pOrig, w.Wsal).ToString("F3");
                // E4 in .NET gives four decimals and a three-digit exponent, e.g. 4.5E-7 prints as
                // 4.5000E-007.
                export[23 + pressureArray.Length] = "CW " + w.Cwpt.ToString("E4");
                export[24 + pressureArray.Length] = "CVW 0.0";
                export[25 + pressureArray.Length] = " ";
            }
            // This local shadows the form's rf field. Picking a file name here leaves the field's
            // FileName and OutUnit unchanged.
            FENVITEC.IP.LowPermTools.ReadForm rf = new ReadForm();
            // The local ReadForm asks for the output path; SaveReport then writes the export lines
            // to it.
            rf.FileName = rf.SaveTextFileName();
            rf.SaveReport(rf.FileName, export);

        }
        /// <summary>
        /// Writes a black-oil fluid section in imperial units only, whatever unit system the form
        /// shows. The saved file name is stored on the shared rf.
        /// </summary>
        public void SensorSG(FENVITEC.IP.LowPermTools.Gas g, FENVITEC.IP.LowPermTools.Oil o, FENVITEC.IP.LowPermTools.Water w, FENVITEC.IP.LowPermTools.Rock r)
        {
            FENVITEC.IP.LowPermTools.MathFns mt = new FENVITEC.IP.LowPermTools.MathFns();
            // Kept at 0, so the block that builds the deck always runs.
            int irs = 0;
            // pSi and pFs hold the same reservoir pressure in psia. pFs bounds the saturated
            // table, and pSi is printed as the water and rock reference pressure.
            double pSi = un.UconvertNU(g.Pres, "kpaa", "psia");
            double pFs = un.UconvertNU(g.Pres, "kpaa", "psia");
            // Temperature in °F appears only in the header text of the water-properties block.
            double tfs = un.UconvertNU(g.Tres, "C", "F");
            // GenSensorP builds the pressure list in psia from reservoir pressure and the literal
            // 20000.0; that one list drives both tables and the PRESSURES line.
            double[] pos = o.GenSensorP(pFs, 20000.0);
            // ntot, written to PRESSURES and used as the end bound of the gas-only table. Example:
            // pos 500, 1000, 2000, 3000, 5000 with pFs 2500 gives iPBP 3 and iPBPPres 5, so three
            // saturated rows and two gas-only rows.
            int iPBPPres = pos.Length;
            int iPBP = 0;
            int i;
            for (i = 0; i < pos.Length; i++)
            {
                // iPBP counts the pressures at or below reservoir pressure. The saturated table
                // prints the first iPBP entries of pos, which are exactly those pressures only if
                // pos is in ascending order.
                if (pos[i] <= pFs)
                { iPBP++; }
            }
            // Rs, Bg and gas viscosity per pressure, indexed like pos.
            double[] rsk = new double[pos.Length];
            double[] bgk = new double[pos.Length];
            double[] visgk = new double[pos.Length];
            // deno is written as the BO column (1.0) and visk as VISO. These are the same
            // dummy-oil settings the IMEX deck uses.
            double deno = 1.0;
            // Converted to lbm/ft3 on the DENSITY line; at 10 °API this is a water-like density.
            double apioil = 10.0;
            double visk = 100000.0;
            // musatgas goes into the coil column and crs into cvoil. Neither is a gas property.
            double musatgas = 1.0E-9;
            double crs = 0.0;
            double pMax = g.Pres;
            StringBuilder sb = new StringBuilder();
            if (irs != 1)
            {
                double pp;
                for (i = 0; i < pos.Length; i++)
                {
                    // pos is in psia but the Langmuir terms and g's property methods take the
                    // stored kPa values. Each pressure is converted before use.
                    pp = un.UconvertNU(pos[i], "psia", "kpaa");
                    // Same Langmuir ratio as ImexSG, here evaluated at the kPa equivalent of each
                    // psia pressure.
                    rsk[i] = (r.GsLo * r.Toc * r.Rhob * pp) / (r.Phi * r.Sg * (pp + r.PL));
                    // The gas formation volume factor and gas viscosity, written under the BG and VISG columns.
                    bgk[i] = g.BG(g.Tres, pp);
                    visgk[i] = g.VG(g.Tres, pp);
                    // Converts m3/m3 to ft3/bbl so the RS column matches its scf/STB heading.
                    rsk[i] = un.UconvertNU(rsk[i], "m3/m3", "ft3/bbl");
                    // ft3/ft3 to bbl/ft3 matches the "r bbl/s ft3" heading of the BG column.
                    bgk[i] = un.UconvertNU(bgk[i], "ft3/ft3", "bbl/ft3");
                }
                // Lines beginning with '!' carry headings and descriptive text; keyword lines such
                // as MISC, PVTBO 1, DENSITY and PRESSURES do not.
                sb.AppendLine("");
                sb.AppendLine("!" + "------------------------ Fluid Properties -----------------------");
                sb.AppendLine(" ");
                sb.AppendLine("! Adsorption Components");
                sb.AppendLine("! Bulk Density: " + un.UconvertNU(r.Rhob, "g/cm3", "lbm/ft3").ToString("F3") + " lbm/ft3");
                sb.AppendLine("! GsLo: " + un.UconvertNU(r.GsLo, "cm3/g", "ft3/ton").ToString("F3") + " scf/ton");
                sb.AppendLine("! TOC: " + r.Toc.ToString("F5") + "  wt. fraction");
                sb.AppendLine("! pL " + un.UconvertNU(r.PL, "kpaa", "psia").ToString("F3") + " psia");
                sb.AppendLine("");
                // atm first holds the conditions text for the water header and is then reused to
                // build the MISC and DENSITY lines.
                string atm = pSi.ToString("F2") + " psia and " + tfs.ToString("F2") + " Deg. F.";
                sb.AppendLine("! Water properties based upon " + w.Wsal.ToString("F2") + " ppm NaCl water at " + atm);
                sb.AppendLine("");
                sb.AppendLine("!\t\tBw\t\t  cw\t\t  rhow\t\tmuw\t   cf\t   pref");
                sb.AppendLine("!\tres bbl/STB\t1/psi\t   lbm/ft3\t  cp\t   1/psi\t psia");
                // Fixed-width fields, each padded to a set column width. The rock compressibility
                // 5E-6 1/psi is a literal and not an input.
                atm = "MISC " +
                    w.Bwpt.ToString("F3").PadLeft(8) +
                    un.UconvertNU(w.Cwpt, "1/kpa", "1/psi").ToString("E3").PadLeft(15) +
                    un.UconvertNU(w.Rhowg, "g/cm3", "lbm/ft3").ToString("F2").PadLeft(10) +
                    un.UconvertNU(w.WVispt, w.WVisUnit, "cp").ToString("F3").PadLeft(11) +
                    ("5E-6").PadLeft(9) + pSi.ToString("F2").PadLeft(12);
                // Example of the padding: a Bw of 1.023 becomes "   1.023" in its 8-wide field.
                sb.AppendLine(atm);
                sb.AppendLine("");
                sb.AppendLine("! --------- Black oil PVT Table 1 ---------");
                sb.AppendLine("PVTBO 1");
                sb.AppendLine("");
                sb.AppendLine("!\t\t  Oil Dens\t  Gas Grav\t  coil\t   cvoil");
                sb.AppendLine("!\t\t  lbm/ft3\t   air = 1\t  1/psi\t   1/psi");
                // Widths 10, 14, 15 and 13 line the values up under the two heading rows just
                // above.
                atm = "DENSITY " +
                    un.UconvertNU(apioil, "api", "lbm/ft3").ToString("F3").PadLeft(10) +
                    g.GGrav.ToString("F4").PadLeft(14) +
                    musatgas.ToString("E5").PadLeft(15) +
                    crs.ToString("E5").PadLeft(13);
                sb.AppendLine(atm);
                sb.AppendLine("");
                sb.AppendLine("!\t\t  nsat\t  ntot");
                // nsat is the number of pressures at or below reservoir pressure, and ntot is the
                // total. The two tables below split pos at that count.
                sb.AppendLine("PRESSURES " + iPBP.ToString("D1").PadLeft(3) + iPBPPres.ToString("D1").PadLeft(11));
                sb.AppendLine("");
                sb.AppendLine("!  p1  p2  ...  pnsat  ... pntot");
                sb.AppendLine("");
                // Builds one long string of all pressures, each right-aligned in 20 characters,
                // e.g. 2500 becomes 13 spaces followed by 2500.00.
                string str1 = "";
                for (i = 0; i < pos.Length; i++)
                {
                    str1 = str1 + pos[i].ToString("F2").PadLeft(20);
                }
                // The pressure string passes through rf.DEB before it is appended.
                sb.AppendLine(rf.DEB(str1));
                sb.AppendLine("");
                sb.AppendLine("\t\t  PSAT\t\t\t RS\t\t\t BO\t\t   VISO\t\t\t BG\t\t\tVISG");
                sb.AppendLine("!\t\t psia\t\t  scf/STB\t  r bbl/STB\t\t  cp\t\t r bbl/s ft3\t\t cp");
                sb.AppendLine("");
                // Saturated rows print RS, the dummy BO and VISO, then BG and VISG.
                for (i = 0; i < iPBP; i++)
                {
                    // RS uses F1 and BG F7, so an Rs of 29.31 prints as 29.3 while a Bg of 0.00089
                    // bbl/ft3 keeps its digits as 0.0008900.
                    sb.AppendLine(pos[i].ToString("F2").PadLeft(15) + rsk[i].ToString("F1").PadLeft(15) + deno.ToString("F4").PadLeft(15)
                        + visk.ToString("F3").PadLeft(15) + bgk[i].ToString("F7").PadLeft(16) + visgk[i].ToString("F4").PadLeft(15));
                }
                sb.AppendLine("");
                sb.AppendLine("\t\t  P\t\t\t   BG\t\t\tVISG");
                sb.AppendLine("!\t   psia\t\t r bbl/s ft3\t\t cp");
                sb.AppendLine("");
                // Rows above reservoir pressure carry only the gas columns.
                for (i = iPBP; i < iPBPPres; i++)
                {
                    // Gas-only rows use pad widths 16, 15 and 15 to sit under their three-column
                    // heading.
                    sb.AppendLine(pos[i].ToString("F2").PadLeft(16) + bgk[i].ToString("F7").PadLeft(15) + visgk[i].ToString("F4").PadLeft(15));
                }
                sb.AppendLine("");
            }
            rf.FileName = rf.SaveTextFileName();
            // Here SaveReport receives the whole deck as one string, while ImexSG passes an array
            // of lines.
            rf.SaveReport(rf.FileName, sb.ToString());
        }
        private void rbSIUnit_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbSIUnit.Checked)
            {
                // UnitSys 1 is SI and 0 imperial, and the value is mirrored into rf.OutUnit. A
                // switch unchecks one radio button and checks the other, so both handlers run on
                // one change.
                this.UnitSys = 1;
                rf.OutUnit = this.UnitSys;
                // An empty total Langmuir capacity box means no results have been computed since
                // the last input change. In that case only the inputs are re-shown. Otherwise
                // results are recomputed so the outputs also appear in the new units.
                if (txtTotLS.Text == "")
                {
                    LoadUnits();
                    LoadData(g, w, r);
                }
                else
                {
                    // UpdateGSC calls LoadUnits and LoadData itself before LoadAllData, so the
                    // results come back in the units just selected.
                    LoadUnits();
                    UpdateGSC(g, w, r);
                }
            }
            else
            {
                // Runs when SI is unchecked during a switch to imperial; it records 0 and re-shows
                // inputs or results depending on the results box.
                this.UnitSys = 0;
                rf.OutUnit = this.UnitSys;
                if (txtTotLS.Text == "")
                {
                    LoadUnits();
                    LoadData(g, w, r);
                }
                else
                {
                    LoadUnits();
                    UpdateGSC(g, w, r);
                }
            }
        }
        /// <summary>
        /// Both branches set UnitSys to 0; rbSIUnit_CheckedChanged is the only place that sets 1.
        /// </summary>
        private void rbOFUnit_CheckedChanged(object sender, System.EventArgs e)
        {
            if (rbOFUnit.Checked)
            {
                this.UnitSys = 0;
                rf.OutUnit = this.UnitSys;
                if (txtTotLS.Text == "")
                {
                    LoadUnits();
                    LoadData(g, w, r);
                }
                else
                {
                    LoadUnits();
                    UpdateGSC(g, w, r);
                }
            }
            else
            {
                this.UnitSys = 0;
                rf.OutUnit = this.UnitSys;
                if (txtTotLS.Text == "")
                {
                    LoadUnits();
                    LoadData(g, w, r);
                }
                else
                {
                    LoadUnits();
                    UpdateGSC(g, w, r);
                }
            }
        }
        private void txtC1LS_TextChanged_1(object sender, EventArgs e)
        {

        }
        private void txtC2LS_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtC3LS_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtN2LS_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtCO2LS_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtC1LP_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtC2LP_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtC3LP_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtN2LP_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtCO2LP_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtC1f_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtC2f_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtC3f_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtN2f_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtP1_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtP2_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtP3_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtP4_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtP5_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtP6_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtP8_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtP9_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtP10_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtP_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtT_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtD_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtTOC_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtPhi_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtSg_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtSw_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtSo_TextChanged(object sender, System.EventArgs e)
        {
        }
        private void txtWSal_TextChanged(object sender, System.EventArgs e)
        {
        }
        /// <summary>
        /// Only text the user edited (Modified) is
        /// parsed. An unparsable or out-of-range entry puts the stored value back, converted to the
        /// shown unit. An accepted one is stored in the model's unit and reloads the form, which
        /// clears the results.
        /// </summary>
        private void txtC1LS_Leave(object sender, System.EventArgs e)
        {
            // Assigning Text from code clears TextBox.Modified, so after LoadData or a restore
            // rewrites this box, leaving it again does not re-parse it.
            if (txtC1LS.Modified)
            {
                double val1 = FileIO.ReadVal(txtC1LS.Text);
                // Converts from the shown unit to r.GsUnit and range-checks it against r.GsMin and
                // r.GsMax. A null marker from either call means rejection.
                double val2 = FileIO.CheckVal(val1, lbStorCapUnit.Text, r.GsUnit, r.GsMin, r.GsMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    // Element 1 of the returned array is read as the converted number.
                    object[] uni = un.Uconvert(r.GsLoC1, r.GsUnit, lbStorCapUnit.Text);
                    if (rbOFUnit.Checked)
                    {
                        // Restores use two decimals in imperial and three in SI, e.g. 3.14159
                        // becomes 3.14 or 3.142.
                        txtC1LS.Text = System.Convert.ToDouble(uni[1]).ToString("F2");
                    }
                    else
                    { txtC1LS.Text = System.Convert.ToDouble(uni[1]).ToString("F3"); }

                }
                else
                {
                    // The value is stored already converted, so the model always holds the stored
                    // unit whatever the form shows.
                    r.GsLoC1 = val2;
                    // LoadData rewrites this box from r.GsLoC1 in display units, so the user sees
                    // the stored value re-rounded rather than the raw text typed.
                    LoadData(g, w, r);
                }
            }
        }
        private void txtC2LS_Leave(object sender, System.EventArgs e)
        {
            // Same parse, check, then restore or store sequence as the methane box, writing
            // r.GsLoC2.
            if (txtC2LS.Modified)
            {
                double val1 = FileIO.ReadVal(txtC2LS.Text);
                double val2 = FileIO.CheckVal(val1, lbStorCapUnit.Text, r.GsUnit, r.GsMin, r.GsMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(r.GsLoC2, r.GsUnit, lbStorCapUnit.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtC2LS.Text = System.Convert.ToDouble(uni[1]).ToString("F2");
                    }
                    else
                    { txtC2LS.Text = System.Convert.ToDouble(uni[1]).ToString("F3"); }
                }
                else
                {
                    r.GsLoC2 = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtC3LS_Leave(object sender, System.EventArgs e)
        {
            if (txtC3LS.Modified)
            {
                double val1 = FileIO.ReadVal(txtC3LS.Text);
                double val2 = FileIO.CheckVal(val1, lbStorCapUnit.Text, r.GsUnit, r.GsMin, r.GsMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(r.GsLoC3, r.GsUnit, lbStorCapUnit.Text);
                    if (rbOFUnit.Checked)
                    { txtC3LS.Text = System.Convert.ToDouble(uni[1]).ToString("F2"); }
                    else
                    { txtC3LS.Text = System.Convert.ToDouble(uni[1]).ToString("F3"); }
                }
                else
                {
                    r.GsLoC3 = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtN2LS_Leave(object sender, System.EventArgs e)
        {
            if (txtN2LS.Modified)
            {
                // Nitrogen capacity follows the same sequence and shares r.GsMin and r.GsMax with
                // the other four components.
                double val1 = FileIO.ReadVal(txtN2LS.Text);
                double val2 = FileIO.CheckVal(val1, lbStorCapUnit.Text, r.GsUnit, r.GsMin, r.GsMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(r.GsLoN2, r.GsUnit, lbStorCapUnit.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtN2LS.Text = System.Convert.ToDouble(uni[1]).ToString("F2");
                    }
                    else
                    {
                        txtN2LS.Text = System.Convert.ToDouble(uni[1]).ToString("F3");
                    }
                }
                else
                {
                    r.GsLoN2 = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtCO2LS_Leave(object sender, System.EventArgs e)
        {
            if (txtCO2LS.Modified)
            {
                double val1 = FileIO.ReadVal(txtCO2LS.Text);
                double val2 = FileIO.CheckVal(val1, lbStorCapUnit.Text, r.GsUnit, r.GsMin, r.GsMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(r.GsLoCO2, r.GsUnit, lbStorCapUnit.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtCO2LS.Text = System.Convert.ToDouble(uni[1]).ToString("F2");
                    }
                    else
                    {
                        txtCO2LS.Text = System.Convert.ToDouble(uni[1]).ToString("F3");
                    }
                }
                else
                {
                    r.GsLoCO2 = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtC1LP_Leave(object sender, System.EventArgs e)
        {
            if (txtC1LP.Modified)
            {
                double val1 = FileIO.ReadVal(txtC1LP.Text);
                // Langmuir pressures are read in the lbPUnit label's unit and range-checked
                // against r.PLMin and r.PLMax, one range for all five components.
                double val2 = FileIO.CheckVal(val1, lbPUnit.Text, r.PLUnit, r.PLMin, r.PLMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(r.PLC1, r.PLUnit, lbPUnit.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtC1LP.Text = System.Convert.ToDouble(uni[1]).ToString("F2");
                    }
                    else
                    {
                        // SI restores keep one decimal, e.g. 4136.854 kPa shows as 4136.9.
                        txtC1LP.Text = System.Convert.ToDouble(uni[1]).ToString("F1");
                    }
                }
                else
                {
                    r.PLC1 = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtC2LP_Leave(object sender, System.EventArgs e)
        {
            if (txtC2LP.Modified)
            {
                double val1 = FileIO.ReadVal(txtC2LP.Text);
                double val2 = FileIO.CheckVal(val1, lbPUnit.Text, r.PLUnit, r.PLMin, r.PLMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(r.PLC2, r.PLUnit, lbPUnit.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtC2LP.Text = System.Convert.ToDouble(uni[1]).ToString("F2");
                    }
                    else
                    {
                        txtC2LP.Text = System.Convert.ToDouble(uni[1]).ToString("F1");
                    }
                }
                else
                {
                    r.PLC2 = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtC3LP_Leave(object sender, System.EventArgs e)
        {
            if (txtC3LP.Modified)
            {
                double val1 = FileIO.ReadVal(txtC3LP.Text);
                double val2 = FileIO.CheckVal(val1, lbPUnit.Text, r.PLUnit, r.PLMin, r.PLMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(r.PLC3, r.PLUnit, this.lbPUnit.Text);
                    if (rbOFUnit.Checked)
                    {
                        this.txtC3LP.Text = System.Convert.ToDouble(uni[1]).ToString("F2");
                    }
                    else
                    {
                        this.txtC3LP.Text = System.Convert.ToDouble(uni[1]).ToString("F1");
                    }
                }
                else
                {
                    r.PLC3 = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtN2LP_Leave(object sender, System.EventArgs e)
        {
            if (txtN2LP.Modified)
            {
                double val1 = FileIO.ReadVal(txtN2LP.Text);
                double val2 = FileIO.CheckVal(val1, lbPUnit.Text, r.PLUnit, r.PLMin, r.PLMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(r.PLN2, r.PLUnit, lbPUnit.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtN2LP.Text = System.Convert.ToDouble(uni[1]).ToString("F2");
                    }
                    else
                    {
                        txtN2LP.Text = System.Convert.ToDouble(uni[1]).ToString("F1");
                    }
                }
                else
                {
                    r.PLN2 = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtCO2LP_Leave(object sender, System.EventArgs e)
        {
            if (txtCO2LP.Modified)
            {
                double val1 = FileIO.ReadVal(txtCO2LP.Text);
                double val2 = FileIO.CheckVal(val1, lbPUnit.Text, r.PLUnit, r.PLMin, r.PLMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(r.PLCO2, r.PLUnit, lbPUnit.Text);
                    if (rbOFUnit.Checked)
                    { txtCO2LP.Text = System.Convert.ToDouble(uni[1]).ToString("F2"); }
                    else
                    { txtCO2LP.Text = System.Convert.ToDouble(uni[1]).ToString("F1"); }
                }
                else
                {
                    r.PLCO2 = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtC1f_Leave(object sender, System.EventArgs e)
        {
            if (txtC1f.Modified)
            {
                double val1 = FileIO.ReadVal(txtC1f.Text);
                // Composition entries share g.CUnit and one range, g.CMin to g.CMax, for every
                // component.
                double val2 = FileIO.CheckVal(val1, lbCUnit1.Text, g.CUnit, g.CMin, g.CMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(g.YC1, g.CUnit, lbCUnit1.Text);
                    this.txtC1f.Text = System.Convert.ToDouble(uni[1]).ToString("F5");
                    // On rejection only this box and the total are refreshed, not the whole form,
                    // so results already on screen remain.
                    val1 = g.YC1 + g.YC2 + g.YC3 + g.YN2 + g.YCO2;
                    this.txtTotf.Text = System.Convert.ToDouble(val1).ToString("F5");
                }
                else
                {
                    // An accepted fraction is stored as is; nothing rescales the other components,
                    // so the total shown by LoadData can move away from 1 until the user adjusts
                    // them.
                    g.YC1 = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtC2f_Leave(object sender, System.EventArgs e)
        {
            if (txtC2f.Modified)
            {
                double val1 = FileIO.ReadVal(txtC2f.Text);
                // Ethane fraction; same flow and shared range as the methane fraction box.
                double val2 = FileIO.CheckVal(val1, lbCUnit1.Text, g.CUnit, g.CMin, g.CMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(g.YC2, g.CUnit, lbCUnit1.Text);
                    this.txtC2f.Text = System.Convert.ToDouble(uni[1]).ToString("F5");
                    val1 = g.YC1 + g.YC2 + g.YC3 + g.YN2 + g.YCO2;
                    this.txtTotf.Text = System.Convert.ToDouble(val1).ToString("F5");
                }
                else
                {
                    g.YC2 = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtC3f_Leave(object sender, System.EventArgs e)
        {
            if (txtC3f.Modified)
            {
                double val1 = FileIO.ReadVal(txtC3f.Text);
                double val2 = FileIO.CheckVal(val1, lbCUnit1.Text, g.CUnit, g.CMin, g.CMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(g.YC3, g.CUnit, lbCUnit1.Text);
                    this.txtC3f.Text = System.Convert.ToDouble(uni[1]).ToString("F5");
                    val1 = g.YC1 + g.YC2 + g.YC3 + g.YN2 + g.YCO2;
                    this.txtTotf.Text = System.Convert.ToDouble(val1).ToString("F5");
                }
                else
                {
                    g.YC3 = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtN2f_Leave(object sender, System.EventArgs e)
        {
            if (txtN2f.Modified)
            {
                double val1 = FileIO.ReadVal(txtN2f.Text);
                double val2 = FileIO.CheckVal(val1, lbCUnit1.Text, g.CUnit, g.CMin, g.CMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(g.YN2, g.CUnit, lbCUnit1.Text);
                    this.txtN2f.Text = System.Convert.ToDouble(uni[1]).ToString("F5");
                    val1 = g.YC1 + g.YC2 + g.YC3 + g.YN2 + g.YCO2;
                    this.txtTotf.Text = System.Convert.ToDouble(val1).ToString("F5");
                }
                else
                {
                    g.YN2 = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtCO2f_Leave(object sender, System.EventArgs e)
        {
            if (txtCO2f.Modified)
            {
                double val1 = FileIO.ReadVal(txtCO2f.Text);
                double val2 = FileIO.CheckVal(val1, lbCUnit1.Text, g.CUnit, g.CMin, g.CMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(g.YCO2, g.CUnit, lbCUnit1.Text);
                    this.txtCO2f.Text = System.Convert.ToDouble(uni[1]).ToString("F5");
                    val1 = g.YC1 + g.YC2 + g.YC3 + g.YN2 + g.YCO2;
                    this.txtTotf.Text = System.Convert.ToDouble(val1).ToString("F5");
                }
                else
                {
                    g.YCO2 = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtP_Leave(object sender, System.EventArgs e)
        {
            if (txtP.Modified)
            {
                double val1 = FileIO.ReadVal(txtP.Text);
                // Pressure is read in the lbPUnit2 label's unit and checked against g.PMin and
                // g.PMax.
                double val2 = FileIO.CheckVal(val1, this.lbPUnit2.Text, g.PUnit, g.PMin, g.PMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    // The restore converts g.Pres to the lbPUnit label text, with two decimals in
                    // imperial and one in SI.
                    object[] uni = un.Uconvert(g.Pres, g.PUnit, lbPUnit.Text);
                    if (rbOFUnit.Checked)
                    {
                        this.txtP.Text = System.Convert.ToDouble(uni[1]).ToString("F2");
                    }
                    else
                    {
                        this.txtP.Text = System.Convert.ToDouble(uni[1]).ToString("F1");
                    }
                }
                else
                {
                    // A new reservoir pressure takes effect only at the next Update, graph or
                    // deck, because LoadData clears the results.
                    g.Pres = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtT_Leave(object sender, System.EventArgs e)
        {
            if (txtT.Modified)
            {
                double val1 = FileIO.ReadVal(txtT.Text);
                // Temperature is read in the lbTUnit label's unit and kept in g.TUnit, the unit
                // the deck writers treat as °C.
                double val2 = FileIO.CheckVal(val1, lbTUnit.Text, g.TUnit, g.TMin, g.TMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(g.Tres, g.TUnit, lbTUnit.Text);
                    if (rbOFUnit.Checked)
                    { txtT.Text = System.Convert.ToDouble(uni[1]).ToString("F2"); }
                    else
                    { txtT.Text = System.Convert.ToDouble(uni[1]).ToString("F1"); }
                }
                else
                {
                    g.Tres = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtD_Leave(object sender, System.EventArgs e)
        {
            if (txtD.Modified)
            {
                double val1 = FileIO.ReadVal(txtD.Text);
                // Bulk density is checked against r.RhobMin and r.RhobMax; a restore shows four
                // decimals in either system.
                double val2 = FileIO.CheckVal(val1, lbDUnit.Text, r.RhoUnit, r.RhobMin, r.RhobMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(r.Rhob, r.RhoUnit, lbDUnit.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtD.Text = System.Convert.ToDouble(uni[1]).ToString("F4");
                    }
                    else
                    {
                        txtD.Text = System.Convert.ToDouble(uni[1]).ToString("F4");
                    }
                }
                else
                {
                    r.Rhob = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtTOC_Leave(object sender, System.EventArgs e)
        {
            if (txtTOC.Modified)
            {
                double val1 = FileIO.ReadVal(txtTOC.Text);
                // TOC is checked against r.TocMin and r.TocMax; a restore shows five decimals in
                // either system.
                double val2 = FileIO.CheckVal(val1, lbTOCUnit.Text, r.TocUnit, r.TocMin, r.TocMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(r.Toc, r.TocUnit, lbTOCUnit.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtTOC.Text = System.Convert.ToDouble(uni[1]).ToString("F5");
                    }
                    else
                    {
                        txtTOC.Text = System.Convert.ToDouble(uni[1]).ToString("F5");
                    }
                }
                else
                {
                    r.Toc = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtPhi_Leave(object sender, System.EventArgs e)
        {
            if (txtPhi.Modified)
            {
                double val1 = FileIO.ReadVal(txtPhi.Text);
                // Porosity is checked against r.PhiMin and r.PhiMax; a restore shows two decimals
                // in imperial and one in SI.
                double val2 = FileIO.CheckVal(val1, lbPhiUnit.Text, r.PhiUnit, r.PhiMin, r.PhiMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(r.Phi, r.PhiUnit, lbPhiUnit.Text);
                    if (rbOFUnit.Checked)
                    { txtPhi.Text = System.Convert.ToDouble(uni[1]).ToString("F2"); }
                    else
                    { txtPhi.Text = System.Convert.ToDouble(uni[1]).ToString("F1"); }
                }
                else
                {
                    r.Phi = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtSg_Leave(object sender, System.EventArgs e)
        {
            if (txtSg.Modified)
            {
                double val1 = FileIO.ReadVal(txtSg.Text);
                // Gas saturation shares r.SatMin and r.SatMax with water saturation.
                double val2 = FileIO.CheckVal(val1, lbGSatU.Text, r.SatUnit, r.SatMin, r.SatMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(r.Sg, r.SatUnit, lbGSatU.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtSg.Text = System.Convert.ToDouble(uni[1]).ToString("F5");
                    }
                    else
                    {
                        txtSg.Text = System.Convert.ToDouble(uni[1]).ToString("F5");
                    }
                }
                else
                {
                    r.Sg = val2;
                    // Sets the water saturation to the remainder so the two always add up to 1.
                    // Example: Sg 0.70 gives Sw 0.30.
                    r.Sw = 1.0 - r.Sg;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtSw_Leave(object sender, System.EventArgs e)
        {
            if (txtSw.Modified)
            {
                double val1 = FileIO.ReadVal(txtSw.Text);
                double val2 = FileIO.CheckVal(val1, lbWSatU.Text, r.SatUnit, r.SatMin, r.SatMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(r.Sw, r.SatUnit, lbWSatU.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtSw.Text = System.Convert.ToDouble(uni[1]).ToString("F5");
                    }
                    else
                    {
                        txtSw.Text = System.Convert.ToDouble(uni[1]).ToString("F5");
                    }
                }
                else
                {
                    r.Sw = val2;
                    // Sets the gas saturation to the remainder, the mirror of the gas-saturation
                    // handler. Example: Sw 0.25 gives Sg 0.75.
                    r.Sg = 1.0 - r.Sw;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtSo_Enter(object sender, System.EventArgs e)
        {
        }
        private void txtWSal_Leave(object sender, System.EventArgs e)
        {
            if (txtWSal.Modified)
            {
                double val1 = FileIO.ReadVal(txtWSal.Text);
                // Salinity is checked against w.WsalMin and w.WsalMax; a restore shows one
                // decimal, while LoadData shows none.
                double val2 = FileIO.CheckVal(val1, lbWSalU.Text, w.WsalUnit, w.WsalMin, w.WsalMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(w.Wsal, w.WsalUnit, lbWSalU.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtWSal.Text = System.Convert.ToDouble(uni[1]).ToString("F1");
                    }
                    else
                    {
                        txtWSal.Text = System.Convert.ToDouble(uni[1]).ToString("F1");
                    }
                }
                else
                {
                    w.Wsal = val2;
                    LoadData(g, w, r);
                }
            }
        }
        /// <summary>
        /// The Update button is the form's AcceptButton, so Enter also recomputes.
        /// </summary>
        private void btTot_Click(object sender, System.EventArgs e)
        {
            UpdateGSC(g, w, r);
        }
        /// <summary>
        /// The flag is stored on r before recomputing, because GStorageCap reads it from there.
        /// </summary>
        private void cbAdv_CheckedChanged(object sender, System.EventArgs e)
        {
            // Either branch recomputes; only the stored flag value differs.
            if (cbAdv.Checked)
            {
                r.AdSatFlag = 1;
                UpdateGSC(g, w, r);
            }
            else
            {
                r.AdSatFlag = 0;
                UpdateGSC(g, w, r);
            }
        }
        private void btReport_Click(object sender, System.EventArgs e)
        {
        }
        private void btQuit_Click(object sender, System.EventArgs e)
        {
            // Closing does not undo accepted entries; they remain on the caller's objects.
            this.Close();
        }
        /// <summary>
        /// Stores the water-saturation correction flag on r, then recomputes so the corrected
        /// saturations and volumes show at once.
        /// </summary>
        private void cbSw_CheckedChanged(object sender, System.EventArgs e)
        {
            if (cbSw.Checked)
            {
                r.SwCorFlag = 1;
                UpdateGSC(g, w, r);
            }
            else
            {
                r.SwCorFlag = 0;
                UpdateGSC(g, w, r);
            }
        }
        private void txtArea_Leave(object sender, System.EventArgs e)
        {
            if (txtArea.Modified)
            {
                double val1 = FileIO.ReadVal(txtArea.Text);
                // Area is read in the lbAreaU label's unit, acre or the literal km2, and stored in
                // r.AreaUnit.
                double val2 = FileIO.CheckVal(val1, lbAreaU.Text, r.AreaUnit, r.AreaMin, r.AreaMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(r.Area, r.AreaUnit, lbAreaU.Text);
                    if (rbOFUnit.Checked)
                    {
                        // A restore shows one decimal in acres and three in SI.
                        txtArea.Text = System.Convert.ToDouble(uni[1]).ToString("F1");
                    }
                    else
                    {
                        txtArea.Text = System.Convert.ToDouble(uni[1]).ToString("F3");
                    }
                }
                else
                {
                    r.Area = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtThick_Leave(object sender, System.EventArgs e)
        {
            if (txtThick.Modified)
            {
                double val1 = FileIO.ReadVal(txtThick.Text);
                // Thickness is checked against r.ThickMin and r.ThickMax; a restore shows two
                // decimals in either system.
                double val2 = FileIO.CheckVal(val1, lbThickU.Text, r.ThickUnit, r.ThickMin, r.ThickMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(r.Thick, r.ThickUnit, lbThickU.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtThick.Text = System.Convert.ToDouble(uni[1]).ToString("F2");
                    }
                    else
                    {
                        txtThick.Text = System.Convert.ToDouble(uni[1]).ToString("F2");
                    }
                }
                else
                {
                    r.Thick = val2;
                    LoadData(g, w, r);
                }
            }
        }
        /// <summary>
        /// Unlike UpdateGSC, this does not run LoadData, so the input boxes and unit labels stay as
        /// they are and only the results are refreshed.
        /// </summary>
        private void updateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Uses only the values already stored on g, w and r by the Leave handlers.
            r.GStorageCap(g, w, r);
            LoadAllData(g, w, r);
        }
        private void newToolStripMenuItem_Click(object sender, EventArgs e)
        {
        }
        /// <summary>
        /// Fills g, o, r and w from the chosen file. The file name is checked for null and
        /// existence before reading.
        /// </summary>
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The dialog result is kept in FileName even when it is null.
            this.FileName = rf.OpenTextFileName();
            if ((this.FileName != null) && File.Exists(this.FileName))
            {
                string[] LineValues = File.ReadAllLines(this.FileName);
                // LoadFileContents fills the model objects only; boxes and labels show the new
                // values after the next LoadData or LoadAllData call.
                FileIO.LoadFileContents(g, o, r, w, LineValues);
            }
        }
        /// <summary>
        /// Writes the inputs as stored, in the model's units, not in the unit system on screen.
        /// Flags are written with F5 formatting, so 1 becomes "1.00000".
        /// </summary>
        private void saveToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Only a null return skips writing; an existing file at the chosen path is replaced by
            // File.CreateText.
            this.FileName = rf.SaveTextFileName();
            if (this.FileName != null)
            {
                StreamWriter file = File.CreateText(this.FileName);
                // Each line is a key followed by tabs or spaces and then the value, in a fixed
                // order.
                file.WriteLine("AdSatFlag " + r.AdSatFlag.ToString("F5"));
                file.WriteLine("SwCorFlag " + r.SwCorFlag.ToString("F5"));
                file.WriteLine("GsLoC1\t" + r.GsLoC1.ToString("F5"));
                file.WriteLine("GsLoC2\t" + r.GsLoC2.ToString("F5"));
                file.WriteLine("GsLoC3\t" + r.GsLoC3.ToString("F5"));
                file.WriteLine("GsLoN2\t" + r.GsLoN2.ToString("F5"));
                file.WriteLine("GsLoCO2   " + r.GsLoCO2.ToString("F5"));
                file.WriteLine("PLC1\t  " + r.PLC1.ToString("F5"));
                file.WriteLine("PLC2\t  " + r.PLC2.ToString("F5"));
                file.WriteLine("PLC3\t  " + r.PLC3.ToString("F5"));
                file.WriteLine("PLN2\t  " + r.PLN2.ToString("F5"));
                file.WriteLine("PLCO2\t " + r.PLCO2.ToString("F5"));
                file.WriteLine("YC1\t   " + g.YC1.ToString("F5"));
                file.WriteLine("YC2\t   " + g.YC2.ToString("F5"));
                file.WriteLine("YC3\t   " + g.YC3.ToString("F5"));
                file.WriteLine("YN2\t   " + g.YN2.ToString("F5"));
                file.WriteLine("YCO2\t  " + g.YCO2.ToString("F5"));
                file.WriteLine("Pres\t  " + g.Pres.ToString("F5"));
                file.WriteLine("Tres\t  " + g.Tres.ToString("F5"));
                file.WriteLine("Rhob\t  " + r.Rhob.ToString("F5"));
                file.WriteLine("Phi\t   " + r.Phi.ToString("F5"));
                file.WriteLine("Toc\t   " + r.Toc.ToString("F5"));
                file.WriteLine("Sg\t\t" + r.Sg.ToString("F5"));
                file.WriteLine("Sw\t\t" + r.Sw.ToString("F5"));
                file.WriteLine("Sal\t   " + w.Wsal.ToString("F5"));
                file.WriteLine("Area\t  " + r.Area.ToString("F5"));
                file.WriteLine("Thick\t " + r.Thick.ToString("F5"));
                // Close flushes the buffered lines to disk and releases the file.
                file.Close();
            }
        }
        private void updateToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            // Same recompute-and-show pair as updateToolStripMenuItem_Click.
            r.GStorageCap(g, w, r);
            LoadAllData(g, w, r);
        }
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// Recomputes first so the graph form starts from results for the current inputs. It shares
        /// g, w, r and rf with this form.
        /// </summary>
        private void btGraph_Click(object sender, EventArgs e)
        {
            r.GStorageCap(g, w, r);
            LoadAllData(g, w, r);
            // Show opens the graph modeless, so this form stays usable while the graph form works
            // on the same objects.
            Form gsform = new frmGStGraph(g, w, r, rf);
            gsform.Show();
        }
        /// <summary>
        /// Same as the GIP graph: recompute, then open the recovery graph on the shared objects.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            r.GStorageCap(g, w, r);
            LoadAllData(g, w, r);
            // Also modeless, and also working on the same g, w, r and rf.
            Form gform = new frmGRecGraph(g, w, r, rf);
            gform.Show();
        }
        /// <summary>
        /// Recomputes so GsLo, PL and the gas and water properties in the deck match the current
        /// inputs.
        /// </summary>
        private void btImex_Click(object sender, EventArgs e)
        {
            r.GStorageCap(g, w, r);
            LoadAllData(g, w, r);
            // The flag passed is 1 for the SI deck and 0 for the imperial one, taken from the
            // radio button rather than UnitSys.
            if (rbSIUnit.Checked)
            {
                ImexSG(g, o, w, r, 1);
            }
            else
            {
                ImexSG(g, o, w, r, 0);
            }
        }
        private void txtOvGG_Leave(object sender, EventArgs e)
        {
            if (txtOvGG.Modified)
            {
                double val1 = FileIO.ReadVal(txtOvGG.Text);
                // Gas gravity is checked against its own range, g.GGravMin to g.GGravMax, while
                // the N2, CO2 and H2S overrides use the composition range.
                double val2 = FileIO.CheckVal(val1, lbGGUnit.Text, g.GgravUnit, g.GGravMin, g.GGravMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(g.GGravf, g.CUnit, lbGGUnit.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtOvGG.Text = System.Convert.ToDouble(uni[1]).ToString("F5");
                    }
                    else
                    {
                        txtOvGG.Text = System.Convert.ToDouble(uni[1]).ToString("F5");
                    }
                }
                else
                {
                    g.GGravf = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtOvN2_Leave(object sender, EventArgs e)
        {
            if (txtOvN2.Modified)
            {
                double val1 = FileIO.ReadVal(txtOvN2.Text);
                // The N2, CO2 and H2S overrides share g.CUnit and the g.CMin to g.CMax range with
                // the composition inputs.
                double val2 = FileIO.CheckVal(val1, lbOvN2Unit.Text, g.CUnit, g.CMin, g.CMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(g.YN2f, g.CUnit, lbOvN2Unit.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtOvN2.Text = System.Convert.ToDouble(uni[1]).ToString("F5");
                    }
                    else
                    {
                        txtOvN2.Text = System.Convert.ToDouble(uni[1]).ToString("F5");
                    }
                }
                else
                {
                    g.YN2f = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtOvCO2_Leave(object sender, EventArgs e)
        {
            if (txtOvCO2.Modified)
            {
                double val1 = FileIO.ReadVal(txtOvCO2.Text);
                double val2 = FileIO.CheckVal(val1, lbOvCO2Unit.Text, g.CUnit, g.CMin, g.CMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(g.YCO2f, g.CUnit, lbOvCO2Unit.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtOvCO2.Text = System.Convert.ToDouble(uni[1]).ToString("F5");
                    }
                    else
                    {
                        txtOvCO2.Text = System.Convert.ToDouble(uni[1]).ToString("F5");
                    }
                }
                else
                {
                    g.YCO2f = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtOvH2S_Leave(object sender, EventArgs e)
        {
            if (txtOvH2S.Modified)
            {
                double val1 = FileIO.ReadVal(txtOvH2S.Text);
                double val2 = FileIO.CheckVal(val1, lbOvH2SUnit.Text, g.CUnit, g.CMin, g.CMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(g.YH2Sf, g.CUnit, lbOvH2SUnit.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtOvH2S.Text = System.Convert.ToDouble(uni[1]).ToString("F5");
                    }
                    else
                    {
                        txtOvH2S.Text = System.Convert.ToDouble(uni[1]).ToString("F5");
                    }
                }
                else
                {
                    g.YH2Sf = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtOvLL_Leave(object sender, EventArgs e)
        {
            if (txtOvLL.Modified)
            {
                double val1 = FileIO.ReadVal(txtOvLL.Text);
                // Liquid loading and condensate gravity each have their own unit and range on g.
                double val2 = FileIO.CheckVal(val1, lbLLUnit.Text, g.LiquidLoadUnit, g.LiquidLoadMin, g.LiquidLoadMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(g.LiquidLoad, g.LiquidLoadUnit, lbLLUnit.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtOvLL.Text = System.Convert.ToDouble(uni[1]).ToString("F2");
                    }
                    else
                    {
                        txtOvLL.Text = System.Convert.ToDouble(uni[1]).ToString("F6");
                    }
                }
                else
                {
                    g.LiquidLoad = val2;
                    LoadData(g, w, r);
                }
            }
        }
        private void txtOvLG_Leave(object sender, EventArgs e)
        {
            if (txtOvLG.Modified)
            {
                double val1 = FileIO.ReadVal(txtOvLG.Text);
                // Condensate gravity is read in the lbLGUnit label's unit, api in imperial, and
                // checked against g.CondGravMin and g.CondGravMax.
                double val2 = FileIO.CheckVal(val1, lbLGUnit.Text, g.CondGravUnit, g.CondGravMin, g.CondGravMax);
                if (MathFns.IsValueNull(val1) || MathFns.IsValueNull(val2))
                {
                    object[] uni = un.Uconvert(g.CondGrav, g.CondGravUnit, lbLGUnit.Text);
                    if (rbOFUnit.Checked)
                    {
                        // A restore shows three decimals in imperial and five in SI.
                        txtOvLG.Text = System.Convert.ToDouble(uni[1]).ToString("F3");
                    }
                    else
                    {
                        txtOvLG.Text = System.Convert.ToDouble(uni[1]).ToString("F5");
                    }
                }
                else
                {
                    g.CondGrav = val2;
                    LoadData(g, w, r);
                }
            }
        }
        /// <summary>
        /// Stores the free-gas override flag on r, then recomputes. The override values typed in
        /// the boxes are used only after this recomputation or a later one.
        /// </summary>
        private void cbOvFreeComp_CheckedChanged(object sender, EventArgs e)
        {
            if (cbOvFreeComp.Checked)
            {
                r.AdsGravOverRideFlag = 1;
                UpdateGSC(g, w, r);
            }
            else
            {
                r.AdsGravOverRideFlag = 0;
                UpdateGSC(g, w, r);
            }
        }
        /// <summary>
        /// Recomputes so the deck uses results for the current inputs.
        /// </summary>
        private void btSensor_Click(object sender, EventArgs e)
        {
            // SensorSG always writes imperial units, so no unit flag is passed.
            r.GStorageCap(g, w, r);
            LoadAllData(g, w, r);
            SensorSG(g, o, w, r);
        }
        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true when called through Dispose(); the components container is
            // released only then.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            // The base Form disposes its own handle and the child controls.
            base.Dispose(disposing);
        }
        /// <summary>
        /// Creates every control and sets layout, tab order and read-only state; each editable
        /// input box gets a Leave handler, buttons get Click and check boxes CheckedChanged
        /// handlers. Result boxes are ReadOnly and kept out of the tab order, except txtCS and
        /// txtTC, which are ReadOnly only.
        /// </summary>
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.rbOFUnit = new System.Windows.Forms.RadioButton();
            this.rbSIUnit = new System.Windows.Forms.RadioButton();
            this.label11 = new System.Windows.Forms.Label();
            this.txtC1LS = new System.Windows.Forms.TextBox();
            this.txtC2LS = new System.Windows.Forms.TextBox();
            this.txtC3LS = new System.Windows.Forms.TextBox();
            this.txtCO2LS = new System.Windows.Forms.TextBox();
            this.txtTotLS = new System.Windows.Forms.TextBox();
            this.txtC1LP = new System.Windows.Forms.TextBox();
            this.txtC2LP = new System.Windows.Forms.TextBox();
            this.txtC3LP = new System.Windows.Forms.TextBox();
            this.txtN2LP = new System.Windows.Forms.TextBox();
            this.txtCO2LP = new System.Windows.Forms.TextBox();
            this.txtTotLP = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtC1f = new System.Windows.Forms.TextBox();
            this.txtC2f = new System.Windows.Forms.TextBox();
            this.txtC3f = new System.Windows.Forms.TextBox();
            this.txtN2f = new System.Windows.Forms.TextBox();
            this.txtCO2f = new System.Windows.Forms.TextBox();
            this.txtTotf = new System.Windows.Forms.TextBox();
            this.txtC1a = new System.Windows.Forms.TextBox();
            this.txtC2a = new System.Windows.Forms.TextBox();
            this.txtC3a = new System.Windows.Forms.TextBox();
            this.txtN2a = new System.Windows.Forms.TextBox();
            this.txtCO2a = new System.Windows.Forms.TextBox();
            this.txtTota = new System.Windows.Forms.TextBox();
            this.txtC1t = new System.Windows.Forms.TextBox();
            this.txtC2t = new System.Windows.Forms.TextBox();
            this.txtC3t = new System.Windows.Forms.TextBox();
            this.txtN2t = new System.Windows.Forms.TextBox();
            this.txtCO2t = new System.Windows.Forms.TextBox();
            this.txtTott = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.lbP1 = new System.Windows.Forms.Label();
            this.lbP2 = new System.Windows.Forms.Label();
            this.lbP3 = new System.Windows.Forms.Label();
            this.lbP4 = new System.Windows.Forms.Label();
            this.lbP5 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.txtP = new System.Windows.Forms.TextBox();
            this.txtT = new System.Windows.Forms.TextBox();
            this.txtD = new System.Windows.Forms.TextBox();
            this.txtTOC = new System.Windows.Forms.TextBox();
            this.txtPhi = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.lbP6 = new System.Windows.Forms.Label();
            this.lbP7 = new System.Windows.Forms.Label();
            this.lbP8 = new System.Windows.Forms.Label();
            this.lbP10 = new System.Windows.Forms.Label();
            this.txtSg = new System.Windows.Forms.TextBox();
            this.txtSga = new System.Windows.Forms.TextBox();
            this.txtSw = new System.Windows.Forms.TextBox();
            this.txtWSal = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.btUpdate = new System.Windows.Forms.Button();
            this.label39 = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label41 = new System.Windows.Forms.Label();
            this.lbStorCapUnit = new System.Windows.Forms.Label();
            this.lbPUnit = new System.Windows.Forms.Label();
            this.lbCUnit1 = new System.Windows.Forms.Label();
            this.lbCUnit2 = new System.Windows.Forms.Label();
            this.lbCUnit3 = new System.Windows.Forms.Label();
            this.lbPUnit2 = new System.Windows.Forms.Label();
            this.lbTUnit = new System.Windows.Forms.Label();
            this.lbDUnit = new System.Windows.Forms.Label();
            this.lbTOCUnit = new System.Windows.Forms.Label();
            this.lbPhiUnit = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.lbGSatU = new System.Windows.Forms.Label();
            this.lbASatU = new System.Windows.Forms.Label();
            this.lbWSatU = new System.Windows.Forms.Label();
            this.lbWSalU = new System.Windows.Forms.Label();
            this.cbAdv = new System.Windows.Forms.CheckBox();
            this.lbCorGasSat = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbCGSatU = new System.Windows.Forms.Label();
            this.txtCsg = new System.Windows.Forms.TextBox();
            this.txtCsw = new System.Windows.Forms.TextBox();
            this.lbCWSatU = new System.Windows.Forms.Label();
            this.cbSw = new System.Windows.Forms.CheckBox();
            this.label16 = new System.Windows.Forms.Label();
            this.lbAreaU = new System.Windows.Forms.Label();
            this.txtArea = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.lbThickU = new System.Windows.Forms.Label();
            this.txtThick = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.lbGfvfU = new System.Windows.Forms.Label();
            this.lbAgdU = new System.Windows.Forms.Label();
            this.lbWfvfU = new System.Windows.Forms.Label();
            this.lbWgwrU = new System.Windows.Forms.Label();
            this.lbFgipU = new System.Windows.Forms.Label();
            this.lbAgipU = new System.Windows.Forms.Label();
            this.lbDgipU = new System.Windows.Forms.Label();
            this.lbTgipU = new System.Windows.Forms.Label();
            this.txtGfvf = new System.Windows.Forms.TextBox();
            this.txtAgd = new System.Windows.Forms.TextBox();
            this.txtWfvf = new System.Windows.Forms.TextBox();
            this.txtWgwr = new System.Windows.Forms.TextBox();
            this.txtFgip = new System.Windows.Forms.TextBox();
            this.txtAgip = new System.Windows.Forms.TextBox();
            this.txtDgip = new System.Windows.Forms.TextBox();
            this.txtTgip = new System.Windows.Forms.TextBox();
            this.label34 = new System.Windows.Forms.Label();
            this.lbFgdU = new System.Windows.Forms.Label();
            this.txtFGden = new System.Windows.Forms.TextBox();
            this.label42 = new System.Windows.Forms.Label();
            this.lbGgravU = new System.Windows.Forms.Label();
            this.txtGGrav = new System.Windows.Forms.TextBox();
            this.label36 = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.txtFG = new System.Windows.Forms.TextBox();
            this.txtAG = new System.Windows.Forms.TextBox();
            this.txtTG = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtDG = new System.Windows.Forms.TextBox();
            this.lbFGU = new System.Windows.Forms.Label();
            this.lbAGU = new System.Windows.Forms.Label();
            this.lbDGU = new System.Windows.Forms.Label();
            this.lbGSU = new System.Windows.Forms.Label();
            this.txtN2LS = new System.Windows.Forms.TextBox();
            this.btStGraph = new System.Windows.Forms.Button();
            this.btRecoveryGraph = new System.Windows.Forms.Button();
            this.btImex = new System.Windows.Forms.Button();
            this.cbOvFreeComp = new System.Windows.Forms.CheckBox();
            this.label43 = new System.Windows.Forms.Label();
            this.txtOvGG = new System.Windows.Forms.TextBox();
            this.txtOvN2 = new System.Windows.Forms.TextBox();
            this.txtOvCO2 = new System.Windows.Forms.TextBox();
            this.txtOvH2S = new System.Windows.Forms.TextBox();
            this.label44 = new System.Windows.Forms.Label();
            this.label45 = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.lbGGUnit = new System.Windows.Forms.Label();
            this.lbOvN2Unit = new System.Windows.Forms.Label();
            this.lbOvCO2Unit = new System.Windows.Forms.Label();
            this.lbOvH2SUnit = new System.Windows.Forms.Label();
            this.txtOvLL = new System.Windows.Forms.TextBox();
            this.txtOvLG = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.label50 = new System.Windows.Forms.Label();
            this.label51 = new System.Windows.Forms.Label();
            this.lbLLUnit = new System.Windows.Forms.Label();
            this.lbLGUnit = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.lbCSU = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.lbOipU = new System.Windows.Forms.Label();
            this.txtCS = new System.Windows.Forms.TextBox();
            this.txtTC = new System.Windows.Forms.TextBox();
            this.btSensor = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(262, 41);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 19);
            this.label2.TabIndex = 1;
            this.label2.Text = "Methane";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(329, 41);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(58, 19);
            this.label3.TabIndex = 2;
            this.label3.Text = "Ethane";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(384, 41);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(62, 19);
            this.label4.TabIndex = 3;
            this.label4.Text = "Propane";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(447, 41);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(64, 19);
            this.label5.TabIndex = 4;
            this.label5.Text = "Nitrogen";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(519, 41);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 19);
            this.label6.TabIndex = 5;
            this.label6.Text = "CO2";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(326, 14);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(245, 19);
            this.label7.TabIndex = 6;
            this.label7.Text = "Organic Fraction Langmuir Parameters";
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(12, 68);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(157, 19);
            this.label8.TabIndex = 7;
            this.label8.Text = "Langmuir Storage Capacity";
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(12, 91);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(135, 19);
            this.label9.TabIndex = 8;
            this.label9.Text = "Langmuir Pressure";
            // 
            // rbOFUnit
            // 
            this.rbOFUnit.AutoSize = true;
            this.rbOFUnit.Location = new System.Drawing.Point(94, 12);
            this.rbOFUnit.Name = "rbOFUnit";
            this.rbOFUnit.Size = new System.Drawing.Size(88, 17);
            this.rbOFUnit.TabIndex = 2;
            this.rbOFUnit.TabStop = true;
            this.rbOFUnit.Text = "&Imperial Units";
            this.rbOFUnit.UseVisualStyleBackColor = true;
            this.rbOFUnit.CheckedChanged += new System.EventHandler(this.rbOFUnit_CheckedChanged);
            // 
            // rbSIUnit
            // 
            this.rbSIUnit.AutoSize = true;
            this.rbSIUnit.Checked = true;
            this.rbSIUnit.Location = new System.Drawing.Point(14, 12);
            this.rbSIUnit.Name = "rbSIUnit";
            this.rbSIUnit.Size = new System.Drawing.Size(62, 17);
            this.rbSIUnit.TabIndex = 1;
            this.rbSIUnit.TabStop = true;
            this.rbSIUnit.Text = "&SI Units";
            this.rbSIUnit.UseVisualStyleBackColor = true;
            this.rbSIUnit.CheckedChanged += new System.EventHandler(this.rbSIUnit_CheckedChanged);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(582, 41);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(60, 19);
            this.label11.TabIndex = 13;
            this.label11.Text = "Total";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txtC1LS
            // 
            this.txtC1LS.Location = new System.Drawing.Point(259, 64);
            this.txtC1LS.Name = "txtC1LS";
            this.txtC1LS.Size = new System.Drawing.Size(62, 20);
            this.txtC1LS.TabIndex = 5;
            this.txtC1LS.Leave += new System.EventHandler(this.txtC1LS_Leave);
            // 
            // txtC2LS
            // 
            this.txtC2LS.Location = new System.Drawing.Point(322, 64);
            this.txtC2LS.Name = "txtC2LS";
            this.txtC2LS.Size = new System.Drawing.Size(62, 20);
            this.txtC2LS.TabIndex = 6;
            this.txtC2LS.Leave += new System.EventHandler(this.txtC2LS_Leave);
            // 
            // txtC3LS
            // 
            this.txtC3LS.Location = new System.Drawing.Point(387, 64);
            this.txtC3LS.Name = "txtC3LS";
            this.txtC3LS.Size = new System.Drawing.Size(62, 20);
            this.txtC3LS.TabIndex = 7;
            this.txtC3LS.Leave += new System.EventHandler(this.txtC3LS_Leave);
            // 
            // txtCO2LS
            // 
            this.txtCO2LS.Location = new System.Drawing.Point(514, 64);
            this.txtCO2LS.Name = "txtCO2LS";
            this.txtCO2LS.Size = new System.Drawing.Size(62, 20);
            this.txtCO2LS.TabIndex = 9;
            this.txtCO2LS.Leave += new System.EventHandler(this.txtCO2LS_Leave);
            // 
            // txtTotLS
            // 
            this.txtTotLS.Location = new System.Drawing.Point(579, 64);
            this.txtTotLS.Name = "txtTotLS";
            this.txtTotLS.ReadOnly = true;
            this.txtTotLS.Size = new System.Drawing.Size(62, 20);
            this.txtTotLS.TabIndex = 25;
            this.txtTotLS.TabStop = false;
            // 
            // txtC1LP
            // 
            this.txtC1LP.Location = new System.Drawing.Point(259, 88);
            this.txtC1LP.Name = "txtC1LP";
            this.txtC1LP.Size = new System.Drawing.Size(62, 20);
            this.txtC1LP.TabIndex = 10;
            this.txtC1LP.Leave += new System.EventHandler(this.txtC1LP_Leave);
            // 
            // txtC2LP
            // 
            this.txtC2LP.Location = new System.Drawing.Point(322, 88);
            this.txtC2LP.Name = "txtC2LP";
            this.txtC2LP.Size = new System.Drawing.Size(62, 20);
            this.txtC2LP.TabIndex = 11;
            this.txtC2LP.Leave += new System.EventHandler(this.txtC2LP_Leave);
            // 
            // txtC3LP
            // 
            this.txtC3LP.Location = new System.Drawing.Point(387, 88);
            this.txtC3LP.Name = "txtC3LP";
            this.txtC3LP.Size = new System.Drawing.Size(62, 20);
            this.txtC3LP.TabIndex = 12;
            this.txtC3LP.Leave += new System.EventHandler(this.txtC3LP_Leave);
            // 
            // txtN2LP
            // 
            this.txtN2LP.Location = new System.Drawing.Point(450, 88);
            this.txtN2LP.Name = "txtN2LP";
            this.txtN2LP.Size = new System.Drawing.Size(62, 20);
            this.txtN2LP.TabIndex = 13;
            this.txtN2LP.Leave += new System.EventHandler(this.txtN2LP_Leave);
            // 
            // txtCO2LP
            // 
            this.txtCO2LP.Location = new System.Drawing.Point(514, 88);
            this.txtCO2LP.Name = "txtCO2LP";
            this.txtCO2LP.Size = new System.Drawing.Size(62, 20);
            this.txtCO2LP.TabIndex = 14;
            this.txtCO2LP.Leave += new System.EventHandler(this.txtCO2LP_Leave);
            // 
            // txtTotLP
            // 
            this.txtTotLP.Location = new System.Drawing.Point(579, 88);
            this.txtTotLP.Name = "txtTotLP";
            this.txtTotLP.ReadOnly = true;
            this.txtTotLP.Size = new System.Drawing.Size(62, 20);
            this.txtTotLP.TabIndex = 31;
            this.txtTotLP.TabStop = false;
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(364, 114);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(150, 19);
            this.label12.TabIndex = 34;
            this.label12.Text = "Gas Composition";
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(12, 137);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(135, 19);
            this.label13.TabIndex = 35;
            this.label13.Text = "Free Gas Composition";
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(12, 161);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(151, 19);
            this.label14.TabIndex = 36;
            this.label14.Text = "Adsorbed Gas Composition";
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(12, 184);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(155, 19);
            this.label15.TabIndex = 37;
            this.label15.Text = "Total Gas Composition";
            // 
            // txtC1f
            // 
            this.txtC1f.Location = new System.Drawing.Point(259, 135);
            this.txtC1f.Name = "txtC1f";
            this.txtC1f.Size = new System.Drawing.Size(62, 20);
            this.txtC1f.TabIndex = 15;
            this.txtC1f.Leave += new System.EventHandler(this.txtC1f_Leave);
            // 
            // txtC2f
            // 
            this.txtC2f.Location = new System.Drawing.Point(322, 135);
            this.txtC2f.Name = "txtC2f";
            this.txtC2f.Size = new System.Drawing.Size(62, 20);
            this.txtC2f.TabIndex = 16;
            this.txtC2f.Leave += new System.EventHandler(this.txtC2f_Leave);
            // 
            // txtC3f
            // 
            this.txtC3f.Location = new System.Drawing.Point(387, 135);
            this.txtC3f.Name = "txtC3f";
            this.txtC3f.Size = new System.Drawing.Size(62, 20);
            this.txtC3f.TabIndex = 17;
            this.txtC3f.Leave += new System.EventHandler(this.txtC3f_Leave);
            // 
            // txtN2f
            // 
            this.txtN2f.Location = new System.Drawing.Point(450, 135);
            this.txtN2f.Name = "txtN2f";
            this.txtN2f.Size = new System.Drawing.Size(62, 20);
            this.txtN2f.TabIndex = 18;
            this.txtN2f.Leave += new System.EventHandler(this.txtN2f_Leave);
            // 
            // txtCO2f
            // 
            this.txtCO2f.Location = new System.Drawing.Point(514, 135);
            this.txtCO2f.Name = "txtCO2f";
            this.txtCO2f.Size = new System.Drawing.Size(62, 20);
            this.txtCO2f.TabIndex = 19;
            this.txtCO2f.Leave += new System.EventHandler(this.txtCO2f_Leave);
            // 
            // txtTotf
            // 
            this.txtTotf.Location = new System.Drawing.Point(579, 135);
            this.txtTotf.Name = "txtTotf";
            this.txtTotf.ReadOnly = true;
            this.txtTotf.Size = new System.Drawing.Size(62, 20);
            this.txtTotf.TabIndex = 43;
            this.txtTotf.TabStop = false;
            // 
            // txtC1a
            // 
            this.txtC1a.Location = new System.Drawing.Point(259, 158);
            this.txtC1a.Name = "txtC1a";
            this.txtC1a.ReadOnly = true;
            this.txtC1a.Size = new System.Drawing.Size(62, 20);
            this.txtC1a.TabIndex = 44;
            this.txtC1a.TabStop = false;
            // 
            // txtC2a
            // 
            this.txtC2a.Location = new System.Drawing.Point(322, 158);
            this.txtC2a.Name = "txtC2a";
            this.txtC2a.ReadOnly = true;
            this.txtC2a.Size = new System.Drawing.Size(62, 20);
            this.txtC2a.TabIndex = 45;
            this.txtC2a.TabStop = false;
            // 
            // txtC3a
            // 
            this.txtC3a.Location = new System.Drawing.Point(387, 158);
            this.txtC3a.Name = "txtC3a";
            this.txtC3a.ReadOnly = true;
            this.txtC3a.Size = new System.Drawing.Size(62, 20);
            this.txtC3a.TabIndex = 46;
            this.txtC3a.TabStop = false;
            // 
            // txtN2a
            // 
            this.txtN2a.Location = new System.Drawing.Point(450, 158);
            this.txtN2a.Name = "txtN2a";
            this.txtN2a.ReadOnly = true;
            this.txtN2a.Size = new System.Drawing.Size(62, 20);
            this.txtN2a.TabIndex = 47;
            this.txtN2a.TabStop = false;
            // 
            // txtCO2a
            // 
            this.txtCO2a.Location = new System.Drawing.Point(514, 158);
            this.txtCO2a.Name = "txtCO2a";
            this.txtCO2a.ReadOnly = true;
            this.txtCO2a.Size = new System.Drawing.Size(62, 20);
            this.txtCO2a.TabIndex = 48;
            this.txtCO2a.TabStop = false;
            // 
            // txtTota
            // 
            this.txtTota.Location = new System.Drawing.Point(579, 158);
            this.txtTota.Name = "txtTota";
            this.txtTota.ReadOnly = true;
            this.txtTota.Size = new System.Drawing.Size(62, 20);
            this.txtTota.TabIndex = 49;
            this.txtTota.TabStop = false;
            // 
            // txtC1t
            // 
            this.txtC1t.Location = new System.Drawing.Point(259, 181);
            this.txtC1t.Name = "txtC1t";
            this.txtC1t.ReadOnly = true;
            this.txtC1t.Size = new System.Drawing.Size(62, 20);
            this.txtC1t.TabIndex = 50;
            this.txtC1t.TabStop = false;
            // 
            // txtC2t
            // 
            this.txtC2t.Location = new System.Drawing.Point(322, 181);
            this.txtC2t.Name = "txtC2t";
            this.txtC2t.ReadOnly = true;
            this.txtC2t.Size = new System.Drawing.Size(62, 20);
            this.txtC2t.TabIndex = 51;
            this.txtC2t.TabStop = false;
            // 
            // txtC3t
            // 
            this.txtC3t.Location = new System.Drawing.Point(387, 181);
            this.txtC3t.Name = "txtC3t";
            this.txtC3t.ReadOnly = true;
            this.txtC3t.Size = new System.Drawing.Size(62, 20);
            this.txtC3t.TabIndex = 52;
            this.txtC3t.TabStop = false;
            // 
            // txtN2t
            // 
            this.txtN2t.Location = new System.Drawing.Point(450, 181);
            this.txtN2t.Name = "txtN2t";
            this.txtN2t.ReadOnly = true;
            this.txtN2t.Size = new System.Drawing.Size(62, 20);
            this.txtN2t.TabIndex = 53;
            this.txtN2t.TabStop = false;
            // 
            // txtCO2t
            // 
            this.txtCO2t.Location = new System.Drawing.Point(514, 181);
            this.txtCO2t.Name = "txtCO2t";
            this.txtCO2t.ReadOnly = true;
            this.txtCO2t.Size = new System.Drawing.Size(62, 20);
            this.txtCO2t.TabIndex = 54;
            this.txtCO2t.TabStop = false;
            // 
            // txtTott
            // 
            this.txtTott.Location = new System.Drawing.Point(579, 181);
            this.txtTott.Name = "txtTott";
            this.txtTott.ReadOnly = true;
            this.txtTott.Size = new System.Drawing.Size(62, 20);
            this.txtTott.TabIndex = 55;
            this.txtTott.TabStop = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(8, 370);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(55, 13);
            this.label17.TabIndex = 57;
            this.label17.Text = "Parameter";
            // 
            // lbP1
            // 
            this.lbP1.Location = new System.Drawing.Point(8, 394);
            this.lbP1.Name = "lbP1";
            this.lbP1.Size = new System.Drawing.Size(68, 19);
            this.lbP1.TabIndex = 58;
            this.lbP1.Text = "Pressure";
            // 
            // lbP2
            // 
            this.lbP2.Location = new System.Drawing.Point(8, 417);
            this.lbP2.Name = "lbP2";
            this.lbP2.Size = new System.Drawing.Size(94, 19);
            this.lbP2.TabIndex = 59;
            this.lbP2.Text = "Temperature";
            // 
            // lbP3
            // 
            this.lbP3.Location = new System.Drawing.Point(8, 442);
            this.lbP3.Name = "lbP3";
            this.lbP3.Size = new System.Drawing.Size(91, 19);
            this.lbP3.TabIndex = 60;
            this.lbP3.Text = "Bulk Density";
            // 
            // lbP4
            // 
            this.lbP4.Location = new System.Drawing.Point(8, 487);
            this.lbP4.Name = "lbP4";
            this.lbP4.Size = new System.Drawing.Size(35, 19);
            this.lbP4.TabIndex = 61;
            this.lbP4.Text = "TOC";
            // 
            // lbP5
            // 
            this.lbP5.Location = new System.Drawing.Point(8, 464);
            this.lbP5.Name = "lbP5";
            this.lbP5.Size = new System.Drawing.Size(64, 19);
            this.lbP5.TabIndex = 62;
            this.lbP5.Text = "Porosity";
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(102, 370);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(41, 19);
            this.label23.TabIndex = 68;
            this.label23.Text = "Units";
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(167, 370);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(51, 19);
            this.label24.TabIndex = 69;
            this.label24.Text = "Value";
            // 
            // txtP
            // 
            this.txtP.AcceptsTab = true;
            this.txtP.Location = new System.Drawing.Point(157, 391);
            this.txtP.Name = "txtP";
            this.txtP.Size = new System.Drawing.Size(62, 20);
            this.txtP.TabIndex = 27;
            this.txtP.Leave += new System.EventHandler(this.txtP_Leave);
            // 
            // txtT
            // 
            this.txtT.Location = new System.Drawing.Point(157, 414);
            this.txtT.Name = "txtT";
            this.txtT.Size = new System.Drawing.Size(62, 20);
            this.txtT.TabIndex = 28;
            this.txtT.Leave += new System.EventHandler(this.txtT_Leave);
            // 
            // txtD
            // 
            this.txtD.Location = new System.Drawing.Point(157, 437);
            this.txtD.Name = "txtD";
            this.txtD.Size = new System.Drawing.Size(62, 20);
            this.txtD.TabIndex = 29;
            this.txtD.Leave += new System.EventHandler(this.txtD_Leave);
            // 
            // txtTOC
            // 
            this.txtTOC.Location = new System.Drawing.Point(157, 485);
            this.txtTOC.Name = "txtTOC";
            this.txtTOC.Size = new System.Drawing.Size(62, 20);
            this.txtTOC.TabIndex = 31;
            this.txtTOC.Leave += new System.EventHandler(this.txtTOC_Leave);
            // 
            // txtPhi
            // 
            this.txtPhi.Location = new System.Drawing.Point(157, 461);
            this.txtPhi.Name = "txtPhi";
            this.txtPhi.Size = new System.Drawing.Size(62, 20);
            this.txtPhi.TabIndex = 30;
            this.txtPhi.Leave += new System.EventHandler(this.txtPhi_Leave);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(475, 370);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(42, 19);
            this.label27.TabIndex = 78;
            this.label27.Text = "Value";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(399, 370);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(36, 19);
            this.label28.TabIndex = 77;
            this.label28.Text = "Units";
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(249, 370);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(69, 19);
            this.label29.TabIndex = 76;
            this.label29.Text = "Parameter";
            // 
            // lbP6
            // 
            this.lbP6.Location = new System.Drawing.Point(8, 511);
            this.lbP6.Name = "lbP6";
            this.lbP6.Size = new System.Drawing.Size(56, 19);
            this.lbP6.TabIndex = 80;
            this.lbP6.Text = "Gas Sat";
            // 
            // lbP7
            // 
            this.lbP7.Location = new System.Drawing.Point(225, 417);
            this.lbP7.Name = "lbP7";
            this.lbP7.Size = new System.Drawing.Size(85, 19);
            this.lbP7.TabIndex = 81;
            this.lbP7.Text = "Ads Gas Sat";
            // 
            // lbP8
            // 
            this.lbP8.Location = new System.Drawing.Point(8, 534);
            this.lbP8.Name = "lbP8";
            this.lbP8.Size = new System.Drawing.Size(73, 19);
            this.lbP8.TabIndex = 82;
            this.lbP8.Text = "Water Sat";
            // 
            // lbP10
            // 
            this.lbP10.Location = new System.Drawing.Point(8, 558);
            this.lbP10.Name = "lbP10";
            this.lbP10.Size = new System.Drawing.Size(72, 19);
            this.lbP10.TabIndex = 84;
            this.lbP10.Text = "Water Sal";
            // 
            // txtSg
            // 
            this.txtSg.Location = new System.Drawing.Point(157, 508);
            this.txtSg.Name = "txtSg";
            this.txtSg.Size = new System.Drawing.Size(62, 20);
            this.txtSg.TabIndex = 32;
            this.txtSg.Leave += new System.EventHandler(this.txtSg_Leave);
            // 
            // txtSga
            // 
            this.txtSga.Location = new System.Drawing.Point(465, 414);
            this.txtSga.Name = "txtSga";
            this.txtSga.ReadOnly = true;
            this.txtSga.Size = new System.Drawing.Size(62, 20);
            this.txtSga.TabIndex = 91;
            this.txtSga.TabStop = false;
            // 
            // txtSw
            // 
            this.txtSw.Location = new System.Drawing.Point(157, 531);
            this.txtSw.Name = "txtSw";
            this.txtSw.Size = new System.Drawing.Size(62, 20);
            this.txtSw.TabIndex = 33;
            this.txtSw.Leave += new System.EventHandler(this.txtSw_Leave);
            // 
            // txtWSal
            // 
            this.txtWSal.Location = new System.Drawing.Point(157, 554);
            this.txtWSal.Name = "txtWSal";
            this.txtWSal.Size = new System.Drawing.Size(62, 20);
            this.txtWSal.TabIndex = 34;
            this.txtWSal.Leave += new System.EventHandler(this.txtWSal_Leave);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(598, 347);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(76, 19);
            this.label35.TabIndex = 95;
            this.label35.Text = "Computed";
            // 
            // btUpdate
            // 
            this.btUpdate.Location = new System.Drawing.Point(189, 698);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Size = new System.Drawing.Size(67, 25);
            this.btUpdate.TabIndex = 37;
            this.btUpdate.Text = "&Update";
            this.btUpdate.UseVisualStyleBackColor = true;
            this.btUpdate.Click += new System.EventHandler(this.btTot_Click);
            // 
            // label39
            // 
            this.label39.Location = new System.Drawing.Point(718, 370);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(45, 19);
            this.label39.TabIndex = 110;
            this.label39.Text = "Value";
            // 
            // label40
            // 
            this.label40.Location = new System.Drawing.Point(653, 370);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(39, 19);
            this.label40.TabIndex = 109;
            this.label40.Text = "Units";
            // 
            // label41
            // 
            this.label41.Location = new System.Drawing.Point(561, 370);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(67, 19);
            this.label41.TabIndex = 108;
            this.label41.Text = "Parameter";
            // 
            // lbStorCapUnit
            // 
            this.lbStorCapUnit.Location = new System.Drawing.Point(175, 68);
            this.lbStorCapUnit.Name = "lbStorCapUnit";
            this.lbStorCapUnit.Size = new System.Drawing.Size(81, 19);
            this.lbStorCapUnit.TabIndex = 118;
            this.lbStorCapUnit.Text = "lbStorCapUnit";
            // 
            // lbPUnit
            // 
            this.lbPUnit.Location = new System.Drawing.Point(175, 91);
            this.lbPUnit.Name = "lbPUnit";
            this.lbPUnit.Size = new System.Drawing.Size(86, 25);
            this.lbPUnit.TabIndex = 119;
            this.lbPUnit.Text = "lbPUnit";
            // 
            // lbCUnit1
            // 
            this.lbCUnit1.Location = new System.Drawing.Point(175, 137);
            this.lbCUnit1.Name = "lbCUnit1";
            this.lbCUnit1.Size = new System.Drawing.Size(60, 25);
            this.lbCUnit1.TabIndex = 120;
            this.lbCUnit1.Text = "lbCUnit1";
            // 
            // lbCUnit2
            // 
            this.lbCUnit2.Location = new System.Drawing.Point(175, 161);
            this.lbCUnit2.Name = "lbCUnit2";
            this.lbCUnit2.Size = new System.Drawing.Size(65, 17);
            this.lbCUnit2.TabIndex = 121;
            this.lbCUnit2.Text = "lbCUnit2";
            // 
            // lbCUnit3
            // 
            this.lbCUnit3.Location = new System.Drawing.Point(175, 184);
            this.lbCUnit3.Name = "lbCUnit3";
            this.lbCUnit3.Size = new System.Drawing.Size(74, 17);
            this.lbCUnit3.TabIndex = 122;
            this.lbCUnit3.Text = "lbCUnit3";
            // 
            // lbPUnit2
            // 
            this.lbPUnit2.Location = new System.Drawing.Point(95, 394);
            this.lbPUnit2.Name = "lbPUnit2";
            this.lbPUnit2.Size = new System.Drawing.Size(56, 17);
            this.lbPUnit2.TabIndex = 123;
            this.lbPUnit2.Text = "lbPUnit2";
            // 
            // lbTUnit
            // 
            this.lbTUnit.Location = new System.Drawing.Point(95, 417);
            this.lbTUnit.Name = "lbTUnit";
            this.lbTUnit.Size = new System.Drawing.Size(55, 17);
            this.lbTUnit.TabIndex = 124;
            this.lbTUnit.Text = "lbTUnit";
            // 
            // lbDUnit
            // 
            this.lbDUnit.Location = new System.Drawing.Point(95, 441);
            this.lbDUnit.Name = "lbDUnit";
            this.lbDUnit.Size = new System.Drawing.Size(56, 17);
            this.lbDUnit.TabIndex = 125;
            this.lbDUnit.Text = "lbDUnit";
            // 
            // lbTOCUnit
            // 
            this.lbTOCUnit.Location = new System.Drawing.Point(95, 487);
            this.lbTOCUnit.Name = "lbTOCUnit";
            this.lbTOCUnit.Size = new System.Drawing.Size(60, 17);
            this.lbTOCUnit.TabIndex = 126;
            this.lbTOCUnit.Text = "lbTOCUnit";
            // 
            // lbPhiUnit
            // 
            this.lbPhiUnit.Location = new System.Drawing.Point(95, 464);
            this.lbPhiUnit.Name = "lbPhiUnit";
            this.lbPhiUnit.Size = new System.Drawing.Size(56, 17);
            this.lbPhiUnit.TabIndex = 127;
            this.lbPhiUnit.Text = "lbPhiUnit";
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(97, 347);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(44, 19);
            this.label25.TabIndex = 70;
            this.label25.Text = "Input";
            // 
            // lbGSatU
            // 
            this.lbGSatU.Location = new System.Drawing.Point(95, 511);
            this.lbGSatU.Name = "lbGSatU";
            this.lbGSatU.Size = new System.Drawing.Size(56, 17);
            this.lbGSatU.TabIndex = 128;
            this.lbGSatU.Text = "lbGSatU";
            // 
            // lbASatU
            // 
            this.lbASatU.Location = new System.Drawing.Point(396, 417);
            this.lbASatU.Name = "lbASatU";
            this.lbASatU.Size = new System.Drawing.Size(52, 17);
            this.lbASatU.TabIndex = 129;
            this.lbASatU.Text = "lbASatU";
            // 
            // lbWSatU
            // 
            this.lbWSatU.Location = new System.Drawing.Point(95, 534);
            this.lbWSatU.Name = "lbWSatU";
            this.lbWSatU.Size = new System.Drawing.Size(56, 17);
            this.lbWSatU.TabIndex = 130;
            this.lbWSatU.Text = "lbWSatU";
            // 
            // lbWSalU
            // 
            this.lbWSalU.Location = new System.Drawing.Point(95, 558);
            this.lbWSalU.Name = "lbWSalU";
            this.lbWSalU.Size = new System.Drawing.Size(56, 17);
            this.lbWSalU.TabIndex = 132;
            this.lbWSalU.Text = "lbWSalU";
            // 
            // cbAdv
            // 
            this.cbAdv.AutoSize = true;
            this.cbAdv.Location = new System.Drawing.Point(227, 487);
            this.cbAdv.Name = "cbAdv";
            this.cbAdv.Size = new System.Drawing.Size(169, 17);
            this.cbAdv.TabIndex = 3;
            this.cbAdv.Text = "Include Adsorbed Gas Volume";
            this.cbAdv.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.cbAdv.UseVisualStyleBackColor = true;
            this.cbAdv.CheckedChanged += new System.EventHandler(this.cbAdv_CheckedChanged);
            // 
            // lbCorGasSat
            // 
            this.lbCorGasSat.AutoSize = true;
            this.lbCorGasSat.Location = new System.Drawing.Point(225, 394);
            this.lbCorGasSat.Name = "lbCorGasSat";
            this.lbCorGasSat.Size = new System.Drawing.Size(94, 13);
            this.lbCorGasSat.TabIndex = 138;
            this.lbCorGasSat.Text = "Corrected Gas Sat";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(225, 441);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(104, 13);
            this.label10.TabIndex = 139;
            this.label10.Text = "Corrected Water Sat";
            // 
            // lbCGSatU
            // 
            this.lbCGSatU.AutoSize = true;
            this.lbCGSatU.Location = new System.Drawing.Point(396, 394);
            this.lbCGSatU.Name = "lbCGSatU";
            this.lbCGSatU.Size = new System.Drawing.Size(54, 13);
            this.lbCGSatU.TabIndex = 140;
            this.lbCGSatU.Text = "lbCGSatU";
            // 
            // txtCsg
            // 
            this.txtCsg.Location = new System.Drawing.Point(465, 391);
            this.txtCsg.Name = "txtCsg";
            this.txtCsg.ReadOnly = true;
            this.txtCsg.Size = new System.Drawing.Size(62, 20);
            this.txtCsg.TabIndex = 141;
            this.txtCsg.TabStop = false;
            // 
            // txtCsw
            // 
            this.txtCsw.Location = new System.Drawing.Point(465, 442);
            this.txtCsw.Name = "txtCsw";
            this.txtCsw.ReadOnly = true;
            this.txtCsw.Size = new System.Drawing.Size(62, 20);
            this.txtCsw.TabIndex = 142;
            this.txtCsw.TabStop = false;
            // 
            // lbCWSatU
            // 
            this.lbCWSatU.AutoSize = true;
            this.lbCWSatU.Location = new System.Drawing.Point(396, 446);
            this.lbCWSatU.Name = "lbCWSatU";
            this.lbCWSatU.Size = new System.Drawing.Size(57, 13);
            this.lbCWSatU.TabIndex = 143;
            this.lbCWSatU.Text = "lbCWSatU";
            // 
            // cbSw
            // 
            this.cbSw.AutoSize = true;
            this.cbSw.Location = new System.Drawing.Point(227, 510);
            this.cbSw.Name = "cbSw";
            this.cbSw.Size = new System.Drawing.Size(111, 17);
            this.cbSw.TabIndex = 4;
            this.cbSw.Text = "Correct Water Sat";
            this.cbSw.UseVisualStyleBackColor = true;
            this.cbSw.CheckedChanged += new System.EventHandler(this.cbSw_CheckedChanged);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 581);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 13);
            this.label16.TabIndex = 145;
            this.label16.Text = "Area";
            // 
            // lbAreaU
            // 
            this.lbAreaU.AutoSize = true;
            this.lbAreaU.Location = new System.Drawing.Point(95, 581);
            this.lbAreaU.Name = "lbAreaU";
            this.lbAreaU.Size = new System.Drawing.Size(45, 13);
            this.lbAreaU.TabIndex = 146;
            this.lbAreaU.Text = "lbAreaU";
            // 
            // txtArea
            // 
            this.txtArea.Location = new System.Drawing.Point(157, 578);
            this.txtArea.Name = "txtArea";
            this.txtArea.Size = new System.Drawing.Size(62, 20);
            this.txtArea.TabIndex = 35;
            this.txtArea.Leave += new System.EventHandler(this.txtArea_Leave);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(8, 604);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(56, 13);
            this.label18.TabIndex = 148;
            this.label18.Text = "Thickness";
            // 
            // lbThickU
            // 
            this.lbThickU.AutoSize = true;
            this.lbThickU.Location = new System.Drawing.Point(95, 604);
            this.lbThickU.Name = "lbThickU";
            this.lbThickU.Size = new System.Drawing.Size(50, 13);
            this.lbThickU.TabIndex = 149;
            this.lbThickU.Text = "lbThickU";
            // 
            // txtThick
            // 
            this.txtThick.Location = new System.Drawing.Point(157, 602);
            this.txtThick.Name = "txtThick";
            this.txtThick.Size = new System.Drawing.Size(62, 20);
            this.txtThick.TabIndex = 36;
            this.txtThick.Leave += new System.EventHandler(this.txtThick_Leave);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(350, 347);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(81, 19);
            this.label26.TabIndex = 79;
            this.label26.Text = "Computed";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Location = new System.Drawing.Point(543, 417);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(48, 13);
            this.label19.TabIndex = 151;
            this.label19.Text = "Gas FVF";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(543, 464);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(85, 13);
            this.label20.TabIndex = 152;
            this.label20.Text = "Ads Gas Density";
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Location = new System.Drawing.Point(543, 511);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(58, 13);
            this.label21.TabIndex = 153;
            this.label21.Text = "Water FVF";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Location = new System.Drawing.Point(543, 534);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(84, 13);
            this.label22.TabIndex = 154;
            this.label22.Text = "Water Sol GWR";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(543, 573);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(67, 13);
            this.label30.TabIndex = 155;
            this.label30.Text = "Free GIP Vol";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(543, 597);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(91, 13);
            this.label31.TabIndex = 156;
            this.label31.Text = "Adsorbed GIP Vol";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(543, 620);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(92, 13);
            this.label32.TabIndex = 157;
            this.label32.Text = "Dissolved GIP Vol";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(543, 643);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(70, 13);
            this.label33.TabIndex = 158;
            this.label33.Text = "Total GIP Vol";
            // 
            // lbGfvfU
            // 
            this.lbGfvfU.AutoSize = true;
            this.lbGfvfU.Location = new System.Drawing.Point(649, 417);
            this.lbGfvfU.Name = "lbGfvfU";
            this.lbGfvfU.Size = new System.Drawing.Size(43, 13);
            this.lbGfvfU.TabIndex = 159;
            this.lbGfvfU.Text = "lbGfvfU";
            // 
            // lbAgdU
            // 
            this.lbAgdU.AutoSize = true;
            this.lbAgdU.Location = new System.Drawing.Point(649, 464);
            this.lbAgdU.Name = "lbAgdU";
            this.lbAgdU.Size = new System.Drawing.Size(42, 13);
            this.lbAgdU.TabIndex = 160;
            this.lbAgdU.Text = "lbAgdU";
            // 
            // lbWfvfU
            // 
            this.lbWfvfU.AutoSize = true;
            this.lbWfvfU.Location = new System.Drawing.Point(649, 511);
            this.lbWfvfU.Name = "lbWfvfU";
            this.lbWfvfU.Size = new System.Drawing.Size(46, 13);
            this.lbWfvfU.TabIndex = 161;
            this.lbWfvfU.Text = "lbWfvfU";
            // 
            // lbWgwrU
            // 
            this.lbWgwrU.AutoSize = true;
            this.lbWgwrU.Location = new System.Drawing.Point(649, 534);
            this.lbWgwrU.Name = "lbWgwrU";
            this.lbWgwrU.Size = new System.Drawing.Size(51, 13);
            this.lbWgwrU.TabIndex = 162;
            this.lbWgwrU.Text = "lbWgwrU";
            // 
            // lbFgipU
            // 
            this.lbFgipU.AutoSize = true;
            this.lbFgipU.Location = new System.Drawing.Point(649, 573);
            this.lbFgipU.Name = "lbFgipU";
            this.lbFgipU.Size = new System.Drawing.Size(43, 13);
            this.lbFgipU.TabIndex = 163;
            this.lbFgipU.Text = "lbFgipU";
            // 
            // lbAgipU
            // 
            this.lbAgipU.AutoSize = true;
            this.lbAgipU.Location = new System.Drawing.Point(649, 597);
            this.lbAgipU.Name = "lbAgipU";
            this.lbAgipU.Size = new System.Drawing.Size(44, 13);
            this.lbAgipU.TabIndex = 164;
            this.lbAgipU.Text = "lbAgipU";
            // 
            // lbDgipU
            // 
            this.lbDgipU.AutoSize = true;
            this.lbDgipU.Location = new System.Drawing.Point(649, 620);
            this.lbDgipU.Name = "lbDgipU";
            this.lbDgipU.Size = new System.Drawing.Size(45, 13);
            this.lbDgipU.TabIndex = 165;
            this.lbDgipU.Text = "lbDgipU";
            // 
            // lbTgipU
            // 
            this.lbTgipU.AutoSize = true;
            this.lbTgipU.Location = new System.Drawing.Point(649, 643);
            this.lbTgipU.Name = "lbTgipU";
            this.lbTgipU.Size = new System.Drawing.Size(44, 13);
            this.lbTgipU.TabIndex = 166;
            this.lbTgipU.Text = "lbTgipU";
            // 
            // txtGfvf
            // 
            this.txtGfvf.Location = new System.Drawing.Point(713, 414);
            this.txtGfvf.Name = "txtGfvf";
            this.txtGfvf.ReadOnly = true;
            this.txtGfvf.Size = new System.Drawing.Size(62, 20);
            this.txtGfvf.TabIndex = 167;
            this.txtGfvf.TabStop = false;
            // 
            // txtAgd
            // 
            this.txtAgd.Location = new System.Drawing.Point(713, 461);
            this.txtAgd.Name = "txtAgd";
            this.txtAgd.ReadOnly = true;
            this.txtAgd.Size = new System.Drawing.Size(62, 20);
            this.txtAgd.TabIndex = 168;
            this.txtAgd.TabStop = false;
            // 
            // txtWfvf
            // 
            this.txtWfvf.Location = new System.Drawing.Point(713, 508);
            this.txtWfvf.Name = "txtWfvf";
            this.txtWfvf.ReadOnly = true;
            this.txtWfvf.Size = new System.Drawing.Size(62, 20);
            this.txtWfvf.TabIndex = 169;
            this.txtWfvf.TabStop = false;
            // 
            // txtWgwr
            // 
            this.txtWgwr.Location = new System.Drawing.Point(713, 531);
            this.txtWgwr.Name = "txtWgwr";
            this.txtWgwr.ReadOnly = true;
            this.txtWgwr.Size = new System.Drawing.Size(62, 20);
            this.txtWgwr.TabIndex = 170;
            this.txtWgwr.TabStop = false;
            // 
            // txtFgip
            // 
            this.txtFgip.Location = new System.Drawing.Point(713, 570);
            this.txtFgip.Name = "txtFgip";
            this.txtFgip.ReadOnly = true;
            this.txtFgip.Size = new System.Drawing.Size(62, 20);
            this.txtFgip.TabIndex = 171;
            this.txtFgip.TabStop = false;
            // 
            // txtAgip
            // 
            this.txtAgip.Location = new System.Drawing.Point(713, 593);
            this.txtAgip.Name = "txtAgip";
            this.txtAgip.ReadOnly = true;
            this.txtAgip.Size = new System.Drawing.Size(62, 20);
            this.txtAgip.TabIndex = 172;
            this.txtAgip.TabStop = false;
            // 
            // txtDgip
            // 
            this.txtDgip.Location = new System.Drawing.Point(713, 617);
            this.txtDgip.Name = "txtDgip";
            this.txtDgip.ReadOnly = true;
            this.txtDgip.Size = new System.Drawing.Size(62, 20);
            this.txtDgip.TabIndex = 173;
            this.txtDgip.TabStop = false;
            // 
            // txtTgip
            // 
            this.txtTgip.Location = new System.Drawing.Point(713, 641);
            this.txtTgip.Name = "txtTgip";
            this.txtTgip.ReadOnly = true;
            this.txtTgip.Size = new System.Drawing.Size(62, 20);
            this.txtTgip.TabIndex = 174;
            this.txtTgip.TabStop = false;
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Location = new System.Drawing.Point(543, 441);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(88, 13);
            this.label34.TabIndex = 176;
            this.label34.Text = "Free Gas Density";
            // 
            // lbFgdU
            // 
            this.lbFgdU.AutoSize = true;
            this.lbFgdU.Location = new System.Drawing.Point(649, 441);
            this.lbFgdU.Name = "lbFgdU";
            this.lbFgdU.Size = new System.Drawing.Size(41, 13);
            this.lbFgdU.TabIndex = 177;
            this.lbFgdU.Text = "lbFgdU";
            // 
            // txtFGden
            // 
            this.txtFGden.Location = new System.Drawing.Point(713, 437);
            this.txtFGden.Name = "txtFGden";
            this.txtFGden.ReadOnly = true;
            this.txtFGden.Size = new System.Drawing.Size(62, 20);
            this.txtFGden.TabIndex = 178;
            this.txtFGden.TabStop = false;
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Location = new System.Drawing.Point(543, 394);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(62, 13);
            this.label42.TabIndex = 179;
            this.label42.Text = "Gas Gravity";
            // 
            // lbGgravU
            // 
            this.lbGgravU.AutoSize = true;
            this.lbGgravU.Location = new System.Drawing.Point(649, 394);
            this.lbGgravU.Name = "lbGgravU";
            this.lbGgravU.Size = new System.Drawing.Size(52, 13);
            this.lbGgravU.TabIndex = 180;
            this.lbGgravU.Text = "lbGgravU";
            // 
            // txtGGrav
            // 
            this.txtGGrav.Location = new System.Drawing.Point(713, 391);
            this.txtGGrav.Name = "txtGGrav";
            this.txtGGrav.ReadOnly = true;
            this.txtGGrav.Size = new System.Drawing.Size(62, 20);
            this.txtGGrav.TabIndex = 181;
            this.txtGGrav.TabStop = false;
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(225, 573);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(180, 19);
            this.label36.TabIndex = 96;
            this.label36.Text = "Free Gas Storage Capacity";
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(225, 597);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(162, 19);
            this.label37.TabIndex = 97;
            this.label37.Text = "Adsorbed Gas Storage Capacity";
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(225, 643);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(182, 19);
            this.label38.TabIndex = 98;
            this.label38.Text = "Total Gas Storage Capacity";
            // 
            // txtFG
            // 
            this.txtFG.Location = new System.Drawing.Point(465, 570);
            this.txtFG.Name = "txtFG";
            this.txtFG.ReadOnly = true;
            this.txtFG.Size = new System.Drawing.Size(62, 20);
            this.txtFG.TabIndex = 103;
            this.txtFG.TabStop = false;
            // 
            // txtAG
            // 
            this.txtAG.Location = new System.Drawing.Point(465, 593);
            this.txtAG.Name = "txtAG";
            this.txtAG.ReadOnly = true;
            this.txtAG.Size = new System.Drawing.Size(62, 20);
            this.txtAG.TabIndex = 105;
            this.txtAG.TabStop = false;
            // 
            // txtTG
            // 
            this.txtTG.Location = new System.Drawing.Point(465, 641);
            this.txtTG.Name = "txtTG";
            this.txtTG.ReadOnly = true;
            this.txtTG.Size = new System.Drawing.Size(62, 20);
            this.txtTG.TabIndex = 107;
            this.txtTG.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(225, 620);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(162, 19);
            this.label1.TabIndex = 113;
            this.label1.Text = "Dissolved Gas Storage Capacity";
            // 
            // txtDG
            // 
            this.txtDG.Location = new System.Drawing.Point(465, 617);
            this.txtDG.Name = "txtDG";
            this.txtDG.ReadOnly = true;
            this.txtDG.Size = new System.Drawing.Size(62, 20);
            this.txtDG.TabIndex = 115;
            this.txtDG.TabStop = false;
            // 
            // lbFGU
            // 
            this.lbFGU.Location = new System.Drawing.Point(396, 573);
            this.lbFGU.Name = "lbFGU";
            this.lbFGU.Size = new System.Drawing.Size(52, 17);
            this.lbFGU.TabIndex = 133;
            this.lbFGU.Text = "lbFGU";
            // 
            // lbAGU
            // 
            this.lbAGU.Location = new System.Drawing.Point(396, 597);
            this.lbAGU.Name = "lbAGU";
            this.lbAGU.Size = new System.Drawing.Size(44, 17);
            this.lbAGU.TabIndex = 134;
            this.lbAGU.Text = "lbAGU";
            // 
            // lbDGU
            // 
            this.lbDGU.Location = new System.Drawing.Point(396, 620);
            this.lbDGU.Name = "lbDGU";
            this.lbDGU.Size = new System.Drawing.Size(45, 17);
            this.lbDGU.TabIndex = 135;
            this.lbDGU.Text = "lbDGU";
            // 
            // lbGSU
            // 
            this.lbGSU.Location = new System.Drawing.Point(396, 643);
            this.lbGSU.Name = "lbGSU";
            this.lbGSU.Size = new System.Drawing.Size(44, 17);
            this.lbGSU.TabIndex = 136;
            this.lbGSU.Text = "lbGSU";
            // 
            // txtN2LS
            // 
            this.txtN2LS.Location = new System.Drawing.Point(450, 64);
            this.txtN2LS.Name = "txtN2LS";
            this.txtN2LS.Size = new System.Drawing.Size(62, 20);
            this.txtN2LS.TabIndex = 8;
            this.txtN2LS.Leave += new System.EventHandler(this.txtN2LS_Leave);
            // 
            // btStGraph
            // 
            this.btStGraph.Location = new System.Drawing.Point(259, 698);
            this.btStGraph.Name = "btStGraph";
            this.btStGraph.Size = new System.Drawing.Size(71, 25);
            this.btStGraph.TabIndex = 38;
            this.btStGraph.Text = "&GIP Graph";
            this.btStGraph.UseVisualStyleBackColor = true;
            this.btStGraph.Click += new System.EventHandler(this.btGraph_Click);
            // 
            // btRecoveryGraph
            // 
            this.btRecoveryGraph.Location = new System.Drawing.Point(333, 698);
            this.btRecoveryGraph.Name = "btRecoveryGraph";
            this.btRecoveryGraph.Size = new System.Drawing.Size(94, 25);
            this.btRecoveryGraph.TabIndex = 39;
            this.btRecoveryGraph.Text = "&Recovery Graph";
            this.btRecoveryGraph.UseVisualStyleBackColor = true;
            this.btRecoveryGraph.Click += new System.EventHandler(this.button1_Click);
            // 
            // btImex
            // 
            this.btImex.Location = new System.Drawing.Point(430, 698);
            this.btImex.Name = "btImex";
            this.btImex.Size = new System.Drawing.Size(85, 25);
            this.btImex.TabIndex = 40;
            this.btImex.Text = "IMEX &Deck";
            this.btImex.UseVisualStyleBackColor = true;
            this.btImex.Click += new System.EventHandler(this.btImex_Click);
            // 
            // cbOvFreeComp
            // 
            this.cbOvFreeComp.AutoSize = true;
            this.cbOvFreeComp.Location = new System.Drawing.Point(11, 300);
            this.cbOvFreeComp.Name = "cbOvFreeComp";
            this.cbOvFreeComp.Size = new System.Drawing.Size(172, 17);
            this.cbOvFreeComp.TabIndex = 20;
            this.cbOvFreeComp.Text = "&Override Free Gas Composition";
            this.cbOvFreeComp.UseVisualStyleBackColor = true;
            this.cbOvFreeComp.CheckedChanged += new System.EventHandler(this.cbOvFreeComp_CheckedChanged);
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Location = new System.Drawing.Point(255, 230);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(62, 13);
            this.label43.TabIndex = 185;
            this.label43.Text = "Gas Gravity";
            // 
            // txtOvGG
            // 
            this.txtOvGG.Location = new System.Drawing.Point(259, 300);
            this.txtOvGG.Name = "txtOvGG";
            this.txtOvGG.Size = new System.Drawing.Size(62, 20);
            this.txtOvGG.TabIndex = 21;
            this.txtOvGG.Leave += new System.EventHandler(this.txtOvGG_Leave);
            // 
            // txtOvN2
            // 
            this.txtOvN2.Location = new System.Drawing.Point(322, 300);
            this.txtOvN2.Name = "txtOvN2";
            this.txtOvN2.Size = new System.Drawing.Size(62, 20);
            this.txtOvN2.TabIndex = 22;
            this.txtOvN2.Leave += new System.EventHandler(this.txtOvN2_Leave);
            // 
            // txtOvCO2
            // 
            this.txtOvCO2.Location = new System.Drawing.Point(387, 300);
            this.txtOvCO2.Name = "txtOvCO2";
            this.txtOvCO2.Size = new System.Drawing.Size(62, 20);
            this.txtOvCO2.TabIndex = 23;
            this.txtOvCO2.Leave += new System.EventHandler(this.txtOvCO2_Leave);
            // 
            // txtOvH2S
            // 
            this.txtOvH2S.Location = new System.Drawing.Point(450, 300);
            this.txtOvH2S.Name = "txtOvH2S";
            this.txtOvH2S.Size = new System.Drawing.Size(62, 20);
            this.txtOvH2S.TabIndex = 24;
            this.txtOvH2S.Leave += new System.EventHandler(this.txtOvH2S_Leave);
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Location = new System.Drawing.Point(367, 207);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(153, 13);
            this.label44.TabIndex = 190;
            this.label44.Text = "Override Free Gas Composition";
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Location = new System.Drawing.Point(328, 230);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(47, 13);
            this.label45.TabIndex = 191;
            this.label45.Text = "Nitrogen";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Location = new System.Drawing.Point(402, 230);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(28, 13);
            this.label46.TabIndex = 192;
            this.label46.Text = "CO2";
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Location = new System.Drawing.Point(464, 230);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(28, 13);
            this.label47.TabIndex = 193;
            this.label47.Text = "H2S";
            // 
            // lbGGUnit
            // 
            this.lbGGUnit.Location = new System.Drawing.Point(270, 277);
            this.lbGGUnit.Name = "lbGGUnit";
            this.lbGGUnit.Size = new System.Drawing.Size(62, 23);
            this.lbGGUnit.TabIndex = 194;
            this.lbGGUnit.Text = "lbGGUnit";
            // 
            // lbOvN2Unit
            // 
            this.lbOvN2Unit.Location = new System.Drawing.Point(334, 277);
            this.lbOvN2Unit.Name = "lbOvN2Unit";
            this.lbOvN2Unit.Size = new System.Drawing.Size(62, 23);
            this.lbOvN2Unit.TabIndex = 195;
            this.lbOvN2Unit.Text = "lbOvN2Unit";
            // 
            // lbOvCO2Unit
            // 
            this.lbOvCO2Unit.Location = new System.Drawing.Point(398, 277);
            this.lbOvCO2Unit.Name = "lbOvCO2Unit";
            this.lbOvCO2Unit.Size = new System.Drawing.Size(62, 23);
            this.lbOvCO2Unit.TabIndex = 196;
            this.lbOvCO2Unit.Text = "lbOvCO2Unit";
            // 
            // lbOvH2SUnit
            // 
            this.lbOvH2SUnit.Location = new System.Drawing.Point(461, 277);
            this.lbOvH2SUnit.Name = "lbOvH2SUnit";
            this.lbOvH2SUnit.Size = new System.Drawing.Size(52, 23);
            this.lbOvH2SUnit.TabIndex = 197;
            this.lbOvH2SUnit.Text = "lbOvH2SUnit";
            // 
            // txtOvLL
            // 
            this.txtOvLL.Location = new System.Drawing.Point(514, 300);
            this.txtOvLL.Name = "txtOvLL";
            this.txtOvLL.Size = new System.Drawing.Size(62, 20);
            this.txtOvLL.TabIndex = 25;
            this.txtOvLL.Leave += new System.EventHandler(this.txtOvLL_Leave);
            // 
            // txtOvLG
            // 
            this.txtOvLG.Location = new System.Drawing.Point(579, 300);
            this.txtOvLG.Name = "txtOvLG";
            this.txtOvLG.Size = new System.Drawing.Size(62, 20);
            this.txtOvLG.TabIndex = 26;
            this.txtOvLG.Leave += new System.EventHandler(this.txtOvLG_Leave);
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Location = new System.Drawing.Point(520, 230);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(35, 13);
            this.label48.TabIndex = 200;
            this.label48.Text = "Liquid";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Location = new System.Drawing.Point(519, 253);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(45, 13);
            this.label49.TabIndex = 201;
            this.label49.Text = "Loading";
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Location = new System.Drawing.Point(583, 230);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(35, 13);
            this.label50.TabIndex = 202;
            this.label50.Text = "Liquid";
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Location = new System.Drawing.Point(580, 253);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(40, 13);
            this.label51.TabIndex = 203;
            this.label51.Text = "Gravity";
            // 
            // lbLLUnit
            // 
            this.lbLLUnit.Location = new System.Drawing.Point(518, 277);
            this.lbLLUnit.Name = "lbLLUnit";
            this.lbLLUnit.Size = new System.Drawing.Size(62, 23);
            this.lbLLUnit.TabIndex = 204;
            this.lbLLUnit.Text = "lbLLUnit";
            // 
            // lbLGUnit
            // 
            this.lbLGUnit.Location = new System.Drawing.Point(587, 277);
            this.lbLGUnit.Name = "lbLGUnit";
            this.lbLGUnit.Size = new System.Drawing.Size(62, 23);
            this.lbLGUnit.TabIndex = 206;
            this.lbLGUnit.Text = "lbLGUnit";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Location = new System.Drawing.Point(225, 667);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(148, 13);
            this.label52.TabIndex = 207;
            this.label52.Text = "Condensate Storage Capacity";
            // 
            // lbCSU
            // 
            this.lbCSU.AutoSize = true;
            this.lbCSU.Location = new System.Drawing.Point(396, 667);
            this.lbCSU.Name = "lbCSU";
            this.lbCSU.Size = new System.Drawing.Size(37, 13);
            this.lbCSU.TabIndex = 208;
            this.lbCSU.Text = "lbCSU";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Location = new System.Drawing.Point(543, 667);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(82, 13);
            this.label53.TabIndex = 209;
            this.label53.Text = "Condensate Vol";
            // 
            // lbOipU
            // 
            this.lbOipU.AutoSize = true;
            this.lbOipU.Location = new System.Drawing.Point(649, 667);
            this.lbOipU.Name = "lbOipU";
            this.lbOipU.Size = new System.Drawing.Size(39, 13);
            this.lbOipU.TabIndex = 210;
            this.lbOipU.Text = "lbOipU";
            // 
            // txtCS
            // 
            this.txtCS.Location = new System.Drawing.Point(465, 664);
            this.txtCS.Name = "txtCS";
            this.txtCS.ReadOnly = true;
            this.txtCS.Size = new System.Drawing.Size(62, 20);
            this.txtCS.TabIndex = 211;
            // 
            // txtTC
            // 
            this.txtTC.Location = new System.Drawing.Point(713, 667);
            this.txtTC.Name = "txtTC";
            this.txtTC.ReadOnly = true;
            this.txtTC.Size = new System.Drawing.Size(62, 20);
            this.txtTC.TabIndex = 212;
            // 
            // btSensor
            // 
            this.btSensor.Location = new System.Drawing.Point(518, 698);
            this.btSensor.Name = "btSensor";
            this.btSensor.Size = new System.Drawing.Size(82, 25);
            this.btSensor.TabIndex = 213;
            this.btSensor.Text = "S&ensor Deck";
            this.btSensor.UseVisualStyleBackColor = true;
            this.btSensor.Click += new System.EventHandler(this.btSensor_Click);
            // 
            // frmStorCap
            // 
            this.AcceptButton = this.btUpdate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(789, 735);
            this.Controls.Add(this.btSensor);
            this.Controls.Add(this.txtTC);
            this.Controls.Add(this.txtCS);
            this.Controls.Add(this.lbOipU);
            this.Controls.Add(this.label53);
            this.Controls.Add(this.lbCSU);
            this.Controls.Add(this.label52);
            this.Controls.Add(this.lbLGUnit);
            this.Controls.Add(this.lbLLUnit);
            this.Controls.Add(this.label51);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.label49);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.txtOvLG);
            this.Controls.Add(this.txtOvLL);
            this.Controls.Add(this.lbOvH2SUnit);
            this.Controls.Add(this.lbOvCO2Unit);
            this.Controls.Add(this.lbOvN2Unit);
            this.Controls.Add(this.lbGGUnit);
            this.Controls.Add(this.label47);
            this.Controls.Add(this.label46);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.txtOvH2S);
            this.Controls.Add(this.txtOvCO2);
            this.Controls.Add(this.txtOvN2);
            this.Controls.Add(this.txtOvGG);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.cbOvFreeComp);
            this.Controls.Add(this.btImex);
            this.Controls.Add(this.btRecoveryGraph);
            this.Controls.Add(this.btStGraph);
            this.Controls.Add(this.txtGGrav);
            this.Controls.Add(this.lbGgravU);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.txtFGden);
            this.Controls.Add(this.lbFgdU);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.txtTgip);
            this.Controls.Add(this.txtDgip);
            this.Controls.Add(this.txtAgip);
            this.Controls.Add(this.txtFgip);
            this.Controls.Add(this.txtWgwr);
            this.Controls.Add(this.txtWfvf);
            this.Controls.Add(this.txtAgd);
            this.Controls.Add(this.txtGfvf);
            this.Controls.Add(this.lbTgipU);
            this.Controls.Add(this.lbDgipU);
            this.Controls.Add(this.lbAgipU);
            this.Controls.Add(this.lbFgipU);
            this.Controls.Add(this.lbWgwrU);
            this.Controls.Add(this.lbWfvfU);
            this.Controls.Add(this.lbAgdU);
            this.Controls.Add(this.lbGfvfU);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtThick);
            this.Controls.Add(this.lbThickU);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtArea);
            this.Controls.Add(this.lbAreaU);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.cbSw);
            this.Controls.Add(this.lbCWSatU);
            this.Controls.Add(this.txtCsw);
            this.Controls.Add(this.txtCsg);
            this.Controls.Add(this.lbCGSatU);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lbCorGasSat);
            this.Controls.Add(this.cbAdv);
            this.Controls.Add(this.lbGSU);
            this.Controls.Add(this.lbDGU);
            this.Controls.Add(this.lbAGU);
            this.Controls.Add(this.lbFGU);
            this.Controls.Add(this.lbWSalU);
            this.Controls.Add(this.lbWSatU);
            this.Controls.Add(this.lbASatU);
            this.Controls.Add(this.lbGSatU);
            this.Controls.Add(this.lbPhiUnit);
            this.Controls.Add(this.lbTOCUnit);
            this.Controls.Add(this.lbDUnit);
            this.Controls.Add(this.lbTUnit);
            this.Controls.Add(this.lbPUnit2);
            this.Controls.Add(this.lbCUnit3);
            this.Controls.Add(this.lbCUnit2);
            this.Controls.Add(this.lbCUnit1);
            this.Controls.Add(this.lbPUnit);
            this.Controls.Add(this.lbStorCapUnit);
            this.Controls.Add(this.txtDG);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.txtTG);
            this.Controls.Add(this.txtAG);
            this.Controls.Add(this.txtFG);
            this.Controls.Add(this.btUpdate);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.txtWSal);
            this.Controls.Add(this.txtSw);
            this.Controls.Add(this.txtSga);
            this.Controls.Add(this.txtSg);
            this.Controls.Add(this.lbP10);
            this.Controls.Add(this.lbP8);
            this.Controls.Add(this.lbP7);
            this.Controls.Add(this.lbP6);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.txtPhi);
            this.Controls.Add(this.txtTOC);
            this.Controls.Add(this.txtD);
            this.Controls.Add(this.txtT);
            this.Controls.Add(this.txtP);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.lbP5);
            this.Controls.Add(this.lbP4);
            this.Controls.Add(this.lbP3);
            this.Controls.Add(this.lbP2);
            this.Controls.Add(this.lbP1);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtTott);
            this.Controls.Add(this.txtCO2t);
            this.Controls.Add(this.txtN2t);
            this.Controls.Add(this.txtC3t);
            this.Controls.Add(this.txtC2t);
            this.Controls.Add(this.txtC1t);
            this.Controls.Add(this.txtTota);
            this.Controls.Add(this.txtCO2a);
            this.Controls.Add(this.txtN2a);
            this.Controls.Add(this.txtC3a);
            this.Controls.Add(this.txtC2a);
            this.Controls.Add(this.txtC1a);
            this.Controls.Add(this.txtTotf);
            this.Controls.Add(this.txtCO2f);
            this.Controls.Add(this.txtN2f);
            this.Controls.Add(this.txtC3f);
            this.Controls.Add(this.txtC2f);
            this.Controls.Add(this.txtC1f);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtTotLP);
            this.Controls.Add(this.txtCO2LP);
            this.Controls.Add(this.txtN2LP);
            this.Controls.Add(this.txtC3LP);
            this.Controls.Add(this.txtC2LP);
            this.Controls.Add(this.txtC1LP);
            this.Controls.Add(this.txtTotLS);
            this.Controls.Add(this.txtCO2LS);
            this.Controls.Add(this.txtN2LS);
            this.Controls.Add(this.txtC3LS);
            this.Controls.Add(this.txtC2LS);
            this.Controls.Add(this.txtC1LS);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.rbSIUnit);
            this.Controls.Add(this.rbOFUnit);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmStorCap";
            this.Text = "Shale Gas Reservoir Storage Capacity";
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
