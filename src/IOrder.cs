using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Order interface.
    /// </summary>
    [Guid("5931937E-D383-4DC9-AF40-540C1A272D87")]
    public interface IOrder
    {
        /// <summary>
        /// Order ID.
        /// </summary>
        ulong Id { get; }
        /// <summary>
        /// Company ID.
        /// </summary>
        uint Company { get; }
        /// <summary>
        /// Customer.
        /// </summary>
        Customer Customer { get; set; }
        /// <summary>
        /// Date of order creation.
        /// </summary>
        DateTime CreatedAt { get; }
        /// <summary>
        /// Date of last order update.
        /// </summary>
        DateTime UpdatedAt { get; }
        /// <summary>
        /// Store ID.
        /// </summary>
        string StoreId { get; set; }
        /// <summary>
        /// Order type.
        /// </summary>
        string Type { get; set; }
        /// <summary>
        /// Test order.
        /// </summary>
        bool IsTest { get; set; }
        /// <summary>
        /// Trial order.
        /// </summary>
        bool IsTrial { get; set; }
        /// <summary>
        /// Download ID.
        /// </summary>
        string DownloadID { get; set; }
        /// <summary>
        /// Language.
        /// </summary>
        string Language { get; set; }
        /// <summary>
        /// Campaign parameters.
        /// </summary>
        string CampaignParams { get; set; }
        /// <summary>
        /// Prevents virtual machines.
        /// </summary>
        bool PreventVM { get; set; }
        /// <summary>
        /// Append to an existing order.
        /// </summary>
        bool ShouldAppend { get; set; }
        /// <summary>
        /// Note.
        /// </summary>
        string Note { get; set; }
        /// <summary>
        /// Metadata.
        /// </summary>
        string Metadata { get; set; }
    }
}
