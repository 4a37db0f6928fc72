using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using SoldeRo.Dto;

namespace SoldeRo
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    [Guid("D6EED0F6-1E63-404D-98D7-9BD7E9ED01E6")]
    [Serializable]
    public class Customer : ICustomer
    {
        public Customer() { }
        
        /// <summary>
        /// Copies a server reply; settable fields can then be changed and the object passed back to
        /// EditCustomer.
        /// </summary>
        internal Customer(CustomerDto customer)
        {
            ID = customer.Id;
            Company = customer.Company;
            TotalOrders = customer.TotalOrders;
            TotalLicenses = customer.TotalLicenses;
            // Labels stays null, not empty, when the reply has no labels.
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
            AllLabelNames = customer.ClabelsAll;
            // A missing license user is stored as 0, so 0 means none.
            LicenseUserID = customer.LicenseUser == null ? 0 : (uint)customer.LicenseUser;
            LabelIds = customer.Clabels;
            Metadata = customer.Metadata;
            
        }
        
        #region Properties
        /// <summary>
        /// Customer ID.
        /// </summary>
        [DataMember(Name = "id", IsRequired = false, EmitDefaultValue = false)]
        public ulong ID { get; }

        /// <summary>
        /// Total number of customer's orders.
        /// </summary>
        [DataMember(Name = "total_orders", IsRequired = false, EmitDefaultValue = false)]
        public uint TotalOrders { get; }

        /// <summary>
        /// Total number of customer's licenses.
        /// </summary>
        [DataMember(Name = "total_licenses", IsRequired = false, EmitDefaultValue = false)]
        public uint TotalLicenses { get; }

        /// <summary>
        /// Full label objects, as opposed to LabelIds, which holds only the ids.
        /// </summary>
        [DataMember(Name = "labels", IsRequired = false, EmitDefaultValue = false)]
        public CustomerLabel[] Labels { get; }

        /// <summary>
        /// Customer's email.
        /// </summary>
        [DataMember(Name = "email", IsRequired = false, EmitDefaultValue = false)]
        public string Email { get; set; }

        /// <summary>
        /// Customer's first name.
        /// </summary>
        [DataMember(Name = "first_name", IsRequired = false, EmitDefaultValue = false)]
        public string FirstName { get; set; }

        
        /// <summary>
        /// Customer's last name.
        /// </summary>
        [DataMember(Name = "last_name", IsRequired = false, EmitDefaultValue = false)]
        public string LastName { get; set; }

        /// <summary>
        /// Customer's company name.
        /// </summary>
        [DataMember(Name = "company_name", IsRequired = false, EmitDefaultValue = false)]
        public string CompanyName { get; set; }

        /// <summary>
        /// Customer's phone number.
        /// </summary>
        [DataMember(Name = "phone", IsRequired = false, EmitDefaultValue = false)]
        public string Phone { get; set; }

        /// <summary>
        /// Arbitrary string that represents customer in the customer account.
        /// </summary>
        [DataMember(Name = "reference", IsRequired = false, EmitDefaultValue = false)]
        public string Reference { get; set; }

        /// <summary>
        /// Customer's address.
        /// </summary>
        [DataMember(Name = "address", IsRequired = false, EmitDefaultValue = false)]
        public string Address { get; set;}

        /// <summary>
        /// Customer's postcode.
        /// </summary>
        [DataMember(Name = "postcode", IsRequired = false, EmitDefaultValue = false)]
        public string Postcode { get; set; }

        /// <summary>
        /// Customer's city.
        /// </summary>
        [DataMember(Name = "city", IsRequired = false, EmitDefaultValue = false)]
        public string City { get; set; }

        /// <summary>
        /// Customer's country.
        /// </summary>
        [DataMember(Name = "country", IsRequired = false, EmitDefaultValue = false)]
        public string Country { get; set; }

        /// <summary>
        /// Customer's state.
        /// </summary>
        [DataMember(Name = "state", IsRequired = false, EmitDefaultValue = false)]
        public string State { get; set; }

        /// <summary>
        /// Comma-separated string with all names connected to a given customer.
        /// </summary>
        [DataMember(Name = "clabels_all", IsRequired = false, EmitDefaultValue = false)]
        public string AllLabelNames { get; }

        /// <summary>
        /// Company ID.
        /// </summary>
        [DataMember(Name = "company", IsRequired = false, EmitDefaultValue = false)]
        public uint Company { get; }

        /// <summary>
        /// License user ID associated with this customer.
        /// </summary>
        [DataMember(Name = "license_user", IsRequired = false, EmitDefaultValue = false)]
        public uint LicenseUserID { get; }

        /// <summary>
        /// Labels connected to customer account.
        /// </summary>
        [DataMember(Name = "clabels", IsRequired = false, EmitDefaultValue = false)]
        public uint[] LabelIds { get; }

        /// <summary>
        /// Raw metadata text as sent by the server; list requests ask for it by default through
        /// BaseListDto.IncludeMetadataString.
        /// </summary>
        [DataMember(Name = "metadata_string", IsRequired = false, EmitDefaultValue = false)]
        public string Metadata { get; set; }
        #endregion
    }
}
