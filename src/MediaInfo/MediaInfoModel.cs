using System.Text.Json.Serialization;

namespace Emby.MediaInfo.MediaInfo
{
    /// <summary>
    /// Mediainfo Json Model.
    /// </summary>
    public class MediaInfoModel
    {
        /// <summary>
        /// Gets or sets crestingLibrary field from Mediainfo Json.
        /// </summary>
        public Creatinglibrary creatingLibrary { get; set; }

        /// <summary>
        /// Gets or sets media field from Mediainfo Json.
        /// </summary>
        public Media media { get; set; }
    }

    /// <summary>
    /// Mediainfo Json Model.
    /// </summary>
    public class Creatinglibrary
    {
        /// <summary>
        /// Gets or sets name field from Creatinglibrary.
        /// </summary>
        public string name { get; set; }

        /// <summary>
        /// Gets or sets version field from Creatinglibrary.
        /// </summary>
        public string version { get; set; }

        /// <summary>
        /// Gets or sets url field from Creatinglibrary.
        /// </summary>
        public string url { get; set; }
    }

    ///<summary>
    /// Mediainfo Json Model.
    ///</summary>
    public class Media
    {
        /// <summary>
        /// Gets or sets -  ref field from Mediainfo Json.
        /// </summary>
        [JsonPropertyName("@ref")]
        public string reference { get; set; }

        /// <summary>
        /// Gets or sets track field from Mediainfo Json.
        /// </summary>
        public Track[] track { get; set; }
    }

    /// <summary>
    /// Mediainfo Array of Tracks.
    /// </summary>
    public class Track
    {
        /// <summary>
        /// Gets or sets type field.
        /// Indicates the track type. Not optional.
        /// </summary>
        [JsonPropertyName("@type")]
        public string type { get; set; }

        /// <summary>
        /// Gets or sets typeorder field from Mediainfo Json.
        /// Indicates for the order at a specific track type.
        /// </summary>
        [JsonPropertyName("@typeorder")]
        public string typeorder { get; set; }

        /// <summary>
        /// Gets or sets streamorder field from Mediainfo Json.
        /// Indicates where the track was stored, counting 0-based.
        /// </summary>
        public string StreamOrder { get; set; }

        /// <summary>
        /// Gets or sets uniqueid field from Mediainfo Json.
        /// Indicates a unique identifier for this track.
        /// </summary>
        public string UniqueID { get; set; }

        /// <summary>
        /// Gets or sets videocount field from Mediainfo Json.
        /// Indicates the count of Video tracks stored in the container file, if any other specified.
        /// </summary>
        public string VideoCount { get; set; }

        /// <summary>
        /// Gets or sets audiocount field from Mediainfo Json.
        /// Indicates the count of Audio tracks stored in the container file, if any other specified.
        /// </summary>
        public string AudioCount { get; set; }

        /// <summary>
        /// Gets or sets textcount field from Mediainfo Json.
        /// Indicates the count of Text tracks stored in the container file, if any other specified.
        /// </summary>
        public string TextCount { get; set; }

        /// <summary>
        /// Gets or sets menucount field from Mediainfo Json.
        /// Indicates the count of menu tracks available in this container, if supported and detected.
        /// </summary>
        public string MenuCount { get; set; }

        /// <summary>
        /// Gets or sets fileextension field from Mediainfo Json.
        /// Indicates the filename extension. Not optional.
        /// </summary>
        public string FileExtension { get; set; }

        /// <summary>
        /// Gets or sets format field from Mediainfo Json.
        /// Indicates the format in detail.
        /// </summary>
        public string Format { get; set; }

        /// <summary>
        /// Gets or sets format_version field from Mediainfo Json.
        /// Indicates a more detailed version.
        /// </summary>
        public string Format_Version { get; set; }

        /// <summary>
        /// Gets or sets filesize field from Mediainfo Json.
        /// Indicates the file size of the physical storage.
        /// Not optional.
        /// Note: The value may be an approximation, in some cases. Typically, value must be interpreted as its displayed.
        /// </summary>
        public string FileSize { get; set; }

