using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// The class that represents an Order object from SoldeRo
    /// </summary>
    public partial class Order : IOrder
    {
        /// <summary>
        /// Unique id of the order. Assigned by SoldeRo.
        ///  The unique numeric identifier for the order in SoldeRo.
        /// </summary>
        public ulong Id { get; }
        /// <summary>
        /// Unique id of the company. Assigned by SoldeRo.
        /// Read-only, set only from a service record; new local orders leave it at zero.
        /// </summary>
        public uint Company { get; }
        /// <summary>
        /// A Customer who made the order.
        /// Customer object, <see cref="Customer"/>.
        /// </summary>
        public Customer Customer { get; set; }
        /// <summary>
        /// Time when order was created.
        /// Both timestamps are only filled from a service record and stay DateTime.MinValue on
        /// locally built orders.
        /// </summary>
        public DateTime CreatedAt { get; }
        /// <summary>
        /// Time of the last order update.
        /// </summary>
        public DateTime UpdatedAt { get; }
        /// <summary>
        /// Store identifier of the order. It is passed through as a string.
        /// Store ID serves as id in your own system. (Think of a store or webshop). Useful when linking additional order information in your local system to a SoldeRo’s order.
        /// </summary>
        public string StoreId { set; get; }
        /// <summary>
        /// Type of order.
        /// Possible values are: "internet", "phone", "fax", 
        /// "retail", "upgrade", "special" and "maintenance".
        /// Optional type classification, usually "normal".
        /// </summary>
        public string Type { set; get; }
        /// <summary>
        /// Test orders can be used for testing different features. 
        /// Test orders do not count against usage limits and do not contribute to accounting.
        /// Marks order as a test.
        /// </summary>
        public bool IsTest { set; get; }
        /// <summary>
        /// Trial orders are used for trial licensing.
        /// Marks the order as a trial for required externally defined products.
        /// </summary>
        public bool IsTrial { set; get; }
        /// <summary>
        /// Order download id, by which all licenses of the order can be downloaded.
        /// Filled from the service record; not set by the public constructors.
        /// </summary>
        public string DownloadID { set; get; }
        /// <summary>
        /// Language of the order's licenses, given as a string code such as "EN", the same way as
        /// in OrderDetails.
        /// Defines order language.
        /// </summary>
        public string Language { set; get; }
        /// <summary>
        /// Helps you identify the campaign that brought you the order.
        /// Copied as-is from the service record; not set by the public constructors.
        /// </summary>
        public string CampaignParams { set; get; }
        /// <summary>
        /// Prevent purchasing of a license on a virtual machine.
        /// Marks the order as refusing virtual machines (VMware, Hyper-V, ..).
        /// </summary>
        public bool PreventVM { set; get; }
        /// <summary>
        /// Defines whether this order should be appended to an existing one that has the same order ID or not.
        /// Internal variable.
        /// </summary>
        public bool ShouldAppend { set; get; }
        /// <summary>
        /// A note for the merchant.
        /// Order-related notes.
        /// </summary>
        /// <remarks>
        /// External notes are visible in customer's and reseller's account.
        /// </remarks>
        public string Note { set; get; }
        /// <summary>
        /// Various metadata which can be stored in JSON format.
        /// Metadata.
        /// </summary>
        public string Metadata { set; get; }
    }
}
