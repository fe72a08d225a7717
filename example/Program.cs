/*
 * Stands in for the host server in two modes, chosen by the second argument. A JSON file is
 * deserialized into a MediaInfoModel and its tracks are printed through FormatHelper; no library
 * or task is built. Otherwise, video files in a movies folder and an optional tv folder become
 * Movie and Episode items, each tagged with colour primaries read by ffprobe, in an in-memory
 * LibraryManager. HDRConvertScheduledTask then runs over that library, against an ffmpeg path in a
 * stubs folder, with progress printed inline. Afterwards each item's CheckForBifFile result is
 * printed. The Plugin is constructed before the branch, so its constructor has set Plugin.Instance
 * in both modes.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Threading;
using Emby.MediaInfo;
using Emby.MediaInfo.MediaInfo;
using Emby.MediaInfo.ScheduledTasks;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Controller.MediaEncoding;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.IO;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Serialization;

namespace Emby.MediaInfo.Example
{
    /// <summary>
    /// Does Emby Server's part: loads the plug-in, starts its entry point and runs its scheduled task,
    /// or formats the tracks of a mediainfo JSON file.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Entries are lower case because each file's extension is lowered before the lookup, so
        /// "A.MKV" matches; any extension not listed, such as ".mpg", is skipped.
        /// </summary>
        private static readonly string[] VideoExtensions = { ".mkv", ".mp4", ".m4v", ".mov", ".avi", ".ts", ".webm" };

        /// <summary>
        /// Starts the example.
        /// </summary>
        /// <param name="args">The data folder, then a movies folder and a tv folder, or a .json file.</param>
        /// <returns>The exit code.</returns>
        public static int Main(string[] args)
        {
            // Checked first because args[1] is read unguarded below; a single argument exits with
            // code 2.
            if (args.Length < 2)
            {
                Console.Error.WriteLine("usage: <data folder> <movies folder> [<tv folder>] | <data folder> <file.json>");
                return 2;
            }

            // For args[0] "data", configurations live in "<full path of
            // data>/plugins/configurations".
            var paths = new ApplicationPaths
            {
                PluginConfigurationsPath = Path.Combine(Path.GetFullPath(args[0]), "plugins", "configurations"),
                ProgramSystemPath = Directory.GetCurrentDirectory(),
            };
            var logManager = new ConsoleLogManager();
            var plugin = new Plugin(paths, new XmlSerializer());

            if (args[1].EndsWith(".json", StringComparison.OrdinalIgnoreCase))
            {
                PrintTracks(args[1], new FormatHelper(logManager));
                return 0;
            }

            var library = new LibraryManager();
            long internalId = 0;
            // The movies folder yields Movie items, and the tv folder yields Episode items; with
            // only two arguments the tv entry is null and skipped.
            foreach (var (folder, isEpisode) in new[] { (args[1], false), (args.Length > 2 ? args[2] : null, true) })
            {
                if (folder == null)
                {
                    continue;
                }

                // Only files directly in the folder are taken. The ordinal sort keeps ids stable
                // between runs, and ids keep counting across folders: three movies make the first
                // episode id 4.
                foreach (var file in Directory.GetFiles(Path.GetFullPath(folder)).Where(f => VideoExtensions.Contains(Path.GetExtension(f).ToLowerInvariant())).OrderBy(f => f, StringComparer.Ordinal))
                {
                    Video video = isEpisode ? new Episode() : new Movie();
                    video.InternalId = ++internalId;
                    video.Name = Path.GetFileNameWithoutExtension(file);
                    video.Path = file;
                    video.SupportsThumbnails = true;
                    // The single video stream sits at index 0, which the line below prints.
                    video.MediaStreams.Add(new MediaStream { Type = MediaStreamType.Video, ColorPrimaries = ReadColorPrimaries(file) });
                    library.AddItem(video);
                    Console.WriteLine("{0} {1}: {2} ({3})", video.GetType().Name, video.InternalId, video.Name, video.MediaStreams[0].ColorPrimaries);
                }
            }

            var ffmpeg = new FfmpegManager();
            ffmpeg.FfmpegConfiguration.EncoderPath = Path.Combine(AppContext.BaseDirectory, "stubs", "ffmpeg");
            var task = new HDRConvertScheduledTask(logManager, library, new FileSystem(), paths, ffmpeg);
            task.Run();
            Console.WriteLine("Task: {0}", task.Name);
            Console.WriteLine("Category: {0}", task.Category);
            Console.WriteLine("IsHidden: {0}", task.IsHidden);

            using (var cancellation = new CancellationTokenSource())
            {
                // Setting e.Cancel keeps the process alive after Ctrl+C, so the token is cancelled
                // and Execute can end instead of the process being killed.
                Console.CancelKeyPress += (sender, e) =>
                {
                    e.Cancel = true;
                    cancellation.Cancel();
                };
                // Blocks until the task finishes. Progress prints with at most one decimal, so
                // 12.34 shows "12.3".
                task.Execute(cancellation.Token, new SynchronousProgress(p => Console.WriteLine("Progress: {0:0.#}%", p))).GetAwaiter().GetResult();
            }

            // An empty query returns every item added above, and each bif check is awaited in
            // turn.
            foreach (var item in library.GetItemList(new InternalItemsQuery()))
            {
                Console.WriteLine("CheckForBifFile {0} {1}: {2}", item.InternalId, item.Name, task.CheckForBifFile(item).GetAwaiter().GetResult());
            }

            task.Dispose();
            return 0;
        }

        private static void PrintTracks(string jsonFile, FormatHelper formatHelper)
        {
            // System.Text.Json matches property names case-sensitively by default, so the keys
            // must match the model's member names exactly.
            var model = JsonSerializer.Deserialize<MediaInfoModel>(File.ReadAllText(jsonFile));
            foreach (var track in model.media.track)
            {
                var line = track.type;
                // Tracks other than Video and Audio, such as General, print only their type.
                if (track.type == "Video")
                {
                    line += ": " + formatHelper.DolbyVisionOutput(track.HDR_Format, track.HDR_Format_Profile);
                }
                else if (track.type == "Audio")
                {
                    line += ": " + formatHelper.AudioFormat(track.Format, track.Format_AdditionalFeatures)
                        + " | " + formatHelper.rbjTechFormatting(track.Format, track.Format_AdditionalFeatures, track.Channels)
                        + " | " + formatHelper.ChannelOutput(track.Channels);
                }

                Console.WriteLine(line);
            }
        }

        private static string ReadColorPrimaries(string file)
        {
            // ffprobe is found on the PATH. Redirecting output requires UseShellExecute to be
            // false.
            var startInfo = new ProcessStartInfo("ffprobe")
            {
                RedirectStandardOutput = true,
                UseShellExecute = false,
            };
            // ArgumentList passes each argument whole, so paths with spaces need no quoting. With
            // "-v error", failures go to the unredirected stderr, and the result is then an empty
            // string.
            foreach (var argument in new[] { "-v", "error", "-select_streams", "v:0", "-show_entries", "stream=color_primaries", "-of", "default=nw=1:nk=1", file })
            {
                startInfo.ArgumentList.Add(argument);
            }

            using (var process = Process.Start(startInfo))
            {
                // Output is read to the end before WaitForExit, so a full pipe cannot stall the
                // child process.
                var output = process.StandardOutput.ReadToEnd().Trim();
                process.WaitForExit();
                return output;
            }
        }

        /// <summary>
        /// Reports progress on the caller's thread, as the server's task manager does.
        /// </summary>
        private sealed class SynchronousProgress : IProgress<double>
        {
            private readonly Action<double> _report;

            public SynchronousProgress(Action<double> report)
            {
                _report = report;
            }

            /// <summary>
            /// The delegate runs directly on the reporting thread, unlike Progress&lt;T&gt;, which
            /// posts to a captured context, so progress lines stay in order with the task's own
            /// output.
            /// </summary>
            public void Report(double value)
            {
                _report(value);
            }
        }
    }
}
