/*
 * Wraps a management REST API around the `_webApiClient` inherited from `BaseManagementService`.
 * Each public method builds a relative endpoint path, and usually a request DTO, then sends it
 * with `Get`, `Post`, `Patch` or `Delete`. It then either deserializes the returned string with
 * `Serializer.Deserialize`, returns only the response's `Message`, or hands back the raw string.
 * Paged listing mostly goes through `ListItems`, which turns a `ListResponseDto` into a `List`
 * plus a `Count` out parameter. Some methods make extra `Get` calls after the first response, to
 * attach the product custom field behind a license custom field or to walk pages of orders. The
 * class declares no fields of its own, so calls share only the inherited client.
 */
using SoldeRo.Dto;
using SoldeRo.Http;
using SoldeRo.Utils;
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using static SoldeRo.ManagementService;


namespace SoldeRo
{
    /// <summary>
    /// No method here catches exceptions, so anything thrown by the client or the serializer
    /// reaches the caller unchanged. Every call is synchronous and finishes one request (or a fixed
    /// sequence of requests) before returning.
    /// </summary>
    internal class ManagementServiceInternal : BaseManagementService
    {
        /// <summary>
        /// Only forwards the configuration; the client used by every method is whatever the base
        /// constructor sets up.
        /// </summary>
        public ManagementServiceInternal(ManagementConfiguration configuration) : base(configuration)
        {
        }

        /// <summary>
        /// Lets code in the same assembly supply its own `IWebApiClient`, which the base stores and
        /// every method below then sends its requests through.
        /// </summary>
        internal ManagementServiceInternal(ManagementConfiguration configuration, IWebApiClient webApiClient) : base(configuration, webApiClient)
        {
        }

        /// <summary>
		/// Create order
		/// </summary>
		/// <param name="licenses"></param>
		/// <param name="order"></param>
		/// <param name="ProductCode"></param>
		/// <returns></returns>
		public void CreateOrder(LicenseDetails[] licenses, Order order, string ProductCode)
        {
            // The order's `StoreId` is sent as the DTO's `ID`, and the customer is wrapped in a
            // `CustomerDto` rather than passed as the `Order`'s own customer object.
            NewOrderDto newCreateOrder = new NewOrderDto
            {
                ID = order.StoreId,
                ShouldAppend = order.ShouldAppend,
                IsTest = order.IsTest,
                IsTrial = order.IsTrial,
                Type = order.Type,
                Language = order.Language,
                CampaignParams = order.CampaignParams,
                DownloadID = order.DownloadID,
                Customer = new CustomerDto(order.Customer),
                PreventVM = order.PreventVM,
                Metadata = order.Metadata
            };

            // The note is attached to the single item rather than to the order DTO.
            NewOrderItemDto newOrderItem = new NewOrderItemDto
            {
                ProductCode = ProductCode,
                Licenses = licenses,
                Note = order.Note
            };

            // Exactly one item is sent, so all licenses given in one call are filed under the
            // single `ProductCode`.
            newCreateOrder.Items = new NewOrderItemDto[] { newOrderItem };

            // The response string is discarded, so the caller gets no order id back from this
            // call.
            this._webApiClient.Post("orders/create_order", newCreateOrder);
        }

        /// <summary>
		/// Generate 1 or more non-associated license shortcodes for a product
		/// </summary>
		/// <param name="productCode"></param>
		/// <param name="quantity"></param>
		/// <returns></returns>
		public String[] CreateLicense(string productCode, uint quantity)
        {
            // The product code string goes into the field named `ProductId`; no numeric id is
            // looked up first.
            CreateLicenseRequestDto licenseRequestDto = new CreateLicenseRequestDto
            {
                ProductId = productCode,
                Quantity = quantity
            };

            // The response is handled as raw text, not deserialized, and is turned into an array
            // by plain string edits below.
            string licenses = this._webApiClient.Get("orders/generate_license", licenseRequestDto);
            char[] charsToTrim = { ' ', '[', ']' };

            // Spaces and square brackets are stripped only at the two ends, and every double quote
            // is then removed. For example, `["K1","K2"]` becomes `K1,K2` and splits into two
            // codes. A space after a comma is not stripped, so `"K1", "K2"` yields `K1` and ` K2`.
            // A response of `[]` reduces to an empty string, which `Split` returns as a
            // one-element array holding `""`.
            licenses = licenses.TrimStart(charsToTrim);
            licenses = licenses.TrimEnd(charsToTrim);
            licenses = licenses.Replace("\"", null);

            return licenses.Split(',');
        }

