/*
 * Builds a temporary server environment for plug-in tests. The constructor creates a temporary
 * data folder, points ApplicationPaths at it, builds the Plugin, points the BIF generator and
 * ffmpeg at the stubs folder, then creates and runs the HDR task. Tests then add videos to the
 * in-memory library, switch settings with EnableHdr, and check results through BifPath and
 * SavedConfiguration. Dispose deletes the folder.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using Emby.MediaInfo.Configuration;
using Emby.MediaInfo.ScheduledTasks;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Serialization;
using Xunit;

// Plugin.Instance is one for the process, as it is in the server.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Emby.MediaInfo.Tests
{
    /// <summary>
    /// Does the server's part for a test: a temporary data folder, the plug-in, a library and the HDR task, started.
    /// </summary>
    internal sealed class TestHost : IDisposable
    {
        public TestHost()
        {
            // Each host gets its own uniquely named folder, so tests never see each other's
            // configuration or media.
            DataPath = Directory.CreateTempSubdirectory("emby-mediainfo-").FullName;
            Paths = new ApplicationPaths
            {
                PluginConfigurationsPath = Path.Combine(DataPath, "plugins", "configurations"),
                ProgramSystemPath = Directory.GetCurrentDirectory(),
            };
            Plugin = new Plugin(Paths, new XmlSerializer());
            Plugin.Configuration.BIFGeneratorPath = Path.Combine(AppContext.BaseDirectory, "stubs", "biftool");
            Ffmpeg.FfmpegConfiguration.EncoderPath = Path.Combine(AppContext.BaseDirectory, "stubs", "ffmpeg");
            // Library and Ffmpeg come from property initialisers, which run before this
            // constructor body, so both are already set here.
            Task = new HDRConvertScheduledTask(new ConsoleLogManager(), Library, new FileSystem(), Paths, Ffmpeg);
            // Run happens before any test adds videos or calls EnableHdr, so it sees an empty
            // library.
            Task.Run();
        }

        public string DataPath { get; }

        public ApplicationPaths Paths { get; }

        public Plugin Plugin { get; }

        public LibraryManager Library { get; } = new LibraryManager();

        public FfmpegManager Ffmpeg { get; } = new FfmpegManager();

        public HDRConvertScheduledTask Task { get; }

        /// <summary>
        /// This folder lies under DataPath, so Dispose removes it too.
        /// </summary>
        public string WorkingFolder => Path.Combine(Paths.PluginConfigurationsPath, "BIFTempImages");

        /// <summary>
        /// Turns the HDR task on for movies and episodes.
        /// </summary>
        public void EnableHdr()
        {
            Plugin.Configuration.EnableHDRConvert = true;
            Plugin.Configuration.EnableHDRMovies = true;
            Plugin.Configuration.EnableHDREpisodes = true;
        }

        /// <summary>
        /// Adds an item whose video stream has the given colour primaries; with makeFile, ffmpeg makes its 30 s video.
        /// </summary>
        public T AddVideo<T>(long id, string name, string colorPrimaries, bool makeFile = false)
            where T : Video, new()
        {
            var folder = Directory.CreateDirectory(Path.Combine(DataPath, "media")).FullName;
            var video = new T { InternalId = id, Name = name, Path = Path.Combine(folder, name + ".mkv"), SupportsThumbnails = true };
            video.MediaStreams.Add(new MediaStream { Type = MediaStreamType.Video, ColorPrimaries = colorPrimaries });
            if (makeFile)
            {
                // Only the exact string bt2020 gets the BT.2020 primaries, PQ transfer and BT.2020
                // colour-space tags; any other value, including null, gives an untagged video.
                var tags = colorPrimaries == "bt2020" ? "-color_primaries bt2020 -color_trc smpte2084 -colorspace bt2020nc " : string.Empty;
                // testsrc2 at 5 frames per second for 30 seconds gives 150 frames of 160x90. The
                // quotes keep a path with spaces as one argument. This uses ffmpeg from the search
                // path, not the stub path.
                Run("ffmpeg", "-hide_banner -loglevel error -y -f lavfi -i testsrc2=size=160x90:rate=5:duration=30 -c:v libx264 -preset ultrafast -pix_fmt yuv420p " + tags + "\"" + video.Path + "\"");
            }

            Library.AddItem(video);
            return video;
        }

        /// <summary>
        /// For an item named Clip, this is Clip-320-10.bif in the folder that contains the item.
        /// </summary>
        public string BifPath(BaseItem item) => Path.Combine(item.ContainingFolderPath, item.Name + "-320-10.bif");

        /// <summary>
        /// Reads the configuration as the plug-in saved it.
        /// </summary>
        public PluginConfiguration SavedConfiguration()
        {
            // This reads the file rather than Plugin.Configuration, so it shows only what was
            // written to disk.
            return (PluginConfiguration)new XmlSerializer().DeserializeFromFile(typeof(PluginConfiguration), Plugin.ConfigurationFilePath);
        }

        public void Dispose()
        {
            Directory.Delete(DataPath, true);
        }

        private static void Run(string fileName, string arguments)
        {
            // WaitForExit makes sure the file is finished before the item is added, and any
            // non-zero exit code fails the test.
            using (var process = Process.Start(new ProcessStartInfo(fileName, arguments) { UseShellExecute = false }))
            {
                process.WaitForExit();
                Assert.Equal(0, process.ExitCode);
            }
        }
    }

    /// <summary>
    /// Keeps every progress value on the caller's thread.
    /// </summary>
    internal sealed class RecordingProgress : IProgress<double>
    {
        /// <summary>
        /// The list takes no lock, so it records correctly only while Report is called from one
        /// thread at a time.
        /// </summary>
        public List<double> Values { get; } = new List<double>();

        public void Report(double value)
        {
            Values.Add(value);
        }
    }
}