        /// <summary>
        /// Gets or sets duration field from Mediainfo Json.
        /// Indicates the play time of that track, which could be that of the stream, of the track inside of the container, of the container, or even an artificial value.
        /// Not optional.
        ///  Note: Each track might provide separate play time, if enabled and detected.
        ///  Some formats might provide negative play time in stream, this could indicate B-frames.
        ///  The value may be an approximation, in some cases. Typically, value must be interpreted as its displayed.
        /// </summary>
        public string Duration { get; set; }

        /// <summary>
        /// Gets or sets overallbitrate_mode field from Mediainfo Json.
        /// Indicates the bitrate mode: CBR, VBR or unknown.
        /// </summary>
        public string OverallBitRate_Mode { get; set; }

        /// <summary>
        /// Gets or sets overallbitrate field from Mediainfo Json.
        /// Indicates the bitrate of this stream.
        /// Not optional.
        /// Note: <track type="General"> may indicate OverallBitRate_Maximum and OverallBitRate_Minimum, if detected.
        /// </summary>
        public string OverallBitRate { get; set; }

        /// <summary>
        /// Gets or sets framerate field from Mediainfo Json.
        /// Indicates one or more frame rates of the video element of this stream.
        /// </summary>
        public string FrameRate { get; set; }

        /// <summary>
        /// Gets or sets framecount field from Mediainfo Json.
        /// Indicates the count of animated frames in this stream.
        /// Note: This is the integral number of frames, not intended to be equivalent to element play time.
        /// </summary>
        public string FrameCount { get; set; }

        /// <summary>
        /// Gets or sets isstreamable field from Mediainfo Json.
        /// "Yes" if detected that header required for playing is at the start of file, "No" if not.
        /// </summary>
        public string IsStreamable { get; set; }

        /// <summary>
        /// Gets or sets encoded_date field from Mediainfo Json.
        /// Indicates the date that the file has been tagged, if such information is provided by the format and extracted,
        /// it must be interpreted given limits of natural language or document's local tooling time settings.
        /// </summary>
        public string Encoded_Date { get; set; }

        /// <summary>
        /// Gets or sets file_created_date field from Mediainfo Json.
        /// Indicates the date when the object was created, if such information is provided by the file system.
        /// </summary>
        public string File_Created_Date { get; set; }

        /// <summary>
        /// Gets or sets file_created_date field from Mediainfo Json.
        /// Indicates the date when the object was created with respect to time zone of exported data, if such information is provided by the file system.
        /// </summary>
        public string File_Created_Date_Local { get; set; }

        /// <summary>
        /// Gets or sets file_modified_date field from Mediainfo Json.
        /// Indicates the date when the object was last modified, if such information is provided by the file system.
        /// </summary>
        public string File_Modified_Date { get; set; }

        /// <summary>
        /// Gets or sets file_modified_date_local field from Mediainfo Json.
        /// Indicates the date when the object was last modified with respect to time zone of exported data, if such information is provided by the file system.
        /// </summary>
        public string File_Modified_Date_Local { get; set; }

        /// <summary>
        /// Gets or sets encoded_application field from Mediainfo Json.
        /// Indicates the name of the software package that was used for creating this file.
        /// Note: Might be updated by some programs; contains what remains last, not the entire history.
        /// </summary>
        public string Encoded_Application { get; set; }

        /// <summary>
        /// Gets or sets encoded_library field from Mediainfo Json.
        /// Indicates the name of the software package that was used for creating this file.
        /// Note: Not updated by some programs, or is never updated.
        /// </summary>
        public string Encoded_Library { get; set; }

        /// <summary>
        /// Gets or sets id field from Mediainfo Json.
        /// Indicates the identifier for this stream in the file. It may be structured or a simple numerical value.
        /// </summary>
        public string ID { get; set; }

        /// <summary>
        /// Gets or sets format_profile field from Mediainfo Json.
        /// Indicates the profile of the format.
        /// all versions of the same Format_Version can have different Format_Profile.
        /// </summary>
        public string Format_Profile { get; set; }

        /// <summary>
        /// Gets or sets format_level field from Mediainfo Json.
        /// Indicates the level of the format.
        /// In formats that have different levels and some profiles, technically several combinations can exist,
        /// but only certain combinations are overly used in files. Hence the label is not purely technical, but includes practical use.
        /// all versions of the same Format_Version AND Format_Profile can have different Format_Level.
        /// </summary>
        public string Format_Level { get; set; }

