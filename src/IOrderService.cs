using System.Runtime.InteropServices;

namespace SoldeRo
{
    /// <summary>
    /// Order service interface.
    /// </summary>
    [Guid("8404B1C9-2763-4B25-8FF9-6F74ACF273DA")]
    public interface IOrderService : IService
    {
        /// <summary>
        /// Lists orders.
        /// </summary>
        /// <param name="dto">Filter request DTO.</param>
        /// <param name="Count">[OUT] Total count.</param>
        /// <returns>List of orders, or null when there are none.</returns>
        Order[] ListOrders(ListOrdersRequestDto dto, out uint Count);

        /// <summary>
        /// Creates an order with the given licenses for one product.
        /// </summary>
        /// <param name="licenses">Licenses to create.</param>
        /// <param name="productCode">Product short code.</param>
        /// <param name="order">Order; a default Order is used when null.</param>
        /// <returns>Store ID of the order.</returns>
        string CreateOrder(LicenseDetails[] licenses, string productCode, Order order = null);

        /// <summary>
        /// Creates an order with the given licenses for one product, e.g. from
        /// <see cref="LicenseDetailsArrayWrapper.GetArray"/>.
        /// </summary>
        /// <param name="licenses">Licenses to create.</param>
        /// <param name="productCode">Product short code.</param>
        /// <param name="order">Order.</param>
        /// <returns>Store ID of the order.</returns>
        string CreateOrder(ILicenseDetails[] licenses, string productCode, Order order);

        /// <summary>
        /// Updates an order.
        /// </summary>
        /// <param name="order">Order, selected by its Id.</param>
        /// <returns>Updated order.</returns>
        Order UpdateOrder(Order order);

        /// <summary>
        /// Lists the licenses of every item of an order.
        /// </summary>
        /// <param name="orderId">Order ID.</param>
        /// <returns>List of licenses.</returns>
        License[] ListOrderLicenses(ulong orderId);

        /// <summary>
        /// Lists the managers of an order.
        /// </summary>
        /// <param name="orderId">Order ID.</param>
        /// <returns>List of managers.</returns>
        LicenseUser[] ListManagersOnOrder(ulong orderId);

        /// <summary>
        /// Adds a manager to an order.
        /// </summary>
        /// <param name="orderId">Order ID.</param>
        /// <param name="email">Manager's e-mail.</param>
        /// <param name="password">Manager's password.</param>
        /// <returns>Added manager.</returns>
        LicenseUser AddManagerToOrder(ulong orderId, string email, string password);

        /// <summary>
        /// Removes a manager from an order.
        /// </summary>
        /// <param name="orderId">Order ID.</param>
        /// <param name="licenseUserId">Manager's license user ID.</param>
        /// <returns>Server response.</returns>
        string RemoveManagerFromOrder(ulong orderId, ulong licenseUserId);
    }
}
