using SoldeRo;

namespace SoldeRo
{
    /// <summary>
    /// A factory class to encapsulate Management functionality of the licensing API
    /// </summary>
    public class ManagementService
    {
        private ManagementConfiguration config;
        /// <summary>
        /// Each service is created on first access from whatever Config holds at that moment and is
        /// then cached; the Config setter re-initializes the services already created.
        /// The null check is not synchronized, so two threads that touch a property at the same
        /// time can each build their own instance.
        /// </summary>
        private ILicenseService licenseService;
        /// <summary>
        /// Cached on first access to CustomerService; stays null until then.
        /// </summary>
        private ICustomerService customerService;
        /// <summary>
        /// Cached on first access to OrderService; stays null until then.
        /// </summary>
        private IOrderService orderService;
        /// <summary>
        /// Cached on first access to DeviceService; stays null until then.
        /// </summary>
        private IDeviceService deviceService;
        /// <summary>
        /// Cached on first access to ProductService; stays null until then.
        /// </summary>
        private IProductService productService;

        public ManagementService(ManagementConfiguration config)
        {
            Config = config;
        }

        /// <summary>
        /// Represents a configuration of the Management service
        /// </summary>
        public ManagementConfiguration Config
        {
            get
            {
                return config;
            }
            // Replacing the configuration pushes it to every service created so far. Services not
            // yet created receive it when first accessed.
            set
            {
                config = value;
                if (licenseService != null)
                {
                    licenseService.Initialize(config);
                }
                if (customerService != null)
                {
                    customerService.Initialize(config);
                }
                if (orderService != null)
                {
                    orderService.Initialize(config);
                }
                if (deviceService != null)
                {
                    deviceService.Initialize(config);
                }
                if (productService != null)
                {
                    productService.Initialize(config);
                }
            }
        }

        /// <summary>
        /// Represents a way to interact with Licenses.
        /// </summary>
        public ILicenseService LicenseService
        {
            get
            {
                // Each service is created lazily on first access and then reused. There is no
                // locking, so concurrent first access can create two instances.
                if (licenseService == null)
                {
                    licenseService = new LicenseService();
                    licenseService.Initialize(Config);
                }

                return licenseService;
            }
        }

        /// <summary>
        /// Represents a way to interact with Customers.
        /// </summary>
        public ICustomerService CustomerService
        {
            get
            {
                if (customerService == null)
                {
                    customerService = new CustomerService();
                    customerService.Initialize(Config);
                }

                return customerService;
            }
        }

        /// <summary>
        /// Represents a way to interact with Orders.
        /// </summary>
        public IOrderService OrderService
        {
            get
            {
                if (orderService == null)
                {
                    orderService = new OrderService();
                    orderService.Initialize(Config);
                }

                return orderService;
            }
        }

        /// <summary>
        /// Represents a way to interact with Devices.
        /// </summary>
        public IDeviceService DeviceService
        {
            get
            {
                if (deviceService == null)
                {
                    deviceService = new DeviceService();
                    deviceService.Initialize(Config);
                }

                return deviceService;
            }
        }

        /// <summary>
        /// Represents a way to interact with Products.
        /// </summary>
        public IProductService ProductService
        {
            get
            {
                if (productService == null)
                {
                    productService = new ProductService();
                    productService.Initialize(Config);
                }

                return productService;
            }
        }
    }
}
