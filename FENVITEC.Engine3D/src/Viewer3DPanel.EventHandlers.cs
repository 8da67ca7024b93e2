/*
 * Hosts the panel's event handlers and helpers that turn UI input into calls on the View3DCommands
 * commands for the 3D viewer, and that shape the docked bars and panels around the loaded field
 * model. ConfigureControlsForData hides controls for data the model lacks and, when a well diagram
 * exists, records the depth limits in fields. Those limits are then used by the data-depth
 * handlers to keep requested intervals in range. Colour pickers share a preview pattern: the
 * hovered colour is applied at once, the earlier selection is saved in a field, and it is restored
 * when the popup closes unless a colour was actually chosen. Resize events are routed through
 * OnSizeChanged, which defers the real resize work with BeginInvoke.
 */
using DevComponents.DotNetBar;
using DevComponents.DotNetBar.Controls;
using FENVITEC.Engine3D.Command;
using static FENVITEC.Engine3D.Command.View;
using FENVITEC.FieldModel.Model;
using FENVITEC.FieldModel.Settings;
using PRIRORA.Common.Utils;
using PRIRORA.Common.Utils.Enums;
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using DevComponents.AdvTree;

namespace FENVITEC.Engine3D.Viewer
{
    public partial class Viewer3DPanel : UserControl
    {
        #region Custom code
        /// <summary>
        /// Always applies the interval to the 3D view; only when a well diagram is loaded and the
        /// link check box is ticked does it also move the data-depth window. The scrolling flag is
        /// passed on to LimitDataDepths.
        /// </summary>
        public void ShowInterval(double top, double bottom, bool scrolling = false)
        {
            View3DCommands.SetDisplayInterval.Execute(
                new IntervalCommandSource(top, bottom));
            if (_fieldModel != null && _fieldModel.HasWellDiagram &&
                checkBox_LinkIntervalToLogPlot.Checked)
            {
                // The bounds are passed by ref so the limited values, not the requested ones,
                // reach SetDataDepths.
                LimitDataDepths(ref top, ref bottom, scrolling);
                SetDataDepths(top, bottom, null, false);
            }
        }

        public void OrientUp()
        {
            View3DCommands.OrientUp.Execute();
        }

        public void OrientDefault()
        {
            if (_fieldModel != null && _fieldModel.HasWellDiagram)
            {
                InvokeCameraOrientationCommand(
                    wellDiagramDefaultOrientationAxisX, wellDiagramDefaultOrientationAxisY,
                    wellDiagramDefaultOrientationAxisZ, wellDiagramDefaultOrientationRotationRad);
            }
            else
            {
                OrientUp();
            }
        }

        public void SaveHome()
        {
            View3DCommands.SaveHome.Execute();
        }

        /// <summary>
        /// Shows only the controls that the model has data for, and may change
        /// settings.DepthScaleValue, so it must run before anything reads that scale.
        /// </summary>
        private void ConfigureControlsForData(IFieldModel fieldModel, ViewerSettings settings)
        {
            // Becomes true if the model has pick data or image tool data; the image analysis bar
            // is hidden only when it has neither.
            bool dataIsVisible = false;
            if (fieldModel.HasPickData)
            {
                pickDisplayOptionTree.SetPickDataTypeDisplayOptions(
                    fieldModel, settings.PickDisplaySettingsValue);
                pickDisplayOptionTree.SetPickDisplayOptions(settings.PickDisplaySettingsValue);
                dataIsVisible = true;
            }
            else
            {
                HidePickControls();
            }
            if (fieldModel.HasImageToolData)
            {
                // The unit check trims and upper-cases the symbol and matches by prefix, so "m", "
                // M" and any symbol starting with "m" all count as metres.
                dataIsVisible = true;
                // use the metres to feet factor as depth scale if appropriate
                if (fieldModel.DepthUnitSymbol.Trim().ToUpper().StartsWith("M"))
                {
                    settings.DepthScaleValue = 3.280839895013123;
                }
            }
            else
            {
                HideImageToolControls();
            }
            if (!dataIsVisible)
            {
                HideImageAnalysisControls();
            }
            if (fieldModel.HasWellDiagram)
            {
                barNavigation.Text = dataAndNavigationCaption;
                dockContainerItemNavigation.Text = dataAndNavigationCaption;
                wellStructureOptionTree.PopulateWellStructure(
                    fieldModel, settings.WellDiagramDisplaySettingsValue);
                dockSite1.GetDocumentUIManager().SetBarWidth(
                    barWellDiagram, defaultWellDiagramBarWidth);
                // The depth limits are only gathered when a well diagram exists, so the data-depth
                // handlers depend on this branch having run.
                GetDepthLimits(fieldModel);
            }
            else
            {
                HideWellDiagramControls();
                // The title height is subtracted before it is zeroed; in the reverse order zero
                // would be subtracted and the panel would keep its old height with no title shown.
                expandablePanelNavigation.Height -= expandablePanelNavigation.TitleHeight;
                expandablePanelNavigation.TitleHeight = 0;
            }

            // BeginInvoke queues the bar layout on the UI thread's message loop, so it runs after
            // this method and the current layout work have finished, and it needs the control's
            // handle to exist.
            this.BeginInvoke(new MethodInvoker(SetDefaultBarLayout));
        }

