/*
 * Builds product details either with neutral defaults or from a service response, mapping the
 * authorization method string to an enum.
 */
using System;
using System.Runtime.InteropServices;
using SoldeRo.Dto;

namespace SoldeRo
{
    public partial class ProductDetails : IProductDetails
    {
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
            // Matching is exact and case-sensitive. "license-key" gives KeyBased and "user" gives
            // UserBased. Any other value, including null or "License-Key", falls through to
            // Invalid.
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
    }
}
