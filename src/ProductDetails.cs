using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Product data used when a product is defined. This type uses AuthorizationType as an enum and
    /// TrialPeriod as unsigned days, while Product uses a string AuthorizationMethod and signed
    /// TrialDays, so moving values between the two needs conversion.
    /// </summary>
    [ComVisible(true)]
    [Guid("4D614CC9-B1F4-3849-9B8F-A4432990EF95")]
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    public partial class ProductDetails : IProductDetails
    {
        /// <summary>
        /// Display name of the product. ProductCode below is the identifier assigned by the user.
        /// </summary>
        public string ProductName { get; private set; }
        /// <summary>
        /// Unique id of the product. Assigned by the user.
        /// </summary>
        public string ProductCode { get; private set; }
        /// <summary>
        /// Set True if the trial license can be acquired.
        /// </summary>
        public bool IsTrialAllowed { get; private set; }
        /// <summary>
        /// Trial period of the product in days. 
        /// Not available if attribute is_trial_allowed is set to false.
        /// </summary>
        public UInt32 TrialPeriod { get; private set; }
        /// <summary>
        /// A string representing lock type of the license. Possible values are:
        /// "devicebased" - locking to a specific machine using hardware fingerprint.
        /// "userbased" - locking to a specific email address provided by the user.
        /// "concurrentbased" - all buyers have the same license key but only a limited 
        /// number of users (set by Concurrent user quantity) can use the software at the same time. 
        /// If a user quits the application in a normal fashion, the pooling license is released 
        /// for another user.
        /// "consumptionbased" - restricts the amount of features you can use instead 
        /// of restricting the time; therefore, each time you use a feature, 
        /// a number gets deducted from the total feature amount.
        /// </summary>
        public AuthorizationMethod AuthorizationType { get; private set; }
    }
}
