/*
 * Edits reservoir gas, oil and water inputs held in the Gas, Oil and Water objects handed to the
 * constructor, shows their computed properties in SI or imperial units, and writes three simulator
 * input decks as text files. The constructor fills the correlation lists, then LoadUnits sets
 * every unit label and LoadData shows the inputs with every result box blank. Each input box's
 * Leave handler reads the typed value in its label's unit, range-checks it, stores it in the
 * object's own unit, and calls LoadData so stale results vanish. The Update and export buttons run
 * r.Fluid on the same objects and refill the display with LoadAllData; each export then builds its
 * lines and saves them through a ReadForm. Conversions happen only on display and output, so the
 * objects keep their stored units, and an empty txtWDng box tells the unit handlers whether
 * results are on screen.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

using FENVITEC.IP.LowPermTools;
using FENVITEC.IP.Resources;


namespace FENVITEC.IP.UnconventionalResources.UCReservoirs
{
    /// <summary>
    /// Holds no property math itself: every computed value comes from the Gas, Oil and Water
    /// objects after r.Fluid has run on them, and the form only converts, formats and writes those
    /// values.
    /// </summary>
    public class frmFluid : System.Windows.Forms.Form
    {
        /// <summary>
        /// r.Fluid runs before every display of computed results and before each export.
        /// </summary>
        private FENVITEC.IP.LowPermTools.Rock r = new LowPermTools.Rock();
        /// <summary>
        /// Assigned in the constructor after InitializeComponent returns. Every handler and export
        /// reads and writes these three objects directly, so any change made here is seen by
        /// whoever else holds them.
        /// </summary>
        private FENVITEC.IP.LowPermTools.Gas g;
        private FENVITEC.IP.LowPermTools.Oil o;
        private FENVITEC.IP.LowPermTools.Water w;
        /// <summary>
        /// One Units instance serves every conversion on the form. UconvertNU is called with single
        /// values throughout, and with whole arrays in ImexGW and SensorBO.
        /// </summary>
        private FENVITEC.IP.LowPermTools.Units un = new LowPermTools.Units();
        /// <summary>
        /// Passed into SensorBO, which stores the chosen file name in it. ImexGW and ImexBO create
        /// their own ReadForm for saving and leave this one untouched.
        /// </summary>
        private FENVITEC.IP.LowPermTools.ReadForm rf = new LowPermTools.ReadForm();
        /// <summary>
        /// Supplies the pressure grids and array helpers for ImexBO and SensorBO. ImexGW declares a
        /// local of the same name and type, which hides this field inside that method.
        /// </summary>
        private FENVITEC.IP.LowPermTools.MathFns m = new LowPermTools.MathFns();

        /// <summary>
        /// 1 for SI and 0 for imperial, as the radio handlers set it. The export buttons read
        /// rbSIUnit.Checked instead.
        /// </summary>
        private int unitSys;

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// rbSIUnit.Checked is what LoadUnits, LoadData, LoadAllData and the export buttons test.
        /// rbOFUnit.Checked is read by the unit handlers and by the Leave handlers when they
        /// redisplay a rejected value.
        /// </summary>
        private System.Windows.Forms.RadioButton rbOFUnit;
        private System.Windows.Forms.RadioButton rbSIUnit;
        /// <summary>
        /// Boxes with a Leave handler, like this one, are inputs that write into the objects. The
        /// ReadOnly boxes further down only display results, and only LoadAllData puts numbers in
        /// them.
        /// </summary>
        private System.Windows.Forms.TextBox txtWsal;
        private System.Windows.Forms.Label lbWsalU;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.TextBox txtT;
        private System.Windows.Forms.TextBox txtP;
        private System.Windows.Forms.Label lbTU;
        private System.Windows.Forms.Label label39;
        private System.Windows.Forms.Label lbPU;
        private System.Windows.Forms.Label label37;
        /// <summary>
        /// txtRw, txtWfvf and txtWden are ReadOnly result boxes. LoadData sets them to empty, and
        /// LoadAllData writes them from the Water object after a computation.
        /// </summary>
        private System.Windows.Forms.TextBox txtRw;
        private System.Windows.Forms.TextBox txtWfvf;
        private System.Windows.Forms.TextBox txtWden;
        private System.Windows.Forms.Label lbRwU;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label lbWfvfU;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label lbWDU;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtCO2f;
        private System.Windows.Forms.TextBox txtN2f;
        private System.Windows.Forms.TextBox txtGGrav;
        private System.Windows.Forms.Label lbCO2U;
        private System.Windows.Forms.Label label35;
        private System.Windows.Forms.Label lbN2U;
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label lbGGravU;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtGden;
        private System.Windows.Forms.Label lbGDU;
        private System.Windows.Forms.Label label34;
        private System.Windows.Forms.TextBox txtGfvf;
        private System.Windows.Forms.Label lbGfvfU;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.TextBox txtWgwr;
        private System.Windows.Forms.Label lbWgwrU;
        private System.Windows.Forms.Label label22;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label lbWDngU;
        /// <summary>
        /// txtWDng also serves as the marker the unit handlers test. Empty means only inputs are on
        /// screen; any text means LoadAllData has filled the results since the last input change.
        /// </summary>
        private System.Windows.Forms.TextBox txtWDng;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lbWfvfngU;
        private System.Windows.Forms.TextBox txtWfvfng;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lbH2SU;
        private System.Windows.Forms.TextBox txtH2Sf;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label lbOGravU;
        private System.Windows.Forms.TextBox txtOGrav;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lbSGorU;
        private System.Windows.Forms.TextBox txtSepGor;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label lbSepPU;
        private System.Windows.Forms.TextBox txtSepP;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label lbSepTU;
        private System.Windows.Forms.TextBox txtSepT;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label lbSTGorU;
        private System.Windows.Forms.Label lbSTSU;
        private System.Windows.Forms.TextBox txtSTGor;
        private System.Windows.Forms.TextBox txtSTS;
        private System.Windows.Forms.Button btUpdate;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lbTGorU;
        private System.Windows.Forms.TextBox txtTGor;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label lbSatGorU;
        private System.Windows.Forms.TextBox txtSatGor;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lbBpPU;
        private System.Windows.Forms.TextBox txtBpP;
        private System.Windows.Forms.Label lbODU;
        private System.Windows.Forms.TextBox txtOden;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label lbOfvfU;
        private System.Windows.Forms.TextBox txtOfvf;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label lbOCU;
        private System.Windows.Forms.TextBox txtOC;
        private System.Windows.Forms.Label label41;
        private System.Windows.Forms.Label label42;
        private System.Windows.Forms.Label lbOVisU;
        private System.Windows.Forms.TextBox txtOVis;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lbWVisU;
        private System.Windows.Forms.TextBox txtWVis;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label lbGVisU;
        private System.Windows.Forms.TextBox txtGVis;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label lbWCU;
        private System.Windows.Forms.TextBox txtWC;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label lbGCU;
        private System.Windows.Forms.TextBox txtGC;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label lbSGGravcU;
        private System.Windows.Forms.TextBox txtSGGravc;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.Label lbGzU;
        private System.Windows.Forms.TextBox txtGZ;
        /// <summary>
        /// Wired to btImex_Click, which recomputes, refreshes the display and then writes the
        /// black-oil deck through ImexBO.
        /// </summary>
        private System.Windows.Forms.Button btImexBO;
        private System.Windows.Forms.TextBox txtSGGrav;
        private System.Windows.Forms.Label lbSGGravU;
        private System.Windows.Forms.Label label40;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label lbLLoadU;
        private System.Windows.Forms.TextBox txtLLoad;
        private System.Windows.Forms.TextBox txtWSGGrav;
        private System.Windows.Forms.Label lbWSGGravU;
        private System.Windows.Forms.Label label46;
        private System.Windows.Forms.TextBox txtCondGrav;
        private System.Windows.Forms.Label lbCondGravU;
        private System.Windows.Forms.Label label44;
        private System.Windows.Forms.Label label43;
        private System.Windows.Forms.Label lbWVU;
        private System.Windows.Forms.TextBox txtWvel;
        private System.Windows.Forms.Label label45;
        private System.Windows.Forms.Label lbWKU;
        private System.Windows.Forms.TextBox txtWK;
        private System.Windows.Forms.Label label47;
        private System.Windows.Forms.Label lbWTU;
        private System.Windows.Forms.TextBox txtWdt;
        private System.Windows.Forms.Label label48;
        private System.Windows.Forms.Label lbGVU;
        private System.Windows.Forms.TextBox txtGvel;
        private System.Windows.Forms.Label lbGKU;
        private System.Windows.Forms.Label label49;
        private System.Windows.Forms.TextBox txtGK;
        private System.Windows.Forms.Label label50;
        private System.Windows.Forms.Label lbGTU;
        private System.Windows.Forms.TextBox txtGdt;
        private System.Windows.Forms.Label label51;
        private System.Windows.Forms.Label label52;
        private System.Windows.Forms.Label label53;
        private System.Windows.Forms.Label lbOVU;
        private System.Windows.Forms.Label lbOKU;
        private System.Windows.Forms.Label lbOTU;
        private System.Windows.Forms.TextBox txtOvel;
        private System.Windows.Forms.TextBox txtOK;
        private System.Windows.Forms.TextBox txtOdt;
        /// <summary>
        /// Wired to btImexGW_Click. The gas-water deck it writes uses only the Gas and Water
        /// objects.
        /// </summary>
        private System.Windows.Forms.Button btImexGW;
        /// <summary>
        /// Every combo here is a DropDownList, so its SelectedIndex is either -1 or a position
        /// among the items the constructor adds.
        /// </summary>
        private System.Windows.Forms.ComboBox listBoxGZ;
        /// <summary>
        /// listBoxOFvf and listBoxOBPPress each receive one item, and no code in this class maps
        /// their selection to a method code on the Oil object.
        /// </summary>
        private System.Windows.Forms.ComboBox listBoxOFvf;
        private System.Windows.Forms.ComboBox listBoxOBPPress;
        private System.Windows.Forms.ComboBox listBoxODVis;
        private System.Windows.Forms.ComboBox listBoxOBPVis;
        private System.Windows.Forms.ComboBox listBoxOUSVis;
        /// <summary>
        /// Wired to btSensorBO_Click, which recomputes and then writes the sensor deck in field
        /// units.
        /// </summary>
        private System.Windows.Forms.Button btSensorBO;

        /// <summary>
        /// Exposes unitSys outside the form with no check on set, so any integer can be stored.
        /// Inside this class only the radio handlers write it.
        /// </summary>
        public int UnitSys
        {
            get { return unitSys; }
            set { unitSys = value; }
        }

        /// <summary>
        /// The Gas, Oil and Water instances are kept, not copied, so edits made on this form change
        /// the caller's objects.
        /// </summary>
        public frmFluid(FENVITEC.IP.LowPermTools.Gas g, Oil o, Water w)
        {
            // The controls must exist before the tooltips, combo items and LoadUnits touch them.
            InitializeComponent();
            Icon = IpResources.ApplicationIcon;
           
            // Stored before LoadData runs, because its SelectedIndex assignments raise the combo
            // handlers, and those handlers write into g and o.
            this.g = g;
            this.w = w;
            this.o = o;

            // Each of the twelve boxes given a tooltip gets its own ToolTip instance. The
            // liquid-loading and condensate-gravity input boxes get none.
            ToolTip toolTip1 = new ToolTip();
            toolTip1.SetToolTip(this.txtP, "Reservoir Pressure");

            ToolTip toolTip2 = new ToolTip();
            toolTip2.SetToolTip(this.txtT, "Reservoir Temperature");

            ToolTip toolTip3 = new ToolTip();
            toolTip3.SetToolTip(this.txtWsal, "Water Salinity");

            ToolTip toolTip4 = new ToolTip();
            toolTip4.SetToolTip(this.txtGGrav, "Reservoir Free Gas Gravity Relative to Air");

            ToolTip toolTip5 = new ToolTip();
            toolTip5.SetToolTip(this.txtN2f, "Free Gas Nitrogen Mole Fraction");

            ToolTip toolTip6 = new ToolTip();
            toolTip6.SetToolTip(this.txtCO2f, "Free Gas Carbon Dioxide Mole Fraction");

            ToolTip toolTip7 = new ToolTip();
            toolTip7.SetToolTip(this.txtH2Sf, "Free Gas Hydrogen Sulfide Mole Fraction");

            ToolTip toolTip8 = new ToolTip();
            toolTip8.SetToolTip(this.txtOGrav, "Stock Tank (dead) Oil Gravity");

            ToolTip toolTip9 = new ToolTip();
            toolTip9.SetToolTip(this.txtSGGrav, "Separator Gas Gravity Relative to Air");

            ToolTip toolTip10 = new ToolTip();
            toolTip10.SetToolTip(this.txtSepGor, "Separator Gas Volume to Stock Tank Oil Volume Ratio");

            ToolTip toolTip11 = new ToolTip();
            toolTip11.SetToolTip(this.txtSepP, "Separator Pressure");

            ToolTip toolTip12 = new ToolTip();
            toolTip12.SetToolTip(this.txtSepT, "Separator Temperature");

            // Item order is the index mapping used by LoadData and the SelectedIndexChanged
            // handlers. Reordering or inserting items changes which method code a position
            // selects.
            listBoxGZ.BeginUpdate();
            // Position 0 maps to the code "HY" and position 1 to "ERCB", both in LoadData and in
            // listBoxGZ_SelectedIndexChanged.
            listBoxGZ.Items.Add("Hall & Yarborough");
            listBoxGZ.Items.Add("ERCB");
            listBoxGZ.EndUpdate();

            listBoxOFvf.BeginUpdate();
            // This list gets a single choice. Neither LoadData nor LoadAllData sets its
            // SelectedIndex, so it starts with nothing selected.
            listBoxOFvf.Items.Add("Vazquez & Beggs");
            listBoxOFvf.EndUpdate();

            listBoxOBPPress.BeginUpdate();
            // Same single-entry arrangement as listBoxOFvf, and again no load method sets its
            // index.
            listBoxOBPPress.Items.Add("Vazquez & Beggs");
            listBoxOBPPress.EndUpdate();

            listBoxODVis.BeginUpdate();
            // Positions 0, 1 and 2 map to "BR", "Berg" and "AK" for o.DeadOilVisMethod, in both
            // directions.
            listBoxODVis.Items.Add("Beggs & Robinson");
            listBoxODVis.Items.Add("Bergman");
            listBoxODVis.Items.Add("Al-Khafaji");
            listBoxODVis.EndUpdate();

            listBoxOBPVis.BeginUpdate();
            // Same three positions and codes as the dead-oil list, applied to o.BpOilVisMethod.
            listBoxOBPVis.Items.Add("Beggs & Robinson");
            listBoxOBPVis.Items.Add("Bergman");
            listBoxOBPVis.Items.Add("Al-Khafaji");
            listBoxOBPVis.EndUpdate();

            listBoxOUSVis.BeginUpdate();
            // Only two choices here: position 0 is "BR" and position 1 is "AM", for
            // o.UsOilVisMethod.
            listBoxOUSVis.Items.Add("Beggs & Robinson");
            listBoxOUSVis.Items.Add("Abdul-Majeed");
            listBoxOUSVis.EndUpdate();

            // Labels are set first: the Leave handlers read the unit labels when converting typed
            // input, and LoadData needs the combo items already filled.
            LoadUnits(g, o, w);
            // LoadData sets the combo indices, which raises their SelectedIndexChanged handlers.
            // Each handler writes back the same code the index came from, so loading leaves the
            // method codes unchanged.
            LoadData(g, o, w);
        }

        /// <summary>
        /// The label text is later passed to CheckVal and UconvertNU as the unit of typed input, so
        /// every string here must be a unit name those calls accept. The SI branch takes most names
        /// from the objects; the imperial branch hard-codes field unit names.
        /// </summary>
        private void LoadUnits(Gas g, Oil o, Water w)
        {
            // Any state other than rbSIUnit checked takes the imperial branch, so the choice rests
            // on this one flag and not on unitSys.
            if (rbSIUnit.Checked == true)                           //**gas:
            {
                // In SI the pressure and temperature labels carry the Gas object's own units, so
                // the Leave handlers pass the same unit as both source and target to CheckVal.
                lbPU.Text =  g.PUnit;                               //MPa
                lbTU.Text =  g.TUnit;                               //C
                // Salinity, the gas gravities and the three mole fractions use the objects' units
                // in both branches, so these labels read the same whichever button is checked.
                lbWsalU.Text = w.WsalUnit;                          //ppm 
                lbGGravU.Text = g.GgravUnit;                        //{air = 1}
                lbN2U.Text = g.CUnit;                               //{frac}
                lbCO2U.Text = g.CUnit;                              //{frac}
                lbH2SU.Text = g.CUnit;                              //{frac}
                // In SI the liquid-loading and condensate labels come from the Gas object, so
                // txtLLoad_Leave and txtCondGrav_Leave pass matching source and target units to
                // CheckVal.
                lbLLoadU.Text = g.LiquidLoadUnit;                   //stb/MMscf
                lbCondGravU.Text = g.CondGravUnit;                  //{frac}
                lbWSGGravU.Text = g.GgravUnit;                      //{air = 1}

                // In SI, oil gravity is shown in g/cm3 even though it is stored as API; LoadData
                // converts it to match.
                lbOGravU.Text = "g/cm3";                            //**oil: *api
                // Separator inputs take the Oil object's separator units, the same o.PSepUnit and
                // o.TSepUnit that txtSepP_Leave and txtSepT_Leave use as their stored units.
                lbSGGravU.Text = o.GGravSepUnit;                    //{air = 1}
                lbSGorU.Text =  o.RsSepUnit ;                       //m3/m3
                lbSepPU.Text =  o.PSepUnit;                         //MPa
                lbSepTU.Text =  o.TSepUnit;                         //C

                // Result labels only describe the numbers LoadAllData writes; unlike the input
                // labels, no handler reads them back.
                lbWDngU.Text = w.RhowUnit;                          //g/cc    Hall & Yarborough {g/cm3}
                lbWfvfngU.Text =   w.BwUnit;                        //{res}/{surf}
                lbWVisU.Text = w.WVisUnit;                          //{centipoise}
                lbRwU.Text = w.RwUnit;                              //{ohm m}
                // Velocity and modulus labels are literal strings rather than object units,
                // because LoadAllData converts those values to fixed display units before writing
                // them.
                lbWVU.Text = "km/s";
                lbWKU.Text = "GPa";                                 //{GPa} Gigapascal
                lbWTU.Text = w.WdtUnit;                             //{us/m}
                lbSGGravcU.Text = o.GGravSepUnit;                   //{air = 1}
                lbGzU.Text = g.ZUnit;                               //z

                lbSTGorU.Text = o.RsSepUnit;                        //m3/m3
                lbSTSU.Text = o.GGravSepUnit;                       //m3/m3
                lbTGorU.Text = o.RsSepUnit;                         //m3/m3
                // The bubble-point pressure label uses o.PUnit, the same unit LoadAllData's
                // imperial branch converts o.Psat from.
                lbBpPU.Text = o.PUnit;                              //MPa
                lbSatGorU.Text = o.RsUnit;                          //m3/m3

                lbWDU.Text = w.RhowUnit;                            //g/cc    Hall & Yarborough
                lbWfvfU.Text = w.BwUnit;                            //{res}/{surf}
                lbWCU.Text = w.CwUnit;                              //{Pa-1} Pascal
                lbWgwrU.Text = w.RswUnit;                           //{res}/{surf}

                // Gas result labels follow the Gas object's units in SI, and LoadAllData writes
                // the SI gas values unconverted beneath them.
                lbGDU.Text = g.FgdenUnit;                           //g/cm3
                lbGfvfU.Text = g.BgptUnit;                          //res/surf
                lbGVisU.Text = g.VisUnit;                           //centipoise
                lbGCU.Text = g.CgptUnit;                            //1/kpa
                lbGVU.Text = "km/s";
                lbGKU.Text = "GPa";                                 //GPa	Gigapascal
                lbGTU.Text = g.GdtUnit;                             //us/m

                // Oil result labels likewise use the Oil object's units, matching the unconverted
                // SI values LoadAllData writes.
                lbODU.Text = o.OdenUnit;                            //g/cc    Kartoatmodjo & Schmidt {g/cm3}
                lbOfvfU.Text = o.BoptUnit;                          //res/surf
                lbOVisU.Text = o.VoptUnit;                          //centipoise
                lbOCU.Text = o.CoptUnit;                            //1/kpa
                lbOVU.Text = "km/s";
                lbOKU.Text = "GPa";                                 //GPa	Gigapascal
                lbOTU.Text = o.OdtUnit;                             //us/m
            }
            else
            {                                                           //**gas:
                // In this branch "psia" becomes the source unit CheckVal converts from, so a typed
                // psia value is stored in g.PUnit.
                lbPU.Text =  "psia";                                    //MPa
                lbTU.Text =  "F";                                       //C
                lbWsalU.Text = w.WsalUnit;                              //ppm 
                lbGGravU.Text = g.GgravUnit;                            //{air = 1}
                lbN2U.Text = g.CUnit;                                   //{frac}
                lbCO2U.Text = g.CUnit;                                  //{frac}
                lbH2SU.Text = g.CUnit;                                  //{frac}
                lbLLoadU.Text = "stb/MMscf";                            //stb/MMscf
                // With the label set to "api", txtCondGrav_Leave hands "api" to CheckVal, and
                // LoadData shows the gravity converted to api, so label and number agree.
                lbCondGravU.Text = "api";                               //{frac}
                lbWSGGravU.Text = g.GgravUnit;                          //{air = 1}

                // Oil gravity uses its stored unit here, so neither input nor display converts it
                // in this branch.
                lbOGravU.Text = o.OGravUnit;                            //*api
                lbSGGravU.Text = o.GGravSepUnit;                        //{air = 1}
                // Separator GOR, pressure and temperature labels are field-unit literals, and
                // LoadData converts the stored values to scf/stb, psia and F to match.
                lbSGorU.Text = "scf/stb";                               //m3/m3
                lbSepPU.Text = "psia";                                  //MPa
                lbSepTU.Text = "F";                                     //C

                // Densities read lbm/ft3 here, and LoadAllData converts the stored densities to
                // lbm/ft3 in the same branch.
                lbWDngU.Text = "lbm/ft3";                               //g/cc    Hall & Yarborough {g/cm3}
                lbWfvfngU.Text = w.BwUnit;                              //{res}/{surf}
                lbWVisU.Text = w.WVisUnit;                              //{centipoise}
                lbRwU.Text = w.RwUnit;                                  //{ohm m}
                // Velocity, modulus and travel time use mi/s, MMpsi and us/ft, the same targets
                // LoadAllData's imperial branch converts to.
                lbWVU.Text = "mi/s";
                lbWKU.Text = "MMpsi";                                   //{GPa} Gigapascal
                lbWTU.Text = "us/ft";                                   //{us/m}
                lbSGGravcU.Text = o.GGravSepUnit;                       //{air = 1}
                lbGzU.Text = g.ZUnit;                                   //z

                // GOR labels read scf/stb, matching the conversions LoadAllData applies to SepDRs,
                // RsTot and Rspt.
                lbSTGorU.Text = "scf/stb";                              //m3/m3
                lbSTSU.Text =  o.GGravSepUnit;                          //m3/m3
                lbTGorU.Text = "scf/stb";                               //m3/m3
                lbBpPU.Text = "psia";                                   //MPa
                lbSatGorU.Text = "scf/stb";                             //m3/m3

                lbWDU.Text = "lbm/ft3";                                 //g/cc    Hall & Yarborough
                lbWfvfU.Text = w.BwUnit;                                //{res}/{surf}
                // Compressibility labels read 1/psi for water, gas and oil, matching LoadAllData's
                // imperial conversions of Cwpt, Cgpt and Copt.
                lbWCU.Text =   "1/psi";                                 //{Pa-1} Pascal
                lbWgwrU.Text = "scf/stb";                               //{res}/{surf}

                lbGDU.Text =  "lbm/ft3";                                //g/cm3
                lbGfvfU.Text = g.BgptUnit;                              //res/surf
                lbGVisU.Text = g.VisUnit;                               //centipoise
                lbGCU.Text = "1/psi";                                   //1/kpa
                lbGVU.Text = "mi/s";
                lbGKU.Text = "MMpsi";                                   //GPa	Gigapascal
                lbGTU.Text = "us/ft";                                   //us/m

                lbODU.Text = "lbm/ft3";                                 //g/cc    Kartoatmodjo & Schmidt {g/cm3}
                lbOfvfU.Text = o.BoptUnit;                              //res/surf
                lbOVisU.Text = o.VoptUnit;                              //centipoise
                lbOCU.Text = "1/psi";                                   //1/kpa
                lbOVU.Text = "mi/s";
                lbOKU.Text = "MMpsi";                                   //GPa	Gigapascal
                lbOTU.Text = "us/ft";                                   //us/m
            }
        }

        /// <summary>
        /// Shows inputs only and blanks every computed field, because any input change makes the
        /// results stale until Update or an export recomputes them.
        /// </summary>
        private void LoadData(Gas g, Oil o, Water w)
        {
            // Method codes map to combo positions in the constructor's order. An unknown code
            // leaves the current selection unchanged.
            if (g.ZMethod == "HY")
            {
                // Setting SelectedIndex raises listBoxGZ_SelectedIndexChanged, which writes the
                // same code back into g.ZMethod.
                listBoxGZ.SelectedIndex = 0;
            }
            else if (g.ZMethod == "ERCB")
            {
                listBoxGZ.SelectedIndex = 1;
            }

            // The codes are compared with ==, which is ordinal and case-sensitive, so a code of
            // "br" matches no branch and the list keeps its previous selection.
            if (o.DeadOilVisMethod == "BR")
            {
                listBoxODVis.SelectedIndex = 0;
            }
            else if (o.DeadOilVisMethod == "Berg")
            {
                listBoxODVis.SelectedIndex = 1;
            }
            else if (o.DeadOilVisMethod == "AK")
            {
                listBoxODVis.SelectedIndex = 2;
            }
            
            if (o.BpOilVisMethod == "BR")
            {
                listBoxOBPVis.SelectedIndex = 0;
            }
            else if (o.BpOilVisMethod == "Berg")
            {
                listBoxOBPVis.SelectedIndex = 1;
            }
            else if (o.BpOilVisMethod == "AK")
            {
                listBoxOBPVis.SelectedIndex = 2;
            }
            
            // The undersaturated list has no "Berg" or "AK" entries, so only "BR" and "AM" select
            // a position here.
            if (o.UsOilVisMethod == "BR")
            {
                listBoxOUSVis.SelectedIndex = 0;
            }
            else if (o.UsOilVisMethod == "AM")
            {
                listBoxOUSVis.SelectedIndex = 1;
            }

            if (rbSIUnit.Checked == true)
            {                               //**gas:
                // SI values are written as stored, with no UconvertNU call, so each number is in
                // the object's unit, which is what the SI labels show.
                txtP.Text = g.Pres.ToString("F2");                                      //MPa
                txtT.Text = g.Tres.ToString("F2");                                      //C
                // Salinity has no decimals in either branch, so a stored 35000.4 appears as 35000.
                txtWsal.Text = w.Wsal.ToString("F0");                                   //ppm 
                txtGGrav.Text = g.GGrav.ToString("F4");                                 //{air = 1}
                // Mole fractions keep five decimals, so a small fraction such as 0.0015 shows as
                // 0.00150 rather than rounding away.
                txtN2f.Text = g.YN2.ToString("F5");                                     //{frac}
                txtCO2f.Text = g.YCO2.ToString("F5");                                   //{frac}
                txtH2Sf.Text = g.YH2S.ToString("F5");                                   //{frac}
                // SI shows liquid loading unconverted in E4 format. The imperial branch converts
                // it to stb/MMft3 with two decimals.
                txtLLoad.Text = g.LiquidLoad.ToString("E4");                            //stb/MMscf
                txtCondGrav.Text = g.CondGrav.ToString("F5");                           //{frac}
                txtWSGGrav.Text = "";                                                   //{air = 1}

                // OGrav is stored as API. The SI display shows g/cm3, matching the label set in
                // LoadUnits.
                txtOGrav.Text = un.UconvertNU(o.OGrav, "api", "g/cm3").ToString("F4");  //*api
                txtSGGrav.Text = o.GGravSep.ToString("F4");                             //{air = 1}
                // SI separator GOR shows three decimals; the imperial branch converts to scf/stb
                // and shows one.
                txtSepGor.Text = o.RsSep.ToString("F3");
                txtSepP.Text = o.PSep.ToString("F2");                                   //MPa
                txtSepT.Text = o.TSep.ToString("F2");                                   //C

                // txtWDng is blanked here and filled only by LoadAllData. The unit handlers test
                // it to tell whether results are on screen.
                txtWDng.Text = "";                                                      //g/cc    Hall & Yarborough {g/cm3}
                txtWfvfng.Text = "";                                                    //{res}/{surf}
                txtWVis.Text = "";                                                      //{centipoise}
                txtRw.Text = "";                                                        //{ohm m}
                txtWvel.Text = "";                                                      //{km/s} kilometers per second
                txtWK.Text = "";                                                        //{GPa} Gigapascal
                txtWdt.Text = "";                                                       //{us/m}
                txtSGGravc.Text = "";                                                   //{air = 1}
                txtGZ.Text = "";                                                        //z

                txtSTGor.Text = "";                                                     //m3/m3
                txtSTS.Text =  "";                                                      //m3/m3
                txtTGor.Text = "";                                                      //m3/m3
                txtBpP.Text = "";                                                       //MPa
                txtSatGor.Text = "";                                                    //m3/m3

                txtWden.Text = "";                                                    //g/cc    Hall & Yarborough
                txtWfvf.Text = "";                                                    //{res}/{surf}
                txtWC.Text = "";                                                      //{Pa-1} pascal
                txtWgwr.Text = "";                                                    //{res}/{surf}

                txtGden.Text = "";                                                      //kg/m3
                txtGfvf.Text = "";                                                      //{scc}/{stb}
                txtGVis.Text = "";                                                      //{cp}
                txtGC.Text = "";                                                        //{GPa} Gigapascal
                txtGvel.Text = "";                                                      //{km/s} kilometers per second
                txtGK.Text = "";                                                        //{GPa} Gigapascal
                txtGdt.Text = "";                                                       //{us/m}

                txtOden.Text = "";                                                    //g/cc    Kartoatmodjo & Schmidt {g/cm3}
                txtOfvf.Text = "";                                                    //{scc}/{stb}
                txtOVis.Text = "";                                                    //{cp}
                txtOC.Text = "";                                                      //{1/Pa} Pascal
                txtOvel.Text = "";                                                    //{km/s} kilometers per second
                txtOK.Text = "";                                                      //{GPa} Gigapascal
                txtOdt.Text = "";                                                     //us/ft
            }
            else
            {                    //**gas:
                // Imperial display only: each value is converted from its object's unit, and the
                // objects keep their own units.
                double x = un.UconvertNU(g.Pres, g.PUnit, "psia");
                // Reservoir pressure is converted from g.PUnit to psia and shown with two
                // decimals.
                txtP.Text = x.ToString("F2");

                // Temperature is converted from g.TUnit to F, also with two decimals.
                x = un.UconvertNU(g.Tres,  g.TUnit, "F");
                txtT.Text = x.ToString("F2");

                // Salinity, gravities and mole fractions need no conversion, so this branch writes
                // them exactly as the SI branch does.
                txtWsal.Text = w.Wsal.ToString("F0"); 
                txtGGrav.Text = g.GGrav.ToString("F4");                                    //{air = 1}
                txtN2f.Text  = g.YN2.ToString("F5");                                       //{frac}
                txtCO2f.Text = g.YCO2.ToString("F5");                                      //{frac}
                txtH2Sf.Text = g.YH2S.ToString("F5");                                      //{frac}
                // Liquid loading is converted from g.LiquidLoadUnit and shown with two decimals
                // instead of the E4 format used in SI.
                txtLLoad.Text = un.UconvertNU(g.LiquidLoad, g.LiquidLoadUnit, "stb/MMft3").ToString("F2");  //stb/MMscf
                // Condensate gravity goes to api with two decimals, matching the "api" label
                // LoadUnits sets for this branch.
                txtCondGrav.Text = un.UconvertNU(g.CondGrav, g.CondGravUnit, "api").ToString("F2");     //{frac}
                txtWSGGrav.Text = "";                                                      //{air = 1}

                // OGrav is stored as API and the imperial label is o.OGravUnit, so it is shown
                // directly with two decimals.
                txtOGrav.Text = o.OGrav.ToString("F2");                                    //*api
                txtSGGrav.Text = o.GGravSep.ToString("F4");                                //{air = 1}

                // Separator GOR is converted from o.RsSepUnit to scf/stb and shown with one
                // decimal.
                x = un.UconvertNU(o.RsSep, o.RsSepUnit, "scf/stb");
                txtSepGor.Text = x.ToString("F1");

                // Separator pressure and temperature are converted from o.PUnit and o.TUnit to
                // psia and F with two decimals each.
                x = un.UconvertNU(o.PSep, o.PUnit, "psia");
                txtSepP.Text = x.ToString("F2");

                x = un.UconvertNU(o.TSep, o.TUnit, "F");
                txtSepT.Text = x.ToString("F2"); 

                txtWDng.Text = "";                                                      //g/cc    Hall & Yarborough {g/cm3}
                txtWfvfng.Text = "";                                                    //{res}/{surf}
                txtWVis.Text = "";                                                      //{centipoise}
                txtRw.Text = "";                                                        //{ohm m}
                txtWvel.Text = "";                                                      //{km/s} kilometers per second
                txtWK.Text = "";                                                        //{GPa} Gigapascal
                txtWdt.Text = "";                                                       //{us/m}
                txtSGGravc.Text = "";                                                   //{air = 1}
                txtGZ.Text = "";                                                        //z

                txtSTGor.Text = "";                                                     //m3/m3
                txtSTS.Text = "";                                                       //m3/m3
                txtTGor.Text = "";                                                      //m3/m3
                txtBpP.Text = "";                                                       //MPa
                txtSatGor.Text = "";                                                    //m3/m3

                txtWden.Text = "";                                                      //g/cc    Hall & Yarborough
                txtWfvf.Text = "";                                                      //{res}/{surf}
                txtWC.Text = "";                                                        //{Pa-1} pascal
                txtWgwr.Text = "";                                                      //{res}/{surf}

                txtGden.Text = "";                                                      //kg/m3
                txtGfvf.Text = "";                                                      //{scc}/{stb}
                txtGVis.Text = "";                                                      //{cp}
                txtGC.Text = "";                                                        //{GPa} Gigapascal
                txtGvel.Text = "";                                                      //{km/s} kilometers per second
                txtGK.Text = "";                                                        //{GPa} Gigapascal
                txtGdt.Text = "";                                                       //{us/m}

                txtOden.Text = "";                                                      //g/cc    Kartoatmodjo & Schmidt {g/cm3}
                txtOfvf.Text = "";                                                      //{scc}/{stb}
                txtOVis.Text = "";                                                      //{cp}
                txtOC.Text = "";                                                        //{1/Pa} Pascal
                txtOvel.Text = "";                                                      //{km/s} kilometers per second
                txtOK.Text = "";                                                        //{GPa} Gigapascal
                txtOdt.Text = "";                                                       //us/ft
            }
        }

        /// <summary>
        /// Fills inputs and every computed property. Call it only after r.Fluid has run, since the
        /// values come from the objects' last computation. Conversions change only what is
        /// displayed; the objects stay in their own units.
        /// </summary>
        private void LoadAllData(Gas g, Oil o, Water w)
        {
            // Same method-code to index mapping as LoadData; each assignment again raises the
            // matching SelectedIndexChanged handler.
            if (g.ZMethod == "HY")
            {
                listBoxGZ.SelectedIndex = 0;
            }
            else if (g.ZMethod == "ERCB")
            {
                listBoxGZ.SelectedIndex = 1;
            }

            if (o.DeadOilVisMethod == "BR")
            {
                listBoxODVis.SelectedIndex = 0;
            }
            else if (o.DeadOilVisMethod == "Berg")
            {
                listBoxODVis.SelectedIndex = 1;
            }
            else if (o.DeadOilVisMethod == "AK")
            {
                listBoxODVis.SelectedIndex = 2;
            }
            
            if (o.BpOilVisMethod == "BR")
            {
                listBoxOBPVis.SelectedIndex = 0;
            }
            else if (o.BpOilVisMethod == "Berg")
            {
                listBoxOBPVis.SelectedIndex = 1;
            }
            else if (o.BpOilVisMethod == "AK")
            {
                listBoxOBPVis.SelectedIndex = 2;
            }
            
            if (o.UsOilVisMethod == "BR")
            {
                listBoxOUSVis.SelectedIndex = 0;
            }
            else if (o.UsOilVisMethod == "AM")
            {
                listBoxOUSVis.SelectedIndex = 1;
            }

            // x holds each converted value just long enough to format it, and is reused for every
            // conversion in both branches.
            double x;
            if (rbSIUnit.Checked == true)
            {                                                                                     //**gas:
                // The inputs are rewritten here as in LoadData, so a unit switch with results
                // showing refreshes inputs and results together.
                txtP.Text = g.Pres.ToString("F2");                                                //MPa
                txtT.Text = g.Tres.ToString("F2");                                                //C
                txtWsal.Text = w.Wsal.ToString("F0");                                             //ppm 
                txtGGrav.Text = g.GGrav.ToString("F4");                                           //{air = 1}
                txtN2f.Text = g.YN2.ToString("F5");                                               //{frac}
                txtCO2f.Text = g.YCO2.ToString("F5");                                             //{frac}
                txtH2Sf.Text = g.YH2S.ToString("F5");                                             //{frac}
                txtLLoad.Text = g.LiquidLoad.ToString("E4");                                      //stb/MMscf
                txtCondGrav.Text = g.CondGrav.ToString("F5");                                     //{frac}
                // Wellstream gas gravity is shown only here; LoadData blanks it.
                txtWSGGrav.Text = g.GwsGrav.ToString("F5");                                                   //{air = 1}

                txtOGrav.Text = un.UconvertNU(o.OGrav, "api", "g/cm3").ToString("F4");       //*api
                txtSGGrav.Text = o.GGravSep.ToString("F4");                                       //{air = 1}

                txtSepGor.Text = o.RsSep.ToString("F3");                                            //m3/m3
                txtSepP.Text = o.PSep.ToString("F2");                                                //MPa
                txtSepT.Text = o.TSep.ToString("F2");                                                //C

                // Water density without gas is written with four decimals. The SI label is
                // w.RhowUnit, so no conversion is needed in this branch.
                txtWDng.Text = w.Rhow.ToString("F4");                                                //g/cc    Hall & Yarborough {g/cm3}
                // Formation volume factors are ratios and are written unconverted in both
                // branches.
                txtWfvfng.Text = w.Bwptng.ToString("F4");                                                     //{res}/{surf}
                txtWVis.Text = w.WVispt.ToString("F3");                                              //{centipoise}
                // Resistivity is written as stored with five decimals in both branches.
                txtRw.Text = w.Rwat.ToString("F5");                                               //{ohm m}
                // Velocity, modulus and travel time are converted from each object's own unit
                // string to the display unit.
                x = un.UconvertNU(w.Wvelpt, w.WvelUnit, "km/s");
                txtWvel.Text = x.ToString("F4");                                                  //{km/s} kilometers per second

                x = un.UconvertNU(w.WKpt, w.WKUnit, "Gpa");
                txtWK.Text = x.ToString("F4");                                                   //{GPa} Gigapascal

                x = un.UconvertNU(w.Wdtpt, w.WdtUnit, "us/m");
                txtWdt.Text = x.ToString("F4");                                                  //{us/m} 
                
                // z is dimensionless and is written unconverted with four decimals.
                txtGZ.Text = g.Zpt.ToString("F4");                                                    //z
                // RsGravCor fills the corrected separator gas gravity box, four decimals.
                txtSGGravc.Text = o.RsGravCor.ToString("F4");                                                  //{air = 1}

                // Stock-tank GOR, shrinkage and total GOR are written as stored in SI, GORs with
                // three decimals and shrinkage with four.
                txtSTGor.Text = o.SepDRs.ToString("F3");                                                //volatilized Gas-Oil Ratio m3/m3

                txtSTS.Text = o.SepOShrink.ToString("F4");                                              //{stb}/{SepOil} volatilized oil shrinkage

                txtTGor.Text =o.RsTot.ToString("F3");                                                  //total GOR

                // In SI the bubble-point pressure is written as stored, under the o.PUnit label.
                txtBpP.Text = o.Psat.ToString("F2");                                                   //MPa
                txtSatGor.Text = o.Rspt.ToString("F3");                                                 //saturated Gas-Oil Ratio m3/m3

                txtWden.Text =w.Rhowg.ToString("F4");                                                //g/cc    Hall & Yarborough
                txtWfvf.Text = w.Bwpt.ToString("F4");                                                //{res}/{surf}
                // Compressibilities use E3, so a value of 0.000000452 shows as 4.520E-007 instead
                // of rounding to zero.
                txtWC.Text =w.Cwpt.ToString("E3");                                                 //{Pa-1} pascal
                txtWgwr.Text =w.Rspt.ToString("F3");                                               //{res}/{surf}

                txtGZ.Text = g.Zpt.ToString("F4");                                                    //scc/stb
                // Gas density is written as stored with four decimals.
                txtGden.Text = g.Grhof.ToString("F4");                                                //kg/m3
                // Gas FVF uses E3 in both branches and is never converted.
                txtGfvf.Text = g.Bgpt.ToString("E3");                                                //{scc}/{stb}
                txtGVis.Text = g.GVispt.ToString("F5");                                              //{cp}
                txtGC.Text = g.Cgpt.ToString("E3");                                                //{GPa} Gigapascal

                x = un.UconvertNU(g.Gvelpt, g.GvelUnit, "km/s");
                txtGvel.Text = x.ToString("F4");                                                  //{km/s} kilometers per second

                x = un.UconvertNU(g.GKpt, g.GKUnit, "Gpa");
                txtGK.Text = x.ToString("F4");                                                   //{GPa} Gigapascal

                x = un.UconvertNU(g.Gdtpt, g.GdtUnit, "us/m");
                txtGdt.Text = x.ToString("F4");                                                  //{us/m} 

                // Oil density, FVF and viscosity are written as stored with four decimals each.
                txtOden.Text = o.Odenpt.ToString("F4");                                               //g/cc    Kartoatmodjo & Schmidt {g/cm3}
                txtOfvf.Text = o.Bopt.ToString("F4");                                                //{scc}/{stb}
                txtOVis.Text = o.Vopt.ToString("F4");                                                //{cp}
                // Oil compressibility is written as stored in E3, under the o.CoptUnit label.
                txtOC.Text = o.Copt.ToString("E3");                                                //{1/Pa} Pascal

                x = un.UconvertNU(o.Ovelpt, o.OvelUnit, "km/s");
                txtOvel.Text = x.ToString("F4");                                                  //{km/s} kilometers per second

                x = un.UconvertNU(o.OKpt, o.OKUnit, "Gpa");
                txtOK.Text = x.ToString("F4");                                                   //{GPa} Gigapascal

                x = un.UconvertNU(o.Odtpt, o.OdtUnit, "us/m");
                txtOdt.Text = x.ToString("F4");                                                  //{uS/m}
            }
            else
            {                    //**gas:
                // Pressure and temperature are converted from the Gas object's units, as in
                // LoadData's imperial branch.
                x = un.UconvertNU(g.Pres, g.PUnit, "psia");
                txtP.Text = x.ToString("F2");                                                      //MPa

                x = un.UconvertNU(g.Tres,  g.TUnit, "F");
                txtT.Text = x.ToString("F2");                                                      //C

                txtWsal.Text = w.Wsal.ToString("F0");                                              //ppm 

                txtGGrav.Text = g.GGrav.ToString("F4");                                           //{air = 1}
                txtN2f.Text  = g.YN2.ToString("F5");                                              //{frac}
                txtCO2f.Text = g.YCO2.ToString("F5");                                             //{frac}
                txtH2Sf.Text = g.YH2S.ToString("F5");                                             //{frac}

                x = un.UconvertNU(g.LiquidLoad, g.LiquidLoadUnit, "stb/MMft3");
                txtLLoad.Text = x.ToString("F2");                                                 //stb/MMscf

                x = un.UconvertNU(g.CondGrav, g.CondGravUnit, "api");
                txtCondGrav.Text = x.ToString("F2");                                              //frac
                // GwsGrav is dimensionless and written with five decimals in both branches.
                txtWSGGrav.Text = g.GwsGrav.ToString("F5");                                                     //{air = 1}

                txtOGrav.Text = o.OGrav.ToString("F2");                                       //*api
                txtSGGrav.Text = o.GGravSep.ToString("F4");                                   //{air = 1}

                x = un.UconvertNU(o.RsSep, o.RsSepUnit, "scf/stb");
                txtSepGor.Text = x.ToString("F1");                                             //m3/m3

                x = un.UconvertNU(o.PSep, o.PUnit, "psia");
                txtSepP.Text = x.ToString("F2");                                                 //MPa

                x = un.UconvertNU(o.TSep, o.TUnit, "F");
                txtSepT.Text = x.ToString("F2"); 

                // Water density without gas is converted from w.RhowUnit to lbm/ft3 and shown with
                // two decimals.
                x = un.UconvertNU(w.Rhow, w.RhowUnit, "lbm/ft3");
                txtWDng.Text = x.ToString("F2");                                                //g/cc    Hall & Yarborough {g/cm3}

                txtWfvfng.Text = w.Bwptng.ToString("F4");                                                     //{res}/{surf}
                txtWVis.Text = w.WVispt.ToString("F3");                                              //{centipoise}

                txtRw.Text = w.Rwat.ToString("F5");                                                //MPa-1

                // Velocity, modulus and travel time go to mi/s, MMpsi and us/ft, matching the
                // imperial labels set in LoadUnits.
                x = un.UconvertNU(w.Wvelpt, w.WvelUnit, "mi/s");
                txtWvel.Text = x.ToString("F4");                                                   //{km/s} kilometers per second

                x = un.UconvertNU(w.WKpt, w.WKUnit, "MMpsi");
                txtWK.Text = x.ToString("F4");                                                    //{GPa} Gigapascal

                x = un.UconvertNU(w.Wdtpt, w.WdtUnit, "us/ft");
                txtWdt.Text = x.ToString("F4");                                                   //{us/m} 

                txtGZ.Text = g.Zpt.ToString("F4");                                                    //z
                txtSGGravc.Text = o.RsGravCor.ToString("F4");                                          //{air = 1}

                // Stock-tank GOR is converted from its own o.SepDRsUnit, while total and saturated
                // GOR below use o.RsUnit as their source.
                x = un.UconvertNU(o.SepDRs, o.SepDRsUnit, "scf/stb");
                txtSTGor.Text = x.ToString("F1");                                              //m3/m3

                // Shrinkage is a ratio and is written unconverted with four decimals.
                txtSTS.Text = o.SepOShrink.ToString("F4");

                x = un.UconvertNU(o.RsTot, o.RsUnit, "scf/stb");
                txtTGor.Text =x.ToString("F1");                                                //m3/m3
                
                // Psat is converted from o.PUnit to psia with two decimals.
                x = un.UconvertNU(o.Psat, o.PUnit, "psia");
                txtBpP.Text = x.ToString("F2");                                                //MPa
                
                x = un.UconvertNU(o.Rspt, o.RsUnit, "scf/stb");
                txtSatGor.Text = x.ToString("F1");                                              //m3/m3

                // Water density with dissolved gas is converted the same way as the gas-free
                // density, from w.RhowUnit to lbm/ft3.
                x = un.UconvertNU(w.Rhowg, w.RhowUnit, "lbm/ft3");
                txtWden.Text =x.ToString("F2");                                              //g/cc    Hall & Yarborough
                txtWfvf.Text = w.Bwpt.ToString("F4");                                                //{res}/{surf}

                // Water compressibility is converted from w.CwUnit to 1/psi and kept in E3 format.
                x = un.UconvertNU(w.Cwpt, w.CwUnit, "1/psi");
                txtWC.Text =x.ToString("E3");                                               //{Pa-1} pascal

                // The water's solution gas ratio uses w.RsptUnit as its source unit and is shown
                // with one decimal.
                x = un.UconvertNU(w.Rspt, w.RsptUnit, "scf/stb");
                txtWgwr.Text =x.ToString("F1");                                             //{res}/{surf}

                txtGZ.Text = g.Zpt.ToString("F4");                                                    //scc/stb

                // Gas density converted to lbm/ft3 keeps four decimals, while the liquid densities
                // in this branch use two.
                x = un.UconvertNU(g.Grhof, g.FgdenUnit, "lbm/ft3");
                txtGden.Text = x.ToString("F4");                                              //kg/m3
                txtGfvf.Text = g.Bgpt.ToString("E3");                                                //{scc}/{stb}
                txtGVis.Text = g.GVispt.ToString("F5");                                              //{cp}

                // Gas compressibility is converted from g.CgptUnit to 1/psi in E3 format.
                x = un.UconvertNU(g.Cgpt, g.CgptUnit, "1/psi");
                txtGC.Text = x.ToString("E3");                                            //{GPa} Gigapascal

                x = un.UconvertNU(g.Gvelpt, g.GvelUnit, "mi/s");
                txtGvel.Text = x.ToString("F4");                                                  //{km/s} kilometers per second

                x = un.UconvertNU(g.GKpt, g.GKUnit, "MMpsi");
                txtGK.Text = x.ToString("F4");                                                   //{GPa} Gigapascal

                x = un.UconvertNU(g.Gdtpt, g.GdtUnit, "us/ft");
                txtGdt.Text = x.ToString("F4");                                                  //{us/m} 

                // Oil density is converted from o.OdenUnit to lbm/ft3 with two decimals.
                x = un.UconvertNU(o.Odenpt, o.OdenUnit, "lbm/ft3");
                txtOden.Text = x.ToString("F2");                                                  //g/cc    Kartoatmodjo & Schmidt {g/cm3}
                txtOfvf.Text = o.Bopt.ToString("F4");                                                //{scc}/{stb}
                // Oil viscosity is shown with three decimals here and four in the SI branch.
                txtOVis.Text = o.Vopt.ToString("F3");                                             //{cp}

                // Oil compressibility is converted from o.CoptUnit to 1/psi in E3 format.
                x = un.UconvertNU(o.Copt, o.CoptUnit, "1/psi");
                txtOC.Text = x.ToString("E3");                                                //{1/Pa} Pascal

                x = un.UconvertNU(o.Ovelpt, o.OvelUnit, "mi/s");
                txtOvel.Text = x.ToString("F4");                                                  //{km/s} kilometers per second

                x = un.UconvertNU(o.OKpt, o.OKUnit, "MMpsi");
                txtOK.Text = x.ToString("F4");                                                   //{GPa} Gigapascal

                x = un.UconvertNU(o.Odtpt, o.OdtUnit, "us/ft");
                txtOdt.Text = x.ToString("F4");                                                  //{uS/m}
            }
        }

        /// <summary>
        /// Writes the gas-water PVT table. unit 1 writes SI (kPa, C); any other value writes psia
        /// and F.
        /// </summary>
        private void ImexGW (FENVITEC.IP.LowPermTools.Gas g, FENVITEC.IP.LowPermTools.Water w, int unit)
        {
            // This local takes the place of the form's m field for the rest of the method.
            FENVITEC.IP.LowPermTools.MathFns m = new LowPermTools.MathFns();
            // The grid is in kPa for either unit; with unit other than 1 it is written in psia
            // after the correlations.
            double[] gp = m.GenImexP(g.Pres, unit);                                     //** Honarpour gas pressure array *kpaa
            // Layout: header lines in slots 0 to 6, grid rows from slot 7, then constants from 8 +
            // gp.Length to 18 + gp.Length; slot 7 + gp.Length is not assigned. With 10 grid points
            // the array has 29 slots, rows fill 7 to 16, slot 17 stays null and the constants fill
            // 18 to 28.
            string[] output = new string[gp.Length + 19];
            // zpt and vgpt hold the z-factor and gas viscosity for the pressure at the same index
            // of gp.
            double[] zpt = new double[gp.Length], vgpt = new double[gp.Length];
            // g.Pres is overwritten for each grid point and restored from x after the loop. An
            // exception from ZG or VG leaves it at the last grid pressure.
            double x = g.Pres;

            // Any unit value other than 1 takes this field-unit branch.
            if (unit != 1)
            {
                // The first pressure is set to 14.70 psia, and to 101.325 kPa in the SI branch, so
                // the table starts at one standard atmosphere.
                gp[0] = un.UconvertNU(14.70, "psia", "kpaa");

                for (int i = 0; i < gp.Length; i++)                                         //*gas:
                {
                    // g.Pres is set as well as passed, so the Gas object holds the grid pressure
                    // during both calls.
                    g.Pres = gp[i];
                    zpt[i] = g.ZG(g.Tres, g.Pres);                                      //** Hall-Yarborough
                    vgpt[i] = g.VG(g.Tres, g.Pres);                                     //** Lee-Gonzalez-Eakin
                }

                // The whole grid is converted in one array call after the loop, so the
                // correlations above still received kPa values.
                gp = un.UconvertNU(gp, "kpaa", "psia");
                g.Pres = x;

                // Both branches fill the same slots with the same header lines, changing only the
                // unit text.
                output[0] = "MODEL GASWATER";
                // Tres is held in C; this branch writes it in F.
                output[1] = "TRES " + un.UconvertNU(g.Tres, "C", "F").ToString("F2");
                output[2] = "PVTG ZG 1";
                output[3] = " ";
                output[4] = "** p\t   z\t   visg";
                output[5] = "**psia\t -\t\tcp";
                output[6] = " ";

                for (int i = 0; i < gp.Length; i++)
                {
                    // Each row holds pressure with two decimals and z and gas viscosity with five,
                    // separated by three spaces.
                    output[i + 7] = gp[i].ToString("F2") + "   " + zpt[i].ToString("F5") + "   " + vgpt[i].ToString("F5");
                }

                output[8 + gp.Length] = " ";
                // The gas-water deck writes the Gas object's gravity, whereas ImexBO writes the
                // separator gas gravity from the Oil object.
                output[9 + gp.Length] = "GRAVITY GAS " + g.GGrav.ToString("F4");
                // In this branch water density is taken at 10 C and 101.325 kPa. The SI branch
                // uses reservoir conditions instead.
                output[10 + gp.Length] = "DENSITY WATER " + un.UconvertNU(w.WDen(10, 101.325, w.Wsal), "g/cm3", "lbm/ft3").ToString("F3");
                output[11 + gp.Length] = " ";
                // g.Pres has been restored by now, so REFPW is the reservoir pressure.
                output[12 + gp.Length] = "REFPW " + un.UconvertNU(g.Pres, "kpaa", "psia").ToString("F2");
                output[13 + gp.Length] = " ";
                // BWI is evaluated at the restored reservoir pressure, passed in the Gas object's
                // stored unit.
                output[14 + gp.Length] = "BWI " + w.BW(g.Tres, g.Pres, w.Wsal).ToString("F3");
                // VWI reuses the viscosity stored by the last r.Fluid run; btImexGW_Click runs
                // r.Fluid just before calling this method.
                output[15 + gp.Length] = "VWI " + w.WVispt.ToString("F5");
                // Cwpt is per kPa and is converted to per psi for this branch.
                output[16 + gp.Length] = "CW " + un.UconvertNU(w.Cwpt, "1/kpa", "1/psi").ToString("E4");
                // CVW is the fixed text 0.0 in both branches.
                output[17 + gp.Length] = "CVW 0.0";
                output[18 + gp.Length] = " ";
            }
            else
            {                                               //**SI Unit gas:
                gp[0] = 101.325;

                // The SI loop evaluates the same correlations on the same grid and leaves it in
                // kPa for output.
                for (int i = 0; i < gp.Length; i++)                                         
                {
                    g.Pres = gp[i];
                    zpt[i] = g.ZG(g.Tres, g.Pres);                                      //** Hall-Yarborough
                    vgpt[i] = g.VG(g.Tres, g.Pres);                                     //** Lee-Gonzalez-Eakin
                }

                g.Pres = x;

                output[0] = "MODEL GASWATER";
                // TRES is written as stored, with no conversion.
                output[1] = "TRES " + g.Tres.ToString("F2");
                output[2] = "PVTG ZG 1";
                output[3] = " ";
                output[4] = "** p\t   z\t visg";
                output[5] = "**kPaa\t -\t  cp";
                output[6] = " ";

                for (int i = 0; i < gp.Length; i++)
                {
                    // SI rows end with three trailing spaces after the viscosity column; the
                    // field-unit rows end at the viscosity.
                    output[i + 7] = gp[i].ToString("F2") + "   " + zpt[i].ToString("F5") + "   " + vgpt[i].ToString("F5") + "   ";
                }

                output[8 + gp.Length] = " ";
                output[9 + gp.Length] = "GRAVITY GAS " + g.GGrav.ToString("F4");
                // SI water density at reservoir temperature and the restored reservoir pressure.
                output[10 + gp.Length] = "DENSITY WATER " + un.UconvertNU(w.WDen(g.Tres, g.Pres, w.Wsal), "g/cm3", "kg/m3").ToString("F3");
                output[11 + gp.Length] = " ";
                // REFPW is the restored g.Pres written as stored, and CW below is written in its
                // stored per-kPa unit.
                output[12 + gp.Length] = "REFPW " + g.Pres.ToString("F2");
                output[13 + gp.Length] = " ";
                output[14 + gp.Length] = "BWI " + w.BW(g.Tres, g.Pres, w.Wsal).ToString("F3");
                output[15 + gp.Length] = "VWI " + w.WVispt.ToString("F5");
                output[16 + gp.Length] = "CW " + w.Cwpt.ToString("E4");
                output[17 + gp.Length] = "CVW 0.0";
                output[18 + gp.Length] = " ";
            }

            // A new local ReadForm handles the save, so the file name chosen here is not kept on
            // the form's rf field.
            LowPermTools.ReadForm report = new LowPermTools.ReadForm();
            // SaveTextFileName receives the suggested name "ImexGW.txt", and its result is the
            // path SaveReport writes to.
            report.FileName = report.SaveTextFileName("ImexGW.txt");
            report.SaveReport(report.FileName, output);
        }

        /// <summary>
        /// Builds the black-oil deck: a saturated table on the op grid, the oil, gas and water
        /// constants, then BOT and VOT tables on the usp pressures at and above Psat. The
        /// correlations always receive kPaa and C; the unit argument changes only how the values
        /// are written.
        /// </summary>
        private void ImexBO(FENVITEC.IP.LowPermTools.Gas g, Oil o, Water w, int unit)
        { 
                // The grid reaches the larger of reservoir and bubble-point pressure, so Psat lies
                // inside it even when it exceeds reservoir pressure.
                double maxp = o.Pres;
                if (o.Psat > maxp) maxp = o.Psat;
                
                // Both grids come from the same GenImexP call with the same arguments, but op is
                // read only and usp is reshaped below.
                double[] op = m.GenImexP(maxp, unit);                                     //** Honarpour oil pressure array
                // usp is later reassigned by Catenate, ASort and Cut and written in place with
                // -999 flags. op has to keep the full grid for the saturated table.
                double[]  usp = m.GenImexP(maxp, unit);                                    //** IMEX undersaturation oil pressure array

                // Every saturated-table array is indexed like op, so row i of that table reads
                // index i of each array.
                double[] rst = new double[op.Length], bot = new double[op.Length];              //** Beggs && Robinson dead oil weight percent }
                double[] zpt = new double[op.Length];                                           //** Hall-Yarborough }
                double[] votp = new double[op.Length];                                          //** Beggs && Robinson dead oil viscosity }
                double[] vgpt = new double[op.Length];                                          //** Lee-Gonzalez-Eakin }
                double[] cpt = new double[op.Length];                                           //** Petrosky || Vazquez-Beggs }
                // Psat and the total GOR come from the last r.Fluid run; btImex_Click runs it just
                // before this method.
                double Psat = o.Psat, Rssat = o.RsTot;	                                  

                // Saturated table: Rs is taken at each grid pressure first, because Bo, VO and Co
                // below all take that Rs as input.
                for (int i = 0; i < op.Length; i++)                                        
	            {
                    rst[i] = o.Rs(o.Tres, op[i]);                                       //** Vazquez-Beggs }
                    bot[i] = o.Bo(o.Tres, op[i], rst[i]);                               //** Labadie's || Glaso }
                    zpt[i] = g.ZG(o.Tres, op[i]);                                       //** Hall-Yarborough }
                    votp[i] = o.VO(o.Tres, op[i], rst[i]);                              //** Beggs && Robinson }
                    vgpt[i] = g.VG(o.Tres, op[i]);                                      //** Lee-Gonzalez-Eakin }
                    cpt[i] = o.Co(o.Tres, op[i], rst[i]);                               //** Petrosky || Vazquez-Beggs }
                }

                // The undersaturated table needs a row exactly at Psat. If Member does not find
                // it, Psat is appended and the array is re-sorted ascending, so later index order
                // is pressure order.
                if (!m.Member(usp, Psat)) //** make sure Bubble-Point pressure is in array

                {
                    // Example: usp [1000, 2000, 3000] with Psat 2500 becomes [1000, 2000, 3000,
                    // 2500], then ASort gives [1000, 2000, 2500, 3000].
                    usp = m.Catenate(usp, Psat); //** add Psat to sensor array
                    usp = m.ASort(usp, m.SortOrder(usp)); //** sort sensor array
                }

                // When Psat is the top of the grid there is no pressure above it for the
                // undersaturated tables. One point is added a grid step higher, using the spacing
                // of the last two op values. Example: op ending 30000, 35000 with Psat 36000 adds
                // 41000. This needs op.Length of at least two.
                if (Psat == m.Max(usp)) //** ensure at least 1 undersaturation pressure term

                {
                    usp = m.Catenate(usp, (Psat + (op[op.Length - 1] - op[op.Length - 2])));
                }

                // Sized after the inserts above, so these arrays match usp's final length before
                // the cut.
                double[] Rsus = new double[usp.Length], Bous = new double[usp.Length], Cous = new double[usp.Length];              //** IMEX arrays }

                // Each index of the four undersaturated arrays is filled in one pass, so a value
                // and its pressure always share an index before the cut.
                for (int i = 0; i < usp.Length; i++)                                      //** flag the sensor values below the Psat
	            {
                    // At and above the bubble point the oil is evaluated at the saturated total
                    // GOR, so every undersaturated row carries one fixed gas content. Because usp
                    // is sorted ascending and the lower pressures are removed below, the
                    // bubble-point row comes first in the written tables.
                    if (usp[i] >= Psat) 		   //** assign GOR to IMEX array }
                    {
                        // Rsus receives the VO result, a viscosity, and is the column the VOT
                        // block writes. Bous feeds the BOT block.
                        Rsus[i] = o.VO(o.Tres, usp[i], Rssat);                //** IMEX Bubble-Point listed first
                        // Bo and Co are evaluated at the row's pressure with the fixed saturated
                        // GOR Rssat, like the value placed in Rsus.
                        Bous[i] = o.Bo(o.Tres, usp[i], Rssat);
                        Cous[i] = o.Co(o.Tres, usp[i], Rssat);
                    }
                    else
                    {
                        // Pressures below the bubble point are flagged -999 at the same index in
                        // all four arrays. The Cut calls below then drop the same positions from
                        // each array, so the BOT and VOT rows stay paired with their pressures.
                        usp[i] = -999; //** set up flags for IM
                        Rsus[i] = -999; //** IMEX missing values }
                        Bous[i] = -999;
                        Cous[i] = -999;
                    }
                }

                // Cut runs on each array separately. The rows stay aligned only while every value
                // kept at or above Psat is positive and below 1e20. A zero or negative viscosity,
                // Bo or compressibility at a kept pressure would drop out of its own array alone
                // and shift that array's later rows against usp.
                usp = m.Cut(usp,.00000000000000000001,  1e20); //** remove flOats from array
                // Continuing the example, [1000, 2000, 2500, 3000] has its first two entries
                // flagged, so after the cuts the BOT and VOT tables each list 2500 and 3000.
                Rsus = m.Cut(Rsus, .00000000000000000001,  1e20); //** remove flOats from array
                Bous = m.Cut(Bous, .00000000000000000001,  1e20); //** remove flOats from array
                Cous = m.Cut(Cous, .00000000000000000001,  1e20); //** remove flOats from array

                // The size covers every line written below: 7 header lines, one line per op row,
                // 11 fluid-constant lines, then two blocks of 5 header lines plus one line per usp
                // row. That is 28 + op.Length + 2 * usp.Length lines. The allocation is one
                // larger, so the last slot stays null. With 10 op rows and 4 usp rows, 46 lines go
                // into 47 slots.
                string[] output = new string[20 + op.Length + 9 + 2 * usp.Length];
                // t starts at -1, so "t = t + 1" yields 0 for the first line and each write moves
                // one slot on.
                int t = -1;
                // h is assigned only in the SI branch, where it counts slots the same way t does
                // in the field-unit branch.
                int h;
                
                //**z-factor:

                if (unit != 1)
                {
                    output[t = t + 1] = "MODEL BLACKOIL";
                    // TRES is converted from C to F for this branch.
                    output[t = t + 1] = "TRES " + un.UconvertNU(o.Tres, "C", "F").ToString("F2");
                    output[t = t + 1] = "PVT ZG 1";
                    output[t = t + 1] = " ";
                    // The six columns of the saturated table are pressure, Rs, Bo, z, oil
                    // viscosity and gas viscosity, in that order.
                    output[t = t + 1] = "** p\t\t Rs\t\t  Bo\t\t  z\t\t viso\t visg";
                    output[t = t + 1] = "**psia\tscf/STB   res v/surf v\t -\t\t  cp\t   cp";
                    output[t = t + 1] = " ";

                    // Grid pressures are in kPaa and Rs in m3/m3 here. Both are converted only on
                    // output; the other columns are written as computed.
                    for (int i = 0; i < op.Length; i++)
                        output[t = t + 1] = un.UconvertNU(op[i], "kpaa", "psia").ToString("F2") + "   " + un.UconvertNU(rst[i], "m3/m3", "ft3/bbl").ToString("F4") + "   "
                                + bot[i].ToString("F5") + "   " + zpt[i].ToString("F5") + "   " + votp[i].ToString("F5") + "   " + vgpt[i].ToString("F5") + "   ";

                    output[t = t + 1] = " ";
                    // Oil density is derived from the stock-tank API gravity, converted straight
                    // to lbm/ft3.
                    output[t = t + 1] = "DENSITY OIL " + un.UconvertNU(o.OGrav, "api", "lbm/ft3").ToString("F3");
                    // The gas gravity written is the separator gas gravity held on the Oil object.
                    output[t = t + 1] = "GRAVITY GAS " + o.GGravSep.ToString("F4");
                    // Water density is taken at 10 C and 101.325 kPa, not at reservoir conditions,
                    // in both unit branches of this table.
                    output[t = t + 1] = "DENSITY WATER " + un.UconvertNU(w.WDen(10, 101.325, w.Wsal), "g/cm3", "lbm/ft3").ToString("F3");
                    output[t = t + 1] = " ";
                    // REFPW is the reservoir pressure, not the top of the extended grid.
                    output[t = t + 1] = "REFPW " + un.UconvertNU(o.Pres, "kpaa", "psia").ToString("F2");
                    output[t = t + 1] = " ";
                    // BWI and VWI are both evaluated at reservoir temperature and pressure; VWI is
                    // computed here by w.VW rather than read from a stored value.
                    output[t = t + 1] = "BWI " + w.BW(o.Tres, o.Pres, w.Wsal).ToString("F3");
                    output[t = t + 1] = "VWI " + w.VW(o.Tres, o.Pres, w.Wsal).ToString("F3");
                    // CW is converted from per kPa to per psi and written in E4 format.
                    output[t = t + 1] = "CW " + un.UconvertNU(w.Cwpt, "1/kpa", "1/psi").ToString("E4");
                    output[t = t + 1] = "CVW 0.0";

                    //**undersaturation region:

                    output[t = t + 1] = " ";
                    // The BOT block lists Bo against the kept undersaturated pressures, starting
                    // at the bubble point.
                    output[t = t + 1] = "BOT 1";
                    output[t = t + 1] = " ";
                    output[t = t + 1] = "**psia" + "\tresv/surfv";
                    output[t = t + 1] = " ";

                    // BOT rows: the pressure is converted to psia, and the Bo values are written
                    // unchanged.
                    for (int i = 0; i < usp.Length; i++)
                        output[t = t + 1] = un.UconvertNU(usp[i],"kpaa", "psia").ToString("F2") + "   " + Bous[i].ToString("F5");

                    output[t = t + 1] = " ";
                    // The VOT block follows with the same pressures, paired with the Rsus column
                    // at the same index.
                    output[t = t + 1] = "VOT 1";
                    output[t = t + 1] = " ";
                    output[t = t + 1] = "**psia\tcp";
                    output[t = t + 1] = " ";
                    for (int i = 0; i < usp.Length; i++)
                        output[t = t + 1] = un.UconvertNU(usp[i],"kpaa", "psia").ToString("F2") + "   " + Rsus[i].ToString("F5");
                
                }
                else
                {
                    // Same layout as the field-unit branch, written in kPaa, m3/m3 and kg/m3
                    // without converting the computed arrays.
                    h  = -1;
                    // The SI header and constant lines mirror the field-unit branch line for line,
                    // so both branches fill the same number of slots.
                    output[h = h + 1] = "MODEL BLACKOIL";
                    // TRES is written as stored in C.
                    output[h = h + 1] = "TRES " + o.Tres.ToString("F2");
                    output[h = h + 1] = "PVT ZG 1";
                    output[h = h + 1] = " ";
                    output[h = h + 1] = "** p\t   Rs\t\tBo\t\tz\t   viso   visg";
                    output[h = h + 1] = "**kPaa   m3/m3  res v/surf v   -\t\tcp\t cp";
                    output[h = h + 1] = " ";

                    for (int i = 0; i < op.Length; i++)
                        output[h = h + 1] = op[i].ToString("F2") + "   " + rst[i].ToString("F4") + "   " + bot[i].ToString("F5") + "   " + zpt[i].ToString("F5")
                            + "   " + votp[i].ToString("F5") + "   " + vgpt[i].ToString("F5") + "   ";

                    output[h = h + 1] = " ";
                    // Oil density is converted from API to kg/m3 for the SI deck.
                    output[h = h + 1] = "DENSITY OIL " + un.UconvertNU(o.OGrav, "api", "kg/m3").ToString("F3");
                    output[h = h + 1] = "GRAVITY GAS " + o.GGravSep.ToString("F4");
                    output[h = h + 1] = "DENSITY WATER " + un.UconvertNU(w.WDen(10, 101.325, w.Wsal), "g/cm3", "kg/m3").ToString("F3");
                    output[h = h + 1] = " ";
                    // REFPW is the reservoir pressure as stored, in kPaa.
                    output[h = h + 1] = "REFPW " + o.Pres.ToString("F2");
                    output[h = h + 1] = " ";
                    output[h = h + 1] = "BWI " + w.BW(o.Tres, o.Pres, w.Wsal).ToString("F3");
                    output[h = h + 1] = "VWI " + w.VW(o.Tres, o.Pres, w.Wsal).ToString("F3");
                    // CW is written in its stored per-kPa unit.
                    output[h = h + 1] = "CW " + w.Cwpt.ToString("E4");
                    output[h = h + 1] = "CVW 0.0";

                    //**undersaturation region:

                    output[h = h + 1] = " ";
                    output[h = h + 1] = "BOT 1";
                    output[h = h + 1] = " ";
                    output[h = h + 1] = "**kPaa" + "\tresv/surfv";
                    output[h = h + 1] = " ";

                    // BOT rows write usp and Bous unconverted, with two and five decimals.
                    for (int i = 0; i < usp.Length; i++)
                        output[h = h + 1] = usp[i].ToString("F2") + "   " + Bous[i].ToString("F5");

                    output[h = h + 1] = " ";
                    output[h = h + 1] = "VOT 1";
                    output[h = h + 1] = " ";
                    output[h = h + 1] = "**kPaa\tcp";
                    output[h = h + 1] = " ";

                    // VOT rows pair each usp pressure with the Rsus value at the same index.
                    for (int i = 0; i < usp.Length; i++)
                        output[h = h + 1] = usp[i].ToString("F2") + "   " + Rsus[i].ToString("F5");

                }

                // Saved through a new local ReadForm under the suggested name "ImexBO.txt",
                // leaving the form's rf field unchanged.
                LowPermTools.ReadForm report = new LowPermTools.ReadForm();
                report.FileName = report.SaveTextFileName("ImexBO.txt");
                report.SaveReport(report.FileName, output); 
        }

        /// <summary>
        /// Writes the sensor black-oil deck in field units whatever unit button is selected. The
        /// Oil and Gas correlations are fed kPaa and C, so each psia pressure is converted before
        /// the calls and the results are converted after.
        /// </summary>
        private void SensorBO(FENVITEC.IP.LowPermTools.Gas g, Oil o, Water w, ReadForm rf)
        {
            // o.Pres and o.Psat are read as kPaa and o.Tres as C, and all three are turned into
            // field units for the deck.
            double p = un.UconvertNU(o.Pres, "kpaa", "psia");                          //psia reservoir pressure
            double psat = un.UconvertNU(o.Psat, "kpaa", "psia");                       //psia
            double t = un.UconvertNU(o.Tres, "C", "F");                                //F reservoir temperature

            // p is raised to psat, so the fitting range psat..p below never runs downward. When
            // the two are equal, every point of that spread is the same pressure.
            if (psat > p)
                p = psat;

            // usp is in psia; the loop below converts each entry to kPaa for the correlations.
            double[] usp = o.GenSensorP(psat, 20000);   //** undersaturation oil pressure array
            // n counts every sensor pressure and is printed later as ntot.
            int n = usp.Length;
            // m0 counts pressures at or below psat. The two tables below split usp at index m0,
            // which matches this count only when usp is ascending.
            int m0 = 0;
            for (int i = 0; i < usp.Length; i++)
                if (usp[i] <= psat) m0++;

            // All six arrays share usp's indexing, so row i of every table refers to usp[i].
            double[] rst = new double[usp.Length], bot = new double[usp.Length], gbg = new double[usp.Length], votp = new double[usp.Length], vgpt = new double[usp.Length], cpt = new double[usp.Length];

            // Every array is filled at the same index as its pressure, so the two tables below can
            // slice them by m0.
            for (int i = 0; i < usp.Length; i++)
            {
                // The correlations take kPaa, so the psia sensor pressure is converted for each
                // call.
                double pp = un.UconvertNU(usp[i], "psia", "kpaa");
                // o.Tres is passed unconverted because the correlations take C; t above is only
                // used in the printed header.
                rst[i] = o.Rs(o.Tres, pp);                                //Vazquez-Beggs
                bot[i] = o.Bo(o.Tres, pp, rst[i]);                        //Labadies  || Glaso
                // Bg comes from the Gas object at the same pressure and temperature as the oil
                // values on this row.
                gbg[i] = g.BG(o.Tres, pp);                                //Lee et al (1980)
                votp[i] = o.VO(o.Tres, pp, rst[i]);                       //Beggs && Robinson
                vgpt[i] = g.VG(o.Tres, pp);                               //Lee-Gonzalez-Eakin
                cpt[i] = o.Co(o.Tres, pp, rst[i]);                        //Petrosky

                // Conversion happens after all correlations for this point, because Bo, VO and Co
                // above take rst in m3/m3. Converting earlier would feed them scf/STB.
                rst[i] = un.UconvertNU(rst[i],  "m3/m3", "ft3/bbl");       //SCF/STB
                // gbg is converted from ft3/ft3 to bbl/ft3 to match the r bbl/s ft3 header of both
                // tables.
                gbg[i] = un.UconvertNU(gbg[i],  "ft3/ft3", "bbl/ft3");     //bbl/SCF
                cpt[i] = un.UconvertNU(cpt[i],  "1/kpa", "1/psi");       //1/psi
            }

            // 50 evenly spaced pressures from psat to p, converted to kPaa. They are used only to
            // average the undersaturated oil coefficients.
            double[] usPs = un.UconvertNU(m.GenLin(psat, p, 50),  "psia", "kpaa");      //kPaa lineal pressure spread used to find average coefficients
            // usCo and usVo are indexed like usPs, one value per spread pressure.
            double[] usCo = new double[usPs.Length];
            double[] usVo = new double[usPs.Length];

            for (int i = 0; i < usPs.Length; i++)
            {
                // usCo holds oil compressibility per psi, evaluated at the total GOR, and usVo
                // oil viscosity at the same pressures.
                usCo[i] = un.UconvertNU(o.Co(o.Tres, usPs[i], o.RsTot),"1/kpa", "1/psi");                  //1/psi avg oil compressibility
                // Viscosity uses the same total GOR as compressibility, so both describe oil that
                // holds all its gas above psat.
                usVo[i] = o.VO(o.Tres, usPs[i], o.RsTot);                         //cp avg oil viscosity
            }

            // Cave is the plain mean of the 50 compressibilities.
            double Cave = MathFns.Ave(usCo);                                     //ave{1/psi}
            double ssr2 = 0;
            // Straight-line fit of viscosity against pressure. usPs is in kPaa, so c[1] is in cp
            // per kPa.
            double[] c = m.LinearRegress(usPs, usVo, 1, false, out ssr2);        //u = c[0] + c[1] * p
            // The slope is divided by the mean viscosity and made positive. Example: 1.00 cp at
            // the first point and 1.20 cp 2000 kPa higher gives a slope of 1e-4 cp/kPa and a mean
            // near 1.10 cp, so the ratio is about 9.09E-5 per kPa before conversion to per psi.
            double uscoe = un.UconvertNU(Math.Abs(c[1] / MathFns.Ave(usVo)), "1/kpa", "1/psi");                    //(ave cp * psi)-1 

            // The deck is built as one text block, line by line, then saved in a single call.
            StringBuilder output = new StringBuilder();
            output.AppendLine("");
            output.AppendLine("!------------------------ Fluid Properties -----------------------");
            output.AppendLine("");

            // s is reused: first for the pressure and temperature text in the water header, then
            // for each padded data line.
            string s = p.ToString("F2") + " psia and " + t.ToString("F2") + " Deg. F.";

            // Salinity is printed with two decimals in this header, unlike the whole numbers shown
            // on the form.
            output.AppendLine("! Water properties based upon " + w.Wsal.ToString("F2") + " ppm NaCl water at " + s);
            output.AppendLine("");
            output.AppendLine("!\t\tBw\t\t  cw\t\t  rhow\t\tmuw\t   cf\t   pref");
            output.AppendLine("!\tres bbl/STB\t1/psi\t   lbm/ft3\t  cp\t   1/psi\t psia");
            // Pad widths line the values up under the header lines above. cf is the fixed text
            // 5E-6, and pref is p after it has been raised to psat. Density goes from g/cm3 to
            // lbm/ft3, and viscosity from the object's unit to cp.
            s = "MISC " + w.Bwpt.ToString("F3").PadLeft(8) + un.UconvertNU(w.Cwpt,  "1/kpa",  "1/psi").ToString("E3").PadLeft(15)
                + un.UconvertNU(w.Rhowg,  "g/cm3", "lbm/ft3").ToString("F2").PadLeft(10) + un.UconvertNU(w.WVispt,  w.WVisUnit,  "cp").ToString("F3").PadLeft(11) + "5E-6".PadLeft(9) + p.ToString("F2").PadLeft(12);
            // The MISC line carries water FVF, compressibility, density, viscosity, the fixed cf
            // text and pref, in that order.
            output.AppendLine(s);
            output.AppendLine("");
            output.AppendLine("! --------- Black oil PVT Table 1 ---------");
            // PVTBO 1 opens the black-oil table; the DENSITY and PRESSURES lines and both tables
            // below belong to it.
            output.AppendLine("PVTBO 1");
            output.AppendLine("");
            output.AppendLine("!\t\t  Oil Dens\t  Gas Grav\t  coil\t   cvoil");
            output.AppendLine("!\t\t  lbm/ft3\t   air = 1\t  1/psi\t   1/psi");
            // Oil gravity is converted from its stored unit to lbm/ft3. Gas gravity is written as
            // stored.
            s = "DENSITY " + un.UconvertNU(o.OGrav,  o.OGravUnit,  "lbm/ft3").ToString("F3").PadLeft(10) + o.GGravSep.ToString("F4").PadLeft(14) +
               Cave.ToString("E5").PadLeft(15) + uscoe.ToString("E5").PadLeft(13);
            // The DENSITY line holds oil density, separator gas gravity, Cave and uscoe in padded
            // columns.
            output.AppendLine(s);
            output.AppendLine("");
            output.AppendLine("!\t\t  nsat\t  ntot");

            // nsat is m0 and ntot is the full count n; "D1" prints at least one digit.
            output.AppendLine("PRESSURES " + m0.ToString("D1").PadLeft(3) + n.ToString("D1").PadLeft(11));
            output.AppendLine("");
            output.AppendLine("!  p1  p2  ...  pnsat  ... pntot");
            output.AppendLine("");

            // temp1 accumulates all n pressures on one string before it is written.
            string temp1 = "";
            // Each pressure takes a right-aligned 20-character field on one line, which is then
            // passed through rf.DEB.
            for (int i = 0; i < usp.Length;i++ )
                 temp1 += usp[i].ToString("F2").PadLeft(20);

            output.AppendLine(rf.DEB(temp1));
            output.AppendLine("");
            output.AppendLine("\t\t  PSAT\t\t\t RS\t\t\t BO\t\t\tBG\t\t\t VISO\t\t   VISG");
            output.AppendLine("!\t\t psia\t\t  scf/STB\t  r bbl/STB\t  r bbl/s ft3\t\t cp\t\t\t cp");
            output.AppendLine("");

            // Only the first m0 pressures, those at or below psat, get the full saturated row.
            for (int i = 0; i < m0; i++)
            {
                // Saturated rows: pressure with two decimals, Rs one, Bo four, Bg seven, oil
                // viscosity three and gas viscosity four, each right-aligned. Example: with usp
                // [500, 1000, 1500, 2000] and psat 1500, m0 is 3, so 500, 1000 and 1500 go here
                // and 2000 goes to the next table.
                output.AppendLine(usp[i].ToString("F2").PadLeft(15) + rst[i].ToString("F1").PadLeft(15)
                    + bot[i].ToString("F4").PadLeft(15) + gbg[i].ToString("F7").PadLeft(16) + votp[i].ToString("F3").PadLeft(15)    
                    + vgpt[i].ToString("F4").PadLeft(15));
            }

            output.AppendLine("");
            output.AppendLine("\t\t  P\t\t\t   BG\t\t\tVISG");
            output.AppendLine("!\t   psia\t\t r bbl/s ft3\t\t cp");
            output.AppendLine("");

            // The remaining pressures, above psat, carry only BG and gas viscosity.
            for (int i = m0; i < n; i++) output.AppendLine(usp[i].ToString("F2").PadLeft(16) + gbg[i].ToString("F7").PadLeft(15) + vgpt[i].ToString("F4").PadLeft(15));

            output.AppendLine("");

            // The whole deck becomes one string, which SaveReport receives here rather than a line
            // array.
            string outp = output.ToString();

            // The chosen name is kept in the shared rf field, so it outlives this call.
            rf.FileName = rf.SaveTextFileName("Sensor_pvt.txt");
            rf.SaveReport(rf.FileName, outp);
        }

        /// <summary>
        /// The Load handler has an empty body; the first display is built entirely in the
        /// constructor.
        /// </summary>
        private void Fluid_Load(object sender, EventArgs e)
        {
  
        }

        /// <summary>
        /// CheckedChanged fires on both radio buttons when the selection moves: once for the button
        /// gaining the check and once for the one losing it. Both handlers run on one toggle.
        /// </summary>
        private void rbSIUnit_CheckedChanged(object sender, EventArgs e)
        {    
            if (rbSIUnit.Checked == true)
            {
                // Written before reloading, so code reading UnitSys during the reload already sees
                // the new value.
                UnitSys = 1;

                // An empty txtWDng means no computed results are on screen, so only the inputs are
                // reloaded.
                if (txtWDng.Text == "")
                {
                    // LoadUnits runs first so that LoadData formats the inputs under labels that
                    // match the SI branch.
                    LoadUnits(g, o, w);
                    LoadData(g, o, w);
                }    
                else
                {
                    // LoadData blanks the results and LoadAllData refills them in the current
                    // units.
                    LoadData(g, o, w);
                    LoadAllData(g, o, w);
                }    
            }
            else
            {
                // Reached when rbSIUnit loses its check; LoadUnits and the load methods then read
                // rbSIUnit.Checked as false and apply the imperial branch.
                UnitSys = 0;

                if (txtWDng.Text == "")
                {
                    LoadUnits(g, o, w);
                    LoadData(g, o, w);
                }    
                else
                {
                    // LoadUnits switches the labels first, then LoadAllData writes inputs and
                    // results converted to those labels.
                    LoadUnits(g, o, w);
                    LoadAllData(g, o, w);
                }    
            }
        }

        private void rbOFUnit_CheckedChanged(object sender, EventArgs e)
        {        
            if (rbOFUnit.Checked == true)
            {
                 // With no results showing only inputs are reloaded; otherwise the labels change
                 // and every field is rewritten.
                 UnitSys = 0;

                 if (txtWDng.Text == "")
                 {
                     LoadUnits(g, o, w);
                     LoadData(g, o, w);
                 }
                 else
                 {
                     LoadUnits(g, o, w);
                     LoadAllData(g, o, w);
                 }    
            }
            else
            {
                // Reached when rbOFUnit loses its check; LoadUnits and the load methods pick their
                // branch from rbSIUnit.Checked.
                UnitSys = 0;

                if (txtWDng.Text == "")
                {
                    LoadUnits(g, o, w);
                    LoadData(g, o, w);
                }    
                else
                {
                    LoadUnits(g, o, w);
                    LoadAllData(g, o, w);
                }    
            }
        }

        /// <summary>
        /// Recomputes every property from the current inputs, then shows them. Both flags are
        /// cleared first; the export buttons call Fluid without touching them.
        /// </summary>
        private void btUpdate_Click(object sender, EventArgs e)
        {
            r.SatFlag = false;                      //Load from database flag
            r.IpFlag = false;
            // r.Fluid receives the three shared objects and leaves its results in them, which
            // LoadAllData then reads.
            r.Fluid(g, o, w);
            LoadAllData(g, o, w);
        }

        /// <summary>
        /// Modified is true only after the user has edited the text. CheckVal converts the typed
        /// value from the unit shown on the label to g.PUnit and checks it against PMin..PMax.
        /// </summary>
        private void txtP_Leave(object sender, EventArgs e)
        {
            // Setting Text from code resets Modified to false, so refilling boxes from the load
            // methods never triggers a store.
            if (txtP.Modified == true)
            {
                double x = FileIO.ReadVal(txtP.Text);
                // CheckVal receives the parsed value, the label's unit as the source, the object's
                // pressure unit as the target, and g.PMin and g.PMax as the limits.
                double a = FileIO.CheckVal(x, lbPU.Text, g.PUnit, g.PMin, g.PMax);

                // A parse failure or an out-of-range value comes back null. The stored value is
                // then redisplayed in the label's unit and nothing changes.
                if (MathFns.IsValueNull(x) || MathFns.IsValueNull(a))
                {
                    // The old value is converted from g.PUnit back to the label's unit, so the box
                    // again shows what the object holds.
                    x = un.UconvertNU(g.Pres, g.PUnit, lbPU.Text);
                    // Both branches format with two decimals, so the psia and MPa displays differ
                    // only in the converted number.
                    if (rbOFUnit.Checked == true)
                        txtP.Text = x.ToString("F2");                       //psia
                    else
                        txtP.Text = x.ToString("F2");                     //MPa
                }
                else
                {
                    // On success the value is stored in object units, and LoadData blanks the
                    // computed fields because they are now stale. The other Leave handlers follow
                    // this same pattern.
                    g.Pres = a;
                    LoadData(g, o, w);
                }
            }
        }

        private void txtT_Leave(object sender, EventArgs e)
        {
            if (txtT.Modified == true)
            {
                double x = FileIO.ReadVal(txtT.Text);
                // Temperature is checked against g.TMin and g.TMax, with the typed unit taken from
                // the temperature label.
                double a = FileIO.CheckVal(x, lbTU.Text, g.TUnit, g.TMin, g.TMax);

                if (MathFns.IsValueNull(x) || MathFns.IsValueNull(a))
                {
                    x = un.UconvertNU(g.Tres, g.TUnit, lbTU.Text);
                    if (rbOFUnit.Checked == true)
                        txtT.Text = x.ToString("F2");                     //F
                    else
                        txtT.Text = x.ToString("F2");                     //C
                }
                else
                {
                    g.Tres = a;
                    LoadData(g, o, w);
                }
            }
        }

        private void txtWsal_Leave(object sender, EventArgs e)
        {
            if (txtWsal.Modified == true)
            {
                double x = FileIO.ReadVal(txtWsal.Text);
                // Salinity is checked against the Water object's WsalMin and WsalMax.
                double a = FileIO.CheckVal(x, lbWsalU.Text, w.WsalUnit, w.WsalMin, w.WsalMax);

                if (MathFns.IsValueNull(x) || MathFns.IsValueNull(a))
                {
                    x = un.UconvertNU(w.Wsal, w.WsalUnit, lbWsalU.Text);

                    // Both unit choices show whole numbers, since the salinity label is the same
                    // unit in both branches of LoadUnits.
                    if (rbOFUnit.Checked == true)
                        txtWsal.Text = x.ToString("F0");                      //ppm
                    else
                        txtWsal.Text = x.ToString("F0");                     //ppm
                }
                else
                {
                    w.Wsal = a;
                    LoadData(g, o, w);
                }
            }
        }

        private void txtGGrav_Leave(object sender, EventArgs e)
        {
            if (txtGGrav.Modified == true)
            {
                double x = FileIO.ReadVal(txtGGrav.Text);
                // Free gas gravity is checked against g.GGravMin and g.GGravMax in the Gas
                // object's gravity unit.
                double a = FileIO.CheckVal(x,lbGGravU.Text,g.GgravUnit, g.GGravMin,g.GGravMax);

                if (MathFns.IsValueNull(x) || MathFns.IsValueNull(a))
                {
                    x = un.UconvertNU(g.GGrav, g.GgravUnit, lbGGravU.Text);

                    if (rbOFUnit.Checked == true)
                        txtGGrav.Text = x.ToString("F4");                  //{air = 1}
                    else
                        txtGGrav.Text = x.ToString("F4");                 //{air = 1}
                }
                else
                {
                    g.GGrav = a;
                    LoadData(g, o, w);
                }
            }
        }

        private void txtN2f_Leave(object sender, EventArgs e)
        {
            if (txtN2f.Modified == true)
            {
                double x = FileIO.ReadVal(txtN2f.Text);
                // All three mole-fraction boxes share g.CUnit, g.CMin and g.CMax, so each is
                // checked on its own and their sum is not limited here.
                double a = FileIO.CheckVal(x, lbN2U.Text, g.CUnit, g.CMin, g.CMax);

                if (MathFns.IsValueNull(x) || MathFns.IsValueNull(a))
                {
                    x = un.UconvertNU(g.YN2, g.CUnit, lbN2U.Text);
                    if (rbOFUnit.Checked == true)
                        txtN2f.Text = x.ToString("F5");                    //frac
                    else
                        txtN2f.Text = x.ToString("F5");                   //frac
                }
                else
                {
                    g.YN2 = a;
                    LoadData(g, o, w);
                }
            }
        }

        private void txtCO2f_Leave(object sender, EventArgs e)
        {
            if (txtCO2f.Modified == true)
            {
                double x = FileIO.ReadVal(txtCO2f.Text);
                // Same limits and unit as the nitrogen fraction.
                double a = FileIO.CheckVal(x, lbCO2U.Text, g.CUnit, g.CMin, g.CMax);

                if (MathFns.IsValueNull(x) || MathFns.IsValueNull(a))
                {
                    x = un.UconvertNU(g.YCO2, g.CUnit, lbCO2U.Text);
                    if (rbOFUnit.Checked == true)
                        txtCO2f.Text = x.ToString("F5");                 //frac
                    else
                        txtCO2f.Text = x.ToString("F5");                 //frac
                }
                else
                {
                    g.YCO2 = a;
                    LoadData(g, o, w);
                }
            }
        }

        private void txtH2Sf_Leave(object sender, EventArgs e)
        {
            if (txtH2Sf.Modified == true)
            {
                double x = FileIO.ReadVal(txtH2Sf.Text);
                // Same limits and unit as the other two mole fractions.
                double a = FileIO.CheckVal(x, lbH2SU.Text, g.CUnit, g.CMin, g.CMax);

                if (MathFns.IsValueNull(x) || MathFns.IsValueNull(a))
                {
                    x = un.UconvertNU(g.YH2S,  g.CUnit, lbH2SU.Text);
                    if (rbOFUnit.Checked == true)
                        txtH2Sf.Text = x.ToString("F5");                    //frac
                    else
                        txtH2Sf.Text = x.ToString("F5");                   //frac
                }
                else
                {
                    g.YH2S = a;
                    LoadData(g, o, w);
                }
            }
        }

        /// <summary>
        /// In SI the label reads g/cm3, so typed oil gravity is converted to the stored API unit
        /// before the range check.
        /// </summary>
        private void txtOGrav_Leave(object sender, EventArgs e)
        {
            if (txtOGrav.Modified == true)
            {
                double x = FileIO.ReadVal(txtOGrav.Text);
                // In imperial the label and o.OGravUnit are both the stored unit, so the typed
                // value is stored as entered if in range.
                double a = FileIO.CheckVal(x, lbOGravU.Text, o.OGravUnit, o.OGravMin, o.OGravMax);

                if (MathFns.IsValueNull(x) || MathFns.IsValueNull(a))
                {
                    x = un.UconvertNU(o.OGrav, o.OGravUnit, lbOGravU.Text);
                    if (rbOFUnit.Checked == true)
                        txtOGrav.Text = x.ToString("F1");                                             //*api
                    else
                        txtOGrav.Text = x.ToString("F1");                                            //*api
                }
                else
                {
                    o.OGrav = a;
                    LoadData(g, o, w);
                }
            }
        }

        private void txtSepGor_Leave(object sender, EventArgs e)
        {
            if (txtSepGor.Modified == true)
            {
                double x = FileIO.ReadVal(txtSepGor.Text);
                // Separator GOR is checked against o.RsSepMin and o.RsSepMax in o.RsSepUnit.
                double a = FileIO.CheckVal(x, lbSGorU.Text, o.RsSepUnit, o.RsSepMin, o.RsSepMax);

                if (MathFns.IsValueNull(x) || MathFns.IsValueNull(a))
                {
                    x = un.UconvertNU(o.RsSep, o.RsSepUnit, lbSGorU.Text);
                    // A rejected GOR is redisplayed with three decimals when imperial is checked
                    // and one when SI is checked.
                    if (rbOFUnit.Checked == true)
                        txtSepGor.Text = x.ToString("F3");                  //scf/stb
                    else
                        txtSepGor.Text = x.ToString("F1");                 //m3/m3
                }
                else
                {
                    o.RsSep = a;
                    LoadData(g, o, w);
                }
            }
        }

        private void txtSepP_Leave(object sender, EventArgs e)
        {
            if (txtSepP.Modified == true)
            {
                double x = FileIO.ReadVal(txtSepP.Text);
                // Separator pressure takes its stored unit and limits from o.PSepUnit, o.PSepMin
                // and o.PSepMax.
                double a = FileIO.CheckVal(x, lbSepPU.Text, o.PSepUnit, o.PSepMin, o.PSepMax);

                if (MathFns.IsValueNull(x) || MathFns.IsValueNull(a))
                {
                    x = un.UconvertNU(o.PSep, o.PSepUnit, lbSepPU.Text);
                    if (rbOFUnit.Checked == true)
                        txtSepP.Text = x.ToString("F2");										//psia
                    else
                        txtSepP.Text = x.ToString("F2");										//MPa
                }
                else
                {
                    o.PSep = a;
                    LoadData(g, o, w);
                }
            }
        }

        private void txtSepT_Leave(object sender, EventArgs e)
        {
            if (txtSepT.Modified == true)
            {
                double x = FileIO.ReadVal(txtSepT.Text);
                // Separator temperature takes its stored unit and limits from o.TSepUnit,
                // o.TSepMin and o.TSepMax.
                double a = FileIO.CheckVal(x, lbSepTU.Text, o.TSepUnit, o.TSepMin, o.TSepMax);

                if (MathFns.IsValueNull(x) || MathFns.IsValueNull(a))
                {
                    x = un.UconvertNU(o.TSep, o.TSepUnit, lbSepTU.Text);
                    if (rbOFUnit.Checked == true)
                        txtSepT.Text = x.ToString("F2");                 //F
                    else
                        txtSepT.Text = x.ToString("F2");                 //C
                }
                else
                {
                    o.TSep = a;
                    LoadData(g, o, w);
                }
            }
        }

        /// <summary>
        /// This index-to-code mapping must mirror LoadData and the item order in the constructor,
        /// or a selection would not round-trip.
        /// </summary>
        private void listBoxGZ_SelectedIndexChanged(object sender, EventArgs e)
        {
             // A SelectedIndex of -1 matches neither branch, leaving g.ZMethod unchanged.
             if (listBoxGZ.SelectedIndex == 0)
             {
                 g.ZMethod = "HY";
             }
             else if (listBoxGZ.SelectedIndex == 1)
             {
                 g.ZMethod = "ERCB";
             }
        }

        private void listBoxOFvf_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void listBoxOBPPress_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void listBoxODVis_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The codes written here are the same strings LoadData and LoadAllData compare
            // against, so a selection made here reloads to the same position.
            if (listBoxODVis.SelectedIndex == 0)
            {
                o.DeadOilVisMethod = "BR";
            }
            else if (listBoxODVis.SelectedIndex == 1)
            {
                o.DeadOilVisMethod = "Berg";
            }
            else if (listBoxODVis.SelectedIndex == 2)
            {
                o.DeadOilVisMethod = "AK";
            }
        }

        private void listBoxOBPVis_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Same index-to-code mapping as the dead-oil list, written to o.BpOilVisMethod.
            if (listBoxOBPVis.SelectedIndex == 0)
            {
                o.BpOilVisMethod = "BR";
            }
            else if (listBoxOBPVis.SelectedIndex == 1)
            {
                o.BpOilVisMethod = "Berg";
            }
            else if (listBoxOBPVis.SelectedIndex == 2)
            {
                o.BpOilVisMethod = "AK";
            }
        }

        private void listBoxOUSVis_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only positions 0 and 1 exist; -1 leaves o.UsOilVisMethod unchanged.
            if (listBoxOUSVis.SelectedIndex == 0)
            {
                o.UsOilVisMethod = "BR";
            }
            else if (listBoxOUSVis.SelectedIndex == 1)
            {
                o.UsOilVisMethod = "AM";
            }
        }

        /// <summary>
        /// Recompute and refresh before writing, so the file reflects the current inputs; 1 selects
        /// SI output.
        /// </summary>
        private void btImex_Click(object sender, EventArgs e)
        {
            r.Fluid(g, o, w);
            // The display is refreshed before the file is written, so the results on screen match
            // the deck.
            LoadAllData(g, o, w);

            // The unit code passed to ImexBO is 1 for SI and 0 otherwise.
            if (rbSIUnit.Checked == true)
            {
                ImexBO(g, o, w, 1);
            }
            else
            {
                ImexBO(g, o, w, 0);
            }
        }

        private void txtSGGrav_Leave(object sender, EventArgs e)
        {
            if (txtSGGrav.Modified == true)
            {
                double x = FileIO.ReadVal(txtSGGrav.Text);
                // Separator gas gravity is checked against o.GGravSepMin and o.GGravSepMax in
                // o.GGravSepUnit.
                double a = FileIO.CheckVal(x, lbSGGravU.Text, o.GGravSepUnit, o.GGravSepMin, o.GGravSepMax);

                if (MathFns.IsValueNull(x) || MathFns.IsValueNull(a))
                {
                    x = un.UconvertNU(o.GGravSep, o.GGravSepUnit, lbSGGravU.Text);
                    if (rbOFUnit.Checked == true)
                        txtSGGrav.Text = x.ToString("F4");                  //{air = 1}
                    else
                        txtSGGrav.Text = x.ToString("F4");                 //{air = 1}
                }
                else
                {
                    o.GGravSep = a;
                    LoadData(g, o, w);
                }
            }
        }

        /// <summary>
        /// Same order as the black-oil export: compute, refresh, then write.
        /// </summary>
        private void btImexGW_Click(object sender, EventArgs e)
        {
            r.Fluid(g, o, w);
            LoadAllData(g, o, w);

            // The unit code passed to ImexGW is 1 for SI and 0 otherwise, read from
            // rbSIUnit.Checked.
            if (rbSIUnit.Checked == true)
            {
                ImexGW(g, w, 1);
            }
            else
            {
                ImexGW(g, w, 0);
            }
        }

        /// <summary>
        /// In SI the label is the object's own liquid-loading unit, so typed values are stored
        /// without conversion.
        /// </summary>
        private void txtLLoad_Leave(object sender, EventArgs e)
        {
            if (txtLLoad.Modified == true)
            {
                double x = FileIO.ReadVal(txtLLoad.Text);
                // Liquid loading is checked against g.LiquidLoadMin and g.LiquidLoadMax in
                // g.LiquidLoadUnit.
                double a = FileIO.CheckVal(x, lbLLoadU.Text, g.LiquidLoadUnit, g.LiquidLoadMin, g.LiquidLoadMax);

                if (MathFns.IsValueNull(x) || MathFns.IsValueNull(a))
                {
                    x = un.UconvertNU(g.LiquidLoad, g.LiquidLoadUnit, lbLLoadU.Text);
                    if (rbOFUnit.Checked == true)
                        txtLLoad.Text = x.ToString("F2");                 //stb/MMscf
                    else
                        txtLLoad.Text = x.ToString("F2");                 //m3/MMscf
                }
                else
                {
                    g.LiquidLoad = a;
                    LoadData(g, o, w);
                }
            }
        }

        /// <summary>
        /// In imperial units the label reads api, so typed condensate gravity is converted to the
        /// stored unit before the range check.
        /// </summary>
        private void txtCondGrav_Leave(object sender, EventArgs e)
        {
            if (txtCondGrav.Modified == true)
            {
                double x = FileIO.ReadVal(txtCondGrav.Text);
                // Condensate gravity is checked against g.CondGravMin and g.CondGravMax in
                // g.CondGravUnit.
                double a = FileIO.CheckVal(x, lbCondGravU.Text, g.CondGravUnit, g.CondGravMin, g.CondGravMax);

                if (MathFns.IsValueNull(x) || MathFns.IsValueNull(a))
                {
                    x = un.UconvertNU(g.CondGrav, g.CondGravUnit, lbCondGravU.Text);
                    if (rbOFUnit.Checked == true)
                        txtCondGrav.Text = x.ToString("F2");                   //frac
                    else
                        txtCondGrav.Text = x.ToString("F2");                  //frac
                }
                else
                {
                    g.CondGrav = a;
                    LoadData(g, o, w);
                }
            }
        }

        /// <summary>
        /// Both branches call SensorBO the same way; it writes field units whatever is selected.
        /// </summary>
        private void btSensorBO_Click(object sender, EventArgs e)
        {
            r.Fluid(g, o, w);
            LoadAllData(g, o, w);

            if (rbSIUnit.Checked == true)
            {
                SensorBO(g, o, w, rf);
            }
            else
            {
                SensorBO(g, o, w, rf);
            }
        }

        /// <summary>
        /// components can be null, hence the check before disposing.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs in every case, whether or not components was set.
            base.Dispose(disposing);
        }

        /// <summary>
        /// rbSIUnit.Checked is set before its CheckedChanged handler is attached, so no handler
        /// runs during construction and SI is the starting state. AcceptButton makes Enter run
        /// Update.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbOFUnit = new System.Windows.Forms.RadioButton();
            this.rbSIUnit = new System.Windows.Forms.RadioButton();
            this.txtWsal = new System.Windows.Forms.TextBox();
            this.lbWsalU = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.txtT = new System.Windows.Forms.TextBox();
            this.txtP = new System.Windows.Forms.TextBox();
            this.lbTU = new System.Windows.Forms.Label();
            this.label39 = new System.Windows.Forms.Label();
            this.lbPU = new System.Windows.Forms.Label();
            this.label37 = new System.Windows.Forms.Label();
            this.txtRw = new System.Windows.Forms.TextBox();
            this.txtWfvf = new System.Windows.Forms.TextBox();
            this.txtWden = new System.Windows.Forms.TextBox();
            this.lbRwU = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.lbWfvfU = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lbWDU = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtCO2f = new System.Windows.Forms.TextBox();
            this.txtN2f = new System.Windows.Forms.TextBox();
            this.txtGGrav = new System.Windows.Forms.TextBox();
            this.lbCO2U = new System.Windows.Forms.Label();
            this.label35 = new System.Windows.Forms.Label();
            this.lbN2U = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.lbGGravU = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.txtGden = new System.Windows.Forms.TextBox();
            this.lbGDU = new System.Windows.Forms.Label();
            this.label34 = new System.Windows.Forms.Label();
            this.txtGfvf = new System.Windows.Forms.TextBox();
            this.lbGfvfU = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.txtWgwr = new System.Windows.Forms.TextBox();
            this.lbWgwrU = new System.Windows.Forms.Label();
            this.label22 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.lbWDngU = new System.Windows.Forms.Label();
            this.txtWDng = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.lbWfvfngU = new System.Windows.Forms.Label();
            this.txtWfvfng = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.lbH2SU = new System.Windows.Forms.Label();
            this.txtH2Sf = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.lbOGravU = new System.Windows.Forms.Label();
            this.txtOGrav = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.lbSGorU = new System.Windows.Forms.Label();
            this.txtSepGor = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.lbSepPU = new System.Windows.Forms.Label();
            this.txtSepP = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.lbSepTU = new System.Windows.Forms.Label();
            this.txtSepT = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lbSTGorU = new System.Windows.Forms.Label();
            this.lbSTSU = new System.Windows.Forms.Label();
            this.txtSTGor = new System.Windows.Forms.TextBox();
            this.txtSTS = new System.Windows.Forms.TextBox();
            this.btUpdate = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.lbTGorU = new System.Windows.Forms.Label();
            this.txtTGor = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.lbSatGorU = new System.Windows.Forms.Label();
            this.txtSatGor = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.lbBpPU = new System.Windows.Forms.Label();
            this.txtBpP = new System.Windows.Forms.TextBox();
            this.lbODU = new System.Windows.Forms.Label();
            this.txtOden = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.lbOfvfU = new System.Windows.Forms.Label();
            this.txtOfvf = new System.Windows.Forms.TextBox();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.label38 = new System.Windows.Forms.Label();
            this.lbOCU = new System.Windows.Forms.Label();
            this.txtOC = new System.Windows.Forms.TextBox();
            this.label41 = new System.Windows.Forms.Label();
            this.label42 = new System.Windows.Forms.Label();
            this.lbOVisU = new System.Windows.Forms.Label();
            this.txtOVis = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.lbWVisU = new System.Windows.Forms.Label();
            this.txtWVis = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.lbGVisU = new System.Windows.Forms.Label();
            this.txtGVis = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.lbWCU = new System.Windows.Forms.Label();
            this.txtWC = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.lbGCU = new System.Windows.Forms.Label();
            this.txtGC = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.lbSGGravcU = new System.Windows.Forms.Label();
            this.txtSGGravc = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.lbGzU = new System.Windows.Forms.Label();
            this.txtGZ = new System.Windows.Forms.TextBox();
            this.btImexBO = new System.Windows.Forms.Button();
            this.txtSGGrav = new System.Windows.Forms.TextBox();
            this.lbSGGravU = new System.Windows.Forms.Label();
            this.label40 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.lbLLoadU = new System.Windows.Forms.Label();
            this.txtLLoad = new System.Windows.Forms.TextBox();
            this.txtWSGGrav = new System.Windows.Forms.TextBox();
            this.lbWSGGravU = new System.Windows.Forms.Label();
            this.label46 = new System.Windows.Forms.Label();
            this.txtCondGrav = new System.Windows.Forms.TextBox();
            this.lbCondGravU = new System.Windows.Forms.Label();
            this.label44 = new System.Windows.Forms.Label();
            this.label43 = new System.Windows.Forms.Label();
            this.lbWVU = new System.Windows.Forms.Label();
            this.txtWvel = new System.Windows.Forms.TextBox();
            this.label45 = new System.Windows.Forms.Label();
            this.lbWKU = new System.Windows.Forms.Label();
            this.txtWK = new System.Windows.Forms.TextBox();
            this.label47 = new System.Windows.Forms.Label();
            this.lbWTU = new System.Windows.Forms.Label();
            this.txtWdt = new System.Windows.Forms.TextBox();
            this.label48 = new System.Windows.Forms.Label();
            this.lbGVU = new System.Windows.Forms.Label();
            this.txtGvel = new System.Windows.Forms.TextBox();
            this.lbGKU = new System.Windows.Forms.Label();
            this.label49 = new System.Windows.Forms.Label();
            this.txtGK = new System.Windows.Forms.TextBox();
            this.label50 = new System.Windows.Forms.Label();
            this.lbGTU = new System.Windows.Forms.Label();
            this.txtGdt = new System.Windows.Forms.TextBox();
            this.label51 = new System.Windows.Forms.Label();
            this.label52 = new System.Windows.Forms.Label();
            this.label53 = new System.Windows.Forms.Label();
            this.lbOVU = new System.Windows.Forms.Label();
            this.lbOKU = new System.Windows.Forms.Label();
            this.lbOTU = new System.Windows.Forms.Label();
            this.txtOvel = new System.Windows.Forms.TextBox();
            this.txtOK = new System.Windows.Forms.TextBox();
            this.txtOdt = new System.Windows.Forms.TextBox();
            this.btImexGW = new System.Windows.Forms.Button();
            this.listBoxGZ = new System.Windows.Forms.ComboBox();
            this.listBoxOFvf = new System.Windows.Forms.ComboBox();
            this.listBoxOBPPress = new System.Windows.Forms.ComboBox();
            this.listBoxODVis = new System.Windows.Forms.ComboBox();
            this.listBoxOBPVis = new System.Windows.Forms.ComboBox();
            this.listBoxOUSVis = new System.Windows.Forms.ComboBox();
            this.btSensorBO = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbOFUnit
            // 
            this.rbOFUnit.AutoSize = true;
            this.rbOFUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbOFUnit.Location = new System.Drawing.Point(93, 11);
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
            this.rbSIUnit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.rbSIUnit.Location = new System.Drawing.Point(10, 11);
            this.rbSIUnit.Name = "rbSIUnit";
            this.rbSIUnit.Size = new System.Drawing.Size(62, 17);
            this.rbSIUnit.TabIndex = 1;
            this.rbSIUnit.TabStop = true;
            this.rbSIUnit.Text = "&SI Units";
            this.rbSIUnit.UseVisualStyleBackColor = true;
            this.rbSIUnit.CheckedChanged += new System.EventHandler(this.rbSIUnit_CheckedChanged);
            // 
            // txtWsal
            // 
            this.txtWsal.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtWsal.Location = new System.Drawing.Point(235, 82);
            this.txtWsal.Name = "txtWsal";
            this.txtWsal.Size = new System.Drawing.Size(69, 20);
            this.txtWsal.TabIndex = 5;
            this.txtWsal.Leave += new System.EventHandler(this.txtWsal_Leave);
            // 
            // lbWsalU
            // 
            this.lbWsalU.AutoSize = true;
            this.lbWsalU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbWsalU.Location = new System.Drawing.Point(153, 84);
            this.lbWsalU.Name = "lbWsalU";
            this.lbWsalU.Size = new System.Drawing.Size(47, 13);
            this.lbWsalU.TabIndex = 39;
            this.lbWsalU.Text = "lbWsalU";
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label27.Location = new System.Drawing.Point(8, 84);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(72, 13);
            this.label27.TabIndex = 38;
            this.label27.Text = "Water Salinity";
            // 
            // txtT
            // 
            this.txtT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtT.Location = new System.Drawing.Point(554, 34);
            this.txtT.Name = "txtT";
            this.txtT.Size = new System.Drawing.Size(69, 20);
            this.txtT.TabIndex = 4;
            this.txtT.Leave += new System.EventHandler(this.txtT_Leave);
            // 
            // txtP
            // 
            this.txtP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtP.Location = new System.Drawing.Point(235, 34);
            this.txtP.Name = "txtP";
            this.txtP.Size = new System.Drawing.Size(69, 20);
            this.txtP.TabIndex = 3;
            this.txtP.Leave += new System.EventHandler(this.txtP_Leave);
            // 
            // lbTU
            // 
            this.lbTU.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.lbTU.AutoSize = true;
            this.lbTU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbTU.Location = new System.Drawing.Point(474, 37);
            this.lbTU.Name = "lbTU";
            this.lbTU.Size = new System.Drawing.Size(30, 13);
            this.lbTU.TabIndex = 54;
            this.lbTU.Text = "lbTU";
            // 
            // label39
            // 
            this.label39.AutoSize = true;
            this.label39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label39.Location = new System.Drawing.Point(327, 37);
            this.label39.Name = "label39";
            this.label39.Size = new System.Drawing.Size(67, 13);
            this.label39.TabIndex = 53;
            this.label39.Text = "Temperature";
            // 
            // lbPU
            // 
            this.lbPU.AutoSize = true;
            this.lbPU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbPU.Location = new System.Drawing.Point(153, 37);
            this.lbPU.Name = "lbPU";
            this.lbPU.Size = new System.Drawing.Size(30, 13);
            this.lbPU.TabIndex = 52;
            this.lbPU.Text = "lbPU";
            // 
            // label37
            // 
            this.label37.AutoSize = true;
            this.label37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label37.Location = new System.Drawing.Point(8, 37);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(48, 13);
            this.label37.TabIndex = 51;
            this.label37.Text = "Pressure";
            // 
            // txtRw
            // 
            this.txtRw.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtRw.Location = new System.Drawing.Point(553, 153);
            this.txtRw.Name = "txtRw";
            this.txtRw.ReadOnly = true;
            this.txtRw.Size = new System.Drawing.Size(69, 20);
            this.txtRw.TabIndex = 90;
            this.txtRw.TabStop = false;
            // 
            // txtWfvf
            // 
            this.txtWfvf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtWfvf.Location = new System.Drawing.Point(873, 106);
            this.txtWfvf.Name = "txtWfvf";
            this.txtWfvf.ReadOnly = true;
            this.txtWfvf.Size = new System.Drawing.Size(69, 20);
            this.txtWfvf.TabIndex = 89;
            this.txtWfvf.TabStop = false;
            // 
            // txtWden
            // 
            this.txtWden.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtWden.Location = new System.Drawing.Point(873, 82);
            this.txtWden.Name = "txtWden";
            this.txtWden.ReadOnly = true;
            this.txtWden.Size = new System.Drawing.Size(69, 20);
            this.txtWden.TabIndex = 88;
            this.txtWden.TabStop = false;
            // 
            // lbRwU
            // 
            this.lbRwU.AutoSize = true;
            this.lbRwU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbRwU.Location = new System.Drawing.Point(477, 156);
            this.lbRwU.Name = "lbRwU";
            this.lbRwU.Size = new System.Drawing.Size(39, 13);
            this.lbRwU.TabIndex = 87;
            this.lbRwU.Text = "lbRwU";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label10.Location = new System.Drawing.Point(327, 156);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(86, 13);
            this.label10.TabIndex = 86;
            this.label10.Text = "Water Resistivity";
            // 
            // lbWfvfU
            // 
            this.lbWfvfU.AutoSize = true;
            this.lbWfvfU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbWfvfU.Location = new System.Drawing.Point(802, 109);
            this.lbWfvfU.Name = "lbWfvfU";
            this.lbWfvfU.Size = new System.Drawing.Size(46, 13);
            this.lbWfvfU.TabIndex = 85;
            this.lbWfvfU.Text = "lbWfvfU";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label6.Location = new System.Drawing.Point(654, 109);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(58, 13);
            this.label6.TabIndex = 84;
            this.label6.Text = "Water FVF";
            // 
            // lbWDU
            // 
            this.lbWDU.AutoSize = true;
            this.lbWDU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbWDU.Location = new System.Drawing.Point(801, 84);
            this.lbWDU.Name = "lbWDU";
            this.lbWDU.Size = new System.Drawing.Size(42, 13);
            this.lbWDU.TabIndex = 83;
            this.lbWDU.Text = "lbWDU";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label2.Location = new System.Drawing.Point(654, 84);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(74, 13);
            this.label2.TabIndex = 82;
            this.label2.Text = "Water Density";
            // 
            // txtCO2f
            // 
            this.txtCO2f.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtCO2f.Location = new System.Drawing.Point(235, 236);
            this.txtCO2f.Name = "txtCO2f";
            this.txtCO2f.Size = new System.Drawing.Size(69, 20);
            this.txtCO2f.TabIndex = 8;
            this.txtCO2f.Leave += new System.EventHandler(this.txtCO2f_Leave);
            // 
            // txtN2f
            // 
            this.txtN2f.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtN2f.Location = new System.Drawing.Point(235, 214);
            this.txtN2f.Name = "txtN2f";
            this.txtN2f.Size = new System.Drawing.Size(69, 20);
            this.txtN2f.TabIndex = 7;
            this.txtN2f.Leave += new System.EventHandler(this.txtN2f_Leave);
            // 
            // txtGGrav
            // 
            this.txtGGrav.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtGGrav.Location = new System.Drawing.Point(235, 192);
            this.txtGGrav.Name = "txtGGrav";
            this.txtGGrav.Size = new System.Drawing.Size(69, 20);
            this.txtGGrav.TabIndex = 6;
            this.txtGGrav.Leave += new System.EventHandler(this.txtGGrav_Leave);
            // 
            // lbCO2U
            // 
            this.lbCO2U.AutoSize = true;
            this.lbCO2U.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbCO2U.Location = new System.Drawing.Point(153, 239);
            this.lbCO2U.Name = "lbCO2U";
            this.lbCO2U.Size = new System.Drawing.Size(44, 13);
            this.lbCO2U.TabIndex = 99;
            this.lbCO2U.Text = "lbCO2U";
            // 
            // label35
            // 
            this.label35.AutoSize = true;
            this.label35.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label35.Location = new System.Drawing.Point(8, 239);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(97, 13);
            this.label35.TabIndex = 98;
            this.label35.Text = "CO2 Concentration";
            // 
            // lbN2U
            // 
            this.lbN2U.AutoSize = true;
            this.lbN2U.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbN2U.Location = new System.Drawing.Point(153, 217);
            this.lbN2U.Name = "lbN2U";
            this.lbN2U.Size = new System.Drawing.Size(37, 13);
            this.lbN2U.TabIndex = 97;
            this.lbN2U.Text = "lbN2U";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label33.Location = new System.Drawing.Point(8, 217);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(90, 13);
            this.label33.TabIndex = 96;
            this.label33.Text = "N2 Concentration";
            // 
            // lbGGravU
            // 
            this.lbGGravU.AutoSize = true;
            this.lbGGravU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbGGravU.Location = new System.Drawing.Point(153, 195);
            this.lbGGravU.Name = "lbGGravU";
            this.lbGGravU.Size = new System.Drawing.Size(54, 13);
            this.lbGGravU.TabIndex = 95;
            this.lbGGravU.Text = "lbGGravU";
            // 
            // label29
            // 
            this.label29.AutoSize = true;
            this.label29.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label29.Location = new System.Drawing.Point(8, 195);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(62, 13);
            this.label29.TabIndex = 94;
            this.label29.Text = "Gas Gravity";
            // 
            // txtGden
            // 
            this.txtGden.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtGden.Location = new System.Drawing.Point(873, 214);
            this.txtGden.Name = "txtGden";
            this.txtGden.ReadOnly = true;
            this.txtGden.Size = new System.Drawing.Size(69, 20);
            this.txtGden.TabIndex = 187;
            this.txtGden.TabStop = false;
            // 
            // lbGDU
            // 
            this.lbGDU.AutoSize = true;
            this.lbGDU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbGDU.Location = new System.Drawing.Point(802, 217);
            this.lbGDU.Name = "lbGDU";
            this.lbGDU.Size = new System.Drawing.Size(39, 13);
            this.lbGDU.TabIndex = 186;
            this.lbGDU.Text = "lbGDU";
            // 
            // label34
            // 
            this.label34.AutoSize = true;
            this.label34.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label34.Location = new System.Drawing.Point(657, 217);
            this.label34.Name = "label34";
            this.label34.Size = new System.Drawing.Size(64, 13);
            this.label34.TabIndex = 185;
            this.label34.Text = "Gas Density";
            // 
            // txtGfvf
            // 
            this.txtGfvf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtGfvf.Location = new System.Drawing.Point(873, 236);
            this.txtGfvf.Name = "txtGfvf";
            this.txtGfvf.ReadOnly = true;
            this.txtGfvf.Size = new System.Drawing.Size(69, 20);
            this.txtGfvf.TabIndex = 183;
            this.txtGfvf.TabStop = false;
            // 
            // lbGfvfU
            // 
            this.lbGfvfU.AutoSize = true;
            this.lbGfvfU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbGfvfU.Location = new System.Drawing.Point(801, 239);
            this.lbGfvfU.Name = "lbGfvfU";
            this.lbGfvfU.Size = new System.Drawing.Size(43, 13);
            this.lbGfvfU.TabIndex = 181;
            this.lbGfvfU.Text = "lbGfvfU";
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label19.Location = new System.Drawing.Point(657, 239);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(48, 13);
            this.label19.TabIndex = 179;
            this.label19.Text = "Gas FVF";
            // 
            // txtWgwr
            // 
            this.txtWgwr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtWgwr.Location = new System.Drawing.Point(873, 153);
            this.txtWgwr.Name = "txtWgwr";
            this.txtWgwr.ReadOnly = true;
            this.txtWgwr.Size = new System.Drawing.Size(69, 20);
            this.txtWgwr.TabIndex = 190;
            this.txtWgwr.TabStop = false;
            // 
            // lbWgwrU
            // 
            this.lbWgwrU.AutoSize = true;
            this.lbWgwrU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbWgwrU.Location = new System.Drawing.Point(802, 156);
            this.lbWgwrU.Name = "lbWgwrU";
            this.lbWgwrU.Size = new System.Drawing.Size(51, 13);
            this.lbWgwrU.TabIndex = 189;
            this.lbWgwrU.Text = "lbWgwrU";
            // 
            // label22
            // 
            this.label22.AutoSize = true;
            this.label22.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label22.Location = new System.Drawing.Point(657, 156);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(84, 13);
            this.label22.TabIndex = 188;
            this.label22.Text = "Water Sol GWR";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label1.Location = new System.Drawing.Point(327, 84);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(113, 13);
            this.label1.TabIndex = 191;
            this.label1.Text = "Water Density wo Gas";
            // 
            // lbWDngU
            // 
            this.lbWDngU.AutoSize = true;
            this.lbWDngU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbWDngU.Location = new System.Drawing.Point(474, 84);
            this.lbWDngU.Name = "lbWDngU";
            this.lbWDngU.Size = new System.Drawing.Size(54, 13);
            this.lbWDngU.TabIndex = 192;
            this.lbWDngU.Text = "lbWDngU";
            // 
            // txtWDng
            // 
            this.txtWDng.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtWDng.Location = new System.Drawing.Point(554, 82);
            this.txtWDng.Name = "txtWDng";
            this.txtWDng.ReadOnly = true;
            this.txtWDng.Size = new System.Drawing.Size(69, 20);
            this.txtWDng.TabIndex = 193;
            this.txtWDng.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label4.Location = new System.Drawing.Point(327, 109);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 13);
            this.label4.TabIndex = 194;
            this.label4.Text = "Water FVF wo Gas";
            // 
            // lbWfvfngU
            // 
            this.lbWfvfngU.AutoSize = true;
            this.lbWfvfngU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbWfvfngU.Location = new System.Drawing.Point(474, 109);
            this.lbWfvfngU.Name = "lbWfvfngU";
            this.lbWfvfngU.Size = new System.Drawing.Size(58, 13);
            this.lbWfvfngU.TabIndex = 195;
            this.lbWfvfngU.Text = "lbWfvfngU";
            // 
            // txtWfvfng
            // 
            this.txtWfvfng.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtWfvfng.Location = new System.Drawing.Point(554, 106);
            this.txtWfvfng.Name = "txtWfvfng";
            this.txtWfvfng.ReadOnly = true;
            this.txtWfvfng.Size = new System.Drawing.Size(69, 20);
            this.txtWfvfng.TabIndex = 196;
            this.txtWfvfng.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label7.Location = new System.Drawing.Point(8, 260);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(97, 13);
            this.label7.TabIndex = 197;
            this.label7.Text = "H2S Concentration";
            // 
            // lbH2SU
            // 
            this.lbH2SU.AutoSize = true;
            this.lbH2SU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbH2SU.Location = new System.Drawing.Point(153, 260);
            this.lbH2SU.Name = "lbH2SU";
            this.lbH2SU.Size = new System.Drawing.Size(47, 13);
            this.lbH2SU.TabIndex = 198;
            this.lbH2SU.Text = "lb H2SU";
            // 
            // txtH2Sf
            // 
            this.txtH2Sf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtH2Sf.Location = new System.Drawing.Point(235, 258);
            this.txtH2Sf.Name = "txtH2Sf";
            this.txtH2Sf.Size = new System.Drawing.Size(69, 20);
            this.txtH2Sf.TabIndex = 9;
            this.txtH2Sf.Leave += new System.EventHandler(this.txtH2Sf_Leave);
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label8.Location = new System.Drawing.Point(8, 305);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(114, 13);
            this.label8.TabIndex = 200;
            this.label8.Text = "Stock Tank Oil Gravity";
            // 
            // lbOGravU
            // 
            this.lbOGravU.AutoSize = true;
            this.lbOGravU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbOGravU.Location = new System.Drawing.Point(153, 305);
            this.lbOGravU.Name = "lbOGravU";
            this.lbOGravU.Size = new System.Drawing.Size(54, 13);
            this.lbOGravU.TabIndex = 201;
            this.lbOGravU.Text = "lbOGravU";
            // 
            // txtOGrav
            // 
            this.txtOGrav.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtOGrav.Location = new System.Drawing.Point(235, 302);
            this.txtOGrav.Name = "txtOGrav";
            this.txtOGrav.Size = new System.Drawing.Size(69, 20);
            this.txtOGrav.TabIndex = 12;
            this.txtOGrav.Leave += new System.EventHandler(this.txtOGrav_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label11.Location = new System.Drawing.Point(8, 348);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(118, 13);
            this.label11.TabIndex = 203;
            this.label11.Text = "Separator Gas-Oil Ratio";
            // 
            // lbSGorU
            // 
            this.lbSGorU.AutoSize = true;
            this.lbSGorU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbSGorU.Location = new System.Drawing.Point(153, 348);
            this.lbSGorU.Name = "lbSGorU";
            this.lbSGorU.Size = new System.Drawing.Size(47, 13);
            this.lbSGorU.TabIndex = 204;
            this.lbSGorU.Text = "lbSGorU";
            // 
            // txtSepGor
            // 
            this.txtSepGor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtSepGor.Location = new System.Drawing.Point(235, 345);
            this.txtSepGor.Name = "txtSepGor";
            this.txtSepGor.Size = new System.Drawing.Size(69, 20);
            this.txtSepGor.TabIndex = 14;
            this.txtSepGor.Leave += new System.EventHandler(this.txtSepGor_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label13.Location = new System.Drawing.Point(8, 370);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(97, 13);
            this.label13.TabIndex = 206;
            this.label13.Text = "Separator Pressure";
            // 
            // lbSepPU
            // 
            this.lbSepPU.AutoSize = true;
            this.lbSepPU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbSepPU.Location = new System.Drawing.Point(153, 370);
            this.lbSepPU.Name = "lbSepPU";
            this.lbSepPU.Size = new System.Drawing.Size(49, 13);
            this.lbSepPU.TabIndex = 207;
            this.lbSepPU.Text = "lbSepPU";
            // 
            // txtSepP
            // 
            this.txtSepP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtSepP.Location = new System.Drawing.Point(235, 367);
            this.txtSepP.Name = "txtSepP";
            this.txtSepP.Size = new System.Drawing.Size(69, 20);
            this.txtSepP.TabIndex = 15;
            this.txtSepP.Leave += new System.EventHandler(this.txtSepP_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label15.Location = new System.Drawing.Point(8, 392);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(116, 13);
            this.label15.TabIndex = 209;
            this.label15.Text = "Separator Temperature";
            // 
            // lbSepTU
            // 
            this.lbSepTU.AutoSize = true;
            this.lbSepTU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbSepTU.Location = new System.Drawing.Point(153, 392);
            this.lbSepTU.Name = "lbSepTU";
            this.lbSepTU.Size = new System.Drawing.Size(49, 13);
            this.lbSepTU.TabIndex = 210;
            this.lbSepTU.Text = "lbSepTU";
            // 
            // txtSepT
            // 
            this.txtSepT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtSepT.Location = new System.Drawing.Point(235, 389);
            this.txtSepT.Name = "txtSepT";
            this.txtSepT.Size = new System.Drawing.Size(69, 20);
            this.txtSepT.TabIndex = 16;
            this.txtSepT.Leave += new System.EventHandler(this.txtSepT_Leave);
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label12.Location = new System.Drawing.Point(327, 305);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(128, 13);
            this.label12.TabIndex = 212;
            this.label12.Text = "Stock Tank Gas-Oil Ratio";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label3.Location = new System.Drawing.Point(327, 327);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(129, 13);
            this.label3.TabIndex = 213;
            this.label3.Text = "Stock Tank Oil Shrinkage";
            // 
            // lbSTGorU
            // 
            this.lbSTGorU.AutoSize = true;
            this.lbSTGorU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbSTGorU.Location = new System.Drawing.Point(477, 305);
            this.lbSTGorU.Name = "lbSTGorU";
            this.lbSTGorU.Size = new System.Drawing.Size(54, 13);
            this.lbSTGorU.TabIndex = 214;
            this.lbSTGorU.Text = "lbSTGorU";
            // 
            // lbSTSU
            // 
            this.lbSTSU.AutoSize = true;
            this.lbSTSU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbSTSU.Location = new System.Drawing.Point(477, 327);
            this.lbSTSU.Name = "lbSTSU";
            this.lbSTSU.Size = new System.Drawing.Size(44, 13);
            this.lbSTSU.TabIndex = 215;
            this.lbSTSU.Text = "lbSTSU";
            // 
            // txtSTGor
            // 
            this.txtSTGor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtSTGor.Location = new System.Drawing.Point(554, 302);
            this.txtSTGor.Name = "txtSTGor";
            this.txtSTGor.ReadOnly = true;
            this.txtSTGor.Size = new System.Drawing.Size(69, 20);
            this.txtSTGor.TabIndex = 216;
            this.txtSTGor.TabStop = false;
            // 
            // txtSTS
            // 
            this.txtSTS.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtSTS.Location = new System.Drawing.Point(554, 323);
            this.txtSTS.Name = "txtSTS";
            this.txtSTS.ReadOnly = true;
            this.txtSTS.Size = new System.Drawing.Size(69, 20);
            this.txtSTS.TabIndex = 217;
            this.txtSTS.TabStop = false;
            // 
            // btUpdate
            // 
            this.btUpdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btUpdate.Location = new System.Drawing.Point(438, 521);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Size = new System.Drawing.Size(75, 25);
            this.btUpdate.TabIndex = 23;
            this.btUpdate.Text = "&Update";
            this.btUpdate.UseVisualStyleBackColor = true;
            this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label16.Location = new System.Drawing.Point(327, 348);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(96, 13);
            this.label16.TabIndex = 219;
            this.label16.Text = "Total Gas-Oil Ratio";
            // 
            // lbTGorU
            // 
            this.lbTGorU.AutoSize = true;
            this.lbTGorU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbTGorU.Location = new System.Drawing.Point(477, 348);
            this.lbTGorU.Name = "lbTGorU";
            this.lbTGorU.Size = new System.Drawing.Size(47, 13);
            this.lbTGorU.TabIndex = 220;
            this.lbTGorU.Text = "lbTGorU";
            // 
            // txtTGor
            // 
            this.txtTGor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtTGor.Location = new System.Drawing.Point(553, 345);
            this.txtTGor.Name = "txtTGor";
            this.txtTGor.ReadOnly = true;
            this.txtTGor.Size = new System.Drawing.Size(69, 20);
            this.txtTGor.TabIndex = 221;
            this.txtTGor.TabStop = false;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label18.Location = new System.Drawing.Point(657, 327);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(57, 13);
            this.label18.TabIndex = 222;
            this.label18.Text = "Oil Density";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label20.Location = new System.Drawing.Point(327, 392);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(118, 13);
            this.label20.TabIndex = 223;
            this.label20.Text = "Saturated Gas-Oil Ratio";
            // 
            // lbSatGorU
            // 
            this.lbSatGorU.AutoSize = true;
            this.lbSatGorU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbSatGorU.Location = new System.Drawing.Point(477, 392);
            this.lbSatGorU.Name = "lbSatGorU";
            this.lbSatGorU.Size = new System.Drawing.Size(56, 13);
            this.lbSatGorU.TabIndex = 224;
            this.lbSatGorU.Text = "lbSatGorU";
            // 
            // txtSatGor
            // 
            this.txtSatGor.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtSatGor.Location = new System.Drawing.Point(554, 389);
            this.txtSatGor.Name = "txtSatGor";
            this.txtSatGor.ReadOnly = true;
            this.txtSatGor.Size = new System.Drawing.Size(69, 20);
            this.txtSatGor.TabIndex = 225;
            this.txtSatGor.TabStop = false;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label23.Location = new System.Drawing.Point(327, 370);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(111, 13);
            this.label23.TabIndex = 226;
            this.label23.Text = "Bubble-Point Pressure";
            // 
            // lbBpPU
            // 
            this.lbBpPU.AutoSize = true;
            this.lbBpPU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbBpPU.Location = new System.Drawing.Point(477, 370);
            this.lbBpPU.Name = "lbBpPU";
            this.lbBpPU.Size = new System.Drawing.Size(43, 13);
            this.lbBpPU.TabIndex = 227;
            this.lbBpPU.Text = "lbBpPU";
            // 
            // txtBpP
            // 
            this.txtBpP.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtBpP.Location = new System.Drawing.Point(553, 367);
            this.txtBpP.Name = "txtBpP";
            this.txtBpP.ReadOnly = true;
            this.txtBpP.Size = new System.Drawing.Size(69, 20);
            this.txtBpP.TabIndex = 228;
            this.txtBpP.TabStop = false;
            // 
            // lbODU
            // 
            this.lbODU.AutoSize = true;
            this.lbODU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbODU.Location = new System.Drawing.Point(803, 327);
            this.lbODU.Name = "lbODU";
            this.lbODU.Size = new System.Drawing.Size(39, 13);
            this.lbODU.TabIndex = 229;
            this.lbODU.Text = "lbODU";
            // 
            // txtOden
            // 
            this.txtOden.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtOden.Location = new System.Drawing.Point(873, 323);
            this.txtOden.Name = "txtOden";
            this.txtOden.ReadOnly = true;
            this.txtOden.Size = new System.Drawing.Size(69, 20);
            this.txtOden.TabIndex = 230;
            this.txtOden.TabStop = false;
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label26.Location = new System.Drawing.Point(657, 345);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(41, 13);
            this.label26.TabIndex = 231;
            this.label26.Text = "Oil FVF";
            // 
            // lbOfvfU
            // 
            this.lbOfvfU.AutoSize = true;
            this.lbOfvfU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbOfvfU.Location = new System.Drawing.Point(804, 345);
            this.lbOfvfU.Name = "lbOfvfU";
            this.lbOfvfU.Size = new System.Drawing.Size(43, 13);
            this.lbOfvfU.TabIndex = 232;
            this.lbOfvfU.Text = "lbOfvfU";
            // 
            // txtOfvf
            // 
            this.txtOfvf.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtOfvf.Location = new System.Drawing.Point(873, 345);
            this.txtOfvf.Name = "txtOfvf";
            this.txtOfvf.ReadOnly = true;
            this.txtOfvf.Size = new System.Drawing.Size(69, 20);
            this.txtOfvf.TabIndex = 233;
            this.txtOfvf.TabStop = false;
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label30.Location = new System.Drawing.Point(379, 435);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(145, 13);
            this.label30.TabIndex = 234;
            this.label30.Text = "Dead Oil Viscosity Correlation";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label31.Location = new System.Drawing.Point(12, 462);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(94, 13);
            this.label31.TabIndex = 235;
            this.label31.Text = "Oil FVF Correlation";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label32.Location = new System.Drawing.Point(12, 486);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(179, 13);
            this.label32.TabIndex = 236;
            this.label32.Text = "Oil Bubble-Point Pressure Correlation";
            // 
            // label36
            // 
            this.label36.AutoSize = true;
            this.label36.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label36.Location = new System.Drawing.Point(379, 462);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(179, 13);
            this.label36.TabIndex = 237;
            this.label36.Text = "Bubble-Point Oil Viscosity Correlation";
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label38.Location = new System.Drawing.Point(657, 392);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(90, 13);
            this.label38.TabIndex = 238;
            this.label38.Text = "Oil Compressibility";
            // 
            // lbOCU
            // 
            this.lbOCU.AutoSize = true;
            this.lbOCU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbOCU.Location = new System.Drawing.Point(804, 393);
            this.lbOCU.Name = "lbOCU";
            this.lbOCU.Size = new System.Drawing.Size(38, 13);
            this.lbOCU.TabIndex = 239;
            this.lbOCU.Text = "lbOCU";
            // 
            // txtOC
            // 
            this.txtOC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtOC.Location = new System.Drawing.Point(873, 390);
            this.txtOC.Name = "txtOC";
            this.txtOC.ReadOnly = true;
            this.txtOC.Size = new System.Drawing.Size(69, 20);
            this.txtOC.TabIndex = 240;
            this.txtOC.TabStop = false;
            // 
            // label41
            // 
            this.label41.AutoSize = true;
            this.label41.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label41.Location = new System.Drawing.Point(379, 486);
            this.label41.Name = "label41";
            this.label41.Size = new System.Drawing.Size(192, 13);
            this.label41.TabIndex = 241;
            this.label41.Text = "Undersaturated Oil Viscosity Correlation";
            // 
            // label42
            // 
            this.label42.AutoSize = true;
            this.label42.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label42.Location = new System.Drawing.Point(657, 370);
            this.label42.Name = "label42";
            this.label42.Size = new System.Drawing.Size(63, 13);
            this.label42.TabIndex = 247;
            this.label42.Text = "Oil Viscosity";
            // 
            // lbOVisU
            // 
            this.lbOVisU.AutoSize = true;
            this.lbOVisU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbOVisU.Location = new System.Drawing.Point(804, 370);
            this.lbOVisU.Name = "lbOVisU";
            this.lbOVisU.Size = new System.Drawing.Size(45, 13);
            this.lbOVisU.TabIndex = 248;
            this.lbOVisU.Text = "lbOVisU";
            // 
            // txtOVis
            // 
            this.txtOVis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtOVis.Location = new System.Drawing.Point(873, 367);
            this.txtOVis.Name = "txtOVis";
            this.txtOVis.ReadOnly = true;
            this.txtOVis.Size = new System.Drawing.Size(69, 20);
            this.txtOVis.TabIndex = 249;
            this.txtOVis.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label5.Location = new System.Drawing.Point(327, 132);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(119, 13);
            this.label5.TabIndex = 251;
            this.label5.Text = "Water Viscosity wo Gas";
            // 
            // lbWVisU
            // 
            this.lbWVisU.AutoSize = true;
            this.lbWVisU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbWVisU.Location = new System.Drawing.Point(475, 132);
            this.lbWVisU.Name = "lbWVisU";
            this.lbWVisU.Size = new System.Drawing.Size(48, 13);
            this.lbWVisU.TabIndex = 252;
            this.lbWVisU.Text = "lbWVisU";
            // 
            // txtWVis
            // 
            this.txtWVis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtWVis.Location = new System.Drawing.Point(554, 129);
            this.txtWVis.Name = "txtWVis";
            this.txtWVis.ReadOnly = true;
            this.txtWVis.Size = new System.Drawing.Size(69, 20);
            this.txtWVis.TabIndex = 253;
            this.txtWVis.TabStop = false;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label14.Location = new System.Drawing.Point(657, 262);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(70, 13);
            this.label14.TabIndex = 254;
            this.label14.Text = "Gas Viscosity";
            // 
            // lbGVisU
            // 
            this.lbGVisU.AutoSize = true;
            this.lbGVisU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbGVisU.Location = new System.Drawing.Point(801, 262);
            this.lbGVisU.Name = "lbGVisU";
            this.lbGVisU.Size = new System.Drawing.Size(45, 13);
            this.lbGVisU.TabIndex = 255;
            this.lbGVisU.Text = "lbGVisU";
            // 
            // txtGVis
            // 
            this.txtGVis.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtGVis.Location = new System.Drawing.Point(873, 257);
            this.txtGVis.Name = "txtGVis";
            this.txtGVis.ReadOnly = true;
            this.txtGVis.Size = new System.Drawing.Size(69, 20);
            this.txtGVis.TabIndex = 256;
            this.txtGVis.TabStop = false;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label21.Location = new System.Drawing.Point(657, 132);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(107, 13);
            this.label21.TabIndex = 257;
            this.label21.Text = "Water Compressibility";
            // 
            // lbWCU
            // 
            this.lbWCU.AutoSize = true;
            this.lbWCU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbWCU.Location = new System.Drawing.Point(803, 132);
            this.lbWCU.Name = "lbWCU";
            this.lbWCU.Size = new System.Drawing.Size(41, 13);
            this.lbWCU.TabIndex = 258;
            this.lbWCU.Text = "lbWCU";
            // 
            // txtWC
            // 
            this.txtWC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtWC.Location = new System.Drawing.Point(873, 129);
            this.txtWC.Name = "txtWC";
            this.txtWC.ReadOnly = true;
            this.txtWC.Size = new System.Drawing.Size(69, 20);
            this.txtWC.TabIndex = 259;
            this.txtWC.TabStop = false;
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label17.Location = new System.Drawing.Point(657, 284);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(97, 13);
            this.label17.TabIndex = 260;
            this.label17.Text = "Gas Compressibility";
            // 
            // lbGCU
            // 
            this.lbGCU.AutoSize = true;
            this.lbGCU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbGCU.Location = new System.Drawing.Point(801, 284);
            this.lbGCU.Name = "lbGCU";
            this.lbGCU.Size = new System.Drawing.Size(38, 13);
            this.lbGCU.TabIndex = 261;
            this.lbGCU.Text = "lbGCU";
            // 
            // txtGC
            // 
            this.txtGC.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtGC.Location = new System.Drawing.Point(873, 281);
            this.txtGC.Name = "txtGC";
            this.txtGC.ReadOnly = true;
            this.txtGC.Size = new System.Drawing.Size(69, 20);
            this.txtGC.TabIndex = 262;
            this.txtGC.TabStop = false;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label9.Location = new System.Drawing.Point(327, 284);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(130, 13);
            this.label9.TabIndex = 263;
            this.label9.Text = "Separator Gas Gravity Cor";
            // 
            // lbSGGravcU
            // 
            this.lbSGGravcU.AutoSize = true;
            this.lbSGGravcU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbSGGravcU.Location = new System.Drawing.Point(477, 284);
            this.lbSGGravcU.Name = "lbSGGravcU";
            this.lbSGGravcU.Size = new System.Drawing.Size(67, 13);
            this.lbSGGravcU.TabIndex = 264;
            this.lbSGGravcU.Text = "lbSGGravcU";
            // 
            // txtSGGravc
            // 
            this.txtSGGravc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtSGGravc.Location = new System.Drawing.Point(554, 281);
            this.txtSGGravc.Name = "txtSGGravc";
            this.txtSGGravc.ReadOnly = true;
            this.txtSGGravc.Size = new System.Drawing.Size(69, 20);
            this.txtSGGravc.TabIndex = 265;
            this.txtSGGravc.TabStop = false;
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label24.Location = new System.Drawing.Point(12, 440);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(120, 13);
            this.label24.TabIndex = 266;
            this.label24.Text = "Gas z-Factor Correlation";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label25.Location = new System.Drawing.Point(657, 195);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(67, 13);
            this.label25.TabIndex = 268;
            this.label25.Text = "Gas z Factor";
            // 
            // lbGzU
            // 
            this.lbGzU.AutoSize = true;
            this.lbGzU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbGzU.Location = new System.Drawing.Point(801, 195);
            this.lbGzU.Name = "lbGzU";
            this.lbGzU.Size = new System.Drawing.Size(36, 13);
            this.lbGzU.TabIndex = 269;
            this.lbGzU.Text = "lbGzU";
            // 
            // txtGZ
            // 
            this.txtGZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtGZ.Location = new System.Drawing.Point(873, 192);
            this.txtGZ.Name = "txtGZ";
            this.txtGZ.ReadOnly = true;
            this.txtGZ.Size = new System.Drawing.Size(69, 20);
            this.txtGZ.TabIndex = 270;
            this.txtGZ.TabStop = false;
            // 
            // btImexBO
            // 
            this.btImexBO.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btImexBO.Location = new System.Drawing.Point(522, 521);
            this.btImexBO.Name = "btImexBO";
            this.btImexBO.Size = new System.Drawing.Size(117, 25);
            this.btImexBO.TabIndex = 24;
            this.btImexBO.Text = "IMEX &Black Oil Input";
            this.btImexBO.UseVisualStyleBackColor = true;
            this.btImexBO.Click += new System.EventHandler(this.btImex_Click);
            // 
            // txtSGGrav
            // 
            this.txtSGGrav.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtSGGrav.Location = new System.Drawing.Point(235, 323);
            this.txtSGGrav.Name = "txtSGGrav";
            this.txtSGGrav.Size = new System.Drawing.Size(69, 20);
            this.txtSGGrav.TabIndex = 13;
            this.txtSGGrav.Leave += new System.EventHandler(this.txtSGGrav_Leave);
            // 
            // lbSGGravU
            // 
            this.lbSGGravU.AutoSize = true;
            this.lbSGGravU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbSGGravU.Location = new System.Drawing.Point(153, 327);
            this.lbSGGravU.Name = "lbSGGravU";
            this.lbSGGravU.Size = new System.Drawing.Size(61, 13);
            this.lbSGGravU.TabIndex = 290;
            this.lbSGGravU.Text = "lbSGGravU";
            // 
            // label40
            // 
            this.label40.AutoSize = true;
            this.label40.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label40.Location = new System.Drawing.Point(8, 327);
            this.label40.Name = "label40";
            this.label40.Size = new System.Drawing.Size(111, 13);
            this.label40.TabIndex = 289;
            this.label40.Text = "Separator Gas Gravity";
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label28.Location = new System.Drawing.Point(327, 195);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(76, 13);
            this.label28.TabIndex = 291;
            this.label28.Text = "Liquid Loading";
            // 
            // lbLLoadU
            // 
            this.lbLLoadU.AutoSize = true;
            this.lbLLoadU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbLLoadU.Location = new System.Drawing.Point(474, 195);
            this.lbLLoadU.Name = "lbLLoadU";
            this.lbLLoadU.Size = new System.Drawing.Size(53, 13);
            this.lbLLoadU.TabIndex = 292;
            this.lbLLoadU.Text = "lbLLoadU";
            // 
            // txtLLoad
            // 
            this.txtLLoad.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtLLoad.Location = new System.Drawing.Point(553, 192);
            this.txtLLoad.Name = "txtLLoad";
            this.txtLLoad.Size = new System.Drawing.Size(69, 20);
            this.txtLLoad.TabIndex = 10;
            this.txtLLoad.Leave += new System.EventHandler(this.txtLLoad_Leave);
            // 
            // txtWSGGrav
            // 
            this.txtWSGGrav.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtWSGGrav.Location = new System.Drawing.Point(553, 236);
            this.txtWSGGrav.Name = "txtWSGGrav";
            this.txtWSGGrav.ReadOnly = true;
            this.txtWSGGrav.Size = new System.Drawing.Size(69, 20);
            this.txtWSGGrav.TabIndex = 299;
            this.txtWSGGrav.TabStop = false;
            // 
            // lbWSGGravU
            // 
            this.lbWSGGravU.AutoSize = true;
            this.lbWSGGravU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbWSGGravU.Location = new System.Drawing.Point(471, 239);
            this.lbWSGGravU.Name = "lbWSGGravU";
            this.lbWSGGravU.Size = new System.Drawing.Size(72, 13);
            this.lbWSGGravU.TabIndex = 298;
            this.lbWSGGravU.Text = "lbWSGGravU";
            // 
            // label46
            // 
            this.label46.AutoSize = true;
            this.label46.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label46.Location = new System.Drawing.Point(327, 239);
            this.label46.Name = "label46";
            this.label46.Size = new System.Drawing.Size(117, 13);
            this.label46.TabIndex = 297;
            this.label46.Text = "Wellstream Gas Gravity";
            // 
            // txtCondGrav
            // 
            this.txtCondGrav.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtCondGrav.Location = new System.Drawing.Point(553, 214);
            this.txtCondGrav.Name = "txtCondGrav";
            this.txtCondGrav.Size = new System.Drawing.Size(69, 20);
            this.txtCondGrav.TabIndex = 11;
            this.txtCondGrav.Leave += new System.EventHandler(this.txtCondGrav_Leave);
            // 
            // lbCondGravU
            // 
            this.lbCondGravU.AutoSize = true;
            this.lbCondGravU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbCondGravU.Location = new System.Drawing.Point(474, 217);
            this.lbCondGravU.Name = "lbCondGravU";
            this.lbCondGravU.Size = new System.Drawing.Size(71, 13);
            this.lbCondGravU.TabIndex = 302;
            this.lbCondGravU.Text = "lbCondGravU";
            // 
            // label44
            // 
            this.label44.AutoSize = true;
            this.label44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label44.Location = new System.Drawing.Point(327, 217);
            this.label44.Name = "label44";
            this.label44.Size = new System.Drawing.Size(100, 13);
            this.label44.TabIndex = 301;
            this.label44.Text = "Condensate Gravity";
            // 
            // label43
            // 
            this.label43.AutoSize = true;
            this.label43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label43.Location = new System.Drawing.Point(981, 84);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(100, 13);
            this.label43.TabIndex = 303;
            this.label43.Text = "Water Sonic Speed";
            // 
            // lbWVU
            // 
            this.lbWVU.AutoSize = true;
            this.lbWVU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbWVU.Location = new System.Drawing.Point(1149, 84);
            this.lbWVU.Name = "lbWVU";
            this.lbWVU.Size = new System.Drawing.Size(41, 13);
            this.lbWVU.TabIndex = 304;
            this.lbWVU.Text = "lbWVU";
            // 
            // txtWvel
            // 
            this.txtWvel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtWvel.Location = new System.Drawing.Point(1214, 84);
            this.txtWvel.Name = "txtWvel";
            this.txtWvel.ReadOnly = true;
            this.txtWvel.Size = new System.Drawing.Size(69, 20);
            this.txtWvel.TabIndex = 305;
            this.txtWvel.TabStop = false;
            // 
            // label45
            // 
            this.label45.AutoSize = true;
            this.label45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label45.Location = new System.Drawing.Point(981, 109);
            this.label45.Name = "label45";
            this.label45.Size = new System.Drawing.Size(103, 13);
            this.label45.TabIndex = 306;
            this.label45.Text = "Water Bulk Modulus";
            // 
            // lbWKU
            // 
            this.lbWKU.AutoSize = true;
            this.lbWKU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbWKU.Location = new System.Drawing.Point(1149, 109);
            this.lbWKU.Name = "lbWKU";
            this.lbWKU.Size = new System.Drawing.Size(41, 13);
            this.lbWKU.TabIndex = 307;
            this.lbWKU.Text = "lbWKU";
            // 
            // txtWK
            // 
            this.txtWK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtWK.Location = new System.Drawing.Point(1214, 107);
            this.txtWK.Name = "txtWK";
            this.txtWK.ReadOnly = true;
            this.txtWK.Size = new System.Drawing.Size(69, 20);
            this.txtWK.TabIndex = 308;
            // 
            // label47
            // 
            this.label47.AutoSize = true;
            this.label47.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label47.Location = new System.Drawing.Point(981, 132);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(125, 13);
            this.label47.TabIndex = 309;
            this.label47.Text = "Water Sonic Travel Time";
            // 
            // lbWTU
            // 
            this.lbWTU.AutoSize = true;
            this.lbWTU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbWTU.Location = new System.Drawing.Point(1149, 132);
            this.lbWTU.Name = "lbWTU";
            this.lbWTU.Size = new System.Drawing.Size(41, 13);
            this.lbWTU.TabIndex = 310;
            this.lbWTU.Text = "lbWTU";
            // 
            // txtWdt
            // 
            this.txtWdt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtWdt.Location = new System.Drawing.Point(1214, 129);
            this.txtWdt.Name = "txtWdt";
            this.txtWdt.ReadOnly = true;
            this.txtWdt.Size = new System.Drawing.Size(69, 20);
            this.txtWdt.TabIndex = 311;
            this.txtWdt.TabStop = false;
            // 
            // label48
            // 
            this.label48.AutoSize = true;
            this.label48.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label48.Location = new System.Drawing.Point(981, 195);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(90, 13);
            this.label48.TabIndex = 312;
            this.label48.Text = "Gas Sonic Speed";
            // 
            // lbGVU
            // 
            this.lbGVU.AutoSize = true;
            this.lbGVU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbGVU.Location = new System.Drawing.Point(1149, 195);
            this.lbGVU.Name = "lbGVU";
            this.lbGVU.Size = new System.Drawing.Size(38, 13);
            this.lbGVU.TabIndex = 313;
            this.lbGVU.Text = "lbGVU";
            // 
            // txtGvel
            // 
            this.txtGvel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtGvel.Location = new System.Drawing.Point(1214, 192);
            this.txtGvel.Name = "txtGvel";
            this.txtGvel.ReadOnly = true;
            this.txtGvel.Size = new System.Drawing.Size(69, 20);
            this.txtGvel.TabIndex = 314;
            this.txtGvel.TabStop = false;
            // 
            // lbGKU
            // 
            this.lbGKU.AutoSize = true;
            this.lbGKU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbGKU.Location = new System.Drawing.Point(1149, 217);
            this.lbGKU.Name = "lbGKU";
            this.lbGKU.Size = new System.Drawing.Size(38, 13);
            this.lbGKU.TabIndex = 315;
            this.lbGKU.Text = "lbGKU";
            // 
            // label49
            // 
            this.label49.AutoSize = true;
            this.label49.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label49.Location = new System.Drawing.Point(981, 217);
            this.label49.Name = "label49";
            this.label49.Size = new System.Drawing.Size(140, 13);
            this.label49.TabIndex = 316;
            this.label49.Text = "Gas Adiabatic Bulk Modulus";
            // 
            // txtGK
            // 
            this.txtGK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtGK.Location = new System.Drawing.Point(1214, 214);
            this.txtGK.Name = "txtGK";
            this.txtGK.ReadOnly = true;
            this.txtGK.Size = new System.Drawing.Size(69, 20);
            this.txtGK.TabIndex = 317;
            this.txtGK.TabStop = false;
            // 
            // label50
            // 
            this.label50.AutoSize = true;
            this.label50.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label50.Location = new System.Drawing.Point(981, 239);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(115, 13);
            this.label50.TabIndex = 318;
            this.label50.Text = "Gas Sonic Travel Time";
            // 
            // lbGTU
            // 
            this.lbGTU.AutoSize = true;
            this.lbGTU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbGTU.Location = new System.Drawing.Point(1149, 239);
            this.lbGTU.Name = "lbGTU";
            this.lbGTU.Size = new System.Drawing.Size(38, 13);
            this.lbGTU.TabIndex = 320;
            this.lbGTU.Text = "lbGTU";
            // 
            // txtGdt
            // 
            this.txtGdt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtGdt.Location = new System.Drawing.Point(1214, 236);
            this.txtGdt.Name = "txtGdt";
            this.txtGdt.ReadOnly = true;
            this.txtGdt.Size = new System.Drawing.Size(69, 20);
            this.txtGdt.TabIndex = 322;
            this.txtGdt.TabStop = false;
            // 
            // label51
            // 
            this.label51.AutoSize = true;
            this.label51.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label51.Location = new System.Drawing.Point(981, 327);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(83, 13);
            this.label51.TabIndex = 323;
            this.label51.Text = "Oil Sonic Speed";
            // 
            // label52
            // 
            this.label52.AutoSize = true;
            this.label52.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label52.Location = new System.Drawing.Point(981, 348);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(86, 13);
            this.label52.TabIndex = 324;
            this.label52.Text = "Oil Bulk Modulus";
            // 
            // label53
            // 
            this.label53.AutoSize = true;
            this.label53.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label53.Location = new System.Drawing.Point(981, 370);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(108, 13);
            this.label53.TabIndex = 325;
            this.label53.Text = "Oil Sonic Travel Time";
            // 
            // lbOVU
            // 
            this.lbOVU.AutoSize = true;
            this.lbOVU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbOVU.Location = new System.Drawing.Point(1149, 327);
            this.lbOVU.Name = "lbOVU";
            this.lbOVU.Size = new System.Drawing.Size(38, 13);
            this.lbOVU.TabIndex = 326;
            this.lbOVU.Text = "lbOVU";
            // 
            // lbOKU
            // 
            this.lbOKU.AutoSize = true;
            this.lbOKU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbOKU.Location = new System.Drawing.Point(1149, 348);
            this.lbOKU.Name = "lbOKU";
            this.lbOKU.Size = new System.Drawing.Size(38, 13);
            this.lbOKU.TabIndex = 327;
            this.lbOKU.Text = "lbOKU";
            // 
            // lbOTU
            // 
            this.lbOTU.AutoSize = true;
            this.lbOTU.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lbOTU.Location = new System.Drawing.Point(1149, 370);
            this.lbOTU.Name = "lbOTU";
            this.lbOTU.Size = new System.Drawing.Size(38, 13);
            this.lbOTU.TabIndex = 328;
            this.lbOTU.Text = "lbOTU";
            // 
            // txtOvel
            // 
            this.txtOvel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtOvel.Location = new System.Drawing.Point(1214, 323);
            this.txtOvel.Name = "txtOvel";
            this.txtOvel.ReadOnly = true;
            this.txtOvel.Size = new System.Drawing.Size(69, 20);
            this.txtOvel.TabIndex = 329;
            this.txtOvel.TabStop = false;
            // 
            // txtOK
            // 
            this.txtOK.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtOK.Location = new System.Drawing.Point(1214, 343);
            this.txtOK.Name = "txtOK";
            this.txtOK.ReadOnly = true;
            this.txtOK.Size = new System.Drawing.Size(69, 20);
            this.txtOK.TabIndex = 330;
            this.txtOK.TabStop = false;
            // 
            // txtOdt
            // 
            this.txtOdt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.txtOdt.Location = new System.Drawing.Point(1214, 367);
            this.txtOdt.Name = "txtOdt";
            this.txtOdt.ReadOnly = true;
            this.txtOdt.Size = new System.Drawing.Size(69, 20);
            this.txtOdt.TabIndex = 331;
            this.txtOdt.TabStop = false;
            // 
            // btImexGW
            // 
            this.btImexGW.Location = new System.Drawing.Point(648, 521);
            this.btImexGW.Name = "btImexGW";
            this.btImexGW.Size = new System.Drawing.Size(102, 25);
            this.btImexGW.TabIndex = 332;
            this.btImexGW.Text = "IMEX &Gas Water";
            this.btImexGW.UseVisualStyleBackColor = true;
            this.btImexGW.Click += new System.EventHandler(this.btImexGW_Click);
            // 
            // listBoxGZ
            // 
            this.listBoxGZ.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listBoxGZ.FormattingEnabled = true;
            this.listBoxGZ.Location = new System.Drawing.Point(225, 432);
            this.listBoxGZ.Name = "listBoxGZ";
            this.listBoxGZ.Size = new System.Drawing.Size(121, 21);
            this.listBoxGZ.TabIndex = 17;
            this.listBoxGZ.SelectedIndexChanged += new System.EventHandler(this.listBoxGZ_SelectedIndexChanged);
            // 
            // listBoxOFvf
            // 
            this.listBoxOFvf.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listBoxOFvf.FormattingEnabled = true;
            this.listBoxOFvf.Location = new System.Drawing.Point(225, 459);
            this.listBoxOFvf.Name = "listBoxOFvf";
            this.listBoxOFvf.Size = new System.Drawing.Size(121, 21);
            this.listBoxOFvf.TabIndex = 18;
            // 
            // listBoxOBPPress
            // 
            this.listBoxOBPPress.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listBoxOBPPress.FormattingEnabled = true;
            this.listBoxOBPPress.Location = new System.Drawing.Point(225, 486);
            this.listBoxOBPPress.Name = "listBoxOBPPress";
            this.listBoxOBPPress.Size = new System.Drawing.Size(121, 21);
            this.listBoxOBPPress.TabIndex = 19;
            // 
            // listBoxODVis
            // 
            this.listBoxODVis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listBoxODVis.FormattingEnabled = true;
            this.listBoxODVis.Location = new System.Drawing.Point(577, 432);
            this.listBoxODVis.Name = "listBoxODVis";
            this.listBoxODVis.Size = new System.Drawing.Size(121, 21);
            this.listBoxODVis.TabIndex = 20;
            this.listBoxODVis.SelectedIndexChanged += new System.EventHandler(this.listBoxODVis_SelectedIndexChanged);
            // 
            // listBoxOBPVis
            // 
            this.listBoxOBPVis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listBoxOBPVis.FormattingEnabled = true;
            this.listBoxOBPVis.Location = new System.Drawing.Point(577, 459);
            this.listBoxOBPVis.Name = "listBoxOBPVis";
            this.listBoxOBPVis.Size = new System.Drawing.Size(121, 21);
            this.listBoxOBPVis.TabIndex = 21;
            this.listBoxOBPVis.SelectedIndexChanged += new System.EventHandler(this.listBoxOBPVis_SelectedIndexChanged);
            // 
            // listBoxOUSVis
            // 
            this.listBoxOUSVis.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.listBoxOUSVis.FormattingEnabled = true;
            this.listBoxOUSVis.Location = new System.Drawing.Point(577, 486);
            this.listBoxOUSVis.Name = "listBoxOUSVis";
            this.listBoxOUSVis.Size = new System.Drawing.Size(121, 21);
            this.listBoxOUSVis.TabIndex = 22;
            this.listBoxOUSVis.SelectedIndexChanged += new System.EventHandler(this.listBoxOUSVis_SelectedIndexChanged);
            // 
            // btSensorBO
            // 
            this.btSensorBO.Location = new System.Drawing.Point(759, 521);
            this.btSensorBO.Name = "btSensorBO";
            this.btSensorBO.Size = new System.Drawing.Size(98, 25);
            this.btSensorBO.TabIndex = 333;
            this.btSensorBO.Text = "S&ensor Black Oil";
            this.btSensorBO.UseVisualStyleBackColor = true;
            this.btSensorBO.Click += new System.EventHandler(this.btSensorBO_Click);
            // 
            // frmFluid
            // 
            this.AcceptButton = this.btUpdate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1295, 558);
            this.Controls.Add(this.btSensorBO);
            this.Controls.Add(this.listBoxOUSVis);
            this.Controls.Add(this.listBoxOBPVis);
            this.Controls.Add(this.listBoxODVis);
            this.Controls.Add(this.listBoxOBPPress);
            this.Controls.Add(this.listBoxOFvf);
            this.Controls.Add(this.listBoxGZ);
            this.Controls.Add(this.btImexGW);
            this.Controls.Add(this.txtOdt);
            this.Controls.Add(this.txtOK);
            this.Controls.Add(this.txtOvel);
            this.Controls.Add(this.lbOTU);
            this.Controls.Add(this.lbOKU);
            this.Controls.Add(this.lbOVU);
            this.Controls.Add(this.label53);
            this.Controls.Add(this.label52);
            this.Controls.Add(this.label51);
            this.Controls.Add(this.txtGdt);
            this.Controls.Add(this.lbGTU);
            this.Controls.Add(this.label50);
            this.Controls.Add(this.txtGK);
            this.Controls.Add(this.label49);
            this.Controls.Add(this.lbGKU);
            this.Controls.Add(this.txtGvel);
            this.Controls.Add(this.lbGVU);
            this.Controls.Add(this.label48);
            this.Controls.Add(this.txtWdt);
            this.Controls.Add(this.lbWTU);
            this.Controls.Add(this.label47);
            this.Controls.Add(this.txtWK);
            this.Controls.Add(this.lbWKU);
            this.Controls.Add(this.label45);
            this.Controls.Add(this.txtWvel);
            this.Controls.Add(this.lbWVU);
            this.Controls.Add(this.label43);
            this.Controls.Add(this.txtCondGrav);
            this.Controls.Add(this.lbCondGravU);
            this.Controls.Add(this.label44);
            this.Controls.Add(this.txtWSGGrav);
            this.Controls.Add(this.lbWSGGravU);
            this.Controls.Add(this.label46);
            this.Controls.Add(this.txtLLoad);
            this.Controls.Add(this.lbLLoadU);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.txtSGGrav);
            this.Controls.Add(this.lbSGGravU);
            this.Controls.Add(this.label40);
            this.Controls.Add(this.btImexBO);
            this.Controls.Add(this.txtGZ);
            this.Controls.Add(this.lbGzU);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.txtSGGravc);
            this.Controls.Add(this.lbSGGravcU);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtGC);
            this.Controls.Add(this.lbGCU);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtWC);
            this.Controls.Add(this.lbWCU);
            this.Controls.Add(this.label21);
            this.Controls.Add(this.txtGVis);
            this.Controls.Add(this.lbGVisU);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.txtWVis);
            this.Controls.Add(this.lbWVisU);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtOVis);
            this.Controls.Add(this.lbOVisU);
            this.Controls.Add(this.label42);
            this.Controls.Add(this.label41);
            this.Controls.Add(this.txtOC);
            this.Controls.Add(this.lbOCU);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label31);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.txtOfvf);
            this.Controls.Add(this.lbOfvfU);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.txtOden);
            this.Controls.Add(this.lbODU);
            this.Controls.Add(this.txtBpP);
            this.Controls.Add(this.lbBpPU);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.txtSatGor);
            this.Controls.Add(this.lbSatGorU);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtTGor);
            this.Controls.Add(this.lbTGorU);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.btUpdate);
            this.Controls.Add(this.txtSTS);
            this.Controls.Add(this.txtSTGor);
            this.Controls.Add(this.lbSTSU);
            this.Controls.Add(this.lbSTGorU);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtSepT);
            this.Controls.Add(this.lbSepTU);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtSepP);
            this.Controls.Add(this.lbSepPU);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtSepGor);
            this.Controls.Add(this.lbSGorU);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtOGrav);
            this.Controls.Add(this.lbOGravU);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtH2Sf);
            this.Controls.Add(this.lbH2SU);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtWfvfng);
            this.Controls.Add(this.lbWfvfngU);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtWDng);
            this.Controls.Add(this.lbWDngU);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtWgwr);
            this.Controls.Add(this.lbWgwrU);
            this.Controls.Add(this.label22);
            this.Controls.Add(this.txtGden);
            this.Controls.Add(this.lbGDU);
            this.Controls.Add(this.label34);
            this.Controls.Add(this.txtGfvf);
            this.Controls.Add(this.lbGfvfU);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.txtCO2f);
            this.Controls.Add(this.txtN2f);
            this.Controls.Add(this.txtGGrav);
            this.Controls.Add(this.lbCO2U);
            this.Controls.Add(this.label35);
            this.Controls.Add(this.lbN2U);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.lbGGravU);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.txtRw);
            this.Controls.Add(this.txtWfvf);
            this.Controls.Add(this.txtWden);
            this.Controls.Add(this.lbRwU);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.lbWfvfU);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.lbWDU);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtT);
            this.Controls.Add(this.txtP);
            this.Controls.Add(this.lbTU);
            this.Controls.Add(this.label39);
            this.Controls.Add(this.lbPU);
            this.Controls.Add(this.label37);
            this.Controls.Add(this.txtWsal);
            this.Controls.Add(this.lbWsalU);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.rbOFUnit);
            this.Controls.Add(this.rbSIUnit);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmFluid";
            this.Text = "Fluid Properties";
            this.Load += new System.EventHandler(this.Fluid_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
