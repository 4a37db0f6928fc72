using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace SoldeRo.Utils
{
    /// <summary>
    /// Simple Logger sollution targeting local file.
    ///  by default log file path is instalation path/SoldeRoLog.txt
    /// </summary>
    internal class Logger
    {
        /// <summary>
        /// The log always uses this name inside LogFolder; only the folder can be changed.
        /// </summary>
        public const string LogFileName = "SoldeRoLog.txt";

        /// <summary>
        /// Masks the JSON value of any key ending in "password", whatever its case, for example
        /// "new_password". Escaped quotes inside the value are skipped over.
        /// </summary>
        private static readonly Regex SecretPattern = new Regex(@"""(\w*password)""\s*:\s*""(?:[^""\\]|\\.)*""", RegexOptions.IgnoreCase);

        /// <summary>
        /// Folder where the log file will be written
        /// </summary>           
        public static string LogFolder { get; set; }

        /// <summary>
        /// When true, every Log method returns at once and nothing is written.
        /// </summary>
        public static bool IsDisabled { get; set; }

        /// <summary>
        /// Combines the folder with the fixed file name; a null LogFolder throws here.
        /// </summary>
        public static string LogFilePath() => Path.Combine(LogFolder, LogFileName);

        public static void DeleteLog()
        {
            if (File.Exists(LogFilePath()))
            {
                File.Delete(LogFilePath());
            }
        }

        /// <summary>
        /// The details are appended after a colon only when given, so a bare URL logs without a
        /// trailing colon.
        /// </summary>
        public static void LogRequest(string request, string requestDetails = null)
        {
            if (IsDisabled)
            {
                return;
            }

            var jsonContent = new StringBuilder();
            if (requestDetails != null)
            {
                jsonContent.Append(":");
                jsonContent.Append(requestDetails);
            }
            LogMsg("request:" + request, jsonContent.ToString());
        }

        /// <summary>
        /// The colon is always added, even when the body is null or empty.
        /// </summary>
        public static void LogResponse(int responseCode, string responseBody)
        {
            if (IsDisabled)
            {
                return;
            }

            var jsonContent = new StringBuilder();
            jsonContent.Append(":");
            jsonContent.Append(responseBody);

            LogMsg("Response code:" + responseCode, jsonContent.ToString());
        }

        public static void LogException(string name, string msg, string details = null)
        {
            if (IsDisabled)
            {
                return;
            }

            LogMsg(name + ": " + msg, details);
        }

        public static void LogException(Exception ex)
        {
            if (IsDisabled)
            {
                return;
            }

            // Writes type, message and stack trace in a single entry.
            LogMsg("Error Details", "Type: " + ex.GetType() + ", Message: " + ex.Message + ", StackTrace: " + ex.StackTrace);
        }

        public static void LogMsg(string msg, string details = null)
        {
            if (IsDisabled)
            {
                return;
            }
            try
            {
                // Opens, appends and closes the file on every entry, so no handle stays open
                // between writes.
                using (StreamWriter sw = new StreamWriter(LogFilePath(), append: true))
                {
                    // Masking runs on both parts because request bodies and server replies can
                    // each carry password fields.
                    sw.WriteLine(DateTimeHelper.GetCurrentUTCDateTime() + ": " + HideSecrets(msg) + HideSecrets(details) + Environment.NewLine);
                }
            }
            catch (IOException io)
            {
                // Any IO failure is rethrown with a message about folder permissions, keeping the
                // original exception as the inner one.
                throw new IOException("Folder with permission to create,Read and Write needed", io);
            }
        }

        private static string HideSecrets(string text)
        {
            return text == null ? null : SecretPattern.Replace(text, "\"$1\":\"***\"");
        }
    }
}
