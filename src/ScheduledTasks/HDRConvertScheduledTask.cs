/*
 * Builds SDR thumbnail BIF files for HDR movies and episodes as an Emby scheduled task. Execute
 * reads the plugin configuration, clears processed-ID lists when asked, and queries the library.
 * It keeps unprocessed items whose first video stream has bt2020 primaries and passes each one to
 * ExtractHDRThumbImagesAsync. That method runs ffmpeg to tonemap frames into a temporary folder,
 * ReNumberFiles shifts the frames to zero-based names, RunBifTool builds the BIF, and
 * CopyBifFiletoFolder places it beside the video. Every stage shares the one BIFTempImages folder,
 * so items go through one at a time and the folder is emptied before and after each.
 */
using MediaBrowser.Controller.Entities;
using MediaBrowser.Controller.Library;
using MediaBrowser.Model.Entities;
using MediaBrowser.Model.Logging;
using MediaBrowser.Model.Tasks;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using MediaBrowser.Controller.Plugins;
using MediaBrowser.Model.IO;
using MediaBrowser.Common.Configuration;
using Emby.MediaInfo;
using MediaBrowser.Controller.MediaEncoding;

namespace Emby.MediaInfo.ScheduledTasks
{
    /// <summary>
    /// Serves both as the scheduled task and as a server entry point; the entry-point side only
    /// makes sure the shared working folder exists.
    /// </summary>
    public class HDRConvertScheduledTask : IScheduledTask, IConfigurableScheduledTask, IServerEntryPoint, IDisposable
    {
        /// <summary>
        /// Progress denominator: the number of HDR movies plus HDR episodes found in this run.
        /// </summary>
        private int _totalItems;
        /// <summary>
        /// Count of items sent through extraction so far in this run; Execute sets it back to 0 at
        /// the start.
        /// </summary>
        private double _totalProgress;
        private readonly ILibraryManager LibraryManager;
        private readonly ILibraryMonitor LibraryMonitor;
        private readonly ILogger Log;
        private readonly IFileSystem FileSystem;
        private readonly IApplicationPaths ApplicationPaths;
        private readonly IFfmpegManager FfmpegManager;
        /// <summary>
        /// Every episode returned by the library query, before HDR filtering.
        /// </summary>
        private BaseItem[] _episodeItems;
        /// <summary>
        /// Episodes that passed the HDR filter; assigned only when filtering finds at least one, so
        /// it stays null if none have ever been found.
        /// </summary>
        private BaseItem[] _hdrEpisodeItems;
        private int _totalEpisodes = 0;
        /// <summary>
        /// Every movie returned by the library query, before HDR filtering.
        /// </summary>
        private BaseItem[] _movieItems;
        /// <summary>
        /// Movies that passed the HDR filter; like the episode array, assigned only when the
        /// filtered list is not empty.
        /// </summary>
        private BaseItem[] _hdrMovieItems;
        private int _totalMovies = 0;
        /// <summary>
        /// Holds the ffmpeg output pattern ending in %08d.jpg, not the path of one file;
        /// ExtractHDRThumbImagesAsync returns it as its success value.
        /// </summary>
        private string _extractedImagePath;
        private bool embyBifFileExists = false;
                
        public string Name => "Thumbnail Image HDR-SDR Image Generation";

        public string Key => "HDRConvertScheduledTask";

        public string Description => "Generate new SDR images using tonemapping from the original HDR source";

        public string Category => "Media ToolBox";

        /// <summary>
        /// Hides the task from the task list whenever EnableHDRConvert is off, because Execute does
        /// nothing in that state.
        /// </summary>
        public bool IsHidden
        {
            get
            {
                var config = Plugin.Instance.Configuration;

                // don't show it if the plugin isn't enabled.
                if (!config.EnableHDRConvert)
                {
                    return true;
                }

                return false;
            }
        }

        public bool IsEnabled => true;

        public bool IsLogged => true;

        /// <summary>
        /// With no default triggers, the task runs only when started by hand or when a user adds
        /// triggers.
        /// </summary>
        public IEnumerable<TaskTriggerInfo> GetDefaultTriggers()
        {
            return new List<TaskTriggerInfo>();
        }

