/*
 * Tests the gather side of the querying tool: the panel that keeps the source databases, and the
 * WCF gather data service reached through its generated client. NewTool builds the tool with a
 * settings panel made without running its constructor, then sets the panel's private _location to
 * the metadata file by reflection. NewTool may install a plain SynchronizationContext, so the
 * fixture keeps the context it found when constructed and puts it back in Dispose. The service
 * test hosts the service on a free loopback port and calls it from a separate thread.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Threading;
using FENVITEC.IP.UI.WPF.UserControls.GatherDataServiceReference;
using FENVITEC.IP.UI.WPF.UserControls.Querying.ViewModel;
using FENVITEC.IP.WCF.Services;
using Xunit;

namespace FENVITEC.IP.UI.WPF.UserControls.Tests
{
    public class GatherTests : Program
    {
        /// <summary>
        /// Captured when the fixture is built, before NewTool may install a context.
        /// </summary>
        private readonly SynchronizationContext context = SynchronizationContext.Current;

        public override void Dispose()
        {
            // Restores the context before the base class deletes the folder.
            SynchronizationContext.SetSynchronizationContext(context);
            base.Dispose();
        }

        /// <summary>The tool, its settings panel holding the metadata database as past the protection check (see QueryingTests).</summary>
        private MainWindowViewModel NewTool(string metadataLocation)
        {
            // The panel schedules its work on the context of the thread that makes it (the UI thread's).
            if (SynchronizationContext.Current == null)
                SynchronizationContext.SetSynchronizationContext(new SynchronizationContext());
            var tool = new MainWindowViewModel();
            // The settings panel is made without its constructor, so only the fields set below
            // hold values.
            var settings = (SettingsPanelViewModel)FormatterServices.GetUninitializedObject(typeof(SettingsPanelViewModel));
            typeof(SettingsPanelViewModel).GetField("_location", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(settings, metadataLocation);
            tool.SettingsPanelViewModel = settings;
            return tool;
        }

        [Fact]
        public void TheGatherPanelStartsFromTheOpenDatabaseAndKeepsItsSourcesInTheSettingsFile()
        {
            OpenDatabase("Open");
            var panel = NewTool(Path.Combine(Folder, "metadata.sdf")).GatherPanelViewModel;
            // The open database is the one source at the start, and gathering is possible.
            var source = Assert.Single(panel.SourceLocationItems);
            Assert.Equal(Path.Combine(Folder, "Open"), source.Path);
            Assert.True(panel.CanGather());

            panel.SourceLocationItems.Add(new SourceLocationItem { Path = Path.Combine(Folder, "Other") });
            // Applying writes the source list to the settings file, and the reloaded tool below
            // reads that file back.
            panel.ApplyCommand.Execute();

            var reloaded = NewTool(Path.Combine(Folder, "metadata.sdf")).GatherPanelViewModel;
            // On reload the open database is checked and the added source is not.
            Assert.Equal(new[] { "Open True", "Other False" }, reloaded.SourceLocationItems.Select(i => Path.GetFileName(i.Path) + " " + i.IsChecked));
            reloaded.RemoveAllProjectsCommand.Execute();
            Assert.False(reloaded.CanGather());
            // Gathering is also refused when the metadata location is blank.
            Assert.False(NewTool(" ").GatherPanelViewModel.CanGather());
        }

        [Fact]
        public void TheGatherDataClientReachesTheHostedService()
        {
            // Port 0 lets the system pick a free port, which is read back and then released for
            // the service host.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            var address = new Uri("http://127.0.0.1:" + port + "/zenmeza/services/GatherDataService");
            // Mono's WCF leaves a completed transaction scope on the thread that opens a host or a
            // client, where a later test's SQLite connection would find it: they run on a thread of
            // their own.
            Exception failure = null;
            // Any exception is caught into failure and rethrown after Join, so a failed assertion
            // on this thread still fails the test.
            var caller = new System.Threading.Thread(() =>
            {
                var host = new ServiceHost(typeof(GatherDataService), address);
                host.Open();
                try
                {
                    var client = new GatherDataServiceClient(new BasicHttpBinding(), new EndpointAddress(address));
                    string target = Path.Combine(Folder, "metadata.sdf");
                    // An empty file exists so that ClearData has something to delete.
                    File.WriteAllText(target, "");

                    Assert.Equal("hello, the service is alive", client.GetString());
                    // Gathering from the folder, with null settings, returns false.
                    Assert.False(client.GatherData(null, new[] { Folder }));
                    client.ClearData(target);
                    Assert.False(File.Exists(target));
                    client.Close();
                }
                catch (Exception e)
                {
                    failure = e;
                }
                // The host is closed whether the calls succeeded or failed.
                host.Close();
            });
            caller.Start();
            caller.Join();
            if (failure != null)
                throw failure;
        }
    }
}
