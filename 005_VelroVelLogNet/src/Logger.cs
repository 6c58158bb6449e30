/*
 * Wraps one process-wide log4net logger that writes to a file rolling by size. The constructor,
 * under a static lock, replaces the root appenders of the default repository with a new file
 * appender and points the shared Log property at a logger named after that appender. Instance
 * methods then forward messages to that shared logger. Until a constructor runs, Log lazily falls
 * back to a logger for this type.
 */
using System;
using System.IO;

using log4net;
using log4net.Appender;
using log4net.Layout;
using log4net.Repository.Hierarchy;
using log4net.Core;
using log4net.Config;

namespace VelroVel.LogNet
{
    public class Logger
    {
        private static ILog _log = null;
        public static ILog Log
        {
            get
            {
                if (_log == null)
                {
                    _log = LogManager.GetLogger(typeof(Logger));
                }

                return _log;
            }
            set { _log = value; }
        }

        public bool HasGlobalExceptionHandler { get; set; }

        public void Error(Exception e, object message = null)
        {
            // Without a message, the exception object itself is passed as the message.
            if (message == null) { Log.Error(e); }
            else
            {
                Log.Error(message, e);
            }
        }
        public void Info(string message)
        {
            Log.Info(message);
        }
        public void Error(string errore)
        {
            Log.Error(errore);
        }

        private static readonly object _lock = new object();
        private static Boolean isInitialized = false;

        public Logger(string filename, bool isStaticLogFileName = true)
        {
            lock (_lock)
            {
                // The Log getter creates a logger on demand, so Log is never null here and only
                // isInitialized decides. A null or empty filename leaves it false, so the next
                // construction configures again.
                if (Log == null || !isInitialized)
                {
                    var logLevel = log4net.Core.Level.All;

                    CreateFileAppender(filename, logLevel, isStaticLogFileName);

                    Log = LogManager.GetLogger("RuntimeAppender");
                    isInitialized = !string.IsNullOrEmpty(filename);

                }
            }
        }

        private static void CreateFileAppender(string fileName, Level level, bool isStaticLogFileName = false)
        {
            var fileAppender = new RollingFileAppender()
            {
                Name = "RuntimeAppender",
                File = fileName,
                AppendToFile = true,
                RollingStyle = RollingFileAppender.RollingMode.Size,
                MaxSizeRollBackups = -1,
                MaximumFileSize = "10MB",
                PreserveLogFileNameExtension = true,
                StaticLogFileName = isStaticLogFileName,
                CountDirection = 0,
                Threshold = level
            };
            var patternLayout =
                new PatternLayout { ConversionPattern = "%d [%t] %-5p %m%n" };
            patternLayout.ActivateOptions();

            fileAppender.Layout = patternLayout;

            fileAppender.ActivateOptions();

            var hierarchy = (Hierarchy)LogManager.GetRepository();
            // Clearing the root means every logger in the default repository now writes only to
            // this file, at this level.
            hierarchy.Root.RemoveAllAppenders();
            hierarchy.Root.AddAppender(fileAppender);
            hierarchy.Root.Level = level;
            hierarchy.Configured = true;
        }
    }
}