        /// <summary>
		/// Delete License Key by License ID
		/// </summary>
		/// <param name="id"></param>
		/// <returns></returns>
		public string DeleteLicense(ulong id)
        {
            // Returns the raw response text of the DELETE without parsing it.
            return this._webApiClient.Delete("licenses/" + id);
        }

        /// <summary>
        /// Check License
        /// </summary>
        public LicenseDto CheckLicense(License license, string hardwareId)
        {
            string checkLicenseEndpoint = "licenses/check_license";
            // The hardware ID always comes first. The license key is used when present, otherwise
            // the email of the first license user, and the product short code is appended last.
            // Each value is escaped for the query string.
            checkLicenseEndpoint = checkLicenseEndpoint + "?hardware_id=" + Uri.EscapeDataString(hardwareId);
            // The license key takes precedence: when it is set, no username is sent even if
            // license users exist.
            if (license.LicenseKey != null)
            {
                checkLicenseEndpoint = checkLicenseEndpoint + "&license_key=" + Uri.EscapeDataString(license.LicenseKey);
            }
            else
            {
                // This branch needs `LicenseUsers` to hold at least one entry, and it reads only
                // the first user's email.
                checkLicenseEndpoint = checkLicenseEndpoint + "&username=" + Uri.EscapeDataString(license.LicenseUsers[0].Email);
            }
            // The product short code is required in both branches, so `license.Product` must be
            // set.
            checkLicenseEndpoint = checkLicenseEndpoint + "&product=" + Uri.EscapeDataString(license.Product.ShortCode);
            // All parameters travel in the path string, so `Get` is called without a DTO here.
            return Serializer.Deserialize<LicenseDto>(this._webApiClient.Get(checkLicenseEndpoint));
        }

        /// <summary>
        /// Create customer
        /// </summary>
        public CustomerDto CreateCustomer(CreateCustomerDto dto)
        {
            // Each `Create*` call of this shape posts the DTO as given and returns the created
            // record as the response deserializes it.
            return Serializer.Deserialize<CustomerDto>(this._webApiClient.Post("customers", dto));
        }

        /// <summary>
        /// Same post-and-deserialize pattern as `CreateCustomer`, against the installation files
        /// endpoint.
        /// </summary>
        public InstallationFileDto CreateInstallationFile(CreateInstallationFileDto dto) {
            return Serializer.Deserialize<InstallationFileDto>(this._webApiClient.Post("installation-files", dto));
        }


        public ProductFeatureDto CreateProductFeature(CreateProductFeatureDto dto)
        {
            return Serializer.Deserialize<ProductFeatureDto>(this._webApiClient.Post("product-features", dto));
        }

        /// <summary>
		/// Delete customer
		/// </summary>
		public string DeleteCustomer(ulong customerId)
        {
            // Returns the raw response text rather than a parsed `Message`.
            return this._webApiClient.Delete("customers/" + customerId);
        }

        /// <summary>
		/// Merge customers
		/// </summary>
		public string MergeCustomers(ulong customerId, MergeCustomersDto dto)
        {
            // The customer id goes in the path and the merge details in the body; only the
            // response's `Message` is returned.
            var res = Serializer.Deserialize<ResponseDto>(this._webApiClient.Post("customers/" + customerId + "/merge", dto));
            return res.Message;
        }

        public string AssignUser(ulong id, AssignUserDto dto)
        {
            // Deserializes into `AssignmentResponseDto` rather than `ResponseDto`, but still
            // returns only its `Message`.
            var res = Serializer.Deserialize<AssignmentResponseDto>(this._webApiClient.Post("licenses/" + id + "/assign_user", dto));
            return res.Message;
        }

        public string UnassignUser(ulong id, UnassignUserDto dto)
        {
            var res = Serializer.Deserialize<ResponseDto>(this._webApiClient.Post("licenses/" + id + "/unassign_user", dto));
            return res.Message;
        }

        public string SetUserPassword(ulong id, SetUserPasswordDto dto)
        {
            // Identifies the license user by numeric id in the path; the overload below identifies
            // the user by email instead.
            var res = Serializer.Deserialize<ResponseDto>(this._webApiClient.Post("license-users/" + id + "/set_password", dto));
            return res.Message;
        }

