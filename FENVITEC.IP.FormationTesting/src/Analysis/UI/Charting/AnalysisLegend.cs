using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms.DataVisualization.Charting;

namespace FENVITEC.IP.FormationTesting.Analysis.UI.Charting
{
    /// <summary>The names under which the analysis charts keep the legend's check box images.</summary>
    public static class ChartImages
    {
        public const string CheckedImageName = "Checked";
        public const string UncheckedImageName = "Unchecked";
    }

    /// <summary>Chart settings the analysis charts share.</summary>
    public static class ChartHelper
    {
        /// <summary>The axis labels of the analysis charts: up to six significant digits in Tahoma 8.</summary>
        public static LabelStyle StandardLabelStyle
        {
            get { return new LabelStyle { Format = "G6", Font = new Font("Tahoma", 8F) }; }
        }
    }

    /// <summary>
    /// The legend of an analysis chart: besides the series' own entries it holds check box items,
    /// each of which shows or hides its series. At most MaximumCheckedItems of them are checked.
    /// </summary>
    public class AnalysisLegend : Legend
    {
        public AnalysisLegend()
        {
            MaximumCheckedItems = int.MaxValue;
        }

        public int MaximumCheckedItems { get; set; }

        /// <summary>Raised by an item (the sender) whose check changed.</summary>
        public event EventHandler CheckChanged;

        public int NumberChecked
        {
            get { return CustomItems.OfType<CheckBoxAnalysisLegendItem>().Count(item => item.Checked); }
        }

        public CheckBoxAnalysisLegendItem AddItem(Series series, bool isChecked, LegendImageStyle imageStyle)
        {
            return AddItem(series.Name, series, isChecked, imageStyle);
        }

        public CheckBoxAnalysisLegendItem AddItem(string name, Series series, bool isChecked)
        {
            return AddItem(name, series, isChecked, LegendImageStyle.Line);
        }

        private CheckBoxAnalysisLegendItem AddItem(string name, Series series, bool isChecked, LegendImageStyle imageStyle)
        {
            var item = new CheckBoxAnalysisLegendItem(this, name, series, imageStyle);
            CustomItems.Add(item);
            item.Checked = isChecked;
            return item;
        }

        internal void OnCheckChanged(CheckBoxAnalysisLegendItem item)
        {
            CheckChanged?.Invoke(item, EventArgs.Empty);
        }
    }

    /// <summary>A legend entry drawn in its series' colour.</summary>
    public class AnalysisLegendItem : LegendItem
    {
        public AnalysisLegendItem(string name, Series series, LegendImageStyle imageStyle)
        {
            Name = name;
            Series = series;
            SeriesName = series.Name;
            ImageStyle = imageStyle;
            Color = series.Color;
            MarkerStyle = series.MarkerStyle;
            MarkerColor = series.MarkerColor;
        }

        public Series Series { get; private set; }
    }

    /// <summary>A legend entry with a check box that shows (checked) or hides its series.</summary>
    public class CheckBoxAnalysisLegendItem : AnalysisLegendItem
    {
        private bool _checked;

        public CheckBoxAnalysisLegendItem(AnalysisLegend legend, string name, Series series, LegendImageStyle imageStyle)
            : base(name, series, imageStyle)
        {
            Legend = legend;
            Cells.Add(LegendCellType.Image, ChartImages.UncheckedImageName, ContentAlignment.MiddleCenter);
            Cells.Add(LegendCellType.SeriesSymbol, "", ContentAlignment.MiddleCenter);
            Cells.Add(LegendCellType.Text, name, ContentAlignment.MiddleLeft);
        }

        public new AnalysisLegend Legend { get; private set; }

        /// <summary>Checking an item beyond the legend's maximum is refused.</summary>
        public bool Checked
        {
            get { return _checked; }
            set
            {
                if (value == _checked)
                    return;
                if (value && Legend.NumberChecked >= Legend.MaximumCheckedItems)
                    return;
                _checked = value;
                Series.Enabled = value;
                SetImage();
                Legend.OnCheckChanged(this);
            }
        }

        /// <summary>Shows the check box as its series is: ticked while the series is shown.</summary>
        public void SetImage()
        {
            Cells[0].Image = Series.Enabled ? ChartImages.CheckedImageName : ChartImages.UncheckedImageName;
        }
    }

    /// <summary>A tool strip button that places a pick on the drawdown chart; it is enabled while its pick is not yet placed.</summary>
    public class PickToolStripButton : System.Windows.Forms.ToolStripButton
    {
        private Data.Parameters.Pick _pick;

        public Data.Parameters.Pick Pick
        {
            get { return _pick; }
            set
            {
                _pick = value;
                Enabled = value != null && !value.IsSet;
            }
        }

        /// <summary>The button of the tool strip that places that pick; null when none does.</summary>
        public static PickToolStripButton FindButton(System.Windows.Forms.ToolStrip toolStrip, Data.Parameters.Pick pick)
        {
            return toolStrip.Items.OfType<PickToolStripButton>().FirstOrDefault(button => button.Pick == pick);
        }
    }

    /// <summary>The analysis charts' tool strip, whose items the derived charts extend.</summary>
    public class InheritenceToolStrip : System.Windows.Forms.ToolStrip
    {
    }

    /// <summary>The analysis charts' status strip, whose labels the derived charts set.</summary>
    public class InheritenceStatusStrip : System.Windows.Forms.StatusStrip
    {
    }
}