        /// <summary>
        /// Gets or sets format_tier field from Mediainfo Json.
        /// Indicates if the format has tiers, mainly for video related formats.
        /// </summary>
        public string Format_Tier { get; set; }

        /// <summary>
        /// Gets or sets HDR_Format field from Mediainfo Json.
        /// Indicates the hdr format, Mediainfo will determine and indicate the type of HDR format used.
        /// e.g. SMPTE ST 2086 - "HDR10", SMPTE ST 2094 App 4 - "HDR10+" and Dolby Vision.
        /// </summary>
        public string HDR_Format { get; set; }

        /// <summary>
        /// Gets or sets hdr_format_version field from Mediainfo Json.
        /// Indicates the version of the hdr format.
        /// </summary>
        public string HDR_Format_Version { get; set; }

        /// <summary>
        /// Gets or sets hdr_format_profile field from Mediainfo Json.
        /// Indicates the profile of the hdr format.
        /// </summary>
        public string HDR_Format_Profile { get; set; }

        /// <summary>
        /// Gets or sets hdr_format_level field from Mediainfo Json.
        /// Indicates the level of the hdr format, in a TV / Consumer context.
        /// </summary>
        public string HDR_Format_Level { get; set; }

        /// <summary>
        /// Gets or sets hdr_format_settings field from Mediainfo Json.
        /// Indicates the settings of the hdr format.
        /// </summary>
        public string HDR_Format_Settings { get; set; }

        /// <summary>
        /// Gets or sets hdr_format_compatibility field from Mediainfo Json.
        /// Indicates the compatibility of the hdr format.
        /// </summary>
        public string HDR_Format_Compatibility { get; set; }

        /// <summary>
        /// Gets or sets codecid field from Mediainfo Json.
        /// Indicates an identifier of the codec, often with the info is inside the file.
        /// </summary>
        public string CodecID { get; set; }

        /// <summary>
        /// Gets or sets bitrate field from Mediainfo Json.
        /// Indicates the bit rate of that stream, which could indicate the nominal bit rate (constant
        /// bit rate) or the calculated average value over the whole stream play time(variable bit rate).
        /// Not optional.
        /// Note: <track type="General"> may instead give OverallBitrate_Maximum and OverallBitRate_Minimum
        /// instead of a single value, when different tracks have different indications.
        /// </summary>
        public string BitRate { get; set; }

        /// <summary>
        /// Gets or sets width field from Mediainfo Json.
        /// Indicates width related value. The typical or more significant value is given first and sometimes followed by other values.
        /// Not optional.
        /// </summary>
        public string Width { get; set; }

        /// <summary>
        /// Gets or sets height field from Mediainfo Json.
        /// Indicates height related value. The typical or more significant value is given first and sometimes followed by other values.
        /// Not optional.
        /// </summary>
        public string Height { get; set; }

        /// <summary>
        /// Gets or sets width field from Mediainfo Json.
        /// Indicates the original width of the sampling grid, which is the value used by image filters, yet
        /// could not indicate the width of the decoded image if some "re-sampling" is performed.
        /// </summary>
        public string Sampled_Width { get; set; }

        /// <summary>
        /// Gets or sets height field from Mediainfo Json.
        /// Indicates the original height of the sampling grid, which is the value used by image filters, yet
        /// could not indicate the height of the decoded image if some "re-sampling" is performed.
        /// </summary>
        public string Sampled_Height { get; set; }

        /// <summary>
        /// Gets or sets pixelaspectratio field from Mediainfo Json.
        /// Indicates the Pixel shape expressed as width/height ratio, 1 meaning the pixels are square.
        /// </summary>
        public string PixelAspectRatio { get; set; }

        /// <summary>
        /// Gets or sets displayaspectratio field from Mediainfo Json.
        /// Indicates the intended display image shape as sent to renderer, as width/height ratio.
        /// Mediainfo has capabilities of also detecting the ratio intended by the original signal.
        /// </summary>
        public string DisplayAspectRatio { get; set; }

        /// <summary>
        /// Gets or sets framerate_mode field from Mediainfo Json.
        /// Indicates the frame rates mode of the stream:
        /// CFR for constant, VFR for variable and unknown for no indication.
        /// Note: Rough estimation algorithms are used here, that might make a variable framerate appear constant for very few frames.
        /// </summary>
        public string FrameRate_Mode { get; set; }

