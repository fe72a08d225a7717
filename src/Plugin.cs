using System;
using Emby.MediaInfo.Configuration;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Common.Plugins;
using MediaBrowser.Model.Serialization;

namespace Emby.MediaInfo
{
    /// <summary>
    /// The plug-in that Emby Server loads.
    /// </summary>
    public class Plugin : BasePlugin<PluginConfiguration>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Plugin"/> class.
        /// </summary>
        /// <param name="applicationPaths">The server's application paths.</param>
        /// <param name="xmlSerializer">The server's XML serializer.</param>
        public Plugin(IApplicationPaths applicationPaths, IXmlSerializer xmlSerializer)
            : base(applicationPaths, xmlSerializer)
        {
            Instance = this;
        }

        /// <summary>
        /// Gets the plug-in instance that the server loaded.
        /// </summary>
        public static Plugin Instance { get; private set; }

        /// <inheritdoc />
        public override string Name => "Emby.MediaInfo";

        /// <inheritdoc />
        public override Guid Id => new Guid("6d2f0a6e-3c41-4b8e-9a57-1f2e8c4d7b90");

        /// <inheritdoc />
        public override string Description => "MediaInfo formatting and HDR-to-SDR trick-play thumbnails.";
    }
}
