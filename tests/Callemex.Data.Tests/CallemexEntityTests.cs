using Callemex.Data.Objects;
using Callemex.Entities;
using GARRALIN.Kingdom.POCO;
using GARRALIN.Kingdom.POCO.Interfaces;
using Xunit;

namespace Callemex.Data.Tests
{
    public class CallemexEntityTests
    {
        /// <summary>
        /// An entity over a POCO in the form the Kingdom entities take: the POCO holds the value,
        /// the base class validates and tracks it.
        /// </summary>
        private sealed class CountryEntity : CallemexEntity
        {
            internal readonly Country Poco = new Country { Id = 5, Name = "Norway" };

            public CountryEntity()
            {
                BaseInitialize(Poco, ObjectState.Unchanged, CRUDOption.Update);
            }

            internal override IKingdomPocoEntity ICallemexPocoEntity
            {
                get { return Poco; }
            }

            public string Name
            {
                get { return GetPropertyValue("Name", Poco.Name); }
                set { ValidateStringProperty("Name", Name, value, Poco.Name, false, 10, false, p => Poco.Name = p, p => { }, () => { }); }
            }

            /// <summary>
            /// A date that may not be emptied: the refusal is kept as the attempted value.
            /// </summary>
            public System.DateTime? CreateDate
            {
                get { return GetPropertyValue("CreateDate", Poco.CreateDate); }
                set { ValidateDateTimeProperty("CreateDate", CreateDate, value, Poco.CreateDate, p => Poco.CreateDate = p, p => { if (p == null) throw new System.ArgumentNullException("CreateDate"); }); }
            }

            public override string EntitySetName
            {
                get { return "CountrySet"; }
            }

            protected override void ClearNavigationProperties()
            {
            }
        }

        [Fact]
        public void ChangesAreTrackedAndRefusedValuesKeptAsErrors()
        {
            var country = new CountryEntity();
            Assert.Equal(5, country.Id);

            country.Name = "Denmark";
            Assert.Equal(ObjectState.Modified, country.ChangeTracker.State);
            Assert.Equal("Norway", country.ChangeTracker.OriginalValues["Name"]);
            Assert.Equal("Denmark", country.Poco.Name);
            Assert.True(country.IsEntityValid);

            // Too long for the column: the POCO keeps its value, the entity shows what was tried.
            country.Name = "United Kingdom";
            Assert.Equal("Denmark", country.Poco.Name);
            Assert.Equal("United Kingdom", country.Name);
            Assert.True(country.HasError("Name"));
            Assert.False(country.IsEntityValid);

            // A valid value clears the error and the attempted value.
            country.Name = "Sweden";
            Assert.True(country.IsEntityValid);
            Assert.Equal("Sweden", country.Name);
            Assert.Equal("Norway", country.ChangeTracker.OriginalValues["Name"]);
        }

        [Fact]
        public void ARefusedEmptyDateReadsBackAsEmpty()
        {
            var country = new CountryEntity { CreateDate = new System.DateTime(2020, 1, 2) };

            country.CreateDate = null;

            Assert.True(country.HasError("CreateDate"));
            Assert.Null(country.CreateDate);
            Assert.Equal(new System.DateTime(2020, 1, 2), country.Poco.CreateDate);
        }

        [Fact]
        public void ARequiredNameCannotBeEmptied()
        {
            var country = new CountryEntity();
            country.Name = " ";
            Assert.True(country.HasError("Name"));
            Assert.Equal("Norway", country.Poco.Name);
        }
    }
}
