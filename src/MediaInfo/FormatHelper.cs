/*
 * Turns raw MediaInfo track values (format names, additional-feature codes, channel counts, HDR
 * format strings, bit rates) into short display labels and tag text. The audio and HDR mappers
 * read Plugin.Instance.Configuration on every call, so a changed option takes effect on the next
 * call without rebuilding the helper. AudioFormat and rbjTechFormatting first pick a label from
 * the base format and then let the additional-features value overwrite it, so the feature lookup
 * wins whenever it matches. DolbyVisionOutput calls GetHdrFormatProfile to fit the profile digit
 * into the label, and rbjTechFormatting calls ChannelOutput to add the speaker layout. Unknown
 * inputs map to an empty string rather than null or an exception, except in BitrateConversion,
 * which parses numbers.
 */
using System;
using MediaBrowser.Common.Plugins;
using MediaBrowser.Model.Logging;

namespace Emby.MediaInfo.MediaInfo
{
    /// <summary>
    /// Creation of the the various output formats.
    /// </summary>
    public class FormatHelper
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="FormatHelper" /> class. FormatHelper method is fo the initiation of OSD Controls and conversions.
        /// </summary>
        /// <param name="logManager">Entry for the Logger.</param>
        public FormatHelper(ILogManager logManager)
        {
            // Instance points back at this same object; it is a per-object property, not a static,
            // so it only helps code that already holds a reference to this helper.
            Instance = this;
            // Plugin.Instance must already be set when this constructor runs, because the logger
            // name is read from it. Log is static, so the most recently built helper sets the
            // logger that every instance uses.
            Log = logManager.GetLogger(Plugin.Instance.Name);
        }

        /// <summary>
        /// Gets or sets value FormatHelper Instance.
        /// </summary>
        public FormatHelper Instance { get; set; }

        /// <summary>
        /// Static and shared by all FormatHelper objects; it is assigned only in the constructor,
        /// so methods that log rely on at least one helper having been built first.
        /// </summary>
        private static ILogger Log { get; set; }

        /// <summary>
        /// Format Helpers - M Format Bitrate.
        /// </summary>
        /// <param name="bitrate">Bit rate in bps. </param>
        /// <returns> Returns the calculated bit rate in Mpbs.</returns>
        internal string BitrateConversion(string bitrate)
        {
            double bitsPerSecond = Convert.ToDouble(bitrate);
            // Divides bits per second by one million and keeps at most one decimal, rounding. For
            // example "24000000" gives 24 and prints "24", "1536000" gives 1.536 and prints "1.5",
            // and "640000" gives 0.64 and prints "0.6".
            return (bitsPerSecond / 1000000).ToString("0.#");
        }

        /// <summary>
        /// Format Helpers - Channel Format.
        /// </summary>
        /// <param name="input">Number of audio channels. </param>
        /// <returns> Returns the channel layout.</returns>
        public string ChannelOutput(string input)
        {
            // Maps a MediaInfo channel count to the usual layout label, where the last digit is
            // the LFE channel. For example "6" gives "5.1" and "3" gives "2.1".
            string output;
            // Only the counts 1, 2, 3, 6, 7 and 8 are known; the match is on the exact string, so
            // "6 " or "4" falls to the default.
            switch (input)
            {
                case "1":
                    output = "1.0";
                    break;

                case "2":
                    output = "2.0";
                    break;

                case "3":
                    output = "2.1";
                    break;

                case "6":
                    output = "5.1";
                    break;

                case "7":
                    output = "6.1";
                    break;

                case "8":
                    output = "7.1";
                    break;

                default:
                    // An unknown count yields an empty string. Callers that add text after a label
                    // then keep a trailing space, for example rbjTechFormatting returns "AAC " for
                    // four channels.
                    output = string.Empty;
                    break;
            }

            return output;
        }

