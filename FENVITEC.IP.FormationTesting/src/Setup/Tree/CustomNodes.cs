/*
 * Nodes of the project tree; each records what it stands for and reacts when the tree calls
 * OnCheck or OnDoubleClick. TitleNode.Load fills a section with children built from the project,
 * setting Checked on well, filter and column nodes from the project's current state. WellNodes add
 * or remove their well from the project's well filter clause, and FilterNodes switch a filter on
 * or off. ColumnNodes run a captured action that changes the project's column setting, then
 * publish the COLUMNS setting so SpreadsheetView rebuilds. FileNodes stand for files of the
 * project folder.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FENVITEC.IP.API;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Core.Curves;
using FENVITEC.IP.FormationTesting.Analysis.Tools;
using FENVITEC.IP.FormationTesting.Events;
using FENVITEC.IP.FormationTesting.Setup.Filters;
using FENVITEC.IP.Services;

namespace FENVITEC.IP.FormationTesting.Setup.Tree
{
    /// <summary>A node of the project tree: what it stands for, and what checking or opening it does.</summary>
    public class CustomNode : TreeNode
    {
        public CustomNode(string text, CustomNodeType nodeType, int imageIndex)
            : base(text, imageIndex, imageIndex)
        {
            NodeType = nodeType;
        }

        public CustomNodeType NodeType { get; private set; }

        public virtual void OnCheck()
        {
        }

        public virtual void OnDoubleClick()
        {
        }

        /// <summary>Tells the data view that the columns it shows changed.</summary>
        protected static void ColumnsChanged()
        {
            // SpreadsheetView rebuilds its columns for this setting name; other names only repaint
            // it.
            ServiceContainer.Instance.GetService<IEventAggregator>().GetEvent<SettingUpdatedEvent>().Publish(new SettingUpdatedEventArgs("COLUMNS"));
        }
    }

    /// <summary>
    /// A section of the project tree: its children are the project's wells, filters, the data
    /// view's columns (output curves, model values, other columns) or files of the project folder.
    /// </summary>
    public class TitleNode : CustomNode
    {
        /// <summary>
        /// The keys match SpreadsheetView's misc headers. The node text drops "Column", so
        /// "TVDSSColumn" shows as TVDSS, while the stored key keeps the full name.
        /// </summary>
        private static readonly string[] MiscColumns = { "WellColumn", "DrawdownColumn", "DepthColumn", "TVDSSColumn", "TestStatusColumn", "AnalysisStatusColumn", "CommentColumn" };
        private readonly CustomNodeType _sectionType;
        private readonly FormationTestingProject _project;

        public TitleNode(string text, CustomNodeType sectionType, FormationTestingProject project, bool drawMoveHandle = false)
            : base(text, CustomNodeType.Title, ProjectTree.FOLDER_IMAGE)
        {
            _sectionType = sectionType;
            _project = project;
            DrawMoveHandle = drawMoveHandle;
        }

        /// <summary>True for the sections whose children are columns, which keep their order.</summary>
        public bool DrawMoveHandle { get; private set; }

        public CustomNodeType SectionType
        {
            get { return _sectionType; }
        }

        public void Load()
        {
            // Clearing first lets Load be called again to refresh a section without duplicating
            // nodes.
            Nodes.Clear();
            switch (_sectionType)
            {
                case CustomNodeType.Well:
                    foreach (Wellbore well in _project.Wells)
                    {
                        var node = new WellNode((IWell)well, _project.FilterSettings.WellClause);
                        Nodes.Add(node);
                        // Checked is set after the node is added and follows whether the clause
                        // already holds the well.
                        node.Checked = _project.FilterSettings.WellClause.Wells.Contains((IWell)well);
                    }
                    break;
                case CustomNodeType.Filter:
                    foreach (Filter filter in _project.FilterSettings)
                        Nodes.Add(new FilterNode(filter) { Checked = filter.IsOn });
                    break;
                case CustomNodeType.CurveType:
                    foreach (OutputCurve curve in _project.OutputCurves)
                        Nodes.Add(new ColumnNode(curve.Label, CustomNodeType.CurveType, value => curve.Visible = value) { Checked = curve.Visible });
                    break;
                case CustomNodeType.Model:
                    foreach (string name in ModelValueNames())
                        Nodes.Add(new ColumnNode(name, CustomNodeType.Model, value => Toggle(_project.Preferences.CheckedModelValues, name, value)) { Checked = _project.Preferences.CheckedModelValues.Contains(name) });
                    break;
                case CustomNodeType.Misc:
                    foreach (string name in MiscColumns)
                        Nodes.Add(new ColumnNode(name.Replace("Column", ""), CustomNodeType.Misc, value => Toggle(_project.Preferences.CheckedMiscValues, name, value)) { Checked = _project.Preferences.CheckedMiscValues.Contains(name) });
                    break;
                case CustomNodeType.Crossplot:
                    // Crossplot sections list the folder's xml files, File sections list four
                    // image kinds, and AllFiles lists every file.
                    AddFiles("*.xml", CustomNodeType.CrossplotFile, ProjectTree.XPLOT_IMAGE);
                    break;
                case CustomNodeType.File:
                    // Each pattern adds its own sorted run, so files are grouped by extension in
                    // this order rather than sorted together.
                    foreach (string pattern in new[] { "*.png", "*.bmp", "*.jpg", "*.emf" })
                        AddFiles(pattern, CustomNodeType.File, ProjectTree.MISC_IMAGE);
                    break;
                case CustomNodeType.AllFiles:
                    AddFiles("*.*", CustomNodeType.File, ProjectTree.MISC_IMAGE);
                    break;
            }
        }

        /// <summary>The values of the models of the project's tools, each named once.</summary>
        private System.Collections.Generic.IEnumerable<string> ModelValueNames()
        {
            // Runs without a tool are skipped. A name that appears in several models or tools
            // yields one node.
            return _project.TimeTestRuns.Where(run => run.Tool != null).SelectMany(run => run.Tool.Models)
                .SelectMany(model => model.Values).Select(value => value.Name).Distinct();
        }

        private static void Toggle(System.Collections.Generic.List<string> names, string name, bool value)
        {
            // Removing first keeps each name at most once. Ticking appends, so a re-ticked column
            // becomes the last of its kind in the data view.
            names.Remove(name);
            if (value)
                names.Add(name);
        }

        private void AddFiles(string pattern, CustomNodeType nodeType, int imageIndex)
        {
            string folder = _project.BaseFolderPath;
            // A folder that does not exist adds no nodes.
            if (!Directory.Exists(folder))
                return;
            // Files are ordered by their full path.
            foreach (string file in Directory.GetFiles(folder, pattern).OrderBy(f => f))
                Nodes.Add(new FileNode(file, nodeType, imageIndex));
        }
    }

    /// <summary>A well of the project; checked, its tests pass the project's well filter. Disabled while the well is closed.</summary>
    public class WellNode : CustomNode
    {
        private readonly WellFilterClause _clause;
        private Wellbore _well;
        private bool _enabled = true;

        public WellNode(IWell well, WellFilterClause clause)
            : base(well.Identity.IndexedExtendedPwi, CustomNodeType.Well, well.IsLoaded ? ProjectTree.WELL_OPEN_IMAGE : ProjectTree.WELL_CLOSED_IMAGE)
        {
            _well = (Wellbore)well;
            _clause = clause;
            // The constructor sets _enabled directly from IsLoaded; the Enabled setter is what
            // also changes the color and image.
            _enabled = well.IsLoaded;
        }

        public Wellbore Well
        {
            get { return _well; }
            set
            {
                _well = value;
                // Changing the well refreshes the node text from the new well's identity.
                Text = ((IWell)value).Identity.IndexedExtendedPwi;
            }
        }

        public int WellNumber
        {
            get { return _well.DatabaseNumber; }
        }

        public bool Enabled
        {
            get { return _enabled; }
            set
            {
                _enabled = value;
                // Color.Empty lets the tree's own text color apply to enabled wells.
                ForeColor = value ? Color.Empty : SystemColors.GrayText;
                ImageIndex = SelectedImageIndex = value ? ProjectTree.WELL_OPEN_IMAGE : ProjectTree.WELL_CLOSED_IMAGE;
            }
        }

        public override void OnCheck()
        {
            // Runs after the check changed, so Checked is the new state. The well is added to or
            // removed from the clause passed in by TitleNode.Load.
            if (Checked)
                _clause.AddWell((IWell)_well);
            else
                _clause.RemoveWell((IWell)_well);
        }
    }

    /// <summary>A filter of the project; checked, it is on.</summary>
    public class FilterNode : CustomNode
    {
        private Filter _filter;

        public FilterNode(Filter filter)
            : base(filter.Name, CustomNodeType.Filter, ProjectTree.FILTER_IMAGE)
        {
            _filter = filter;
        }

        public Filter Filter
        {
            get { return _filter; }
            set
            {
                _filter = value;
                Text = value.Name;
            }
        }

        public override void OnCheck()
        {
            // IsOn is written only when it differs, so a check that already matches the filter
            // changes nothing.
            if (_filter.IsOn != Checked)
                _filter.IsOn = Checked;
        }
    }

    /// <summary>A column of the data view; checked, it is shown.</summary>
    public class ColumnNode : CustomNode
    {
        private readonly Action<bool> _show;

        public ColumnNode(string text, CustomNodeType nodeType, Action<bool> show)
            : base(text, nodeType, nodeType == CustomNodeType.CurveType ? ProjectTree.CURVE_IMAGE : ProjectTree.MODEL_IMAGE)
        {
            _show = show;
        }

        public override void OnCheck()
        {
            // The setting is changed before the publish, so the rebuild reads the new columns.
            _show(Checked);
            ColumnsChanged();
        }
    }

    /// <summary>A file of the project folder; opening it opens the file in the program that shows its kind.</summary>
    public class FileNode : CustomNode
    {
        public FileNode(string path, CustomNodeType nodeType, int imageIndex)
            : base(Path.GetFileName(path), nodeType, imageIndex)
        {
            FilePath = path;
        }

        public string FilePath { get; private set; }

        public override void OnDoubleClick()
        {
            // Process.Start with a file path opens the file with the program the shell associates
            // with its extension.
            Process.Start(FilePath);
        }
    }
}
