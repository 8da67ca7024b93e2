/*
 * Tests the options page for the primary well identifier. GlobalPwiOptionsViewModel works over a
 * file-based store, and CurrentDbPwiOptionsViewModel works over the user well identity service.
 * Each view model reads its selection when it is constructed and writes it in Save, which has an
 * event handler's signature so the host can call it when the host saves. A new instance shows what
 * was saved.
 */
using System;
using System.Collections.Generic;
using FENVITEC.IP.PrimaryWellIdentifier;
using FENVITEC.IP.Services;
using FENVITEC.IP.Services.Interfaces.UserWellIdentity;
using FENVITEC.IP.UI.WPF.UserControls.DatabaseOptions.ViewModel;
using Xunit;
using static AppConstants.Well;

namespace FENVITEC.IP.UI.WPF.UserControls.Tests
{
    public class DatabaseOptionsTests : Program
    {
        /// <summary>The choices of the options page (DatabaseOptionsMainViewFactory).</summary>
        private static readonly List<PrimaryWellIdentifierOption> Options = new List<PrimaryWellIdentifierOption>
        {
            new PrimaryWellIdentifierOption(WellIdentifier.WellName, "Well Name"),
            new PrimaryWellIdentifierOption(WellIdentifier.Uwi, "UWI"),
            new PrimaryWellIdentifierOption(WellIdentifier.Api, "API")
        };

        private static IUserWellIdentityService Identity
        {
            get { return ServiceContainer.Instance.GetServiceThrowIfMissing<IUserWellIdentityService>(); }
        }

        [Fact]
        public void TheDefaultAndTheOpenDatabasesIdentifiersAreSavedWhenTheHostSaves()
        {
            OpenDatabase("Options");
            var global = new GlobalPwiOptionsViewModel(new WellIdentityServiceFileBasedComponentFactory().CreateGlobalPwiIo(), Options);
            var current = new CurrentDbPwiOptionsViewModel(Identity, Options);
            // A new database starts on Well Name and can be edited while it is open.
            Assert.Equal(WellIdentifier.WellName, current.CurrentSelection.Id);
            Assert.True(current.IsUserEditable);

            global.CurrentSelection = Options[1];
            current.CurrentSelection = Options[2];
            // Save takes the sender and EventArgs of the host's save event.
            global.Save(this, EventArgs.Empty);
            current.Save(this, EventArgs.Empty);

            // A plain GlobalPwiIo reads back the choice that was saved through the factory-made
            // one.
            Assert.Equal(WellIdentifier.Uwi, new GlobalPwiOptionsViewModel(new GlobalPwiIo(), Options).CurrentSelection.Id);
            Assert.Equal(WellIdentifier.Api, new CurrentDbPwiOptionsViewModel(Identity, Options).CurrentSelection.Id);
            Database.Close(false);
            // Database is cleared so that Program.Dispose does not close it a second time.
            Database = null;
            var noDatabase = new CurrentDbPwiOptionsViewModel(Identity, Options);
            // With no database open, the current view model falls back to the global choice (UWI)
            // and cannot be edited.
            Assert.Equal(WellIdentifier.Uwi, noDatabase.CurrentSelection.Id);
            Assert.False(noDatabase.IsUserEditable);
        }

        [Fact]
        public void AnIdentifierThatIsNoChoiceOfThePageIsRefused()
        {
            // API is stored, but the range passed next offers only Well Name and UWI.
            new GlobalPwiIo().Save(WellIdentifier.Api);

            Assert.Throws<ArgumentException>(() => new GlobalPwiOptionsViewModel(new GlobalPwiIo(), Options.GetRange(0, 2)));
            // An empty choice list throws ArgumentNullException instead of ArgumentException.
            Assert.Throws<ArgumentNullException>(() => new GlobalPwiOptionsViewModel(new GlobalPwiIo(), new List<PrimaryWellIdentifierOption>()));
        }
    }
}
