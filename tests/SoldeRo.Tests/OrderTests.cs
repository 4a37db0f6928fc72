/*
 * Exercises the order service against the shared stub: creating orders from LicenseDetails arrays
 * or from the wrapper, listing with filters, sorting and paging, updating, and managing order
 * managers. Each test sets or receives a store id and finds the stored order by exact client order
 * id, so store ids must stay unique across the class. The order's id from that lookup is what
 * ListOrderLicenses and the manager calls take. "PE" and "VC" are product short codes the stub
 * holds, while "NOPE" is one it does not.
 */
using System;
using System.Linq;
using SoldeRo;
using Xunit;

namespace SoldeRo.Tests
{
    public class OrderTests : IClassFixture<StubServer>
    {
        private readonly IOrderService _orders;

        public OrderTests(StubServer stub)
        {
            _orders = stub.Connect().OrderService;
        }

        /// <summary>
        /// Single throws when zero or several orders match, and also when the listing comes back
        /// null, since its source is then null.
        /// </summary>
        private Order Find(string storeId) =>
            _orders.ListOrders(new ListOrdersRequestDto { ClientOrderId = storeId }, out _).Single();

        [Fact]
        public void CreateOrderListsWithCustomerAndLicenses()
        {
            var customer = new Customer { Email = "olga.kos@example.com", FirstName = "Olga", CompanyName = "Kos d.o.o." };
            // The order created from a customer gets its own store id; the assertion below shows
            // CreateOrder returns that same id.
            var order = new Order(customer) { Metadata = "{\"src\":\"web\"}", Note = "via web", Language = "sl" };
            var first = new LicenseDetails
            {
                LicenseKey = "ORD-TEST-0001",
                LicenseUsers = new[] { new LicenseUser { Email = "user.one@example.com", FirstName = "One" } },
                ProductFeatures = new[] { new ProductFeature("ai-credits") { MaxConsumption = 42 } },
            };
            var second = new LicenseDetails { LicenseKey = "ORD-TEST-0002", MaxActivations = 3 };

            // Both licenses are created for the product with short code "PE" under this one order.
            string storeId = _orders.CreateOrder(new[] { first, second }, "PE", order);

            Order listed = Find(storeId);
            Assert.Equal(order.StoreId, storeId);
            Assert.Equal("olga.kos@example.com", listed.Customer.Email);
            Assert.Equal("Kos d.o.o.", listed.Customer.CompanyName);
            Assert.Equal("{\"src\":\"web\"}", listed.Metadata);
            Assert.Equal("sl", listed.Language);
            // Sorted by key because the tests do not rely on the order the server lists licenses
            // in.
            var licenses = _orders.ListOrderLicenses(listed.Id).OrderBy(l => l.LicenseKey).ToArray();
            Assert.Equal(new[] { "ORD-TEST-0001", "ORD-TEST-0002" }, licenses.Select(l => l.LicenseKey));
            Assert.Equal("user.one@example.com", licenses[0].LicenseUsers.Single().Email);
            var feature = licenses[0].ProductFeatures.Single();
            Assert.Equal("ai-credits", feature.Code);
            Assert.Equal(42, feature.MaxConsumption);
            // The second license had neither a note nor an owner set on it; both come from the
            // order and its customer.
            Assert.Equal(3u, licenses[1].MaxActivations);
            Assert.Equal("via web", licenses[1].Note);
            Assert.Equal("olga.kos@example.com", licenses[1].Owner.Email);
        }

