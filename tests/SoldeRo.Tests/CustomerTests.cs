/*
 * Exercises ICustomerService against a StubServer: customers, customer labels and customer
 * accounts are created, listed, edited and deleted, and each change is checked by reading the
 * record back from the server. All tests in CustomerTests share one stub. Each test therefore
 * makes its own customers with a distinct tag and finds them by exact email.
 * CustomerEmptyListTests gets a separate stub, so it can delete everything without touching them.
 * List calls return null rather than an empty array when nothing matches, and the helpers pass
 * that on.
 */
using System.Linq;
using SoldeRo;
using Xunit;

namespace SoldeRo.Tests
{
    public class CustomerTests : IClassFixture<StubServer>
    {
        private readonly StubServer _stub;
        private readonly ICustomerService _customers;

        public CustomerTests(StubServer stub)
        {
            _stub = stub;
            _customers = stub.Connect().CustomerService;
        }

        /// <summary>
        /// Every field is built from the tag, so a read-back can be checked field by field. For
        /// example, tag "edit" gives FirstName "Firstedit", LastName "Lastedit", Reference
        /// "REF-edit" and Phone "555-edit".
        /// </summary>
        private Customer NewCustomer(string tag) => _customers.CreateCustomer(new CreateCustomerDto
        {
            Email = tag + "@example.com", FirstName = "First" + tag, LastName = "Last" + tag, Reference = "REF-" + tag,
            CustomerAccount = 1, Phone = "555-" + tag, City = "City" + tag, Country = "SI"
        });

        /// <summary>
        /// Single throws when more than one customer matches. The null-conditional turns a null
        /// list, which is the no-match case, into a null result.
        /// </summary>
        private Customer Find(string email) =>
            _customers.ListCustomers(new ListCustomersRequestDto { EmailExact = email }, out _)?.Single();

        /// <summary>
        /// Label and Account list everything and pick by id. They give null both when the list is
        /// null and when the id is gone.
        /// </summary>
        private CustomerLabel Label(uint id) => _customers.ListCustomerLabels(new BaseListDto(), out _)?.SingleOrDefault(l => l.LabelId == id);

        private CustomerAccount Account(ulong id) => _customers.ListCustomerAccounts(new BaseListDto(), out _)?.SingleOrDefault(a => a.Id == id);

        [Fact]
        public void CreateCustomerReadsBackWhatWasSent()
        {
            var created = NewCustomer("create");
            var read = Find("create@example.com");
            Assert.Equal(created.ID, read.ID);
            Assert.Equal(("Firstcreate", "Lastcreate", "REF-create", "555-create", "Citycreate", "SI"),
                (read.FirstName, read.LastName, read.Reference, read.Phone, read.City, read.Country));
        }

        [Fact]
        public void ListCustomersFilters()
        {
            NewCustomer("filter-one");
            NewCustomer("filter-two");
            // The count out parameter is the total number of matches, here the two tagged
            // customers.
            Assert.Equal(2, _customers.ListCustomers(new ListCustomersRequestDto { EmailStartsWith = "filter-" }, out uint count).Length);
            Assert.Equal(2u, count);
            Assert.Equal("filter-two@example.com", _customers.ListCustomers(new ListCustomersRequestDto { FirstNameContains = "filter-t" }, out _).Single().Email);
            Assert.Equal("filter-one@example.com", _customers.ListCustomers(new ListCustomersRequestDto { ReferenceExact = "REF-filter-one" }, out _).Single().Email);
            // The stored emails are lower case yet match "TER-ONE", so contains-matching ignores
            // case.
            Assert.Equal("filter-one@example.com", _customers.ListCustomers(new ListCustomersRequestDto { EmailContains = "TER-ONE" }, out _).Single().Email);
            // Filtering by license 2 finds the seed customer with ID 1.
            Assert.Equal(1ul, _customers.ListCustomers(new ListCustomersRequestDto { License = 2 }, out _).Single().ID);
            // With Limit 1 the page holds one customer while count still reports both matches, so
            // count is not the page length.
            var page = _customers.ListCustomers(new ListCustomersRequestDto { EmailStartsWith = "filter-", Limit = 1 }, out count);
            Assert.Single(page);
            Assert.Equal(2u, count);
            // No match gives a null array, not an empty one, with count zero.
            Assert.Null(_customers.ListCustomers(new ListCustomersRequestDto { EmailExact = "nobody@example.com" }, out count));
            Assert.Equal(0u, count);
        }

