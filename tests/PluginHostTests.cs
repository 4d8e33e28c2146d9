/*
 * Checks PluginHost as a caller uses it: loading from an assembly whose first public type
 * implements IPlugin, loading from assemblies without such a type, and using the host itself as an
 * IPlugin.
 */
using System;
using System.Linq;
using System.Reflection;
using Xunit;

namespace ClassLibrary1.Tests
{
    /// <summary>
    /// Declared first, so it is this assembly's first public type and the plugin Populate loads.
    /// </summary>
    public class TestPlugin : IPlugin
    {
        public void Foo()
        {
        }
    }

    /// <summary>
    /// Tests PluginHost as a caller uses it.
    /// </summary>
    public class PluginHostTests
    {
        [Fact]
        public void PopulateLoadsThreeSeparateInstancesAndReplacesTheList()
        {
            PluginHost host = new PluginHost();
            host.Populate(typeof(TestPlugin).Assembly);
            // A second Populate must replace the list rather than append to it, so the count stays
            // at 3 instead of 6.
            host.Populate(typeof(TestPlugin).Assembly);

            Assert.Equal(3, host.Items.Count);
            Assert.All(host.Items, item => Assert.IsType<TestPlugin>(item));
            // TestPlugin does not override Equals, so Distinct compares references, and a count of
            // 3 means three separate objects.
            Assert.Equal(3, host.Items.Distinct().Count());
        }

        [Fact]
        public void PopulateGivesNullSlotsWithoutAPluginType()
        {
            PluginHost host = new PluginHost();
            foreach (Assembly assembly in new[] { typeof(Uri).Assembly, Assembly.Load("System.Runtime") })
            {
                host.Populate(assembly);
                // The expected value is an array of three nulls, and Assert.Equal compares it with
                // Items element by element.
                Assert.Equal(new IPlugin[3], host.Items);
            }
        }

        [Fact]
        public void HostStandsWhereAPluginIsExpected()
        {
            PluginHost host = new PluginHost();
            host.Populate(typeof(TestPlugin).Assembly);
            // ToArray takes a snapshot, so any change that Foo makes to Items shows up in the
            // comparison below.
            IPlugin[] before = host.Items.ToArray();

            IPlugin plugin = host;
            plugin.Foo();

            Assert.Equal(before, host.Items);
        }
    }
}