        /// <summary>
        /// Resets the docked bars to their default heights; the interaction bar is only resized
        /// while it is visible.
        /// </summary>
        private void SetDefaultBarLayout()
        {
            DocumentDockUIManager dockManager = dockSite1.GetDocumentUIManager();
            dockManager.SetBarHeight(barOrientation, defaultOrientationBarHeight);
            if (barInteraction.Visible)
            {
                dockManager.SetBarHeight(barInteraction, defaultInteractionBarHeight);
            }
        }

        /// <summary>
        /// The image-fill splitter is hidden both here and in HideImageToolControls, so it stays
        /// hidden when either kind of data is missing.
        /// </summary>
        private void HidePickControls()
        {
            buttonX_showPicks.Visible = false;
            expandablePanelPicks.Visible = false;
            expandableSplitterImageFill.Visible = false;
        }

        private void HideImageToolControls()
        {
            buttonItemViewImage.Visible = false;
            expandableSplitterImageFill.Visible = false;
            expandablePanelImageFill.Visible = false;
        }

        private void HideWellDiagramControls()
        {
            buttonItemViewWellDiagram.Visible = false;
            barWellDiagram.Visible = false;
            expandablePanelDataLimits.Visible = false;
            expandablePanelLegend.Visible = false;
        }

        private void HideImageAnalysisControls()
        {
            barImageDisplaySettings.Visible = false;
        }

        /// <summary>
        /// Copies the model's four optional depth bounds into fields and merges them into
        /// minTopDepth and maxBottomDepth. For example, a well top of 1200 and a diagram top of
        /// 1000 give a minTopDepth of 1000.
        /// </summary>
        private void GetDepthLimits(IFieldModel fieldModel)
        {
            minWellTopDepth = fieldModel.MinWellTopDepth;
            maxWellBottomDepth = fieldModel.MaxWellBottomDepth;
            minWellDiagramTopDepth = fieldModel.MinWellDiagramTopDepth;
            maxWellDiagramBottomDepth = fieldModel.MaxWellDiagramBottomDepth;

            // The seeds are the extreme values, so whichever bounds exist win; if both values in a
            // pair are null, minTopDepth stays at double.MaxValue or maxBottomDepth stays at
            // double.MinValue.
            minTopDepth = double.MaxValue;
            if (minWellTopDepth.HasValue)
            {
                minTopDepth = Math.Min(minTopDepth, minWellTopDepth.Value);
            }
            if (minWellDiagramTopDepth.HasValue)
            {
                minTopDepth = Math.Min(minTopDepth, minWellDiagramTopDepth.Value);
            }
            maxBottomDepth = double.MinValue;
            if (maxWellBottomDepth.HasValue)
            {
                maxBottomDepth = Math.Max(maxBottomDepth, maxWellBottomDepth.Value);
            }
            if (maxWellDiagramBottomDepth.HasValue)
            {
                maxBottomDepth = Math.Max(maxBottomDepth, maxWellDiagramBottomDepth.Value);
            }
        }