        /// <summary>
        /// Format Helpers - HDR10 Format Output.
        /// </summary>
        /// <param name="hdrFormat">MediaInfo as the following formats SMPTE ST 2086, HDR10+, Dolby Vision. </param>
        /// <param name="hdrFormatProfile">MediaInfo as the following formats etc.. </param>
        /// <returns> Returns the HDR output format.</returns>
        public string DolbyVisionOutput(string hdrFormat, string hdrFormatProfile)
        {
            // Starts empty so an unmatched string under ShowHDRFormat still returns a defined
            // value rather than null.
            string output = string.Empty;
            // Configuration is read fresh on each call instead of cached, so toggling
            // ShowHDRFormat changes the next label. Its constructor default is true.
            Configuration.PluginConfiguration config = Plugin.Instance.Configuration;

            Log.Debug("Show HDR Value with DV =  {0}", config.ShowHDRFormat);

            // If HDRShow is enabled show HDR10 and HDR10+
            if (config.ShowHDRFormat)
            {
                // Matches the full HDR_Format string exactly as MediaInfo joins it with " / ". A
                // Dolby Vision string gets "DV", the profile digit from GetHdrFormatProfile, and
                // the HDR10 or HDR10+ base layer. For example "Dolby Vision / SMPTE ST 2086" with
                // profile "dvhe.08 / " gives "DV8 HDR10".
                switch (hdrFormat)
                {
                    case "SMPTE ST 2086":
                        output = "HDR10";
                        break;
                    // The "HDR10 compatible" wording from MediaInfo is treated the same as a plain
                    // SMPTE ST 2086 stream.
                    case "SMPTE ST 2086, HDR10 compatible":
                        output = "HDR10";
                        break;
                    case "SMPTE ST 2094 App 4":
                        output = "HDR10+";
                        break;
                    case "SMPTE ST 2086 / SMPTE ST 2094 App 4":
                        output = "HDR10+";
                        break;
                    case "Dolby Vision / SMPTE ST 2086":
                        output = "DV" + GetHdrFormatProfile(hdrFormatProfile) + " HDR10";
                        break;
                    // The repeated ST 2086 in this string gets the same label as the single form;
                    // only the last element decides between HDR10 and HDR10+.
                    case "Dolby Vision / SMPTE ST 2086 / SMPTE ST 2086":
                        output = "DV" + GetHdrFormatProfile(hdrFormatProfile) + " HDR10";
                        break;
                    case "Dolby Vision / SMPTE ST 2094 App 4":
                        output = "DV" + GetHdrFormatProfile(hdrFormatProfile) + " HDR10+";
                        break;
                    case "Dolby Vision / SMPTE ST 2086 / SMPTE ST 2094 App 4":
                        output = "DV" + GetHdrFormatProfile(hdrFormatProfile) + " HDR10+";
                        break;
                    default:
                        // With ShowHDRFormat on, any HDR string not listed, including null or
                        // empty, returns an empty label.
                        output = string.Empty;
                        break;
                }
            }

            // IF HDRShow is not Enabled Show HDR10 or DV.
            if (!config.ShowHDRFormat)
            {
                // The case list here is the same as in the block above. The only difference is the
                // default, so with ShowHDRFormat off the result differs only for unlisted strings.
                switch (hdrFormat)
                {
                    case "SMPTE ST 2086":
                        output = "HDR10";
                        break;
                    case "SMPTE ST 2086, HDR10 compatible":
                        output = "HDR10";
                        break;
                    case "SMPTE ST 2094 App 4":
                        output = "HDR10+";
                        break;
                    case "SMPTE ST 2086 / SMPTE ST 2094 App 4":
                        output = "HDR10+";
                        break;
                    case "Dolby Vision / SMPTE ST 2086":
                        output = "DV" + GetHdrFormatProfile(hdrFormatProfile) + " HDR10";
                        break;
                    case "Dolby Vision / SMPTE ST 2086 / SMPTE ST 2086":
                        output = "DV" + GetHdrFormatProfile(hdrFormatProfile) + " HDR10";
                        break;
                    case "Dolby Vision / SMPTE ST 2094 App 4":
                        output = "DV" + GetHdrFormatProfile(hdrFormatProfile) + " HDR10+";
                        break;
                    case "Dolby Vision / SMPTE ST 2086 / SMPTE ST 2094 App 4":
                        output = "DV" + GetHdrFormatProfile(hdrFormatProfile) + " HDR10+";
                        break;
                    default:
                        // With ShowHDRFormat off, any unlisted HDR string, including null or
                        // empty, is reported as "HDR10" rather than left blank.
                        output = "HDR10";
                        break;
                }
            }

            // Exactly one of the two blocks runs, because the flag is a plain bool, so output is
            // always set by one of them.
            return output;
        }

