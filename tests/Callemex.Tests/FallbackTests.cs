/*
 * Checks that a settings object built with a fallback reads the fallback's values for any property
 * it has not set. Each property is built from the fallback's property of the same name, and a null
 * fallback makes a root.
 */
using Xunit;

namespace Callemex.Tests
{
    public class FallbackTests
    {
        public class Settings
        {
            public Settings(Settings fallback)
            {
                Name = FallbackString.GetInitialProperty(fallback, "Name");
                Depth = FallbackDouble.GetInitialProperty(fallback, "Depth");
            }

            public FallbackString Name { get; private set; }

            public FallbackDouble Depth { get; private set; }
        }

        [Fact]
        public void UnsetValuesReadTheRootsValues()
        {
            var root = new Settings(null);
            root.Name.Value = "root";
            root.Depth.Value = 1500;

            // The child sets nothing of its own, so both of its reads have to reach the root's
            // values.
            var child = new Settings(root);

            Assert.Equal("root", child.Name.Value);
            Assert.Equal(1500, child.Depth.Value);
        }
    }
}