        /// <summary>
        /// Resets the scroll step to 1 and shows the full range found by GetDepthLimits, without
        /// the final true flag that the user-driven calls pass.
        /// </summary>
        private void SetDefaultDataDepths()
        {
            textBoxXDataStep.Text = (1).ToString();
            SetDataDepths(minTopDepth, maxBottomDepth, null, false);
        }

        /// <summary>
        /// Builds a tree control in code and docks it in the container. The connector and style are
        /// returned through out parameters so the caller keeps references to the objects the tree
        /// uses.
        /// </summary>
        private void InitialiseOptionTree(
            OptionTreeBase optionTree,
            string name,
            PanelEx container,
            out NodeConnector nodeConnector,
            out ElementStyle elementStyle)
        {
            // NOT from the designer
            nodeConnector = new NodeConnector();
            nodeConnector.LineColor = SystemColors.ControlText;
            // NOT from the designer
            elementStyle = new ElementStyle();
            elementStyle.Class = "";
            elementStyle.CornerType = eCornerType.Square;
            elementStyle.Name = "elementStyle" + name;
            elementStyle.TextColor = SystemColors.ControlText;

            // The tree gets the same command set as the panel, so options chosen in it act on the
            // same 3D view.
            optionTree.ViewCommands = View3DCommands;

            // NOT from designer
            container.Controls.Add(optionTree);
            // Child index 0 puts the tree at the front of the z-order. WinForms docks controls in
            // reverse z-order, so the Fill-docked tree is laid out last and takes whatever space
            // the other docked children leave.
            container.Controls.SetChildIndex(optionTree, 0);
            optionTree.Dock = DockStyle.Fill;
            optionTree.AccessibleRole = AccessibleRole.Outline;
            optionTree.AllowDrop = true;
            optionTree.AllowUserToReorderColumns = false;
            optionTree.DragDropEnabled = false;
            optionTree.BackColor = SystemColors.Window;
            optionTree.BackgroundStyle.Class = "TreeBorderKey";
            optionTree.BackgroundStyle.CornerType = eCornerType.Square;
            optionTree.LicenseKey = dotNetBarLicenseKey;
            // Location and Size are placeholder values; the Fill docking set above replaces them
            // once layout runs.
            optionTree.Location = new Point(6, 76);
            optionTree.Name = name;
            optionTree.NodesConnector = nodeConnector;
            optionTree.NodeStyle = elementStyle;
            optionTree.PathSeparator = ";";
            optionTree.Size = new Size(100, 100);
            optionTree.Styles.Add(elementStyle);
            optionTree.TabIndex = 3;
            optionTree.Text = name;

            // Forces a layout pass so the dock and style settings take effect before the tree is
            // first shown.
            optionTree.PerformLayout();
        }

