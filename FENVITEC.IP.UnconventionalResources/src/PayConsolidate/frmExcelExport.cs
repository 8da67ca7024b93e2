/*
 * Lets the user narrow the well, zone and parameter selections held in a shared PayData, choose SI
 * or imperial units and whether totals are included, then writes a zone summary to a spreadsheet
 * file. The constructor loads the three selected lists into checked list boxes with every entry
 * checked and sets the unit radio buttons from UnitSys. On Export the checked entries overwrite
 * the Selected lists in PayData. PayUtil then builds the summary, ReadForm supplies the save path,
 * and PayUtil writes the file, after which the user may open it. The unit radio handlers write
 * UnitSys straight into PayData.
 */
using FENVITEC.IP.LowPermTools;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace FENVITEC.IP.UnconventionalResources.PayConsolidate
{
    /// <summary>
    /// Summary description for frmExcelExport.
    /// </summary>
    public class frmExcelExport : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private Label label1;
        private RadioButton rbSIUnit;
        private RadioButton rbImUnit;
        private Label label2;
        private Label label3;
        private Button btExport;
        private Button btCancel;
        private CheckedListBox checkedListBox1;
        private CheckedListBox checkedListBox2;
        private CheckedListBox checkedListBox3;
        private CheckBox cbTotal;
        PayData data = new PayData();
        PayUtil pu = new PayUtil();
        ReadForm rf = new ReadForm();

        public frmExcelExport( PayData data )
        {
            InitializeComponent();

            // Keeping the caller's PayData means the unit choice and the narrowed lists made here
            // persist after the form closes.
            this.data = data;

            for( int i = 0; i < data.WellListSelected.Count; i++ )
            {
                string well = data.WellListSelected[i];
                checkedListBox1.Items.Add( well );
            }//End for i

            for( int i = 0; i < data.ZoneListSelected.Count; i++ )
            {
                string zone = data.ZoneListSelected[i];
                checkedListBox2.Items.Add( zone );
            }//End for i

            for( int i = 0; i < data.ParmListSelected.Count; i++ )
            {
                string parm = data.ParmListSelected[i];
                checkedListBox3.Items.Add( parm );
            }//End for i

            //select all wells to prepare for a complete export
            for( int i = 0; i < checkedListBox1.Items.Count; i++ )
            {
                checkedListBox1.SetItemChecked( i, true );
            }//End for i

            //select all zones to prepare for a complete export
            for( int i = 0; i < checkedListBox2.Items.Count; i++ )
            {
                checkedListBox2.SetItemChecked( i, true );
            }//End for i

            //select all parameters to prepare for a complete export
            for( int i = 0; i < checkedListBox3.Items.Count; i++ )
            {
                checkedListBox3.SetItemChecked( i, true );
            }//End for i

            // UnitSys 0 means SI and any other value imperial; the radio handlers write back only
            // 0 or 1.
            if( data.UnitSys == 0 )
            {
                rbSIUnit.Checked = true;
                rbImUnit.Checked = false;
            }
            else
            {
                rbSIUnit.Checked = false;
                rbImUnit.Checked = true;
            }

            checkedListBox1.Show();
            checkedListBox2.Show();
            checkedListBox3.Show();
        }


        private void btExport_Click( object sender, System.EventArgs e )
        {
            //wells

            data.WellListSelected.Clear();

            // WellListSelected was cleared just above, so it now holds only the checked wells; if
            // the zone or parameter check below stops the export, the wells already written stay
            // replaced.
            if( checkedListBox1.CheckedItems.Count != 0 )
            {
                //get user selected wells into WellList

                for( int i = 0; i < checkedListBox1.CheckedItems.Count; i++ )
                {
                    // These list boxes are unsorted, so the checked entries keep the order of the
                    // original Selected list.
                    data.WellListSelected.Add( checkedListBox1.CheckedItems[i].ToString() );
                }
            }//End if checkedListBox1.CheckedItems.Count != 0

            if( data.WellListSelected.Count == 0 )
            {
                MessageBox.Show( "You must select some wells before exporting.",
                    "Export to Spreadsheet",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation );
                return;
            }

            //zones

            data.ZoneListSelected.Clear();

            if( checkedListBox2.CheckedItems.Count != 0 )
            {
                for( int i = 0; i < checkedListBox2.CheckedItems.Count; i++ )
                {
                    // Zone and parameter names are trimmed; well names are kept as shown.
                    data.ZoneListSelected.Add( checkedListBox2.CheckedItems[i].ToString().Trim() );
                }
            }

            if( data.ZoneListSelected.Count == 0 )
            {
                MessageBox.Show( "You must select some zones before exporting.",
                    "Export to Spreadsheet",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation );
                return;
            }

            //parameters

            data.ParmListSelected.Clear();

            if( checkedListBox3.CheckedItems.Count != 0 )
            {
                for( int i = 0; i < checkedListBox3.CheckedItems.Count; i++ )
                {
                    data.ParmListSelected.Add( checkedListBox3.CheckedItems[i].ToString().Trim() );
                }
            }

            if( data.ParmListSelected.Count == 0 )
            {
                MessageBox.Show( "You must select some parameters before exporting.",
                    "Export to Spreadsheet",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Exclamation );
                return;
            }

            // The summary is built from the just-stored lists before a file is chosen, so it is
            // built even if the save dialog is then cancelled.
            pu.CreateZoneSummary( data, cbTotal.Checked );

            string initialDir = rf.GetInitialDir();

            string fileName = rf.SaveExcelFileName( initialDir );
            // A null name from the save dialog ends the export without writing.
            if( fileName == null )
                return;

            // Set before WriteZoneSummary, which receives only data and no path.
            pu.ExcelFile = fileName;

            Cursor.Current = Cursors.WaitCursor;
            bool status = pu.WriteZoneSummary( data );
            Cursor.Current = Cursors.Default;

            // A false result skips the success message with no notice; the form stays open either
            // way so the user can export again with other choices.
            if( status )
            {
                string message = "The output has been saved to the following file:\n\n";
                message += fileName + "\n\n";
                message += "Would you like to open this now?";

                DialogResult result;
                result = MessageBox.Show( message, "Export to Spreadsheet",
                    MessageBoxButtons.YesNo,
                    MessageBoxIcon.Question );

                if( result == DialogResult.Yes )
                {
                    Process.Start( fileName );
                }

            }

        }//End of btExport_Click


        /// <summary>
        /// Closing keeps any unit change already written to PayData by the radio handlers.
        /// </summary>
        private void btCancel_Click( object sender, System.EventArgs e )
        {
            Close();
        }

        /// <summary>
        /// CheckedChanged fires both for the button being checked and for the one being cleared, so
        /// the Checked test lets only the newly chosen button set UnitSys.
        /// </summary>
        private void rbSIUnit_CheckedChanged( object sender, System.EventArgs e )
        {
            if( rbSIUnit.Checked )
                data.UnitSys = 0;
        }

        private void rbImUnit_CheckedChanged( object sender, System.EventArgs e )
        {
            if( rbImUnit.Checked )
                data.UnitSys = 1;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if( components != null )
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            label1 = new Label();
            rbSIUnit = new RadioButton();
            rbImUnit = new RadioButton();
            label2 = new Label();
            label3 = new Label();
            btExport = new Button();
            btCancel = new Button();
            checkedListBox1 = new CheckedListBox();
            checkedListBox2 = new CheckedListBox();
            checkedListBox3 = new CheckedListBox();
            cbTotal = new CheckBox();
            SuspendLayout();
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new Point( 102, 43 );
            label1.Name = "label1";
            label1.Size = new Size( 47, 13 );
            label1.TabIndex = 1;
            label1.Text = "Well List";
            // 
            // rbSIUnit
            // 
            rbSIUnit.AutoSize = true;
            rbSIUnit.Checked = true;
            rbSIUnit.Location = new Point( 11, 12 );
            rbSIUnit.Name = "rbSIUnit";
            rbSIUnit.Size = new Size( 62, 17 );
            rbSIUnit.TabIndex = 1;
            rbSIUnit.TabStop = true;
            rbSIUnit.Text = "&SI Units";
            rbSIUnit.UseVisualStyleBackColor = true;
            rbSIUnit.CheckedChanged += rbSIUnit_CheckedChanged;
            // 
            // rbImUnit
            // 
            rbImUnit.AutoSize = true;
            rbImUnit.Location = new Point( 119, 12 );
            rbImUnit.Name = "rbImUnit";
            rbImUnit.Size = new Size( 88, 17 );
            rbImUnit.TabIndex = 2;
            rbImUnit.TabStop = true;
            rbImUnit.Text = "&Imperial Units";
            rbImUnit.UseVisualStyleBackColor = true;
            rbImUnit.CheckedChanged += rbImUnit_CheckedChanged;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new Point( 353, 43 );
            label2.Name = "label2";
            label2.Size = new Size( 51, 13 );
            label2.TabIndex = 4;
            label2.Text = "Zone List";
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new Point( 587, 43 );
            label3.Name = "label3";
            label3.Size = new Size( 74, 13 );
            label3.TabIndex = 6;
            label3.Text = "Parameter List";
            // 
            // btExport
            // 
            btExport.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btExport.Location = new Point( 299, 387 );
            btExport.Name = "btExport";
            btExport.Size = new Size( 75, 24 );
            btExport.TabIndex = 7;
            btExport.Text = "E&xport";
            btExport.UseVisualStyleBackColor = true;
            btExport.Click += btExport_Click;
            // 
            // btCancel
            // 
            btCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Left;
            btCancel.DialogResult = DialogResult.Cancel;
            btCancel.Location = new Point( 380, 387 );
            btCancel.Name = "btCancel";
            btCancel.Size = new Size( 75, 24 );
            btCancel.TabIndex = 8;
            btCancel.Text = "Cancel";
            btCancel.UseVisualStyleBackColor = true;
            btCancel.Click += btCancel_Click;
            // 
            // checkedListBox1
            // 
            checkedListBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            checkedListBox1.FormattingEnabled = true;
            checkedListBox1.Location = new Point( 10, 62 );
            checkedListBox1.Name = "checkedListBox1";
            checkedListBox1.Size = new Size( 240, 319 );
            checkedListBox1.TabIndex = 4;
            // 
            // checkedListBox2
            // 
            checkedListBox2.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left;
            checkedListBox2.FormattingEnabled = true;
            checkedListBox2.Location = new Point( 256, 62 );
            checkedListBox2.Name = "checkedListBox2";
            checkedListBox2.Size = new Size( 240, 319 );
            checkedListBox2.TabIndex = 5;
            // 
            // checkedListBox3
            // 
            checkedListBox3.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            checkedListBox3.FormattingEnabled = true;
            checkedListBox3.Location = new Point( 502, 62 );
            checkedListBox3.Name = "checkedListBox3";
            checkedListBox3.Size = new Size( 240, 319 );
            checkedListBox3.TabIndex = 6;
            // 
            // cbTotal
            // 
            cbTotal.AutoSize = true;
            cbTotal.Checked = true;
            cbTotal.CheckState = CheckState.Checked;
            cbTotal.Location = new Point( 264, 12 );
            cbTotal.Name = "cbTotal";
            cbTotal.Size = new Size( 88, 17 );
            cbTotal.TabIndex = 3;
            cbTotal.Text = "&Total Results";
            cbTotal.UseVisualStyleBackColor = true;
            // 
            // frmExcelExport
            // 
            AcceptButton = btExport;
            AutoScaleDimensions = new SizeF( 6F, 13F );
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btCancel;
            ClientSize = new Size( 754, 417 );
            Controls.Add( cbTotal );
            Controls.Add( checkedListBox3 );
            Controls.Add( checkedListBox2 );
            Controls.Add( checkedListBox1 );
            Controls.Add( btCancel );
            Controls.Add( btExport );
            Controls.Add( label3 );
            Controls.Add( label2 );
            Controls.Add( rbImUnit );
            Controls.Add( rbSIUnit );
            Controls.Add( label1 );
            Name = "frmExcelExport";
            ShowIcon = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Export to Spreadsheet";
            ResumeLayout( false );
            PerformLayout();

        }
        #endregion
    }
}
