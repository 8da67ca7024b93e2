/*
 * Builds modal dialogs that gather the settings of a pick import and return an info object
 * describing it, or null when the user cancels (the additional-properties dialog returns its input
 * list instead). ImportDialog wraps each panel in OK and Cancel buttons, and each Display method
 * wires the panel's change events to RefreshOK so that OK follows the validity test it was given.
 * ImportTypeSettings supplies the default type, code mappings, dip orientation and tool to the
 * grid, file and other-pick-set imports. Grid cells and file values become numbers through
 * ParseNumber, so anything unreadable arrives as NaN. Each info object is filled only after
 * ShowDialog returns OK.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.ImageAnalysis.Data.DataTypes;
using FENVITEC.IP.ImageAnalysis.Data.Importing.Utils;
using FENVITEC.IP.ImageAnalysis.Data.Palette;
using FENVITEC.IP.ImageAnalysis.Data.UI.Components;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.ImageAnalysis.Tools.UI.Components;
using FENVITEC.IP.Units;

namespace FENVITEC.IP.ImageAnalysis.Data.Importing
{
    /// <summary>
    /// A dialog that holds one import panel above its OK and Cancel buttons; OK is enabled while
    /// the panel's settings are valid.
    /// </summary>
    internal class ImportDialog : Form
    {
        /// <summary>
        /// Clicking this button closes the dialog with OK, but it can only be clicked while
        /// RefreshOK has left it enabled.
        /// </summary>
        private readonly Button btnOK = new Button { Text = "OK", Width = 75, DialogResult = DialogResult.OK };
        private readonly Button btnCancel = new Button { Text = "Cancel", Width = 75, DialogResult = DialogResult.Cancel };
        /// <summary>
        /// The caller's validity test, run again on every RefreshOK call.
        /// </summary>
        private readonly Func<bool> isValid;

        public ImportDialog(string title, Control panel, Func<bool> isValid)
        {
            this.isValid = isValid;
            Text = title;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            panel.Location = new Point(0, 0);
            // The width is at least 250 so both buttons fit, and the 40 pixels below the panel
            // hold the button row. For a 385 by 330 panel the client area is 385 by 370, Cancel
            // sits at x 298 and OK at x 217, both at y 338.
            ClientSize = new Size(Math.Max(panel.Width, 250), panel.Height + 40);
            btnCancel.Location = new Point(ClientSize.Width - 87, panel.Height + 8);
            btnOK.Location = new Point(ClientSize.Width - 168, panel.Height + 8);
            Controls.AddRange(new Control[] { panel, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
            // Sets OK's first state before any change event has fired.
            RefreshOK();
        }

        /// <summary>
        /// The dialog does not watch the panel itself: callers must call this after anything that
        /// the validity test reads has changed.
        /// </summary>
        public void RefreshOK()
        {
            btnOK.Enabled = isValid();
        }
    }

    /// <summary>Asks where the picks of an import come from.</summary>
    public class PickSetImportSourceSelector : Form
    {
        /// <summary>
        /// None is 0 and the other values follow the order of the radio buttons, which Source
        /// relies on when it adds one to the checked index.
        /// </summary>
        public enum PickImportSource
        {
            None,
            PickSet,
            Curves,
            Grid,
            File
        }

        private readonly RadioButton[] choices;

        public PickSetImportSourceSelector()
        {
            Text = "Import Picks";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(250, 160);
            // The first choice starts checked, and radio buttons in the same container uncheck one
            // another, so exactly one is checked from the start. The ampersands mark access keys.
            choices = new[] { "Another &pick set", "&Curves", "A &grid of values", "A text &file" }
                .Select((text, i) => new RadioButton { Text = text, Left = 12, Top = 12 + 24 * i, Width = 220, Checked = i == 0 }).ToArray();
            Controls.AddRange(choices);
            var btnOK = new Button { Text = "OK", Left = 82, Top = 125, Width = 75, DialogResult = DialogResult.OK };
            var btnCancel = new Button { Text = "Cancel", Left = 163, Top = 125, Width = 75, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[] { btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>The source chosen; None when the dialog is cancelled.</summary>
        public PickImportSource Source
        {
            // FindIndex gives -1 when nothing is checked, which maps to None; checking the third
            // button, index 2, gives 3, which is Grid.
            get { return (PickImportSource)(Array.FindIndex(choices, c => c.Checked) + 1); }
        }

        public static PickImportSource Display()
        {
            using (var form = new PickSetImportSourceSelector())
            {
                // Source is read before the using block disposes the form.
                return form.ShowDialog() == DialogResult.OK ? form.Source : PickImportSource.None;
            }
        }
    }

    /// <summary>Asks for the curves that hold the picks, and imports them into the pick set.</summary>
    public static class PickImportFromCurves
    {
        /// <summary>
        /// Sets up the curves control, shows it in an ImportDialog, and on OK turns its state into
        /// the import info.
        /// </summary>
        public static ImportPicksFromCurvesInfo Display(IWell well, string rootPath, ImagePickSet pickSet)
        {
            var control = new PickImportFromCurvesControl();
            control.PickSet = pickSet;
            control.Initialise(well, rootPath);
            // The validity test reads control.IsValid at each refresh, so OK follows the control's
            // own validation.
            using (var dialog = new ImportDialog("Import Picks from Curves", control, () => control.IsValid))
            {
                // The handler is attached only once the dialog exists, because it needs the dialog
                // to refresh.
                control.DetailsChanged += (s, e) => dialog.RefreshOK();
                if (dialog.ShowDialog() != DialogResult.OK)
                    return null;
                // Finalise runs only after OK and before GetImportInfo; a cancelled dialog returns
                // null without either call.
                control.Finalise();
                ImportPicksFromCurvesInfo info = control.GetImportInfo();
                // The target pick set is written onto the info here, after GetImportInfo has built
                // it.
                info.TargetPickSet = pickSet;
                return info;
            }
        }
    }

    /// <summary>Asks for the curves whose values become properties of the pick set's picks.</summary>
    public static class PickPropertiesImportFromCurves
    {
        /// <summary>
        /// Follows the same steps as the pick import from curves, using the properties control and
        /// its info type.
        /// </summary>
        public static ImportPicksPropertiesFromCurvesInfo Display(IWell well, string rootPath, ImagePickSet pickSet)
        {
            var control = new PickPropertiesImportFromCurvesControl();
            control.PickSet = pickSet;
            control.Initialise(well, rootPath);
            using (var dialog = new ImportDialog("Import Pick Properties from Curves", control, () => control.IsValid))
            {
                control.DetailsChanged += (s, e) => dialog.RefreshOK();
                if (dialog.ShowDialog() != DialogResult.OK)
                    return null;
                control.Finalise();
                ImportPicksPropertiesFromCurvesInfo info = control.GetImportInfo();
                info.TargetPickSet = pickSet;
                return info;
            }
        }
    }

    /// <summary>
    /// Maps further curves to pick properties, one row a property; rows left undefined or
    /// without a curve are dropped.
    /// </summary>
    public static class PickImportAdditionalPropertiesFromCurves
    {
        /// <summary>
        /// Shows one mapping row for each importable property. The given properties fill the first
        /// rows in order; entries beyond the row count get no row. Cancel returns the list that was
        /// passed in, unchanged.
        /// </summary>
        public static List<AdditionalPropertiesInfo> Display(IWell well, List<AdditionalPropertiesInfo> properties)
        {
            var helper = new CurveTypeHelper();
            var rows = new FlowLayoutPanel { FlowDirection = FlowDirection.TopDown, WrapContents = false, AutoScroll = true, Width = 390, Height = 240 };
            for (int i = 0; i < helper.NumberOfImportableProperties(); i++)
            {
                var row = new PickImportCurveMappingControl(well);
                if (i < properties.Count)
                    row.SetValues(properties[i].ColumnName, properties[i].CurveName);
                rows.Controls.Add(row);
            }
            // No validation is needed here, so OK is always enabled.
            using (var dialog = new ImportDialog("Additional Pick Properties", rows, () => true))
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                    return properties;
            }
            // On OK the result is rebuilt from the rows. For example, with five rows of which two
            // name a known column and a curve, the list holds two entries.
            var result = new List<AdditionalPropertiesInfo>();
            foreach (PickImportCurveMappingControl row in rows.Controls)
            {
                // The column type comes from the row's column name; rows whose name maps to
                // Undefined, or that have no curve, are skipped.
                ColumnTypes columnType = helper.GetColumnType(row.GetColumnName());
                if (columnType == ColumnTypes.Undefined || row.GetCurveName() == "")
                    continue;
                // The curve object is looked up in the well by the chosen curve name.
                result.Add(new AdditionalPropertiesInfo { ColumnName = row.GetColumnName(), ColumnType = columnType, CurveName = row.GetCurveName(), DataCurve = well.FindCurve(row.GetCurveName()) });
            }
            return result;
        }
    }

    /// <summary>
    /// The settings every other import shares: the pick type of picks whose code has no mapping,
    /// the mappings of codes to types, and whether dips are true or apparent (apparent dips need
    /// the tool that oriented them).
    /// </summary>
    internal class ImportTypeSettings : UserControl
    {
        /// <summary>
        /// The list is sorted by display text, so item positions differ from the order the helper
        /// returns; the DataType setter matches by value, not by position.
        /// </summary>
        private readonly ComboBox cbxDataType = new ComboBox { Left = 100, Top = 4, Width = 180, DropDownStyle = ComboBoxStyle.DropDownList, Sorted = true };
        /// <summary>
        /// This list stays unsorted because the Orientation getter casts the selected index
        /// straight to the enum.
        /// </summary>
        private readonly ComboBox cbxOrientation = new ComboBox { Left = 100, Top = 32, Width = 180, DropDownStyle = ComboBoxStyle.DropDownList };
        private readonly ToolSelector toolSelector = new ToolSelector { Left = 0, Top = 58, Width = 385 };
        private readonly Button btnMappings = new Button { Text = "&Mappings...", Left = 290, Top = 3, Width = 90 };
        private ImagePickSet pickSet;

        public ImportTypeSettings()
        {
            Size = new Size(385, 92);
            Controls.Add(new Label { Text = "Default type", Left = 3, Top = 7, Width = 95 });
            Controls.Add(new Label { Text = "Dips are", Left = 3, Top = 35, Width = 95 });
            Controls.AddRange(new Control[] { cbxDataType, cbxOrientation, toolSelector, btnMappings });
            // The tool selector is enabled only for apparent dips, and it is updated before
            // Changed is raised so that listeners see the new state.
            cbxOrientation.SelectedIndexChanged += (s, e) => { toolSelector.Enabled = Orientation == DipOrientator.Orientation.Apparent; OnChanged(); };
            cbxDataType.SelectedIndexChanged += (s, e) => OnChanged();
            toolSelector.SelectedToolChanged += (s, e) => OnChanged();
            btnMappings.Click += (s, e) =>
            {
                // A null result means the mappings form was cancelled, and the previous mappings
                // are kept. Mappings therefore starts empty and is never set to null.
                ImportMappings changed = PickImportMappingsForm.Display(Mappings, pickSet, PickImportMappingsForm.CallingForm.ImportFromGrid);
                if (changed != null)
                    Mappings = changed;
            };
        }

        public event EventHandler Changed;

        public ImportMappings Mappings { get; private set; } = new ImportMappings();

        /// <summary>
        /// Must run before the control is shown. Each call appends to both lists, so a second call
        /// would list every entry twice. A null pick set falls back to the default palette
        /// template.
        /// </summary>
        public void Initialise(IWell well, string rootPath, ImagePickSet pickSet)
        {
            this.pickSet = pickSet;
            PaletteTemplate template = pickSet != null ? pickSet.PaletteTemplate : TemplateManager.DefaultTemplate();
            foreach (DataTypeInfo info in new PaletteDataTypeHelper().GetPaletteDataTypes(template))
                cbxDataType.Items.Add(info);
            // With no data types, DataType stays null, IsValid stays false and OK stays disabled.
            if (cbxDataType.Items.Count > 0)
                cbxDataType.SelectedIndex = 0;
            foreach (DipOrientator.Orientation orientation in PickImporter.GetImportOrientations())
                cbxOrientation.Items.Add(DipOrientator.GetDisplayStringForDisplayOrientation(orientation));
            toolSelector.RootPath = rootPath;
            toolSelector.Well = well;
            // Setting the index raises SelectedIndexChanged, which sets whether the tool selector
            // is enabled and raises Changed.
            cbxOrientation.SelectedIndex = 0;
        }

        public DataTypeInfo DataType
        {
            get { return cbxDataType.SelectedItem as DataTypeInfo; }
            // An item matches only if both its data type and its name are equal; when nothing
            // matches, the selection is cleared.
            set { cbxDataType.SelectedItem = cbxDataType.Items.OfType<DataTypeInfo>().FirstOrDefault(i => i.DataType == value.DataType && i.Name == value.Name); }
        }

        /// <summary>The choice's position matches the orientation's value, as in the curve import.</summary>
        public DipOrientator.Orientation Orientation
        {
            // Before Initialise no item is selected, and the index of -1 is cast as it stands.
            get { return (DipOrientator.Orientation)cbxOrientation.SelectedIndex; }
        }

        public Tool Tool
        {
            get { return toolSelector.Tool; }
        }

        public bool IsValid
        {
            // For example, apparent dips with no tool chosen make the settings invalid, while true
            // dips need only a data type.
            get { return DataType != null && (Orientation != DipOrientator.Orientation.Apparent || Tool != null); }
        }

        /// <summary>
        /// The null check lets Changed fire safely before anyone has subscribed.
        /// </summary>
        private void OnChanged()
        {
            if (Changed != null)
                Changed(this, EventArgs.Empty);
        }
    }

    /// <summary>Picks typed into a grid: depth, dip angle and azimuth, quality, code, and partial start and end angles.</summary>
    public static class PickImportFromGrid
    {
        public static ImportPicksFromGridInfo Display(IWell well, string rootPath, ImagePickSet pickSet)
        {
            var panel = new Panel { Size = new Size(385, 330) };
            // AllowUserToAddRows adds a trailing new row for typing; the read loop skips it.
            var grid = new DataGridView { Left = 0, Top = 0, Width = 385, Height = 230, AllowUserToAddRows = true };
            foreach (string column in new[] { "Depth", "Angle", "Azimuth", "Quality", "Type", "Start Angle", "End Angle" })
                grid.Columns.Add(column.Replace(" ", ""), column);
            var settings = new ImportTypeSettings { Top = 236 };
            panel.Controls.AddRange(new Control[] { grid, settings });
            // Initialise runs after the settings control joins the panel and before the dialog is
            // shown.
            settings.Initialise(well, rootPath, pickSet);
            using (var dialog = new ImportDialog("Import Picks from a Grid", panel, () => settings.IsValid))
            {
                settings.Changed += (s, e) => dialog.RefreshOK();
                if (dialog.ShowDialog() != DialogResult.OK)
                    return null;
                // All angles are taken as degrees, and depth takes the well's depth unit.
                Unit degrees = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Degree);
                var info = new ImportPicksFromGridInfo
                {
                    DepthUnit = UnitHelper.GetWellDepthUnit(well),
                    AngleUnit = degrees,
                    AzimuthUnit = degrees,
                    StartEndUnit = degrees,
                    DefaultDataType = settings.DataType.DataType,
                    DataTypeName = settings.DataType.Name,
                    UserDefinedDataType = settings.DataType.UserDefined,
                    DataTypeMappings = settings.Mappings,
                    DipOrientation = settings.Orientation,
                    Tool = settings.Tool,
                    TargetPickSet = pickSet
                };
                // The rows are read inside the using block, while the dialog still exists.
                foreach (DataGridViewRow row in grid.Rows)
                {
                    if (row.IsNewRow)
                        continue;
                    // An empty cell converts to an empty string and so becomes NaN. A comma
                    // decimal such as 12,5 is also NaN, because the invariant culture with Float
                    // does not accept commas.
                    Func<int, double> number = i => PickImportFromFile.ParseNumber(Convert.ToString(row.Cells[i].Value));
                    info.Records.Add(new ImportPicksFromGridInfo.PickRecord
                    {
                        Depth = number(0),
                        Angle = number(1),
                        Azimuth = number(2),
                        Quality = number(3),
                        Type = Convert.ToString(row.Cells[4].Value) ?? "",
                        StartAngle = number(5),
                        EndAngle = number(6)
                    });
                }
                return info;
            }
        }
    }

    /// <summary>
    /// Picks read from a text file: a first line of column names (Depth, Angle, Azimuth, Quality,
    /// Type, Start Angle, End Angle, the breakout and tensile fracture columns, Comments,
    /// Description, Lithology, Interpreter), then one pick a line; values are separated by tabs,
    /// commas or spaces. Depths and heights are in the well's depth unit, angles in degrees.
    /// </summary>
    public static class PickImportFromFile
    {
        public static ImportPicksFromFileInfo Display(IWell well, string rootPath, ImagePickSet pickSet)
        {
            var panel = new Panel { Size = new Size(385, 130) };
            var txtFile = new TextBox { Left = 60, Top = 6, Width = 240 };
            var btnBrowse = new Button { Text = "&Browse...", Left = 305, Top = 4, Width = 75 };
            var settings = new ImportTypeSettings { Top = 36 };
            panel.Controls.AddRange(new Control[] { new Label { Text = "File", Left = 3, Top = 9, Width = 55 }, txtFile, btnBrowse, settings });
            settings.Initialise(well, rootPath, pickSet);
            btnBrowse.Click += (s, e) =>
            {
                using (var open = new OpenFileDialog { Filter = "Text files (*.txt;*.csv)|*.txt;*.csv|All files (*.*)|*.*", InitialDirectory = rootPath })
                    if (open.ShowDialog() == DialogResult.OK)
                        txtFile.Text = open.FileName;
            };
            // The test is run again whenever the settings or the file name change, so OK is
            // enabled only for a path that exists and valid settings.
            using (var dialog = new ImportDialog("Import Picks from a File", panel, () => settings.IsValid && File.Exists(txtFile.Text)))
            {
                settings.Changed += (s, e) => dialog.RefreshOK();
                txtFile.TextChanged += (s, e) => dialog.RefreshOK();
                if (dialog.ShowDialog() != DialogResult.OK)
                    return null;
            }
            var info = new ImportPicksFromFileInfo
            {
                DefaultDataType = settings.DataType.DataType,
                DataTypeName = settings.DataType.Name,
                UserDefinedDataType = settings.DataType.UserDefined,
                DataTypeMappings = settings.Mappings,
                DipOrientation = settings.Orientation,
                Tool = settings.Tool,
                TargetPickSet = pickSet
            };
            // The file is read only after the dialog has closed on OK; errors from reading it are
            // not caught here.
            info.Records = ReadRecords(txtFile.Text, UnitHelper.GetWellDepthUnit(well));
            return info;
        }

        /// <summary>A number written with a point for decimals; anything else is NaN.</summary>
        public static double ParseNumber(string text)
        {
            double value;
            // Null becomes an empty string, and surrounding blanks are trimmed. " 1234.5 " gives
            // 1234.5, "1e3" gives 1000, and an empty string gives NaN.
            return double.TryParse((text ?? "").Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : double.NaN;
        }

        /// <summary>The picks of a text file, one record a line after the line of column names.</summary>
        public static List<ImportPicksFromFileInfo.PickRecord> ReadRecords(string fileName, Unit depthUnit)
        {
            var records = new List<ImportPicksFromFileInfo.PickRecord>();
            // Blank lines are dropped first, so the first non-blank line is the header, and blank
            // lines between picks add no records.
            string[] lines = File.ReadAllLines(fileName).Where(l => l.Trim() != "").ToArray();
            if (lines.Length == 0)
                return records;
            // The separator is chosen from the header alone: a tab wins over a comma, and a comma
            // over a space. With spaces, two-word names such as Start Angle split into two columns
            // and no longer match.
            char[] separators = lines[0].Contains('\t') ? new[] { '\t' } : lines[0].Contains(',') ? new[] { ',' } : new[] { ' ' };
            string[] columns = lines[0].Split(separators, StringSplitOptions.RemoveEmptyEntries).Select(c => c.Trim()).ToArray();
            var typeHelper = new CurveTypeHelper();
            Unit degrees = UnitCatalogue.GetUnit(UnitCatalogue.UnitTypes.Degree);
            foreach (string line in lines.Skip(1))
            {
                string[] values = line.Split(separators, StringSplitOptions.RemoveEmptyEntries).Select(v => v.Trim()).ToArray();
                // Every record carries its units: angles are in degrees, and heights and depths
                // are in the well's depth unit.
                var record = new ImportPicksFromFileInfo.PickRecord
                {
                    DepthUnit = depthUnit, AngleUnit = degrees, AzimuthUnit = degrees, StartUnit = degrees, EndUnit = degrees,
                    BreakoutWidthUnit = degrees, BreakoutHeightUnit = depthUnit, BreakoutUpperLeftUnit = degrees, BreakoutLowerLeftUnit = degrees,
                    TensileFractureHeightUnit = depthUnit, TensileFractureUpperUnit = degrees, TensileFractureLowerUnit = degrees
                };
                // Values beyond the last column are ignored, and columns with no value leave their
                // fields at their defaults.
                for (int i = 0; i < columns.Length && i < values.Length; i++)
                {
                    string text = values[i];
                    double number = ParseNumber(text);
                    // Names are matched without regard to case, and several aliases map to angle
                    // and to azimuth.
                    switch (columns[i].ToLowerInvariant())
                    {
                        case "depth": record.Depth = number; break;
                        case "angle": case "dip": case "dip angle": record.Angle = number; break;
                        case "azimuth": case "dip azimuth": record.Azimuth = number; break;
                        case "quality": record.Quality = number; break;
                        case "type": record.Type = text; break;
                        case "start angle": record.StartAngle = number; break;
                        case "end angle": record.EndAngle = number; break;
                        case "comments": record.Comments = text; break;
                        case "description": record.Description = text; break;
                        case "lithology": record.Lithology = text; break;
                        case "interpreter": record.Interpreter = text; break;
                        default:
                            // Any other name is mapped through the column type helper; names it
                            // does not recognise are ignored.
                            switch (typeHelper.GetColumnType(columns[i]))
                            {
                                case ColumnTypes.BreakoutWidth: record.BreakoutWidth = number; break;
                                case ColumnTypes.BreakoutHeight: record.BreakoutHeight = number; break;
                                case ColumnTypes.BreakoutUpperLeft: record.BreakoutUpperLeft = number; break;
                                case ColumnTypes.BreakoutLowerLeft: record.BreakotLowerLeft = number; break;
                                case ColumnTypes.TensileFracHeight: record.TensileFractureHeight = number; break;
                                case ColumnTypes.TensileFracUpper: record.TensileFractureUpper = number; break;
                                case ColumnTypes.TensileFracLower: record.TensileFractureLower = number; break;
                            }
                            break;
                    }
                }
                // Each line after the header adds a record, even when none of its values could be
                // read.
                records.Add(record);
            }
            return records;
        }
    }

    /// <summary>Copies the picks of another pick set of the well.</summary>
    public static class PickImportFromOtherPickSet
    {
        public static ImportPicksFromOtherPickSetInfo Display(IWell well, ImagePickSet pickSet)
        {
            var panel = new Panel { Size = new Size(385, 130) };
            var selector = new PicksetSelector { Left = 0, Top = 4, Width = 385 };
            var settings = new ImportTypeSettings { Top = 36 };
            panel.Controls.AddRange(new Control[] { selector, settings });
            selector.Well = well;
            // No root path is passed here.
            settings.Initialise(well, "", pickSet);
            // UpdateSettings runs on every check so that PickSet reflects the selector's current
            // choice. The pick set being imported into cannot be its own source, and of the type
            // settings only the data type is checked.
            Func<bool> valid = () => { selector.UpdateSettings(); return selector.PickSet != null && selector.PickSet != pickSet && settings.DataType != null; };
            using (var dialog = new ImportDialog("Import Picks from another Pick Set", panel, valid))
            {
                // Choosing a different source pick set refreshes OK.
                selector.OnPickSetChanged += p => dialog.RefreshOK();
                settings.Changed += (s, e) => dialog.RefreshOK();
                if (dialog.ShowDialog() != DialogResult.OK)
                    return null;
            }
            // Only the source pick set, the default type and the mappings are carried into the
            // info.
            return new ImportPicksFromOtherPickSetInfo { SourcePickSet = selector.PickSet, DefaultDataType = settings.DataType.DataType, DataTypeMappings = settings.Mappings };
        }
    }
}
