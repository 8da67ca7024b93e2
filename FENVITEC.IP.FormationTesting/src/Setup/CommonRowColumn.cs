/*
 * Gives a grid column whose cells show text but are edited through a drop-down list, and writes
 * the chosen list item into a property of the row's bound object. When editing starts, the cell
 * fills the combo box from the column's DataSource, or from the list
 * ReflectionHelper.BindPropertyAsObject gives for the current row object and DataSourceProperty,
 * and stores that list back on the column. When the cell value is set, the combo's SelectedIndex
 * picks the matching item from the column's DataSource, and ReflectionHelper.BindToProperty puts
 * it in the property named by Property. The grid's DataSource must be a BindingSource and its
 * editing control a ComboBox, since both are cast without checks.
 */
using FENVITEC.IP.UI.WinForms.Components.Helpers;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FENVITEC.IP.FormationTesting.Setup
{
    public class CommonRowColumn : System.Windows.Forms.DataGridViewColumn
    {
        /// <summary>
        /// Name of the property on the current row object that receives the chosen item in
        /// SetValue.
        /// </summary>
        public string Property;
        /// <summary>
        /// List the combo is filled from; when DataSourceProperty is set, editing overwrites it
        /// each time, so it matches the items of the last edit.
        /// </summary>
        public object DataSource = null;
        /// <summary>
        /// When not null, the list is read per row from this property of the current row object
        /// instead of being a fixed DataSource.
        /// </summary>
        public string DataSourceProperty = null;
        /// <summary>
        /// True only when the third constructor gets a non-null create handler.
        /// </summary>
        public bool AddCreateOption;
        public EventHandler Create;
        public CommonRowColumn(string property, object dataSource)
            : base(new CommonRowComboCell())
        {
            Property = property;
            AddCreateOption = false;
            DataSource = dataSource;
        }

        public CommonRowColumn(string property, string dataSourceProperty)
            : base(new CommonRowComboCell())
        {
            Property = property;
            AddCreateOption = false;
            DataSourceProperty = dataSourceProperty;
        }

        /// <summary>
        /// Clone uses this constructor, so AddCreateOption in a copy depends on whether Create is
        /// null.
        /// </summary>
        public CommonRowColumn(string property, object dataSource, EventHandler create)
            : base(new CommonRowComboCell())
        {
            Property = property;
            AddCreateOption = create != null;
            Create = create;
            DataSource = dataSource;
        }

        public override DataGridViewCell CellTemplate
        {
            get
            {
                return base.CellTemplate;
            }
            set
            {
                // Ensure that the cell used for the template is a CommonRowComboCell.
                if (value != null &&
                    !value.GetType().IsAssignableFrom(typeof(CommonRowComboCell)))
                {
                    throw new InvalidCastException("Must be a CommonRowComboCell");
                }
                base.CellTemplate = value;
            }
        }

        public override object Clone()
        {
            // DataSource and Create are passed as references, so the copy shares the same list and
            // handler; DataSourceProperty is set afterwards because no constructor takes both it
            // and a handler.
            return new CommonRowColumn(Property, DataSource, Create)
            {
                DataPropertyName = this.DataPropertyName,
                DataSourceProperty = this.DataSourceProperty,
                HeaderText = this.HeaderText,
                Name = this.Name
            };
        }

        public class CommonRowComboCell : DataGridViewTextBoxCell
        {
            public CommonRowComboCell() : base() { }

            public override Type EditType
            {
                get
                {
                    // Return the type of the editing control that CommonRowComboCell uses.
                    return typeof(DataGridViewComboBoxEditingControl);
                }
            }

            public override void InitializeEditingControl(int rowIndex, object
                initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
            {
                // Set the value of the editing control to the current cell value.
                base.InitializeEditingControl(rowIndex, initialFormattedValue,
                    dataGridViewCellStyle);
                // The editing control is the DataGridViewComboBoxEditingControl named by EditType,
                // which derives from ComboBox.
                ComboBox combo = DataGridView.EditingControl as ComboBox;
                combo.MaxDropDownItems = 20;
               // Widens the drop-down list to fit its longest item each time the list opens.
               combo.DropDown += combo_DropDown;
                BindingSource source = (BindingSource)DataGridView.DataSource;
                // With no current row object nothing is bound, so the combo keeps whatever items
                // it already has and only its text is set.
                if (source.Current != null)
                {
                    CommonRowColumn col = (CommonRowColumn)OwningColumn;
                    if (col.DataSourceProperty != null)
                    {
                        combo.DataSource = ReflectionHelper.BindPropertyAsObject(source.Current, col.DataSourceProperty);
                        // Kept on the column so SetValue indexes the same list the user picked
                        // from.
                        col.DataSource = combo.DataSource;
                    }
                    else
                    {
                        combo.DataSource = col.DataSource;
                    }
                    // Clearing the selection means SetValue writes nothing unless the user picks
                    // an item.
                    combo.SelectedIndex = -1;
                }
                // Shows the cell's current text even though no item is selected.
                combo.Text = initialFormattedValue.ToString();
            }

            private void combo_DropDown(object sender, EventArgs e)
            {
                ComboBox senderComboBox = sender as ComboBox;
                if (senderComboBox != null)
                {
                    int width = 0;
                    using (Graphics g = senderComboBox.CreateGraphics())
                    {
                        for (int i = 0; i < senderComboBox.Items.Count; i++)
                        {
                            string s = senderComboBox.GetItemText(senderComboBox.Items[i]);
                            width = Math.Max(width, (int)g.MeasureString(s, senderComboBox.Font).Width);
                        }
                    }
                    // Adds 2 px on each side plus room for the scroll bar; a widest item of 100 px
                    // with a 17 px scroll bar gives a drop-down 121 px wide.
                    senderComboBox.DropDownWidth = 2 + width + 2 + SystemInformation.VerticalScrollBarWidth;
                }
            }

            private void setCombo_SelectedValueChanged(object sender, EventArgs e)
            {
                if (((CommonRowColumn)OwningColumn).AddCreateOption && ((ComboBox)sender).SelectedIndex == 0)
                {
                    BindingSource source = (BindingSource)DataGridView.DataSource;
                    if (source.Current != null && source.Current is FENVITEC.IP.FormationTesting.Analysis.Data.TestRun)
                    {
                        var analysis = source.Current as FENVITEC.IP.FormationTesting.Analysis.Data.TestRun;
                        ((CommonRowColumn)OwningColumn).Create(analysis.Well, null);
                        ((ComboBox)sender).SelectedIndex = -1;
                    }
                }
            }

            protected override bool SetValue(int rowIndex, object value)
            {
                object sourceAtIndex;
                // A cell that is not in a grid skips the binding and only stores the value.
                if (DataGridView != null)
                {
                    BindingSource source = (BindingSource)DataGridView.DataSource;
                    ComboBox combo = DataGridView.EditingControl as ComboBox;
                    //upper bound of table
                    if (source.Current != null && rowIndex < source.Count)
                    {
                        CommonRowColumn col = (CommonRowColumn)OwningColumn;
                        // An index of -1, meaning nothing picked, leaves the bound property
                        // untouched.
                        if (combo.SelectedIndex > -1)
                        {
                            // The selected index counts positions in the column's list, whether it
                            // is a BindingSource, another IList or an object array; index 2 takes
                            // the third entry.
                            if (col.DataSource is BindingSource)
                            {
                                sourceAtIndex = ((BindingSource)col.DataSource)[combo.SelectedIndex];
                            }
                            else if (col.DataSource is System.Collections.IList)
                            {
                                sourceAtIndex = ((System.Collections.IList)col.DataSource)[combo.SelectedIndex];
                            }
                            else
                            {
                                sourceAtIndex = ((object[])col.DataSource)[combo.SelectedIndex];
                            }
                            // Writes the picked item object, not its display text, to the property
                            // named Property of the current row object.
                            ReflectionHelper.BindToProperty(source.Current, sourceAtIndex, col.Property);
                        }
                    }
                }
                // The base call always runs, so the cell's own stored value is updated even when
                // no item was picked or the row has no bound object.
                return base.SetValue(rowIndex, value);
            }
        }
    }
}
