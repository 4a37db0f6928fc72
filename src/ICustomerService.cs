using System;
using System.Linq;
using SoldeRo.Dto;
using SoldeRo.Http;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Customer service interface.
    /// </summary>
    [Guid("57953C50-E2F4-4ABB-A681-C11D78CAE1F1")]
    public interface ICustomerService : IService
    {
        /// <summary>
        /// Lists existing customers.
        /// </summary>
        /// <param name="dto">List request.</param>
        /// <param name="count">[OUT] Total count.</param>
        /// <returns>List of customers.</returns>
        Customer[] ListCustomers(ListCustomersRequestDto dto, out uint count);

        /// <summary>
        /// Lists existing customer labels.
        /// </summary>
        /// <param name="dto">List request.</param>
        /// <param name="count">[OUT] Total count.</param>
        /// <returns>List of labels.</returns>
        CustomerLabel[] ListCustomerLabels(BaseListDto dto, out uint count);

        /// <summary>
        /// Lists existing customer accounts.
        /// </summary>
        /// <param name="dto">List request.</param>
        /// <param name="count">[OUT] Total count.</param>
        /// <returns>List of accounts.</returns>
        CustomerAccount[] ListCustomerAccounts(BaseListDto dto, out uint count);

        /// <summary>
        /// Creates a new customer account.
        /// </summary>
        /// <param name="account">Account DTO.</param>
        /// <returns>Created account, null if failed.</returns>
        CustomerAccount CreateCustomerAccount(CustomerAccount account);
        
        /// <summary>
        /// Edits provided customer account. 
        /// </summary>
        /// <param name="account">Account to edit.</param>
        /// <returns>Edited account.</returns>
        CustomerAccount EditCustomerAccount(CustomerAccount account);
           
        /// <summary>
        /// Edits provided label.
        /// </summary>
        /// <param name="label">Label to edit.</param>
        /// <returns>Edited label.</returns>
        CustomerLabel EditCustomerLabel(CustomerLabel label);
        
        /// <summary>
        /// Creates new customer label.
        /// </summary>
        /// <param name="label">New label.</param>
        /// <returns>Created customer label.</returns>
        CustomerLabel CreateCustomerLabel(CustomerLabel label);
        
        /// <summary>
        /// Deletes a customer label.
        /// </summary>
        /// <param name="label">Customer label to delete.</param>
        void DeleteCustomerLabel(CustomerLabel label);
        
        /// <summary>
        /// Deletes a customer accout.
        /// </summary>
        /// <param name="account">Customer account to delete.</param>
        void DeleteCustomerAccount(CustomerAccount account);
        
        /// <summary>
        /// Assigns provided label to customer.
        /// </summary>
        /// <param name="labelId">Label ID.</param>
        /// <param name="customerId">Customer ID.</param>
        void AddLabelToCustomer(uint labelId, ulong customerId);
        
        /// <summary>
        /// Removes assigned label from customer.
        /// </summary>
        /// <param name="label">Label to remove.</param>
        void RemoveLabelFromCustomer(CustomerLabel label);
        
        /// <summary>
        /// Edits provided customer.
        /// </summary>
        /// <param name="customer">Customer to edit.</param>
        /// <returns>Edited customer.</returns>
        Customer EditCustomer(Customer customer);
        
        /// <summary>
        /// Creates a new customer.
        /// </summary>
        /// <param name="dto">Customer to create.</param>
        /// <returns>Created customer.</returns>
        Customer CreateCustomer(CreateCustomerDto dto);
        
        /// <summary>
        /// Deletes provided customer.
        /// </summary>
        /// <param name="customerId">Customer to delete.</param>
        /// <returns>String with message.</returns>
        string DeleteCustomer(ulong customerId);
        
        /// <summary>
        /// Merges two customers.
        /// </summary>
        /// <param name="customerId">Customer that will remain.</param>
        /// <param name="customerToMergeId">Customer that will be merged to the remaining one and removed.</param>
        /// <returns>String with message.</returns>
        string MergeCustomers(ulong customerId, ulong customerToMergeId);
    }
}
