/*
 * Lets the user pick wells from a sorted, checkable list of well names and, after a Yes/No
 * confirmation, deletes each picked well from the shared PayData through PayUtil. The constructor
 * keeps the caller's PayData object and loads its WellNameList. The Delete handler maps each
 * checked name back to its uwi by position, so WellNameList and UwiList must stay parallel.
 */
using FENVITEC.IP.LowPermTools;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENVITEC.IP.UnconventionalResources.PayConsolidate
{
    /// <summary>
    /// Summary description for frmDeleteWells.
    /// </summary>
    public class frmDeleteWells : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components;
        private CheckedListBox checkedListBox1;
        private Button btnDelete;
        private Button btnCancel;
        private Button btSelectAll;
        private Button btSelectNone;

        PayData data = new PayData();
        PayUtil pu = new PayUtil();

        public frmDeleteWells( PayData data )
        {
            InitializeComponent();

            // The caller's object replaces the default instance, so deletions made here are seen
            // by the caller.
            this.data = data;

            for( int i = 0; i < data.WellNameList.Count; i++ )
            {
                string description = data.WellNameList[i];
                checkedListBox1.Items.Add( description, false );
            }

            checkedListBox1.Show();
        }

        private void btnDelete_Click( object sender, System.EventArgs e )
        {

            // With nothing checked the click does nothing and shows no message.
            if( checkedListBox1.CheckedItems.Count == 0 )
                return;

            string message

                = checkedListBox1.CheckedItems.Count.ToString()

                + " Wells have been selected for deletion! Proceed with delete?";

            // Button2 makes No the default, so pressing Enter does not delete.
            DialogResult result = MessageBox.Show( message, "",

                MessageBoxButtons.YesNo,

                MessageBoxIcon.Question,

                MessageBoxDefaultButton.Button2
            );

            if( result == DialogResult.Yes )
            {
                for( int i = 0; i < checkedListBox1.CheckedItems.Count; i++ )
                {
                    string description = checkedListBox1.CheckedItems[i].ToString();

                    // The list box is sorted, so its positions don't match WellNameList; the name
                    // is searched instead, and IndexOf returns the first match, so a repeated name
                    // resolves to the first well's uwi.
                    int j = data.WellNameList.IndexOf( description );

                    string uwi = data.UwiList[j];

                    pu.DeleteWell( data, uwi );

                    data.DataSaved = false;
                }//End For i

                // Answering No leaves the form open with the checks kept; only Yes deletes and
                // closes.
                Close();
            }

        }//End of btnDelete_Click


        private void btnCancel_Click( object sender, System.EventArgs e )
        {
            Close();
        }

        /// <summary>
        /// Select All and Select None only change check marks; nothing is deleted until Delete is
        /// confirmed.
        /// </summary>
        private void btSelectAll_Click( object sender, EventArgs e )
        {
            for( int idx = 0; idx < checkedListBox1.Items.Count; idx++ )
            {
                checkedListBox1.SetItemChecked( idx, true );
            }
        }

        private void btSelectNone_Click( object sender, EventArgs e )
        {
            for( int idx = 0; idx < checkedListBox1.Items.Count; idx++ )
            {
                checkedListBox1.SetItemChecked( idx, false );
            }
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
            checkedListBox1 = new CheckedListBox();
            btnDelete = new Button();
            btnCancel = new Button();
            btSelectAll = new Button();
            btSelectNone = new Button();
            SuspendLayout();
            // 
            // checkedListBox1
            // 
            checkedListBox1.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            checkedListBox1.CheckOnClick = true;
            checkedListBox1.FormattingEnabled = true;
            checkedListBox1.Location = new Point( 12, 12 );
            checkedListBox1.Name = "checkedListBox1";
            checkedListBox1.ScrollAlwaysVisible = true;
            checkedListBox1.Size = new Size( 410, 259 );
            checkedListBox1.Sorted = true;
            checkedListBox1.TabIndex = 0;
            // 
            // btnDelete
            // 
            btnDelete.Anchor = AnchorStyles.Bottom;
            btnDelete.Location = new Point( 12, 283 );
            btnDelete.Name = "btnDelete";
            btnDelete.Size = new Size( 98, 24 );
            btnDelete.TabIndex = 1;
            btnDelete.Text = "&Delete";
            btnDelete.UseVisualStyleBackColor = true;
            btnDelete.Click += btnDelete_Click;
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom;
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Location = new Point( 324, 283 );
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size( 98, 24 );
            btnCancel.TabIndex = 2;
            btnCancel.Text = "Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += btnCancel_Click;
            // 
            // btSelectAll
            // 
            btSelectAll.Anchor = AnchorStyles.Bottom;
            btSelectAll.Location = new Point( 116, 283 );
            btSelectAll.Name = "btSelectAll";
            btSelectAll.Size = new Size( 98, 24 );
            btSelectAll.TabIndex = 3;
            btSelectAll.Text = "Select &All";
            btSelectAll.UseVisualStyleBackColor = true;
            btSelectAll.Click += btSelectAll_Click;
            // 
            // btSelectNone
            // 
            btSelectNone.Anchor = AnchorStyles.Bottom;
            btSelectNone.Location = new Point( 220, 283 );
            btSelectNone.Name = "btSelectNone";
            btSelectNone.Size = new Size( 98, 24 );
            btSelectNone.TabIndex = 4;
            btSelectNone.Text = "Select &None";
            btSelectNone.UseVisualStyleBackColor = true;
            btSelectNone.Click += btSelectNone_Click;
            // 
            // frmDeleteWells
            // 
            AutoScaleDimensions = new SizeF( 6F, 13F );
            AutoScaleMode = AutoScaleMode.Font;
            CancelButton = btnCancel;
            ClientSize = new Size( 434, 316 );
            Controls.Add( btSelectNone );
            Controls.Add( btSelectAll );
            Controls.Add( btnCancel );
            Controls.Add( btnDelete );
            Controls.Add( checkedListBox1 );
            Name = "frmDeleteWells";
            ShowIcon = false;
            StartPosition = FormStartPosition.Manual;
            Text = "Select Wells to be Deleted";
            ResumeLayout( false );

        }
        #endregion
    }
}
