using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// The class that represents an Order object from SoldeRo
    /// </summary>
    [ComVisible(true)]
    [Guid("1BB78A24-24D5-447E-AD72-6D33082BFB9B")]
    [ClassInterface(ClassInterfaceType.None)]
    [Serializable]
    public class Order : IOrder
    {
        /// <summary>
        /// Unique id of the order. Assigned by SoldeRo.
        /// </summary>
        public ulong Id { get; }
        /// <summary>
        /// Unique id of the company. Assigned by SoldeRo.
        /// </summary>
        public uint Company { get; }
        /// <summary>
        /// A Customer who made the order.
        /// </summary>
        public Customer Customer { get; set; }
        /// <summary>
        /// Time when order was created.
        /// </summary>
        public DateTime CreatedAt { get; }
        /// <summary>
        /// Time of the last order update.
        /// </summary>
        public DateTime UpdatedAt { get; }
        /// <summary>
        /// Store identifier of the order. It is passed through as a string.
        /// </summary>
        public string StoreId { set; get; }
        /// <summary>
        /// Type of order.
        /// Possible values are: "internet", "phone", "fax", 
        /// "retail", "upgrade", "special" and "maintenance".
        /// </summary>
        public string Type { set; get; }
        /// <summary>
        /// Test orders can be used for testing different features. 
        /// Test orders do not count against usage limits and do not contribute to accounting.
        /// </summary>
        public bool IsTest { set; get; }
        /// <summary>
        /// Trial orders are used for trial licensing.
        /// </summary>
        public bool IsTrial { set; get; }
        /// <summary>
        /// Order download id, by which all licenses of the order can be downloaded.
        /// </summary>
        public string DownloadID { set; get; }
        /// <summary>
        /// Language of the order's licenses, given as a string code such as "EN", the same way as
        /// in OrderDetails.
        /// </summary>
        public string Language { set; get; }
        /// <summary>
        /// Helps you identify the campaign that brought you the order.
        /// </summary>
        public string CampaignParams { set; get; }
        /// <summary>
        /// Prevent purchasing of a license on a virtual machine.
        /// </summary>
        public bool PreventVM { set; get; }
        /// <summary>
        /// Defines whether this order should be appended to an existing one that has the same order ID or not.
        /// </summary>
        public bool ShouldAppend { set; get; }
        /// <summary>
        /// A note for the merchant.
        /// </summary>
        public string Note { set; get; }
        /// <summary>
        /// Various metadata which can be stored in JSON format.
        /// </summary>
        public string Metadata { set; get; }
    }
}
