/*
 * Wraps order operations of the shared management service behind a COM-visible class. Each method
 * forwards its arguments, in some cases wrapped in request DTOs, to _managementService. It then
 * converts the returned DTOs into public model objects (Order, License, LicenseUser). List methods
 * return null rather than an empty array when nothing comes back.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using System.Linq;
using SoldeRo.Dto;

namespace SoldeRo
{
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("B290AD23-6C99-430C-A4EE-9F7223FEBB14")]
    [Serializable]
    public partial class OrderService : BaseService, IOrderService
    {
        internal OrderService() { }

        /// <summary>
        /// Count is filled by the management service. When it is zero, the method returns null even
        /// if the response list exists.
        /// </summary>
        public Order[] ListOrders(ListOrdersRequestDto dto, out uint Count)
        {
            var response = _managementService.ListOrders(dto, out Count);
            if (Count > 0)
            {
                List<Order> orders = new List<Order>();
                foreach (var orderInfo in response)
                {
                    orders.Add(new Order(orderInfo));
                }
                return orders.ToArray();
            }

            return null;
        }

        /// <summary>
        /// When no order is supplied, a fresh Order is created. The return value is read from that
        /// same object's StoreId after the service call.
        /// </summary>
        public string CreateOrder(LicenseDetails[] licenses, string productCode, Order order = null)
        {
            CheckInitialization();
            if (order == null)
            {
                order = new Order();
            }

            _managementService.CreateOrder(licenses, order, productCode);
            return order.StoreId;
        }

        /// <summary>
        /// This overload is for interface-typed callers. Each element is cast to LicenseDetails, so
        /// an element of another implementing type throws InvalidCastException. A null array makes
        /// ConvertAll throw ArgumentNullException.
        /// </summary>
        public string CreateOrder(ILicenseDetails[] licenses, string productCode, Order order)
        {
            var newDetails = Array.ConvertAll(licenses, item => (LicenseDetails)item);
            return CreateOrder(newDetails, productCode, order);
        }

        public Order UpdateOrder(Order order)
        {
            // The order is turned into an update DTO, and order.Id selects the target. The reply
            // is wrapped in a new Order, and the argument itself is left unchanged.
            return new Order(_managementService.UpdateOrder(new UpdateOrderDto(order), order.Id));
        }

        public License[] ListOrderLicenses(ulong orderId)
        {
            List<LicenseDto> licenses = _managementService.ListOrderLicenses(orderId);
            // A null list gives null. An empty list gives an empty array.
            if (licenses != null)
            {
                List<License> responses = new List<License>();

                foreach (var licenseDto in licenses)
                {
                    responses.Add(new License(licenseDto));
                }
                return responses.ToArray();
            }
            return null;
        }

        public LicenseUser[] ListManagersOnOrder(ulong orderId)
        {
            List<LicenseUserDto> managers = _managementService.ListManagersOnOrder(orderId);
            if (managers != null)
            {
                List<LicenseUser> responses = new List<LicenseUser>();
                foreach (var manager in managers)
                {
                    responses.Add(new LicenseUser(manager));
                }
                return responses.ToArray();
            }
            return null;
        }
        public LicenseUser AddManagerToOrder(ulong orderId, string email, string password)
        {
            return new LicenseUser(_managementService.AddManagerToOrder(orderId, email, password));
        }

        public string RemoveManagerFromOrder(ulong orderId, ulong licenseUserId)
        {
            // The bare user id is wrapped in an UnassignUserDto before the service call.
            return _managementService.RemoveManagerFromOrder(orderId, new UnassignUserDto(licenseUserId));
        }
    }
}