        /// <summary>
        /// Gets or sets colorspace field from Mediainfo Json.
        /// Indicates the color space. These are specified as ITU-T H.273.
        /// Note: Mediainfo does not provide fal-back on hard-coded values here,
        /// since "international standard color space" is the right fallback here and done on other side.
        /// </summary>
        public string ColorSpace { get; set; }

        /// <summary>
        /// Gets or sets chromasubsampling field from Mediainfo Json.
        /// Indicates sampling of chroma related to brightness.
        /// The "n" is horizontal, the "y" is vertical.
        /// 4:4:4 is the highest quality and 4:2:0 being of the lesser quality.
        /// </summary>
        public string ChromaSubsampling { get; set; }

        /// <summary>
        /// Gets or sets bitdepth field from Mediainfo Json.
        /// Indicates a value in bits per "channel", typically being color (but not limited to).
        /// </summary>
        public string BitDepth { get; set; }

        /// <summary>
        /// Gets or sets delay field from Mediainfo Json.
        /// Indicates the delay compared to the global media time and/or other delays.
        /// Note: This can be negative e.g. for B-frames or when Fast Fourier Transform is encoded directly instead of the signal,
        /// in that case, this value is negative.
        /// </summary>
        public string Delay { get; set; }

        /// <summary>
        /// Gets or sets streamsize field from Mediainfo Json.
        /// Indicates the amount of storage used by this stream in the container file, and nested overhead if any.
        /// Note: General stream size is guessed if: Stream size was not detected for all streams
        /// (no direct calculation possible), General stream size can be calculated based on FileSize, which is often
        /// detected more reliable and information is not overwritten by streams.
        /// </summary>
        public string StreamSize { get; set; }

        /// <summary>
        /// Gets or sets title field from Mediainfo Json.
        /// Indicates the title, or "track name".
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Gets or sets encoded_library_name field from Mediainfo Json.
        /// Indicates the library used for encoding, in case of MPEG Video, that would be the name of an encoder.
        /// </summary>
        public string Encoded_Library_Name { get; set; }

        /// <summary>
        /// Gets or sets encoded_library_version field from Mediainfo Json.
        /// Indicates the version of the library, one can nest it indent=* to show some related information.
        /// </summary>
        public string Encoded_Library_Version { get; set; }

        /// <summary>
        /// Gets or sets encoded_library_settings field from Mediainfo Json.
        /// Indicates the explicitly encoded settings used, which can be related to an "encoded_library".
        /// </summary>
        public string Encoded_Library_Settings { get; set; }

        /// <summary>
        /// Gets or sets language field from Mediainfo Json.
        /// Indicates the language of an audio or text track. Not optional.
        /// </summary>
        public string Language { get; set; }

        /// <summary>
        /// Gets or sets default field from Mediainfo Json.
        /// Indicates the track is flagged as default.
        /// </summary>
        public string Default { get; set; }

        /// <summary>
        /// Gets or sets forced field from Mediainfo Json.
        /// Indicates the track is flagged as forced.
        /// </summary>
        public string Forced { get; set; }

        /// <summary>
        /// Gets or sets colour_description_present field from Mediainfo Json.
        /// Indicates if colour description is present, e.g. when HDR information is stored.
        /// </summary>
        public string colour_description_present { get; set; }

        /// <summary>
        /// Gets or sets colour_description_present_source field from Mediainfo Json.
        /// Indicates if the detection for colour description is from Stream or a Container.
        /// </summary>
        public string colour_description_present_Source { get; set; }

        /// <summary>
        /// Gets or sets colour_range field from Mediainfo Json.
        /// Indicates whether the colour range of the video track is limited or full.
        /// </summary>
        public string colour_range { get; set; }

        /// <summary>
        /// Gets or sets colour_range_source field from Mediainfo Json.
        /// Indicates if the detection for colour range is from Stream or a Container.
        /// </summary>
        public string colour_range_Source { get; set; }

        /// <summary>
        /// Gets or sets colour_primaries field from Mediainfo Json.
        /// Indicates the colour primaries of the video track, for example content intended for SDR or HDR.
        /// </summary>
        public string colour_primaries { get; set; }

        /// <summary>
        /// Gets or sets colour_primaries_source field from Mediainfo Json.
        /// Indicates if the detection for colour primaries is from Stream or a Container.
        /// </summary>
        public string colour_primaries_Source { get; set; }