        [Fact]
        public void CustomerCreatedWithAnOrderReadsBackWithItsMetadata()
        {
            var customer = new Customer { Email = "meta@example.com", FirstName = "Meta", Metadata = "{\"tier\":\"gold\"}" };
            // The order carries a Customer object that is not yet on the server. Placing the order
            // creates it with its metadata, and the order's one LicenseDetails shows up as
            // TotalLicenses 1.
            _stub.Connect().OrderService.CreateOrder(new[] { new LicenseDetails() }, "PE", new Order(customer));
            var read = Find("meta@example.com");
            Assert.Equal(("Meta", "{\"tier\":\"gold\"}"), (read.FirstName, read.Metadata));
            Assert.Equal(1u, read.TotalLicenses);
        }

        [Fact]
        public void EditCustomerChangesTheServerRecord()
        {
            var customer = NewCustomer("edit");
            customer.City = "Maribor";
            customer.Phone = "999";
            // The whole edited object is sent; the unchanged LastName reads back as before.
            var edited = _customers.EditCustomer(customer);
            Assert.Equal("Maribor", edited.City);
            var read = Find("edit@example.com");
            Assert.Equal(("Maribor", "999", "Lastedit"), (read.City, read.Phone, read.LastName));
        }

        [Fact]
        public void DeleteCustomerRemovesIt()
        {
            var customer = NewCustomer("delete");
            _customers.DeleteCustomer(customer.ID);
            Assert.Null(Find("delete@example.com"));
        }

        [Fact]
        public void MergeCustomersKeepsTheTarget()
        {
            var keep = NewCustomer("merge-keep");
            var gone = NewCustomer("merge-gone");
            // The first ID is the customer that survives; the record of the second one is removed.
            Assert.NotNull(_customers.MergeCustomers(keep.ID, gone.ID));
            Assert.Null(Find("merge-gone@example.com"));
            Assert.Equal(keep.ID, Find("merge-keep@example.com").ID);
        }

        [Fact]
        public void CustomerLabelsCreateListEditDelete()
        {
            var label = _customers.CreateCustomerLabel(new CustomerLabel("gold", "#ffd700"));
            var listed = Label(label.LabelId);
            Assert.Equal(("gold", "#ffd700"), (listed.Name, listed.Color));
            // The listed label is edited in place and sent back, and the re-read by LabelId
            // confirms that the server kept the new name.
            listed.Name = "platinum";
            Assert.Equal("platinum", _customers.EditCustomerLabel(listed).Name);
            Assert.Equal("platinum", Label(label.LabelId).Name);
            _customers.DeleteCustomerLabel(listed);
            Assert.Null(Label(label.LabelId));
        }

