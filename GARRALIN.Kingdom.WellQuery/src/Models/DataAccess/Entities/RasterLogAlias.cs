/*
 * Raster log alias group with a source, an optional scale and a list of child aliases. DisplayName
 * builds a label from these, while ToString returns an empty string.
 */
using System.Collections.Generic;
using System.Text;

namespace GARRALIN.Kingdom.WellQuery.Models.DataAccess.Entities
{
    public class RasterLogAlias
    {
        public RasterLogAlias(string groupName, string source, double? scale)
        {
            GroupName = groupName;
            Source = source;
            Scale = scale;
            ChildAliases = new List<RasterLogAlias>();
        }

        public string GroupName { get; set; }
        public int GroupNameId { get; set; }
        public string Source { get; set; }
        public int SourceId { get; set; }
        public double? Scale { get; set; }
        public List<RasterLogAlias> ChildAliases { get; set; }
        public string DisplayName => GetDisplayName();

        /// <summary>
        /// Traces: group "GR" with scale 2 and source "Src" gives "GR (2 - Src)". Scale only gives
        /// "GR (2)" and source only gives "GR (Src)". No scale together with a missing or
        /// whitespace-only source gives "GR", with no parentheses.
        /// </summary>
        private string GetDisplayName()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(GroupName);

            bool hasScale = Scale != null;
            bool showParanthesis = hasScale || !string.IsNullOrWhiteSpace(Source);

            if (showParanthesis)
            {
                sb.Append(" (");
            }

            if (hasScale)
            {
                // The boxed double is formatted with the current culture, so 2.5 can appear as
                // "2,5".
                sb.Append(Scale);
            }

            if (!string.IsNullOrWhiteSpace(Source))
            {
                if (hasScale)
                {
                    sb.Append(" - ");
                }

                sb.Append(Source);
            }
            
            if (showParanthesis)
            {
                sb.Append(")");
            }

            return sb.ToString();
        }

        public override string ToString()
        {
            return string.Empty;
        }
    }
}
