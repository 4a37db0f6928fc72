/*
 * Resolves where the SDK's logs live and manages files in that folder. GetLogFilePath, called
 * while a configuration applies its options, keeps a rooted path as given and otherwise falls back
 * to a folder under LocalApplicationData, first trying to copy an existing file from the
 * ApplicationData location. An instance remembers the configured path so ClearLocalStorage can
 * delete it, the log files beside it and the emptied folders, and SaveOfflineLicense writes a
 * serialized License to a chosen file.
 */
using SoldeRo.Utils;
using System;
using System.IO;

namespace SoldeRo
{
    internal class LogFileRepository
    {
        private static readonly string _defaultDir = "SoldeRo";
        private readonly string _logFilePath;

        /// <summary>
        /// Log file path
        /// A rooted path is returned as given. Anything else, including a relative path, is
        /// replaced by the default folder under LocalApplicationData.
        /// </summary>
        /// <param name="logFilePath"></param>
        /// <returns></returns>
        public static string GetLogFilePath(string logFilePath = null)
        {
            if (!string.IsNullOrEmpty(logFilePath) && Path.IsPathRooted(logFilePath))
            {
                return logFilePath;
            }

            logFilePath = GetAbsoluteLogPath();
            // Copying from the old location is tried only when the new path does not already exist
            // as a file.
            if (!File.Exists(logFilePath))
            {
                // Any failure while copying or clearing is swallowed, so resolving the path never
                // throws and the new path is returned either way.
                try
                {
                    string oldLogFilePath = GetOldLogPath();
                    if (File.Exists(oldLogFilePath))
                    {
                        GetParentDirAndEnsureExists(logFilePath);
                        File.Copy(oldLogFilePath, logFilePath);
                        // After a successful copy, the old file and its folder are removed through
                        // the same routine the instance uses for its own storage.
                        ClearLocalStorage(oldLogFilePath);
                    }
                }
                catch
                {
                    // Move old to new failed
                }
            }

            return logFilePath;
        }

        /// <summary>
        /// The config is passed by ref, but only its LogFilePath is read, once, here; later changes
        /// to the config are not seen.
        /// </summary>
        public LogFileRepository(ref ManagementConfiguration config)
        {
            _logFilePath = config.LogFilePath;
        }

        /// <summary>
        /// Clear Log file
        /// </summary>
        public void ClearLocalStorage()
        {
            ClearLocalStorage(_logFilePath);
        }

        /// <summary>
        /// Deletes the file, has Logger delete its log, removes any files named Logger.LogFileName
        /// in the same directory, then tries to delete that directory and, when the parent is named
        /// _defaultDir, the parent too.
        /// </summary>
        private static void ClearLocalStorage(string licenseFilePath)
        {
            var fileInfo = new FileInfo(licenseFilePath);
            var dir = fileInfo.Directory;
            if (fileInfo.Exists)
            {
                fileInfo.Delete();
            }

            Logger.DeleteLog();
            // A missing directory ends the cleanup after the file and logger steps.
            if (!dir.Exists)
            {
                return;
            }

            foreach (var f in dir.GetFiles(Logger.LogFileName))
            {
                f.Delete();
            }

            // Directory.Delete without recursion throws IOException when anything remains, and the
            // catch below leaves such a folder in place.
            try
            {
                var parent = dir.Parent;
                dir.Delete();
                if (parent.Name == _defaultDir)
                {
                    parent.Delete();
                }
            }
            catch (IOException)
            {
                // directory not empty or locked, leave it be
            }
        }

        private static string GetParentDirAndEnsureExists(string filePath)
        {
            var parent = Path.GetDirectoryName(filePath);
            // A bare file name has no directory part, so nothing is created and an empty or null
            // value is returned.
            if (!string.IsNullOrEmpty(parent) && !Directory.Exists(parent))
            {
                Directory.CreateDirectory(parent);
            }

            return parent;
        }

        private static string GetAbsoluteLogPath()
        {
            var logDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
            return Path.Combine(logDir, _defaultDir);
        }

        private static string GetOldLogPath()
        {
            var logDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
            return Path.Combine(logDir, _defaultDir);
        }

        public void SaveOfflineLicense(License licenseData, string filePath)
        {
            // @path - is a path to file
            if (!string.IsNullOrEmpty(filePath))
            {
                GetParentDirAndEnsureExists(filePath);
                // convert to json, written to the file as Base64 text
#pragma warning disable CA2100 // Review SQL queries for security vulnerabilities
                using (var writer = new StreamWriter(filePath, false))
                {
                    writer.Write(Serializer.Serialize<License>(licenseData, true));
                }
#pragma warning restore CA2100 // Review SQL queries for security vulnerabilities
            }
        }
    }
}
