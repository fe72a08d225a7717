/*
 * Checks that constructing a Plugin makes it Plugin.Instance, that it starts from
 * PluginConfiguration's defaults, and that UpdateConfiguration writes changes that a second Plugin
 * over the same paths reads back.
 */
using Emby.MediaInfo.Configuration;
using MediaBrowser.Model.Serialization;
using Xunit;

namespace Emby.MediaInfo.Tests
{
    public class PluginTests
    {
        [Fact]
        public void LoadsDefaultsAndKeepsWhatUpdateConfigurationSaved()
        {
            using (var host = new TestHost())
            {
                var defaults = new PluginConfiguration();
                // The TestHost has already built one Plugin over these paths, so Assert.Same
                // expects the most recent construction to be the instance.
                var plugin = new Plugin(host.Paths, new XmlSerializer());

                Assert.Same(plugin, Plugin.Instance);
                Assert.Equal("Emby.MediaInfo", plugin.Name);
                Assert.Equal(defaults.ShowHDRFormat, plugin.Configuration.ShowHDRFormat);
                Assert.Equal(defaults.EnableHDRConvert, plugin.Configuration.EnableHDRConvert);
                Assert.Equal(defaults.BifInterval, plugin.Configuration.BifInterval);

                plugin.Configuration.EnableHDRConvert = true;
                plugin.Configuration.HDRProcessedMovieList.Add(42);
                plugin.UpdateConfiguration(plugin.Configuration);

                // A separate Plugin reads the file from disk, so both asserts fail if the flag or
                // the list entry was not written.
                var reloaded = new Plugin(host.Paths, new XmlSerializer()).Configuration;
                Assert.True(reloaded.EnableHDRConvert);
                Assert.Equal(new long[] { 42 }, reloaded.HDRProcessedMovieList);
            }
        }
    }
}