        /// <summary>
        /// Gets or sets transfer_characteristics field from Mediainfo Json.
        /// Indicates the transfer characteristics of the video track, for example content intended for SDR or HDR.
        /// </summary>
        public string transfer_characteristics { get; set; }

        /// <summary>
        /// Gets or sets transfer_characteristics_source field from Mediainfo Json.
        /// Indicates if the detection for HDR transfer characteristics is from Stream or a Container.
        /// </summary>
        public string transfer_characteristics_Source { get; set; }

        /// <summary>
        /// Gets or sets matrix_coefficients field from Mediainfo Json.
        /// Indicates the matrix coefficients of the video track, for example content intended for SDR or HDR.
        /// </summary>
        public string matrix_coefficients { get; set; }

        /// <summary>
        /// Gets or sets matrix_source field from Mediainfo Json.
        /// Indicates if the detection for HDR matrix is from Stream or a Container.
        /// </summary>
        public string matrix_coefficients_Source { get; set; }

        /// <summary>
        /// Gets or sets mastering_display_color_primaries field from Mediainfo Json.
        /// Indicates the colour primaries of the mastering display of the video track, for example content intended for SDR or HDR.
        /// </summary>
        public string MasteringDisplay_ColorPrimaries { get; set; }

        /// <summary>
        /// Gets or sets mastering_display_color_primaries_source field from Mediainfo Json.
        /// Indicates if the detection for HDR matrix is from Stream or a Container.
        /// </summary>
        public string MasteringDisplay_ColorPrimaries_Source { get; set; }

        /// <summary>
        /// Gets or sets mastering_display_luminance field from Mediainfo Json.
        /// Indicates the luminance of the mastering display of the video track, for example content intended for SDR or HDR.
        /// </summary>
        public string MasteringDisplay_Luminance { get; set; }

        /// <summary>
        /// Gets or sets mastering_display_luminance_source field from Mediainfo Json.
        /// Indicates if the detection for HDR luminance is from Stream or a Container.
        /// </summary>
        public string MasteringDisplay_Luminance_Source { get; set; }

        /// <summary>
        /// Gets or sets maxcll field from Mediainfo Json.
        /// Indicates the maximum content light level.
        /// </summary>
        public string MaxCLL { get; set; }

        /// <summary>
        /// Gets or sets maxcll_source field from Mediainfo Json.
        /// Indicates if the detection for MaxCLL is from Stream or a Container.
        /// </summary>
        public string MaxCLL_Source { get; set; }

        /// <summary>
        /// Gets or sets maxfall field from Mediainfo Json.
        /// Indicates the maximum frame-average light level.
        /// </summary>
        public string MaxFALL { get; set; }

        /// <summary>
        /// Gets or sets maxfall_source field from Mediainfo Json.
        /// Indicates if the detection for MaxFALL is from Stream or a Container.
        /// </summary>
        public string MaxFALL_Source { get; set; }

        /// <summary>
        /// Gets or sets format_commercial_ifany field from Mediainfo Json.
        /// Indicates the name of the commercial format, e.g. "Dolby Digital".
        /// </summary>
        public string Format_Commercial_IfAny { get; set; }

        /// <summary>
        /// Gets or sets format_additionalfeatures field from Mediainfo Json.
        /// Indicates the format with added "profile", e.g., "JOC" is a Real-time object-based rendering advanced format of "E-AC3".
        /// </summary>
        public string Format_AdditionalFeatures { get; set; }

        /// <summary>
        /// Gets or sets bitrate_mode field from Mediainfo Json.
        /// Indicates the bit rate mode, which could either be CBR or VBR.
        /// </summary>
        public string BitRate_Mode { get; set; }

        /// <summary>
        /// Gets or sets bitrate_maximum field from Mediainfo Json.
        /// Indicates the maximum bit rate that stream can reach,
        /// e.g. for videos with different picture sizes or with VBR audio.
        /// </summary>
        public string BitRate_Maximum { get; set; }

        /// <summary>
        /// Gets or sets channels field from Mediainfo Json.
        /// Indicates the number of channels used.
        /// </summary>
        public string Channels { get; set; }

