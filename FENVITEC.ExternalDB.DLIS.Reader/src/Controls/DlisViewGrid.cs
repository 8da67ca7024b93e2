/*
 * Shows one kind of object list at a time in a grid whose columns cannot be edited. Assigning Root
 * picks a set method by the runtime type of the value. That method stores the list and runs a
 * configure method, which nulls the other list fields, adds a cached column set and binds the list
 * as DataSource. Because only one list field is left non-null, rowEnter can find the entered
 * object by checking the fields in a fixed order before it raises OnRowSelected. While a set
 * method or SetDataValues rebinds, the busy flag keeps that event quiet. A single object, or index
 * values paired with curve values, becomes name and value text rows, and clicking a sortable
 * header of a channel list asks the channels' logical file to reorder them.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using FENVITEC.IP.ExternalDB.DLIS.Reader;
using FENVITEC.IP.API;
using FENVITEC.IP.IPAPI;
using FENVITEC.IP.Covers;
using FENVITEC.IP.CoversModels;
using FENVITEC.IP.Units;
using FENVITEC.IP.Resources;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces;
using FENVITEC.IP.Services.Interfaces.CurveTypes;

namespace FENVITEC.ExternalDB.DLIS.Reader.Controls
{
    /// <summary>
    /// Content is chosen only through Root and SetDataValues. The grid never generates columns from
    /// the bound type, so each kind of list has its own column array below. That array is built
    /// once and then added again after every Columns.Clear.
    /// </summary>
    public class DlisViewGrid : DataGridView
    {
        /// <summary>
        /// Set to true while a set method or SetDataValues rebinds the grid. rowEnter checks it, so
        /// row changes caused by swapping columns or DataSource neither move currentObject nor
        /// raise OnRowSelected. Every writer lowers it in a finally block, so an exception during
        /// binding cannot leave selection events switched off.
        /// </summary>
        bool busy = false;
        /// <summary>
        /// Holds the path last assigned through CurveTypeOptionsFile. It starts empty, and the
        /// setter compares against it, so assigning the same path again does not reread the file.
        /// </summary>
        private string curveTypeOptionsFile = "";
        /// <summary>
        /// Curve type names. init first fills them from the curve types service, and assigning the
        /// path of an existing options file replaces them with the names in that file.
        /// </summary>
        private List<string> curveTypes = new List<string>();
        /// <summary>
        /// Created by InitializeComponent and disposed with the grid in Dispose.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Both constructors run InitializeComponent and then init, so every instance gets the same
        /// grid options and a single rowEnter handler.
        /// </summary>
        public DlisViewGrid()
        {
            InitializeComponent();
            init();
        }
        /// <summary>
        /// Adds the grid to the given container first, so disposing that container also disposes
        /// the grid. A null container makes container.Add throw before any setup runs.
        /// </summary>
        public DlisViewGrid(IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            init();
        }

        /// <summary>
        /// Raised by rowEnter after currentObject has been updated, including when it was set to
        /// null. It is never raised while busy is true. Handlers read the new selection through
        /// CurrentObject.
        /// </summary>
        public event ViewGridRowSelected OnRowSelected;

        /// <summary>
        /// Maps the entered row index to an object in whichever list is bound. The chain of checks
        /// works because each configure method nulls all the other list fields, so at most one of
        /// them is non-null. For example, after Root is set to a channel list, entering row 3 gives
        /// channels[3]. Calibration lists and the name and value rows have no branch here, so in
        /// those views currentObject becomes null.
        /// </summary>
        private void rowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (!busy)
            {
                // A negative RowIndex, or one at or past RowCount, clears the selection instead of
                // indexing a list.
                if (e.RowIndex > -1)
                {
                    if (e.RowIndex < RowCount)
                    {
                        // The order of these checks only decides the result when more than one
                        // field is set, which the configure methods prevent.
                        if (frames != null)
                        {
                            currentObject = frames[e.RowIndex];
                        }
                        else if (parameters != null)
                        {
                            currentObject = parameters[e.RowIndex];
                        }
                        else if (channels != null)
                        {
                            currentObject = channels[e.RowIndex];
                        }
                        else if (tools != null)
                        {
                            currentObject = tools[e.RowIndex];
                        }
                        else if (equipment != null)
                        {
                            currentObject = equipment[e.RowIndex];
                        }
                        else if (specifications != null)
                        {
                            currentObject = specifications[e.RowIndex];
                        }
                        else if (origins != null)
                        {
                            currentObject = origins[e.RowIndex];
                        }
                        else if (axis != null)
                        {
                            currentObject = axis[e.RowIndex];
                        }
                        else if (zones != null)
                        {
                            currentObject = zones[e.RowIndex];
                        }
                        else
                            currentObject = null;
                    }
                    else
                    {
                        currentObject = null;
                    }
                }
                else
                {
                    currentObject = null;
                }
                // The event fires even when no object was found, so subscribers must accept a null
                // CurrentObject.
                if (OnRowSelected != null)
                    OnRowSelected(this, new EventArgs());
            }
        }
        /// <summary>
        /// The object for the row last entered. Only rowEnter writes it, so changing Root alone
        /// does not clear it.
        /// </summary>
        private BaseIPObject currentObject;

        /// <summary>
        /// Holds the value last assigned to Root, kept even when setRoot does not recognise its
        /// type. The Root setter compares against it by reference.
        /// </summary>
        private object root;
        /// <summary>
        /// Only affects the channel column set, where ShowFramesForChannels adds a leading Frame
        /// column.
        /// </summary>
        private GridViewMode viewMode;
        private IWell well;
        /// <summary>
        /// Load set names. When channels are configured, the first entry is written into any
        /// channel whose LoadSet is empty.
        /// </summary>
        private List<string> loadSets = new List<string>();
        /// <summary>
        /// Each list field below is paired with its cached column array. The set methods compare an
        /// incoming list with its field by reference and skip rebinding when it is the same list.
        /// That is why the configure methods null the other fields: a list shown earlier can then
        /// be bound again later.
        /// </summary>
        private IList<Frame> frames;
        private DataGridViewColumn[] frameCols;
        private IList<Parameter> parameters;
        private DataGridViewColumn[] paramCols;
        private IList<Channel> channels;
        private DataGridViewColumn[] channelCols;
        private IList<Tool> tools;
        private DataGridViewColumn[] toolCols;
        private IList<Equipment> equipment;
        private DataGridViewColumn[] equipmentCols;
        private IList<SpecificationObject> specifications;
        private DataGridViewColumn[] specificationCols;
        private IList<Origin> origins;
        private DataGridViewColumn[] originCols;
        private IList<Axis> axis;
        private DataGridViewColumn[] axisCols;
        private IList<Zone> zones;
        private DataGridViewColumn[] zoneCols;
        private IList<Calibration> calibrations;
        private DataGridViewColumn[] calibrationCols;
        /// <summary>
        /// Rows built by setDataItem from one object's attributes: a value row per attribute, plus
        /// a units row when the object reports units for it.
        /// </summary>
        private List<DataItem> dataItems;
        private DataGridViewColumn[] dataItemCols;
        /// <summary>
        /// Rows built by SetDataValues, one for each index value that has a matching curve value
        /// list.
        /// </summary>
        private List<DataItem> dataValues;
        private DataGridViewColumn[] dataValueCols;

        /// <summary>
        /// Sets grid options and loads curve types. With AutoGenerateColumns off, only the columns
        /// added by the configure methods appear, and DataPropertyName links each of them to a
        /// property of the bound items. The grid itself is not read-only, but every column built in
        /// this class sets ReadOnly, so no cell can be edited.
        /// </summary>
        private void init()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            ReadOnly = false;
            AllowUserToResizeColumns = true;
            AutoGenerateColumns = false;
            // init is only called from the constructors, so rowEnter is attached once per
            // instance.
            this.RowEnter += new DataGridViewCellEventHandler(rowEnter);
            // Outside design mode the curve types service is fetched from the shared service
            // container and handed the curveTypes list. When no service is returned, the list
            // stays empty until an options file is assigned.
            if (!DesignMode)
            {
                ICurveTypesService service = ((FENVITEC.IP.Services.Services)ServiceContainer.Instance).GetService<ICurveTypesService>();
                if (service != null)
                {
                    service.GetCurveTypes(curveTypes);
                }
            }
        }

        /// <summary>
        /// Dispatches on the runtime type of value. The order matters: list types are checked
        /// first, and a single Frame is shown as its Channels. The general BaseIPObject branch
        /// comes last, so a Frame, which the rowEnter assignments show is a BaseIPObject, never
        /// ends up as name and value rows. A null value matches no is test and lands in the final
        /// else branch, which empties the grid.
        /// </summary>
        private void setRoot(object value)
        {
            root = value;
            if (root is IList<Frame>)
                setFrames(root as IList<Frame>);
            else if (root is Frame)
                setChannels((root as Frame).Channels);
            else if (root is IList<Channel>)
                setChannels(root as IList<Channel>);
            else if (root is IList<Parameter>)
                setParameters(root as IList<Parameter>);
            else if (root is IList<Tool>)
                setTools(root as IList<Tool>);
            else if (root is IList<Equipment>)
                setEquipment(root as IList<Equipment>);
            else if (root is IList<SpecificationObject>)
                setSpecifications(root as IList<SpecificationObject>);
            else if (root is IList<Origin>)
                setOrigins(root as IList<Origin>);
            else if (root is IList<Axis>)
                setAxis(root as IList<Axis>);
            else if (root is IList<Zone>)
                setZones(root as IList<Zone>);
            else if (root is IList<Calibration>)
                setCalibrations(root as IList<Calibration>);
            else if (root is BaseIPObject)
            {
                // Any other single object becomes name and value rows. Unlike the list branches
                // this always rebuilds, because setDataItem has no identity check.
                setDataItem(root as BaseIPObject);
            }
            else
            {
                // When Root is unrecognised, the previously bound list fields are nulled here, so a
                // later set call with that same list rebinds instead of being skipped by its
                // identity check.
                frames = null;
                parameters = null;
                channels = null;
                tools = null;
                equipment = null;
                specifications = null;
                origins = null;
                axis = null;
                zones = null;
                dataItems = null;
                dataValues = null;
                calibrations = null;
                // Clearing Columns is what blanks the display here. DataSource is left as it was,
                // and with AutoGenerateColumns off no columns are regenerated from it.
                DataBindings.Clear();
                Columns.Clear();
            }
        }
        #region Frames

        /// <summary>
        /// Builds the nine frame columns on first use, and later calls add the same column objects
        /// again. The caller has just run Columns.Clear, which detaches them from the grid, so they
        /// can be reused without creating new ones.
        /// </summary>
        private void configureFrameCols()
        {
            if (frameCols == null)
            {
                List<DataGridViewColumn> cols = new List<DataGridViewColumn>();

                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Name";
                col.DataPropertyName = "FullName";
                col.ReadOnly = true;
                // AllCells sizes the column to its widest cell or header. Description, Direction
                // and Spacing keep the default width.
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                cols.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Description";
                col.DataPropertyName = "Description";
                col.ReadOnly = true;
                cols.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Channels";
                col.DataPropertyName = "ChannelCount";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                cols.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Index Type";
                col.DataPropertyName = "IndexType";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                cols.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Direction";
                col.DataPropertyName = "Direction";
                col.ReadOnly = true;
                cols.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Spacing";
                col.DataPropertyName = "Spacing";
                col.ReadOnly = true;
                cols.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Index Min";
                col.DataPropertyName = "IndexMin";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                cols.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Index Max";
                col.DataPropertyName = "IndexMax";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                cols.Add(col);

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Index Channel";
                col.DataPropertyName = "IndexChannelAsString";
                col.ReadOnly = true;
                // Fill lets Index Channel take whatever width the other columns leave.
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                cols.Add(col);

                // The list is copied into an array because Columns.AddRange takes an array. Its
                // size comes from cols.Count, so adding a column above needs no other change.
                frameCols = new DataGridViewColumn[cols.Count];
                int i = 0;
                foreach (DataGridViewColumn c in cols)
                {
                    frameCols[i] = c;
                    i++;
                }
            }
            Columns.AddRange(frameCols);
        }

        /// <summary>
        /// This is the pattern every configure method follows: clear bindings and columns, then,
        /// only if the list is set, null the other list fields, add the list's columns and bind it.
        /// With a null list the grid is left with no columns, and the other fields are not touched.
        /// </summary>
        private void configureFrames()
        {
            DataBindings.Clear();
            Columns.Clear();

            if (frames != null)
            {
                parameters = null;
                channels = null;
                tools = null;
                equipment = null;
                specifications = null;
                origins = null;
                axis = null;
                zones = null;
                dataItems = null;
                dataValues = null;
                calibrations = null;

                configureFrameCols();

                // DataSource is assigned last, so the rows are created against the column set that
                // was just added.
                DataSource = frames;
            }
        }

        #endregion

        #region Parameters

        /// <summary>
        /// Seven parameter columns in a fixed-size array. When a column is added or removed, the
        /// array length and the indexes 0 to 6 must change together, or AddRange receives an empty
        /// slot.
        /// </summary>
        private void configureParamCols()
        {
            if (paramCols == null)
            {
                paramCols = new DataGridViewColumn[7];
                DataGridViewTextBoxColumn col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Name";
                col.DataPropertyName = "FullName";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                paramCols[0] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Long Name";
                col.DataPropertyName = "LongName";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                paramCols[1] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Dimension";
                col.DataPropertyName = "DimensionsAsString";
                col.ReadOnly = true;
                paramCols[2] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Axis Count";
                col.DataPropertyName = "AxisCount";
                col.ReadOnly = true;
                paramCols[3] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Zone Count";
                col.DataPropertyName = "ZoneCount";
                col.ReadOnly = true;
                paramCols[4] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Values";
                col.DataPropertyName = "ValuesAsString";
                col.ReadOnly = true;
                // Values uses Fill, so it takes the remaining width, and Units after it sizes to
                // its cells.
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                paramCols[5] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Units";
                col.DataPropertyName = "Units";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                paramCols[6] = col;
            }
            Columns.AddRange(paramCols);
        }

        /// <summary>
        /// Same clear, null, add and bind steps as configureFrames, for parameter lists.
        /// </summary>
        private void configureParameters()
        {
            DataBindings.Clear();
            Columns.Clear();
            
            if (parameters != null)
            {
                frames = null;
                channels = null;
                tools = null;
                equipment = null;
                specifications = null;
                origins = null;
                axis = null;
                zones = null;
                dataItems = null;
                dataValues = null;
                calibrations = null;

                configureParamCols();

                DataSource = parameters;
            }
        }

        #endregion

        #region Tools

        /// <summary>
        /// Eight tool columns. Only the last one, Parameters, fills the remaining width.
        /// </summary>
        private void configureToolCols()
        {
            if (toolCols == null)
            {
                toolCols = new DataGridViewColumn[8];

                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Name";
                col.DataPropertyName = "FullName";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                toolCols[0] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Description";
                col.DataPropertyName = "Description";
                col.ReadOnly = true;
                toolCols[1] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Trademark Name";
                col.DataPropertyName = "TrademarkName";
                col.ReadOnly = true;
                toolCols[2] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Generic Name";
                col.DataPropertyName = "GenericName";
                col.ReadOnly = true;
                toolCols[3] = col;

                // The Enabled header displays the Status property of each tool.
                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Enabled";
                col.DataPropertyName = "Status";
                col.ReadOnly = true;
                toolCols[4] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Parts";
                col.DataPropertyName = "PartCount";
                col.ReadOnly = true;
                toolCols[5] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Channels";
                col.DataPropertyName = "ChannelCount";
                col.ReadOnly = true;
                toolCols[6] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Parameters";
                col.DataPropertyName = "ParameterCount";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                toolCols[7] = col;
            }
            Columns.AddRange(toolCols);
        }

        /// <summary>
        /// Same steps as configureFrames, for tool lists.
        /// </summary>
        private void configureTools()
        {
            DataBindings.Clear();
            Columns.Clear();
            
            if (tools != null)
            {
                frames = null;
                parameters = null;
                channels = null;
                equipment = null;
                specifications = null;
                origins = null;
                axis = null;
                zones = null;
                dataItems = null;
                dataValues = null;
                calibrations = null;

                configureToolCols();

                DataSource = tools;
            }
        }
        #endregion

        #region Equipment

        /// <summary>
        /// Eight equipment columns in a fixed array indexed 0 to 7, with Length as the Fill column.
        /// </summary>
        private void configureEquipmentCols()
        {
            if (equipmentCols == null)
            {
                equipmentCols = new DataGridViewColumn[8];

                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Name";
                col.DataPropertyName = "FullName";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                equipmentCols[0] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Trademark Name";
                col.DataPropertyName = "TrademarkName";
                col.ReadOnly = true;
                equipmentCols[1] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Status";
                col.DataPropertyName = "Status";
                col.ReadOnly = true;
                equipmentCols[2] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Type";
                col.DataPropertyName = "type";
                col.ReadOnly = true;
                equipmentCols[3] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Serial Number";
                col.DataPropertyName = "SerialNumber";
                col.ReadOnly = true;
                equipmentCols[4] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Location";
                col.DataPropertyName = "Location";
                col.ReadOnly = true;
                equipmentCols[5] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Height";
                col.DataPropertyName = "Height";
                col.ReadOnly = true;
                equipmentCols[6] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Length";
                col.DataPropertyName = "Length";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                equipmentCols[7] = col;
            }
            Columns.AddRange(equipmentCols);
        }

        /// <summary>
        /// Same steps as configureFrames, for equipment lists.
        /// </summary>
        private void configureEquipment()
        {
            DataBindings.Clear();
            Columns.Clear();

            if (equipment != null)
            {
                frames = null;
                parameters = null;
                channels = null;
                tools = null;
                specifications = null;
                origins = null;
                axis = null;
                zones = null;
                dataItems = null;
                dataValues = null;
                calibrations = null;

                configureEquipmentCols();

                DataSource = equipment;
            }
        }
        #endregion

        #region Specifications

        /// <summary>
        /// Seven specification columns. Both IFLR's and Units use Fill, so they share the width the
        /// other columns leave.
        /// </summary>
        private void configureSpecificationCols()
        {
            if (specificationCols == null)
            {
                specificationCols = new DataGridViewColumn[7];

                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Name";
                col.DataPropertyName = "FullName";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                specificationCols[0] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Description";
                col.DataPropertyName = "Description";
                col.ReadOnly = true;
                specificationCols[1] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Version";
                col.DataPropertyName = "PublicVersion";
                col.ReadOnly = true;
                specificationCols[2] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "EFLR's";
                col.DataPropertyName = "EflrCount";
                col.ReadOnly = true;
                specificationCols[3] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "IFLR's";
                col.DataPropertyName = "IflrCount";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                specificationCols[4] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Representation Codes";
                col.DataPropertyName = "RepCodeCount";
                col.ReadOnly = true;
                specificationCols[5] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Units";
                col.DataPropertyName = "UnitCount";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                specificationCols[6] = col;
            }
            Columns.AddRange(specificationCols);
        }

        /// <summary>
        /// Same steps as configureFrames, for specification lists.
        /// </summary>
        private void configureSpecifications()
        {
            DataBindings.Clear();
            Columns.Clear();
            
            if (specifications != null)
            {
                frames = null;
                parameters = null;
                channels = null;
                tools = null;
                equipment = null;
                origins = null;
                axis = null;
                zones = null;
                dataItems = null;
                dataValues = null;
                calibrations = null;

                configureSpecificationCols();

                DataSource = specifications;
            }
        }

        #endregion

        #region Origins

        /// <summary>
        /// Thirteen origin columns. Only the last one, Namespace, uses Fill, and the others after
        /// Name keep the default width.
        /// </summary>
        private void configureOriginCols()
        {
            if (originCols == null)
            {
                originCols = new DataGridViewColumn[13];

                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Name";
                col.DataPropertyName = "FullName";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                originCols[0] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "File ID";
                col.DataPropertyName = "FileID";
                col.ReadOnly = true;
                originCols[1] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "File Set Name";
                col.DataPropertyName = "FileSetName";
                col.ReadOnly = true;
                originCols[2] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "File Set Number";
                col.DataPropertyName = "FileSetNumber";
                col.ReadOnly = true;
                originCols[3] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "File Type";
                col.DataPropertyName = "FileType";
                col.ReadOnly = true;
                originCols[4] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Product";
                col.DataPropertyName = "Product";
                col.ReadOnly = true;
                originCols[5] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Version";
                col.DataPropertyName = "Version";
                col.ReadOnly = true;
                originCols[6] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Created";
                col.DataPropertyName = "CreationTime";
                col.ReadOnly = true;
                originCols[7] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Well Name";
                col.DataPropertyName = "WellName";
                col.ReadOnly = true;
                originCols[8] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Field Name";
                col.DataPropertyName = "FieldName";
                col.ReadOnly = true;
                originCols[9] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Producer";
                col.DataPropertyName = "ProducerName";
                col.ReadOnly = true;
                originCols[10] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Company";
                col.DataPropertyName = "Company";
                col.ReadOnly = true;
                originCols[11] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Namespace";
                col.DataPropertyName = "NamespaceName";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                originCols[12] = col;
            }
            Columns.AddRange(originCols);
        }

        /// <summary>
        /// Same steps as configureFrames, for origin lists.
        /// </summary>
        private void configureOrigins()
        {
            DataBindings.Clear();
            Columns.Clear();
            
            if (origins != null)
            {
                frames = null;
                parameters = null;
                channels = null;
                tools = null;
                equipment = null;
                specifications = null;
                axis = null;
                zones = null;
                dataItems = null;
                dataValues = null;
                calibrations = null;

                configureOriginCols();

                DataSource = origins;
            }
        }

        #endregion

        #region Axis

        /// <summary>
        /// Six axis columns. The four after Name and Axis-Id size to their header text, and none of
        /// them uses Fill.
        /// </summary>
        private void configureAxisCols()
        {
            if (axisCols == null)
            {
                axisCols = new DataGridViewColumn[6];

                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Name";
                col.DataPropertyName = "FullName";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                axisCols[0] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Axis-Id";
                col.DataPropertyName = "ID";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                axisCols[1] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Coordinates";
                col.DataPropertyName = "Coordinates";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                axisCols[2] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Coordinate Units";
                col.DataPropertyName = "CoordinatesUnits";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                axisCols[3] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Spacing";
                col.DataPropertyName = "Spacing";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                axisCols[4] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Spacing Units";
                col.DataPropertyName = "SpacingUnits";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.ColumnHeader;
                axisCols[5] = col;
            }
            Columns.AddRange(axisCols);
        }

        /// <summary>
        /// Same steps as configureFrames, for axis lists.
        /// </summary>
        private void configureAxis()
        {
            DataBindings.Clear();
            Columns.Clear();
            
            if (axis != null)
            {
                frames = null;
                parameters = null;
                channels = null;
                equipment = null;
                specifications = null;
                origins = null;
                tools = null;
                zones = null;
                dataItems = null;
                dataValues = null;
                calibrations = null;

                configureAxisCols();

                DataSource = axis;
            }
        }

        #endregion

        #region Zone
        /// <summary>
        /// Five zone columns. Minimum is placed after Maximum and fills the remaining width.
        /// </summary>
        private void configureZonesCols()
        {
            if (zoneCols == null)
            {
                zoneCols = new DataGridViewColumn[5];

                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Name";
                col.DataPropertyName = "FullName";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                zoneCols[0] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Description";
                col.DataPropertyName = "Description";
                col.ReadOnly = true;
                zoneCols[1] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Domain";
                col.DataPropertyName = "Domain";
                col.ReadOnly = true;
                zoneCols[2] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Maximum";
                col.DataPropertyName = "Maximum";
                col.ReadOnly = true;
                zoneCols[3] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Minimum";
                col.DataPropertyName = "Minimum";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                zoneCols[4] = col;
            }
            Columns.AddRange(zoneCols);
        }

        /// <summary>
        /// Same steps as configureFrames, for zone lists.
        /// </summary>
        private void configureZones()
        {
            DataBindings.Clear();
            Columns.Clear();

            if (zones != null)
            {
                frames = null;
                parameters = null;
                channels = null;
                equipment = null;
                specifications = null;
                origins = null;
                tools = null;
                axis = null;
                dataItems = null;
                dataValues = null;
                calibrations = null;
                configureZonesCols();
                
                DataSource = zones;
            }
        }
        #endregion

        #region Calibration
        /// <summary>
        /// Seven calibration columns, mostly counts read from the calibration object, with
        /// Parameters as the Fill column.
        /// </summary>
        private void configureCalibrationCols()
        {
            if (calibrationCols == null)
            {
                calibrationCols = new DataGridViewColumn[7];

                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Name";
                col.DataPropertyName = "FullName";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                calibrationCols[0] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Method";
                col.DataPropertyName = "Method";
                col.ReadOnly = true;
                calibrationCols[1] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Calibrated Channels";
                col.DataPropertyName = "CalibratedChannelCount";
                col.ReadOnly = true;
                calibrationCols[2] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Uncalibrated Channels";
                col.DataPropertyName = "UncalibratedChannelCount";
                col.ReadOnly = true;
                calibrationCols[3] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Coefficients";
                col.DataPropertyName = "CoefficientCount";
                col.ReadOnly = true;
                calibrationCols[4] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Measurements";
                col.DataPropertyName = "MeasurementCount";
                col.ReadOnly = true;
                calibrationCols[5] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Parameters";
                col.DataPropertyName = "ParameterCount";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                calibrationCols[6] = col;
            }
            Columns.AddRange(calibrationCols);
        }

        /// <summary>
        /// Same steps as the other configure methods. rowEnter has no calibrations branch, so
        /// entering a row in this view sets CurrentObject to null.
        /// </summary>
        private void configureCalibrations()
        {
            DataBindings.Clear();
            Columns.Clear();

            if (calibrations != null)
            {
                frames = null;
                parameters = null;
                channels = null;
                equipment = null;
                specifications = null;
                origins = null;
                tools = null;
                axis = null;
                dataItems = null;
                dataValues = null;
                zones = null;
                configureCalibrationCols();

                DataSource = calibrations;
            }
        }
        #endregion

        #region Channels

        /// <summary>
        /// The column set is built once and cached until the view mode changes. Whether the leading
        /// Frame column is included depends on viewMode at the time of the build. All channel columns use programmatic
        /// sort mode, which is what lets OnColumnHeaderMouseClick accept a click on them.
        /// </summary>
        private void configureChannelCols()
        {
            if (channelCols == null)
            {
                List<DataGridViewColumn> cols = new List<DataGridViewColumn>();

                // The Frame column is only built in ShowFramesForChannels mode, which gives seven
                // columns instead of six. The ViewMode setter nulls channelCols, so this check
                // runs again after a mode change.
                if (viewMode == GridViewMode.ShowFramesForChannels)
                {
                    DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                    col.HeaderText = "Frame";
                    col.DataPropertyName = "FrameAsString";
                    col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                    col.ReadOnly = true;
                    col.SortMode = DataGridViewColumnSortMode.Programmatic;
                    cols.Add(col);
                }

                // Each channel column's HeaderText is also the sort key that
                // OnColumnHeaderMouseClick passes to SortChannels. Renaming a header therefore
                // changes what the logical file is asked to sort by.
                DataGridViewTextBoxColumn col1 = new DataGridViewTextBoxColumn();
                col1.HeaderText = "Name";
                col1.DataPropertyName = "FullName";
                col1.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                col1.ReadOnly = true;
                col1.SortMode = DataGridViewColumnSortMode.Programmatic;
                cols.Add(col1);

                DataGridViewTextBoxColumn col2 = new DataGridViewTextBoxColumn();
                col2.HeaderText = "Step";
                col2.DataPropertyName = "SpacingAsString";
                // Step and Vals get a fixed width of 40 and Description gets 200, while Name and
                // Units size to their cells.
                col2.Width = 40;
                col2.ReadOnly = true;
                col2.SortMode = DataGridViewColumnSortMode.Programmatic;
                cols.Add(col2);

                DataGridViewTextBoxColumn col3 = new DataGridViewTextBoxColumn();
                col3.HeaderText = "Vals";
                col3.DataPropertyName = "DimensionsAsString";
                col3.Width = 40;
                col3.ReadOnly = true;
                col3.SortMode = DataGridViewColumnSortMode.Programmatic;
                cols.Add(col3);

                DataGridViewTextBoxColumn col4 = new DataGridViewTextBoxColumn();
                col4.HeaderText = "Description";
                col4.DataPropertyName = "LongName";
                col4.Width = 200;
                col4.ReadOnly = true;
                col4.SortMode = DataGridViewColumnSortMode.Programmatic;
                cols.Add(col4);

                DataGridViewTextBoxColumn col5 = new DataGridViewTextBoxColumn();
                col5.HeaderText = "Units";
                col5.DataPropertyName = "Units";
                col5.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                col5.ReadOnly = true;
                col5.SortMode = DataGridViewColumnSortMode.Programmatic;
                cols.Add(col5);

                DataGridViewTextBoxColumn col6 = new DataGridViewTextBoxColumn();
                col6.HeaderText = "Type";
                col6.DataPropertyName = "Type";
                col6.ReadOnly = true;
                col6.SortMode = DataGridViewColumnSortMode.Programmatic;
                cols.Add(col6);

                channelCols = new DataGridViewColumn[cols.Count];
                int i = 0;
                foreach (DataGridViewColumn c in cols)
                {
                    channelCols[i] = c;
                    i++;
                }
            }
            Columns.AddRange(channelCols);
        }

        /// <summary>
        /// Same clear, null, add and bind steps as the other configure methods. The ViewMode setter
        /// also calls it to rebuild the columns of an already bound channel list.
        /// </summary>
        private void configureChannels()
        {
            DataBindings.Clear();
            Columns.Clear();

            if (channels != null)
            {
                frames = null;
                parameters = null;
                tools = null;
                equipment = null;
                specifications = null;
                origins = null;
                axis = null;
                zones = null;
                dataItems = null;
                dataValues = null;
                calibrations = null;

                configureChannelCols();

                // Before binding, each channel whose LoadSet is the empty string gets the first
                // load set name. This changes the channel objects themselves. For example, if
                // LoadSets holds two names, channels with no load set get the first name and
                // channels that already have one keep it. An empty LoadSets list leaves all
                // channels unchanged.
                if (loadSets.Count > 0)
                {
                    foreach (Channel ch in channels)
                    {
                        if (ch.LoadSet == "")
                        {
                            ch.LoadSet = loadSets[0];
                        }
                    }
                }

                DataSource = channels;
            }
        }
        #endregion

        #region Data Items

        /// <summary>
        /// Two columns bound to the Name and Values properties of DataItem, used for the rows
        /// setDataItem builds.
        /// </summary>
        private void configureDataItemCols()
        {
            if (dataItemCols == null)
            {
                dataItemCols = new DataGridViewColumn[2];

                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Name";
                col.DataPropertyName = "Name";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.AllCells;
                dataItemCols[0] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Values";
                col.DataPropertyName = "Values";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataItemCols[1] = col;
            }
            Columns.AddRange(dataItemCols);
        }

        /// <summary>
        /// Binds the rows from setDataItem using the same steps as the list views. The list is
        /// always freshly built, so the non-null branch always runs.
        /// </summary>
        private void configureDataItem()
        {
            DataBindings.Clear();
            Columns.Clear();

            if (dataItems != null)
            {
                frames = null;
                parameters = null;
                channels = null;
                equipment = null;
                specifications = null;
                origins = null;
                tools = null;
                axis = null;
                zones = null;
                dataValues = null;
                calibrations = null;

                configureDataItemCols();

                DataSource = dataItems;
            }
        }
        #endregion

        #region Data Values

        /// <summary>
        /// Uses the same two DataItem properties as the data item view, but Name is headed Index
        /// because SetDataValues stores the formatted index value there.
        /// </summary>
        private void configureDataValueCols()
        {
            if (dataValueCols == null)
            {
                dataValueCols = new DataGridViewColumn[2];

                DataGridViewTextBoxColumn col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Index";
                col.DataPropertyName = "Name";
                col.ReadOnly = true;
                dataValueCols[0] = col;

                col = new DataGridViewTextBoxColumn();
                col.HeaderText = "Values";
                col.DataPropertyName = "Values";
                col.ReadOnly = true;
                col.AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
                dataValueCols[1] = col;
            }
            Columns.AddRange(dataValueCols);
        }

        /// <summary>
        /// Binds the rows from SetDataValues and nulls every other list field, so rowEnter finds no
        /// list for these rows.
        /// </summary>
        private void configureDataValues()
        {
            DataBindings.Clear();
            Columns.Clear();

            if (dataValues != null)
            {
                frames = null;
                parameters = null;
                channels = null;
                equipment = null;
                specifications = null;
                origins = null;
                tools = null;
                axis = null;
                zones = null;
                dataItems = null;
                calibrations = null;

                configureDataValueCols();

                DataSource = dataValues;
            }
        }
        #endregion

        #region Set Content

        /// <summary>
        /// The reference comparison skips any work when the same list is assigned again, while a
        /// different list, or null, replaces it. busy is raised around the rebinding so rowEnter
        /// ignores the row changes caused by Columns.Clear and the new DataSource. The finally
        /// block lowers it again even if binding throws.
        /// </summary>
        private void setFrames(IList<Frame> frames)
        {
            if (this.frames != frames)
            {
                busy = true;
                try
                {
                    this.frames = frames;
                    configureFrames();
                }
                finally
                {
                    busy = false;
                }
            }
        }

        /// <summary>
        /// Same guarded rebinding as setFrames, for parameter lists.
        /// </summary>
        private void setParameters(IList<Parameter> parameters)
        {
            if (this.parameters != parameters)
            {
                busy = true;
                try
                {
                    this.parameters = parameters;
                    configureParameters();
                }
                finally
                {
                    busy = false;
                }
            }
        }

        /// <summary>
        /// Also reached when Root is a Frame, passing that frame's Channels. If that list is the
        /// one already bound, the identity check skips it, and the grid keeps its current columns
        /// and sort glyphs.
        /// </summary>
        private void setChannels(IList<Channel> channels)
        {
            if (this.channels != channels)
            {
                busy = true;
                try
                {
                    this.channels = channels;
                    configureChannels();
                }
                finally
                {
                    busy = false;
                }
            }
        }

        /// <summary>
        /// Same guarded rebinding as setFrames, for tool lists.
        /// </summary>
        private void setTools(IList<Tool> tools)
        {
            if (this.tools != tools)
            {
                busy = true;
                try
                {
                    this.tools = tools;
                    configureTools();
                }
                finally
                {
                    busy = false;
                }
            }
        }

        private void setEquipment(IList<Equipment> equipment)
        {
            if (this.equipment != equipment)
            {
                busy = true;
                try
                {
                    this.equipment = equipment;
                    configureEquipment();
                }
                finally
                {
                    busy = false;
                }
            }
        }

        /// <summary>
        /// Same guarded rebinding as setFrames, for specification lists.
        /// </summary>
        private void setSpecifications(IList<SpecificationObject> specifications)
        {
            if (this.specifications != specifications)
            {
                busy = true;
                try
                {
                    this.specifications = specifications;
                    configureSpecifications();
                }
                finally
                {
                    busy = false;
                }
            }
        }

        private void setOrigins(IList<Origin> origins)
        {
            if (this.origins != origins)
            {
                busy = true;
                try
                {
                    this.origins = origins;
                    configureOrigins();
                }
                finally
                {
                    busy = false;
                }
            }
        }

        /// <summary>
        /// Same guarded rebinding as setFrames, for axis lists.
        /// </summary>
        private void setAxis(IList<Axis> axis)
        {
            if (this.axis != axis)
            {
                busy = true;
                try
                {
                    this.axis = axis;
                    configureAxis();
                }
                finally
                {
                    busy = false;
                }
            }
        }

        private void setZones(IList<Zone> zones)
        {
            if (this.zones != zones)
            {
                busy = true;
                try
                {
                    this.zones = zones;
                    configureZones();
                }
                finally
                {
                    busy = false;
                }
            }
        }

        /// <summary>
        /// Same guarded rebinding as setFrames, for calibration lists.
        /// </summary>
        private void setCalibrations(IList<Calibration> calibrations)
        {
            if (this.calibrations != calibrations)
            {
                busy = true;
                try
                {
                    this.calibrations = calibrations;
                    configureCalibrations();
                }
                finally
                {
                    busy = false;
                }
            }
        }

        /// <summary>
        /// Turns one object's component values into DataItem rows. Each ValueData gives a row named
        /// by its attribute label, holding up to eleven values joined by commas. That row is
        /// followed by a units row when the component reports units for the label, so a label L
        /// with units m gives rows L and L Units. A new list is built on every call, so the grid is
        /// always rebound.
        /// </summary>
        private void setDataItem(BaseIPObject data)
        {
            busy = true;
            try
            {
                dataItems = new List<DataItem>();
                foreach (ValueData vd in data.ComponentObject.Values)
                {
                    DataItem dataItem = new DataItem();
                    dataItem.Name = vd.Attribute.Label;

                    string values = "";
                    int i = 0;
                    // The counter is checked after a value is appended, so at most eleven values
                    // are joined: after the eleventh, i is 11, i > 10 holds, and the loop breaks.
                    foreach (object o in vd.Values)
                    {
                        // DTIME values are converted to DateTime and shown with DateTime.ToString,
                        // which follows the current culture. Every other representation code goes
                        // through DLISUtils.ValueAsString with the attribute's own code.
                        if (vd.Attribute.RepresentationCode == RepresentationCode.DTIME)
                        {
                            // An empty values string marks the first element, which is written
                            // without a leading separator.
                            if (values == "")
                            {
                                DateTime d = DLISUtils.ValueAsDateTime(vd.Attribute.RepresentationCode, o);
                                values = d.ToString();
                            }
                            else
                            {
                                values += ", " + DLISUtils.ValueAsDateTime(vd.Attribute.RepresentationCode, o).ToString();
                            }
                        }
                        else
                        {
                            if (values == "")
                            {
                                values = DLISUtils.ValueAsString(vd.Attribute.RepresentationCode, o);
                            }
                            else
                            {
                                values += ", " + DLISUtils.ValueAsString(vd.Attribute.RepresentationCode, o);
                            }
                        }
                        i++;
                        if (i > 10)
                            break;
                    }
                    dataItem.Values = values;
                    dataItems.Add(dataItem);

                    // Units are looked up by the attribute label, and a null or empty result adds
                    // no row.
                    string units = data.ComponentObject.Units(vd.Attribute.Label);
                    if (!string.IsNullOrEmpty(units))
                    {
                        DataItem ud = new DataItem();
                        ud.Name = vd.Attribute.Label + " Units";
                        ud.Values = units;
                        dataItems.Add(ud);
                    }
                }
                configureDataItem();
            }
            finally
            {
                busy = false;
            }
        }

        #endregion 

        /// <summary>
        /// The selection as last set by rowEnter. Rebinding runs under busy, so a new Root does not
        /// change it until the next row-enter event outside a rebind.
        /// </summary>
        public BaseIPObject CurrentObject
        {
            get { return currentObject; }
        }

        /// <summary>
        /// Assigning the object already held is ignored, by reference. Anything else goes through
        /// setRoot, which stores the value even when its type is not recognised. Assigning null
        /// while a value is held empties the grid.
        /// </summary>
        public object Root
        {
            get { return root; }
            set
            {
                if (root != value)
                {
                    setRoot(value);
                }
            }
        }

        /// <summary>
        /// Setting a new path rereads the curve types from that file if it exists. A path to a
        /// missing file is still stored, but curveTypes keeps its current entries.
        /// </summary>
        public string CurveTypeOptionsFile
        {
            get { return curveTypeOptionsFile; }
            set
            {
                if (value != curveTypeOptionsFile)
                {
                    curveTypeOptionsFile = value;
                    if (System.IO.File.Exists(curveTypeOptionsFile))
                    {
                        curveTypes.Clear();
                        System.IO.StreamReader reader = new System.IO.StreamReader(curveTypeOptionsFile);
                        try
                        {
                            string line = "";
                            while ((line = reader.ReadLine()) != null)
                            {
                                line = line.Trim();
                                // Lines are trimmed first. Blank lines, lines starting with $ and
                                // names already present are skipped, so the list keeps one copy of
                                // each name, in file order.
                                if (!line.StartsWith("$") && line != "" && !curveTypes.Contains(line))
                                {
                                    curveTypes.Add(line);
                                }
                            }
                        }
                        finally
                        {
                            // The reader is disposed in finally, so the file is released even if a
                            // read throws.
                            reader.Dispose();
                            reader = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The list is stored as given, not copied. It is only read when channels are configured,
        /// so changing it later does not affect channels already shown.
        /// </summary>
        public List<string> LoadSets
        {
            get { return loadSets; }
            set { loadSets = value; }
        }

        /// <summary>
        /// Changing the mode discards the cached channel columns, so configureChannelCols rebuilds
        /// them with or without the Frame column. A channel list that is already bound is
        /// reconfigured at once, and other views pick up the new columns the next time channels are
        /// bound. This path does not raise busy, so rowEnter stays active while it rebinds.
        /// </summary>
        public GridViewMode ViewMode
        {
            get { return viewMode; }
            set
            {
                if (viewMode != value)
                {
                    viewMode = value;
                    channelCols = null;
                    if (channels != null)
                    {
                        configureChannels();
                    }
                }
            }
        }

        public IWell Well
        {
            get { return well; }
            set 
            {
                if (well != value)
                {
                    well = value;
                }
            }
        }

        /// <summary>
        /// Builds one row per index value. Name is the index formatted with idxRepCode, and Values
        /// holds up to eleven entries of the matching curve value list, joined by commas. Index
        /// entry i pairs with curveValues[i], and index values past the end of curveValues get no
        /// row, so five index values against three curve lists give three rows. The result is
        /// always rebound, which replaces whatever view was shown before.
        /// </summary>
        public void SetDataValues(IList<object> index, IList<ValueList> curveValues, RepresentationCode idxRepCode, RepresentationCode dataRepCode)
        {
            busy = true;
            try
            {
                dataValues = new List<DataItem>();
                int i = 0;
                foreach (object v in index)
                {
                    DataItem item = new DataItem();
                    item.Name = DLISUtils.ValueAsString(idxRepCode, v);
                    if (i < curveValues.Count)
                    {
                        ValueList l = curveValues[i];
                        string values = "";
                        int c = 0;
                        foreach (object o in l)
                        {
                            // Every curve value is formatted with the single dataRepCode. DTIME
                            // values go through DateTime.ToString, and all other codes go through
                            // ValueAsString.
                            if (dataRepCode == RepresentationCode.DTIME)
                            {
                                if (values == "")
                                {
                                    DateTime d = DLISUtils.ValueAsDateTime(dataRepCode, o);
                                    values = d.ToString();
                                }
                                else
                                {
                                    values += ", " + DLISUtils.ValueAsDateTime(dataRepCode, o).ToString();
                                }
                            }
                            else
                            {
                                if (values == "")
                                {
                                    values = DLISUtils.ValueAsString(dataRepCode, o);
                                }
                                else
                                {
                                    values += ", " + DLISUtils.ValueAsString(dataRepCode, o);
                                }
                            }
                            c++;
                            // As in setDataItem, the count is checked after appending, so at most
                            // eleven values are joined per row.
                            if (c > 10)
                                break;
                        }
                        item.Values = values;
                        dataValues.Add(item);
                    }
                    i++;
                }
                configureDataValues();
            }
            finally
            {
                busy = false;
            }
        }

        public void UpdateCurveSets()
        { 
        }

        /// <summary>
        /// Resets the sort glyph on every current column, so only the clicked header shows one
        /// afterwards.
        /// </summary>
        private void clearSortDirections()
        {
            foreach (DataGridViewColumn c in Columns)
            {
                c.HeaderCell.SortGlyphDirection = SortOrder.None;
            }
        }

        /// <summary>
        /// Sorting is only offered when Root is itself a non-empty channel list, not when the
        /// channels came from a Frame. The glyph cycles from None to Ascending, from Ascending to
        /// Descending, and from Descending back to Ascending. Each step asks the first channel's
        /// logical file to sort by the column's header text. base.OnColumnHeaderMouseClick runs in
        /// every case, so ColumnHeaderMouseClick subscribers still receive the click.
        /// </summary>
        protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
        {
            if ((root is IList<Channel>) && (channels != null) && (channels.Count > 0))
            {
                // Get the logical file for the channels
                LogicalFile lf = channels[0].LogicalFile;
                // Only sort on programmatic enabled columns 
                if (Columns[e.ColumnIndex].SortMode == DataGridViewColumnSortMode.Programmatic)
                {
                    DataGridViewColumnHeaderCell cell = Columns[e.ColumnIndex].HeaderCell;
                    // A header with no glyph means the column is not the current sort column, so
                    // the first click on a column always sorts ascending.
                    if (cell.SortGlyphDirection == SortOrder.None)
                    {
                        clearSortDirections();
                        cell.SortGlyphDirection = SortOrder.Ascending;
                        lf.SortChannels(Columns[e.ColumnIndex].HeaderText, true);
                    }
                    else if (cell.SortGlyphDirection == SortOrder.Ascending)
                    {
                        clearSortDirections();
                        cell.SortGlyphDirection = SortOrder.Descending;
                        lf.SortChannels(Columns[e.ColumnIndex].HeaderText, false);
                    }
                    else
                    {
                        clearSortDirections();
                        cell.SortGlyphDirection = SortOrder.Ascending;
                        lf.SortChannels(Columns[e.ColumnIndex].HeaderText, true);
                    }
                    // channels now refers to the logical file's channel list, and the grid is
                    // repainted. DataSource is not reassigned here.
                    channels = lf.Channels;
                    Invalidate();
                }
            }
            base.OnColumnHeaderMouseClick(e);
        }

        /// <summary>
        /// Disposes the components container only when managed resources are being released, then
        /// lets the base class release the grid.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only creates the components container. No layout or child controls are built here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }
    }

}