        /// <summary>
        /// Shared working folder under the plugin configuration path; ffmpeg writes frames here,
        /// ReNumberFiles renames them, and the bif tool is pointed at it.
        /// </summary>
        private string GetExtractedImagePath()
        {
            string pluginPath = ApplicationPaths.PluginConfigurationsPath;
            return Path.Combine(pluginPath, "BIFTempImages");
        }

        /// <summary>
        /// Deletes the files in the working folder but not its subfolders. GetFiles throws
        /// DirectoryNotFoundException if the folder is missing, which is why Run creates it.
        /// </summary>
        public void ResetDirectory()
        {
            DirectoryInfo workingDirectory = new DirectoryInfo(GetExtractedImagePath());
            foreach (FileInfo file in workingDirectory.GetFiles())
            {
                file.Delete();
            }
        }

        public string GetSystemDirectory()
        {
            return this.ApplicationPaths.ProgramSystemPath;
        }

        /// <summary>
        /// Shifts every frame number down by one, because ffmpeg's image2 output starts counting at
        /// 1. For example, 00000001.jpg becomes 00000000.jpg and 00000002.jpg becomes 00000001.jpg.
        /// </summary>
        public Task ReNumberFiles()
        {
            string WorkingDirectory = GetExtractedImagePath();
            DirectoryInfo workingDirectory = new DirectoryInfo(WorkingDirectory);
            // Ascending name order matters: each move targets the name the previous move just
            // freed. The eight-digit zero padding makes name order match numeric order.
            foreach (FileInfo file in workingDirectory.GetFiles().OrderBy(f => f.Name))
            {
                string filename = Path.GetFileNameWithoutExtension(file.Name);
                // Each file's base name must parse as an integer, so nothing other than the
                // numbered frames may be left in the folder.
                int fileNum = Convert.ToInt32(filename) - 1;
                string newFilename = fileNum.ToString("D8") + ".jpg";
                try
                {
                    // A failed rename is logged and the loop moves on to the next file.
                    File.Move(Path.Combine(WorkingDirectory, file.Name), Path.Combine(WorkingDirectory, newFilename));
                }
                catch (Exception e)
                {
                    Log.Error(e.ToString());
                }
            }
            return Task.CompletedTask;
        }

        /// <summary>
        /// Reports whether a file named after the video, with the suffix -320-10.bif, sits in the
        /// item's folder. It contains no await, so it completes synchronously.
        /// </summary>
        public async Task<bool> CheckForBifFile(BaseItem item)
        {
            // Check for BIF file
            var itemBifFile = this.FileSystem.GetFileNameWithoutExtension(item.Path) + "-320-10.bif";

            if (!File.Exists(Path.Combine(item.ContainingFolderPath, itemBifFile)))
            {
                return false;
            }

            return true;

        }

        /// <summary>
        /// Places the finished BIF beside the video. It reads BIFTempImages.bif from the program
        /// system folder and writes it under the video's base name plus -320-10.bif.
        /// </summary>
        public Task CopyBifFiletoFolder(BaseItem item)
        {
            Log.Info("Moving Bif File to Item's Folder");
            string systemDirectory = GetSystemDirectory();
            string bifFile = "BIFTempImages.bif";
            string itemBifFile = this.FileSystem.GetFileNameWithoutExtension(item.Path) + "-320-10.bif";
            if (!File.Exists(Path.Combine(item.ContainingFolderPath, itemBifFile)))
            {
                Log.Info("File Does Not Exist..... Plugin will Create it");
                this.embyBifFileExists = false;

                try
                {
                    // File.Copy is called without overwrite; this branch runs only when the target
                    // is absent, and the source file stays where it was.
                    File.Copy(Path.Combine(systemDirectory, bifFile), Path.Combine(item.ContainingFolderPath, itemBifFile));
                }
                catch (Exception e)
                {
                    Log.Error("Error Copying Bif File to Item's Folder");
                    Log.Error(e.ToString());
                }
            }
            else
            {
                try
                {
                    Log.Info("File exists..... Replacing BIF File in {0}", item.ContainingFolderPath);

                    // Delete the old bif file
                    var existingFile = Path.Combine(item.ContainingFolderPath, itemBifFile);
                    // The old file is deleted first because File.Move fails when the destination
                    // already exists. Unlike the copy branch, the move removes the source file.
                    if (File.Exists(existingFile))
                    {
                        File.Delete(existingFile);
                    }

                    // We'll overwrite the old file
                    File.Move(Path.Combine(systemDirectory, bifFile), Path.Combine(item.ContainingFolderPath, itemBifFile));
                }
                catch (Exception e)
                {
                    Log.Error("Error Copying Bif File to Item's Folder");
                    Log.Error(e.ToString());
                }
            }
            return Task.CompletedTask;

        }