        /// <summary>
        /// Gets or sets channelpositions field from Mediainfo Json.
        /// Indicates the speaker indications of the channel positions of the audio track.
        /// * In case of ADM, it should list object-based information, and may add bed speaker information when applicable ("N objects" is the preferred mention followed by more information).
        /// * In case of Dolby AC-4, when the object information is available in high level (e.g. On UHD Blu-ray disc), "Ceiling/Atmos (TBD)" is returned instead.
        /// * When multiple points are supported, before the "+" symbol is mentioned the backward compatible base layer speaker information, following by the enhancement layer (Note: for Dolby only).
        /// Examples
        /// * L R C LFE Ls Rs: 5.1 content
        /// * C, L, R, Ls, Rs,X: 5.1.1 content (*)
        /// * Rec709 L, Rec709 R, Rec709 C, Rec709 Ls, Rec709 Rs: same bits can be used to code different speakers (*)
        /// * Ls, Rs/Lb, Rb, C, L, R, Cs: 7.1, added speaker may be different
        /// * L, R, C, LFE, Ls, Rs, + Ls, Rs, Cs (HWL): Multiple points for 7.1. The first point is (presumably) for backward compatible players. The second one is (presumably) for players supporting this feature. HWL is the term for higher channel count
        /// * L, R, C, LFE, BL, BR, + L, R, Lw, Rw: Multiple points for 5.1/7.1.2, each point having its own combination of 5.1 and height speakers
        /// * (no speaker, single object): One object in the stream
        /// * 48 objects + 10 speaker directions: Most common bed layer is used, must also be followed by the distribution of the objects inside/outside of the beds.
        /// </summary>
        public string ChannelPositions { get; set; }

        /// <summary>
        /// Gets or sets channellayout field from Mediainfo Json.
        /// Indicates the speaker indications of the channel layout of the audio track.
        /// Note: Mention the first channel types then "_" then the indication of the channels, e.g. Lss Rss Lsr Rsr_BL BR L R_Lw Rw_Rls Rrs_Lb Rb_Ltf Rtf_Lts Rts_Ltr Rtr_LFE_Vhl Vhc Vhr_LFE2_(HWL_L_R_BL_BR_Lst_Rst_LFE_L_R_Cs_LFE2 for multiple layouts (1st for the backward compatible base layout, 2nd for the enhancement layer))
        /// </summary>
        public string ChannelLayout { get; set; }

        /// <summary>
        /// Gets or sets samplesperframe field from Mediainfo Json.
        /// Indicates the number of samples in a frame. Used for indication about accuracy.
        /// </summary>
        public string SamplesPerFrame { get; set; }

        /// <summary>
        /// Gets or sets samplerate field from Mediainfo Json.
        /// Indicates the quantity of samples per second, when played at intended speed.
        /// Example: 48 000.
        /// </summary>
        public string SamplingRate { get; set; }

        /// <summary>
        /// Gets or sets samplingcount field from Mediainfo Json.
        /// Indicates the total number of samples.
        /// Note: This includes possible optional start/stop padding.
        /// </summary>
        public string SamplingCount { get; set; }

        /// <summary>
        /// Gets or sets compression_mode field from Mediainfo Json.
        /// Indicates the compression mode, typically being:
        /// * "Lossless" when no loss is introduced in encoding,
        /// * "Lossy" when there is some generation loss.
        /// </summary>
        public string Compression_Mode { get; set; }

        /// <summary>
        /// Gets or sets delay_source field from Mediainfo Json.
        /// Indicates the source of detection for the "Delay" field. Always followed by:
        /// * "Video PTS" for Video track Presentation TimeStamp,
        /// * "Audio PTS" for Audio track Presentation TimeStamp,
        /// * "Encoded/Tagged date" if date found (first in given order).
        /// </summary>
        public string Delay_Source { get; set; }

        /// <summary>
        /// Gets or sets streamsize_proportion field from Mediainfo Json.
        /// Indicates the proportion of the stream, fractions of 1 (1 being 100%).
        /// Note: In case of container file, may be larger than 100%, since there is container overhead.
        /// </summary>
        public string StreamSize_Proportion { get; set; }

        /// <summary>
        /// Gets or sets extra field from Mediainfo Json.
        /// This element is optional.
        /// </summary>
        public Extra extra { get; set; }

