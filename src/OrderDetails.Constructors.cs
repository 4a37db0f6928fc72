/*
 * Sets up order details with an order ID and fixed default values.
 */
using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    public partial class OrderDetails : IOrderDetails
    {
        public OrderDetails() : this(String.Empty)
        {
        }

        public OrderDetails(string orderID)
        {
            // A null or empty ID gets a fresh hyphenated GUID string and ShouldAppend false. A
            // caller-supplied ID is kept as given and sets ShouldAppend true.
            if (String.IsNullOrEmpty(orderID))
            {
                OrderID = Guid.NewGuid().ToString("D");
                ShouldAppend = false;
            }
            else
            {
                OrderID = orderID;
                ShouldAppend = true;
            }

            Type = "normal";
            Language = "en";
            IsTest = false;
            IsTrial = false;
            PreventVM = false;
        }
    }
}
