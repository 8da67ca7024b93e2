/*
 * Adds an inside diameter, a grade and a derived wall thickness to the diametered base. The
 * constructors either set both diameters and the grade or leave them at their defaults.
 */
using System;
using System.Runtime.Serialization;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;

namespace PRIRORA.Common.WellDiagrams.Data.Completion
{
    [DataContract]
    public abstract class SizedCompletionItem : DiameteredCompletionItem, ISizedCompletionItem
    {
        #region Fields

        private const int decimalPlaces = 3;

        #endregion

        #region Properties

        [DataMember]
        public double InsideDiameter { get; set; }

        [DataMember]
        public string Grade { get; set; }

        /// <summary>
        /// Half the difference between outside and inside diameter, rounded to 3 places. For
        /// example, OD 9.625 and ID 8.681 give 0.944 / 2 = 0.472. The result is negative when ID is
        /// larger than OD.
        /// </summary>
        public double Thickness { get { return Math.Round((OutsideDiameter - InsideDiameter) / 2, decimalPlaces); } }

        #endregion

        #region Ctor(s)

        public SizedCompletionItem(IWellDiagram diagram) : base(diagram)
        {
        }

        protected SizedCompletionItem(IWellDiagram diagram, double topDepth, double bottomDepth, double outsideDiameter, double insideDiameter, string description, string grade) 
            : base(diagram, topDepth, bottomDepth, outsideDiameter, description)
        {
            this.InsideDiameter = insideDiameter;
            this.Grade = grade;
        }

        /// <summary>
        /// Leaves OutsideDiameter, InsideDiameter and Grade at their defaults, so Thickness reads
        /// 0.
        /// </summary>
        protected SizedCompletionItem(IWellDiagram diagram, double topDepth, double bottomDepth, string description) 
            : base(diagram, topDepth, bottomDepth, description)
        {
        }

        #endregion
    }
}