        public string SetUserPassword(string email, SetUserPasswordDto dto)
        {
            string setPwEndpoint = "license-users/set_password";
            // The email goes in the query string escaped, and the DTO is sent as the body.
            setPwEndpoint = setPwEndpoint + "?email=" + Uri.EscapeDataString(email);
            // Same body as the id overload, posted to a path without an id, so the email in the
            // query alone selects the user.
            var res = Serializer.Deserialize<ResponseDto>(this._webApiClient.Post(setPwEndpoint, dto));
            return res.Message;
        }

        /// <summary>
        /// `T` is the element type and `U` is the request DTO passed to `Get` with the endpoint.
        /// When the response's `Count` is positive, `Count` is copied from that field (not from the
        /// number of items added), and `Results` is copied into a new list in order. Otherwise
        /// `Count` is 0 and the method returns null rather than an empty list, so every `List*`
        /// wrapper built on it can return null.
        /// </summary>
        public List<T> ListItems<T,U>(U dto, string apiEndpoint, out uint Count)
        { 
            var res = Serializer.Deserialize<ListResponseDto<T>>(this._webApiClient.Get(apiEndpoint, dto));

            if (res.Count > 0) {
                Count = res.Count;
                List<T> list = new List<T>();

                foreach (T item in res.Results) {
                    list.Add(item);
                }
                return list;
            }

            Count = 0;
            return null;
        }
        /// <summary>
        /// Like the other `List*` wrappers, this one only fixes the element type, the request DTO
        /// type and the endpoint, and inherits `ListItems`' null-on-zero behavior.
        /// </summary>
        public List<LicenseDto> ListLicenses(ListLicensesRequestDto dto, out uint Count)
        {
            return ListItems<LicenseDto, ListLicensesRequestDto>(dto, "licenses", out Count);
        }

        public List<ProductFeatureDto> ListProductFeatures(ListProductFieldsRequestDto dto, out uint Count)
        {
            return ListItems<ProductFeatureDto, ListProductFieldsRequestDto>(dto, "product-features", out Count);
        }

        /// <summary>
        /// Lists label definitions (`clabels`), the same records that `UpdateCustomerLabel` and
        /// `DeleteCustomerLabel` address by `LabelId`.
        /// </summary>
        public List<LabelDto> ListCustomerLabels(BaseListDto dto, out uint Count)
        {
            return ListItems<LabelDto, BaseListDto>(dto, "clabels", out Count);
        }

        public List<LicenseUserDto> ListLicenseUsers(ListUsersRequestDto dto, out uint Count)
        {
            return ListItems<LicenseUserDto, ListUsersRequestDto>(dto, "license-users", out Count);
        }

        public LicenseUserDto AddManagerToOrder(ulong orderId, string email, string password)
        {
            // The email and password travel in the body; the order id is only in the path.
            AddManagerDto dto = new AddManagerDto(email, password);
            // Returns the license user record from the response, not a message.
            return Serializer.Deserialize<LicenseUserDto>(this._webApiClient.Post("orders/" + orderId + "/add_manager", dto));
        }

        public String RemoveManagerFromOrder(ulong orderId, UnassignUserDto dto)
        {
            // Reads the message from a `ResponseDetailDto`, unlike the other message-returning
            // calls, which use `ResponseDto`.
            var res = Serializer.Deserialize<ResponseDetailDto>(this._webApiClient.Post("orders/" + orderId + "/remove_manager", dto));
            return res.Message;
        }

        /// <summary>
        /// Update License User
        /// </summary>
        public LicenseUserDto UpdateLicenseUser(LicenseUserDto dto)
        {
            // The target id is taken from the DTO itself, so `dto.Id` must be set, and the same
            // DTO is sent as the patch body.
            return Serializer.Deserialize<LicenseUserDto>(this._webApiClient.Patch<LicenseUserDto>("license-users/" + dto.Id, dto));
        }

        /// <summary>
        /// Update License
        /// </summary>
        public LicenseDto UpdateLicense(UpdateLicenseRequestDto dto, UInt64 id) 
        {
            // The license id is a separate parameter from the body; `UpdateLicenseProductFeatures`
            // and `ResetConsumptions` reach this same endpoint with narrower DTOs.
            return Serializer.Deserialize<LicenseDto>(this._webApiClient.Patch<UpdateLicenseRequestDto>("licenses/" + id, dto));
        }

