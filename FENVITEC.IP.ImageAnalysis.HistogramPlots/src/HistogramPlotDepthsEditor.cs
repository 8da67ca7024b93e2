/*
 * Lets a user switch zone-based analysis on or off for histogram plot settings and choose which
 * zones take part. Initialise stores the settings and fills the controls from them, and
 * UpdateSettings writes the control state back, so Initialise must run first. The checkbox enables
 * the zone panel. Each checkbox change, item check or list validation re-checks that at least one
 * zone is ticked while zones are on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FENVITEC.IP.API;


namespace FENVITEC.IP.ImageAnalysis.HistogramPlots
{
    public partial class HistogramPlotDepthsEditor : UserControl
    {


        /// <summary>
        /// Compared against each zone set's display name after trimming and lower-casing both
        /// sides, so "ImageAnalysis" also matches " imageanalysis ".
        /// </summary>
        private string zoneSetName = "ImageAnalysis";

        protected HistogramPlotSettings settings;
        


        public HistogramPlotDepthsEditor()
        {
            InitializeComponent();
        }

        public void Initialise(HistogramPlotSettings settings)
        {

            this.settings = settings;

            //Set up our zone list
            PopulateFromSettings();
        }

      
        public virtual void PopulateFromSettings()
        {
            if(settings != null && settings.Well != null)
                {
                    //Setup Zones
                    IZoneSet zoneSetToBeUsed = null;
                    // The loop does not stop at a match, so if several zone sets match, the last
                    // one is used; if none match, the list keeps whatever ZoneSet it already had.
                    foreach (IZoneSet zoneSet in settings.Well.ZoneSets)
                    {
                        if (zoneSet.DisplayName.Trim().ToLower().Equals(zoneSetName.Trim().ToLower()))
                        {
                            zoneSetToBeUsed = zoneSet;
                        }
                    }
                    if(zoneSetToBeUsed != null)
                        zoneList.ZoneSet = zoneSetToBeUsed;

                    chkZones.Checked = settings.UseZones;
                    zonePanel.Enabled = settings.UseZones;
                    // Only zone indices are handed to the list; an empty ActiveZones leaves the
                    // list's current selection unchanged.
                    if (settings.ActiveZones.Count > 0)
                    {
                        List<int> zones = new List<int>();
                        foreach (IZone zone in settings.ActiveZones)
                        {
                            zones.Add(zone.ZoneIndex);
                        }

                        zoneList.SelectedZoneNumbers = zones;

                    }

                    
                }
           
        }

        public virtual void UpdateSettings()
        {

            this.ValidateChildren();

            //Did we change
            if(settings.UseZones != chkZones.Checked || chkZones.Checked == true)
            {
                settings.Dirty = true;
                settings.HistogramValid = false;
                
            }

            if (chkZones.Checked)
            {
                settings.UseZones = true;
                List<IZone> zones = new List<IZone>();
                foreach (IZone zone in zoneList.SelectedZones)
                {
                   zones.Add(zone);
                }
                settings.ActiveZones = zones;
            }
            else
            {
                // ActiveZones is left as it was when zones are turned off.
                settings.UseZones = false;
            }

            
        }



        #region Zone Selection Handling
            
        private void chkZones_CheckedChanged(object sender, EventArgs e)
        {
            if(chkZones.Checked)
            {
                zonePanel.Enabled = true;
               
            }
            else
            {
                zonePanel.Enabled = false;
               
            }

            ValidateZoneSelection();
        }

       

        private void listZones_Validating(object sender, CancelEventArgs e)
        {
            ValidateZoneSelection();
        }

        private void ValidateZoneSelection()
        {
            // Clearing first makes an earlier error disappear once zones are turned off or at
            // least one zone is checked.
            errorProvider1.SetError(zonePanel, "");
            //If we use zones, there should be some actually selected
            if (chkZones.Checked && zoneList.CheckedItems.Count == 0)
            {
                errorProvider1.SetError(zonePanel, "No zones are selected");
            }

        }

        private void listZones_ItemChecked(object sender, ItemCheckedEventArgs e)
        {
            ValidateZoneSelection();
        }


        #endregion

    }
}
