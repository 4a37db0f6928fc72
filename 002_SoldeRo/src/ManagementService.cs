using SoldeRo;

namespace SoldeRo
{
    public class ManagementService
    {
        private ManagementConfiguration config;
        private ILicenseService licenseService;
        private ICustomerService customerService;
        private IOrderService orderService;
        private IDeviceService deviceService;
        private IProductService productService;

        public ManagementService(ManagementConfiguration config)
        {
            Config = config;
        }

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
