/*
 * Ties a navigator button bar to a chart grid: its buttons move the grid's current row, insert or
 * delete points, and start, cancel or post cell edits. Binding a grid through SetGrid registers
 * free notification and installs the grid's activation and selection callbacks, so those grid
 * events re-run the button enabling logic. Notification unbinds the grid when it is removed.
 */
namespace TeeChartGrid
{

using Borland.Delphi;
using Borland.Vcl;
using TeeNavigator;
using System.ComponentModel;
[Borland.Delphi.TUnitNameAttribute("TeeChartGrid")]
public class TChartGridNavigator : TeeNavigator.TCustomTeeNavigator
{
    internal TCustomChartGrid FGrid;
    internal void ActiveChanged(object Sender)
    {
        EnableButtons();
    }

    internal void EnableButtonsColRow(int ACol, int ARow)
    {
        // Row limits come from the grid. With FirstRowNum 1 and RowCount 5, row 1 disables the
        // first two buttons and row 4 disables the next two.
        bool Up = ARow > FGrid.FirstRowNum();
        bool Down = ARow < (FGrid.RowCount - 1);

        Buttons[0].Enabled = Up;
        Buttons[1].Enabled = Up;
        Buttons[2].Enabled = Down;
        Buttons[3].Enabled = Down;

        // The chart and Series tests are grouped together, so options and editor mode apply
        // to both of them.
        Buttons[4] /* nbInsert */.Enabled = ((FGrid.Options & TChartGridOptions.goNavDataSeries) != 0) && (!FGrid.EditorMode) && (((FGrid.Chart != null) && (FGrid.Chart.SeriesCount() > 0)) || (FGrid.Series != null));

        // Delete needs more than one row, an allowed insert and existing points, so it reads
        // Insert's state set just above.
        Buttons[5] /* nbDelete */.Enabled = (FGrid.RowCount > 1) && (Buttons[4] /* nbInsert */.Enabled) && (FGrid.HasPoints());

        Buttons[7] /* nbCancel */.Enabled = FGrid.EditorMode;

        // Edit follows the insert rule, so it must be set after Buttons[4].
        Buttons[6] /* nbEdit */.Enabled = Buttons[4] /* nbInsert */.Enabled;

        Buttons[8] /* nbPost */.Enabled = FGrid.EditorMode;
    }

    internal void SelectedChanged(System.Object Sender, int ACol, int ARow, ref bool CanSelect)
    {
        EnableButtonsColRow(ACol, ARow);
    }

    internal void SetGrid(
    TCustomChartGrid Value)
    {
        // Skipping an unchanged grid avoids re-registering notifications and handlers.
        if (!object.Equals(FGrid, (object) Value))
        {
            if (FGrid != null)
            {
                // Stops the old grid's removal from later clearing this navigator's new binding.
                FGrid.RemoveFreeNotification(this);
            }

            FGrid = Value;

            if (FGrid != null)
            {
                FGrid.FreeNotification(this);

                // These assignments replace any handlers the grid already held rather than adding
                // to them.
                FGrid.FActiveChanged = new TNotifyEvent(ActiveChanged);
                FGrid.FSelectedChanged = new TSelectCellEvent(SelectedChanged);

                FGrid.SetNavigator(this);

            }

            EnableButtons();
        }
    }

    protected internal override void BtnClick(TTeeNavigateBtn Index)
    {
        if (Grid != null)
        {
            // Navigation cases check bounds before moving, so clicks at the edge leave the row
            // unchanged.
            TCustomChartGrid tempGrid = FGrid;

            switch (Index)
            {
                case TTeeNavigateBtn.nbPrior:
                    if (tempGrid.Row > tempGrid.FirstRowNum())
                        tempGrid.Row = tempGrid.Row - 1;
                    break;
                case TTeeNavigateBtn.nbNext:
                    if (tempGrid.Row < (tempGrid.RowCount - 1))
                        tempGrid.Row = tempGrid.Row + 1;
                    break;
                case TTeeNavigateBtn.nbFirst:
                    if (tempGrid.Row > tempGrid.FirstRowNum())
                        tempGrid.Row = tempGrid.FirstRowNum();
                    break;
                case TTeeNavigateBtn.nbLast:
                    if (tempGrid.Row < (tempGrid.RowCount - 1))
                        tempGrid.Row = (tempGrid.RowCount - 1);
                    break;
                case TTeeNavigateBtn.nbInsert:
                    tempGrid.Insert();
                    break;
                case TTeeNavigateBtn.nbDelete:
                    tempGrid.Delete();
                    break;
                case TTeeNavigateBtn.nbEdit:
                    tempGrid.SetFocus();
                    tempGrid.StartEditing();
                    break;
                case TTeeNavigateBtn.nbCancel:
                    tempGrid.StopEditing(true);
                    break;
                case TTeeNavigateBtn.nbPost:
                    tempGrid.StopEditing(false);
                    break;
            }
        }

        // The base handler runs after any grid action, and also when no grid is bound.
        base.BtnClick(Index);
    }

    protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
    {
        base.Notification(AComponent, Operation);

        if ((Operation == TOperation.opRemove) && (Grid != null))
        {
            if (object.Equals(AComponent, (object) Grid))
            {
                // Assigning null goes through SetGrid, which drops the free notification and
                // refreshes the buttons without a grid.
                Grid = null;
            }
        }
    }

    public override void EnableButtons()
    {
        // Base enabling runs first, then the grid's row state overrides the buttons when a grid is
        // bound.
        base.EnableButtons();

        if (Grid != null)
        {
            EnableButtonsColRow(Grid.Col, Grid.Row);
        }
    }

    [System.ComponentModel.Browsable(true)]
    public TCustomChartGrid Grid
    {
        get
        {
            return FGrid;
        }
        set
        {
            SetGrid(value);
        }
    }

    public TChartGridNavigator(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }
}
}