        public OrderInfoDto UpdateOrder(UpdateOrderDto dto, ulong id)
        {
            return Serializer.Deserialize<OrderInfoDto>(this._webApiClient.Patch<UpdateOrderDto>("orders/" + id, dto));
        }

        public void AddLabelToCustomer(AddCustomerLabelDto dto)
        {
            // Creates the assignment of a label to a customer. The response is discarded, so the
            // new assignment's id is not returned here.
            this._webApiClient.Post("customerclabels", dto);
        }

        /// <summary>
        /// Remove Label from Customer
        /// </summary>
        public void RemoveCustomerLabel(CustomerLabel label)
        {
            // Deletes the customer's assignment of the label (customerclabels), not the label: on a
            // label read from a customer, label.ID is the assignment's id and LabelId the label's.
            this._webApiClient.Delete("customerclabels/" + label.ID);
        }

        /// <summary>
        /// Update Label
        /// </summary>
        public LabelDto UpdateCustomerLabel(CustomerLabel label)
        {
            // Only the color and the name (as `Label`) are copied into the body.
            LabelDto dto = new LabelDto
            {
                Color = label.Color,
                Label = label.Name
            };
            // Patches the label definition at `clabels/{LabelId}`, not the customer's assignment,
            // so the change applies wherever that label is used.
            return Serializer.Deserialize<LabelDto>(this._webApiClient.Patch<LabelDto>("clabels/" + label.LabelId, dto));
        }

        /// <summary>
        /// Update customeraccounts
        /// </summary>
        public CustomerAccountDto UpdateCustomerAccount(CustomerAccount account)
        {
            // The account is converted to the create-shaped DTO, which serves as the patch body
            // too; the target comes from `account.Id`.
            CreateCustomerAccountDto dto = new CreateCustomerAccountDto(account);
            return Serializer.Deserialize<CustomerAccountDto>(this._webApiClient.Patch<CreateCustomerAccountDto>("customer-accounts/" + account.Id, dto));
        }

        /// <summary>
		/// Delete Customer Label
		/// </summary>
		public void DeleteCustomerLabel(CustomerLabel label)
        {
            // Uses `LabelId`, so this deletes the label definition itself. `RemoveCustomerLabel`
            // instead deletes one customer's assignment by `ID`.
            this._webApiClient.Delete("clabels/" + label.LabelId);
        }

        public void DeleteCustomerAccount(CustomerAccount account)
        {
            // The response of the DELETE is discarded.
            this._webApiClient.Delete("customer-accounts/" + account.Id);
        }

        /// <summary>
        /// Create Customer Label
        /// </summary>
        public LabelDto CreateCustomerLabel(CustomerLabel label)
        {
            // Same two-field body as `UpdateCustomerLabel`, posted to the collection endpoint to
            // create a new label.
            LabelDto dto = new LabelDto
            {
                Color = label.Color,
                Label = label.Name
            };
            return Serializer.Deserialize<LabelDto>(this._webApiClient.Post("clabels", dto));
        }

        public CustomerAccountDto CreateCustomerAccount(CustomerAccount account)
        {
            CreateCustomerAccountDto dto = new CreateCustomerAccountDto(account);
            return Serializer.Deserialize<CustomerAccountDto>(this._webApiClient.Post("customer-accounts", dto));
        }

        public LicenseDto UpdateLicenseProductFeatures(AddLicenseProductFeatureDto[] features, UInt64 id)
        {
            // Only `ProductFeatures` is assigned in the DTO, and it is sent through the same
            // license `PATCH` endpoint as `UpdateLicense`.
            UpdateLicenseRequestDto dto = new UpdateLicenseRequestDto { ProductFeatures = features };
            return Serializer.Deserialize<LicenseDto>(this._webApiClient.Patch<UpdateLicenseRequestDto>("licenses/" + id, dto));
        }

        /// <summary>
        /// Disable License by License ID
        /// </summary>
        public String DisableLicense(ulong id)
        {            
            // Action endpoints like this one are posted with a null body; the action is carried by
            // the path suffix, and only the response's `Message` is returned.
            return Serializer.Deserialize<ResponseDto>(this._webApiClient.Post("licenses/" + id+"/disable", null)).Message;
        }

