/*
 * Wraps a data-path object and resolves its reference attributes into reader objects on demand.
 * FrameType and WellReferencePoint each use only the first element of their attribute, when it is
 * an object name, build an instance through DLISUtils.CreateInstance, and return null otherwise.
 * Values resolves every object name in VALUE to a channel once and caches the list. The depth,
 * drift, time and offset properties read their attribute as a double on every access without
 * caching.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.ExternalDB.DLIS.Reader;

namespace FENVITEC.ExternalDB.DLIS.Reader
{
    [Serializable]
    public class DataPath : FrameData
    {
        /// <summary>
        /// Null until Values is first read, then kept for the life of the object.
        /// </summary>
        private List<Channel> values;

		public DataPath(ComponentObject componentObject)
            : base(componentObject)
        {
            
        }

        public BaseIPObject FrameType
        {
            get 
            {
                BaseIPObject result = null;
                ValueList frameType = componentObject.ValueList("FRAME-TYPE");
                if (frameType != null && frameType.Count > 0)
                {
                    if (frameType[0] is OBNAME)
                    {
                        result = DLISUtils.CreateInstance(componentObject.LogicalFile.FindObject((OBNAME)frameType[0]));
                    }
                }
                return result; 
            }
        }
        public BaseIPObject WellReferencePoint
        {
            get
            {
                BaseIPObject result = null;
                ValueList wrp = componentObject.ValueList("WELL-REFERENCE-POINT");
                if (wrp != null && wrp.Count > 0)
                {
                    if (wrp[0] is OBNAME)
                    {
                        result = DLISUtils.CreateInstance(componentObject.LogicalFile.FindObject((OBNAME)wrp[0]));
                    }
                }
                return result;
            }
        }

        public IList<Channel> Values
        {
            get 
            {
                if (values == null)
                {
                    values = new List<Channel>();
                    ValueList valueList = componentObject.ValueList("VALUE");
                    if (valueList != null)
                    {
                        // Entries that are not object names, or that FindChannel does not resolve,
                        // are dropped, so the list may be shorter than VALUE.
                        foreach (Object item in valueList)
                        {
                            if (item is OBNAME)
                            {
                                Channel result = componentObject.LogicalFile.FindChannel((OBNAME)item);
                                if (result != null)
                                    values.Add(result);
                            }
                        }
                    }
                }

                return values.AsReadOnly(); 
            }
        }

        public double BoreholeDepth
        {
			get { return componentObject.ValueAsDouble("BOREHOLE-DEPTH"); }
        }

        public double VerticalDepth
        {
			get { return componentObject.ValueAsDouble("VERTICAL-DEPTH"); }
        }
        
        public double RadialDrift
        {
			get { return componentObject.ValueAsDouble("RADIAL-DRIFT"); }
        }
        
        public double AngularDrift
        {
			get { return componentObject.ValueAsDouble("ANGULAR-DRIFT"); }
        }
        
        public double Time
        {
			get { return componentObject.ValueAsDouble("TIME"); }
        }
        
        public double DepthOffset
        {
			get { return componentObject.ValueAsDouble("DEPTH-OFFSET"); }
        }
        
        public double MeasurePointOffset
        {
			get { return componentObject.ValueAsDouble("MEASURE-POINT-OFFSET"); }
        }
        
        public double ToolZeroOffset
        {
			get { return componentObject.ValueAsDouble("TOOL-ZERO-OFFSET"); }
        }
    }
}
