/*
 * Builds a Slipi recipe for a pad-based tool in two forms: an array of encoded lines with one line
 * per visible button after a leading ulong.MaxValue line, and a list pairing each button's curve
 * with its recipe entry. Both public methods reset the ID tables and collect the visible buttons.
 * They then precompute stage IDs from gross vertical offsets and row IDs from the buttons' own
 * vertical offsets. Finally they walk the buttons in list order through CreateRecipeButton. Arm,
 * pad and button IDs depend on that order, because each button is numbered relative to the one
 * before it, held in previousButton and currentRowID.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.ImageAnalysis.Tools;
using FENVITEC.IP.Units;
using FENVITEC.IP.Utils;

namespace FENVITEC.IP.ImageAnalysis.Tools.PadBased
{
    internal class PadBasedSlipiRecipeGenerator : SlipiRecipeGenerator
    {
        #region Private Members

        /// <summary>
        /// Arm and pad numbers are handed out in first-seen order as buttons are walked, so they
        /// only hold meaning within one pass started by Initialise.
        /// </summary>
        private Dictionary<Arm, int> armIDs = new Dictionary<Arm, int>();
        private Dictionary<KeyValuePair<Pad, ButtonCollection>, int> buttonIDs = new Dictionary<KeyValuePair<Pad, ButtonCollection>, int>();
        /// <summary>
        /// Row ID of the previous button. A button in the same pad whose row is not above this one
        /// takes the next button index.
        /// </summary>
        private int currentRowID;
        private int currentbuttonID;
        private Dictionary<Pad, int> padIDs = new Dictionary<Pad, int>();
        private PadBasedTool padBasedTool;
        private Button previousButton;
        private RecipeButton previousID;
        private Dictionary<Button, int> rowIDs = new Dictionary<Button, int>();
        private int nextArmID;
        private int nextPadID;
        private int nextSlipiStageID;
        private Dictionary<double, int> slipiStageIDs = new Dictionary<double, int>();
        /// <summary>
        /// An offset within 0.5 of an already recorded stage offset joins that stage instead of
        /// starting a new one.
        /// </summary>
        private double slipiStageTolerance = 0.5;
        #endregion
        #region Public Methods

        public override ulong[] GetRecipe(Tool tool)
        {
            Initialise();
            padBasedTool = tool as PadBasedTool;

            List<Button> buttonList = GetButtonList(true);
            ulong[] recipeLines = new ulong[buttonList.Count + 1];

            // Always pre-calculate the Slipi stage IDs because this is used to determine logging hole tightness
            // and hence the logged speed.
            PreCalculateSlipiStageIDs(buttonList);
 
            PreCalculateRowIDs(buttonList);

          
            // The first line holds ulong.MaxValue ahead of the encoded buttons, which is why the
            // array is one longer than the button list.
            recipeLines[0] = ulong.MaxValue;
            int i = 1;
            foreach (Button button in buttonList)
            {
                RecipeButton recipeButton = CreateRecipeButton(button);
                recipeLines[i] = recipeButton.Encode();

                i++;
            }

            return recipeLines;
        }



        public override ICollection<RecipeMapping> GetRecipeMappings(Tool tool)
        {
            Initialise();
            padBasedTool = tool as PadBasedTool;

            List<Button> buttonList = GetButtonList(true);

            // When the tool is speed corrected, GetSlipiStageID returns 0 for every button, so the
            // stage table is not needed here.
            if (IsToolSpeedCorrected() == false)
            {
                PreCalculateSlipiStageIDs(buttonList);
            }

            PreCalculateRowIDs(buttonList);
        
            // The steps match GetRecipe, so each mapping carries the same IDs as the matching
            // encoded recipe line for the same button list.
            List<RecipeMapping> result = new List<RecipeMapping>();

            foreach (Button button in buttonList)
            {
                RecipeButton recipeButton = CreateRecipeButton(button);

                RecipeMapping mapping = new RecipeMapping();
                mapping.RecipeCurve = new RecipeCurve(button);
                mapping.RecipeButton = recipeButton;

                result.Add(mapping);
            }

            return new System.Collections.ObjectModel.ReadOnlyCollection<RecipeMapping>(result);
        }

        #endregion

        #region Private Methods

        private int CompareSlipiStageOffets(double offset1, double offset2)
        {
            // Generate the result in the reverse order as required.
            return -ToolBase.CompareDoubles(offset1, offset2);
        }

        /// <summary>
        /// Each call depends on the button handled before it. Buttons must therefore arrive in list
        /// order after Initialise and both precalculation steps, and rowIDs must already hold the
        /// button or the lookup throws KeyNotFoundException.
        /// </summary>
        private RecipeButton CreateRecipeButton(Button button)
        {
            RecipeButton recipeButton = new RecipeButton();

            if (previousButton != null)
            {
                recipeButton.SlipiStageID = GetSlipiStageID(button);
                recipeButton.ArmID = GetArmID(button);
                recipeButton.RowID = GetRowID(button);

                // Moving to another arm restarts pad numbering at 0 for that arm and restarts the
                // button index.
                if (button.Collection.Pad.Arm != previousButton.Collection.Pad.Arm)
                {
                    recipeButton.PadID = GetInitialPadID(button);

                    currentRowID = rowIDs[button];
                    currentbuttonID = 0;
                    recipeButton.ButtonID = currentbuttonID;
                }
                else
                {

                    // Within one arm, a new pad restarts the button index, and in the same pad the
                    // index grows only when the row does not rise. For example, one pad with rows
                    // 0, 1, 0, 1 in list order gives button IDs 0, 0, 1, 1, while rows 0, 0, 0
                    // give 0, 1, 2.
                    if (previousButton.Collection.Pad != button.Collection.Pad)
                    {
                        currentbuttonID = 0;
                    }
                    else if (recipeButton.RowID <= currentRowID)
                    {
                        currentbuttonID = currentbuttonID + 1;
                    }

                    recipeButton.PadID = GetPadID(button);
                    recipeButton.ButtonID = currentbuttonID;

                    currentRowID = rowIDs[button];
                }
            }
            else
            {
                // The first button of a pass resets arm and pad numbering, so both start at 0.
                recipeButton.SlipiStageID = GetSlipiStageID(button);
                recipeButton.ArmID = GetInitialArmID(button);
                recipeButton.PadID = GetInitialPadID(button);
                recipeButton.RowID = GetRowID(button);

                currentRowID = rowIDs[button];

                currentbuttonID = 0;
                recipeButton.ButtonID = currentbuttonID;
            }

            previousButton = button;
            previousID = recipeButton;
            return recipeButton;
        }

        private int GetArmID(Button button)
        {
            if (armIDs.ContainsKey(button.Collection.Pad.Arm) == true)
            {
                return armIDs[button.Collection.Pad.Arm];
            }

            // An arm not seen yet gets the number after the last one handed out; the first arm
            // already holds 0 from GetInitialArmID.
            nextArmID = nextArmID + 1;
            armIDs.Add (button.Collection.Pad.Arm, nextArmID);
            return nextArmID;
       }

        private List<Button> GetButtonList(bool excludeHidden)
        {
            List<Button> buttonList = padBasedTool.GetButtonList (true);

            if (excludeHidden == true)
            {
                List<Button> newList = new List<Button>();

                foreach (Button button in buttonList)
                {
                    // Hidden buttons are dropped, so they get no recipe line or mapping and take
                    // no part in row or stage numbering.
                    if (button.Hidden == false)
                    {
                        newList.Add(button);
                    }
                }

                buttonList = newList;
            }

            return buttonList;
        }

        private double GetButtonGrossVerticalOffset(Button button)
        {
            // The sum covers only pad, arm and stage offsets, not the button's own offset, so all
            // buttons on one pad share a gross offset.
            return button.Collection.Pad.VerticalOffset + button.Collection.Pad.Arm.VerticalOffset + button.Collection.Pad.Arm.Stage.VerticalOffset;
        }

        private int GetInitialArmID(Button button)
        {
            nextArmID = 0;
            armIDs.Clear();
            armIDs.Add(button.Collection.Pad.Arm, nextArmID);
            return nextArmID;
        }

        private int GetInitialPadID(Button button)
        {
            nextPadID = 0;
            padIDs.Clear();
            padIDs.Add(button.Collection.Pad, nextPadID);
            return nextPadID;

        }

        private int GetPadID(Button button)
        {
            if (padIDs.ContainsKey(button.Collection.Pad) == true)
            {
                return padIDs[button.Collection.Pad];
            }

            // Further pads on the current arm are numbered after the initial pad's 0, in the order
            // they are first met.
            nextPadID = nextPadID + 1;

            padIDs.Add(button.Collection.Pad, nextPadID);
            return nextPadID;
        }

        private int GetRowID(Button button)
        {
            return rowIDs[button];
        }

        private int GetSlipiStageID(Button button)
        {
            // Just make all buttons use the same stage for SP-WL1 type recipes.
            if (IsToolSpeedCorrected() == true)
            {
                return 0;
            }

            double buttonOffset = GetButtonGrossVerticalOffset(button);

            // The first recorded stage whose band contains the offset wins. Recorded offsets can
            // be just over 0.5 apart, so a button may lie inside two bands.
            foreach (KeyValuePair<double, int> pair in slipiStageIDs)
            {
                double stageOffset = pair.Key;

                if (buttonOffset >= stageOffset - slipiStageTolerance && 
                    buttonOffset <= stageOffset + slipiStageTolerance)
                {
                    int id = pair.Value;

                    return id;
                }
            }

            // Only an offset outside every recorded band reaches here. It is recorded as a new
            // stage whose ID follows the last one handed out.
            int nextID = nextSlipiStageID;
            nextSlipiStageID = nextSlipiStageID + 1;

            slipiStageIDs.Add (buttonOffset, nextID);
            return nextID;
        }
        /// <summary>
        /// Resets all per-pass numbering. rowIDs is not cleared here because PreCalculateRowIDs
        /// clears it itself.
        /// </summary>
        private void Initialise()
        {
            nextSlipiStageID = 0;
            slipiStageIDs.Clear();

            nextArmID = 0;
            armIDs.Clear();

            nextPadID = 0;
            padIDs.Clear();

            buttonIDs.Clear();
            previousButton = null;
            previousID = null;
        }

        private bool IsToolSpeedCorrected()
        {
            return padBasedTool.SpeedCorrected;
        }

        /// <summary>
        /// Pre-calculate the row IDs by first putting the distinct vertical offset values of all buttons
        /// into a list which will have a natural ascending sort order applied.  Then for each button
        /// get the index of the vertical offset value to give an ID which will also be in ascending order.
        /// </summary>
        private void PreCalculateRowIDs(List<Button> buttons)
        {
            rowIDs.Clear();

            List<double> verticalOffsets = new List<double>();

            foreach (Button button in buttons)
            {
                if (verticalOffsets.Contains(button.VerticalOffset) == false)
                {
                    verticalOffsets.Add(button.VerticalOffset);
                }
            }

            // Distinct values are found by exact equality. For example, offsets 0.3, 0.0, 0.3, 0.6
            // sort to 0.0, 0.3, 0.6, giving row IDs 1, 0, 1, 2 across the whole tool, not per pad.
            verticalOffsets.Sort();

            foreach (Button button in buttons)
            {
                rowIDs.Add (button, verticalOffsets.IndexOf(button.VerticalOffset));
            }
        }

        /// <summary>
        /// Pre-calculate the slipi stage IDs.
        /// Create a list of all distinct stage positions (including a tolerance).
        /// Sort the list so that the stages with the most negative offsets are first in the list.
        /// Save the IDs and return when required.
        /// </summary>
        private void PreCalculateSlipiStageIDs(List<Button> buttons)
        {
            List<double> distinctStageOffsets = new List<double>();

            foreach (Button button in buttons)
            {
                double grossButtonOffset = GetButtonGrossVerticalOffset(button);

                bool rangeAlreadyExists = false;
                foreach (double offset in distinctStageOffsets)
                {
                    // Each offset is tested only against the offsets already kept, not against
                    // every offset seen. For example, 10.0, 10.3, 10.8 keep 10.0 and 10.8, because
                    // 10.3 falls inside 10.0's band and is never kept.
                    if (grossButtonOffset >= offset - slipiStageTolerance &&
                        grossButtonOffset <= offset + slipiStageTolerance)
                    {
                        rangeAlreadyExists = true;
                        break;
                    }
                }

                if (rangeAlreadyExists == false)
                {
                    distinctStageOffsets.Add(grossButtonOffset);
                }
            }

            // The comparison is negated and the Reverse flips the result back, so the offsets end
            // up in the order ToolBase.CompareDoubles gives.
            distinctStageOffsets.Sort(new Comparison<double>(CompareSlipiStageOffets));
            distinctStageOffsets.Reverse();
            // IDs follow list position from 0, and nextSlipiStageID ends at the stage count so
            // GetSlipiStageID can continue from it. slipiStageIDs is only emptied by Initialise,
            // so a second run in one pass would make Add throw on a repeated offset.
            nextSlipiStageID = 0;
            foreach (double offset in distinctStageOffsets)
            {
                slipiStageIDs.Add(offset, nextSlipiStageID);
                nextSlipiStageID = nextSlipiStageID + 1;
            }
        }
        #endregion
    }
}
