// Stands in for Emby Server's SDK: loggers that write to the console.
using System;

namespace MediaBrowser.Model.Logging
{
    /// <summary>
    /// Hands out named loggers.
    /// </summary>
    public interface ILogManager
    {
        /// <summary>
        /// Gets a logger.
        /// </summary>
        /// <param name="name">The logger's name.</param>
        /// <returns>The logger.</returns>
        ILogger GetLogger(string name);
    }

    /// <summary>
    /// Writes log messages.
    /// </summary>
    public interface ILogger
    {
        /// <summary>
        /// Writes an information message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="paramList">The message's arguments.</param>
        void Info(string message, params object[] paramList);

        /// <summary>
        /// Writes an error message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="paramList">The message's arguments.</param>
        void Error(string message, params object[] paramList);

        /// <summary>
        /// Writes a warning message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="paramList">The message's arguments.</param>
        void Warn(string message, params object[] paramList);

        /// <summary>
        /// Writes a debug message.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="paramList">The message's arguments.</param>
        void Debug(string message, params object[] paramList);

        /// <summary>
        /// Writes an error message and its exception.
        /// </summary>
        /// <param name="message">The message.</param>
        /// <param name="exception">The exception.</param>
        /// <param name="paramList">The message's arguments.</param>
        void ErrorException(string message, Exception exception, params object[] paramList);
    }

    /// <summary>
    /// An <see cref="ILogManager"/> whose loggers write to the console.
    /// </summary>
    public class ConsoleLogManager : ILogManager
    {
        /// <inheritdoc />
        public ILogger GetLogger(string name)
        {
            return new ConsoleLogger(name);
        }
    }

    /// <summary>
    /// An <see cref="ILogger"/> that writes each message to the console, behind its level and the logger's name.
    /// </summary>
    public class ConsoleLogger : ILogger
    {
        private readonly string _name;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConsoleLogger"/> class.
        /// </summary>
        /// <param name="name">The logger's name.</param>
        public ConsoleLogger(string name)
        {
            _name = name;
        }

        /// <inheritdoc />
        public void Info(string message, params object[] paramList)
        {
            Write("Info", message, paramList);
        }

        /// <inheritdoc />
        public void Error(string message, params object[] paramList)
        {
            Write("Error", message, paramList);
        }

        /// <inheritdoc />
        public void Warn(string message, params object[] paramList)
        {
            Write("Warn", message, paramList);
        }

        /// <inheritdoc />
        public void Debug(string message, params object[] paramList)
        {
            Write("Debug", message, paramList);
        }

        /// <inheritdoc />
        public void ErrorException(string message, Exception exception, params object[] paramList)
        {
            Write("Error", message, paramList);
            Console.WriteLine(exception);
        }

        private void Write(string level, string message, object[] paramList)
        {
            var text = paramList.Length == 0 ? message : string.Format(message, paramList);
            Console.WriteLine("{0} {1}: {2}", level, _name, text);
        }
    }
}
