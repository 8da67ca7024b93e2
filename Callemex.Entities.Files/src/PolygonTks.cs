namespace Callemex.Entities.Files
{
    using System;
    using System.Collections.Generic;
    using Geometry;

    /// <summary>
    /// A class that describes a single survey polygon
    /// </summary>
    [Serializable]
    public class PolygonTks
    {
        /// <summary>
        /// Annotation properties
        /// </summary>
        private AnnotationProperties _annotation;

        /// <summary>
        /// Initializes a new instance of the PolygonTks class.
        /// </summary>
        public PolygonTks()
            : this(5)
        {
        }

        /// <summary>
        /// Initializes a new instance of the PolygonTks class.
        /// </summary>
        /// <param name="capacity">Initial list capacity</param>
        public PolygonTks(int capacity)
        {
            // Data for T_Polygon
            this.Name = "Untitled";
            // -1 means no id has been assigned yet; SurveyId and SeismicDataTypeId use the same
            // marker.
            this.Id = -1;
            this.IsDynamicPolygon = false;
            this.SurveyId = -1;
            this.SeismicDataTypeId = -1;
            this.LineColorIndex = 0;
            this.LineStyleIndex = 0;
            this.LineThicknessIndex = 0;
            this.FillColorIndex = 0;
            this.FillPatternIndex = 0;
            this.Area = 0.0;
            this.Perimeter = 0.0;
            // The default working interest of 1.0 is a full share.
            this.WorkingInterest = 1.0;

            // Data for T_PolygonAnnotation
            this._annotation = default(AnnotationProperties);
            // AnnotationProperties is a value type here, so its fields are set on the copy held in
            // this field.
            this._annotation.Display = false;
            this._annotation.FontSize = 0.12;
            this._annotation.FontStyle = 0;
            // The default label is set in Arial at size 0.12, placed at 0.5, 0.5.
            this._annotation.Font = "Arial";
            this._annotation.LocationX = 0.5;
            this._annotation.LocationY = 0.5;

            // Points collection
            if (capacity < 1)
            {
                // A capacity below 1 falls back to the default of 5.
                capacity = 5;
            }

            this.Points = new List<Point2D>(capacity);
        }

        #region Public Properties

        /// <summary>
        /// Gets or sets the polygon name
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the polygon id
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this is a dynamic polygon or not
        /// </summary>
        public bool IsDynamicPolygon { get; set; }

        /// <summary>
        /// Gets or sets the survey id that owns this polygon
        /// </summary>
        public int SurveyId { get; set; }

        /// <summary>
        /// Gets or sets the seismic data type id bound to this polygon
        /// </summary>
        public int SeismicDataTypeId { get; set; }

        /// <summary>
        /// Gets or sets the line color index
        /// </summary>
        public int LineColorIndex { get; set; }

        /// <summary>
        /// Gets or sets the line style index
        /// </summary>
        public int LineStyleIndex { get; set; }

        /// <summary>
        /// Gets or sets the line thickness index
        /// </summary>
        public int LineThicknessIndex { get; set; }

        /// <summary>
        /// Gets or sets the fill color index
        /// </summary>
        public int FillColorIndex { get; set; }

        /// <summary>
        /// Gets or sets the pattern index
        /// </summary>
        public int FillPatternIndex { get; set; }

        /// <summary>
        /// Gets or sets the Area of the polygon
        /// </summary>
        public double Area { get; set; }

        /// <summary>
        /// Gets or sets the Perimeter of the polygon
        /// </summary>
        public double Perimeter { get; set; }

        /// <summary>
        /// Gets or sets the working interest for this polygon
        /// </summary>
        public double WorkingInterest { get; set; }

        /// <summary>
        /// Gets a list of the polygon points
        /// </summary>
        public List<Point2D> Points { get; internal set; }

        /// <summary>
        /// Gets annotation properties
        /// </summary>
        public AnnotationProperties Annotation
        {
            // Because this property returns a copy of the struct, changing a field on the returned
            // value does not update the polygon.
            get { return this._annotation; }
        }

        #endregion
    }
}