        /// <summary>
        /// Format Helpers - DV Output.
        /// </summary>
        /// <param name="hdrFormatProfile">MediaInfo HDR format Profile. </param>
        /// <returns> Returns the DV profile format as 5,7 or 8.</returns>
        public string GetHdrFormatProfile(string hdrFormatProfile)
        {
            // The profile string is compared whole, including the trailing " / " that MediaInfo
            // adds before the next profile entry.
            string output = string.Empty;
            switch (hdrFormatProfile)
            {
                // For example "dvhe.08 / " gives "8", so the caller builds "DV8". A bare "dvhe.08"
                // without the separator does not match.
                case "dvhe.08 / ":
                    output = "8";
                    break;
                case "dvhe.07 / ":
                    output = "7";
                    break;
                case "dvhe.05 / ":
                    // Profile 5 is marked with two asterisks, which then appear in the label, for
                    // example "DV5** HDR10".
                    output = "5**";
                    break;
                default:
                    // Any other profile, or null, gives an empty digit, so the label reads "DV
                    // HDR10" or "DV HDR10+".
                    output = string.Empty;
                    break;
            }

            return output;
        }

        /// <summary>
        /// Format Helpers - Audio Output.
        /// </summary>
        /// <param name="input">MediaInfo Format. </param>
        /// <param name="additionalFeatures">MediaInfo Advanced Format. </param>
        /// <returns> Strings return the adanvced output format.</returns>
        public string AudioFormat(string input, string additionalFeatures)
        {
            // The value starts as null, but one of the two switches below always assigns it,
            // because AbbrAudioOutput is a bool, so the result is never null.
            string output = null;
            Configuration.PluginConfiguration config = Plugin.Instance.Configuration;

            // The full-name table. AbbrAudioOutput defaults to false, since the configuration
            // constructor leaves it unset, so this is the table used out of the box.
            if (!config.AbbrAudioOutput)
            {
                switch (input)
                {
                    case "AAC":
                        output = "AAC";
                        break;
                    case "MPEG Audio":
                        output = "MP3";
                        break;
                    case "Opus":
                        output = "OPUS";
                        break;
                    case "PCM":
                        output = "PCM";
                        break;
                    case "AC-3":
                        // "AC-3" and "AC3" are both listed so either spelling of the format name
                        // maps to the same label.
                        output = "Dolby Digital";
                        break;
                    case "AC3":
                        output = "Dolby Digital";
                        break;
                    case "MLP FBA":
                        output = "Dolby TrueHD";
                        break;
                    case "E-AC-3":
                        output = "Dolby Digital Plus";
                        break;
                    case "EAC3":
                        output = "Dolby Digital Plus";
                        break;
                    case "E-AC3":
                        output = "Dolby Digital Plus";
                        break;
                    case "DTS":
                        output = "DTS";
                        break;
                    case "FLAC":
                        output = "FLAC";
                        break;
                    default:
                        output = string.Empty;
                        break;
                }
            }

            // The abbreviated table. It differs from the full table only for TrueHD ("Dolby THD")
            // and E-AC-3 ("Digital+"); the other labels are the same.
            if (config.AbbrAudioOutput)
            {
                switch (input)
                {
                    case "AAC":
                        output = "AAC";
                        break;
                    case "MPEG Audio":
                        output = "MP3";
                        break;
                    case "Opus":
                        output = "OPUS";
                        break;
                    case "PCM":
                        output = "PCM";
                        break;
                    case "AC-3":
                        output = "Dolby Digital";
                        break;
                    case "AC3":
                        output = "Dolby Digital";
                        break;
                    case "MLP FBA":
                        output = "Dolby THD";
                        break;
                    case "E-AC-3":
                        output = "Digital+";
                        break;
                    case "EAC3":
                        output = "Digital+";
                        break;
                    case "E-AC3":
                        output = "Digital+";
                        break;
                    case "DTS":
                        output = "DTS";
                        break;
                    case "FLAC":
                        output = "FLAC";
                        break;
                    default:
                        output = string.Empty;
                        break;
                }
            }

            // Additional features override the base label only when they are present. An unknown
            // feature code leaves the label from the format switch in place, for example "AAC"
            // with an unlisted feature stays "AAC".
            if (!string.IsNullOrEmpty(additionalFeatures))
            {
                if (!config.AbbrAudioOutput)
                {
                    // This lookup keys on the feature code alone and ignores the base format. For
                    // example "DTS" with "XLL" becomes "DTS-HD MA", and "AAC" with "LC" becomes
                    // "AAC LC".
                    switch (additionalFeatures)
                    {
                        case "LC":
                            output = "AAC LC";
                            break;
                        case "LC SBR":
                            output = "AAC SBR";
                            break;
                        case "ES XLL":
                            output = "DTS-HD ES";
                            break;
                        case "Dep":
                            output = "Dolby Digital Plus";
                            break;
                        case "Dep JOC":
                            output = "Dolby Digital Plus Atmos";
                            break;
                        // On its own, "JOC" maps to a TrueHD Atmos label here. The E-AC-3 check
                        // further down replaces it when the base format is "E-AC-3".
                        case "JOC":
                            output = "Dolby TrueHD Atmos";
                            break;
                        case "XLL":
                            output = "DTS-HD MA";
                            break;
                        case "XLL X":
                            output = "DTS:X";
                            break;
                        case "ES":
                            output = "DTS-ES";
                            break;
                        case "ES XXCH":
                            output = "DTS-ES(Discreet)";
                            break;
                        case "ES XXCH XLL":
                            output = "DTS-HD MA(ES Discreet)";
                            break;
                        case "96/24 XLL":
                            output = "DTS-HD MA:96/24";
                            break;
                        case "XXCH":
                            output = "DTS-HD MA:HRA";
                            break;
                        case "XBR":
                            output = "DTS-HD:HRA";
                            break;
                        case "X96 XXCH":
                            output = "DTS-HD:HRA96";
                            break;
                        case "ES XCh XLL":
                            output = "DTS-HD MA(ES)";
                            break;
                        case "XLL X IMAX":
                            output = "DTS:X IMAX";
                            break;
                        // Codes such as "16-ch" are not in this table and keep the base label
                        // until the format-specific checks below run.
                        default:
                            break;
                    }
                }

                if (config.AbbrAudioOutput)
                {
                    // The abbreviated feature table shortens the Dolby names ("Dolby Digital+",
                    // "Dolby THD") and writes HRA without a colon, so the two tables give
                    // different DTS-HD HRA text.
                    switch (additionalFeatures)
                    {
                        case "LC":
                            output = "AAC LC";
                            break;
                        case "LC SBR":
                            output = "AAC SBR";
                            break;
                        case "ES XLL":
                            output = "DTS-HD ES";
                            break;
                        case "Dep":
                            output = "Dolby Digital+";
                            break;
                        case "Dep JOC":
                            output = "Dolby Digital+ Atmos";
                            break;
                        case "JOC":
                            output = "Dolby THD Atmos";
                            break;
                        case "XLL":
                            output = "DTS-HD MA";
                            break;
                        case "XLL X":
                            output = "DTS:X";
                            break;
                        case "ES":
                            output = "DTS-ES";
                            break;
                        case "ES XXCH":
                            output = "DTS-ES(Discreet)";
                            break;
                        case "ES XXCH XLL":
                            output = "DTS-HD MA(ES Discreet)";
                            break;
                        case "96/24 XLL":
                            output = "DTS-HD MA:96/24";
                            break;
                        case "XXCH":
                            output = "DTS-HD HRA";
                            break;
                        case "XBR":
                            output = "DTS-HD HRA";
                            break;
                        case "X96 XXCH":
                            output = "DTS-HD HRA96";
                            break;
                        case "ES XCh XLL":
                            output = "DTS-HD MA(ES)";
                            break;
                        case "XLL X IMAX":
                            output = "DTS:X IMAX";
                            break;
                        default:
                            break;
                    }
                }

                // This runs after the feature switch, so it corrects the "JOC" result for E-AC-3.
                // Trace: input "E-AC-3" with "JOC" gives "Dolby Digital Plus", then "Dolby TrueHD
                // Atmos", and this line sets the final value "Dolby Digital Plus Atmos".
                if (input == "E-AC-3" && additionalFeatures == "JOC" && !config.AbbrAudioOutput)
                {
                    output = "Dolby Digital Plus Atmos";
                }

                if (input == "E-AC-3" && additionalFeatures == "JOC" && config.AbbrAudioOutput)
                {
                    output = "Dolby Digital+ Atmos";
                }

                // TrueHD streams that report "16-ch" fall through both feature switches unchanged.
                // Trace: "MLP FBA" with "16-ch" gives "Dolby TrueHD" from the format switch, and
                // this line turns it into "Dolby TrueHD Atmos".
                if (input == "MLP FBA" && additionalFeatures == "16-ch" && !config.AbbrAudioOutput)
                {
                    output = "Dolby TrueHD Atmos";
                }

                if (input == "MLP FBA" && additionalFeatures == "16-ch" && config.AbbrAudioOutput)
                {
                    output = "Dolby THD Atmos";
                }

                if (input == "MLP FBA" && string.IsNullOrEmpty(additionalFeatures) && !config.AbbrAudioOutput)
                {
                    output = "Dolby TrueHD";
                }

                if (input == "MLP FBA" && string.IsNullOrEmpty(additionalFeatures) && config.AbbrAudioOutput)
                {
                    output = "Dolby THD";
                }
            }

            // The result is the abbreviated or full label, with any feature or format-specific
            // override applied, or an empty string when the format is unknown and no feature
            // matched.
            return output;
        }