        /// <summary>
        /// Accepts only ASCII 0 to 9, so signs, spaces and other digit scripts fail. An empty
        /// string returns true, but Execute only passes trimmed, non-blank entries.
        /// </summary>
        private bool IsDigitsOnly(string str)
        {
            foreach (char c in str)
            {
                if (c < '0' || c > '9')
                    return false;
            }

            return true;
        }

        /// <summary>
        /// The logger is named after the plugin with -HDRConvert appended, so this task's messages
        /// can be told apart from the plugin's other logs.
        /// </summary>
        public HDRConvertScheduledTask(ILogManager logManager, ILibraryManager libraryManager, IFileSystem fileSystem, IApplicationPaths applicationPaths, IFfmpegManager ffmpegManager)
        {
            this.LibraryManager = libraryManager;
            this.FileSystem = fileSystem;
            this.ApplicationPaths = applicationPaths;
            this.FfmpegManager = ffmpegManager;
            this.Log = logManager.GetLogger(Plugin.Instance.Name + "-HDRConvert");
        }

        public async Task Execute(CancellationToken cancellationToken, IProgress<double> progress)
        {
            // Progress and the working folder are reset before anything else, so frames left over
            // from an interrupted run are discarded.
            this._totalProgress = 0.0;
            this.ResetDirectory();

            var config = Plugin.Instance.Configuration;

            try
            {

                Log.Info("HDR Conversion TASK IS STARTING");

                // The whole job is gated on this flag; when it is off, Execute only logs the start
                // message and saves nothing.
                if (config.EnableHDRConvert)
                {
                    // RESET PROCESSED LIST FOR MOVIES AND EPISODES
                    if (config.EnableHDRReprocess)
                    {

                        // RESET LIST
                        try
                        {
                            Log.Info("HDR Reprocess Items is ON - Resetting Lists...");
                            if (config.EnableHDRMovies && config.EnableHDREpisodes)
                            {
                                Log.Info("Resetting HDR Lists for Movies & TV Episodes...");
                                if (config.HDRProcessedMovieList.Count > 0)
                                {
                                    config.HDRProcessedMovieList.Clear();
                                }
                                if (config.HDRProcessedEpisodeList.Count > 0)
                                {
                                    config.HDRProcessedEpisodeList.Clear();
                                }

                                Log.Info("Lists for HDR Movies & TV Episodes successfully Reset");
                            }

                            if (config.EnableHDRMovies && !config.EnableHDREpisodes)
                            {
                                if (config.HDRProcessedMovieList.Count > 0)
                                {
                                    Log.Info("Resetting Lists for HDR Movies Only...");
                                    config.HDRProcessedMovieList.Clear();
                                    Log.Info("Lists for HDR Movies successfully Reset");
                                }
                            }

                            if (!config.EnableHDRMovies && config.EnableHDREpisodes)
                            {
                                if (config.HDRProcessedEpisodeList.Count > 0)
                                {
                                    Log.Info("Resetting Lists for HDR TV Episodes Only...");
                                    config.HDRProcessedEpisodeList.Clear();
                                    Log.Info("Lists for HDR TV Episodes successfully Reset");
                                }
                            }
                        }
                        catch (Exception e)
                        {
                            // The exception is rethrown to the outer handler, which logs it and
                            // reports progress 0, ending the run.
                            Console.WriteLine(e);
                            throw;
                        }

                    }

                    // Check REPROCESS Individual Movies & TV List
                    List<string> reprocessIds = config.BifReprocessList.Split(',').ToList();

                    // Clear specific items from the processed lists
                    if (reprocessIds.Count >= 1)
                    {
                        foreach (string s in reprocessIds)
                        {
                            if (!string.IsNullOrWhiteSpace(s))
                            {
                                string id = s.Trim();
                                if (IsDigitsOnly(id))
                                {
                                    // The ID is removed from both lists because the code does not
                                    // know whether it belongs to a movie or an episode. Removing
                                    // it makes the filtering step treat the item as new.
                                    if (config.HDRProcessedEpisodeList.Contains(Convert.ToInt32(id)))
                                    {
                                        config.HDRProcessedEpisodeList.Remove(Convert.ToInt32(id));
                                    }
                                    if (config.HDRProcessedMovieList.Contains(Convert.ToInt32(id)))
                                    {
                                        config.HDRProcessedMovieList.Remove(Convert.ToInt32(id));
                                    }
                                    Log.Info("{0} ID has been removed from processed list and new BIF's will be generated", id);                                    
                                }
                                else if (IsDigitsOnly(id) == false)
                                {
                                    Log.Warn("ERROR IN THE BIF REPROCESS LIST - {0} IS NOT ALLOWED - ONLY USE NUMBERS, NO LETTERS OR SPECIAL CHARACTERS ALLOWED", id);
                                }
                            }

                        }

                        // The list is emptied even when some entries were rejected, so an invalid
                        // entry is warned about once and then dropped.
                        config.BifReprocessList = "";
                        Log.Info("BIF Individual ID list has been cleared");
                    }

                    if (config.EnableHDRMovies)
                    {
                        // Get all movies in the library
                        try
                        {
                            Log.Info("Getting All Movies in Library");

                            // The query is non-recursive and asks only for the Movie item type;
                            // its result becomes the pool for HDR filtering.
                            var movieQuery = new InternalItemsQuery
                            {
                                Recursive = false,                                
                                IncludeItemTypes = new[] { "Movie" },
                            };

                            _movieItems = this.LibraryManager.GetItemList(movieQuery);
                            _totalMovies = this._movieItems.Length;

                        }
                        catch (Exception e)
                        {
                            Log.Info("No Movies Found in Library");
                            Log.Error(e.ToString());
                        }

                        // Filter out HDR Movies
                        var hdrMovieList = new List<BaseItem>();

                        Log.Info("Filtering HDR Movies");
                        // A movie counts as HDR only if it is not already in the processed list
                        // and its video stream reports bt2020 color primaries.
                        if (_movieItems.Length > 0)
                        {
                            try
                            {
                                foreach (var mov in _movieItems)
                                {
                                    if (!(config.HDRProcessedMovieList.Contains(mov.InternalId)))
                                    {
                                        var mediaStreams = mov.GetMediaStreams();
                                        // Only the first video stream is checked; items with no
                                        // video stream are logged at debug level and skipped.
                                        var videoStream = mediaStreams.FirstOrDefault(i => i.Type == MediaStreamType.Video);
                                        if (videoStream != null)
                                        {
                                            try
                                            {
                                                // This is an exact string comparison. A stream
                                                // reporting bt709, or no primaries at all, is left
                                                // out, and the HDR test depends on the primaries
                                                // alone.
                                                if (videoStream.ColorPrimaries == "bt2020")
                                                {
                                                    hdrMovieList.Add(mov);
                                                }
                                            }
                                            catch (Exception e)
                                            {
                                                Log.Error("Error getting VideoStream to check color primaries");
                                                Log.Error(e.ToString());
                                                // A failure on one movie skips only that movie; the
                                                // outer catch covers failures while walking the
                                                // whole list.
                                                continue;
                                            }
                                        }
                                        else
                                            Log.Debug("VideoStream is null for {0} - ID = {1}", mov.Name, mov.InternalId);
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                Log.Error("ZENBEMEX LOG - Error filtering HDR Movies");
                                Log.Error(e.ToString());
                            }
                        }

                        Log.Info("Total Movies in Library = {0} ", _totalMovies);
                        if (hdrMovieList.Count > 0)
                        {
                            // The array is stored only when at least one HDR movie was found; the
                            // counts below treat a null array as zero.
                            _hdrMovieItems = hdrMovieList.ToArray();
                            Log.Info("Total Movies with HDR to Process = {0} ", _hdrMovieItems.Length.ToString());
                        }
                        else
                        {
                            Log.Info("NO NEW MOVIES WITH HDR FOUND");
                        }                            

                    }

                    if (config.EnableHDREpisodes)
                    {
                        // Get all TV episodes in the library
                        Log.Info("Getting All Episodes in Library");
                        var episodeQuery = new InternalItemsQuery
                        {
                            Recursive = false,                            
                            IncludeItemTypes = new[] { "Episode" },
                        };

                        // The episode query is outside any inner try, so an exception here goes to
                        // the outer handler and ends the run.
                        _episodeItems = this.LibraryManager.GetItemList(episodeQuery);
                        _totalEpisodes = this._episodeItems.Length;

                        // Filter out HDR Episodes
                        var hdrEpisodeList = new List<BaseItem>();

                        Log.Info("Filtering HDR Episodes");
                        if (_episodeItems.Length > 0)
                        {
                            try
                            {
                                foreach (var ep in _episodeItems)
                                {
                                    // As with movies, episodes already in the processed list are
                                    // skipped before their streams are read.
                                    if (!(config.HDRProcessedEpisodeList.Contains(ep.InternalId)))
                                    {
                                        var mediaStreams = ep.GetMediaStreams();
                                        var videoStream = mediaStreams.FirstOrDefault(i => i.Type == MediaStreamType.Video);
                                        if (videoStream != null)
                                        {
                                            try
                                            {
                                                if (videoStream.ColorPrimaries == "bt2020")
                                                {
                                                    hdrEpisodeList.Add(ep);
                                                }
                                            }
                                            catch (Exception e)
                                            {
                                                Log.Error("Error getting VideoStream to check color primaries for {0} - ID = {1}", ep.Name, ep.InternalId);
                                                Log.Error(e.ToString());
                                                continue;
                                            }
                                        }
                                        else
                                        {
                                            Log.Debug("VideoStream is null for {0} - ID = {1}", ep.Name, ep.InternalId);
                                        }
                                    }
                                }
                            }
                            catch (Exception e)
                            {
                                Log.Error(e.ToString());
                            }

                        }

                        Log.Info("Total Episodes in Library = {0} ", _totalEpisodes);
                        if (hdrEpisodeList.Count > 0)
                        {
                            _hdrEpisodeItems = hdrEpisodeList.ToArray();
                            Log.Info("Total Episodes with HDR to Process = {0} ", _hdrEpisodeItems.Length.ToString());
                        }
                        else
                        {
                            Log.Info("NO EPISODES WITH HDR FOUND");
                        }
                    }

                    // Process episode items
                    var epItems = _hdrEpisodeItems == null ? 0 : _hdrEpisodeItems.Length;
                    var movItems = _hdrMovieItems == null ? 0 : _hdrMovieItems.Length;                    

                    // For example, 3 HDR movies and 2 HDR episodes give 5, which becomes the
                    // progress denominator.
                    _totalItems = epItems + movItems;

                    Log.Info("Total HDR Items to process = {0}", _totalItems);

                    //Movie Items
                    if (config.EnableHDRMovies && movItems > 0)
                    {
                        if (_hdrMovieItems.Length > 0)
                        {
                            foreach (var movie in _hdrMovieItems)
                            {
                                // Cancellation is checked once before each item. Inside
                                // ExtractHDRThumbImagesAsync it is checked only right after ffmpeg
                                // starts.
                                if (cancellationToken.IsCancellationRequested)
                                {
                                    Log.Info("EXITING TASK NOW");
                                    // On cancel, the reprocess flag is turned off, the
                                    // configuration is saved, and the working folder is emptied
                                    // before returning. Items finished before the cancel stay in
                                    // the processed list.
                                    config.EnableHDRReprocess = false;
                                    Plugin.Instance.UpdateConfiguration(Plugin.Instance.Configuration);                                    
                                    ResetDirectory();
                                    return;
                                }

                                // The processed list is checked again because the item may have
                                // been added after filtering.
                                if (!(config.HDRProcessedMovieList.Contains(movie.InternalId)))
                                {
                                    Log.Info("Running HD-SD ToneMapping BIF file generator for {0} - ID = {1}", movie.Name, movie.InternalId);

                                    // The cast assumes every item from the Movie query is a Video;
                                    // SupportsThumbnails reflects the library's thumbnail setting.
                                    var vid = (Video)movie;
                                    if (vid.SupportsThumbnails)
                                    {
                                        // Extract HDR   
                                        var itemPath = movie.Path;
                                        Log.Info("Movie to extract HDR = {0} ", movie.Name);
                                        var extractedImagePath = await ExtractHDRThumbImagesAsync(itemPath, movie, cancellationToken).ConfigureAwait(false);
                                        Log.Info("HDR-SDR Conversion completed for {0} ", movie.Name);

                                        // Progress is the share of items handled. With 4 items in
                                        // total, finishing the second reports 100 × 2 / 4 = 50.
                                        this._totalProgress++;
                                        var dProgress = 100 * (this._totalProgress / this._totalItems);
                                        progress.Report(dProgress);

                                        // Only an item whose BIF file was made counts as processed
                                        if (extractedImagePath != null)
                                        {
                                            config.HDRProcessedMovieList.Add(movie.InternalId);
                                        }

                                    }
                                    else
                                    {
                                        // A movie skipped here is not added to the processed list
                                        // and does not advance progress, so it is tried again on
                                        // the next run.
                                        Log.Warn("This library doesn't support Thumbnails - Please enable it in your Emby Library Settings");
                                    }
                                }
                            }
                        }
                    }

                    //Episode items
                    if (config.EnableHDREpisodes && epItems > 0)
                    {
                        if (_hdrEpisodeItems.Length > 0)
                        {
                            foreach (var episode in _hdrEpisodeItems)
                            {
                                if (cancellationToken.IsCancellationRequested)
                                {
                                    Log.Info("EXITING TASK NOW");
                                    config.EnableHDRReprocess = false;
                                    Plugin.Instance.UpdateConfiguration(Plugin.Instance.Configuration);                                    
                                    ResetDirectory();
                                    return;
                                }

                                // Process HDR episodes
                                if (!(config.HDRProcessedEpisodeList.Contains(episode.InternalId)))
                                {
                                    Log.Info("Running HD-SD ToneMapping BIF file generator for {0} - ID = {1}", episode.Name, episode.InternalId);

                                    // The cast assumes every item from the Episode query is a
                                    // Video.
                                    var vid = (Video)episode;
                                    if (vid.SupportsThumbnails)
                                    {
                                        // Extract HDR 
                                        var itemPath = episode.Path;
                                        Log.Info("Episode to extract HDR = {0} ", episode.Name);
                                        var extractedImagePath = await ExtractHDRThumbImagesAsync(itemPath, episode, cancellationToken).ConfigureAwait(false);
                                        Log.Info("HDR-SDR Conversion completed for {0} ", episode.Name);

                                        // Episodes share the same counter and denominator as
                                        // movies, so progress continues from where the movie loop
                                        // stopped.
                                        this._totalProgress++;
                                        var dProgress = 100 * (this._totalProgress / this._totalItems);
                                        progress.Report(dProgress);

                                        // Only an item whose BIF file was made counts as processed
                                        if (extractedImagePath != null)
                                        {
                                            config.HDRProcessedEpisodeList.Add(episode.InternalId);
                                        }
                                    }
                                    else
                                    {
                                        // As with movies, an episode without thumbnail support is
                                        // retried on later runs.
                                        Log.Warn("This library doesn't support Thumbnails - Please enable it in your Emby Library Settings");
                                    }
                                }
                            }
                        }
                    }

                    // Even with nothing to process, the code continues to the end, so the
                    // reprocess flag is still cleared and the configuration saved.
                    if (_totalItems == 0)
                    {
                        Log.Info("THERE ARE NO ITEMS TO PROCESS - STOPPING TASK");
                    }

                    Log.Info("HDR-SDR TASK HAS COMPLETED SUCCESSFULLY");

                    // Disable Reprocess switch is was on
                    config.EnableHDRReprocess = false;
                    // Saving here makes reprocess-all a one-shot setting and keeps the
                    // processed-ID additions from this run.
                    Plugin.Instance.UpdateConfiguration(Plugin.Instance.Configuration);
                  
                }

            }
            catch (Exception ex)
            {
                // On any failure, progress drops to 0 and the error is logged. UpdateConfiguration
                // is not called on this path.
                progress.Report(0.0);
                this.Log.ErrorException(ex.Message, ex);
            }
        }

        /// <summary>
        /// Returns a non-null value only when ffmpeg exits with code 0 and RunBifTool reports
        /// success (null). Any other outcome, including an exception, returns null, which tells
        /// Execute not to mark the item processed.
        /// </summary>
        public async Task<string> ExtractHDRThumbImagesAsync(string videoPath, BaseItem item, CancellationToken cancellationToken)
        {
            var config = Plugin.Instance.Configuration;
            // The folder is emptied first because ReNumberFiles and the bif tool act on every file
            // in it; leftover frames from another item would end up in this BIF.
            ResetDirectory();

            var ffmpegConfiguration = this.FfmpegManager.FfmpegConfiguration;
            string ffmpegPath = ffmpegConfiguration.EncoderPath;

                var saveFolderPath = GetExtractedImagePath();

                //BIF Extraction Settings            
                int interval;
                double rInterval;

                // The interval is in seconds between frames, and rInterval is the matching output
                // frame rate. A custom interval of 5 gives 0.2 frames per second; the default of
                // 10 gives 0.1.
                if (config.UseCustomBifInterval)
                {
                    interval = Convert.ToInt32(config.BifInterval);
                    rInterval = 1.0 / interval;
                    Log.Info("Extract interval : {0} - RInterval : {1}", interval, rInterval);
                }
                else
                {
                    interval = 10;
                    rInterval = 0.1;
                }

                #region ff

                try
                {
                    _extractedImagePath = Path.Combine(saveFolderPath, "%08d.jpg");
                    // Escapes double quotes in the video path. The filter chain converts the video
                    // to linear light with a nominal peak of 100, switches to float RGB and bt709
                    // primaries, and applies mobius tonemapping with no desaturation. It then sets
                    // bt709 transfer and matrix in TV range, converts to yuv420p and scales to
                    // 320x180. Audio and subtitles are dropped, and frames are written at the rate
                    // rInterval.
                    var args = "-hide_banner -loglevel panic -threads 1 -skip_interval " + interval.ToString() + " -copyts -i \"" + videoPath?.Replace("\"", "\\\"") + "\" -an -sn -vf \"zscale=t= linear:npl=100,format=gbrpf32le,zscale=p=bt709,tonemap=tonemap=mobius:desat=0,zscale=t=bt709:m=bt709:r=tv,format=yuv420p,scale=w=320:h=180\" -vsync cfr -r  " + rInterval.ToString() + "  -f image2 \"" + _extractedImagePath + "\"";

                    var stopWatch = new Stopwatch();
                    stopWatch.Start();

                    Process proc = new Process();

                    // Specify the filename here.
                    proc.StartInfo.FileName = ffmpegPath;

                    // Pass arguments
                    proc.StartInfo.Arguments = args;

                    // Make sure it doesn't open in a window
                    proc.StartInfo.UseShellExecute = false;
                    proc.StartInfo.CreateNoWindow = true;

                    // This tells ti to write output to proc.StandardOutput
                    proc.StartInfo.RedirectStandardOutput = false;

                    // This tells ti to write output to proc.StandardError
                    proc.StartInfo.RedirectStandardError = true;

                    // Unset this ENV VAR
                    proc.StartInfo.Environment["LD_LIBRARY_PATH"] = null;


                    // Start the process as it's defined above
                    proc.Start();

                    // This is the only cancellation check during extraction, made right after
                    // start. A cancel that arrives later is not seen until the next item.
                    if (cancellationToken.IsCancellationRequested)
                    {
                        proc.Kill();
                        proc.Dispose();
                        Log.Info("Process Terminated By User - KILLING EXTRACTION PROCESS");
                        ResetDirectory();
                    }

                    // WAIT FOR THE EXTRACTION TO COMPLETE          

                    proc.WaitForExit();

                    // How did we go?!
                    int exitCode = proc.ExitCode;

                    // Only a clean exit goes on to renumbering and BIF creation.
                    if (exitCode == 0)
                    {

                        // The extraction completed without any errors => we can finally create the BIF file
                        Log.Info("Renumbering Images - ready for BIF creation");
                        // Renumbering has to finish before RunBifTool, so the first frame is
                        // 00000000.jpg when the tool reads the folder.
                        await ReNumberFiles();

                        stopWatch.Stop();
                        // Integer division drops the fraction, so 12,345 ms is logged as 12
                        // seconds.
                        Log.Debug("Image Extraction was Successful for {0} and took {1} seconds", item.Name, (stopWatch.ElapsedMilliseconds / 1000).ToString());
                        // RunBifTool returns null on success and a message on failure; a failure
                        // turns this method's result into null.
                        if (await RunBifTool(item) != null)
                        {
                            return null;
                        }
                    }
                    // Only exit codes 1 and 2 are logged; any other non-zero code returns null
                    // without a message.
                    if (exitCode == 1 || exitCode == 2)
                    {

                        // Something went wrong
                        Log.Debug("Image Extraction FAILED for {0} and exited with Code {1}", item.Name, exitCode);

                    }



                    // On success the caller gets the frame pattern path, which Execute uses only
                    // as a non-null success signal.
                    return exitCode == 0 ? _extractedImagePath : null;


                }
                catch (Exception ex)
                {
                    // On this path the working folder is not emptied; the next call to this
                    // method, or the next run of Execute, clears it.
                    Log.ErrorException(ex.Message, ex);
                    return null;
                }

                #endregion ff
        }

        /// <summary>
        /// Runs the external bif tool on the working folder. It returns null on success, or when
        /// the item lacks thumbnail support, and an error text on failure.
        /// ExtractHDRThumbImagesAsync depends on that convention.
        /// </summary>
        public async Task<string> RunBifTool(BaseItem item)
        {
            Log.Info("Creating Bif File");
            var config = Plugin.Instance.Configuration;
                       
                var bifTool = config.BIFGeneratorPath;

                Log.Info("BifTool Path ={0}", config.BIFGeneratorPath);
                var saveFolderPath = GetExtractedImagePath();
                Log.Debug("BifTool SaveFolderPath ={0}", saveFolderPath);

                try
                {
                    // Build arguments
                    var args = "-v -t " + (config.UseCustomBifInterval ? Convert.ToInt32(config.BifInterval) * 1000 : 10000) + " " + saveFolderPath;

                    var stopWatch = new Stopwatch();
                    stopWatch.Start();

                    Process proc = new Process();

                    // Specify the filename here.
                    proc.StartInfo.FileName = bifTool;

                    // Pass arguments
                    proc.StartInfo.Arguments = args;

                    // Make sure it doesn't open in a window
                    proc.StartInfo.UseShellExecute = false;
                    proc.StartInfo.CreateNoWindow = true;

                    // This tells it to write output to proc.StandardOutput
                    proc.StartInfo.RedirectStandardOutput = false;

                    // This tells it to write output to proc.StandardError
                    proc.StartInfo.RedirectStandardError = false;

                    // Unset this ENV VAR
                    proc.StartInfo.Environment["LD_LIBRARY_PATH"] = null;

                    // Start the process as it's defined above
                    proc.Start();

                    // Wait for creation to complete
                    proc.WaitForExit();
                    stopWatch.Stop();

                    // How did we go?!
                    int exitCode = proc.ExitCode;

                    // Thumbnail support is checked only after the tool has run. An unsupported
                    // item gets no copy and falls through to the cleanup and null return below.
                    var v = (Video)item;
                    if (v.SupportsThumbnails == false)
                    {
                        Log.Debug("This item doesn't support Thumbnails", v.Name);
                    }
                    else
                    {

                        if (exitCode == 0)
                        {

                            // The file creation completed without any errors    
                            Log.Info("Bif File Successfully Created for {0} and took {1} milliseconds", item.Name, stopWatch.ElapsedMilliseconds);
                            Log.Info(GetSystemDirectory());
                            // On success, the BIF is copied or moved next to the video before the
                            // folder is emptied at the end.
                            await CopyBifFiletoFolder(item);
                        }
                        if (exitCode != 0)
                        {

                            // Something went wrong
                            Log.Info("Bif File FAILED to be created for {0} and exited with Code {1}", item.Name, exitCode);
                            // On failure, the frames are discarded and a message is returned, so
                            // the caller returns null and the item is retried on a later run.
                            ResetDirectory();
                            return "Bif File FAILED to be created";
                        }
                    }
                }
                catch (Exception ex)
                {
                    Log.ErrorException(ex.Message, ex);
                    // An exception returns its message, which the caller treats as failure; the
                    // working folder is not emptied here.
                    return ex.Message;
                }

            // Success and unsupported-item paths both end here, leaving the folder empty for the
            // next item.
            ResetDirectory();
            return null;
        }

        public void Dispose()
        {
            // Disposal empties the working folder but leaves the folder itself in place.
            ResetDirectory();
        }

        public void Run()
        {
            // Creates the working folder at start-up if it is missing, so ResetDirectory and
            // ffmpeg's output have a folder to use.
            if (!FileSystem.DirectoryExists(GetExtractedImagePath()))
                FileSystem.CreateDirectory(GetExtractedImagePath());
        }        
    }
}