        /// <summary>
        /// The arrow keys run the same navigation commands as the four nav buttons further down;
        /// any other key is ignored.
        /// </summary>
        private void Viewer3DControl_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Right:
                    {
                        View3DCommands.NavButtonRight.Execute();
                        break;
                    }
                case Keys.Down:
                    {
                        View3DCommands.NavButtonDown.Execute();
                        break;
                    }
                case Keys.Left:
                    {
                        View3DCommands.NavButtonLeft.Execute();
                        break;
                    }
                case Keys.Up:
                    {
                        View3DCommands.NavButtonUp.Execute();
                        break;
                    }
            }
        }

        /// <summary>
        /// Copies the current 3D display interval into the data-depth window, clamped to the well
        /// range. For example, an interval of 900–1500 with limits 1000–1400 becomes 1000–1400; an
        /// interval of 1450–1600 gives 1450–1400, which fails the top &lt; bottom test, so nothing
        /// changes.
        /// </summary>
        private void buttonXUseCurrentInterval_Click(object sender, EventArgs e)
        {
            double topToSet = (_viewerSettings.DisplayInterval3DValue.Top < minTopDepth)
                ? minTopDepth : _viewerSettings.DisplayInterval3DValue.Top;
            double bottomToSet = 
                (_viewerSettings.DisplayInterval3DValue.Bottom > maxBottomDepth)
                ? maxBottomDepth : _viewerSettings.DisplayInterval3DValue.Bottom;
            if (topToSet < bottomToSet)
            {
                SetDataDepths(topToSet, bottomToSet, null, true);
            }
        }

        /// <summary>
        /// Restores the data window to the full merged range from GetDepthLimits.
        /// </summary>
        private void buttonXResetToWellRange_Click(object sender, EventArgs e)
        {
            SetDataDepths(minTopDepth, maxBottomDepth, null, true);
        }

        /// <summary>
        /// The aspect factor is the slider value divided by its minimum, so the left end gives 1.
        /// For example, with a minimum of 10, a value of 25 gives 2.5.
        /// </summary>
        private void slider_Scale_ValueChanged(object sender, EventArgs e)
        {
            float scaleFactor = ((float)slider_Scale.Value) / slider_Scale.Minimum;
            label_sliderScale.Text = string.Format("Aspect: {0}", scaleFactor);
            View3DCommands.SetScaleFactor.Execute(new ScaleCommandSource(scaleFactor));
        }

        private void slider_Zoom_IncreaseButtonClick(object sender, EventArgs e)
        {
            View3DCommands.ZoomIn.Execute();
        }

        private void slider_Zoom_DecreaseButtonClick(object sender, EventArgs e)
        {
            View3DCommands.ZoomOut.Execute();
        }

        /// <summary>
        /// Each show/hide toggle below follows this pattern: the command's Checked is set to the
        /// opposite of the button's current state, and then the command is executed.
        /// </summary>
        private void buttonX_showPicks_Click(object sender, EventArgs e)
        {
            // toggle the button's check state and execute the command
            View3DCommands.SetShowPicks.Checked = !buttonX_showPicks.Checked;
            View3DCommands.SetShowPicks.Execute();
        }

        private void buttonItemViewWellDiagram_Click(object sender, EventArgs e)
        {
            View3DCommands.SetShowWellDiagram.Checked = !buttonItemViewWellDiagram.Checked;
            View3DCommands.SetShowWellDiagram.Execute();
        }

        private void buttonItemViewImage_Click(object sender, EventArgs e)
        {
            View3DCommands.SetShowImageData.Checked = !buttonItemViewImage.Checked;
            View3DCommands.SetShowImageData.Execute();
        }

        private void buttonX_RefLine_Click(object sender, EventArgs e)
        {
            View3DCommands.SetShowRefLine.Checked = !buttonX_RefLine.Checked;
            View3DCommands.SetShowRefLine.Execute();
        }

        private void slider_pickSize_ValueChanged(object sender, EventArgs e)
        {
            // The pick size grows exponentially with the slider: a value of 0 gives 1, 10 gives
            // 2.5, 20 gives 6.25 and -10 gives 0.4.
            double pickSize = Math.Pow(2.5, ((double)slider_pickSize.Value) / 10d);
            View3DCommands.SetPickSize.Execute(
                new PickSizeCommandSource(pickSize));
        }

        /// <summary>
        /// Enables the side-slice settings panel only while the slice is on, and sends the settings
        /// again either way.
        /// </summary>
        private void checkBoxXSideSlice_CheckedChanged(object sender, EventArgs e)
        {
            panelSideSlice.Enabled = checkBoxXSideSlice.Checked;
            InvokeSideSliceSettingsCommand();
        }

        /// <summary>
        /// Text that ParseAngle rejects is ignored, so the angles keep their last valid values. The
        /// start handler passes the current interval and no end, leaving the other values as they
        /// were.
        /// </summary>
        private void comboBoxExSideSliceStart_TextChanged(object sender, EventArgs e)
        {
            int angle;
            if (ParseAngle(comboBoxExSideSliceStart.Text, out angle))
            {
                SetSideSliceAngles(
                    angle, null, sideSliceIntervalAngleDeg, comboBoxExSideSliceStart, true);
            }
        }

        /// <summary>
        /// A new end angle is sent with the current start and a null interval, so end and interval
        /// are never passed together by these handlers.
        /// </summary>
        private void comboBoxExSideSliceEnd_TextChanged(object sender, EventArgs e)
        {
            int angle;
            if (ParseAngle(comboBoxExSideSliceEnd.Text, out angle))
            {
                SetSideSliceAngles(
                    sideSliceStartAngleDeg, angle, null, comboBoxExSideSliceEnd, true);
            }
        }

        /// <summary>
        /// A new interval is sent with the current start and a null end, the reverse of the end
        /// handler.
        /// </summary>
        private void comboBoxExSideSliceInterval_TextChanged(object sender, EventArgs e)
        {
            int angle;
            if (ParseAngle(comboBoxExSideSliceInterval.Text, out angle))
            {
                SetSideSliceAngles(
                    sideSliceStartAngleDeg, null, angle, comboBoxExSideSliceInterval, true);
            }
        }

        /// <summary>
        /// The command fills in the bitmap on the source object; if it does not produce one, the
        /// clipboard is left alone.
        /// </summary>
        private void buttonItem_Copy_Click(object sender, EventArgs e)
        {
            GetBitmapOfCameraViewCommandSource source =
                new GetBitmapOfCameraViewCommandSource();
            View3DCommands.GetBitmapOfCameraView.Execute(source);
            if (source.Bitmap != null)
            {
                Clipboard.SetImage(source.Bitmap);
            }
        }

        /// <summary>
        /// Saves a snapshot of the camera view to a file. The dialog is created on first use and
        /// reused after that, and nothing is written if no bitmap was produced.
        /// </summary>
        private void buttonItem_Save_Click(object sender, EventArgs e)
        {
            GetBitmapOfCameraViewCommandSource source =
                new GetBitmapOfCameraViewCommandSource();
            View3DCommands.GetBitmapOfCameraView.Execute(source);
            if (source.Bitmap != null)
            {
                // The working-directory default is only set when the dialog is first created; on
                // later saves it is cleared, as the existing comment says.
                if (saveDialog == null)
                {
                    saveDialog = new SaveFileDialog();
                    saveDialog.OverwritePrompt = true;
                    saveDialog.AddExtension = true;
                    saveDialog.CheckPathExists = true;
                    saveDialog.Filter = imageFileFilter;
                    // set a default save location
                    saveDialog.InitialDirectory = _fieldModel.ModelSettings.WorkingDirectory;
                }
                else
                {
                    // reset to default, regardless of previous selections
                    saveDialog.InitialDirectory = string.Empty;
                }
                ImageFormat imageFormat;
                ImageType imageType;
                // The file is written only if the user confirms, the extension maps to a known
                // format, and that format is untiled. Otherwise the dialog closes without a file
                // and without a message.
                if (saveDialog.ShowDialog() == DialogResult.OK &&
                    ImageHelper.GetImageFormatFromExtension(
                    saveDialog.FileName, out imageFormat, out imageType) &&
                    imageType == ImageType.Untiled)
                {
                    source.Bitmap.Save(saveDialog.FileName, imageFormat);
                }
            }
        }

        #region Control Events
        /// <summary>
        /// A valid step is a number greater than 0 and less than Int32.MaxValue. Convert.ToInt32
        /// rounds to the nearest integer, with halves going to the even neighbour, so 2.5 becomes 2
        /// and 3.5 becomes 4.
        /// </summary>
        private void textBoxXDataStep_TextChanged(object sender, EventArgs e)
        {
            double step;
            if (double.TryParse(textBoxXDataStep.Text, out step) && step > 0 &&
                step < Int32.MaxValue)
            {
                dataDepthScrollStep = Convert.ToInt32(step);
                SetTextBoxErrorBorder(textBoxXDataStep, false);
            }
            else
            {
                SetTextBoxErrorBorder(textBoxXDataStep, true);
            }
        }

        /// <summary>
        /// A top depth is accepted only if it parses and lies above the current bottom; any other
        /// text just marks the box with an error border and leaves the depths unchanged.
        /// </summary>
        private void textBoxXDataTopDepth_TextChanged(object sender, EventArgs e)
        {
            double depth;
            if (double.TryParse(textBoxXDataTopDepth.Text, out depth) && depth < dataBottomDepth)
            {
                SetDataDepths(depth, dataBottomDepth, textBoxXDataTopDepth, true);
            }
            else
            {
                SetTextBoxErrorBorder(textBoxXDataTopDepth, true);
            }
        }

        /// <summary>
        /// This mirrors the top-depth handler: a bottom depth must parse and be greater than the
        /// current top.
        /// </summary>
        private void textBoxXDataBottomDepth_TextChanged(object sender, EventArgs e)
        {
            double depth;
            if (double.TryParse(textBoxXDataBottomDepth.Text, out depth) && depth > dataTopDepth)
            {
                SetDataDepths(dataTopDepth, depth, textBoxXDataBottomDepth, true);
            }
            else
            {
                SetTextBoxErrorBorder(textBoxXDataBottomDepth, true);
            }
        }

        /// <summary>
        /// When focus leaves either box, the stored depths are applied again with no source box.
        /// Text that had been left invalid is thereby replaced by the accepted values.
        /// </summary>
        private void textBoxXDataDepths_Leave(object sender, EventArgs e)
        {
            SetDataDepths(dataTopDepth, dataBottomDepth, null, true);
        }

        /// <summary>
        /// Moves the whole window shallower by the scroll step. For example, 1000–1200 with a step
        /// of 50 becomes 950–1150, which is then passed through LimitDataDepths in scrolling mode.
        /// </summary>
        private void repeatButtonDataDepthUp_Click(object sender, EventArgs e)
        {
            double top = dataTopDepth - dataDepthScrollStep;
            double bottom = dataBottomDepth - dataDepthScrollStep;
            LimitDataDepths(ref top, ref bottom, true);
            SetDataDepths(top, bottom, null, true);
        }

        /// <summary>
        /// The mirror of the up button: both bounds grow by the step before being limited.
        /// </summary>
        private void repeatButtonDataDepthDown_Click(object sender, EventArgs e)
        {
            double top = dataTopDepth + dataDepthScrollStep;
            double bottom = dataBottomDepth + dataDepthScrollStep;
            LimitDataDepths(ref top, ref bottom, true);
            SetDataDepths(top, bottom, null, true);
        }

        /// <summary>
        /// Passes the check state to the move-to-interval command; ShowInterval also reads this box
        /// directly to decide whether to move the data window.
        /// </summary>
        private void checkBox_LinkIntervalToLogPlot_CheckedChanged(object sender, EventArgs e)
        {
            View3DCommands.SetMoveToInterval.Execute(new BooleanCommandSource(checkBox_LinkIntervalToLogPlot.Checked));
        }

        private void checkBox_MarkLogPlotInterval_CheckedChanged(object sender, EventArgs e)
        {
            View3DCommands.SetDisplayIntervalMarkers.Execute(new BooleanCommandSource(checkBox_MarkLogPlotInterval.Checked));
        }

        private void buttonX_NavUp_Click(object sender, EventArgs e)
        {
            View3DCommands.NavButtonUp.Execute();
        }

        private void buttonX_NavDown_Click(object sender, EventArgs e)
        {
            View3DCommands.NavButtonDown.Execute();
        }

        private void buttonX_NavLeft_Click(object sender, EventArgs e)
        {
            View3DCommands.NavButtonLeft.Execute();
        }

        private void buttonX_NavRight_Click(object sender, EventArgs e)
        {
            View3DCommands.NavButtonRight.Execute();
        }

        #region color handling
        /// <summary>
        /// A real selection applies the colour and clears the preview flag, so the coming popup
        /// close does not restore the old colour.
        /// </summary>
        private void colorPickerDropDown_start_SelectedColorChanged(
            object sender, EventArgs e)
        {
            View3DCommands.SetBackgroundColourStart.Execute(
                new ColourCommandSource(colorPickerDropDown_start.SelectedColor));
            _previewedStart = false;
        }

        private void colorPickerDropDown_end_SelectedColorChanged(
            object sender, EventArgs e)
        {
            View3DCommands.SetBackgroundColourEnd.Execute(
                new ColourCommandSource(colorPickerDropDown_end.SelectedColor));
            _previewedEnd = false;
        }

        private void colorPickerDropDown_labels_SelectedColorChanged(
            object sender, EventArgs e)
        {
            View3DCommands.SetLabelColour.Execute(
                new ColourCommandSource(colorPickerDropDown_labels.SelectedColor));
            _previewedLabel = false;
        }

        /// <summary>
        /// Saves the colour that was selected before the hover, marks a preview as pending and
        /// shows the hovered colour straight away.
        /// </summary>
        private void colorPickerDropDown_end_ColorPreview(object sender,
            ColorPreviewEventArgs e)
        {
            _oldColourEnd = colorPickerDropDown_end.SelectedColor;
            _previewedEnd = true;
            View3DCommands.SetBackgroundColourEnd.Execute(new ColourCommandSource(e.Color));
        }

        private void colorPickerDropDown_start_ColorPreview(object sender,
            ColorPreviewEventArgs e)
        {
            _oldColourStart = colorPickerDropDown_start.SelectedColor;
            _previewedStart = true;
            View3DCommands.SetBackgroundColourStart.Execute(
                new ColourCommandSource(e.Color));
        }

        private void colorPickerDropDown_labels_ColorPreview(object sender,
            ColorPreviewEventArgs e)
        {
            _oldColourLabel = colorPickerDropDown_labels.SelectedColor;
            _previewedLabel = true;
            View3DCommands.SetLabelColour.Execute(new ColourCommandSource(e.Color));
        }

        /// <summary>
        /// If the popup closes while a preview is still pending, no colour was picked, so the saved
        /// colour is sent back to undo the preview.
        /// </summary>
        private void colorPickerDropDown_end_PopupClose(object sender, EventArgs e)
        {
            if (_previewedEnd)
            {
                View3DCommands.SetBackgroundColourEnd.Execute(
                    new ColourCommandSource(_oldColourEnd));
            }
        }

        private void colorPickerDropDown_start_PopupClose(object sender, EventArgs e)
        {
            if (_previewedStart)
            {
                View3DCommands.SetBackgroundColourStart.Execute(
                    new ColourCommandSource(_oldColourStart));
            }
        }

        private void colorPickerDropDown_labels_PopupClose(object sender, EventArgs e)
        {
            if (_previewedLabel)
            {
                View3DCommands.SetLabelColour.Execute(
                    new ColourCommandSource(_oldColourLabel));
            }
        }
        #endregion

        /// <summary>
        /// Only the item being checked is acted on, so the orientation is read once for each change
        /// of selection.
        /// </summary>
        private void checkBoxItem_Gnomon_CheckedChanged(object sender, CheckBoxChangeEventArgs e)
        {
            if (!(sender is CheckBoxItem) || !(sender as CheckBoxItem).Checked)
            {
                // ignore uncheck events
                return;
            }
            // Determine which orientation option has been selected
            OrientationType orientationType = GetOrientationType();
            // OrientationType.None hides the orientation bar; auto-hide is switched off first, and
            // no gnomon command is sent.
            if (orientationType == OrientationType.None)
            {
                barOrientation.AutoHide = false;
                barOrientation.Visible = false;
            }
            else
            {
                barOrientation.Visible = true;
                // The dock site recalculates its layout so the bar that has just become visible
                // gets space.
                if (barOrientation.DockedSite is DockSite)
                {
                    (barOrientation.DockedSite as DockSite).RecalcLayout();
                }
                // Axes shows the mini-cube gnomon, and any other non-None type shows the
                // well-diagram gnomon.
                if (orientationType == OrientationType.Axes)
                {
                    View3DCommands.SetShowGnomon.Execute(
                        new GnomonTypeCommandSource(GnomonTypeCommandSource.GnomonType.MiniCube));
                }
                else
                {
                    View3DCommands.SetShowGnomon.Execute(
                        new GnomonTypeCommandSource(GnomonTypeCommandSource.GnomonType.WellDiagram));
                }
            }
        }

        #region Image fill
        /// <summary>
        /// The fill colour picker uses the same preview-and-restore pattern as the background
        /// pickers, but its close handler also clears the flag after restoring.
        /// </summary>
        private void colorPickerButton_FillColour_SelectedColorChanged(
            object sender, EventArgs e)
        {
            View3DCommands.SetFillColour.Execute(
                new ColourCommandSource(colorPickerButton_FillColour.SelectedColor));
            _previewedFill = false;
        }

        private void colorPickerButton_FillColour_ColorPreview(object sender,
            ColorPreviewEventArgs e)
        {
            _oldColourFill = colorPickerButton_FillColour.SelectedColor;
            _previewedFill = true;
            View3DCommands.SetFillColour.Execute(new ColourCommandSource(e.Color));
        }

        private void colorPickerButton_FillColour_PopupClose(object sender, EventArgs e)
        {
            if (_previewedFill)
            {
                View3DCommands.SetFillColour.Execute(
                    new ColourCommandSource(_oldColourFill));
            }
            _previewedFill = false;
        }

        private void slider_Transparency_ValueChanged(object sender, EventArgs e)
        {
            // The slider measures opacity, so transparency is its complement. For example, with a
            // maximum of 100, a value of 25 gives 0.75, and the maximum value gives 0.
            double Transparency = 1.0 - ((double)slider_Transparency.Value / slider_Transparency.Maximum);
            View3DCommands.SetFillTransparency.Execute(
                new FillTransparencyCommandSource(Transparency));
        }

        private void sliderItem_RulerOrigin_ValueChanged(object sender, EventArgs e)
        {
            // Sends the slider position as a fractional vertical position to the ruler-origin
            // command.
            double vertPosition = (double)sliderItem_RulerOrigin.Value / slider_Transparency.Maximum;
            View3DCommands.SetRulerOrigin.Execute(new RulerOriginCommandSource(vertPosition));
        }
        #endregion

        protected override void OnSizeChanged(EventArgs e)
        {
            // Reading Handle creates the window handle if it does not exist yet; BeginInvoke
            // throws when the control has no handle.
            IntPtr ptr = Handle;

            // The resize work is queued so it runs after the current size change has been laid
            // out, when the containers report their new sizes.
            BeginInvoke(new MethodInvoker(resizeViewer));
            base.OnSizeChanged(e);
        }

        /// <summary>
        /// Recalculates every toolbar, then stretches the 3D panel and the gnomon panel to fill
        /// their containers. Either panel may still be null, so each one is checked first.
        /// </summary>
        private void resizeViewer()
        {
            foreach (Bar toolBar in dotNetBarManager1.Bars)
            {
                toolBar.RecalcLayout();
            }

            if (Panel_3D != null)
            {
                Panel_3D.Size = new Size(Panel_3D_container.Width, Panel_3D_container.Height);
            }

            if (panel_Gnomon != null)
            {
                panel_Gnomon.Size = new Size(panel_GnomonContainer.Width, panel_GnomonContainer.Height);
            }
        }

        /// <summary>
        /// Size changes of either container are routed through OnSizeChanged, which queues another
        /// resizeViewer so the inner panel follows its container.
        /// </summary>
        private void Panel_3D_container_SizeChanged(object sender, EventArgs e)
        {
            this.OnSizeChanged(e);
        }

        private void panel_GnomonContainer_SizeChanged(object sender, EventArgs e)
        {
            this.OnSizeChanged(e);
        }
        #endregion

        /// <summary>
        /// Makes the floating form that now holds the undocked bar stay above other windows.
        /// </summary>
        private void dotNetBarManager1_BarUndock(object sender, EventArgs e)
        {
            Bar bar = sender as Bar;
            Form parent = bar.FindForm();
            parent.TopMost = true;
        }

        private void buttonItem_Print_Click(object sender, EventArgs e)
        {
            View3DCommands.Print.Execute();
        }
        #endregion

        /// <summary>
        /// Disposes the designer's component container before the base control releases its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
