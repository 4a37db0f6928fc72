/*
 * Writes diagnostic log entries for requests, responses, exceptions and plain messages to one text
 * file. Every public writer first checks IsDisabled, then takes a shared lock. Inside the lock it
 * opens the file through OpenLog, writes a process, thread and time stamp, writes its entry, and
 * closes the file. So each entry is a separate append, and concurrent callers in one process never
 * interleave lines. LogFolder must be set before anything is written, and DeleteLog removes the
 * file with all errors swallowed.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Threading;

namespace SoldeRo.Utils
{
    /// <summary>
    /// Appends diagnostic entries to SoldeRoLog.txt in LogFolder. Nothing is written while
    /// LogFolder is null or IsDisabled is set.
    /// </summary>
    internal partial class Logger
    {
        /// <summary>
        /// The file name is fixed. Only the folder is configurable.
        /// </summary>
        public const string LogFileName = "SoldeRoLog.txt";

        /// <summary>
        /// Folder where the log file will be written
        /// </summary>
        public static string LogFolder { get; set; }

        /// <summary>
        /// When true, every Log method returns at once without touching the file.
        /// </summary>
        public static bool IsDisabled { get; set; }

        /// <summary>
        /// Get the full path to the log file
        /// </summary>
        public static string LogFilePath()
        {
            if (LogFolder == null)
            {
                return null;
            }
            // A relative LogFolder is resolved against the process's current directory.
            return Path.GetFullPath(Path.Combine(LogFolder, LogFileName));
        }

        /// <summary>
        /// Delete the log file from the log folder
        /// </summary>
        public static void DeleteLog()
        {
            // Any failure, such as a locked file or missing rights, is swallowed, so deleting
            // never throws.
            try
            {
                string sFileName = LogFilePath();
                if (string.IsNullOrEmpty(sFileName))
                {
                    return;
                }
                if (File.Exists(sFileName))
                {
                    File.Delete(sFileName);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Log request for debugging purposes
        /// </summary>
        /// <remarks>
        /// The details are appended only when given, so a bare URL logs without a trailing
        /// separator.
        /// Here the separator is ", data - ".
        /// </remarks>
        public static void LogRequest(string request, string requestDetails = null)
        {
            if (IsDisabled)
            {
                return;
            }
            // The lock covers opening, writing and closing, so one entry is complete before
            // another thread starts.
            lock (_lock)
            {
                StreamWriter logger = OpenLog();
                if (logger == null)
                {
                    return;
                }
                WriteStamp(logger);
                string s = $"Request: {request}";
                if (requestDetails != null)
                {
                    s += ", data - " + requestDetails;
                }
                // The joined line passes through HideSecrets before it is written.
                logger.WriteLine(HideSecrets(s));
                logger.Close();
            }
        }

        /// <summary>
        /// Log response for debugging purposes
        /// </summary>
        public static void LogResponse(int responseCode, string responseBody)
        {
            if (IsDisabled)
            {
                return;
            }
            lock (_lock)
            {
                StreamWriter logger = OpenLog();
                if (logger == null)
                {
                    return;
                }
                WriteStamp(logger);
                string s = $"Response: code {responseCode}";
                // An empty or null body logs only the code, for example "Response: code 404".
                if (!string.IsNullOrEmpty(responseBody))
                {
                    s += ", data - " + responseBody;
                }
                logger.WriteLine(HideSecrets(s));
                // The blank line separates one request and response pair from the next.
                logger.WriteLine();
                logger.Close();
            }
        }
        /// <summary>
        /// Log exception for debugging purposes
        /// </summary>
        public static void LogException(string name, string msg, string details = null)
        {
            if (IsDisabled)
            {
                return;
            }
            lock (_lock)
            {
                StreamWriter logger = OpenLog();
                if (logger == null)
                {
                    return;
                }
                WriteStamp(logger);
                logger.WriteLine("Exception encountered: {0}, {1}", name, HideSecrets(msg));
                if (details != null)
                {
                    logger.WriteLine("Exception details: " + HideSecrets(details));
                }
                logger.WriteLine();
                logger.Close();
            }
        }

        /// <summary>
        /// Log exception for debugging purposes
        /// </summary>
        public static void LogException(Exception ex)
        {
            if (IsDisabled)
            {
                return;
            }
            lock (_lock)
            {
                StreamWriter logger = OpenLog();
                if (logger == null)
                {
                    return;
                }
                WriteStamp(logger);
                // Writes type, message and target method on one line; the stack trace is not written.
                WriteException(logger, ex);
                // The exception chain is walked to its end, writing each inner exception on its
                // own line labelled "Inner exception".
                Exception inner = ex.InnerException;
                while (inner != null)
                {
                    WriteException(logger, inner, true);
                    inner = inner.InnerException;
                }
                logger.WriteLine();
                logger.Close();
            }
        }

        /// <summary>
        /// Log generic message for debugging purposes
        /// </summary>
        public static void LogMsg(string msg, string details = null)
        {
            if (IsDisabled)
            {
                return;
            }
            lock (_lock)
            {
                StreamWriter logger = OpenLog();
                if (logger == null)
                {
                    return;
                }
                WriteStamp(logger);
                // Without details only the message is written. Otherwise the two are joined as
                // "msg: details".
                if (string.IsNullOrEmpty(details))
                {
                    logger.WriteLine(msg);
                }
                else
                {
                    logger.WriteLine("{0}: {1}", msg, details);
                }
                logger.WriteLine();
                logger.Close();
            }
        }

        /// <summary>
        /// Every entry starts with this header line, giving the process id, managed thread id and
        /// local time.
        /// </summary>
        private static void WriteStamp(StreamWriter logger)
        {
            logger.WriteLine("Process {0} Thread {1}, {2}",
                Process.GetCurrentProcess().Id, Thread.CurrentThread.ManagedThreadId, DateTime.Now);
        }

        /// <summary>
        /// TargetSite may be null, in which case the "At" part is left blank.
        /// </summary>
        private static void WriteException(StreamWriter logger, Exception ex, bool isInner = false)
        {
            string sHead = isInner ? "Inner exception" : "Exception encountered";
            logger.WriteLine("{0}: {1}, {2} At {3}",
                sHead, ex.GetType().FullName, ex.Message, ex.TargetSite);
        }

        /// <summary>
        /// Returns an open writer in append mode with AutoFlush on, or null when no folder is set,
        /// the folder cannot be created, or the file stays unavailable.
        /// </summary>
        private static StreamWriter OpenLog()
        {
            string fileName;
            StreamWriter logger;
            try
            {
                fileName = LogFilePath();
                if (string.IsNullOrEmpty(fileName))
                {
                    return null;
                }
                string dir = Path.GetDirectoryName(fileName);
                // A missing log folder is created on first use.
                if (!string.IsNullOrEmpty(dir) && !Directory.Exists(dir))
                {
                    Directory.CreateDirectory(dir);
                }
            }
            catch
            {
                return null;
            }
            logger = null;
            int nRetries = 0;
            // Opening is retried at one-second intervals. After the first failure and four
            // retries, for five attempts in all, the loop gives up and null is returned.
            while (logger == null)
            {
                try
                {
                    logger = File.AppendText(fileName);
                    logger.AutoFlush = true;
                }
                catch
                {
                    if (nRetries > 3)
                    {
                        break;
                    }
                    ++nRetries;
                    Thread.Sleep(1000);
                }
            }
            return logger;
        }

        /// <summary>
        /// This single lock is shared by every writer method.
        /// </summary>
        private static readonly object _lock = new object();
    }
}
