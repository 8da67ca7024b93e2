/*
 * Holds two public boolean flags, both false on a new instance. The class has no methods, so code
 * that reads an instance decides what each flag triggers. Setting a field has no effect until that
 * code checks it.
 */
using System.Security.Principal;
using FENVITEC.IP.API.Arguments;
using FENVITEC.IP.API.Modules;
using FENVITEC.IP.Events.EventArguments;
using FENVITEC.IP.Fenlevex.Arguments;
using FENVITEC.IP.Fenlevex.Forms;
using FENVITEC.IP.Fenlevex.Modules.Forms.SettingsSKC;
using FENVITEC.IP.Fenlevex.Services;
using FENVITEC.IP.Fenlevex.Services.Settings;
using FENVITEC.IP.Fenlevex.Utils;
using FENVITEC.IP.Kernel;
using FENVITEC.IP.Logging.Building;
using FENVITEC.IP.Modules.Background.Consumer.Updates.Modules.Notifications;
using FENVITEC.IP.Modules.Background.Simulation3DObjectsData;
using FENVITEC.IP.Modules.BundleViewer;
using FENVITEC.IP.Modules.PlottingAndTable.Into;
using FENVITEC.IP.Modules.PlottingAndTable.Tabular;
using FENVITEC.IP.Modules.SimpleCube.Services;
using FENVITEC.IP.Modules.SimpleCube.SharedState.Grid;
using FENVITEC.IP.Modules.Upscaling.Measurements;
using FENVITEC.IP.Modules.Upscaling.Modules.Forms.Multimodel;
using FENVITEC.IP.Modules.WellBoreSurfaceTrackModify.Services;
using FENVITEC.IP.Modules.WellBoreSurfaceTrackModify.Services.NewLine;
using FENVITEC.IP.Resources.Main;
using FENVITEC.IP.Services.Domains.Consumer.Models.State.Items;
using FENVITEC.IP.Services.Enumerations;
using FENVITEC.IP.Services.HttpWebClient;
using FENVITEC.IP.Services.Interfaces.Application;
using FENVITEC.IP.Services.Interfaces.Payload;
using FENVITEC.IP.Services.Networking.Clients;
using FENVITEC.IP.UI.ECLXTablePanel;
using FENVITEC.IP.UI.Previewer.ResultsChart;
using FENVITEC.IP.UI.Previewer.ResultsChart.EntertainmentChart;
using FENVITEC.IP.UI.Previewer.ResultsChart.EntertainmentChart.Controls;
using FENVITEC.IP.UI.Services;
using FENVITEC.IP.UI.Utils;
using FENVITEC.IP.Utils.Impls;
using FENVITEC.IP.x64Helper;
using CefSharp;

#nullable disable

namespace FENVITEC.IP.Fenlevex
{
    /// <summary>
    /// A plain mutable container whose fields are public and unvalidated. Every new instance starts
    /// with both flags false.
    /// </summary>
    public class AdvancedOptions
    {
        /// <summary>
        /// Defaults to false. Nothing in this class acts on the flag, so what setting it does
        /// depends on the code that reads the instance.
        /// </summary>
        public bool RefreshUserInstallationFiles = false;
        /// <summary>
        /// When true, the Fenlevex configuration file is to be deleted.
        /// </summary>
        public bool DeleteFenlevexConfigFile = false;
    }
}