        [Fact]
        public void CreateOrderFromWrapperThroughILicenseDetails()
        {
            var wrapper = new LicenseDetailsArrayWrapper();
            // Init sizes the wrapper for two entries before Add fills them by index.
            wrapper.Init(2);
            // Arguments are positional; the asserts below tie some of them to fields, e.g. the 2
            // after the license type becomes MaxActivations, and for the second entry 500 and 5
            // become MaxConsumptions and MaxOverages.
            wrapper.Add(0, "WRAP-0001", new[] { new LicenseUser { Email = "wrap.user@example.com" } }, null, null, null,
                ConsumptionPeriod.None, 0, 0, 0, new[] { new ProductFeature("export-pdf") }, LicenseType.Perpetual, 2,
                false, false, false, false, false, null);
            wrapper.Add(1, "WRAP-0002", null, null, null, null, ConsumptionPeriod.Monthly, 500, 5, 0, null,
                LicenseType.Consumption, 1, false, true, false, true, true, null);
            ILicenseDetails[] details = wrapper.GetArray();

            // An order built from a string uses it as the store id, which CreateOrder returns as
            // it is.
            string storeId = _orders.CreateOrder(details, "PE", new Order("WRAP-ORDER-1"));

            Assert.Equal("WRAP-ORDER-1", storeId);
            var licenses = _orders.ListOrderLicenses(Find(storeId).Id).OrderBy(l => l.LicenseKey).ToArray();
            Assert.Equal(new[] { "WRAP-0001", "WRAP-0002" }, licenses.Select(l => l.LicenseKey));
            Assert.Equal("wrap.user@example.com", licenses[0].LicenseUsers.Single().Email);
            Assert.Equal("export-pdf", licenses[0].ProductFeatures.Single().Code);
            Assert.Equal(2u, licenses[0].MaxActivations);
            Assert.Equal(LicenseType.Consumption, licenses[1].LicenseType);
            Assert.Equal(500, licenses[1].MaxConsumptions);
            Assert.Equal(ConsumptionPeriod.Monthly, licenses[1].ConsumptionPeriod);
            Assert.Equal(5, licenses[1].MaxOverages);
            // The three true flags of the second entry must come back as AllowOverages,
            // ResetConsumption and IsTrial.
            Assert.True(licenses[1].AllowOverages && licenses[1].ResetConsumption && licenses[1].IsTrial);
        }

        [Fact]
        public void CreateOrderWithNullOrderMakesANewOrder()
        {
            // With no order passed, a new order is made whose store id parses as a Guid and whose
            // type reads "normal".
            string storeId = _orders.CreateOrder(new[] { new LicenseDetails() }, "VC");

            Assert.True(Guid.TryParse(storeId, out _));
            Order listed = Find(storeId);
            Assert.Equal("normal", listed.Type);
            Assert.Single(_orders.ListOrderLicenses(listed.Id));
        }

        [Fact]
        public void ListOrdersFiltersAndOrders()
        {
            // B is created before A, so a correct StoreId sort must reorder them.
            _orders.CreateOrder(new[] { new LicenseDetails() }, "PE", new Order("LIST-B", new Customer { Email = "b@list.example", CompanyName = "Bravo" }));
            _orders.CreateOrder(new[] { new LicenseDetails() }, "PE", new Order("LIST-A", new Customer { Email = "a@list.example", CompanyName = "Alpha" }));

            // A count of 2 relies on no other test creating store ids with this prefix.
            var byStart = _orders.ListOrders(new ListOrdersRequestDto { ClientOrderIdStartsWith = "LIST-", Order = OrderOrdersBy.StoreId }, out uint count);
            Assert.Equal(2u, count);
            Assert.Equal(new[] { "LIST-A", "LIST-B" }, byStart.Select(o => o.StoreId));
            // Descending on company name puts Bravo before Alpha, the reverse of the store-id
            // order.
            var desc = _orders.ListOrders(new ListOrdersRequestDto { ClientOrderIdStartsWith = "LIST-", Order = OrderOrdersBy.CustomerCompanyName.Descending }, out _);
            Assert.Equal(new[] { "LIST-B", "LIST-A" }, desc.Select(o => o.StoreId));
            var byCompany = _orders.ListOrders(new ListOrdersRequestDto { CustomerCompanyName = "Alpha" }, out count);
            Assert.Equal("LIST-A", byCompany.Single().StoreId);
            var byEmail = _orders.ListOrders(new ListOrdersRequestDto { CustomerEmail = "b@list.example" }, out _);
            Assert.Equal("LIST-B", byEmail.Single().StoreId);
            // Limit 1 and Offset 1 over the sorted pair return only the second order, while count
            // still reports both.
            var page = _orders.ListOrders(new ListOrdersRequestDto { ClientOrderIdStartsWith = "LIST-", Order = OrderOrdersBy.StoreId, Limit = 1, Offset = 1 }, out count);
            Assert.Equal(2u, count);
            Assert.Equal("LIST-B", page.Single().StoreId);
            // No match gives a null list and a count of 0.
            Assert.Null(_orders.ListOrders(new ListOrdersRequestDto { ClientOrderId = "NO-SUCH-ORDER" }, out count));
            Assert.Equal(0u, count);
        }

