/*
 * Maps the error codes of 400 replies to exception types, and AutoErrorHandler turns them into
 * thrown exceptions. In a chained assignment every key gets the same type, because each assignment
 * yields the value it assigned, so unknown_product and unknown_product_code both give
 * ProductNotFoundException.
 */
using System.Net;

namespace SoldeRo.ErrorHandler
{
    class HttpBadRequestErrorHandler : AutoErrorHandler
    {
        public HttpBadRequestErrorHandler() : base()
        {
            _errorCodeToExceptionDictionary["version_not_found"] = typeof(AppVersionNotFoundException);
            _errorCodeToExceptionDictionary["license_not_found"] = typeof(LicenseNotFoundException);
            _errorCodeToExceptionDictionary["unknown_product"] =
            _errorCodeToExceptionDictionary["unknown_product_code"] = typeof(ProductNotFoundException);

            _errorCodeToExceptionDictionary["missing_headers"] = typeof(ConfigurationException);
            _errorCodeToExceptionDictionary["license_key_required"] =
            _errorCodeToExceptionDictionary["license_key_or_license_user_required"] =
            _errorCodeToExceptionDictionary["missing_parameters"] = typeof(SoldeRoException);
            // All five codes in this chain map to ConfigurationException.
            _errorCodeToExceptionDictionary["missing_hardware_id"] =
            _errorCodeToExceptionDictionary["authorization_missing_params"] =
            _errorCodeToExceptionDictionary["authorization_invalid_headers"] =
            _errorCodeToExceptionDictionary["hmac_required"] =
            _errorCodeToExceptionDictionary["invalid_api_key"] = typeof(ConfigurationException);

            _errorCodeToExceptionDictionary["unsupported_product_feature"] = typeof(InvalidLicenseFeatureException);

            _errorCodeToExceptionDictionary["change_password_not_allowed"] = typeof(PasswordChangeNotAllowedException);
            // This line runs after the chain that maps missing_parameters to SoldeRoException, so
            // the key ends up mapped to MissingParametersException.
            _errorCodeToExceptionDictionary["missing_parameters"] = typeof(MissingParametersException);
        }

        public override bool CanHandle(HttpStatusCode statusCode)
        {
            // For any other status, BaseCheck throws ArgumentException before the map is read.
            return statusCode == HttpStatusCode.BadRequest;
        }
    }
}
