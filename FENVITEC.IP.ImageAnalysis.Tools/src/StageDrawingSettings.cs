/*
 * Per-stage display settings for a tool, holding one entry per stage with an order and a
 * visibility flag, matched to stages by identifier. Initialise builds the entries from a pad-based
 * tool's default stage order. GetOrderedStages then sorts any stage collection by those Order
 * values, and GetFrontStageIdentifier picks the entry with the highest Order. The list serializes
 * as repeated Stage elements, and Clone copies it entry by entry.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;
using FENVITEC.IP.Utils;
using System.Xml.Serialization;


namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public class StageDrawingSettings : ICloneable
    {
        public StageDrawingSettings()
        {
            
        }

        /// <summary>
        /// Builds the entries straight away from the tool.
        /// </summary>
        public StageDrawingSettings(FENVITEC.IP.ImageAnalysis.Interfaces.ITool tool)
        {
            this.Initialise(tool);
        }

        private List<StageSettings> settings = new List<StageSettings>();
        /// <summary>
        /// The property has only a getter, and XmlSerializer adds deserialized items into this
        /// existing list.
        /// </summary>
        [XmlElement("Stage")]
        public List<StageSettings> Settings
        {
            get { return this.settings; }
        }

        /// <summary>
        /// Clears the list first, so calling it again replaces the entries rather than appending. A
        /// pad-based tool with three stages gets orders 0, 1 and 2, all visible; any other tool
        /// leaves the list empty.
        /// </summary>
        public void Initialise(FENVITEC.IP.ImageAnalysis.Interfaces.ITool tool)
        {
            this.Settings.Clear();
            if (tool is PadBasedTool)
            {
                IEnumerable<FENVITEC.IP.ImageAnalysis.Tools.PadBased.Stage> stages = (tool as PadBasedTool).GetStagesInDefaultOrder();
                int i = 0;
                StageSettings stageSettings;
                foreach (FENVITEC.IP.ImageAnalysis.Tools.PadBased.Stage stage in stages)
                {
                    stageSettings = new StageSettings();
                    stageSettings.Identifier = stage.GetIdentifier();
                    stageSettings.Order = i;
                    stageSettings.Visible = true;
                    this.Settings.Add(stageSettings);
                    i++;
                }
            }
        }

        public StageDrawingSettings Clone()
        {
            StageDrawingSettings clone = new StageDrawingSettings();

            foreach (StageSettings settings in this.Settings)
                clone.Settings.Add(settings.Clone());

            return clone;
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// A reference stage sorts after the other stage; otherwise the stages compare by
        /// VerticalOffset through ToolBase.CompareDoubles.
        /// </summary>
        private int CompareStagesByDefaultOrder(FENVITEC.IP.ImageAnalysis.Tools.PadBased.Stage one, FENVITEC.IP.ImageAnalysis.Tools.PadBased.Stage two)
        {
            if (one.IsReferenceStage) return 1;
            if (two.IsReferenceStage) return -1;

            return ToolBase.CompareDoubles(one.VerticalOffset, two.VerticalOffset);
        }

        public IEnumerable<FENVITEC.IP.ImageAnalysis.Tools.PadBased.Stage> GetOrderedStages(IEnumerable<FENVITEC.IP.ImageAnalysis.Tools.PadBased.Stage> stages)
        {
            return this.GetOrderedStages(stages, false);
        }

        /// <summary>
        /// Copies the input into a new list, so the caller's collection is not reordered. Passing
        /// reversed as true gives descending Order.
        /// </summary>
        public IEnumerable<FENVITEC.IP.ImageAnalysis.Tools.PadBased.Stage> GetOrderedStages(IEnumerable<FENVITEC.IP.ImageAnalysis.Tools.PadBased.Stage> stages, bool reversed)
        {
            List<FENVITEC.IP.ImageAnalysis.Tools.PadBased.Stage> orderedStages = new List<FENVITEC.IP.ImageAnalysis.Tools.PadBased.Stage>();
            foreach (FENVITEC.IP.ImageAnalysis.Tools.PadBased.Stage stage in stages)
                orderedStages.Add(stage);

            orderedStages.Sort(new Comparison<FENVITEC.IP.ImageAnalysis.Tools.PadBased.Stage>(this.CompareStagesBySettings));
            
            if(reversed)
                orderedStages.Reverse();

            return orderedStages;
        }

        /// <summary>
        /// A stage with no matching entry compares equal to every stage. List.Sort is not stable,
        /// so such stages have no guaranteed place.
        /// </summary>
        private int CompareStagesBySettings(FENVITEC.IP.ImageAnalysis.Tools.PadBased.Stage stageOne, FENVITEC.IP.ImageAnalysis.Tools.PadBased.Stage stageTwo)
        {
            StageSettings settings1 = this.GetSettings(stageOne);
            StageSettings settings2 = this.GetSettings(stageTwo);

            if (settings1 != null && settings2 != null)
                return settings1.Order.CompareTo(settings2.Order);
            else
                return 0;
        }

        /// <summary>
        /// The first entry whose identifier matches wins; the result is null when none matches.
        /// </summary>
        public StageSettings GetSettings(FENVITEC.IP.ImageAnalysis.Tools.PadBased.Stage stage)
        {
            foreach (StageSettings candidateSettings in this.Settings)
                if (candidateSettings.MatchesStage(stage))
                    return candidateSettings;
            return null;
        }

        /// <summary>
        /// The greatest Order wins, and ties keep the earlier entry; an empty list yields an empty
        /// string. Right after Initialise, this is the last stage in default order.
        /// </summary>
        public string GetFrontStageIdentifier()
        {
            int greatestOrder = int.MinValue;
            string identifier = "";

            foreach (StageSettings candidateSettings in this.Settings)
            {
                if (candidateSettings.Order > greatestOrder)
                {
                    greatestOrder = candidateSettings.Order;
                    identifier = candidateSettings.Identifier;
                }
            }

            return identifier;
        }
    }
}
