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
    internal partial class Logger
    {
        /// <summary>
        /// Masks the JSON value of any key ending in "password", whatever its case, for example
        /// "new_password". Escaped quotes inside the value are skipped over.
        /// </summary>
        private static readonly Regex SecretPattern = new Regex(@"""(\w*password)""\s*:\s*""(?:[^""\\]|\\.)*""", RegexOptions.IgnoreCase);

        // Applied to logged requests and responses, because request bodies and server replies can
        // each carry password fields.
        private static string HideSecrets(string text)
        {
            return text == null ? null : SecretPattern.Replace(text, "\"$1\":\"***\"");
        }
    }
}
