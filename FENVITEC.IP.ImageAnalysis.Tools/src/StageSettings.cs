/*
 * One stage's display entry, holding an identifier, a sort order and visibility, with a
 * field-by-field Clone.
 */
using System;
using FENVITEC.IP.ImageAnalysis.Tools.PadBased;

namespace FENVITEC.IP.ImageAnalysis.Tools
{
    public class StageSettings : ICloneable
    {
        public string Identifier { get; set; }
        public int Order { get; set; }
        public bool Visible { get; set; }

        public StageSettings Clone()
        {
            return new StageSettings() { Identifier = this.Identifier, Order = this.Order, Visible = this.Visible };
        }

        #region ICloneable Members

        object ICloneable.Clone()
        {
            return this.Clone();
        }

        #endregion

        /// <summary>
        /// Matching is handed to the stage's IdentifierMatches, so that method's rules decide what
        /// counts as a match.
        /// </summary>
        public bool MatchesStage(Stage stage)
        {
            return stage.IdentifierMatches(this.Identifier);
        }
    }
}
