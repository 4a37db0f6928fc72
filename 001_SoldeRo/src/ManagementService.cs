namespace SoldeRo
{
    /// <summary>
    /// A factory class to encapsulate Management functionality of the licensing API
    /// </summary>
    public class ManagementService
    {
        /// <summary>
        /// Each service is created on first access from whatever Config holds at that moment and is
        /// then cached. Changing Config later does not affect services that were already created.
        /// The null check is not synchronized, so two threads that touch a property at the same
        /// time can each build their own instance.
        /// </summary>
        private ILicenseService _licenseService;
        /// <summary>
        /// Cached on first access to CustomerService; stays null until then.
        /// </summary>
        private ICustomerService _customerService;
        /// <summary>
        /// Cached on first access to OrderService; stays null until then.
        /// </summary>
        private IOrderService _orderService;
        /// <summary>
        /// Cached on first access to DeviceService; stays null until then.
        /// </summary>
        private IDeviceService _deviceService;
        /// <summary>
        /// Cached on first access to ProductService; stays null until then.
        /// </summary>
        private IProductService _productService;

        /// <summary>
        /// Represents a configuration of the Management service
        /// </summary>
        public ManagementConfiguration Config { get; set; }

        /// <summary>
        /// Represents a way to interact with Licenses.
        /// </summary>
        public ILicenseService LicenseService =>
            _licenseService == null ?
            _licenseService = new LicenseService(Config) :
            _licenseService;

        /// <summary>
        /// Represents a way to interact with Customers.
        /// </summary>
        public ICustomerService CustomerService =>
            _customerService == null ?
            _customerService = new CustomerService(Config) :
            _customerService;

        /// <summary>
        /// Represents a way to interact with Orders.
        /// </summary>
        public IOrderService OrderService =>
            _orderService == null ?
            _orderService = new OrderService(Config) :
            _orderService;

        /// <summary>
        /// Represents a way to interact with Devices.
        /// </summary>
        public IDeviceService DeviceService =>
            _deviceService == null ?
            _deviceService = new DeviceService(Config) :
            _deviceService;
        /// <summary>
        /// Represents a way to interact with Products.
        /// </summary>
        public IProductService ProductService =>
            _productService == null ?
            _productService = new ProductService(Config) :
            _productService;
    }
}
