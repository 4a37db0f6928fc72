/*
 * Builds an order update request from an Order by copying its order fields and taking the customer
 * reference and ID from order.Customer, which is dereferenced and so must not be null.
 */
using System.Runtime.Serialization;

namespace SoldeRo.Dto;

internal partial class UpdateOrderDto
{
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
        Customer = order.Customer.ID;
    }
}
