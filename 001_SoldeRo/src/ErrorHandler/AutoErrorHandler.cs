using SoldeRo.Dto;
using System;
using System.Collections.Generic;
using System.Linq;

namespace SoldeRo.ErrorHandler
{
    /// <summary>
    /// Maps the server's error type string to an exception class and fills the instance from the
    /// DTO's properties by reflection.
    /// </summary>
    internal abstract class AutoErrorHandler : BaseErrorHandler
    {
        protected readonly Dictionary<string, Type> _errorCodeToExceptionDictionary;

        public override void HandleError(ErrorDto detailedError)
        {
            BaseCheck(detailedError);

            // A null or unlisted type goes to the generic path, which throws a plain Exception.
            bool foundKnownError = detailedError.Type != null && _errorCodeToExceptionDictionary.ContainsKey(detailedError.Type);

            if (foundKnownError)
            {
                var type = _errorCodeToExceptionDictionary[detailedError.Type];
                var exceptionConstructorPropertyTypes = new Type[]
                {
                    typeof( string),
                    typeof(Exception)
                };

                Exception exception;
                var propertyNames = detailedError.GetPropertyNames()?.ToList();

                if (propertyNames != null && propertyNames.Count > 0)
                {
                    // Mapped exception types need a (string, Exception) constructor; without one
                    // this returns null and Invoke fails.
                    var exceptionConstructor = type.GetConstructor(exceptionConstructorPropertyTypes);
                    var exceptionParameters = new object[]
                    {
                        detailedError.ToString(),
                        new Exception(detailedError.ToString())
                    };
                    exception = (Exception)exceptionConstructor.Invoke(exceptionParameters);
                    // Only properties that exist on the exception type are copied across; the rest
                    // stay in propertyNames.
                    var exceptionPropertyNames = propertyNames
                        .Where(p => exception.GetType().GetProperty(p.PropertyName) != null)
                        .ToList();
                    foreach (var propertyName in exceptionPropertyNames)
                    {
                        var exceptionProperty = exception.GetType().GetProperty(propertyName.PropertyName);
                        exceptionProperty.SetValue(exception, propertyName.PropertyValue, null);
                    }

                    // Copied properties are removed so that only the unmatched ones are added to
                    // Data below.
                    foreach (var ignoredExceptionPropertyName in exceptionPropertyNames)
                    {
                        propertyNames.Remove(ignoredExceptionPropertyName);
                    }

                    // When Data was already filled, a second instance is made with the first one
                    // as its inner exception.
                    if (exception.Data.Count > 0)
                    {
                        exceptionParameters[1] = exception;
                        exception = (Exception)exceptionConstructor.Invoke(exceptionParameters);
                    }
                }
                else
                {
                    exception = (Exception)Activator.CreateInstance(type, detailedError.ToString());
                }


                // Leftover DTO properties go into the exception's Data dictionary under their own
                // names.
                if (propertyNames != null && propertyNames.Count > 0)
                {
                    var arguments = new object[1] { exception.Data };
                    var addMethod = exception.Data.GetType().GetMethod("Add", new Type[] { typeof(object), typeof(object) });

                    foreach (var propertyName in propertyNames)
                    {
                        addMethod.Invoke(arguments[0], new object[] { propertyName.PropertyName, propertyName.PropertyValue });
                    }
                }

                // Always throws here; callers never get control back for a mapped error.
                throw exception;
            }
            else
            {
                HandleUnknownError(detailedError);
            }
        }

        protected AutoErrorHandler()
        {
            // Subclasses fill the map in their constructors; a duplicate key makes Dictionary.Add
            // throw.
            _errorCodeToExceptionDictionary = new Dictionary<string, Type>();
        }
    }
}