        /// <summary>
        /// Gets or sets format_settings_mode field from Mediainfo Json.
        /// Indicates a settings of the format.
        /// </summary>
        public string Format_Settings_Mode { get; set; }

        /// <summary>
        /// Gets or sets format_settings_Endianness field from Mediainfo Json.
        /// Indicates a settings of the format.
        /// </summary>
        public string Format_Settings_Endianness { get; set; }

        /// <summary>
        /// Gets or sets Service_Kind field from Mediainfo Json.
        /// Indicates the Service Kind to an audio format.
        /// </summary>
        public string ServiceKind { get; set; }

        /// <summary>
        /// Gets or sets muxing_mode field from Mediainfo Json.
        /// Indicates the Muxing Mode to an audio format.
        /// </summary>
        public string MuxingMode { get; set; }

        /// <summary>
        /// Gets or sets element_count field from Mediainfo Json.
        /// element_count	no	Indicates the number of elements to that stream if available.
        /// Informal: Audio track has multiple elements in some spatial audio formats such as ADM.
        /// </summary>
        public string ElementCount { get; set; }
    }

    ///<summary>
    /// Extra dynfield in a track.
    ///</summary>
    public class Extra
    {
        /// <summary>
        /// Gets or sets numberofdynamicobjects field from Mediainfo Json.
        /// Indicates the number of objects in tracks that have such information and not upkipped by user.
        /// Informal: Only available for Dolby AC-4 and ADM tracks.
        /// </summary>
        public string NumberOfDynamicObjects { get; set; }

        /// <summary>
        /// Gets or sets bedchannelcount field from Mediainfo Json.
        /// Indicates the number of bed channels (the lower layer of an Object-based audio stream) in tracks that have such information and not upkipped by user.
        /// E.g. "10 speaker directions".
        /// Informal: Only available for Dolby AC-4 and ADM tracks.
        /// </summary>
        public string BedChannelCount { get; set; }

        /// <summary>
        /// Gets or sets bedchannelconfiguration field from Mediainfo Json.
        /// Indicates a possible used combination of bed speakers in tracks that have such information and not upkipped by user. The first number listed is the number of main channels, the second is the number of subwoofer channels, so the value 2.1 implies 2.0 channels plus a subwoofer.
        /// E.g. "9.1.6".
        /// Informal: Only available for Dolby AC-4 and ADM tracks.
        /// </summary>
        public string BedChannelConfiguration { get; set; }

        /// <summary>
        /// Gets or sets number field from Mediainfo Json.
        /// Indicates the Bitstream Identification, it identifies the set of bitstream elements and the coding tools that they represent.
        /// </summary>
        public string bsid { get; set; }

        /// <summary>
        /// Gets or sets number field from Mediainfo Json.
        /// Indicates the Dialog Normalization, it indicates how far the average dialogue level is below digital 100 % full scale (0 dBFS).
        /// </summary>
        public string dialnorm { get; set; }

        /// <summary>
        /// Gets or sets darray field from Mediainfo Json.
        /// Indicates the Heavy Dynamic Range compression to reproduce either the original programs dynamic range or a limited dynamic range suitable for a normal listening enviroment.
        /// </summary>
        public string compr { get; set; }

        /// <summary>
        /// Gets or sets array field from Mediainfo Json.
        /// Indicates the Audio Coding Mode. The possible audio channel configurations are 1/0, 2/0, 3/0, 2/1, 3/1, 2/2, and 3/2 where “x” indicates the number of full-bandwidth front channels and “y” indicates the number of full-bandwidth surround channels in the service, plus, when the LFE is encoded, the low-frequency-effects channel.
        /// </summary>
        public string acmod { get; set; }

        /// <summary>
        /// Gets or sets number field from Mediainfo Json.
        /// Indicates the the presence of the Low Frequency Effects channel.
        /// Note: Always mentioned even when not detected.
        /// </summary>
        public string lfeon { get; set; }

        /// <summary>
        /// Gets or sets dialnorm_average field from Mediainfo Json.
        /// Indicates the average value of Dialog Normalization that indicates how far the average dialogue level is below digital 100 % full scale (0 dBFS).
        /// </summary>
        public string dialnorm_Average { get; set; }

        /// <summary>
        /// Gets or sets dialnorm_minimum field from Mediainfo Json.
        /// Indicates the minimum value of Dialog Normalization that indicates how far the average dialogue level is below digital 100 % full scale (0 dBFS).
        /// </summary>
        public string dialnorm_Minimum { get; set; }

