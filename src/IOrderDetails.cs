using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Order details interface.
    /// </summary>
    [Guid("6ABC19B9-E943-493B-BF6F-53BA388D96E8")]
    public interface IOrderDetails
    {
        /// <summary>
        /// Order ID.
        /// </summary>
        string OrderID { get; set; }
        /// <summary>
        /// Campaign parameters.
        /// </summary>
        string CampaignParams { get; set; }
        /// <summary>
        /// Order type.
        /// </summary>
        string Type { get; set; }
        /// <summary>
        /// Language.
        /// </summary>
        string Language { get; set; }
        /// <summary>
        /// Download ID.
        /// </summary>
        string DownloadID { get; set; }
        /// <summary>
        /// Append to an existing order.
        /// </summary>
        bool ShouldAppend { get; set; }
        /// <summary>
        /// Test order.
        /// </summary>
        bool IsTest { get; set; }
        /// <summary>
        /// Trial order.
        /// </summary>
        bool IsTrial { get; set; }
        /// <summary>
        /// Prevents virtual machines.
        /// </summary>
        bool PreventVM { get; set; }
    }
}
