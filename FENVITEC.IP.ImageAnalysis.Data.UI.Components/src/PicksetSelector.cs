/*
 * A user control with a drop-down of the image pick sets in a well's IImageAnalysisCollections and
 * a button that opens a pick-set management form. PopulateFromSettings rebuilds the drop-down and
 * keeps the selection by pick-set ID. That ID comes from the PickSet property when it was just
 * assigned, and otherwise from the current drop-down choice. If no ID matches, the first entry is
 * selected. Selection changes raise OnPickSetChanged with the chosen pick set or null, while the
 * stored PickSet is only refreshed from the drop-down by UpdateSettings. Nothing is listed until
 * Well is set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.UI.Components;
using FENVITEC.IP.API;
using FENVITEC.IP.UI.ViewManager;
using FENVITEC.IP.ImageAnalysis.Interfaces;


namespace FENVITEC.IP.ImageAnalysis.Data.UI.Components
{
    /// <summary>
    /// Provides a method of switching picksets whilst ignoring display 
    /// items (such as data type filters and palettes, etc)
    /// 
    /// Also provides functionality to manage picksets
    /// </summary>
    public class PicksetSelector : UserControl
    {
        public delegate void PickSetChanged(ImagePickSet pickSet);
        /// <summary>
        /// Raised from SelectedIndexChanged, so it also fires when repopulation changes the
        /// selection.
        /// </summary>
        public event PickSetChanged OnPickSetChanged;
        
        private IWell well;
        private ImagePickSet pickSet;

        /// <summary>
        /// Passed to the management form as its root path.
        /// </summary>
        private string rootPath = "";

        /// <summary>
        /// Constructor, just call the designer generated init method
        /// </summary>
        public PicksetSelector()
        {
            InitializeComponent();
        }

        #region Properties

        /// <summary>
        /// Get/set the well to manage within
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public IWell Well
        {
            get
            {
                return well;
            }
            set
            {
                well = value;
                // Rebuilds the list, keeping whatever pick set the drop-down currently shows if it
                // still exists.
                PopulateFromSettings();
            }
        }

        /// <summary>
        /// Get/set the pickset
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public ImagePickSet PickSet
        {
            get
            {
                return pickSet;
            }
            set
            {
                pickSet = value;
                // Passing true makes the rebuild select this pick set's ID rather than the
                // drop-down's current item.
                PopulateFromSettings(true);
            }
        }

        /// <summary>
        /// Load/Save path,  save is the rootpath for the manager
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string RootPath
        {
            get
            {
                return rootPath;
            }
            set
            {
                rootPath = value;
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Populates the control from the current settings
        /// </summary>
        public void PopulateFromSettings()
        {
            PopulateFromSettings(false);
        }

        private void PopulateFromSettings(bool pickSetChanged)
        {
            if (well != null)
            {
                // Guid.Empty stands for "nothing to reselect", leaving the first-item fallback to
                // choose.
                Guid selectedPicksetGuid = Guid.Empty;

                if ( pickSetChanged)
                {
                    if ( pickSet != null)
                    {
                        selectedPicksetGuid = pickSet.ID;
                    }
                }
                else if ( cbxPickSets.SelectedItem != null)
                {
                    selectedPicksetGuid = (cbxPickSets.SelectedItem as ImagePickSet).ID;
                }

                // Rebuilt from scratch so pick sets removed from the well disappear from the
                // drop-down.
                cbxPickSets.Items.Clear();
                foreach (ImagePickSet ips in well.Get<IImageAnalysisCollections>().ImagePickSets)
                {
                    cbxPickSets.Items.Add(ips);
                    if (ips.ID.Equals(selectedPicksetGuid))
                    {
                        // Assigning SelectedItem raises SelectedIndexChanged, which notifies
                        // OnPickSetChanged subscribers.
                        cbxPickSets.SelectedItem = ips;
                    }
                }

                // Fallback when no ID matched; e.g. with three pick sets and a null PickSet, the
                // first is chosen, and an empty well leaves nothing selected.
                if (cbxPickSets.SelectedItem == null && cbxPickSets.Items.Count > 0)
                {
                    cbxPickSets.SelectedItem = cbxPickSets.Items[0];
                }
            }
        }

        /// <summary>
        /// Update the settings to the UI
        /// </summary>
        public void UpdateSettings()
        {
            // With no well the stored pick set is left unchanged.
            if (well != null)
            {
                if (cbxPickSets.SelectedItem != null)
                {
                    pickSet = cbxPickSets.SelectedItem as ImagePickSet;
                }
                else
                {
                    pickSet = null;
                }
            }
        }

        #endregion

        #region Control Events

        /// <summary>
        /// pull up the picset management form
        /// </summary>
        private void btnManagePickSets_Click(object sender, EventArgs e)
        {
            // Opens the management form by type name with the well, a null and the root path as
            // arguments, then rebuilds the list, keeping the current choice by ID.
            FENVITEC.IP.UI.ViewManager.ViewManager.StartForm("FENVITEC.IP.ImageAnalysis.Data.UI.PickSetManagerForm, FENVITEC.IP.ImageAnalysis.Data.UI", "Display",
                        new object[] { well, null, rootPath } );
            PopulateFromSettings();
        }

        private void cbxPickSets_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Without subscribers the change is ignored; otherwise the chosen pick set, or null
            // for no selection, is passed on.
            if (OnPickSetChanged != null)
            {
                if (cbxPickSets.SelectedItem != null)
                {
                    OnPickSetChanged(cbxPickSets.SelectedItem as ImagePickSet);
                }
                else
                {
                    OnPickSetChanged(null );
                }
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposed in Dispose when it has been created.
        /// </summary>
        private IContainer components = null;
        private Label label4;
        private Button btnManagePickSets;
        private ComboBox cbxPickSets;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer-built layout; the drop-down is a DropDownList, so only existing pick sets can
        /// be chosen.
        /// </summary>
        private void InitializeComponent()
        {
            this.label4 = new System.Windows.Forms.Label();
            this.btnManagePickSets = new System.Windows.Forms.Button();
            this.cbxPickSets = new System.Windows.Forms.ComboBox();
            this.SuspendLayout();
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(47, 13);
            this.label4.TabIndex = 0;
            this.label4.Text = "&Pick Set";
            // 
            // btnManagePickSets
            // 
            this.btnManagePickSets.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.btnManagePickSets.Location = new System.Drawing.Point(197, 2);
            this.btnManagePickSets.Name = "btnManagePickSets";
            this.btnManagePickSets.Size = new System.Drawing.Size(75, 23);
            this.btnManagePickSets.TabIndex = 2;
            this.btnManagePickSets.Text = "&Manage";
            this.btnManagePickSets.UseVisualStyleBackColor = true;
            this.btnManagePickSets.Click += new System.EventHandler(this.btnManagePickSets_Click);
            // 
            // cbxPickSets
            // 
            this.cbxPickSets.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.cbxPickSets.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbxPickSets.FormattingEnabled = true;
            this.cbxPickSets.Location = new System.Drawing.Point(56, 3);
            this.cbxPickSets.Name = "cbxPickSets";
            this.cbxPickSets.Size = new System.Drawing.Size(135, 21);
            this.cbxPickSets.TabIndex = 1;
            this.cbxPickSets.SelectedIndexChanged += new System.EventHandler(this.cbxPickSets_SelectedIndexChanged);
            // 
            // PicksetSelector
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label4);
            this.Controls.Add(this.btnManagePickSets);
            this.Controls.Add(this.cbxPickSets);
            this.Name = "PicksetSelector";
            this.Size = new System.Drawing.Size(275, 28);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
