using System.Collections.Generic;
using MediaBrowser.Model.Plugins;

namespace Emby.MediaInfo.Configuration
{
    /// <summary>
    /// Plugin configurations.
    /// </summary>
    public class PluginConfiguration : BasePluginConfiguration
    {
        /// <summary>
        /// Gets or sets a value indicating whether to enable Media Info.
        /// </summary>
        public bool EnableMediaInfo { get; set; }

        /// <summary>
        /// Gets or sets mediainfo cli path.
        /// </summary>
        public string MediaInfoCLIPath { get; set; }

        /// <summary>
        /// Gets or sets mkvpropedit path.
        /// </summary>
        public string MKVPropEditPath { get; set; }

        /// <summary>
        /// Gets or sets tmdb api key.
        /// </summary>
        public string tmdbApiKey { get; set; }

        /// <summary>
        /// Gets or sets  tmdb read access token.
        /// </summary>
        public string tmdbReadAccessToken { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to run a Library Metadata Refresh after the library is scanned.
        /// </summary>
        public bool AutoRunLibraryScan { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to run Media Info when a new item is added.
        /// </summary>
        public bool RunMediaInfoOnNewItemAdded { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to enable Movies content detection.
        /// </summary>
        public bool EnableMovies { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to enable TV Episodes content detection.
        /// </summary>
        public bool EnableTVEpisodes { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to add Catagory as a tag to a title.
        /// </summary>
        public bool AddToItemTags { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to add *ARR tags to a title.
        /// </summary>
        public bool AddArrTags { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to add the full list of A audio codecs as tags to a title.
        /// </summary>
        public bool AddFullAudioTags { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to add filed V Format as a tag to a title.
        /// </summary>
        public bool AddVFormatTags { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to add file Edition as a tag to a title.
        /// </summary>
        public bool AddEditionTags { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to add file edition Intro to a title.
        /// </summary>
        public bool AddIntroTags { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to add file edition Open Title as a tag to a title.
        /// </summary>
        public bool AddOriginalTitleTags { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to modify item overview to add processing date.
        /// </summary>
        public bool ModifyItemOverview { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to modify item add date to moved date.
        /// </summary>
        public bool ModifyAddDate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to append the Original Title to the title.
        /// </summary>
        public bool AppendOriginalTitle { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to transpose Original Title and Title.
        /// </summary>
        public bool TransposeOriginalTitle { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to append the Original Title to the overview.
        /// </summary>
        public bool AddOriginalTitleToOverview { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to add a weblink to radarr/sonarr for a mismatched File and title format.
        /// </summary>
        public bool AddRadarrLink { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to add a weblink to Sonarr/Sonarr for a mismatched File and title format.
        /// </summary>
        public bool AddSonarrLink { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to show audio langage tag as BCP47.
        /// </summary>
        public bool ShowBCP47 { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to show HD in the format field.
        /// </summary>
        public bool ShowHD { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to show bitrate in the format field.
        /// </summary>
        public bool ShowBitrate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether show coded in the format field.
        /// </summary>
        public bool ShowCodecFormat { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to show UHD as res instead of 4k.
        /// </summary>
        public bool ShowAsUHD { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether show HDR format.
        /// </summary>
        public bool ShowHDRFormat { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether show Remux in the format field.
        /// </summary>
        public bool ShowRemux { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to show Edition information in the format field.
        /// </summary>
        public bool ShowEdition { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether abbreviate Output Audio format in audio field.
        /// </summary>
        public bool AbbrAudioOutput { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to show default track Audio.
        /// </summary>
        public bool ShowDefaultTrack { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to show bitdepth in the Audio format field.
        /// </summary>
        public bool ShowAudioBitDepth { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to show audio bit rate in Audio format field.
        /// </summary>
        public bool ShowAudioBitRate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether show samplerate in the Audio format field.
        /// </summary>
        public bool ShowAudioSampleRate { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to use RBJtech Audio format.
        /// </summary>
        public bool UseRBJTechFormat { get; set; }

        /// <summary>
        /// Gets or sets a value a list of ID's to exlude from processing.
        /// </summary>
        public string ExludeIdString { get; set; }

        /// <summary>
        /// Gets or sets a value a list of extended Media Info ID's to process.
        /// </summary>
        public string MIreprocessList { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether reset embeddedtitle to false.
        /// </summary>
        public bool ResetEmbeddedTitles { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to remove the Emby.Mediainfo tags from Emby Items.
        /// </summary>
        public bool RemoveTags { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to remove all Emby Item tags not just the Emby.MediaInfo.
        /// </summary>
        public bool RemoveALLTags { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether Reset library scan records.
        /// </summary>
        public bool ResetProcessedList { get; set; }

        /// <summary>
        /// Gets or sets a selected library cleared on Update.
        /// </summary>
        public List<string> LibrariesToConvert { get; set; }

        /// <summary>
        /// Gets or sets a stored item in an internal list.
        /// </summary>
        public List<long> ProcessedList { get; set; }

        /// <summary>
        /// Gets or sets a selected library cleared on Update.
        /// </summary>
        public List<string> MediaSourceProcessedList { get; set; }

        /// <summary>
        /// Gets or sets lists of items to processed for HDR to SDR.
        /// </summary>
        public List<long> HDRProcessedMovieList { get; set; }

        /// <summary>
        /// Gets or sets lists of episodes to processed for HDR to SDR.
        /// </summary>
        public List<long> HDRProcessedEpisodeList { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to run ffmpeg to convert HD to SDR on selected library.
        /// </summary>
        public bool VersionOverride { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to add HD to SDR SubID for library's to HD to SDR process.
        /// </summary>
        public bool EnableHDRConvert { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to run the BIF generator.
        /// </summary>
        public bool RunBIFOnNewItemAdded { get; set; }

        /// <summary>
        /// Gets or sets the BIF generator path.
        /// </summary>
        public string BIFGeneratorPath { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to enable Movies content detection for HDR file count.
        /// </summary>
        public bool EnableHDRMovies { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to enable TV Episodes content detection for HDR file count.
        /// </summary>
        public bool EnableHDREpisodes { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to reprocess existing Items with an HDR process.
        /// </summary>
        public bool EnableHDRReprocess { get; set; }

        /// <summary>
        /// Gets or sets a value a list of Item ID's to resubmit for an HDR check.
        /// </summary>
        public string BifReprocessList { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to use custom bif interval.
        /// </summary>
        public bool UseCustomBifInterval { get; set; }

        /// <summary>
        /// Gets or sets a value indicating the bif interval.
        /// </summary>
        public string BifInterval { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to Enable subtitle killer.
        /// </summary>
        public bool EnableSubKiller { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether to check new item show eng sub for closed captions.
        /// </summary>
        public bool RunSubKillerOnItemAdded { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="PluginConfiguration"/> class.
        /// </summary>
        public PluginConfiguration()
        {            // set default options here
            // A fresh instance starts with these values. Properties not assigned here keep the C#
            // default: false for bools and null for strings, so MediaInfoCLIPath, MKVPropEditPath,
            // BIFGeneratorPath and both tmdb values start as null.
            EnableMediaInfo = true;
            EnableMovies = true;
            EnableTVEpisodes = true;
            // The explicit false assignments below match the language default. Removing them
            // changes nothing, but they put the off-by-default options in one visible place.
            ShowBitrate = false;
            ShowCodecFormat = false;
            ShowAudioBitRate = false;
            // This is on by default. DolbyVisionOutput then returns an empty string for an
            // unrecognised HDR format instead of falling back to "HDR10".
            ShowHDRFormat = true;
            ShowEdition = false;
            EnableHDRConvert = false;
            EnableSubKiller = false;
            RunSubKillerOnItemAdded = false;
            VersionOverride = false;
            AddArrTags = false;
            ShowBCP47 = false;
            ModifyAddDate = false;
            ModifyItemOverview = false;
            AddVFormatTags = false;
            AddEditionTags = false;
            // The lists are created here so code on a new instance can call Add or Contains
            // without a null check. A list that is later replaced with null loses that protection.
            LibrariesToConvert = new List<string>();
            MediaSourceProcessedList = new List<string>();
            // ProcessedList and the two HDR lists hold long item ids, while LibrariesToConvert and
            // MediaSourceProcessedList hold strings. Keep the element types in step with whatever
            // reads them.
            ProcessedList = new List<long>();
            HDRProcessedEpisodeList = new List<long>();
            HDRProcessedMovieList = new List<long>();
            // The id lists are kept as single strings and start empty rather than null. This lets
            // string splitting or IsNullOrEmpty checks run on a new instance without a null test.
            ExludeIdString = string.Empty;
            BifReprocessList = string.Empty;
            MIreprocessList = string.Empty;
            UseCustomBifInterval = false;
            // The interval is stored as text, not a number, so every reader has to parse it. A
            // value that does not parse will fail in the reader, not here.
            BifInterval = "10";
            // Processing of newly added items is on by default for both MediaInfo and the BIF
            // generator.
            RunMediaInfoOnNewItemAdded = true;
            RunBIFOnNewItemAdded = true;
        }
    }
}
