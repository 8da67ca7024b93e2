/*
 * Shows and edits the inputs of an oil reservoir storage-capacity calculation held in Gas, Oil,
 * Water and Rock objects, and displays the results that r.OStorageCap writes back into them. The
 * constructor stores the four references, then LoadUnits writes unit names into the labels and
 * LoadData copies the inputs into the boxes; the labels also serve as the unit in which typed text
 * is read. Each input box's Leave handler parses and range-checks its text, stores the value in
 * the object's own unit and calls LoadData, which blanks all results. The Update button runs the
 * calculation, and LoadAllData then shows inputs and results together. The radio buttons switch
 * every box between SI and imperial display, using a blank txtSGGravc to tell whether results
 * exist.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.LowPermTools;
using FENVITEC.IP.Resources;


namespace FENVITEC.IP.UnconventionalResources.UCReservoirs
{
    // the class, not the namespace FENVITEC.IP.Units
    using Units = FENVITEC.IP.LowPermTools.Units;
    /// <summary>
    /// Holds no numbers of its own apart from UnitSys. Every value on screen is read back from the
    /// four objects on each load, so a box's text is a view that is rewritten after each accepted
    /// edit, unit switch or calculation.
    /// </summary>
    public class frmOilStoreCap : Form
    {
        /// <summary>
        /// Keeps the Gas, Oil, Water and Rock objects passed in and writes every accepted edit and
        /// calculation into them.
        /// </summary>
        public frmOilStoreCap(Gas g, Oil o, Water w, Rock r)
        {
            // Must run first, since every statement below uses controls that it creates, and it
            // attaches the radio, Leave and Click handlers to them.
            InitializeComponent();

            this.Icon = (Icon)IpResources.ApplicationIcon;
            // Point to initialized class based on input from calling form 
            this.g = g; this.w = w; this.o = o; this.r = r;
            // These tool tips are meant to help manage the user interface. 
            ToolTip PressureTooltip = new ToolTip(); PressureTooltip.SetToolTip(this.txtP, "Reservoir Pressure");
            ToolTip TempTooltip = new ToolTip(); TempTooltip.SetToolTip(this.txtT, "Reservoir Temperature");
            ToolTip PhiTooltip = new ToolTip(); PhiTooltip.SetToolTip(this.txtPhi, "Porosity");
            ToolTip SoTooltip = new ToolTip(); SoTooltip.SetToolTip(this.txtSo, "Oil Saturation");
            ToolTip SwTooltip = new ToolTip(); SwTooltip.SetToolTip(this.txtSw, "Water Saturation");
            ToolTip WSalTooltip = new ToolTip(); WSalTooltip.SetToolTip(this.txtWSal, "Water Salinity");
            ToolTip AreaTooltip = new ToolTip(); AreaTooltip.SetToolTip(this.txtArea, "Area of Interest");
            ToolTip ThickTooltip = new ToolTip(); ThickTooltip.SetToolTip(this.txtThick, "Net Thickness");
            ToolTip OGravTooltip = new ToolTip(); OGravTooltip.SetToolTip(this.txtOGrav, "Stock Tank (dead) Oil Gravity");
            ToolTip GGravTooltip = new ToolTip(); GGravTooltip.SetToolTip(this.txtSGGrav, "Separator Gas Gravity Relative to Air");
            ToolTip SepGorTooltip = new ToolTip(); SepGorTooltip.SetToolTip(this.txtSepGor, "Separator Gas Volume to Stock Tank Oil Volume Ratio");
            ToolTip SepPTooltip = new ToolTip(); SepPTooltip.SetToolTip(this.txtSepP, "Separator Pressure");
            ToolTip SepTTooltip = new ToolTip(); SepTTooltip.SetToolTip(this.txtSepT, "Separator Temperature");

            // This call must follow the field assignments above, because LoadUnits reads the g
            // field and both loaders read o, w and r. The labels are filled before any edit can
            // happen, and the Leave handlers pass each label's text as the unit of what the user
            // typed.
            LoadUnits(o, w, r); LoadData(o, w, r);
        }

        //Ints

        public int UnitSys
        {
            // The load methods choose their branch from rbSIUnit.Checked, not from this value, so
            // setting UnitSys from outside does not change what the form shows.
            get
            {
                return unitSys;
            }
            set
            {
                // Any int is stored unchecked; the handlers in this class write only 0 and 1.
                unitSys = value;
            }
        }
        /// <summary>
        /// The radio handlers set this to 1 while SI units are selected and to 0 while imperial
        /// units are.
        /// </summary>
        private int unitSys;
        //Instances

        Units un = new Units();
        ReadForm rf = new ReadForm();
        MathFns m = new MathFns();
        /// <summary>
        /// Set once by the constructor. The load methods receive these same references as
        /// parameters, which hide the fields inside them, while LoadUnits also reads the g field
        /// directly and the handlers use the fields.
        /// </summary>
        private Gas g;
        private Oil o;
        private Rock r;
        private Water w;

        #region User Interface
        private IContainer components;
        // Below performs loading function for user interfaces and displays calculated reservoir and rock properties.  
        private void LoadUnits(Oil o, Water w, Rock r)
        {
            // The label texts are more than captions. Each Leave handler passes its label's text
            // to FileIO.CheckVal as the unit of the typed value, and to the converter when
            // restoring, so every string written here must be a unit name those calls accept.
            if (rbSIUnit.Checked)
            {
                // SI pressure and temperature labels take g's unit strings, while LoadData shows
                // o.Pres and o.Tres unconverted beneath them, and txtP_Leave and txtT_Leave
                // convert from these labels into o.PUnit and o.TUnit.
                lbPU.Text = g.PUnit; lbTU.Text = g.TUnit; lbPhiU.Text = r.PhiUnit;
                lbOSatU.Text = r.SatUnit; lbWSatU.Text = r.SatUnit; lbWSalU.Text = w.WsalUnit;
                // In SI, oil gravity is shown in g/cm3 after LoadData converts it from the stored
                // API value. This label and that conversion must change together.
                lbAreaU.Text = r.AreaUnit; lbThickU.Text = r.ThickUnit; lbOGravU.Text = "g/cm3";
                // Most SI labels reuse the objects' own unit strings, so most SI values are shown
                // as stored; oil gravity and the in-place volumes are the values converted.
                lbSGGravU.Text = o.GGravSepUnit; lbSGorU.Text = o.RsSepUnit;
                lbSepPU.Text = o.PSepUnit; lbSepTU.Text = o.TSepUnit;
                lbSGGravcU.Text = o.GGravSepUnit; lbBpPU.Text = o.PUnit; lbSatGorU.Text = o.RsUnit;
                lbTGorU.Text = o.RsUnit; lbOfvfU.Text = o.BoptUnit; lbWfvfU.Text = w.BwUnit;
                lbWgwrU.Text = w.RswUnit;
                lbGOU.Text = o.GsUnit; lbDGU.Text = o.GsUnit; lbGWU.Text = o.GsUnit;
                // These three must match the "hm3" target that LoadAllData converts r.Oip, r.Gip
                // and r.Wip into in SI.
                lbOipU.Text = "hm3"; lbGipU.Text = "hm3"; lbWipU.Text = "hm3";

            }

            else

            {
                // Imperial labels are fixed strings that must match the targets the load methods
                // convert into, for example "psia" here and in the UconvertNU calls for o.Pres,
                // o.PSep and o.Psat.
                lbPU.Text = "psia"; lbTU.Text = "F"; lbPhiU.Text = r.PhiUnit;
                lbOSatU.Text = r.SatUnit; lbWSatU.Text = r.SatUnit; lbWSalU.Text = w.WsalUnit;
                // Porosity, saturations, salinity and both formation volume factors keep the
                // objects' own units in both systems, and oil gravity keeps o.OGravUnit in
                // imperial, which is why the load methods show those values unconverted.
                lbAreaU.Text = "acre"; lbThickU.Text = "ft"; lbOGravU.Text = o.OGravUnit;
                lbSGGravU.Text = o.GGravSepUnit; lbSGorU.Text = "scf/stb";
                lbSepPU.Text = "psia"; lbSepTU.Text = "F";
                lbSGGravcU.Text = o.GGravSepUnit; lbBpPU.Text = "psia"; lbSatGorU.Text = "scf/stb";
                lbTGorU.Text = "scf/stb"; lbOfvfU.Text = o.BoptUnit; lbWfvfU.Text = w.BwUnit;
                lbWgwrU.Text = "scf/stb";

                // The oil and water storage-capacity labels name the "stb/acre*ft" unit that
                // LoadAllData converts r.Gsvo and r.Gsvw into.
                lbGOU.Text = "stb/acre*ft"; lbDGU.Text = "Mscf/acre*ft"; lbGWU.Text = "stb/acre*ft";
                // Gas in place is labelled Bscf while oil and water use MMstb, matching the
                // imperial targets in LoadAllData.
                lbOipU.Text = "MMstb"; lbGipU.Text = "Bscf"; lbWipU.Text = "MMstb";

            }
        }
        /// <summary>
        /// Refreshes the input boxes from the objects and blanks every result box. Every accepted
        /// edit calls this, so results from an earlier calculation are never shown beside inputs
        /// they were not computed from. The radio handlers treat a blank txtSGGravc as "no results
        /// yet".
        /// </summary>
        private void LoadData(Oil o, Water w, Rock r)
        {
            if (rbSIUnit.Checked)
            {
                // Reservoir pressure and temperature are shown with two decimals and porosity with
                // five, in both systems.
                txtP.Text = o.Pres.ToString("F2"); txtT.Text = o.Tres.ToString("F2"); txtPhi.Text = r.Phi.ToString("F5");
                // Water saturation is the master value. Oil saturation is derived again on every
                // load so the two sum to one; for example, Sw 0.35 gives So 0.65.
                r.So = 1-r.Sw;
                // Salinity uses format F0, so a stored 35000.4 shows as 35000; the stored value
                // keeps its decimals unless the user edits this box.
                txtSo.Text = r.So.ToString("F5"); txtSw.Text = r.Sw.ToString("F5"); txtWSal.Text = w.Wsal.ToString("F0");
                // Area uses four decimals here and three in the imperial branch below.
                txtArea.Text = r.Area.ToString("F4"); txtThick.Text = r.Thick.ToString("F2");
                // o.OGrav is read here as API gravity and converted for display. The imperial
                // branch shows it unconverted.
                txtOGrav.Text = (un.UconvertNU(o.OGrav, "api", "g/cm3")).ToString("F4"); txtSGGrav.Text = o.GGravSep.ToString("F4");
                // Separator gas-oil ratio keeps three decimals in SI; the imperial branch rounds
                // it to one.
                txtSepGor.Text = o.RsSep.ToString("F3"); txtSepP.Text = o.PSep.ToString("F2"); txtSepT.Text = o.TSep.ToString("F2");
                txtSGGravc.Text = ""; txtBpP.Text = ""; txtSatGor.Text = ""; txtTGor.Text = "";
                txtOfvf.Text = ""; txtWfvf.Text = ""; txtWgwr.Text = ""; txtGO.Text = ""; txtDG.Text = ""; txtGW.Text = "";
                txtOip.Text = ""; txtGip.Text = ""; txtWip.Text = "";
            }

            else
            {
                // Stored values keep their own units. In imperial mode each one is converted for
                // display only; for example, pressure goes from o.PUnit to psia. Each field always
                // uses the same number of decimals.
                double x = un.UconvertNU(o.Pres, o.PUnit, "psia"); txtP.Text = x.ToString("F2");
                // Temperature is converted from o.TUnit to "F", the text LoadUnits puts on lbTU in
                // imperial mode.
                x = un.UconvertNU(o.Tres, o.TUnit, "F"); txtT.Text = x.ToString("F2");
                // Porosity is shown without conversion because its label carries r.PhiUnit in both
                // systems.
                txtPhi.Text = r.Phi.ToString("F5");
                // Every load method derives So from Sw again, so a So value set on r directly is
                // replaced by 1 - Sw at the next refresh; for example Sw 0.2 with So 0.5 becomes
                // So 0.8.
                r.So = 1 - r.Sw;
                txtSo.Text = r.So.ToString("F5"); txtSw.Text = r.Sw.ToString("F5");
                txtWSal.Text = w.Wsal.ToString("F0");
                // Area and thickness are converted from the rock's own units into acre and ft,
                // matching lbAreaU and lbThickU.
                x = un.UconvertNU(r.Area, r.AreaUnit, "acre");
                txtArea.Text = x.ToString("F3"); x = un.UconvertNU(r.Thick, r.ThickUnit, "ft"); txtThick.Text = x.ToString("F2");
                // Oil gravity is not converted here because the imperial label is o.OGravUnit
                // itself.
                txtOGrav.Text = o.OGrav.ToString("F2"); txtSGGrav.Text = o.GGravSep.ToString("F4");
                // The separator gas-oil ratio goes from o.RsSepUnit to scf/stb and is rounded to
                // one decimal; for example 512.46 shows as 512.5.
                x = un.UconvertNU(o.RsSep, o.RsSepUnit, "scf/stb"); txtSepGor.Text = x.ToString("F1");
                // Separator pressure and temperature use o.PSepUnit and o.TSepUnit, which are kept
                // apart from the reservoir units o.PUnit and o.TUnit.
                x = un.UconvertNU(o.PSep, o.PSepUnit, "psia"); txtSepP.Text = x.ToString("F2");
                x = un.UconvertNU(o.TSep, o.TSepUnit, "F"); txtSepT.Text = x.ToString("F2");
                txtSGGravc.Text = ""; txtBpP.Text = ""; txtSatGor.Text = ""; txtTGor.Text = "";
                txtOfvf.Text = ""; txtWfvf.Text = ""; txtWgwr.Text = "";
                txtGO.Text = ""; txtDG.Text = ""; txtGW.Text = "";
                txtOip.Text = ""; txtGip.Text = ""; txtWip.Text = "";
            }

        }
        /// <summary>
        /// Shows the same inputs as LoadData plus every result held in the objects. It is called
        /// after r.OStorageCap so the result boxes match the current inputs.
        /// </summary>
        private void LoadAllData(Oil o, Water w, Rock r)
        {
            if (rbSIUnit.Checked)
            {
                // x is used only for the in-place conversions at the end of this branch.
                double x = 0;
                // The input part repeats the SI branch of LoadData, including the So = 1 - Sw
                // step, so the inputs look the same whether or not results are shown.
                txtP.Text = o.Pres.ToString("F2"); txtT.Text = o.Tres.ToString("F2"); txtPhi.Text = r.Phi.ToString("F5");
                r.So = 1 - r.Sw;
                txtSo.Text = r.So.ToString("F5"); txtSw.Text = r.Sw.ToString("F5"); txtWSal.Text = w.Wsal.ToString("F0");
                txtArea.Text = r.Area.ToString("F4"); txtThick.Text = r.Thick.ToString("F2");txtOGrav.Text = (un.UconvertNU(o.OGrav, "api", "g/cm3")).ToString("F4");
                txtSGGrav.Text = o.GGravSep.ToString("F4"); txtSepGor.Text = o.RsSep.ToString("F3");
                txtSepP.Text = o.PSep.ToString("F2"); txtSepT.Text = o.TSep.ToString("F2");
                // SI results are shown in the objects' own units, which are the units LoadUnits
                // puts on their labels.
                txtSGGravc.Text = o.RsGravCor.ToString("F4"); txtBpP.Text = o.Psat.ToString("F2"); txtSatGor.Text = o.Rspt.ToString("F3");
                // Total and saturated gas-oil ratios are shown with three decimals in SI and one
                // in imperial.
                txtTGor.Text = o.RsTot.ToString("F3");
                // w.Rspt and o.Rspt are different results: the water one fills txtWgwr and the oil
                // one fills txtSatGor.
                txtOfvf.Text = o.Bopt.ToString("F4"); txtWfvf.Text = w.Bwpt.ToString("F4"); txtWgwr.Text = w.Rspt.ToString("F3");
                // Storage capacities are shown without conversion under the o.GsUnit label that
                // LoadUnits sets for all three.
                txtGO.Text = r.Gsvo.ToString("F4"); txtDG.Text = r.Gsvg.ToString("F3"); txtGW.Text = r.Gsvw.ToString("F4");
                // In-place volumes are held in r.IpUnit and converted for display to hm3.
                x = un.UconvertNU(r.Oip, r.IpUnit, "hm3");
                // Gas in place goes to hm3 like oil and water, so lbGipU shows hm3 as well.
                txtOip.Text = x.ToString("F3"); x = un.UconvertNU(r.Gip, r.IpUnit, "hm3"); txtGip.Text = x.ToString("F3"); x = un.UconvertNU(r.Wip, r.IpUnit, "hm3");
                txtWip.Text = x.ToString("F3");
            }

            else
            {
                // The inputs repeat the imperial branch of LoadData; only the result part below
                // differs.
                double x = un.UconvertNU(o.Pres, o.PUnit, "psia"); txtP.Text = x.ToString("F2");
                x = un.UconvertNU(o.Tres, o.TUnit, "F"); txtT.Text = x.ToString("F2");
                txtPhi.Text = r.Phi.ToString("F5");
                r.So = 1 - r.Sw;
                txtSo.Text = r.So.ToString("F5"); txtSw.Text = r.Sw.ToString("F5");
                txtWSal.Text = w.Wsal.ToString("F0");
                x = un.UconvertNU(r.Area, r.AreaUnit, "acre");
                txtArea.Text = x.ToString("F3"); x = un.UconvertNU(r.Thick, r.ThickUnit, "ft"); txtThick.Text = x.ToString("F2");
                txtOGrav.Text = o.OGrav.ToString("F2"); txtSGGrav.Text = o.GGravSep.ToString("F4");
                x = un.UconvertNU(o.RsSep, o.RsSepUnit, "scf/stb"); txtSepGor.Text = x.ToString("F1");
                x = un.UconvertNU(o.PSep, o.PSepUnit, "psia"); txtSepP.Text = x.ToString("F2");
                x = un.UconvertNU(o.TSep, o.TSepUnit, "F"); txtSepT.Text = x.ToString("F2");
                // Corrected gas gravity is shown without conversion in both unit systems.
                txtSGGravc.Text = o.RsGravCor.ToString("F4");
                // Bubble-point pressure uses o.PUnit, like reservoir pressure, so both appear in
                // psia with two decimals.
                x = un.UconvertNU(o.Psat, o.PUnit, "psia"); txtBpP.Text = x.ToString("F2");
                // Saturated and total gas-oil ratios share o.RsUnit and are rounded to one
                // decimal; for example 812.36 shows as 812.4.
                x = un.UconvertNU(o.Rspt, o.RsUnit, "scf/stb"); txtSatGor.Text = x.ToString("F1");
                x = un.UconvertNU(o.RsTot, o.RsUnit, "scf/stb"); txtTGor.Text = x.ToString("F1");
                // The formation volume factors are also shown without conversion in both unit
                // systems.
                txtOfvf.Text = o.Bopt.ToString("F4"); txtWfvf.Text = w.Bwpt.ToString("F4");
                // The water gas ratio is converted from w.RsptUnit and keeps three decimals, more
                // than the oil ratios above.
                x = un.UconvertNU(w.Rspt, w.RsptUnit, "scf/stb"); txtWgwr.Text = x.ToString("F3");
                // Storage capacities are converted from r.GsvUnit to per acre-foot values for the
                // imperial display.
                x = un.UconvertNU(r.Gsvo, r.GsvUnit, "stb/acre*ft"); txtGO.Text = x.ToString("F2");
                // Dissolved gas storage is converted to Mft3/acre*ft with three decimals.
                x = un.UconvertNU(r.Gsvg, r.GsvUnit, "Mft3/acre*ft"); txtDG.Text = x.ToString("F3");
                // Water storage keeps four decimals, while oil storage keeps two.
                x = un.UconvertNU(r.Gsvw, r.GsvUnit, "stb/acre*ft"); txtGW.Text = x.ToString("F4");
                // Oil and water in place are shown in MMstb in imperial mode.
                x = un.UconvertNU(r.Oip, r.IpUnit, "MMstb"); txtOip.Text = x.ToString("F3");
                // Gas in place has the same source unit r.IpUnit as oil and water, but it is
                // converted to Bscf.
                x = un.UconvertNU(r.Gip, r.IpUnit, "Bscf"); txtGip.Text = x.ToString("F3");
                x = un.UconvertNU(r.Wip, r.IpUnit, "MMstb"); txtWip.Text = x.ToString("F3");
            }
        }


        // below performs radio button functions
        #region rbUnits Events
        private void rbSIUnit_CheckedChanged(object sender, EventArgs e)
        {
            // Switching units raises CheckedChanged on both buttons, one unchecking and one
            // checking, so both handlers reload the display. A blank txtSGGravc means nothing has
            // been calculated yet, so only the inputs are shown again; otherwise the results are
            // shown again as well.
            if (rbSIUnit.Checked)
            {
                UnitSys = 1;
                // The test reads the result box before any load runs. LoadData would blank it, so
                // the check must come before the load.
                if (txtSGGravc.Text == "")
                {
                    LoadUnits(o, w, r); LoadData(o, w, r);
                }
                else
                {
                    // LoadData blanks the results and LoadAllData then fills inputs and results
                    // again, so what stays on screen is LoadAllData's output.
                    LoadData(o, w, r); LoadAllData(o, w, r);
                }
            }
            else
            {
                // This branch runs when rbSIUnit has just been unchecked. The load methods then
                // take their imperial branches because they test rbSIUnit.Checked when they run.
                UnitSys = 0;
                if (txtSGGravc.Text == "")
                {
                    LoadUnits(o, w, r); LoadData(o, w, r);
                }
                else
                {
                    // LoadUnits comes first so the labels already name imperial units when
                    // LoadAllData converts into them.
                    LoadUnits(o, w, r); LoadAllData(o, w, r);
                }

            }
        }

        /// <summary>
        /// Mirrors the SI handler for the imperial button.
        /// </summary>
        private void rbOFUnit_CheckedChanged(object sender, EventArgs e)
        {
            if (rbOFUnit.Checked)
            {
                UnitSys = 0;
                if (txtSGGravc.Text == "")
                {
                    LoadUnits(o, w, r); LoadData(o, w, r);
                }
                else
                {
                    LoadUnits(o, w, r); LoadAllData(o, w, r);
                }
            }
            else
            {
                // Runs when the imperial button is unchecked, that is when SI has been chosen; the
                // load methods again pick their branch from rbSIUnit.Checked.
                UnitSys = 0;
                if (txtSGGravc.Text == "")
                {
                    LoadUnits(o, w, r); LoadData(o, w, r);
                }
                else
                {
                    LoadUnits(o, w, r); LoadAllData(o, w, r);
                }

            }
        }

        #endregion

        #region command buttons
        /// <summary>
        /// A mouse click moves focus to the button, so the Leave handler of the box being edited
        /// stores its value before the calculation reads the objects.
        /// </summary>
        private void btUpdate_Click(object sender, EventArgs e)
        {
            // The flag is cleared before each calculation, so every run starts with it false.
            r.IpFlag = false;
            // Computes the results from the inputs currently stored in the objects; LoadAllData
            // then shows them.
            r.OStorageCap(o, w, r);
            // LoadAllData rewrites the inputs too, taking them from the objects rather than from
            // the boxes.
            LoadAllData(o, w, r);
        }
        #endregion
        #endregion

        #region Reservoir (PVT) TextBox Events
        /// <summary>
        /// Every input Leave handler follows this pattern. It acts only when the user changed the
        /// text. Assigning Text from code resets Modified, so the refresh in LoadData does not
        /// start another round. The typed number is read in the unit shown in the label, converted
        /// to the stored unit and checked against the min and max. If reading or checking returns
        /// the null marker, the box goes back to the stored value shown in the label unit, and the
        /// object is left unchanged.
        /// </summary>
        private void txtP_Leave(object sender, EventArgs e)
        {
            if (txtP.Modified == true)
            {
                double xread = FileIO.ReadVal(txtP.Text);
                // Pressure is checked against o.PMin and o.PMax, which belong to the Oil object
                // even though the SI label comes from g.PUnit.
                double xx = FileIO.CheckVal(xread, lbPU.Text, o.PUnit, o.PMin, o.PMax);
                if (MathFns.IsValueNull(xread) || MathFns.IsValueNull(xx))
                {
                    // file gets defaults

                    double x = un.UconvertNU(o.Pres, o.PUnit, lbPU.Text);
                    // The stored pressure is converted from o.PUnit into the label's unit, so the
                    // restored text reads in the unit shown beside the box.
                    if (rbOFUnit.Checked)
                    {
                        txtP.Text = x.ToString("F2");
                    }
                    else
                    {
                        txtP.Text= x.ToString("F2");
                    }
                    // Returning before LoadData keeps the results of the last calculation on
                    // screen after a rejected entry.
                    return;
                }
                else
                {
                    // The value is stored in the object's own unit. LoadData then rewrites every
                    // input box in its display format and blanks the results.
                    o.Pres = xx;
                    LoadData(o, w, r);
                }
            }
        }

        private void txtT_Leave(object sender, EventArgs e)
        {
            if (txtT.Modified == true)
            {
                double xread = FileIO.ReadVal(txtT.Text);
                // Temperature is checked against o.TMin and o.TMax in o.TUnit, after conversion
                // from lbTU's unit.
                double xx = FileIO.CheckVal(xread, lbTU.Text, o.TUnit, o.TMin, o.TMax);
                if (MathFns.IsValueNull(xread) || MathFns.IsValueNull(xx))
                {
                   
                    // file gets defaults

                    double x = un.UconvertNU(o.Tres, o.TUnit, lbTU.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtT.Text = x.ToString("F2");
                    }
                    else
                    {
                        txtT.Text = x.ToString("F2");
                    }
                    return;
                }

                else
                {
                    // The accepted temperature is stored on the Oil object, and LoadData shows it
                    // again from there.
                    o.Tres = xx;
                    LoadData(o, w, r);
                }
            }
        }

        private void txtPhi_Leave(object sender, EventArgs e)
        {
            if (txtPhi.Modified == true)
            {

                double xread = FileIO.ReadVal(txtPhi.Text);
                // Porosity uses the rock's range r.PhiMin to r.PhiMax; its label carries r.PhiUnit
                // in both systems, so the typed value is read in the stored unit.
                double xx = FileIO.CheckVal(xread, lbPhiU.Text, r.PhiUnit, r.PhiMin, r.PhiMax);
                if (MathFns.IsValueNull(xread) || MathFns.IsValueNull(xx))
                {
                    // file gets defaults

                    double x = un.UconvertNU(r.Phi, r.PhiUnit, lbPhiU.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtPhi.Text = x.ToString("F5");
                    }
                    else
                    {
                        txtPhi.Text = x.ToString("F5");
                    }
                    return;
                }
                else
                {
                    r.Phi = xx;
                    LoadData(o, w, r);
                }
            }
        }

        private void txtSo_Leave(object sender, EventArgs e)
        {
            if (txtSo.Modified == true)
            {

                double xread = FileIO.ReadVal(txtSo.Text);
                // Both saturation boxes share r.SatMin and r.SatMax, so an So entry is checked
                // against the same range as Sw.
                double xx = FileIO.CheckVal(xread, lbOSatU.Text, r.SatUnit, r.SatMin, r.SatMax);
                if (MathFns.IsValueNull(xread) || MathFns.IsValueNull(xx))
                {
                    // file gets defaults

                    double x = un.UconvertNU(r.So, r.SatUnit, lbOSatU.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtSo.Text = x.ToString("F5");
                    }
                    else
                    {
                        txtSo.Text = x.ToString("F5");
                    }
                    return;
                }
                else
                {
                    r.So = xx;
                    // Keeps the two saturations summing to one. So 0.7 sets Sw to 0.3, and
                    // LoadData then derives So again from Sw.
                    r.Sw = 1 - r.So;
                    LoadData(o, w, r);
                }
            }
        }

        private void txtSw_Leave(object sender, EventArgs e)
        {
            if (txtSw.Modified == true)
            {

                double xread = FileIO.ReadVal(txtSw.Text);
                double xx = FileIO.CheckVal(xread, lbWSatU.Text, r.SatUnit, r.SatMin, r.SatMax);
                if (MathFns.IsValueNull(xread) || MathFns.IsValueNull(xx))
                {
                    // file gets defaults

                    double x = un.UconvertNU(r.Sw, r.SatUnit, lbOSatU.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtSw.Text = x.ToString("F5");
                    }
                    else
                    {
                        txtSw.Text = x.ToString("F5");
                    }
                    return;
                }

                else
                {
                    // Sw is stored as entered and So follows it, so LoadData shows So as 1 - Sw.
                    r.Sw = xx;
                    r.So = 1-r.Sw;
                    LoadData(o, w, r);
                }
            }
        }

        private void txtWSal_Leave(object sender, EventArgs e)
        {
            if (txtWSal.Modified == true)
            {

                double xread = FileIO.ReadVal(txtWSal.Text);
                // Salinity is checked in w.WsalUnit against w.WsalMin and w.WsalMax and stored on
                // the Water object.
                double xx = FileIO.CheckVal(xread, lbWSalU.Text, w.WsalUnit, w.WsalMin, w.WsalMax);
                if (MathFns.IsValueNull(xread) || MathFns.IsValueNull(xx))
                {
                    // file gets defaults

                    double x = un.UconvertNU(w.Wsal, w.WsalUnit, lbWSalU.Text);
                    if (rbOFUnit.Checked)
                    {
                        // Restored with no decimals, as LoadData shows it.
                        txtWSal.Text = x.ToString("F0");
                    }
                    else
                    {
                        txtWSal.Text = x.ToString("F0");
                    }
                    return;
                }

                else
                {
                    w.Wsal = xx;
                    LoadData(o, w, r);
                }
            }
        }
        #endregion

        #region TextBox Events

        private void txtArea_Leave(object sender, EventArgs e)
        {
            if (txtArea.Modified == true)
            {

                double xread = FileIO.ReadVal(txtArea.Text);
                // Area is read in acre in imperial mode or in r.AreaUnit in SI, then converted to
                // r.AreaUnit for the range check.
                double xx = FileIO.CheckVal(xread, lbAreaU.Text, r.AreaUnit, r.AreaMin, r.AreaMax);
                if (MathFns.IsValueNull(xread) || MathFns.IsValueNull(xx))
                {
                    // file gets defaults

                    object[] x = un.Uconvert(r.Area, r.AreaUnit, lbAreaU.Text);
                    // The converted value is element 1 of the array that Uconvert returns.
                    if (rbOFUnit.Checked)
                    {
                        txtArea.Text = Convert.ToDouble(x[1]).ToString("F1");
                    }
                    else
                    {
                        txtArea.Text = Convert.ToDouble(x[1]).ToString("F3");
                    }
                    return;
                }

                else
                {
                    // The accepted area replaces r.Area; LoadData then shows it again with the
                    // decimals of the current unit system.
                    r.Area = xx;
                    LoadData(o, w, r);
                }
            }
        }

        private void txtThick_Leave(object sender, EventArgs e)
        {
            if (txtThick.Modified == true)
            {

                double xread = FileIO.ReadVal(txtThick.Text);
                // Thickness follows the area pattern, including the array form of the restore
                // conversion.
                double xx = FileIO.CheckVal(xread, lbThickU.Text, r.ThickUnit, r.ThickMin, r.ThickMax);
                if (MathFns.IsValueNull(xread) || MathFns.IsValueNull(xx))
                {
                    // file gets defaults

                    object[] x = un.Uconvert(r.Thick, r.ThickUnit, lbThickU.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtThick.Text = Convert.ToDouble(x[1]).ToString("F2");
                    }
                    else
                    {
                        txtThick.Text = Convert.ToDouble(x[1]).ToString("F2");
                    }
                    return;
                }

                else
                {
                    r.Thick = xx;
                    LoadData(o, w, r);
                }
            }
        }

      

        private void txtOGrav_Leave(object sender, EventArgs e)
        {
            if (txtOGrav.Modified == true)
            {
             

                double xread = FileIO.ReadVal(txtOGrav.Text);
                // In SI this box holds g/cm3, as labelled in LoadUnits. CheckVal converts from
                // that unit to o.OGravUnit before the range check.
                double xx = FileIO.CheckVal(xread, lbOGravU.Text, o.OGravUnit, o.OGravMin, o.OGravMax);
                // A rejected gravity restores the stored value converted into the label's unit,
                // g/cm3 in SI or o.OGravUnit in imperial, with one decimal.
                if (MathFns.IsValueNull(xread) || MathFns.IsValueNull(xx))
                {
                    // file gets defaults

                    double x = un.UconvertNU(o.OGrav, o.OGravUnit, lbOGravU.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtOGrav.Text = x.ToString("F1");
                    }
                    else
                    {
                        txtOGrav.Text = x.ToString("F1");
                    }
                    return;
                }
                else
                {
                    // The stored value is in o.OGravUnit, the unit CheckVal converted into.
                    o.OGrav = xx;

                    LoadData(o, w, r);
                }
            }
        }

        private void txtSepGor_Leave(object sender, EventArgs e)
        {
            if (txtSepGor.Modified == true)
            {
                double xread = FileIO.ReadVal(txtSepGor.Text);
                // The separator ratio is checked in o.RsSepUnit against o.RsSepMin and o.RsSepMax.
                double xx = FileIO.CheckVal(xread, lbSGorU.Text, o.RsSepUnit, o.RsSepMin, o.RsSepMax);
                if (MathFns.IsValueNull(xread) || MathFns.IsValueNull(xx))
                {

                    // file gets defaults

                    double x = un.UconvertNU(o.RsSep, o.RsSepUnit, lbSGorU.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtSepGor.Text = x.ToString("F3");
                    }
                    else
                    {
                        txtSepGor.Text= x.ToString("F1");
                    }
                    return;
                }

                else
                {
                    o.RsSep = xx;
                    LoadData(o, w, r);
                }
            }
        }

        private void txtSepP_Leave(object sender, EventArgs e)
        {
            if (txtSepP.Modified == true)
            {

                double xread = FileIO.ReadVal(txtSepP.Text);
                // Separator pressure has its own range, o.PSepMin to o.PSepMax, kept apart from
                // the reservoir pressure range.
                double xx = FileIO.CheckVal(xread, lbSepPU.Text, o.PSepUnit, o.PSepMin, o.PSepMax);
                if (MathFns.IsValueNull(xread) || MathFns.IsValueNull(xx))
                {

                    // file gets defaults

                    double x = un.UconvertNU(o.PSep, o.PSepUnit, lbSepPU.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtSepP.Text = x.ToString("F2");
                    }
                    else
                    {
                        txtSepP.Text = x.ToString("F2");
                    }
                    return;
                }

                else
                {
                    o.PSep = xx;
                    LoadData(o, w, r);
                }
            }
        }

        private void txtSepT_Leave(object sender, EventArgs e)
        {
            if (txtSepT.Modified == true)
            {

                double xread = FileIO.ReadVal(txtSepT.Text);
                // Separator temperature likewise uses o.TSepMin and o.TSepMax.
                double xx = FileIO.CheckVal(xread, lbSepTU.Text, o.TSepUnit, o.TSepMin, o.TSepMax);
                if (MathFns.IsValueNull(xread) || MathFns.IsValueNull(xx))
                {

                    // file gets defaults

                    double x = un.UconvertNU(o.TSep, o.TSepUnit, lbSepTU.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtSepT.Text = x.ToString("F2");
                    }
                    else
                    {
                        txtSepT.Text = x.ToString("F2");
                    }
                    return;
                }

                else
                {
                    o.TSep = xx;
                    LoadData(o, w, r);
                }
            }
        }

        /// <summary>
        /// Wired to txtSGGrav's Leave event in InitializeComponent, despite the shorter name.
        /// </summary>
        private void txtGGrav_Leave(object sender, EventArgs e)
        {
            if (txtSGGrav.Modified == true)
            {

                double xread = FileIO.ReadVal(txtSGGrav.Text);
                // Gas gravity keeps o.GGravSepUnit as its label in both systems, so the typed
                // value is read in the stored unit either way.
                double xx = FileIO.CheckVal(xread, lbSGGravU.Text, o.GGravSepUnit, o.GGravSepMin, o.GGravSepMax);
                if (MathFns.IsValueNull(xread) || MathFns.IsValueNull(xx))
                {

                    // file gets defaults

                    double x = un.UconvertNU(o.GGravSep, o.GGravSepUnit, lbSGGravU.Text);
                    if (rbOFUnit.Checked)
                    {
                        txtSGGrav.Text = x.ToString("F4");
                    }
                    else
                    {
                        txtSGGrav.Text = x.ToString("F4");
                    }
                    return;
                }

                else
                {
                    o.GGravSep = xx;
                    LoadData(o, w, r);
                }
            }
        }

        private void txtN2f_Leave(object sender, EventArgs e)
        {
        }

        private void txtCO2f_Leave(object sender, EventArgs e)
        {
        }

        private void txtH2Sf_Leave(object sender, EventArgs e)
        {
        }
        #endregion

        #region Dispose
        /// <summary>
        /// components is disposed only when it has been assigned.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if ((disposing) && (components != null))
            {
                components.Dispose();
            }
            // base.Dispose runs on both the disposing and the finalizer paths and releases the
            // form together with the controls in its Controls collection.
            base.Dispose(disposing);
        }
        #endregion

        #region Control Layout

        /// <summary>
        /// The designer sets rbSIUnit.Checked before it attaches the CheckedChanged handler, so no
        /// handler runs during construction. A handler that fired here would reach LoadUnits while
        /// g, o, w and r are still null.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbSIUnit = new System.Windows.Forms.RadioButton();
            this.rbOFUnit = new System.Windows.Forms.RadioButton();

            this.txtWip = new System.Windows.Forms.TextBox();
            this.txtGip = new System.Windows.Forms.TextBox();
            this.txtOip = new System.Windows.Forms.TextBox();
            this.lbWipU = new System.Windows.Forms.Label();
            this.lbGipU = new System.Windows.Forms.Label();
            this.lbOipU = new System.Windows.Forms.Label();
            this.label33 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.txtThick = new System.Windows.Forms.TextBox();
            this.lbThickU = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.txtArea = new System.Windows.Forms.TextBox();
            this.lbAreaU = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lbGWU = new System.Windows.Forms.Label();
            this.lbDGU = new System.Windows.Forms.Label();
            this.lbGOU = new System.Windows.Forms.Label();
            this.lbWSalU = new System.Windows.Forms.Label();
            this.lbWSatU = new System.Windows.Forms.Label();
            this.lbOSatU = new System.Windows.Forms.Label();
            this.lbPhiU = new System.Windows.Forms.Label();
            this.lbTU = new System.Windows.Forms.Label();
            this.lbPU = new System.Windows.Forms.Label();
            this.txtDG = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtGW = new System.Windows.Forms.TextBox();
            this.txtGO = new System.Windows.Forms.TextBox();
            this.btUpdate = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.label36 = new System.Windows.Forms.Label();
            this.txtWSal = new System.Windows.Forms.TextBox();
            this.txtSw = new System.Windows.Forms.TextBox();
            this.txtSo = new System.Windows.Forms.TextBox();
            this.lbP10 = new System.Windows.Forms.Label();
            this.lbP8 = new System.Windows.Forms.Label();
            this.lbP6 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.txtPhi = new System.Windows.Forms.TextBox();
            this.txtT = new System.Windows.Forms.TextBox();
            this.txtP = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.label23 = new System.Windows.Forms.Label();
            this.lbP5 = new System.Windows.Forms.Label();
            this.lbP2 = new System.Windows.Forms.Label();
            this.lbP1 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtSepT = new System.Windows.Forms.TextBox();
            this.lbSepTU = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtSepP = new System.Windows.Forms.TextBox();
            this.lbSepPU = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.txtSepGor = new System.Windows.Forms.TextBox();
            this.lbSGorU = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.txtOGrav = new System.Windows.Forms.TextBox();
            this.lbOGravU = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtSGGrav = new System.Windows.Forms.TextBox();
            this.lbSGGravU = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSGGravc = new System.Windows.Forms.TextBox();
            this.lbSGGravcU = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.txtTGor = new System.Windows.Forms.TextBox();
            this.lbTGorU = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtBpP = new System.Windows.Forms.TextBox();
            this.lbBpPU = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtSatGor = new System.Windows.Forms.TextBox();
            this.lbSatGorU = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtOfvf = new System.Windows.Forms.TextBox();
            this.lbOfvfU = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtWfvf = new System.Windows.Forms.TextBox();
            this.lbWfvfU = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lbWgwrU = new System.Windows.Forms.Label();
            this.txtWgwr = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // rbSIUnit
            // 
            this.rbSIUnit.AutoSize = true;
            this.rbSIUnit.Checked = true;
            this.rbSIUnit.Location = new System.Drawing.Point(12, 12);
            this.rbSIUnit.Name = "rbSIUnit";
            this.rbSIUnit.Size = new System.Drawing.Size(62, 17);
            this.rbSIUnit.TabIndex = 1;
            this.rbSIUnit.TabStop = true;
            this.rbSIUnit.Text = "&SI Units";
            this.rbSIUnit.UseVisualStyleBackColor = true;
            this.rbSIUnit.CheckedChanged += new System.EventHandler(this.rbSIUnit_CheckedChanged);
            // 
            // rbOFUnit
            // 
            this.rbOFUnit.AutoSize = true;
            this.rbOFUnit.Location = new System.Drawing.Point(95, 12);
            this.rbOFUnit.Name = "rbOFUnit";
            this.rbOFUnit.Size = new System.Drawing.Size(88, 17);
            this.rbOFUnit.TabIndex = 2;
            this.rbOFUnit.TabStop = true;
            this.rbOFUnit.Text = "&Imperial Units";
            this.rbOFUnit.UseVisualStyleBackColor = true;
            this.rbOFUnit.CheckedChanged += new System.EventHandler(this.rbOFUnit_CheckedChanged);
            // 
            // txtWip
            // 
            this.txtWip.Location = new System.Drawing.Point(627, 407);
            this.txtWip.Name = "txtWip";
            this.txtWip.ReadOnly = true;
            this.txtWip.Size = new System.Drawing.Size(70, 20);
            this.txtWip.TabIndex = 271;
            this.txtWip.TabStop = false;
            // 
            // txtGip
            // 
            this.txtGip.Location = new System.Drawing.Point(627, 381);
            this.txtGip.Name = "txtGip";
            this.txtGip.ReadOnly = true;
            this.txtGip.Size = new System.Drawing.Size(70, 20);
            this.txtGip.TabIndex = 270;
            this.txtGip.TabStop = false;
            // 
            // txtOip
            // 
            this.txtOip.Location = new System.Drawing.Point(627, 355);
            this.txtOip.Name = "txtOip";
            this.txtOip.ReadOnly = true;
            this.txtOip.Size = new System.Drawing.Size(70, 20);
            this.txtOip.TabIndex = 268;
            this.txtOip.TabStop = false;
            // 
            // lbWipU
            // 
            this.lbWipU.AutoSize = true;
            this.lbWipU.Location = new System.Drawing.Point(529, 411);
            this.lbWipU.Name = "lbWipU";
            this.lbWipU.Size = new System.Drawing.Size(42, 13);
            this.lbWipU.TabIndex = 263;
            this.lbWipU.Text = "lbWipU";
            // 
            // lbGipU
            // 
            this.lbGipU.AutoSize = true;
            this.lbGipU.Location = new System.Drawing.Point(529, 385);
            this.lbGipU.Name = "lbGipU";
            this.lbGipU.Size = new System.Drawing.Size(39, 13);
            this.lbGipU.TabIndex = 262;
            this.lbGipU.Text = "lbGipU";
            // 
            // lbOipU
            // 
            this.lbOipU.AutoSize = true;
            this.lbOipU.Location = new System.Drawing.Point(529, 360);
            this.lbOipU.Name = "lbOipU";
            this.lbOipU.Size = new System.Drawing.Size(39, 13);
            this.lbOipU.TabIndex = 260;
            this.lbOipU.Text = "lbOipU";
            // 
            // label33
            // 
            this.label33.AutoSize = true;
            this.label33.Location = new System.Drawing.Point(350, 411);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(115, 13);
            this.label33.TabIndex = 255;
            this.label33.Text = "Water-in-Place Volume";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(350, 385);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(154, 13);
            this.label32.TabIndex = 254;
            this.label32.Text = "Dissolved Gas-in-Place Volume\r\n";
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(350, 359);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(98, 13);
            this.label30.TabIndex = 252;
            this.label30.Text = "Oil-in-Place Volume";
            // 
            // txtThick
            // 
            this.txtThick.Location = new System.Drawing.Point(254, 236);
            this.txtThick.Name = "txtThick";
            this.txtThick.Size = new System.Drawing.Size(70, 20);
            this.txtThick.TabIndex = 10;
            this.txtThick.Leave += new System.EventHandler(this.txtThick_Leave);
            // 
            // lbThickU
            // 
            this.lbThickU.AutoSize = true;
            this.lbThickU.Location = new System.Drawing.Point(176, 239);
            this.lbThickU.Name = "lbThickU";
            this.lbThickU.Size = new System.Drawing.Size(50, 13);
            this.lbThickU.TabIndex = 247;
            this.lbThickU.Text = "lbThickU";
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Location = new System.Drawing.Point(12, 239);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(56, 13);
            this.label18.TabIndex = 246;
            this.label18.Text = "Thickness";
            // 
            // txtArea
            // 
            this.txtArea.Location = new System.Drawing.Point(254, 212);
            this.txtArea.Name = "txtArea";
            this.txtArea.Size = new System.Drawing.Size(70, 20);
            this.txtArea.TabIndex = 9;
            this.txtArea.Leave += new System.EventHandler(this.txtArea_Leave);
            // 
            // lbAreaU
            // 
            this.lbAreaU.AutoSize = true;
            this.lbAreaU.Location = new System.Drawing.Point(176, 215);
            this.lbAreaU.Name = "lbAreaU";
            this.lbAreaU.Size = new System.Drawing.Size(45, 13);
            this.lbAreaU.TabIndex = 245;
            this.lbAreaU.Text = "lbAreaU";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(12, 215);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(29, 13);
            this.label16.TabIndex = 244;
            this.label16.Text = "Area";
            // 
            // lbGWU
            // 
            this.lbGWU.Location = new System.Drawing.Point(530, 311);
            this.lbGWU.Name = "lbGWU";
            this.lbGWU.Size = new System.Drawing.Size(80, 24);
            this.lbGWU.TabIndex = 237;
            this.lbGWU.Text = "lbGWU";
            // 
            // lbDGU
            // 
            this.lbDGU.Location = new System.Drawing.Point(530, 287);
            this.lbDGU.Name = "lbDGU";
            this.lbDGU.Size = new System.Drawing.Size(80, 24);
            this.lbDGU.TabIndex = 236;
            this.lbDGU.Text = "lbDGU";
            // 
            // lbGOU
            // 
            this.lbGOU.Location = new System.Drawing.Point(529, 263);
            this.lbGOU.Name = "lbGOU";
            this.lbGOU.Size = new System.Drawing.Size(80, 24);
            this.lbGOU.TabIndex = 234;
            this.lbGOU.Text = "lbGOU";
            // 
            // lbWSalU
            // 
            this.lbWSalU.Location = new System.Drawing.Point(176, 191);
            this.lbWSalU.Name = "lbWSalU";
            this.lbWSalU.Size = new System.Drawing.Size(59, 17);
            this.lbWSalU.TabIndex = 233;
            this.lbWSalU.Text = "lbWSalU";
            // 
            // lbWSatU
            // 
            this.lbWSatU.Location = new System.Drawing.Point(176, 167);
            this.lbWSatU.Name = "lbWSatU";
            this.lbWSatU.Size = new System.Drawing.Size(59, 17);
            this.lbWSatU.TabIndex = 232;
            this.lbWSatU.Text = "lbWSatU";
            // 
            // lbOSatU
            // 
            this.lbOSatU.Location = new System.Drawing.Point(176, 143);
            this.lbOSatU.Name = "lbOSatU";
            this.lbOSatU.Size = new System.Drawing.Size(59, 17);
            this.lbOSatU.TabIndex = 230;
            this.lbOSatU.Text = "lbOSatU";
            // 
            // lbPhiU
            // 
            this.lbPhiU.Location = new System.Drawing.Point(176, 119);
            this.lbPhiU.Name = "lbPhiU";
            this.lbPhiU.Size = new System.Drawing.Size(59, 17);
            this.lbPhiU.TabIndex = 229;
            this.lbPhiU.Text = "lbPhiU";
            // 
            // lbTU
            // 
            this.lbTU.Location = new System.Drawing.Point(176, 95);
            this.lbTU.Name = "lbTU";
            this.lbTU.Size = new System.Drawing.Size(57, 17);
            this.lbTU.TabIndex = 226;
            this.lbTU.Text = "lbTU";
            // 
            // lbPU
            // 
            this.lbPU.Location = new System.Drawing.Point(176, 72);
            this.lbPU.Name = "lbPU";
            this.lbPU.Size = new System.Drawing.Size(59, 17);
            this.lbPU.TabIndex = 225;
            this.lbPU.Text = "lbP";
            // 
            // txtDG
            // 
            this.txtDG.Location = new System.Drawing.Point(627, 284);
            this.txtDG.Name = "txtDG";
            this.txtDG.ReadOnly = true;
            this.txtDG.Size = new System.Drawing.Size(70, 20);
            this.txtDG.TabIndex = 224;
            this.txtDG.TabStop = false;
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(350, 287);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(170, 20);
            this.label1.TabIndex = 223;
            this.label1.Text = "Dissolved Gas Storage Capacity";
            // 
            // txtGW
            // 
            this.txtGW.Location = new System.Drawing.Point(627, 308);
            this.txtGW.Name = "txtGW";
            this.txtGW.ReadOnly = true;
            this.txtGW.Size = new System.Drawing.Size(70, 20);
            this.txtGW.TabIndex = 219;
            this.txtGW.TabStop = false;
            // 
            // txtGO
            // 
            this.txtGO.Location = new System.Drawing.Point(627, 260);
            this.txtGO.Name = "txtGO";
            this.txtGO.ReadOnly = true;
            this.txtGO.Size = new System.Drawing.Size(70, 20);
            this.txtGO.TabIndex = 217;
            this.txtGO.TabStop = false;
            // 
            // btUpdate
            // 
            this.btUpdate.Location = new System.Drawing.Point(12, 404);
            this.btUpdate.Name = "btUpdate";
            this.btUpdate.Size = new System.Drawing.Size(80, 25);
            this.btUpdate.TabIndex = 16;
            this.btUpdate.Text = "Update";
            this.btUpdate.UseVisualStyleBackColor = true;
            this.btUpdate.Click += new System.EventHandler(this.btUpdate_Click);
            // 
            // label38
            // 
            this.label38.Location = new System.Drawing.Point(350, 311);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(140, 20);
            this.label38.TabIndex = 216;
            this.label38.Text = "Water Storage Capacity";
            // 
            // label36
            // 
            this.label36.Location = new System.Drawing.Point(350, 263);
            this.label36.Name = "label36";
            this.label36.Size = new System.Drawing.Size(143, 20);
            this.label36.TabIndex = 214;
            this.label36.Text = "Oil Storage Capacity";
            // 
            // txtWSal
            // 
            this.txtWSal.Location = new System.Drawing.Point(254, 189);
            this.txtWSal.Name = "txtWSal";
            this.txtWSal.Size = new System.Drawing.Size(70, 20);
            this.txtWSal.TabIndex = 8;
            this.txtWSal.Leave += new System.EventHandler(this.txtWSal_Leave);
            // 
            // txtSw
            // 
            this.txtSw.Location = new System.Drawing.Point(254, 164);
            this.txtSw.Name = "txtSw";
            this.txtSw.Size = new System.Drawing.Size(70, 20);
            this.txtSw.TabIndex = 7;
            this.txtSw.Leave += new System.EventHandler(this.txtSw_Leave);
            // 
            // txtSo
            // 
            this.txtSo.Location = new System.Drawing.Point(254, 140);
            this.txtSo.Name = "txtSo";
            this.txtSo.Size = new System.Drawing.Size(70, 20);
            this.txtSo.TabIndex = 6;
            this.txtSo.Leave += new System.EventHandler(this.txtSo_Leave);
            // 
            // lbP10
            // 
            this.lbP10.Location = new System.Drawing.Point(12, 191);
            this.lbP10.Name = "lbP10";
            this.lbP10.Size = new System.Drawing.Size(75, 20);
            this.lbP10.TabIndex = 211;
            this.lbP10.Text = "Water Sal";
            // 
            // lbP8
            // 
            this.lbP8.Location = new System.Drawing.Point(12, 167);
            this.lbP8.Name = "lbP8";
            this.lbP8.Size = new System.Drawing.Size(76, 20);
            this.lbP8.TabIndex = 210;
            this.lbP8.Text = "Water Sat";
            // 
            // lbP6
            // 
            this.lbP6.Location = new System.Drawing.Point(12, 143);
            this.lbP6.Name = "lbP6";
            this.lbP6.Size = new System.Drawing.Size(59, 20);
            this.lbP6.TabIndex = 208;
            this.lbP6.Text = "Oil Sat";
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(633, 42);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(64, 20);
            this.label27.TabIndex = 206;
            this.label27.Text = "Value";
            // 
            // label28
            // 
            this.label28.Location = new System.Drawing.Point(538, 42);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(49, 20);
            this.label28.TabIndex = 205;
            this.label28.Text = "Units";
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(380, 42);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(102, 20);
            this.label29.TabIndex = 204;
            this.label29.Text = "Parameter";
            // 
            // txtPhi
            // 
            this.txtPhi.Location = new System.Drawing.Point(254, 116);
            this.txtPhi.Name = "txtPhi";
            this.txtPhi.Size = new System.Drawing.Size(70, 20);
            this.txtPhi.TabIndex = 5;
            this.txtPhi.Leave += new System.EventHandler(this.txtPhi_Leave);
            // 
            // txtT
            // 
            this.txtT.Location = new System.Drawing.Point(254, 92);
            this.txtT.Name = "txtT";
            this.txtT.Size = new System.Drawing.Size(70, 20);
            this.txtT.TabIndex = 4;
            this.txtT.Leave += new System.EventHandler(this.txtT_Leave);
            // 
            // txtP
            // 
            this.txtP.AcceptsTab = true;
            this.txtP.Location = new System.Drawing.Point(254, 68);
            this.txtP.Name = "txtP";
            this.txtP.Size = new System.Drawing.Size(70, 20);
            this.txtP.TabIndex = 3;
            this.txtP.Leave += new System.EventHandler(this.txtP_Leave);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(251, 41);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(63, 20);
            this.label24.TabIndex = 202;
            this.label24.Text = "Value";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(170, 42);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(43, 20);
            this.label23.TabIndex = 201;
            this.label23.Text = "Units";
            // 
            // lbP5
            // 
            this.lbP5.Location = new System.Drawing.Point(12, 119);
            this.lbP5.Name = "lbP5";
            this.lbP5.Size = new System.Drawing.Size(67, 20);
            this.lbP5.TabIndex = 200;
            this.lbP5.Text = "Porosity";
            // 
            // lbP2
            // 
            this.lbP2.Location = new System.Drawing.Point(12, 95);
            this.lbP2.Name = "lbP2";
            this.lbP2.Size = new System.Drawing.Size(99, 20);
            this.lbP2.TabIndex = 197;
            this.lbP2.Text = "Temperature";
            // 
            // lbP1
            // 
            this.lbP1.Location = new System.Drawing.Point(12, 72);
            this.lbP1.Name = "lbP1";
            this.lbP1.Size = new System.Drawing.Size(71, 20);
            this.lbP1.TabIndex = 196;
            this.lbP1.Text = "Pressure";
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(29, 42);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(82, 20);
            this.label17.TabIndex = 195;
            this.label17.Text = "Parameter";
            // 
            // txtSepT
            // 
            this.txtSepT.Location = new System.Drawing.Point(254, 356);
            this.txtSepT.Name = "txtSepT";
            this.txtSepT.Size = new System.Drawing.Size(70, 20);
            this.txtSepT.TabIndex = 15;
            this.txtSepT.Leave += new System.EventHandler(this.txtSepT_Leave);
            // 
            // lbSepTU
            // 
            this.lbSepTU.AutoSize = true;
            this.lbSepTU.Location = new System.Drawing.Point(176, 359);
            this.lbSepTU.Name = "lbSepTU";
            this.lbSepTU.Size = new System.Drawing.Size(49, 13);
            this.lbSepTU.TabIndex = 301;
            this.lbSepTU.Text = "lbSepTU";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(12, 359);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(116, 13);
            this.label15.TabIndex = 300;
            this.label15.Text = "Separator Temperature";
            // 
            // txtSepP
            // 
            this.txtSepP.Location = new System.Drawing.Point(254, 332);
            this.txtSepP.Name = "txtSepP";
            this.txtSepP.Size = new System.Drawing.Size(70, 20);
            this.txtSepP.TabIndex = 14;
            this.txtSepP.Leave += new System.EventHandler(this.txtSepP_Leave);
            // 
            // lbSepPU
            // 
            this.lbSepPU.AutoSize = true;
            this.lbSepPU.Location = new System.Drawing.Point(176, 335);
            this.lbSepPU.Name = "lbSepPU";
            this.lbSepPU.Size = new System.Drawing.Size(49, 13);
            this.lbSepPU.TabIndex = 299;
            this.lbSepPU.Text = "lbSepPU";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(12, 335);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(97, 13);
            this.label13.TabIndex = 298;
            this.label13.Text = "Separator Pressure";
            // 
            // txtSepGor
            // 
            this.txtSepGor.Location = new System.Drawing.Point(254, 308);
            this.txtSepGor.Name = "txtSepGor";
            this.txtSepGor.Size = new System.Drawing.Size(70, 20);
            this.txtSepGor.TabIndex = 13;
            this.txtSepGor.Leave += new System.EventHandler(this.txtSepGor_Leave);
            // 
            // lbSGorU
            // 
            this.lbSGorU.AutoSize = true;
            this.lbSGorU.Location = new System.Drawing.Point(176, 311);
            this.lbSGorU.Name = "lbSGorU";
            this.lbSGorU.Size = new System.Drawing.Size(47, 13);
            this.lbSGorU.TabIndex = 297;
            this.lbSGorU.Text = "lbSGorU";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 311);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(118, 13);
            this.label11.TabIndex = 296;
            this.label11.Text = "Separator Gas-Oil Ratio";
            // 
            // txtOGrav
            // 
            this.txtOGrav.Location = new System.Drawing.Point(254, 260);
            this.txtOGrav.Name = "txtOGrav";
            this.txtOGrav.Size = new System.Drawing.Size(70, 20);
            this.txtOGrav.TabIndex = 11;
            this.txtOGrav.Leave += new System.EventHandler(this.txtOGrav_Leave);
            // 
            // lbOGravU
            // 
            this.lbOGravU.AutoSize = true;
            this.lbOGravU.Location = new System.Drawing.Point(176, 263);
            this.lbOGravU.Name = "lbOGravU";
            this.lbOGravU.Size = new System.Drawing.Size(54, 13);
            this.lbOGravU.TabIndex = 295;
            this.lbOGravU.Text = "lbOGravU";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 263);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(114, 13);
            this.label8.TabIndex = 294;
            this.label8.Text = "Stock Tank Oil Gravity";
            // 
            // txtSGGrav
            // 
            this.txtSGGrav.Location = new System.Drawing.Point(254, 284);
            this.txtSGGrav.Name = "txtSGGrav";
            this.txtSGGrav.Size = new System.Drawing.Size(70, 20);
            this.txtSGGrav.TabIndex = 12;
            this.txtSGGrav.Leave += new System.EventHandler(this.txtGGrav_Leave);
            // 
            // lbSGGravU
            // 
            this.lbSGGravU.AutoSize = true;
            this.lbSGGravU.Location = new System.Drawing.Point(176, 287);
            this.lbSGGravU.Name = "lbSGGravU";
            this.lbSGGravU.Size = new System.Drawing.Size(61, 13);
            this.lbSGGravU.TabIndex = 287;
            this.lbSGGravU.Text = "lbSGGravU";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 287);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(111, 13);
            this.label5.TabIndex = 286;
            this.label5.Text = "Separator Gas Gravity";
            // 
            // txtSGGravc
            // 
            this.txtSGGravc.Location = new System.Drawing.Point(627, 68);
            this.txtSGGravc.Name = "txtSGGravc";
            this.txtSGGravc.ReadOnly = true;
            this.txtSGGravc.Size = new System.Drawing.Size(70, 20);
            this.txtSGGravc.TabIndex = 304;
            this.txtSGGravc.TabStop = false;
            // 
            // lbSGGravcU
            // 
            this.lbSGGravcU.AutoSize = true;
            this.lbSGGravcU.Location = new System.Drawing.Point(529, 72);
            this.lbSGGravcU.Name = "lbSGGravcU";
            this.lbSGGravcU.Size = new System.Drawing.Size(67, 13);
            this.lbSGGravcU.TabIndex = 303;
            this.lbSGGravcU.Text = "lbSGGravcU";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(350, 72);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(130, 13);
            this.label9.TabIndex = 302;
            this.label9.Text = "Separator Gas Gravity Cor";
            // 
            // txtTGor
            // 
            this.txtTGor.Location = new System.Drawing.Point(627, 140);
            this.txtTGor.Name = "txtTGor";
            this.txtTGor.ReadOnly = true;
            this.txtTGor.Size = new System.Drawing.Size(70, 20);
            this.txtTGor.TabIndex = 307;
            this.txtTGor.TabStop = false;
            // 
            // lbTGorU
            // 
            this.lbTGorU.AutoSize = true;
            this.lbTGorU.Location = new System.Drawing.Point(529, 143);
            this.lbTGorU.Name = "lbTGorU";
            this.lbTGorU.Size = new System.Drawing.Size(47, 13);
            this.lbTGorU.TabIndex = 306;
            this.lbTGorU.Text = "lbTGorU";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(350, 143);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(96, 13);
            this.label4.TabIndex = 305;
            this.label4.Text = "Total Gas-Oil Ratio";
            // 
            // txtBpP
            // 
            this.txtBpP.Location = new System.Drawing.Point(627, 92);
            this.txtBpP.Name = "txtBpP";
            this.txtBpP.ReadOnly = true;
            this.txtBpP.Size = new System.Drawing.Size(70, 20);
            this.txtBpP.TabIndex = 313;
            this.txtBpP.TabStop = false;
            // 
            // lbBpPU
            // 
            this.lbBpPU.AutoSize = true;
            this.lbBpPU.Location = new System.Drawing.Point(529, 95);
            this.lbBpPU.Name = "lbBpPU";
            this.lbBpPU.Size = new System.Drawing.Size(43, 13);
            this.lbBpPU.TabIndex = 312;
            this.lbBpPU.Text = "lbBpPU";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(350, 95);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(111, 13);
            this.label6.TabIndex = 311;
            this.label6.Text = "Bubble-Point Pressure";
            // 
            // txtSatGor
            // 
            this.txtSatGor.Location = new System.Drawing.Point(627, 115);
            this.txtSatGor.Name = "txtSatGor";
            this.txtSatGor.ReadOnly = true;
            this.txtSatGor.Size = new System.Drawing.Size(70, 20);
            this.txtSatGor.TabIndex = 310;
            this.txtSatGor.TabStop = false;
            // 
            // lbSatGorU
            // 
            this.lbSatGorU.AutoSize = true;
            this.lbSatGorU.Location = new System.Drawing.Point(529, 117);
            this.lbSatGorU.Name = "lbSatGorU";
            this.lbSatGorU.Size = new System.Drawing.Size(56, 13);
            this.lbSatGorU.TabIndex = 309;
            this.lbSatGorU.Text = "lbSatGorU";
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Location = new System.Drawing.Point(350, 119);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(118, 13);
            this.label20.TabIndex = 308;
            this.label20.Text = "Saturated Gas-Oil Ratio";
            // 
            // txtOfvf
            // 
            this.txtOfvf.Location = new System.Drawing.Point(627, 164);
            this.txtOfvf.Name = "txtOfvf";
            this.txtOfvf.ReadOnly = true;
            this.txtOfvf.Size = new System.Drawing.Size(70, 20);
            this.txtOfvf.TabIndex = 319;
            this.txtOfvf.TabStop = false;
            // 
            // lbOfvfU
            // 
            this.lbOfvfU.AutoSize = true;
            this.lbOfvfU.Location = new System.Drawing.Point(529, 167);
            this.lbOfvfU.Name = "lbOfvfU";
            this.lbOfvfU.Size = new System.Drawing.Size(43, 13);
            this.lbOfvfU.TabIndex = 318;
            this.lbOfvfU.Text = "lbOfvfU";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(350, 167);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(41, 13);
            this.label10.TabIndex = 317;
            this.label10.Text = "Oil FVF";
            // 
            // txtWfvf
            // 
            this.txtWfvf.Location = new System.Drawing.Point(627, 189);
            this.txtWfvf.Name = "txtWfvf";
            this.txtWfvf.ReadOnly = true;
            this.txtWfvf.Size = new System.Drawing.Size(70, 20);
            this.txtWfvf.TabIndex = 316;
            this.txtWfvf.TabStop = false;
            // 
            // lbWfvfU
            // 
            this.lbWfvfU.AutoSize = true;
            this.lbWfvfU.Location = new System.Drawing.Point(529, 191);
            this.lbWfvfU.Name = "lbWfvfU";
            this.lbWfvfU.Size = new System.Drawing.Size(46, 13);
            this.lbWfvfU.TabIndex = 315;
            this.lbWfvfU.Text = "lbWfvfU";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(350, 191);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(58, 13);
            this.label12.TabIndex = 314;
            this.label12.Text = "Water FVF";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(350, 216);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(136, 13);
            this.label2.TabIndex = 320;
            this.label2.Text = "Water Sol Gas-Water Ratio";
            // 
            // lbWgwrU
            // 
            this.lbWgwrU.AutoSize = true;
            this.lbWgwrU.Location = new System.Drawing.Point(529, 216);
            this.lbWgwrU.Name = "lbWgwrU";
            this.lbWgwrU.Size = new System.Drawing.Size(51, 13);
            this.lbWgwrU.TabIndex = 321;
            this.lbWgwrU.Text = "lbWgwrU";
            // 
            // txtWgwr
            // 
            this.txtWgwr.Location = new System.Drawing.Point(627, 212);
            this.txtWgwr.Name = "txtWgwr";
            this.txtWgwr.ReadOnly = true;
            this.txtWgwr.Size = new System.Drawing.Size(70, 20);
            this.txtWgwr.TabIndex = 322;
            this.txtWgwr.TabStop = false;
            // 
            // frmOilStoreCap
            // 
            this.AcceptButton = this.btUpdate;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(709, 439);
            this.Controls.Add(this.txtWgwr);
            this.Controls.Add(this.lbWgwrU);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtOfvf);
            this.Controls.Add(this.lbOfvfU);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtWfvf);
            this.Controls.Add(this.lbWfvfU);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtBpP);
            this.Controls.Add(this.lbBpPU);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtSatGor);
            this.Controls.Add(this.lbSatGorU);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtTGor);
            this.Controls.Add(this.lbTGorU);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtSGGravc);
            this.Controls.Add(this.lbSGGravcU);
            this.Controls.Add(this.label9);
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
            this.Controls.Add(this.txtSGGrav);
            this.Controls.Add(this.lbSGGravU);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtWip);
            this.Controls.Add(this.txtGip);
            this.Controls.Add(this.txtOip);
            this.Controls.Add(this.lbWipU);
            this.Controls.Add(this.lbGipU);
            this.Controls.Add(this.lbOipU);
            this.Controls.Add(this.label33);
            this.Controls.Add(this.label32);
            this.Controls.Add(this.label30);
            this.Controls.Add(this.txtThick);
            this.Controls.Add(this.lbThickU);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.txtArea);
            this.Controls.Add(this.lbAreaU);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.lbGWU);
            this.Controls.Add(this.lbDGU);
            this.Controls.Add(this.lbGOU);
            this.Controls.Add(this.lbWSalU);
            this.Controls.Add(this.lbWSatU);
            this.Controls.Add(this.lbOSatU);
            this.Controls.Add(this.lbPhiU);
            this.Controls.Add(this.lbTU);
            this.Controls.Add(this.lbPU);
            this.Controls.Add(this.txtDG);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtGW);
            this.Controls.Add(this.txtGO);
            this.Controls.Add(this.btUpdate);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.label36);
            this.Controls.Add(this.txtWSal);
            this.Controls.Add(this.txtSw);
            this.Controls.Add(this.txtSo);
            this.Controls.Add(this.lbP10);
            this.Controls.Add(this.lbP8);
            this.Controls.Add(this.lbP6);
            this.Controls.Add(this.label27);
            this.Controls.Add(this.label28);
            this.Controls.Add(this.label29);
            this.Controls.Add(this.txtPhi);
            this.Controls.Add(this.txtT);
            this.Controls.Add(this.txtP);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.label23);
            this.Controls.Add(this.lbP5);
            this.Controls.Add(this.lbP2);
            this.Controls.Add(this.lbP1);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.rbSIUnit);
            this.Controls.Add(this.rbOFUnit);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "frmOilStoreCap";
            this.Text = "Oil Reservoir Storage Capacity";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// rbSIUnit starts checked in the designer, so the form opens in SI. Both buttons sit
        /// directly on the form, which makes them one exclusive group.
        /// </summary>
        private System.Windows.Forms.RadioButton rbSIUnit;
        private System.Windows.Forms.RadioButton rbOFUnit;
        /// <summary>
        /// The result boxes are read-only, have no tab stop and no Leave handler, so their text
        /// changes only through LoadData and LoadAllData.
        /// </summary>
        private System.Windows.Forms.TextBox txtWip;
        private System.Windows.Forms.TextBox txtGip;
        private System.Windows.Forms.TextBox txtOip;
        /// <summary>
        /// Unit labels carry placeholder text from the designer, which LoadUnits replaces in the
        /// constructor.
        /// </summary>
        private System.Windows.Forms.Label lbWipU;
        private System.Windows.Forms.Label lbGipU;
        private System.Windows.Forms.Label lbOipU;
        /// <summary>
        /// Plain captions such as label33 are never changed at run time.
        /// </summary>
        private System.Windows.Forms.Label label33;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label30;
        /// <summary>
        /// Each input box, such as txtThick, has a Leave handler that stores an accepted value into
        /// one object field.
        /// </summary>
        private System.Windows.Forms.TextBox txtThick;
        private System.Windows.Forms.Label lbThickU;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox txtArea;
        private System.Windows.Forms.Label lbAreaU;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label lbGWU;
        private System.Windows.Forms.Label lbDGU;
        private System.Windows.Forms.Label lbGOU;
        private System.Windows.Forms.Label lbWSalU;
        private System.Windows.Forms.Label lbWSatU;
        private System.Windows.Forms.Label lbOSatU;
        private System.Windows.Forms.Label lbPhiU;
        private System.Windows.Forms.Label lbTU;
        private System.Windows.Forms.Label lbPU;
        private System.Windows.Forms.TextBox txtDG;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtGW;
        private System.Windows.Forms.TextBox txtGO;
        /// <summary>
        /// btUpdate is also the form's AcceptButton, so pressing Enter raises its Click.
        /// </summary>
        private System.Windows.Forms.Button btUpdate;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label36;
        private System.Windows.Forms.TextBox txtWSal;
        private System.Windows.Forms.TextBox txtSw;
        private System.Windows.Forms.TextBox txtSo;
        private System.Windows.Forms.Label lbP10;
        private System.Windows.Forms.Label lbP8;
        private System.Windows.Forms.Label lbP6;
        private System.Windows.Forms.Label label27;
        private System.Windows.Forms.Label label28;
        private System.Windows.Forms.Label label29;
        private System.Windows.Forms.TextBox txtPhi;
        private System.Windows.Forms.TextBox txtT;
        /// <summary>
        /// txtP has TabIndex 3, after the two radio buttons; the input boxes then run in order up
        /// to txtSepT at 15, with btUpdate at 16.
        /// </summary>
        private System.Windows.Forms.TextBox txtP;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Label lbP5;
        private System.Windows.Forms.Label lbP2;
        private System.Windows.Forms.Label lbP1;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtSepT;
        private System.Windows.Forms.Label lbSepTU;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox txtSepP;
        private System.Windows.Forms.Label lbSepPU;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.TextBox txtSepGor;
        private System.Windows.Forms.Label lbSGorU;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtOGrav;
        private System.Windows.Forms.Label lbOGravU;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtSGGrav;
        private System.Windows.Forms.Label lbSGGravU;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSGGravc;
        private System.Windows.Forms.Label lbSGGravcU;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtTGor;
        private System.Windows.Forms.Label lbTGorU;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtBpP;
        private System.Windows.Forms.Label lbBpPU;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtSatGor;
        private System.Windows.Forms.Label lbSatGorU;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.TextBox txtOfvf;
        private System.Windows.Forms.Label lbOfvfU;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtWfvf;
        private System.Windows.Forms.Label lbWfvfU;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lbWgwrU;
        /// <summary>
        /// The last of the result boxes. Like the others it is read-only; LoadAllData fills it with
        /// w.Rspt and LoadData blanks it.
        /// </summary>
        private System.Windows.Forms.TextBox txtWgwr;

        #endregion
    }
}
