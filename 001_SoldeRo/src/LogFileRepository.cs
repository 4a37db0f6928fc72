using SoldeRo.Util;
using Newtonsoft.Json;
using System;
using System.IO;

namespace SoldeRo
{
    class LogFileRepository
    {
        /// <summary>
        /// Log file path
        /// </summary>
        /// <param name="logFilePath"></param>
        /// <returns></returns>
        public static string GetLogFilePath(string logFilePath = null)
        {
            // Only null takes this path; an empty string is returned as it is.
            if (null == logFilePath)
            {
                return Path.GetFileName(string.Empty); //Default log file and cache location
            }
            return logFilePath;
        }

        /// <summary>
        /// Clear Log file
        /// </summary>
        public void ClearLocalStorage()
        {
            // Recreating the file truncates it; does nothing when no management configuration or
            // path is set.
            var logFilePath = Configuration.Management?.logFilePath;
            if (null == logFilePath)
            {
                return;
            }
            using (var file = File.CreateText(logFilePath))
            {
                file.WriteAsync("");
            }
        }

        // @path - is a path to file
        public void SaveOfflineLicense(License licenseData, string filePath)
        {
            ValidationUtil.CheckNotEmpty(licenseData.LicenseKey, "License key not found");
            ValidationUtil.CheckNotEmpty(licenseData.Signature, "License signature not found");

            // convert to json
            try
            {
                string json = JsonConvert.SerializeObject(licenseData);
#pragma warning disable CA2100 // Review SQL queries for security vulnerabilities
                File.WriteAllText(filePath == null ? Configuration.Management.logFilePath : filePath, json);
#pragma warning restore CA2100 // Review SQL queries for security vulnerabilities
            }
            catch (IOException e)
            {
                // Only IOException is wrapped; other failures, such as access denied, pass through
                // unchanged.
                throw new Exception("Error offline license while writing file: " + e.Message);
            }
        }
    }
}
