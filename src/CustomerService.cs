using SoldeRo.Dto;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    #region COM-Visible Customer Service

    /// <summary>
    /// Management service for customer
    /// </summary>
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("131D87BF-B820-4213-8AD4-631FACB51937")]
    [Serializable]
    public class CustomerService : BaseService, ICustomerService
    {
        internal CustomerService() { }

        /// <summary>
        /// Retrieves list of customers
        /// Returns null rather than an empty array when Count is 0; Count is the value the server
        /// reports.
        /// </summary>
        /// <param name="dto"> ListCustomersRequestDto </param>
        /// <param name="count"> out argument, total number of customers </param>
        public Customer[] ListCustomers(ListCustomersRequestDto dto, out uint Count)
        {
            var ret = _managementService.ListCustomers(dto, out Count);
            // Only Count decides what is returned, so the result can hold fewer items than Count
            // when results are paged.
            if (Count > 0)
            {
                var customers = new List<Customer>();
                foreach (var elem in ret)
                {
                    customers.Add(new Customer(elem));
                }

                return customers.ToArray();
            }

            return null;
        }

        /// <summary>
        /// Retrieves list of customer labels
        /// Null when Count is 0, as with ListCustomers.
        /// </summary>
        /// <param name="dto"> BaseListDto </param>
        /// <param name="count"> out argument, total number of labels </param>
        public CustomerLabel[] ListCustomerLabels(BaseListDto dto, out uint Count)
        {
            var ret = _managementService.ListCustomerLabels(dto, out Count);
            if (Count > 0)
            {
                var labels = new List<CustomerLabel>();
                foreach (var elem in ret)
                {
                    labels.Add(new CustomerLabel(elem));
                }

                return labels.ToArray();
            }

            return null;
        }

        /// <summary>
        /// Retrieves list of customer accounts
        /// Null when Count is 0, as with ListCustomers.
        /// </summary>
        /// <param name="dto"> BaseListDto </param>
        /// <param name="count"> out argument, total number of accounts </param>
        public CustomerAccount[] ListCustomerAccounts(BaseListDto dto, out uint Count)
        {
            var ret = _managementService.ListCustomerAccounts(dto, out Count);
            if (Count > 0)
            {
                var accounts = new List<CustomerAccount>();
                foreach (var elem in ret)
                {
                    accounts.Add(new CustomerAccount(elem));
                }

                return accounts.ToArray();
            }

            return null;
        }

        /// <summary>
        /// Creates new customer account
        /// Returns a new object built from the reply; the account passed in is not updated. Null
        /// when the reply is empty.
        /// </summary>
        /// <param name="account"> CustomerAccount</param>
        /// <returns> CustomerAccount </returns>
        public CustomerAccount CreateCustomerAccount(CustomerAccount account)
        {
            var ret = _managementService.CreateCustomerAccount(account);
            if (ret != null)
            {
                return new CustomerAccount(ret);
            }

            return null;
        }

        /// <summary>
        /// Edits customer label
        /// Null when the server reply is empty.
        /// </summary>
        /// <param name="label"> CustomerLabel </param>
        /// <returns> CustomerLabel </returns>
        public CustomerLabel EditCustomerLabel(CustomerLabel label)
        {
            var ret = _managementService.UpdateCustomerLabel(label);
            if (ret != null)
            {
                return new CustomerLabel(ret);
            }

            return null;
        }

        /// <summary>
        /// Edits customer account
        /// </summary>
        /// <param name="account"> CustomerAccount </param>
        /// <returns> CustomerAccount </returns>
        public CustomerAccount EditCustomerAccount(CustomerAccount account)
        {
            var ret = _managementService.UpdateCustomerAccount(account);
            if (ret != null)
            {
                return new CustomerAccount(ret);
            }

            return null;
        }

        /// <summary>
        /// Creates new customer label
        /// </summary>
        /// <param name="label"> CustomerLabel </param>
        /// <returns> CustomerLabel </returns>
        public CustomerLabel CreateCustomerLabel(CustomerLabel label)
        {
            var ret = _managementService.CreateCustomerLabel(label);
            if (ret != null)
            {
                return new CustomerLabel(ret);
            }

            return null;
        }

        /// <summary>
        /// Edits customer
        /// Returns a fresh copy from the reply and leaves the argument as it was.
        /// </summary>
        /// <param name="customer"> Customer </param>
        /// <returns> Customer </returns>
        public Customer EditCustomer(Customer customer)
        {
            var ret = _managementService.UpdateCustomer(customer);
            if (ret != null)
            {
                return new Customer(ret);
            }

            return null;
        }

        /// <summary>
        /// Deletes customer label
        /// </summary>
        /// <param name="label"> CustomerLabel </param>
        public void DeleteCustomerLabel(CustomerLabel label)
        {
            _managementService.DeleteCustomerLabel(label);
        }

        /// <summary>
        /// Deletes customer account
        /// </summary>
        /// <param name="account"> CustomerAccount </param>
        public void DeleteCustomerAccount(CustomerAccount account)
        {
            _managementService.DeleteCustomerAccount(account);
        }

        /// <summary>
        /// Adds label to a customer
        /// Only ids are sent, so neither the label nor the customer has to be loaded first.
        /// </summary>
        /// <param name="labelId"> Label ID </param>
        /// <param name="customerId"> Customer ID </param>
        public void AddLabelToCustomer(uint labelId, ulong customerId)
        {
            var dto = new AddCustomerLabelDto
            {
                Customer = customerId,
                CustomerLabel = labelId
            };
            
            _managementService.AddLabelToCustomer(dto);
        }

        /// <summary>
        /// Removes label from a customer
        /// Deletes only this customer's assignment of the label (label.ID, the assignment id on a
        /// label read from a customer); the label itself is kept.
        /// </summary>
        /// <param name="label"> CustomerLabel </param>
        public void RemoveLabelFromCustomer(CustomerLabel label)
        {
            _managementService.RemoveCustomerLabel(label);
        }

        /// <summary>
        /// Creates new license customer
        /// </summary>
        /// <param name="dto"> CreateCustomerDto </param>
        public Customer CreateCustomer(CreateCustomerDto dto)
        {
            var ret = _managementService.CreateCustomer(dto);
            if (ret != null)
            {
                return new Customer(ret);
            }

            return null;
        }

        /// <summary>
        /// Deletes customer
        /// </summary>
        /// <param name="customerId"> Customer ID </param>
        public string DeleteCustomer(ulong customerId)
        {
            return _managementService.DeleteCustomer(customerId);
        }

        /// <summary>
        /// Merges customers
        /// customerToMergeId goes in the request body, and customerId is passed on its own as the
        /// target.
        /// </summary>
        /// <param name="customerId"> Customer ID </param>
        /// <param name="customerToMergeId"> Customer to merge ID </param>
        public string MergeCustomers(ulong customerId, ulong customerToMergeId)
        {
            var dto = new MergeCustomersDto(customerToMergeId);
            return _managementService.MergeCustomers(customerId, dto);
        }
    }

    #endregion
}