        /// <summary>
        /// Enable License by License ID
        /// </summary>
        public string EnableLicense(ulong id)
        {
            return Serializer.Deserialize<ResponseDto>(this._webApiClient.Post("licenses/" + id + "/enable", null)).Message;
        }

        /// <summary>
        /// Reset Device by Device ID
        /// </summary>
        public string ResetDevice(ulong deviceId)
        {
            // Same null-body action pattern as `DisableLicense`, applied to a device id instead of
            // a license id.
            return Serializer.Deserialize<ResponseDto>(this._webApiClient.Post("devices/" + deviceId + "/reset", null)).Message;
        }

        public DateTime BorrowDevice(ulong deviceId, DateTime? borrowUntil = null)
        {
            // A null `borrowUntil` is passed through to the DTO unchanged rather than being
            // replaced by a default date here.
            BorrowDeviceDto dto = new BorrowDeviceDto(borrowUntil);
            // Returns the `BorrowedUntil` value from the response, not the requested
            // `borrowUntil`.
            return Serializer.Deserialize<BorrowDeviceResponceDto>(this._webApiClient.Post("devices/" + deviceId + "/borrow", dto)).BorrowedUntil;
        }

        /// <summary>
        /// Reset License by License ID
        /// </summary>
        public string ResetLicense(ulong licenseId)
        {
            // Resets through a dedicated action path. `ResetConsumptions` below instead patches a
            // field on the license.
            return Serializer.Deserialize<ResponseDto>(this._webApiClient.Post("licenses/" + licenseId + "/reset", null)).Message;
        }

        /// <summary>
		/// Reset Consumptions by License ID
		/// </summary>
		public LicenseDto ResetConsumptions(ulong licenseId)
        {
            // The reset is expressed as a `PATCH` that sets `TotalConsumptions` to 0 on the
            // generic license endpoint, and the updated license is returned.
            ResetConsumptionsRequestDto dto = new ResetConsumptionsRequestDto { TotalConsumptions = 0 };
            return Serializer.Deserialize<LicenseDto>(this._webApiClient.Patch<ResetConsumptionsRequestDto>("licenses/" + licenseId, dto));
        }

        /// <summary>
        /// Blacklist device
        /// </summary>
        public string BlacklistDevice(ulong deviceId)
        {
            return Serializer.Deserialize<ResponseDto>(this._webApiClient.Post("devices/" + deviceId + "/blacklist", null)).Message;
        }

        public uint CountLicenseTransfers(CountTransfersRequestDto dto)
        {
            // Sends the filter DTO with the `Get` and returns only the `TransferCount` field of
            // the response.
            return Serializer.Deserialize<TransfersDto>(this._webApiClient.Get("license-activation-histories/transfer_count", dto)).TransferCount;
        }

        /// <summary>
        /// List orders
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="Count"></param>
        /// <returns></returns>
        public List<OrderInfoDto> ListOrders(ListOrdersRequestDto dto, out uint Count)
        {
            // Orders listing. `GetOrderByStoreId` below calls the same `orders` endpoint directly
            // instead of through `ListItems`.
            return ListItems<OrderInfoDto, ListOrdersRequestDto>(dto, "orders", out Count);
        }

        /// <summary>
		/// List customers
		/// </summary>
		/// <param name="dto"></param>
		/// <param name="Count"></param>
		/// <returns></returns>
		public List<CustomerDto> ListCustomers(ListCustomersRequestDto dto, out uint Count)
        {
            return ListItems<CustomerDto, ListCustomersRequestDto>(dto, "customers", out Count);
        }

        /// <summary>
		/// List dev vars
		/// </summary>
		/// <param name="dto"></param>
		/// <param name="Count"></param>
		/// <returns></returns>
		public List<DeviceVariableDto> ListDeviceVariables(ListDeviceVariablesRequestDto dto, out uint Count)
        {
            return ListItems<DeviceVariableDto, ListDeviceVariablesRequestDto>(dto, "device-variables", out Count);
        }

        /// <summary>
		/// List activation history
		/// </summary>
		/// <param name="dto"></param>
		/// <param name="Count"></param>
		/// <returns></returns>
		public List<ActivationHistoryDto> ListActivationHistories(ListActivationHistoriesRequestDto dto, out uint Count)
        {
            return ListItems<ActivationHistoryDto, ListActivationHistoriesRequestDto>(dto, "license-activation-histories", out Count);
        }