        [Fact]
        public void UpdateOrderChangesTheServerRecord()
        {
            string storeId = _orders.CreateOrder(new[] { new LicenseDetails() }, "PE", new Order("UPD-1", new Customer { Email = "upd@example.com" }));
            Order order = Find(storeId);
            // The fields are changed on the order read from the server, so the update carries its
            // stored id.
            order.Type = "upgrade";
            order.IsTest = true;
            order.CampaignParams = "utm=spring";

            Order updated = _orders.UpdateOrder(order);

            Assert.Equal("upgrade", updated.Type);
            Order listed = Find(storeId);
            Assert.Equal("upgrade", listed.Type);
            Assert.True(listed.IsTest);
            Assert.Equal("utm=spring", listed.CampaignParams);
            // Fields the update did not change, such as the customer, must survive it.
            Assert.Equal("upd@example.com", listed.Customer.Email);
        }

        [Fact]
        public void ManagersAreAddedListedAndRemoved()
        {
            string storeId = _orders.CreateOrder(new[] { new LicenseDetails() }, "PE", new Order("MGR-1"));
            ulong id = Find(storeId).Id;

            // The returned user must already be marked as a manager.
            LicenseUser manager = _orders.AddManagerToOrder(id, "manager@example.com", "s3cret-pass");

            Assert.True(manager.IsManager);
            Assert.Equal("manager@example.com", _orders.ListManagersOnOrder(id).Single().Email);
            Assert.False(string.IsNullOrEmpty(_orders.RemoveManagerFromOrder(id, manager.Id)));
            // After removal the manager list is empty rather than null; Assert.Empty would throw
            // on null.
            Assert.Empty(_orders.ListManagersOnOrder(id));
        }

        [Fact]
        public void WrapperGrowsWhenAddGoesPastItsSize()
        {
            // No Init call: the wrapper starts without a size.
            var wrapper = new LicenseDetailsArrayWrapper();
            void Add(uint index, string key) => wrapper.Add(index, key, null, null, null, null, ConsumptionPeriod.None,
                0, 0, 0, null, LicenseType.Perpetual, 1, false, false, false, false, false, null);
            // Index 1 goes in before index 0 exists, so Add must grow the array; index 2 then
            // grows it again.
            Add(1, "GROW-0002");
            Add(0, "GROW-0001");
            Add(2, "GROW-0003");

            // All three entries must reach the server, none lost while the array grew.
            string storeId = _orders.CreateOrder((ILicenseDetails[])wrapper.GetArray(), "VC", null);

            var keys = _orders.ListOrderLicenses(Find(storeId).Id).Select(l => l.LicenseKey).OrderBy(k => k);
            Assert.Equal(new[] { "GROW-0001", "GROW-0002", "GROW-0003" }, keys);
        }

        [Fact]
        public void CreateOrderForAnUnknownProductFailsAndStoresNothing()
        {
            var order = new Order(new Customer { Email = "nobody@example.com" });

            // An unknown product short code must fail with ProductNotFoundException.
            Assert.Throws<ProductNotFoundException>(() => _orders.CreateOrder(new[] { new LicenseDetails() }, "NOPE", order));

            // The order's store id is known before the call, so the listing can check that no
            // order was stored; it must return null.
            Assert.Null(_orders.ListOrders(new ListOrdersRequestDto { ClientOrderId = order.StoreId }, out _));
        }
    }
}
