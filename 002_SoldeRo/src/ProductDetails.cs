using System;
using System.Runtime.InteropServices;
using SoldeRo.Dto;

namespace SoldeRo
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("4D614CC9-B1F4-3849-9B8F-A4432990EF95")]
    [Serializable]
    public class ProductDetails : IProductDetails
    {
        /// <summary>
        /// A default instance has no trial, a zero trial period and Invalid authorization until it
        /// is built from a response.
        /// </summary>
        public ProductDetails()
        {
            IsTrialAllowed = false;
            TrialPeriod = 0;
            AuthorizationType = AuthorizationMethod.Invalid;
        }

        internal ProductDetails(ProductDetailsResponseDto response)
        {
            ProductName = response.ProductName;
            ProductCode = response.ProductCode;
            IsTrialAllowed = response.IsTrialAllowed;
            TrialPeriod = response.TrialPeriod;
            // Only the exact, case-sensitive strings "license-key" and "user" map to a method.
            // Anything else, including null, gives Invalid.
            if (response.AuthorizationMethod == "license-key")
            {
                AuthorizationType = AuthorizationMethod.KeyBased;
                return;
            }
            if (response.AuthorizationMethod == "user")
            {
                AuthorizationType = AuthorizationMethod.UserBased;
                return;
            }
            AuthorizationType = AuthorizationMethod.Invalid;
        }

        public string ProductName { get; private set; }
        public string ProductCode { get; private set; }
        public bool IsTrialAllowed { get; private set; }
        public UInt32 TrialPeriod { get; private set; }
        public AuthorizationMethod AuthorizationType { get; private set; }
    }
}
