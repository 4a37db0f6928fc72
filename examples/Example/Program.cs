// Runs a few of the library's jobs against a licensing service (for example the stub in stubs/):
//   dotnet run --project examples/Example -- <service-url> <api-key>
using System;
using SoldeRo;

// Without arguments, a local default URL and key are used, so the example runs against a service
// started locally with that same key.
string serviceUrl = args.Length > 0 ? args[0] : "http://127.0.0.1:5080/";
string apiKey = args.Length > 1 ? args[1] : "demo-key";

var factory = new ManagementConfigurationFactory();
var options = factory.CreateExtendedOptions(System.IO.Path.GetTempPath(), false, 7, serviceUrl);
var service = new ManagementService(factory.CreateConfiguration(apiKey, options));
Console.WriteLine($"Online: {service.ProductService.IsOnline()}");

// An empty request sets no filter; the count comes back through the out parameter rather than from
// the array.
Product[] products = service.ProductService.ListProducts(new ListProductsRequestDto(), out uint productCount);
Console.WriteLine($"{productCount} products:");
foreach (var product in products ?? Array.Empty<Product>())
    Console.WriteLine($"  {product.Id} {product.ShortCode} {product.ProductName}");

// CreateOrder takes a product's short code, not its numeric Id, so the first listed product
// supplies that code.
string productCode = products[0].ShortCode;
var order = new Order(new Customer { Email = "example.customer@example.com", FirstName = "Example" });
// The first license keeps every default; the second sets only MaxActivations.
var licenses = new[] { new LicenseDetails(), new LicenseDetails { MaxActivations = 3 } };
// The returned store ID is the only handle the example keeps for finding this order again.
string storeId = service.OrderService.CreateOrder(licenses, productCode, order);
Console.WriteLine($"Created order {storeId} with two {productCode} licenses");

// ListOrderLicenses needs the order's numeric Id, which CreateOrder does not return, so the order
// is looked up by its store ID; the count is discarded.
Order[] orders = service.OrderService.ListOrders(new ListOrdersRequestDto { ClientOrderId = storeId }, out _);
foreach (var license in service.OrderService.ListOrderLicenses(orders[0].Id))
    Console.WriteLine($"  license {license.Id}: key {license.LicenseKey}, {license.LicenseType}, max activations {license.MaxActivations}, owner {license.Owner?.Email}");
