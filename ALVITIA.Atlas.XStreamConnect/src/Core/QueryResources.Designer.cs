#pragma warning disable //
namespace Core
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class QueryResources
    {
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal QueryResources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("ALVITIA.Atlas.XStreamConnect.Service.Connection.Properties.Resources", typeof(QueryResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static string Query_Log_Header_List
        {
            get
            {
                return ResourceManager.GetString("Query_Log_Header_List", resourceCulture);
            }
        }
        
        internal static string Query_Log_LogCurveInfo
        {
            get
            {
                return ResourceManager.GetString("Query_Log_LogCurveInfo", resourceCulture);
            }
        }
        
        internal static string Query_Log_LogData
        {
            get
            {
                return ResourceManager.GetString("Query_Log_LogData", resourceCulture);
            }
        }
        
        internal static string Query_Log_LogData_Multiple
        {
            get
            {
                return ResourceManager.GetString("Query_Log_LogData_Multiple", resourceCulture);
            }
        }
        
        internal static string Query_Trajectory_Header_List
        {
            get
            {
                return ResourceManager.GetString("Query_Trajectory_Header_List", resourceCulture);
            }
        }
        
        internal static string Query_Trajectory_TrajectoryStations
        {
            get
            {
                return ResourceManager.GetString("Query_Trajectory_TrajectoryStations", resourceCulture);
            }
        }
        
        internal static string Query_WellAndWellbore_List
        {
            get
            {
                return ResourceManager.GetString("Query_WellAndWellbore_List", resourceCulture);
            }
        }
        
        internal static string Query_Wellbore_Details
        {
            get
            {
                return ResourceManager.GetString("Query_Wellbore_Details", resourceCulture);
            }
        }
    }
}
#pragma warning restore
