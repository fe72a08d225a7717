// Stands in for Emby Server's SDK: library items, their media streams and the query that lists them.
using System.Collections.Generic;
using MediaBrowser.Model.Entities;

namespace MediaBrowser.Model.Entities
{
    /// <summary>
    /// The kind of a media stream.
    /// </summary>
    public enum MediaStreamType
    {
        /// <summary>
        /// A video stream.
        /// </summary>
        Video
    }

    /// <summary>
    /// A stream of a media file.
    /// </summary>
    public class MediaStream
    {
        /// <summary>
        /// Gets or sets the stream's kind.
        /// </summary>
        public MediaStreamType Type { get; set; }

        /// <summary>
        /// Gets or sets the colour primaries, as ffprobe names them.
        /// </summary>
        public string ColorPrimaries { get; set; }
    }
}

namespace MediaBrowser.Controller.Entities
{
    /// <summary>
    /// An item of the library.
    /// </summary>
    public abstract class BaseItem
    {
        /// <summary>
        /// Gets or sets the name.
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// Gets or sets the path of the item's file.
        /// </summary>
        public string Path { get; set; }

        /// <summary>
        /// Gets the folder that holds the item's file.
        /// </summary>
        public string ContainingFolderPath => System.IO.Path.GetDirectoryName(Path);

        /// <summary>
        /// Gets or sets the library's id of the item.
        /// </summary>
        public long InternalId { get; set; }

        /// <summary>
        /// Gets or sets the media streams that the library scan found.
        /// </summary>
        public List<MediaStream> MediaStreams { get; set; } = new List<MediaStream>();

        /// <summary>
        /// Gets the media streams of the item.
        /// </summary>
        /// <returns>The media streams.</returns>
        public List<MediaStream> GetMediaStreams()
        {
            return MediaStreams;
        }
    }

    /// <summary>
    /// A video item.
    /// </summary>
    public class Video : BaseItem
    {
        /// <summary>
        /// Gets or sets a value indicating whether the item's library makes thumbnails.
        /// </summary>
        public bool SupportsThumbnails { get; set; }
    }

    /// <summary>
    /// A movie.
    /// </summary>
    public class Movie : Video
    {
    }

    /// <summary>
    /// A TV episode.
    /// </summary>
    public class Episode : Video
    {
    }

    /// <summary>
    /// A query of library items.
    /// </summary>
    public class InternalItemsQuery
    {
        /// <summary>
        /// Gets or sets a value indicating whether to look into sub-folders.
        /// </summary>
        public bool Recursive { get; set; }

        /// <summary>
        /// Gets or sets the type names of the items wanted.
        /// </summary>
        public string[] IncludeItemTypes { get; set; }
    }
}