        /// <summary>
        /// List usage history
        /// </summary>
        public List<UsageHistoryDto> ListUsageHistories(ListUsageHistoriesRequestDto dto, out uint Count)
        {
            return ListItems<UsageHistoryDto, ListUsageHistoriesRequestDto>(dto, "license-histories", out Count);
        }

        public List<CustomerAccountDto> ListCustomerAccounts(BaseListDto dto, out uint Count)
        {
            return ListItems<CustomerAccountDto, BaseListDto>(dto, "customer-accounts", out Count);
        }

        /// <summary>
        /// Update Customer
        /// </summary>
        public CustomerDto UpdateCustomer(Customer customer)
        {
            EditCustomerDto dto = new EditCustomerDto(customer);
            // The target id comes from `customer.ID`; the body is an `EditCustomerDto` built from
            // the same object.
            return Serializer.Deserialize<CustomerDto>(this._webApiClient.Patch<EditCustomerDto>("customers/" + customer.ID, dto));
        }

        /// <summary>
        /// List devices
        /// </summary>
        /// <param name="dto"></param>
        /// <param name="Count"></param>
        /// <returns></returns>
        public List<DeviceDto> ListDevices(ListDevicesRequestDto dto, out uint Count)
        {
            return ListItems<DeviceDto, ListDevicesRequestDto>(dto, "devices", out Count);
        }      

        /// <summary>
		/// List products
		/// </summary>
		/// <param name="Count"></param>
		/// <returns></returns>
		public List<ProductDto> ListProducts(ListProductsRequestDto dto, out uint Count)
        {
            return ListItems<ProductDto, ListProductsRequestDto>(dto, "products", out Count);
        }

        /// <summary>
        /// Another `ListItems` wrapper; a zero count yields null and a `Count` of 0.
        /// </summary>
        public List<InstallationFileDto> ListInstallationFiles(ListInstallationFilesRequestDto dto, out uint Count) {
            return ListItems<InstallationFileDto, ListInstallationFilesRequestDto>(dto, "installation-files", out Count);
        }
        
        /// <summary>
        /// Get merchant order
        /// </summary>
        public OrderInfoDto GetOrderByStoreId(string storeId)
        {
            // The page size is 20 for both the first count request and every page request in the
            // loop.
            int chunks = 20;
            int offset = 0;

            ListOrdersRequestDto dto = new ListOrdersRequestDto
            {
                Order = OrderOrdersBy.StoreId,
                Limit = chunks,
                Offset = offset
            };

            // The first request carries no `ClientOrderId`, so its `Count` is used as the number
            // of orders to page over.
            ListResponseDto<OrderInfoDto> res = Serializer.Deserialize<ListResponseDto<OrderInfoDto>>(this._webApiClient.Get("orders", dto));

            uint count = res.Count;

            // With no orders at all, no page requests are made.
            if (count == 0)
            {
                return null;
            }
            else
            {
                // Offsets step by 20 up to the first count. For example, with a count of 45 the
                // loop requests offsets 0, 20 and 40, so there are at most four requests in all.
                for (offset = 0; offset < count; offset = offset + chunks)
                {
                    dto.Limit = chunks;
                    dto.Offset = offset;
                    // `ClientOrderId` is set to the same `storeId` on every pass; only `Offset`
                    // changes between requests.
                    dto.ClientOrderId = storeId;

                    res = Serializer.Deserialize<ListResponseDto<OrderInfoDto>>(this._webApiClient.Get("orders", dto));

                    // A page is accepted only when its `Count` is exactly 1, and its first result
                    // is returned. A count of 0 or of several moves on to the next offset.
                    if(res.Count == 1)
                    { 
                        return res.Results[0];
                    }
                }
            }
            // Reached when no page reported exactly one match.
            return null;
        }

