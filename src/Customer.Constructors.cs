/*
 * Maps a customer DTO onto the public Customer object field by field, turning each label into a
 * CustomerLabel.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using SoldeRo.Dto;

namespace SoldeRo
{
    public partial class Customer : ICustomer
    {
        public Customer() { }
        
        internal Customer(CustomerDto customer)
        {
            ID = customer.Id;
            Company = customer.Company;
            TotalOrders = customer.TotalOrders;
            TotalLicenses = customer.TotalLicenses;
            // When the DTO has no labels, Labels stays null instead of becoming an empty array.
            if (customer.Labels!=null)
            {
                var labels = new List<CustomerLabel>();
                foreach (var label in customer.Labels)
                {
                    labels.Add(new CustomerLabel(label));
                }
                Labels = labels.ToArray();
            }
            Email = customer.Email;
            FirstName = customer.FirstName;
            LastName = customer.LastName;
            CompanyName = customer.CompanyName;
            Phone = customer.Phone;
            Reference = customer.Reference;
            Address = customer.Address;
            Postcode = customer.Postcode;
            City = customer.City;
            Country = customer.Country;
            State = customer.State;
            // AllLabelNames and LabelIds copy the DTO's raw label data alongside the Labels
            // objects built above.
            AllLabelNames = customer.ClabelsAll;
            // A missing license user becomes 0, so 0 means the customer has no linked license
            // user. A value such as 42 is cast to uint and stored as 42.
            LicenseUserID = customer.LicenseUser == null ? 0 : (uint)customer.LicenseUser;
            LabelIds = customer.Clabels;
            Metadata = customer.Metadata;
            
        }
    }
}
