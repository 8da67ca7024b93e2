/*
 * Adds a serialized outside diameter to CompletionItem. The constructors let derived classes
 * either set the diameter or leave it at 0.
 */
using System.Runtime.Serialization;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;

namespace PRIRORA.Common.WellDiagrams.Data.Completion
{
    [DataContract]
    public abstract class DiameteredCompletionItem : CompletionItem, IDiameteredCompletionItem
    {
        #region Properties

        [DataMember]
        public double OutsideDiameter { get; set; }

        #endregion

        #region Ctor(s)

        public DiameteredCompletionItem(IWellDiagram diagram)
            : base(diagram)
        {
        }

        protected DiameteredCompletionItem(IWellDiagram diagram, double topDepth, double bottomDepth, double outsideDiameter, string description)
            : base(diagram, topDepth, bottomDepth, description)
        {
            this.OutsideDiameter = outsideDiameter;
        }

        /// <summary>
        /// OutsideDiameter stays at 0 unless the caller sets it later.
        /// </summary>
        protected DiameteredCompletionItem(IWellDiagram diagram, double topDepth, double bottomDepth, string description)
            : base(diagram, topDepth, bottomDepth, description)
        {
        }

        #endregion
    }
}