        /// <summary>
        /// List order licenses
        /// </summary>
        /// <param name="OrderId"></param>
        /// <returns></returns>
        public List<LicenseDto> ListOrderLicenses(ulong OrderId)
        {
            // An empty `BaseListDto` is passed with the `Get`; the order is chosen by the id in
            // the path.
            BaseListDto dto = new BaseListDto();

            OrderDetailedInfoDto res = Serializer.Deserialize<OrderDetailedInfoDto>(this._webApiClient.Get("orders/" + OrderId, dto));

            // A null response or a response without order items gives null, not an empty list.
            if(res != null && res.OrderItems != null)
            {
                List<LicenseDto> licenses = new List<LicenseDto>();

                foreach(OrderItemsDto item in res.OrderItems)
                {
                    // Flattens the licenses of all items into one list, in item order and then in
                    // license order.
                    foreach(LicenseDto licens in item.Licenses)
                    {
                        licenses.Add(licens);
                    }
                }
                return licenses;
            }
            return null;
        }

        /// <summary>
        /// List order's License Managers
        /// </summary>
        /// <param name="OrderId"></param>
        /// <returns></returns>
        public List<LicenseUserDto> ListManagersOnOrder(ulong OrderId)
        {
            // This endpoint returns a bare array, not a `ListResponseDto`, so there is no count to
            // report.
            LicenseUserDto[] res = Serializer.Deserialize<LicenseUserDto[]>(this._webApiClient.Get("orders/" + OrderId + "/managers"));

            // A null array gives null, but an empty array gives an empty list, unlike `ListItems`,
            // which returns null on a zero count.
            if (res != null)
            {
                List<LicenseUserDto> licenseUsers = new List<LicenseUserDto>();
                licenseUsers.AddRange(res);

                return licenseUsers;
            }

            return null;
        }

        public String DeleteLicenseCustomField(UInt32 fieldId)
        {
            // Returns the raw DELETE response text, as the other delete methods here do.
            return this._webApiClient.Delete("license-custom-fields/" + fieldId);
        }

        public String DeleteProductCustomField(UInt32 fieldId)
        {
            return this._webApiClient.Delete("product-custom-fields/" + fieldId);
        }

        public List<ProductCustomFieldDto> ListProductCustomFields(ListProductFieldsRequestDto dto, out uint Count)
        {
            // Follows the same rules as `ListItems`: when the count is positive it returns `Count`
            // and a copied list, otherwise 0 and null.
            ListResponseDto<ProductCustomFieldDto> res = Serializer.Deserialize<ListResponseDto<ProductCustomFieldDto>>(this._webApiClient.Get("product-custom-fields", dto));

            if (res.Count > 0)
            {
                Count = res.Count;
                List<ProductCustomFieldDto> list = new List<ProductCustomFieldDto>();
                list.AddRange(res.Results);
                return list;
            }

            Count = 0;

            return null;
        }

        public ProductCustomFieldDto UpdateProductCustomField(CreateProductCustomFieldDto dto, UInt32 fieldId)
        {
            // The create-shaped DTO serves as the patch body; the field to change is selected by
            // `fieldId` in the path.
            return Serializer.Deserialize<ProductCustomFieldDto>(this._webApiClient.Patch<CreateProductCustomFieldDto>("product-custom-fields/" + fieldId, dto));
        }

        public ProductFeatureDto UpdateProductFeature(CreateProductFeatureDto dto, UInt64 featureId)
        {
            return Serializer.Deserialize<ProductFeatureDto>(this._webApiClient.Patch<CreateProductFeatureDto>("product-features/" + featureId, dto));
        }

        public DeviceVariableDto UpdateDeviceVariable(CreateDeviceVariableDto dto, UInt32 variableId)
        {
            // Device variables are addressed by a 32-bit id here, while product features use a
            // 64-bit id.
            return Serializer.Deserialize<DeviceVariableDto>(this._webApiClient.Patch<CreateDeviceVariableDto>("device-variables/" + variableId, dto));
        }

        public String DeleteDeviceVariable(UInt32 variableId)
        {
            return this._webApiClient.Delete("device-variables/" + variableId);
        }

        public String DeleteProductFeature(ulong featureId)
        {
            return this._webApiClient.Delete("product-features/" + featureId);
        }

        public ProductCustomFieldDto CreateProductCustomField(CreateProductCustomFieldDto dto)
        {
            // The created product custom field is returned as the response deserializes it.
            return Serializer.Deserialize<ProductCustomFieldDto>(this._webApiClient.Post("product-custom-fields", dto));
        }

        public DeviceVariableDto CreateDeviceVariable(CreateDeviceVariableDto dto)
        {
            return Serializer.Deserialize<DeviceVariableDto>(this._webApiClient.Post("device-variables", dto));
        }