        /// <summary>
        /// Gets or sets compr_average field from Mediainfo Json.
        /// Indicates the average value of Heavy Dynamic Range compression to reproduce either the original programs dynamic range or a limited dynamic range suitable for a normal listening enviroment.
        /// </summary>
        public string compr_Average { get; set; }

        /// <summary>
        /// Gets or sets compr_minimum field from Mediainfo Json.
        /// Indicates the minimum value of Heavy Dynamic Range compression to reproduce either the original programs dynamic range or a limited dynamic range suitable for a normal listening enviroment.
        /// </summary>
        public string compr_Minimum { get; set; }

        /// <summary>
        /// Gets or sets compr_maximum field from Mediainfo Json.
        /// Indicates the maximum value of Heavy Dynamic Range compression to reproduce either the original programs dynamic range or a limited dynamic range suitable for a normal listening enviroment.
        /// </summary>
        public string compr_Maximum { get; set; }

        /// <summary>
        /// Gets or sets compr_count field from Mediainfo Json.
        /// Indicates the number (count) of  Heavy Dynamic Range compression fields followed by the audio bit rate (kps).
        /// </summary>
        public string compr_Count { get; set; }

        /// <summary>
        /// Gets or sets dynrng_Average field from Mediainfo Json.
        /// Indicates the average value of Dynamic Range to reproduce either the original programs dynamic range or a limited dynamic range suitable for a normal listening enviroment.
        /// </summary>
        public string dynrng_Average { get; set; }

        /// <summary>
        /// Gets or sets dynrng_Minimum field from Mediainfo Json.
        /// Indicates the minimum value of Dynamic Range to reproduce either the original programs dynamic range or a limited dynamic range suitable for a normal listening enviroment.
        /// </summary>
        public string dynrng_Minimum { get; set; }

        /// <summary>
        /// Gets or sets dynrng_Maximum field from Mediainfo Json.
        /// Indicates the maximum value of Dynamic Range to reproduce either the original programs dynamic range or a limited dynamic range suitable for a normal listening enviroment.
        /// </summary>
        public string dynrng_Maximum { get; set; }

        /// <summary>
        /// Gets or sets dynrng_Count field from Mediainfo Json.
        /// Indicates the number (count) of Dynamic Range fields followed by the audio bit rate (kps).
        /// </summary>
        public string dynrng_Count { get; set; }

        ///<summary>
        /// Extra dyn properties in a track.
        ///</summary>
        public string _00_00_00_000 { get; set; }

        ///<summary>
        /// Extra dyn properties in a track.
        ///</summary>
        public string _00_10_08_232 { get; set; }

        ///<summary>
        /// Extra dyn properties in a track.
        ///</summary>
        public string _00_20_18_258 { get; set; }

        ///<summary>
        /// Extra dyn properties in a track.
        ///</summary>
        public string _00_30_37_627 { get; set; }

        ///<summary>
        /// Extra dyn properties in a track.
        ///</summary>
        public string _00_40_38_269 { get; set; }

        ///<summary>
        /// Extra dyn properties in a track.
        ///</summary>
        public string _00_50_08_964 { get; set; }

        ///<summary>
        /// Extra dyn properties in a track.
        ///</summary>
        public string _01_03_01_778 { get; set; }

        ///<summary>
        /// Extra dyn properties in a track.
        ///</summary>
        public string _01_11_55_269 { get; set; }

        ///<summary>
        /// Extra dyn properties in a track.
        ///</summary>
        public string _01_20_14_726 { get; set; }

        ///<summary>
        /// Extra dyn properties in a track.
        ///</summary>
        public string _01_30_58_327 { get; set; }

        ///<summary>
        /// Extra dyn properties in a track.
        ///</summary>
        public string _01_43_26_742 { get; set; }

        ///<summary>
        /// Extra dyn properties in a track.
        ///</summary>
        public string _01_53_02_150 { get; set; }

        ///<summary>
        /// Extra dyn properties in a track.
        ///</summary>
        public string _02_04_20_161 { get; set; }

        ///<summary>
        /// Extra dyn properties in a track.
        ///</summary>
        public string _02_09_17_249 { get; set; }
    }
}
