/*
 * Defines a logging interface, a file-backed implementation and a static accessor. Logger.Instance
 * looks up whichever ILogger is registered in the global service container on every access, so one
 * must be registered before the first log call; otherwise GetService returns null and the call
 * throws.
 */
using System;
using System.IO;
using System.Reflection;
using SyreVan.Logging;
using SyreVan.Services;

namespace SyreVan.Logging
{
    public interface ILogger
    {
        void Info(string message);
        void InfoFormat(string format, params object[] args);
        void Warn(string message);
        void WarnFormat(string format, params object[] args);
        void Error(string message);
        void ErrorFormat(string format, params object[] args);
    }

    /// <summary>
    /// Appends dated lines with their level to %LOCALAPPDATA%\SyreVan\Logs\(program name).log.
    /// </summary>
    public class DesktopLogger : ILogger
    {
        /// <summary>
        /// Makes writes through this logger instance one at a time, so that lines from concurrent
        /// threads do not interleave.
        /// </summary>
        readonly object _lock = new object();

        /// <summary>
        /// Worked out once per instance. When there is no entry assembly, the file name falls back
        /// to "SyreVan".
        /// </summary>
        public string LogFile { get; } = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData),
            "SyreVan", "Logs", (Assembly.GetEntryAssembly()?.GetName().Name ?? "SyreVan") + ".log");

        public void Info(string message) => Write("INFO", message);
        public void InfoFormat(string format, params object[] args) => Write("INFO", string.Format(format, args));
        public void Warn(string message) => Write("WARN", message);
        public void WarnFormat(string format, params object[] args) => Write("WARN", string.Format(format, args));
        public void Error(string message) => Write("ERROR", message);
        public void ErrorFormat(string format, params object[] args) => Write("ERROR", string.Format(format, args));

        void Write(string level, string message)
        {
            lock (_lock)
            {
                // Runs on every write, so a deleted Logs folder is recreated. CreateDirectory does
                // nothing when the folder already exists.
                Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
                // Each call writes one line: local time to the millisecond, then the level, then
                // the message.
                File.AppendAllText(LogFile, $"{DateTime.Now:yyyy-MM-dd HH:mm:ss.fff} {level} {message}{Environment.NewLine}");
            }
        }
    }
}

namespace SyreVan
{
    public static class Logger
    {
        /// <summary>
        /// The logger registered with the global service container.
        /// </summary>
        public static ILogger Instance => ServiceContainer.GlobalInstance.GetService<ILogger>();
    }
}
