/*
 * Base for handlers that turn an error code into an exception through a code-to-type map that
 * subclasses fill. HandleError runs BaseCheck first, so a null error, a foreign status or a
 * missing code throws before the map is read; codes not in the map go to HandleUnknownError.
 */
using System;
using System.Collections.Generic;
using SoldeRo;

namespace SoldeRo.ErrorHandler
{
    abstract class AutoErrorHandler : BaseErrorHandler
    {
        protected readonly Dictionary<string, Type> _errorCodeToExceptionDictionary =
            new Dictionary<string, Type>();

        // Subclasses fill the map in their constructors; a repeated key replaces the earlier
        // entry.
        protected AutoErrorHandler() : base() { }

        public override void HandleError(Dto.ErrorDto detailedError)
        {
            BaseCheck(detailedError);

            if (!_errorCodeToExceptionDictionary.ContainsKey(detailedError.ErrorCode))
            {
                HandleUnknownError(detailedError);
            }
            else
            {
                var exceptionType = _errorCodeToExceptionDictionary[detailedError.ErrorCode];
                // The string array is used as the constructor argument list, so each mapped type
                // needs a public constructor that takes one string.
                var instance = (SoldeRoException)Activator.CreateInstance(exceptionType,
                    new string[] { detailedError.FormattedMessage() });
                throw instance;
            }

        }
    }
}