        public LicenseCustomFieldResponseDto CreateLicenseCustomField(CreateCustomFieldDto dto)
        {
            // Makes two requests: the create, then a `Get` for the product custom field whose id
            // comes back in `ProductCustomField`. If the second request throws, the license custom
            // field already exists on the server.
            LicenseCustomFieldResponseDto res = Serializer.Deserialize<LicenseCustomFieldResponseDto>(this._webApiClient.Post("license-custom-fields", dto));

            string productCustomField = res.ProductCustomField;
            ProductCustomFieldDto pFieldRes = Serializer.Deserialize<ProductCustomFieldDto>(this._webApiClient.Get("product-custom-fields/" + productCustomField));

            // Fills `CustomField` from the second response, so callers get the field definition
            // without another call.
            res.CustomField = pFieldRes;

            return res;
        }

        public LicenseCustomFieldResponseDto UpdateLicenseCustomField(UInt64 id, string value)
        {
            UpdateCustomFieldDto dto = new UpdateCustomFieldDto { Value = value };
            // Only `Value` is sent in the patch; the product field is then fetched again, exactly
            // as in `CreateLicenseCustomField`.
            LicenseCustomFieldResponseDto res = Serializer.Deserialize<LicenseCustomFieldResponseDto>(this._webApiClient.Patch<UpdateCustomFieldDto>("license-custom-fields/" + id, dto));

            string productCustomField = res.ProductCustomField;
            ProductCustomFieldDto pFieldRes = Serializer.Deserialize<ProductCustomFieldDto>(this._webApiClient.Get("product-custom-fields/" + productCustomField));

            res.CustomField = pFieldRes;

            return res;
        }        

        public List<LicenseCustomFieldResponseDto> ListLicenseCustomFields(ListCustomFieldsRequestDto dto, out uint Count)
        {
            // One list request, then one extra `Get` per result for its product custom field. For
            // example, 20 results cost 21 requests.
            ListResponseDto<LicenseCustomFieldResponseDto> res = Serializer.Deserialize<ListResponseDto<LicenseCustomFieldResponseDto>>(this._webApiClient.Get("license-custom-fields", dto));

            if (res.Count > 0)
            {
                Count = res.Count;
                List<LicenseCustomFieldResponseDto> list = new List<LicenseCustomFieldResponseDto>();

                foreach(var item in res.Results)
                {                    
                    string productCustomField = item.ProductCustomField;
                    // Nothing is cached, so items that share the same product field each trigger
                    // their own fetch.
                    ProductCustomFieldDto pFieldRes = Serializer.Deserialize<ProductCustomFieldDto>(this._webApiClient.Get("product-custom-fields/" + productCustomField));

                    item.CustomField = pFieldRes;
                    list.Add(item);
                }                

                return list;
            }

            // A zero count gives 0 and null, matching `ListItems`.
            Count = 0;

            return null;
        }

        /// <summary>
        /// List Product's in a bundle
        /// </summary>
        /// <param name="bundleId"></param>
        /// <returns></returns>
        public List<BundleProductDto> ListProductsInABundle(ulong bundleId)
        {            
            // Reads the products contained in the bundle with this id. A null response gives null
            // and an empty array gives an empty list.
            BundleProductDto[] res = Serializer.Deserialize<BundleProductDto[]>(this._webApiClient.Get("products/" + bundleId + "/bundle"));

            if (res != null)
            {
                List<BundleProductDto> productsInABundle = new List<BundleProductDto>();
                productsInABundle.AddRange(res);

                return productsInABundle;
            }
            return null;
        }

        /// <summary>
        /// List bundles a Product is in
        /// </summary>
        /// <param name="productId"></param>
        /// <returns></returns>
        public List<BundleProductDto> ListBundlesForAProduct(ulong productId)
        {
            // The reverse lookup of `ListProductsInABundle`: it lists the bundles that contain
            // this product, with the same null and empty-array handling.
            BundleProductDto[] res = Serializer.Deserialize<BundleProductDto[]>(this._webApiClient.Get("products/" + productId + "/in_bundle"));

            if (res != null)
            {
                List<BundleProductDto> productsInABundle = new List<BundleProductDto>();
                productsInABundle.AddRange(res);

                return productsInABundle;
            }
            return null;
        }

    }

}
