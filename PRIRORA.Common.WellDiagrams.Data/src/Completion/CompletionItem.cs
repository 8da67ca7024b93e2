/*
 * Abstract base for anything placed on a well diagram between a top depth and a bottom depth. It
 * holds the owning diagram, an Id, a description and a list of plot elements. Derived classes read
 * and change that list directly, and may override PlotElements to keep it in step with the
 * diagram. Because it implements IExtensibleDataObject, members it does not know survive a data
 * contract round trip. The FindElement lookups go through the virtual PlotElements, so any syncing
 * an override does runs first.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.Serialization;
using PRIRORA.Common.WellDiagrams.Data.Enums;
using PRIRORA.Common.WellDiagrams.Data.Interfaces;

namespace PRIRORA.Common.WellDiagrams.Data.Completion
{
    [DataContract]
    public abstract class CompletionItem : ICompletionItem, IExtensibleDataObject
    {
        /// <summary>
        /// For Description "Casing", depths 100.4 and 2500.6 and symbol "m", this gives "Casing
        /// (100-2501m)". F0 rounds the depths to whole units.
        /// </summary>
        private const string displayFormat = "{0} ({1:F0}-{2:F0}{3})";

        #region Fields

        /// <summary>
        /// Protected so subclasses can add and remove entries themselves. Deserialized data may
        /// leave it null, which the getter below guards against.
        /// </summary>
        [DataMember]
        protected List<IPlotElement> plotElements;

        #endregion

        #region Properties

        [DataMember]
        [Browsable(false)]
        public IWellDiagram WellDiagram { get; set; }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Description { get; set; }

        [DataMember]
        public double TopDepth { get; set; }

        [DataMember]
        public double BottomDepth { get; set; }

        public string DisplayName
        {
            // Reads WellDiagram.DepthUnitSymbol, so it throws NullReferenceException when no
            // diagram is attached.
            get { return string.Format(displayFormat, Description, TopDepth, BottomDepth, this.WellDiagram.DepthUnitSymbol); }
        }

        public virtual string DisplayDimensions
        {
            get { return string.Empty; }
        }

        [Browsable(false)]
        public virtual IEnumerable<IPlotElement> PlotElements
        {
            get
            {
                // DataContractSerializer does not run constructors, so after deserialization this
                // field can still be null. The getter creates the list lazily for that case.
                if (plotElements == null)
                {
                    plotElements = new List<IPlotElement>();
                }

                return plotElements;
            }
        }

        #endregion

        #region IExtensibleDataObject Members

        /// <summary>
        /// Holds the serialized members this contract does not declare, so that writing the object
        /// back keeps them.
        /// </summary>
        public System.Runtime.Serialization.ExtensionDataObject ExtensionData { get; set; }

        #endregion

        #region Ctor(s)

        protected CompletionItem()
        {
            plotElements = new List<IPlotElement>();
            // Every new item gets a new Guid. Deserialization then replaces it with the stored Id.
            Id = Guid.NewGuid();
        }

        protected CompletionItem(IWellDiagram diagram)
            : this()
        {
            this.WellDiagram = diagram;
        }

        protected CompletionItem(IWellDiagram diagram, double topDepth, double bottomDepth, string description)
            : this(diagram)
        {
            this.TopDepth = topDepth;
            this.BottomDepth = bottomDepth;
            this.Description = description;
        }

        #endregion

        #region Methods

        public IPlotElement FindElement(Guid id)
        {
            // SingleOrDefault returns null when nothing matches and throws
            // InvalidOperationException when more than one element has this Id.
            return this.PlotElements.SingleOrDefault(element => element.Id == id);
        }

        public IPlotElement FindElement(PlotElementType plotElementType, PlotSectionType plotSectionType)
        {
            // Throws when an element's Section is null, or when two elements match the same type
            // and section.
            return this.PlotElements.SingleOrDefault(element => element.ElementType == plotElementType && element.Section.SectionType == plotSectionType);
        }

        #endregion
    }
}