        /// <summary>
        /// Format Helpers - RBJtech Audio Output.
        /// </summary>
        /// <param name="format">MediaInfo Format. </param>
        /// <param name="additionalFeatures">MediaInfo Advanced Format. </param>
        /// <param name="channels">Number of audio channels. </param>
        /// <returns> Strings return the RBJtech format.</returns>
        public string rbjTechFormatting(string format, string additionalFeatures, string channels)
        {
            // Builds labels in the form codec, then channel layout, then an optional bracketed
            // qualifier. It uses one fixed naming set and does not read AbbrAudioOutput.
            string output = null;

            // Each base label is the codec name, a space, and the ChannelOutput text. For example
            // "DTS" with channels "6" gives "DTS 5.1".
            switch (format)
            {
                case "AAC":
                    output = "AAC " + ChannelOutput(channels);
                    break;
                case "MPEG Audio":
                    output = "MP3 " + ChannelOutput(channels);
                    break;
                case "Opus":
                    output = "OPUS " + ChannelOutput(channels);
                    break;
                case "PCM":
                    output = "PCM " + ChannelOutput(channels);
                    break;
                case "AC-3":
                    output = "Dolby Digital " + ChannelOutput(channels);
                    break;
                case "AC3":
                    output = "Dolby Digital " + ChannelOutput(channels);
                    break;
                case "E-AC-3":
                    output = "Dolby Digital+ " + ChannelOutput(channels);
                    break;
                case "EAC3":
                    output = "Dolby Digital+ " + ChannelOutput(channels);
                    break;
                case "E-AC3":
                    output = "Dolby Digital+ " + ChannelOutput(channels);
                    break;
                case "DTS":
                    output = "DTS " + ChannelOutput(channels);
                    break;
                case "FLAC":
                    output = "FLAC " + ChannelOutput(channels);
                    break;
                case "MLP FBA":
                    // TrueHD uses the short "Dolby THD" name here whatever AbbrAudioOutput is set
                    // to.
                    output = "Dolby THD " + ChannelOutput(channels);
                    break;
                default:
                    // An unknown format yields an empty string without the channel text, unless a
                    // feature code below matches and sets a label on its own.
                    output = string.Empty;
                    break;
            }

            if (!string.IsNullOrEmpty(additionalFeatures))
            {
                // The feature code alone picks the codec prefix, so it replaces the base label
                // outright. For example "DTS" with "XLL" and channels "8" gives "DTS-HD 7.1 [MA]",
                // and "AAC" with "LC SBR" and channels "2" gives "AAC 2.0 [SBR]".
                switch (additionalFeatures)
                {
                    case "LC":
                        output = "AAC " + ChannelOutput(channels) + " [LC]";
                        break;
                    case "LC SBR":
                        output = "AAC " + ChannelOutput(channels) + " [SBR]";
                        break;
                    case "ES XLL":
                        output = "DTS-HD " + ChannelOutput(channels) + " [ES]";
                        break;
                    case "Dep":
                        output = "Dolby Digital+ " + ChannelOutput(channels);
                        break;
                    case "Dep JOC":
                        output = "Dolby Digital+ " + ChannelOutput(channels) + " [Atmos]";
                        break;
                    // A bare "JOC" is always given the Dolby Digital+ Atmos label, whatever the
                    // base format.
                    case "JOC":
                        output = "Dolby Digital+ " + ChannelOutput(channels) + " [Atmos]";
                        break;
                    case "XLL":
                        output = "DTS-HD " + ChannelOutput(channels) + " [MA]";
                        break;
                    case "XLL X":
                        output = "DTS:X " + ChannelOutput(channels);
                        break;
                    case "XLL X IMAX":
                        // The IMAX variant leaves out the channel layout, unlike the other DTS:X
                        // label.
                        output = "DTS:X IMAX";
                        break;
                    case "ES":
                        output = "DTS " + ChannelOutput(channels) + " [ES]";
                        break;
                    case "ES XXCH":
                        output = "DTS " + ChannelOutput(channels) + " [ES Discreet]";
                        break;
                    case "ES XXCH XLL":
                        output = "DTS-HD " + ChannelOutput(channels) + " [MA:ES Discreet]";
                        break;
                    case "96/24 XLL":
                        output = "DTS-HD " + ChannelOutput(channels) + " [MA:96/24]";
                        break;
                    case "X96 XXCH":
                        output = "DTS-HD " + ChannelOutput(channels) + " [HRA96]";
                        break;
                    case "XXCH":
                        output = "DTS-HD " + ChannelOutput(channels) + " [HRA]";
                        break;
                    case "XBR":
                        output = "DTS-HD " + ChannelOutput(channels) + " [HRA]";
                        break;
                    case "ES XCh XLL":
                        output = "DTS-HD " + ChannelOutput(channels) + " [MA:ES]";
                        break;
                    default:
                        // An unlisted feature code keeps the base label built from the format and
                        // channels.
                        break;
                }

                // "16-ch" is not in the feature switch, so TrueHD Atmos is set here after it. For
                // example "MLP FBA" with "16-ch" and channels "8" gives "Dolby THD 7.1 [Atmos]".
                if (format == "MLP FBA" && additionalFeatures == "16-ch")
                {
                    output = "Dolby THD " + ChannelOutput(channels) + " [Atmos]";
                }

                if (format == "MLP FBA" && string.IsNullOrEmpty(additionalFeatures))
                {
                    output = "Dolby THD " + ChannelOutput(channels);
                }
            }

            // The result is never null, because the format switch always assigns a value, even if
            // only an empty string.
            return output;
        }

