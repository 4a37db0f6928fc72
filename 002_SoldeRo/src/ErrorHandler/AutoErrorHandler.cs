using System;
using System.Collections.Generic;
using SoldeRo;

namespace SoldeRo.ErrorHandler
{
    /// <summary>
    /// Maps server error codes to exception types. Each exception type needs a constructor that
    /// takes a single message string.
    /// </summary>
    /// <remarks>
    /// The other part's copy of this class worked this way instead:
    /// Maps the server's error type string to an exception class and fills the instance from the
    /// DTO's properties by reflection.
    /// </remarks>
    abstract class AutoErrorHandler : BaseErrorHandler
    {
        protected readonly Dictionary<string, Type> _errorCodeToExceptionDictionary =
            new Dictionary<string, Type>();

        // Subclasses fill the map in their constructors; a duplicate key makes Dictionary.Add
        // throw.
        protected AutoErrorHandler() : base() { }

        public override void HandleError(Dto.ErrorDto detailedError)
        {
            BaseCheck(detailedError);

            // BaseCheck has already thrown for a null ErrorCode, so the lookup key is never null
            // here.
            if (!_errorCodeToExceptionDictionary.ContainsKey(detailedError.ErrorCode))
            {
                HandleUnknownError(detailedError);
            }
            else
            {
                var exceptionType = _errorCodeToExceptionDictionary[detailedError.ErrorCode];
                var instance = (SoldeRoException)Activator.CreateInstance(exceptionType,
                    new string[] { detailedError.FormattedMessage() });
                // Always throws here; callers never get control back for a mapped error.
                throw instance;
            }

            // From the other part's copy of this method, which copied the DTO's properties onto
            // the exception by reflection (this one passes only the formatted message):
            // A null or unlisted type goes to the generic path, which throws a plain Exception.
            // Mapped exception types need a (string, Exception) constructor; without one
            // this returns null and Invoke fails.
            // Only properties that exist on the exception type are copied across; the rest
            // stay in propertyNames.
            // Copied properties are removed so that only the unmatched ones are added to
            // Data below.
            // When Data was already filled, a second instance is made with the first one
            // as its inner exception.
            // Leftover DTO properties go into the exception's Data dictionary under their own
            // names.
        }
    }
}
