using SoldeRo.Dto;
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("131D87BF-B820-4213-8AD4-631FACB51937")]
    [Serializable]
    public class CustomerService : BaseService, ICustomerService
    {
        internal CustomerService() { }

        /// <summary>
        /// Returns null rather than an empty array when Count is 0; Count is the value the server
        /// reports.
        /// </summary>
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
        /// Null when Count is 0, as with ListCustomers.
        /// </summary>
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
        /// Null when Count is 0, as with ListCustomers.
        /// </summary>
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
        /// Returns a new object built from the reply; the account passed in is not updated. Null
        /// when the reply is empty.
        /// </summary>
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
        /// Null when the server reply is empty.
        /// </summary>
        public CustomerLabel EditCustomerLabel(CustomerLabel label)
        {
            var ret = _managementService.UpdateCustomerLabel(label);
            if (ret != null)
            {
                return new CustomerLabel(ret);
            }

            return null;
        }

        public CustomerAccount EditCustomerAccount(CustomerAccount account)
        {
            var ret = _managementService.UpdateCustomerAccount(account);
            if (ret != null)
            {
                return new CustomerAccount(ret);
            }

            return null;
        }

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
        /// Returns a fresh copy from the reply and leaves the argument as it was.
        /// </summary>
        public Customer EditCustomer(Customer customer)
        {
            var ret = _managementService.UpdateCustomer(customer);
            if (ret != null)
            {
                return new Customer(ret);
            }

            return null;
        }

        public void DeleteCustomerLabel(CustomerLabel label)
        {
            _managementService.DeleteCustomerLabel(label);
        }

        public void DeleteCustomerAccount(CustomerAccount account)
        {
            _managementService.DeleteCustomerAccount(account);
        }

        /// <summary>
        /// Only ids are sent, so neither the label nor the customer has to be loaded first.
        /// </summary>
        public void AddLabelToCustomer(uint labelId, ulong customerId)
        {
            var dto = new AddCustomerLabelDto
            {
                Customer = customerId,
                CustomerLabel = labelId
            };
            
            _managementService.AddLabelToCustomer(dto);
        }

        public void RemoveLabelFromCustomer(CustomerLabel label)
        {
            _managementService.RemoveCustomerLabel(label);
        }

        public Customer CreateCustomer(CreateCustomerDto dto)
        {
            var ret = _managementService.CreateCustomer(dto);
            if (ret != null)
            {
                return new Customer(ret);
            }

            return null;
        }

        public string DeleteCustomer(ulong customerId)
        {
            return _managementService.DeleteCustomer(customerId);
        }

        /// <summary>
        /// customerToMergeId goes in the request body, and customerId is passed on its own as the
        /// target.
        /// </summary>
        public string MergeCustomers(ulong customerId, ulong customerToMergeId)
        {
            var dto = new MergeCustomersDto(customerToMergeId);
            return _managementService.MergeCustomers(customerId, dto);
        }
    }
}
