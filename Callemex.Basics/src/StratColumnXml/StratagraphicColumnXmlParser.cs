namespace Callemex.StratColumnXml
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Formation Top class containing its id and name read from Strat Column XML file.
    /// </summary>
    public class Formation_Top
    {
        /// <summary>
        /// Gets or sets formation top name.
        /// </summary>
        public string Formation_Top_Name { get; set; }

        /// <summary>
        /// Gets or sets formation top id.
        /// </summary>
        public int Formation_Top_ID { get; set; }
    }

    /// <summary>
    /// TKS Stratagraphic column class containing entire details from Strat column XML file.
    /// </summary>
    public class TKS_Stratagraphic_Column
    {
        /// <summary>
        /// Gets or sets version number from XML.
        /// </summary>
        public float Version { get; set; }

        /// <summary>
        /// Gets or sets Author from XML.
        /// </summary>
        public string Author { get; set; }

        /// <summary>
        /// Gets or sets formation top list.
        /// </summary>
        public List<Formation_Top> Formation_Top_List { get; set; }
    }
}
