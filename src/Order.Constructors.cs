using System;
using SoldeRo.Dto;

namespace SoldeRo
{
    /// <summary>
    /// Order class serves as a conveniance object to build create an order on the remote server.
    /// It ties in the details and deals with any necessary conversions to prepare for any network traffic.
    /// </summary>
    [Serializable]
    [System.Runtime.InteropServices.Guid("1BB78A24-24D5-447E-AD72-6D33082BFB9B")]
    [System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComVisible(true)]
    public partial class Order : IOrder
    {
        /// <summary>
        /// A parameterless order behaves as a new order: the empty store id leads to a generated id
        /// and no appending.
        /// </summary>
        public Order() : this(string.Empty)
        {
        }

        /// <param name="storeID">The development studio’s unique id present in the event if this is a further order for the same entitlement.
        /// Leave empty if you are initializing a new order.</param>
        /// <param name="customer">reference to <see cref="Customer"/> object. Leave blank if you want to define a new customer instead.</param>
        public Order(string storeID, Customer customer = null)
        {
            // An empty or null store id means a new order, so a fresh Guid in "D" format
            // (hyphenated, no braces) is used and ShouldAppend is false; a given id marks a
            // further order for the same entitlement.
            if (string.IsNullOrEmpty(storeID))
            {
                StoreId = System.Guid.NewGuid().ToString("D");
                ShouldAppend = false;
            }
            else
            {
                StoreId = storeID;
                ShouldAppend = true;
            }
            // Defaults for a new order: normal type, English, not a test, not a trial, virtual
            // machines allowed.
            Type = "normal";
            Language = "en";
            IsTest = false;
            IsTrial = false;
            PreventVM = false;

            // A null customer is replaced with an empty Customer, so Customer is never null after
            // this constructor.
            Customer = customer == null ? new Customer() : customer;
        }

        /// <summary>
        /// Convenience constructor when defining a non-existent order.
        /// </summary>
        /// <param name="customer"><see cref="Customer"/>reference object.</param>
        public Order(Customer customer)
        {
            // Always starts a new order with a generated store id; unlike the other public
            // constructor, a null customer is kept as null.
            StoreId = System.Guid.NewGuid().ToString("D");
            ShouldAppend = false;
            Type = "normal";
            Language = "en";
            IsTest = false;
            IsTrial = false;
            PreventVM = false;
            Customer = customer;
        }
        /// <summary>
        /// Builds an order from a service record; PreventVM, Note and ShouldAppend are not copied
        /// and keep their defaults.
        /// </summary>
        internal Order(OrderInfoDto orderInfo)
        {
            Id = orderInfo.ID;
            Company = orderInfo.Company;

            // The nested customer is preferred; the older flat customer fields are only read when
            // it is absent.
            if (orderInfo.Customer != null)
            {
                Customer = new Customer(orderInfo.Customer);
            }
            else
            {
                // Obsolete properties.
#pragma warning disable CS0618
                Customer = new Customer
                {
                    Email = orderInfo.CustomerEmail,
                    FirstName = orderInfo.CustomerFirstName,
                    LastName = orderInfo.CustomerLastName,
                    CompanyName = orderInfo.CustomerCompany,
                    Phone = orderInfo.CustomerPhone,
                    Reference = orderInfo.CustomerReference
                };
#pragma warning restore CS0618
            }

            CreatedAt = orderInfo.CreatedAt;
            UpdatedAt = orderInfo.UpdatedAt;
            StoreId = orderInfo.StoreId;
            Type = orderInfo.Type;
            IsTest = orderInfo.IsTest;
            IsTrial = orderInfo.IsTrial;
            DownloadID = orderInfo.DownloadID;
            Language = orderInfo.Language;
            CampaignParams = orderInfo.CampaignParams;
            Metadata = orderInfo.Metadata;

        }
    }
}
