/*
 * Tests startup. A PackageManager reads .package files from the system folder of a temporary
 * program folder and registers each package's services in Services.Instance. It offers the
 * packages' modules only after UIReady. ConfigSettingsService lays a user's config file over the
 * program folder's defaults. Every test gets a fresh folder with its system subfolder, which is
 * deleted with its contents afterwards.
 */
using System;
using System.IO;
using System.Linq;
using FENVITEC.IP.API.Services;
using FENVITEC.IP.Services.Interfaces.PackageManager;
using Xunit;

namespace FENVITEC.IP.Services.Tests
{
    public class StartupServicesTests : IDisposable
    {
        public interface IClock { }

        public interface IRuler { }

        public class Clock : IClock { }

        /// <summary>
        /// The GUID keeps each instance's folder apart, since xUnit builds a new instance for each
        /// test.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "startup-" + Guid.NewGuid().ToString("N"));

        public StartupServicesTests()
        {
            Directory.CreateDirectory(Path.Combine(folder, PackageManager.SystemFolderName));
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Writes name.package with the content inside a package element; WritePackage("A",
        /// "&lt;x/&gt;") gives A.package holding &lt;package
        /// name="A"&gt;&lt;x/&gt;&lt;/package&gt;.
        /// </summary>
        private void WritePackage(string name, string content)
        {
            File.WriteAllText(Path.Combine(folder, PackageManager.SystemFolderName, name + ".package"), "<package name=\"" + name + "\">" + content + "</package>");
        }

        [Fact]
        public void PackagesRegisterTheirServicesAndOfferTheirModulesOnceTheUIIsReady()
        {
            var assembly = GetType().Assembly.GetName().Name;
            // Type names use the CLR form Outer+Nested, assembly, so the nested test types resolve
            // from this assembly.
            WritePackage("A", "<service interface=\"FENVITEC.IP.Services.Tests.StartupServicesTests+IClock, " + assembly +
                              "\" implementation=\"FENVITEC.IP.Services.Tests.StartupServicesTests+Clock, " + assembly + "\" />" +
                              "<module name=\"Clock\" caption=\"Clock\" form=\"Clocks.ClockForm, Clocks\" />");
            // One unknown type leaves its whole package out; the other packages still load.
            WritePackage("B", "<service interface=\"FENVITEC.IP.Services.Tests.StartupServicesTests+IRuler, " + assembly +
                              "\" implementation=\"Rulers.Ruler, Rulers\" />" +
                              "<service interface=\"Missing.IThing, Missing\" implementation=\"Missing.Thing, Missing\" />" +
                              "<module name=\"Ruler\" caption=\"Ruler\" form=\"Rulers.RulerForm, Rulers\" />");
            var packageManager = new PackageManager();

            // The second argument becomes IFilePath.ApplicationProfilePath, as checked below.
            packageManager.Initialize(folder, Path.Combine(folder, "profile"));

            Assert.IsType<Clock>(Services.Instance.GetService<IClock>());
            Assert.False(Services.Instance.ContainsService<IRuler>());
            Assert.Equal(Path.Combine(folder, "profile"), Services.Instance.GetService<IFilePath>().ApplicationProfilePath);
            // Modules stay empty until UIReady. After it, only A's module appears, with
            // ExecutionType Show even though its element gives none.
            Assert.Empty(packageManager.Modules);
            packageManager.UIReady();
            var module = packageManager.Modules.Single();
            Assert.Equal("Clocks.ClockForm, Clocks", module.FormTypeName);
            Assert.Equal("Show", module.ExecutionType);
        }

        [Fact]
        public void SettingsAreReadFromTheUsersFileBeforeTheDefaultsAndWrittenToIt()
        {
            var user = Path.Combine(folder, "user");
            Directory.CreateDirectory(user);
            File.WriteAllText(Path.Combine(folder, ConfigSettingsService.ConfigFileName),
                "<configuration><appSettings><add key=\"Examples\" value=\"C:\\Examples\" /><add key=\"UseProxy\" value=\"True\" /></appSettings></configuration>");
            var settings = new ConfigSettingsService(user, folder);

            // Written in lower case yet read back as Examples, so keys match regardless of case,
            // and the user's value wins over the default C:\Examples.
            settings.WriteSetting("examples", "D:\\Mine");
            settings.WriteSetting("ProxyPassword", "s3cret", true);

            Assert.Equal("D:\\Mine", settings.ReadSetting("Examples"));
            Assert.True(settings.ReadBoolSetting("UseProxy"));
            Assert.Equal("s3cret", settings.ReadSetting("ProxyPassword", true));
            // The value written with true is kept out of the user's file as plain text, yet it
            // reads back when true is passed.
            Assert.DoesNotContain("s3cret", File.ReadAllText(Path.Combine(user, ConfigSettingsService.ConfigFileName)));
            // Examples now holds D:\Mine, which is not a boolean, and the call is expected to
            // return the true passed in.
            Assert.True(settings.ReadBoolSetting("Examples", true));
            Assert.Null(settings.ReadSetting("Missing"));
        }
    }
}