        [Fact]
        public void LabelAddedToCustomerIsListedOnItUntilRemoved()
        {
            var customer = NewCustomer("labelled");
            var other = NewCustomer("labelled-too");
            var label = _customers.CreateCustomerLabel(new CustomerLabel("trial", "#00ff00"));
            // The same label goes on two customers, so removing it from one can be shown not to
            // touch the other.
            _customers.AddLabelToCustomer(label.LabelId, customer.ID);
            _customers.AddLabelToCustomer(label.LabelId, other.ID);
            var read = Find("labelled@example.com");
            Assert.Equal("trial", read.Labels.Single().Name);
            Assert.Equal(label.LabelId, read.Labels.Single().LabelId);
            Assert.Equal(new[] { label.LabelId }, read.LabelIds);
            Assert.Equal("trial", read.AllLabelNames);
            // LabelIn takes a comma-separated list of label names; both tagged customers come
            // back.
            Assert.Equal(2, _customers.ListCustomers(new ListCustomersRequestDto { LabelIn = "trial,none" }, out _).Length);
            // The label passed here is the one read from the customer, not the newly created one.
            // Afterwards this customer has no labels, the other customer keeps it, and the label
            // itself still exists.
            _customers.RemoveLabelFromCustomer(read.Labels.Single());
            read = Find("labelled@example.com");
            // Labels may be null once a customer has none, hence the empty-array fallback.
            Assert.Empty(read.Labels ?? new CustomerLabel[0]);
            Assert.Equal(label.LabelId, Find("labelled-too@example.com").Labels.Single().LabelId);
            Assert.Equal("trial", Label(label.LabelId).Name);
        }

        [Fact]
        public void CustomerAccountsCreateListEditDelete()
        {
            var account = _customers.CreateCustomerAccount(new CustomerAccount { Code = "NEW", Name = "New Account", Email = "acc@example.com" });
            Assert.Equal(("NEW", "New Account", "acc@example.com", 0ul), (account.Code, account.Name, account.Email, Account(account.Id).CustomersCount));
            // Assigning a new customer to the account raises its CustomersCount from 0 to 1.
            _customers.CreateCustomer(new CreateCustomerDto { Email = "in-account@example.com", CustomerAccount = (int)account.Id });
            Assert.Equal(1ul, Account(account.Id).CustomersCount);
            account.Description = "changed";
            // Only Description changes; the Code read back stays the same.
            _customers.EditCustomerAccount(account);
            Assert.Equal(("changed", "NEW"), (Account(account.Id).Description, Account(account.Id).Code));
            _customers.DeleteCustomerAccount(account);
            Assert.Null(Account(account.Id));
        }

        [Fact]
        public void CallsOnMissingRecordsThrow()
        {
            var gone = NewCustomer("missing");
            _customers.DeleteCustomer(gone.ID);
            Assert.Throws<APINotFoundException>(() => _customers.DeleteCustomer(gone.ID));
            Assert.Throws<APINotFoundException>(() => _customers.EditCustomer(gone));
            // A missing customer used as a merge source or a label target raises
            // MissingParametersException. Deleting or editing the missing record raises
            // APINotFoundException instead.
            Assert.Throws<MissingParametersException>(() => _customers.MergeCustomers(1, gone.ID));
            Assert.Throws<MissingParametersException>(() => _customers.AddLabelToCustomer(1, gone.ID));
        }
    }

    /// <summary>Its own stub, emptied of customers, labels and accounts.</summary>
    public class CustomerEmptyListTests : IClassFixture<StubServer>
    {
        private readonly ICustomerService _customers;

        public CustomerEmptyListTests(StubServer stub)
        {
            _customers = stub.Connect().CustomerService;
        }

        [Fact]
        public void ListsAreNullWithCountZeroWhenTheServerHasNone()
        {
            // Everything on the server is deleted first, so the list calls below see no customers,
            // labels or accounts. Each list then comes back null and each count is zero.
            foreach (var c in _customers.ListCustomers(new ListCustomersRequestDto(), out _)) _customers.DeleteCustomer(c.ID);
            foreach (var l in _customers.ListCustomerLabels(new BaseListDto(), out _)) _customers.DeleteCustomerLabel(l);
            foreach (var a in _customers.ListCustomerAccounts(new BaseListDto(), out _)) _customers.DeleteCustomerAccount(a);
            Assert.Null(_customers.ListCustomers(new ListCustomersRequestDto(), out uint customers));
            Assert.Null(_customers.ListCustomerLabels(new BaseListDto(), out uint labels));
            Assert.Null(_customers.ListCustomerAccounts(new BaseListDto(), out uint accounts));
            Assert.Equal((0u, 0u, 0u), (customers, labels, accounts));
        }
    }
}
