using System.Runtime.Serialization;

namespace SoldeRo.Dto;

/// <summary>
/// Request body for editing an order.
/// </summary>
[DataContract]
internal class UpdateOrderDto
{
    /// <summary>
    /// Copies the editable order fields. order.Customer must not be null, because its reference and
    /// ID are read.
    /// </summary>
    public UpdateOrderDto(Order order)
    {
        StoreId = order.StoreId;
        Type = order.Type;
        IsTest = order.IsTest;
        IsTrial = order.IsTrial;
        DownloadID = order.DownloadID;
        Language = order.Language;
        CampaignParams = order.CampaignParams;
        CustomerReference = order.Customer.Reference;
        // Customer ID 0 is omitted from the JSON because of EmitDefaultValue = false.
        Customer = order.Customer.ID;
    }

    /// <summary>
    /// Store ID.
    /// </summary>
    [DataMember(Name = "store_id", IsRequired = false, EmitDefaultValue = false)]
    public string StoreId { get; set; }

    /// <summary>
    /// Order type..
    /// </summary>
    [DataMember(Name = "type")]
    public string Type { get; set; }

    /// <summary>
    /// Is order test?
    /// </summary>
    [DataMember(Name = "is_test")]
    public bool? IsTest { get; set; }

    /// <summary>
    /// Is order trial?
    /// </summary>
    [DataMember(Name = "is_trial", IsRequired = false, EmitDefaultValue = false)]
    public bool? IsTrial { get; set; }

    /// <summary>
    /// Type, is_test and language are always written, as null when unset; the other fields are left
    /// out when null or default.
    /// </summary>
    [DataMember(Name = "download_id", IsRequired = false, EmitDefaultValue = false)]
    public string DownloadID { get; set; }

    [DataMember(Name = "language")]
    public string Language { get; set; }

    [DataMember(Name = "campaign_params", IsRequired = false, EmitDefaultValue = false)]
    public string CampaignParams { get; set; }

    [DataMember(Name = "customer_reference", IsRequired = false, EmitDefaultValue = false)]
    public string CustomerReference { get; set; }

    [DataMember(Name = "customer", IsRequired = false, EmitDefaultValue = false)]
    public ulong Customer { get; set; }
}
