// Stands in for Emby Server's SDK: the plug-in base class and its configuration, loaded from and saved to XML.
using System;
using System.IO;
using MediaBrowser.Common.Configuration;
using MediaBrowser.Model.Plugins;
using MediaBrowser.Model.Serialization;

namespace MediaBrowser.Model.Plugins
{
    /// <summary>
    /// Base class of a plug-in's configuration.
    /// </summary>
    public class BasePluginConfiguration
    {
    }
}

namespace MediaBrowser.Common.Plugins
{
    /// <summary>
    /// A plug-in whose configuration lives as XML in the plugin configurations folder.
    /// </summary>
    /// <typeparam name="TConfigurationType">The configuration type.</typeparam>
    public abstract class BasePlugin<TConfigurationType>
        where TConfigurationType : BasePluginConfiguration, new()
    {
        private TConfigurationType _configuration;

        /// <summary>
        /// Initializes a new instance of the <see cref="BasePlugin{TConfigurationType}"/> class.
        /// </summary>
        /// <param name="applicationPaths">The application paths.</param>
        /// <param name="xmlSerializer">The XML serializer.</param>
        protected BasePlugin(IApplicationPaths applicationPaths, IXmlSerializer xmlSerializer)
        {
            ApplicationPaths = applicationPaths;
            XmlSerializer = xmlSerializer;
        }

        /// <summary>
        /// Gets the application paths.
        /// </summary>
        protected IApplicationPaths ApplicationPaths { get; }

        /// <summary>
        /// Gets the XML serializer.
        /// </summary>
        protected IXmlSerializer XmlSerializer { get; }

        /// <summary>
        /// Gets the plug-in's name.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Gets the plug-in's id.
        /// </summary>
        public abstract Guid Id { get; }

        /// <summary>
        /// Gets the plug-in's description.
        /// </summary>
        public virtual string Description => string.Empty;

        /// <summary>
        /// Gets the path of the configuration file.
        /// </summary>
        public string ConfigurationFilePath => Path.Combine(ApplicationPaths.PluginConfigurationsPath, Name + ".xml");

        /// <summary>
        /// Gets the configuration, read from its file on first use, or the defaults written to it.
        /// </summary>
        public TConfigurationType Configuration
        {
            get
            {
                if (_configuration == null)
                {
                    if (File.Exists(ConfigurationFilePath))
                    {
                        _configuration = (TConfigurationType)XmlSerializer.DeserializeFromFile(typeof(TConfigurationType), ConfigurationFilePath);
                    }
                    else
                    {
                        _configuration = new TConfigurationType();
                        SaveConfiguration();
                    }
                }

                return _configuration;
            }
        }

        /// <summary>
        /// Keeps the configuration and saves it.
        /// </summary>
        /// <param name="configuration">The configuration.</param>
        public virtual void UpdateConfiguration(BasePluginConfiguration configuration)
        {
            _configuration = (TConfigurationType)configuration;
            SaveConfiguration();
        }

        private void SaveConfiguration()
        {
            Directory.CreateDirectory(ApplicationPaths.PluginConfigurationsPath);
            XmlSerializer.SerializeToFile(_configuration, ConfigurationFilePath);
        }
    }
}
