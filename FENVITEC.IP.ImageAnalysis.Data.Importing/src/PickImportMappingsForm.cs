/*
 * Runs a modal dialog in which the user maps imported source strings to the palette data types of
 * a pick set, and returns the edited mappings. Display stores the caller's mappings and pick set
 * in fields before ShowDialog, because the Load handler reads them. The Load handler fills a
 * name-keyed lookup and a data-type table from the palette template, then a mapping table that the
 * grid edits through a combo column bound to the data-type table. On OK the grid rows are turned
 * back into mappings through the lookup; Cancel makes Display return null. Open and Save read and
 * write mapping files through ImportMappingsSerialization and remember the last folder used.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO;

using FENVITEC.IP.Services;
using FENVITEC.IP.UI.Services.Interfaces;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;

using FENVITEC.IP.ImageAnalysis.Data;
using FENVITEC.IP.ImageAnalysis.Data.Palette;
using FENVITEC.IP.ImageAnalysis.Data.Importing;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Palette.UI.ViewModels;

namespace FENVITEC.IP.ImageAnalysis.Data.Importing
{
    public class PickImportMappingsForm : Form
    {
        #region Enumerations

        /// <summary>
        /// Chooses which help topic the Help button and the form's help request show.
        /// </summary>
        public enum CallingForm
        {
            ImportFromCurves,
            ImportFromGrid
        };

        #endregion
        #region Member Variables

        /// <summary>
        /// Holds the caller's mappings until OK is clicked, then the mappings rebuilt from the
        /// grid, which Display returns.
        /// </summary>
        private ImportMappings mappings = new ImportMappings();
        private ImagePickSet pickSet;
        private CallingForm callingFrom;
        private DataSet dataSet = new DataSet();
        private DataTable mappingTable = new DataTable();
        private DataTable dataTypeTable = new DataTable();
        /// <summary>
        /// Every palette data type keyed by name, filled in the Load handler. PopulateMappings uses
        /// it to check that a mapping's type still exists, and GetMappingsFromGrid uses it to turn
        /// a chosen name back into its DataTypeInfo.
        /// </summary>
        private ImportMappings lookup = new ImportMappings();
        private ICurve dipTypeCurve;

        private IContainer components;
        private Button btnCancel;
        private Button btnOK;
        private DataGridView dataGrid;
        private ErrorProvider errorProvider;
        private DataGridViewTextBoxColumn clmSource;
        private DataGridViewComboBoxColumn clmDataType;
        private ToolStrip toolStrip;
        private ToolStripButton btnClear;
        private ToolStripSeparator toolStripSeparator;
        private ToolStripButton btnHelp;
        private ToolStripButton btnOpen;
        private ToolStripButton btnSave;
        private OpenFileDialog openFileDialog;
        private SaveFileDialog saveFileDialog;

        #endregion
        #region Construction

        public PickImportMappingsForm()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #endregion
        #region Static Methods

        /// <summary>
        /// Returns the edited mappings when the dialog closes with OK, otherwise null. The using
        /// block disposes the form only after the result has been read from it.
        /// </summary>
        public static ImportMappings Display(ImportMappings mappings, ICurve typeCurve, ImagePickSet pickSet, CallingForm callingFrom)
        {
            using (PickImportMappingsForm dlg = new PickImportMappingsForm())
            {
                dlg.mappings = mappings;
                dlg.pickSet = pickSet;
                dlg.callingFrom = callingFrom;
                dlg.dipTypeCurve = typeCurve;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    return dlg.mappings;
                }
                else
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Same as the other overload, but leaves dipTypeCurve unset.
        /// </summary>
        public static ImportMappings Display(ImportMappings mappings, ImagePickSet pickSet, CallingForm callingFrom)
        {
            using (PickImportMappingsForm dlg = new PickImportMappingsForm())
            {
                dlg.mappings = mappings;
                dlg.pickSet = pickSet;
                dlg.callingFrom = callingFrom;

                if (dlg.ShowDialog() == DialogResult.OK)
                {
                    return dlg.mappings;
                }
                else
                {
                    return null;
                }
            }
        }
        #endregion
        #region Event Handlers

        private void PickImportMappingsForm_Load(object sender, EventArgs e)
        {
            object[] values = new object[3];

            dataTypeTable.Columns.Add("Name");
            dataTypeTable.Columns.Add("Type", typeof(long));
            dataTypeTable.Columns.Add("UserDefined", typeof(bool));

            dataSet.Tables.Add(dataTypeTable);

            mappingTable.Columns.Add("Source Value");
            mappingTable.Columns.Add("Data Type");
            mappingTable.Columns.Add("Type", typeof(long));
            mappingTable.Columns.Add("UserDefined", typeof(bool));

            dataSet.Tables.Add(mappingTable);

            // This constructor creates constraints, so each data-type Name must be unique and a
            // mapping row's Data Type must be null or a name in dataTypeTable. This is why
            // PopulateMappings writes DBNull for types it cannot match.
            DataRelation relTable = new DataRelation("PickBase", dataTypeTable.Columns[0], mappingTable.Columns[1]);
            dataTypeTable.ChildRelations.Add(relTable);

            PaletteDataTypeHelper helper = new PaletteDataTypeHelper();

            List<DataTypeInfo> dataTypes = helper.GetPaletteDataTypes(pickSet.PaletteTemplate);
            foreach (DataTypeInfo info in dataTypes)
            {
                lookup.Add(info.Name, info);

                DataRow row = dataTypeTable.NewRow();

                values[0] = info.Name;
                values[1] = (long)info.DataType;
                values[2] = info.UserDefined;

                row.ItemArray = values;
                dataTypeTable.Rows.Add(row);
            }

            // Sort by name
            dataTypeTable.DefaultView.Sort = "Name ASC";

            #region Mappings

            // Must run after the data-type loop, because it reads both lookup and dataTypeTable.
            PopulateMappings(mappings);

            #endregion

            // initialize the data grid
            dataGrid.AutoGenerateColumns = false;
            dataGrid.DataSource = mappingTable;

            // Index 1 is clmDataType, following the designer's column order. The combo stores and
            // shows the type name, matching the text in the "Data Type" column.
            DataGridViewComboBoxColumn c = (DataGridViewComboBoxColumn)dataGrid.Columns[1];
            c.DataSource = dataTypeTable;
            c.DisplayMember = "Name";
            c.ValueMember = "Name";

            ((DataGridViewTextBoxColumn)dataGrid.Columns[0]).DataPropertyName = "Source Value";
            ((DataGridViewComboBoxColumn)dataGrid.Columns[1]).DataPropertyName = "Data Type";

            // set the dialog file paths
            if (openFileDialog.InitialDirectory == "")
            {
                // Runs only while no folder has been set, so the dialogs start in the application
                // profile folder.
                openFileDialog.InitialDirectory = ServiceContainer.Instance.GetService<IFilePath>().ApplicationProfilePath;
                saveFileDialog.InitialDirectory = openFileDialog.InitialDirectory;
            }
        }

        /// <summary>
        /// Replaces all grid rows with the given mappings. A pair whose type name is in lookup
        /// keeps that type. Otherwise the type is left null unless the source key itself equals a
        /// type name, ignoring case. Example: key "Fault" with a null value, and a palette type
        /// "fault", gives a row ("Fault", "fault").
        /// </summary>
        private void PopulateMappings(ImportMappings mappings)
        {
            mappingTable.Rows.Clear();
            object[] values = new object[4];

            foreach (KeyValuePair<string, DataTypeInfo> pair in mappings)
            {
                if (pair.Value != null && lookup.ContainsKey(pair.Value.Name))
                {
                    DataRow row = mappingTable.NewRow();
                    values[0] = pair.Key;
                    values[1] = pair.Value.Name;
                    values[2] = (long)pair.Value.DataType;
                    values[3] = pair.Value.UserDefined;

                    row.ItemArray = values;
                    mappingTable.Rows.Add(row);
                }
                else
                {
                    DataRow row = mappingTable.NewRow();
                    values[0] = pair.Key;
                    values[1] = DBNull.Value;
                    values[2] = DBNull.Value;
                    values[3] = DBNull.Value;

                    // Fallback match of the source key against each type name, stopping at the
                    // first hit.
                    foreach (DataRow r in dataTypeTable.Rows)
                    {
                        if (string.Compare(pair.Key.ToLower(), r.ItemArray[0].ToString().ToLower()) == 0)
                        {
                            values[1] = r.ItemArray[0];
                            values[2] = (long)r.ItemArray[1];
                            values[3] = r.ItemArray[2];
                            break;
                        }
                    }
                    row.ItemArray = values;
                    mappingTable.Rows.Add(row);
                }
            }
        }

        /// <summary>
        /// Orders two data types by name with the culture-sensitive string CompareTo.
        /// </summary>
        private int SortDataTypes(DataTypeInfo one, DataTypeInfo two)
        {
            return one.Name.ToString().CompareTo(two.Name.ToString());
        }

        /// <summary>
        /// btnOK has DialogResult OK, so this handler runs before the dialog closes and Display
        /// then returns the rebuilt mappings.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            mappings = GetMappingsFromGrid();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Drops the cell edit in progress. btnCancel has CausesValidation off, so row
            // validation cannot stop the dialog from closing.
            dataGrid.CancelEdit();
        }

        /// <summary>
        /// Keeps only rows that have both a source value and a data type, resolving the type name
        /// through lookup. Example: row ("Top", "Horizon") adds "Top" mapped to lookup["Horizon"].
        /// A row with no type chosen is left out.
        /// </summary>
        private ImportMappings GetMappingsFromGrid()
        {
            // update the grid
            CommitEdits();

            ImportMappings importMappings = new ImportMappings();

            foreach (DataRow row in mappingTable.Rows)
            {
                if (!DBNull.Value.Equals(row.ItemArray[0]) && !DBNull.Value.Equals(row.ItemArray[1]))
                {
                    DataTypeInfo dti = lookup[row.ItemArray[1].ToString()];

                    if (dti != null)
                    {
                        importMappings.Add(row.ItemArray[0].ToString(), dti);
                    }
                }
            }

            return importMappings;
        }

        /// <summary>
        /// Makes sure the row being edited reaches mappingTable before it is read. It ends the cell
        /// edit, then moves the current cell to a neighbouring row and back. Example: current row 2
        /// with 5 grid rows moves to row 3, then returns to row 2. With only row 0, neither branch
        /// runs and the cell is simply set again.
        /// </summary>
        private void CommitEdits()
        {
            dataGrid.EndEdit();

            if (dataGrid.CurrentCell != null)
            {
                int row = dataGrid.CurrentCell.RowIndex;

                // Rows.Count also counts the grid's blank new-row line, because AllowUserToAddRows
                // keeps its default.
                if (dataGrid.Rows.Count - 1 > row)
                {
                    dataGrid.CurrentCell = dataGrid.Rows[row + 1].Cells[0];
                }
                else if (row != 0)
                {
                    dataGrid.CurrentCell = dataGrid.Rows[row - 1].Cells[0];
                }
                dataGrid.CurrentCell = dataGrid.Rows[row].Cells[0];
            }
        }

        /// <summary>
        /// Checks only rows the user has changed. A blank or duplicate source value sets e.Cancel,
        /// which keeps the user on that row; both warnings can appear for one row.
        /// </summary>
        private void dataGrid_RowValidating(object sender, DataGridViewCellCancelEventArgs e)
        {
            try
            {
                if (dataGrid.IsCurrentRowDirty)
                {
                    if (dataGrid.CurrentRow != null)
                    {
                        if (dataGrid.CurrentRow.Cells[0].Value == null || dataGrid.CurrentRow.Cells[0].Value.ToString().Trim() == "")
                        {
                            MessageBox.Show("Source Value cannot be blank.", "Blank Source Value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                        }

                        if (IsDuplicateSourceValue(dataGrid.CurrentRow))
                        {
                            MessageBox.Show("The Source Value \"" + dataGrid.CurrentRow.Cells[0].Value.ToString() + "\" is already in use.", "Duplicate Source Value", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                            e.Cancel = true;
                        }
                    }
                }

                dataGrid.InvalidateRow(e.RowIndex);
            }
            catch (IndexOutOfRangeException)
            {
                dataGrid.InvalidateRow(e.RowIndex);
            }
        }

        /// <summary>
        /// Counts grid rows with the same source text, ignoring case, including the row itself. A
        /// count above 1 therefore means another row shares it. Example: "Top" and "TOP" give a
        /// count of 2, so the row is a duplicate.
        /// </summary>
        private bool IsDuplicateSourceValue(DataGridViewRow row)
        {
            if (row.Cells[0].Value != null)
            {
                int count = 0;
                foreach (DataGridViewRow value in dataGrid.Rows)
                {
                    if (value.Cells[0].Value != null)
                    {
                        if (value.Cells[0].Value.ToString().ToLower() == row.Cells[0].Value.ToString().ToLower())
                        {
                            count++;
                        }
                    }
                }
                return (count > 1);
            }
            return false;
        }

        private void btnHelp_Click(object sender, EventArgs e)
        {
            // ImportFromCurves shows the pick-mapping topic; any other caller gets the
            // pivot-mapping topic.
            if (callingFrom == CallingForm.ImportFromCurves)
            {
                ServiceContainer.Instance.GetService<IShowHelp>().Display(HelpLinks.PickImportMappings);
            }
            else
            {
                ServiceContainer.Instance.GetService<IShowHelp>().Display(HelpLinks.PivotImportMappings);
            }
        }

        private void PickImportMappingsForm_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            if (callingFrom == CallingForm.ImportFromCurves)
            {
                ServiceContainer.Instance.GetService<IShowHelp>().Display(HelpLinks.PickImportMappings);
            }
            else
            {
                ServiceContainer.Instance.GetService<IShowHelp>().Display(HelpLinks.PivotImportMappings);
            }
        }

        #endregion

        /// <summary>
        /// Removes only the mapping rows; the data-type list and lookup stay as they are.
        /// </summary>
        private void btnClear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Are you sure you want to clear the mappings?", "Clear Mappings", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.Yes)
            {
                mappingTable.Rows.Clear();
            }
        }

        /// <summary>
        /// Loaded mappings replace the grid rows and are matched against this palette exactly as in
        /// PopulateMappings.
        /// </summary>
        private void btnOpen_Click(object sender, EventArgs e)
        {
            if (openFileDialog.ShowDialog() == DialogResult.OK)
            {
                string filename = openFileDialog.FileName;

                UpdateFileDialogs(filename);

                ImportMappings importMappings = ImportMappingsSerialization.LoadMappings(filename);
                PopulateMappings(importMappings);
            }
        }

        /// <summary>
        /// The save dialog appears only when the grid yields at least one complete mapping; with
        /// none, nothing happens.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            ImportMappings importMappings = GetMappingsFromGrid();

            if (importMappings.Count > 0)
            {
                if (saveFileDialog.ShowDialog() == DialogResult.OK)
                {
                    string filename = saveFileDialog.FileName;

                    UpdateFileDialogs(filename);

                    ImportMappingsSerialization.SaveMappings(importMappings, filename);
                }
            }
        }

        /// <summary>
        /// The next Open starts in the last file's folder with no name filled in, and Save offers
        /// the same folder and file name.
        /// </summary>
        private void UpdateFileDialogs(string filename)
        {
            openFileDialog.InitialDirectory = Path.GetDirectoryName(filename);
            openFileDialog.FileName = "";

            saveFileDialog.InitialDirectory = Path.GetDirectoryName(filename);
            saveFileDialog.FileName = Path.GetFileName(filename);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// The grid's column order, Source then Data Type, fixes the indexes 0 and 1 used by the
        /// Load handler and the validation code.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            this.btnCancel = new Button();
            this.btnOK = new Button();
            this.dataGrid = new DataGridView();
            this.clmSource = new DataGridViewTextBoxColumn();
            this.clmDataType = new DataGridViewComboBoxColumn();
            this.errorProvider = new ErrorProvider(this.components);
            this.toolStrip = new ToolStrip();
            this.btnClear = new ToolStripButton();
            this.toolStripSeparator = new ToolStripSeparator();
            this.btnHelp = new ToolStripButton();
            this.btnOpen = new ToolStripButton();
            this.btnSave = new ToolStripButton();
            this.openFileDialog = new OpenFileDialog();
            this.saveFileDialog = new SaveFileDialog();
            ((ISupportInitialize)(this.dataGrid)).BeginInit();
            ((ISupportInitialize)(this.errorProvider)).BeginInit();
            this.toolStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnCancel.CausesValidation = false;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new Point(285, 271);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.btnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.btnOK.Location = new Point(204, 271);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 23);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new EventHandler(this.btnOK_Click);
            // 
            // dataGrid
            // 
            this.dataGrid.AllowUserToResizeRows = false;
            this.dataGrid.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            this.dataGrid.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGrid.Columns.AddRange(new DataGridViewColumn[] {
            this.clmSource,
            this.clmDataType});
            this.dataGrid.Location = new Point(12, 28);
            this.dataGrid.Name = "dataGrid";
            this.dataGrid.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGrid.Size = new Size(348, 237);
            this.dataGrid.TabIndex = 0;
            this.dataGrid.RowValidating += new DataGridViewCellCancelEventHandler(this.dataGrid_RowValidating);
            // 
            // clmSource
            // 
            this.clmSource.HeaderText = "Source Value";
            this.clmSource.Name = "clmSource";
            this.clmSource.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // clmDataType
            // 
            this.clmDataType.HeaderText = "Data Type";
            this.clmDataType.MaxDropDownItems = 25;
            this.clmDataType.Name = "clmDataType";
            this.clmDataType.Width = 185;
            // 
            // errorProvider
            // 
            this.errorProvider.BlinkStyle = ErrorBlinkStyle.NeverBlink;
            this.errorProvider.ContainerControl = this;
            // 
            // toolStrip
            // 
            this.toolStrip.GripStyle = ToolStripGripStyle.Hidden;
            this.toolStrip.Items.AddRange(new ToolStripItem[] {
            this.btnClear,
            this.toolStripSeparator,
            this.btnHelp,
            this.btnOpen,
            this.btnSave});
            this.toolStrip.Location = new Point(12, 0);
            this.toolStrip.Name = "toolStrip";
            this.toolStrip.RenderMode = ToolStripRenderMode.System;
            this.toolStrip.Size = new Size(348, 25);
            this.toolStrip.TabIndex = 21;
            this.toolStrip.Text = "toolStrip";
            // 
            // btnClear
            // 
            this.btnClear.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnClear.Image = Properties.Resources.Clear;
            this.btnClear.ImageTransparentColor = Color.Magenta;
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(23, 22);
            this.btnClear.Text = "Clear Mappings";
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            // 
            // toolStripSeparator
            // 
            this.toolStripSeparator.Name = "toolStripSeparator";
            this.toolStripSeparator.Size = new Size(6, 25);
            // 
            // btnHelp
            // 
            this.btnHelp.Alignment = ToolStripItemAlignment.Right;
            this.btnHelp.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnHelp.Image = Properties.Resources.Help;
            this.btnHelp.ImageTransparentColor = Color.Magenta;
            this.btnHelp.Name = "btnHelp";
            this.btnHelp.Size = new Size(23, 22);
            this.btnHelp.Text = "Help";
            this.btnHelp.ToolTipText = "Help";
            this.btnHelp.Click += new EventHandler(this.btnHelp_Click);
            // 
            // btnOpen
            // 
            this.btnOpen.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnOpen.Image = Properties.Resources.Open;
            this.btnOpen.ImageTransparentColor = Color.Magenta;
            this.btnOpen.Name = "btnOpen";
            this.btnOpen.Size = new Size(23, 22);
            this.btnOpen.Text = "Open Mappings File";
            this.btnOpen.Click += new EventHandler(this.btnOpen_Click);
            // 
            // btnSave
            // 
            this.btnSave.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.btnSave.Image = Properties.Resources.Save;
            this.btnSave.ImageTransparentColor = Color.Magenta;
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(23, 22);
            this.btnSave.Text = "Save Mappings";
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            // 
            // openFileDialog
            // 
            this.openFileDialog.DefaultExt = "pim";
            this.openFileDialog.Filter = "Pick Import Mappings|*.pim|All files|*.*";
            this.openFileDialog.Title = "Open Mappings File";
            // 
            // saveFileDialog
            // 
            this.saveFileDialog.DefaultExt = "pim";
            this.saveFileDialog.FileName = "Pick Import Mappings.pim";
            this.saveFileDialog.Filter = "Pick Import Mappings|*.pim|All files|*.*";
            this.saveFileDialog.Title = "Save Mappings";
            // 
            // PickImportMappingsForm
            // 
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(372, 306);
            this.Controls.Add(this.toolStrip);
            this.Controls.Add(this.dataGrid);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.btnCancel);
            this.Font = new Font("Tahoma", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new Size(380, 340);
            this.Name = "PickImportMappingsForm";
            this.Padding = new Padding(12, 0, 12, 0);
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Show;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Pick Data Type Import Mappings";
            this.Load += new EventHandler(this.PickImportMappingsForm_Load);
            this.HelpRequested += new HelpEventHandler(this.PickImportMappingsForm_HelpRequested);
            ((ISupportInitialize)(this.dataGrid)).EndInit();
            ((ISupportInitialize)(this.errorProvider)).EndInit();
            this.toolStrip.ResumeLayout(false);
            this.toolStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