        /// <summary>
        /// Format Helpers - Audio Output Tag.
        /// </summary>
        /// <param name="format">MediaInfo Format. </param>
        /// <returns> Strings return the Tag.</returns>
        public string AudioFormatFeaturesTags(string format)
        {
            // Takes either a base format name or a feature code and maps it through one flat
            // table. This lets a caller tag a track by its feature code when one exists and by its
            // format otherwise, without reading any configuration.
            string output = null;

            switch (format)
            {
                // Feature codes and format names share this one table; "XLL" and "DTS" sit side by
                // side, so the caller decides which value to pass.
                case "XLL":
                    output = "DTS-HD MA";
                    break;
                case "DTS":
                    output = "DTS";
                    break;
                case "MPEG Audio":
                    output = "MP3";
                    break;
                case "AC-3":
                    output = "Dolby Digital";
                    break;
                case "Opus":
                    output = "OPUS";
                    break;
                case "LC":
                    output = "AAC-LC";
                    break;
                case "AAC":
                    output = "AAC";
                    break;
                case "E-AC-3":
                    output = "Dolby Digital+";
                    break;
                case "FLAC":
                    output = "FLAC";
                    break;
                case "MLP FBA":
                    output = "Dolby TrueHD";
                    break;
                case "LC SBR":
                    output = "AAC-SBR";
                    break;
                // "16-ch" alone is taken to mean TrueHD Atmos, because the table has no format
                // context to check it against.
                case "16-ch":
                    output = "Dolby TrueHD [Atmos]";
                    break;
                case "ES XLL":
                    output = "DTS-HD ES";
                    break;
                case "Dep JOC":
                    output = "Dolby Digital+ [Atmos]";
                    break;
                case "Dep":
                    output = "Dolby Digital+";
                    break;
                // "JOC" gets the same tag as "Dep JOC", the Dolby Digital+ Atmos label, matching
                // how rbjTechFormatting treats a bare "JOC".
                case "JOC":
                    output = "Dolby Digital+ [Atmos]";
                    break;
                case "XLL X":
                    output = "DTS:X";
                    break;
                case "XLL X IMAX":
                    output = "DTS:X IMAX";
                    break;
                case "ES":
                    output = "DTS-ES";
                    break;
                case "ES XXCH":
                    output = "DTS-ES(Discreet)";
                    break;
                case "ES XXCH XLL":
                    output = "DTS-HD MA(ES Discreet)";
                    break;
                case "96/24 XLL":
                    // Unlike the audio labels above, this tag drops "MA" and reads "DTS-HD 96/24".
                    output = "DTS-HD 96/24";
                    break;
                case "XXCH":
                    output = "DTS-HD HRA";
                    break;
                case "XBR":
                    output = "DTS-HD HRA";
                    break;
                case "ES XCh XLL":
                    output = "DTS-HD MA(ES)";
                    break;
                default:
                    // Spellings not in the table, such as "AC3" or "EAC3", which the other mappers
                    // do accept, give an empty tag here.
                    output = string.Empty;
                    break;
            }

            // The result is the tag text or an empty string, and never null, because every path
            // through the switch assigns a value.
            return output;
        }
    }
}
