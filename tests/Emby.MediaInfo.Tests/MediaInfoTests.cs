using System;
using System.IO;
using System.Text.Json;
using Emby.MediaInfo.MediaInfo;
using MediaBrowser.Model.Logging;
using Xunit;

namespace Emby.MediaInfo.Tests
{
    public sealed class MediaInfoTests : IDisposable
    {
        private readonly TestHost _host = new TestHost();
        private readonly FormatHelper _formatHelper;

        public MediaInfoTests()
        {
            _formatHelper = new FormatHelper(new ConsoleLogManager());
        }

        public void Dispose()
        {
            _host.Dispose();
        }

        [Fact]
        public void MediainfoJsonDeserialises()
        {
            // Printed by Debian's mediainfo for an HEVC HDR10 video with an AC-3 5.1 track, made with ffmpeg.
            var model = JsonSerializer.Deserialize<MediaInfoModel>(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "Data", "hdr10-ac3.json")));

            Assert.Equal("MediaInfoLib", model.creatingLibrary.name);
            Assert.Equal("hevc.mkv", model.media.reference);
            Assert.Equal(new[] { "General", "Video", "Audio" }, Array.ConvertAll(model.media.track, t => t.type));
            var video = model.media.track[1];
            Assert.Equal("HEVC", video.Format);
            Assert.Equal("SMPTE ST 2086", video.HDR_Format);
            var audio = model.media.track[2];
            Assert.Equal("AC-3", audio.Format);
            Assert.Equal("6", audio.Channels);
            Assert.Equal("-31", audio.extra.dialnorm);
        }

        [Theory]
        [InlineData("1", "1.0")]
        [InlineData("2", "2.0")]
        [InlineData("3", "2.1")]
        [InlineData("6", "5.1")]
        [InlineData("7", "6.1")]
        [InlineData("8", "7.1")]
        [InlineData("5", "")]
        public void ChannelOutputGivesTheLayout(string channels, string expected)
        {
            Assert.Equal(expected, _formatHelper.ChannelOutput(channels));
        }

        [Theory]
        [InlineData("dvhe.08 / ", "8")]
        [InlineData("dvhe.07 / ", "7")]
        [InlineData("dvhe.05 / ", "5**")]
        [InlineData("dvhe.04 / ", "")]
        public void GetHdrFormatProfileGivesTheDolbyVisionProfile(string profile, string expected)
        {
            Assert.Equal(expected, _formatHelper.GetHdrFormatProfile(profile));
        }

        [Theory]
        [InlineData(true, "SMPTE ST 2086", null, "HDR10")]
        [InlineData(true, "SMPTE ST 2094 App 4", null, "HDR10+")]
        [InlineData(true, "Dolby Vision / SMPTE ST 2086", "dvhe.08 / ", "DV8 HDR10")]
        [InlineData(true, "Dolby Vision / SMPTE ST 2094 App 4", "dvhe.07 / ", "DV7 HDR10+")]
        [InlineData(true, "Dolby Vision", null, "")]
        [InlineData(false, "SMPTE ST 2086 / SMPTE ST 2094 App 4", null, "HDR10+")]
        [InlineData(false, "Dolby Vision / SMPTE ST 2086 / SMPTE ST 2086", "dvhe.05 / ", "DV5** HDR10")]
        [InlineData(false, "Dolby Vision", null, "HDR10")]
        public void DolbyVisionOutputFollowsShowHdrFormat(bool showHdrFormat, string format, string profile, string expected)
        {
            _host.Plugin.Configuration.ShowHDRFormat = showHdrFormat;

            Assert.Equal(expected, _formatHelper.DolbyVisionOutput(format, profile));
        }

        [Theory]
        [InlineData(false, "AC-3", null, "Dolby Digital")]
        [InlineData(false, "MLP FBA", null, "Dolby TrueHD")]
        [InlineData(true, "MLP FBA", null, "Dolby THD")]
        [InlineData(false, "E-AC-3", null, "Dolby Digital Plus")]
        [InlineData(true, "E-AC-3", null, "Digital+")]
        [InlineData(false, "Vorbis", null, "")]
        [InlineData(false, "E-AC-3", "Dep JOC", "Dolby Digital Plus Atmos")]
        [InlineData(true, "E-AC-3", "Dep JOC", "Dolby Digital+ Atmos")]
        [InlineData(false, "DTS", "XXCH", "DTS-HD MA:HRA")]
        [InlineData(true, "DTS", "XXCH", "DTS-HD HRA")]
        [InlineData(false, "DTS", "unknown", "DTS")]
        [InlineData(true, "AAC", "Main", "AAC")]
        [InlineData(false, "E-AC-3", "JOC", "Dolby Digital Plus Atmos")]
        [InlineData(true, "E-AC-3", "JOC", "Dolby Digital+ Atmos")]
        [InlineData(false, "MLP FBA", "16-ch", "Dolby TrueHD Atmos")]
        [InlineData(true, "MLP FBA", "16-ch", "Dolby THD Atmos")]
        public void AudioFormatFollowsAbbrAudioOutput(bool abbreviate, string format, string features, string expected)
        {
            _host.Plugin.Configuration.AbbrAudioOutput = abbreviate;

            Assert.Equal(expected, _formatHelper.AudioFormat(format, features));
        }

        [Theory]
        [InlineData("AC-3", null, "6", "Dolby Digital 5.1")]
        [InlineData("Vorbis", null, "2", "")]
        [InlineData("DTS", "XLL", "8", "DTS-HD 7.1 [MA]")]
        [InlineData("E-AC-3", "JOC", "6", "Dolby Digital+ 5.1 [Atmos]")]
        [InlineData("MLP FBA", "16-ch", "8", "Dolby THD 7.1 [Atmos]")]
        [InlineData("DTS", "unknown", "6", "DTS 5.1")]
        public void RbjTechFormattingAddsTheLayoutAndFeatures(string format, string features, string channels, string expected)
        {
            Assert.Equal(expected, _formatHelper.rbjTechFormatting(format, features, channels));
        }

        [Theory]
        [InlineData("XLL", "DTS-HD MA")]
        [InlineData("16-ch", "Dolby TrueHD [Atmos]")]
        [InlineData("Dep JOC", "Dolby Digital+ [Atmos]")]
        [InlineData("Vorbis", "")]
        public void AudioFormatFeaturesTagsNamesTheFeature(string format, string expected)
        {
            Assert.Equal(expected, _formatHelper.AudioFormatFeaturesTags(format));
        }

        [Fact]
        public void BitrateConversionGivesMbps()
        {
            Assert.Equal("24", _formatHelper.BitrateConversion("24000000"));
            Assert.Equal("0.4", _formatHelper.BitrateConversion("448000"));
        }
    }
}
