using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Order data sent when an order is created. This is the writable counterpart of Order: every
    /// property has a setter, while the identity and timestamp fields of Order are get-only. It is
    /// exposed to COM only through IOrderDetails.
    /// </summary>
    [ComVisible(true)]
    [Guid("7E8CCAE7-B3AD-37B6-BB2C-31E377BE8071")]
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    public partial class OrderDetails : IOrderDetails
    {
        /// <summary>
        /// Order ID. For example, "SS13-34344983"
        /// </summary>
        public string OrderID { get; set; }
        /// <summary>
        /// Helps you identify the campaign that brought you the order.
        /// </summary>
        public string CampaignParams { get; set; }
        /// <summary>
        /// Type of order.
        /// Possible values are: "internet", "phone", "fax", 
        /// "retail", "upgrade", "special" and "maintenance".
        /// </summary>
        public string Type { get; set; }
        /// <summary>
        /// Language of the license. For example, "EN".
        /// </summary>
        public string Language { get; set; }
        /// <summary>
        /// Download id by which all licenses of the order can be fetched, the same field as
        /// Order.DownloadID.
        /// </summary>
        public string DownloadID { get; set; }
        /// <summary>
        /// Set true if licenses from this order should be appended
        /// if they already exist.
        /// </summary>
        public bool ShouldAppend  { get; set; }
        /// <summary>
        /// Set true if the order is a test order.
        /// </summary>
        public bool IsTest { get; set; }
        /// <summary>
        /// Set true if the order is a trial order.
        /// </summary>
        public bool IsTrial { get; set; }
        /// <summary>
        /// Prevent purchacing of licenses of this order on a virtual machine.
        /// </summary>
        public bool PreventVM { get; set; }
    }
}
