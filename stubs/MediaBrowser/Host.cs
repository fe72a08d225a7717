// Stands in for Emby Server's SDK: application paths, the file system, ffmpeg's configuration, scheduled tasks and entry points.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;

namespace MediaBrowser.Common.Configuration
{
    /// <summary>
    /// The server's folders.
    /// </summary>
    public interface IApplicationPaths
    {
        /// <summary>
        /// Gets the folder of the plug-ins' configuration files.
        /// </summary>
        string PluginConfigurationsPath { get; }

        /// <summary>
        /// Gets the server's system folder.
        /// </summary>
        string ProgramSystemPath { get; }
    }

    /// <summary>
    /// An <see cref="IApplicationPaths"/> that the host fills.
    /// </summary>
    public class ApplicationPaths : IApplicationPaths
    {
        /// <inheritdoc />
        public string PluginConfigurationsPath { get; set; }

        /// <inheritdoc />
        public string ProgramSystemPath { get; set; }
    }
}

namespace MediaBrowser.Model.IO
{
    /// <summary>
    /// File system calls.
    /// </summary>
    public interface IFileSystem
    {
        /// <summary>
        /// Gets a file's name without its extension.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>The name.</returns>
        string GetFileNameWithoutExtension(string path);

        /// <summary>
        /// Tells whether a folder exists.
        /// </summary>
        /// <param name="path">The path.</param>
        /// <returns>Whether it exists.</returns>
        bool DirectoryExists(string path);

        /// <summary>
        /// Creates a folder and its parents.
        /// </summary>
        /// <param name="path">The path.</param>
        void CreateDirectory(string path);
    }

    /// <summary>
    /// An <see cref="IFileSystem"/> over System.IO.
    /// </summary>
    public class FileSystem : IFileSystem
    {
        /// <inheritdoc />
        public string GetFileNameWithoutExtension(string path)
        {
            return Path.GetFileNameWithoutExtension(path);
        }

        /// <inheritdoc />
        public bool DirectoryExists(string path)
        {
            return Directory.Exists(path);
        }

        /// <inheritdoc />
        public void CreateDirectory(string path)
        {
            Directory.CreateDirectory(path);
        }
    }
}

namespace MediaBrowser.Controller.MediaEncoding
{
    /// <summary>
    /// Hands out ffmpeg's configuration.
    /// </summary>
    public interface IFfmpegManager
    {
        /// <summary>
        /// Gets ffmpeg's configuration.
        /// </summary>
        FfmpegConfiguration FfmpegConfiguration { get; }
    }

    /// <summary>
    /// Where the server's ffmpeg is.
    /// </summary>
    public class FfmpegConfiguration
    {
        /// <summary>
        /// Gets or sets the path of ffmpeg.
        /// </summary>
        public string EncoderPath { get; set; }
    }

    /// <summary>
    /// An <see cref="IFfmpegManager"/> whose configuration the host sets.
    /// </summary>
    public class FfmpegManager : IFfmpegManager
    {
        /// <inheritdoc />
        public FfmpegConfiguration FfmpegConfiguration { get; set; } = new FfmpegConfiguration();
    }
}

namespace MediaBrowser.Model.Tasks
{
    /// <summary>
    /// A task shown on the server's Scheduled Tasks page.
    /// </summary>
    public interface IScheduledTask
    {
        /// <summary>
        /// Gets the task's name.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// Gets the task's key.
        /// </summary>
        string Key { get; }

        /// <summary>
        /// Gets the task's description.
        /// </summary>
        string Description { get; }

        /// <summary>
        /// Gets the task's category.
        /// </summary>
        string Category { get; }

        /// <summary>
        /// Runs the task.
        /// </summary>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <param name="progress">The progress, in percent.</param>
        /// <returns>The task's work.</returns>
        Task Execute(CancellationToken cancellationToken, IProgress<double> progress);

        /// <summary>
        /// Gets the triggers that the task starts with.
        /// </summary>
        /// <returns>The triggers.</returns>
        IEnumerable<TaskTriggerInfo> GetDefaultTriggers();
    }

    /// <summary>
    /// A scheduled task that tells how it is shown.
    /// </summary>
    public interface IConfigurableScheduledTask
    {
        /// <summary>
        /// Gets a value indicating whether the task is hidden.
        /// </summary>
        bool IsHidden { get; }

        /// <summary>
        /// Gets a value indicating whether the task is enabled.
        /// </summary>
        bool IsEnabled { get; }

        /// <summary>
        /// Gets a value indicating whether the task's runs are logged.
        /// </summary>
        bool IsLogged { get; }
    }

    /// <summary>
    /// A trigger of a scheduled task.
    /// </summary>
    public class TaskTriggerInfo
    {
    }
}

namespace MediaBrowser.Controller.Plugins
{
    /// <summary>
    /// A part that the server runs at start and disposes at shutdown.
    /// </summary>
    public interface IServerEntryPoint : IDisposable
    {
        /// <summary>
        /// Runs the entry point.
        /// </summary>
        void Run();
    }
}
