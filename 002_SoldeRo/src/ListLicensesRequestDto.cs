using System.Runtime.Serialization;

namespace SoldeRo
{
    /// <summary>
    /// Ordering keys for license lists; names with a double underscore reach into a related
    /// customer record.
    /// </summary>
    public class OrderLicensesBy
    {
        private OrderLicensesBy(string value) => Value = value;

        public string Value { get; private set; }
        /// <summary>
        /// Value is changed in place and not guarded, so reading Descending twice gives a double
        /// "-" prefix.
        /// </summary>
        public OrderLicensesBy Descending { get { Value = "-" + Value; return this; } }

        /// <summary>
        /// Each read returns a new instance, so calling Descending on one never affects a later
        /// read of the same key.
        /// </summary>
        public static OrderLicensesBy Id => new OrderLicensesBy("id");
        public static OrderLicensesBy Status => new OrderLicensesBy("status");
        /// <summary>
        /// Wire names here differ from the filters on the request type; for example the sort key is
        /// "customer__email" while the filter is "customer_email".
        /// </summary>
        public static OrderLicensesBy CustomerEmail => new OrderLicensesBy("customer__email");
        public static OrderLicensesBy CustomerCompanyName => new OrderLicensesBy("customer__company_name");
        public static OrderLicensesBy CustomerReference => new OrderLicensesBy("customer__reference");
        public static OrderLicensesBy ActiveUpToDateDevices => new OrderLicensesBy("active_up_to_date_devices");
        public static OrderLicensesBy CreatedAt => new OrderLicensesBy("created_at");
        public static OrderLicensesBy UpdatedAt => new OrderLicensesBy("updated_at");
        public static OrderLicensesBy Active => new OrderLicensesBy("active");
        public static OrderLicensesBy Enabled => new OrderLicensesBy("enabled");
        public static OrderLicensesBy TimeActivated => new OrderLicensesBy("time_activated");
        public static OrderLicensesBy TimeDisabled => new OrderLicensesBy("time_disabled");
        public static OrderLicensesBy MaxActivations => new OrderLicensesBy("max_activations");
        public static OrderLicensesBy TimesActivated => new OrderLicensesBy("times_activated");
        public static OrderLicensesBy ValidDuration => new OrderLicensesBy("valid_duration");
        public static OrderLicensesBy ValidityPeriod => new OrderLicensesBy("validity_period");
        public static OrderLicensesBy LicenseType => new OrderLicensesBy("license_type");
        public static OrderLicensesBy EnableMaintenancePeriod => new OrderLicensesBy("enable_maintenance_period");
        public static OrderLicensesBy MaintenanceDuration => new OrderLicensesBy("maintenance_duration");
        public static OrderLicensesBy MaintenancePeriod => new OrderLicensesBy("maintenance_period");
        public static OrderLicensesBy IsTrial => new OrderLicensesBy("is_trial");
        public static OrderLicensesBy MaxConsumptions => new OrderLicensesBy("max_consumptions");
        public static OrderLicensesBy TotalConsumptions => new OrderLicensesBy("total_consumptions");
        public static OrderLicensesBy SubscriptionId => new OrderLicensesBy("subscription_id");
        public static OrderLicensesBy LastCheck => new OrderLicensesBy("last_check");
        public static OrderLicensesBy PreventVm => new OrderLicensesBy("prevent_vm");
        public static OrderLicensesBy AllowOverages => new OrderLicensesBy("allow_overages");
        public static OrderLicensesBy MaxOverages => new OrderLicensesBy("max_overages");
        public static OrderLicensesBy ResetConsumption => new OrderLicensesBy("reset_consumption");
        public static OrderLicensesBy ConsumptionPeriod => new OrderLicensesBy("consumption_period");
        public static OrderLicensesBy TrialDays => new OrderLicensesBy("trial_days");
        public static OrderLicensesBy IsFloating => new OrderLicensesBy("is_floating");
        public static OrderLicensesBy IsFloatingCloud => new OrderLicensesBy("is_floating_cloud");
        public static OrderLicensesBy FloatingUsers => new OrderLicensesBy("floating_users");
        public static OrderLicensesBy Note => new OrderLicensesBy("note");
        public static OrderLicensesBy MaxLicenseUsers => new OrderLicensesBy("max_license_users");
        public static OrderLicensesBy Order => new OrderLicensesBy("order");
        public static OrderLicensesBy OrderItem => new OrderLicensesBy("order_item");
        public static OrderLicensesBy LicenseKey => new OrderLicensesBy("license_key");
        public static OrderLicensesBy DisabledUser => new OrderLicensesBy("disabled_user");
    }

    [DataContract]
    public class ListLicensesRequestDto : BaseListDto
    {
        /// <summary>
        /// The setter ignores its value, so only Order decides what is sent; when Order is null the
        /// field is omitted.
        /// </summary>
        [DataMember(Name = "order_by", IsRequired = false, EmitDefaultValue = false)]
        public string OrderByString { get => Order?.Value; private set {/*IGNORED*/} }

        public OrderLicensesBy Order { get; set; }

        /// <summary>
        /// Despite the "__in" name, this holds one nullable id and cannot carry a list.
        /// </summary>
        [DataMember(Name = "id__in", IsRequired = false, EmitDefaultValue = false)]
        public ulong? IdIn { get; set; }

        [DataMember(Name = "license_key", IsRequired = false, EmitDefaultValue = false)]
        public string LicenseKey { get; set; }

        [DataMember(Name = "license_key__startswith", IsRequired = false, EmitDefaultValue = false)]
        public string LicenseKeyStartsWith { get; set; }

        [DataMember(Name = "license_key__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string LicenseKeyContains { get; set; }

        [DataMember(Name = "order__store_id", IsRequired = false, EmitDefaultValue = false)]
        public string OrderStoreId { get; set; }

        [DataMember(Name = "order__store_id__startswith", IsRequired = false, EmitDefaultValue = false)]
        public string OrderStoreIdStartsWith { get; set; }

        [DataMember(Name = "order__store_id__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string OrderStoreIdContains { get; set; }

        [DataMember(Name = "order__customer_account", IsRequired = false, EmitDefaultValue = false)]
        public string OrderCustomerAccount { get; set; }

        [DataMember(Name = "order__customer_account__name", IsRequired = false, EmitDefaultValue = false)]
        public string OrderCustomerAccountName { get; set; }

        [DataMember(Name = "order__customer_account__name__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string OrderCustomerAccountNameContains { get; set; }

        [DataMember(Name = "order__customer_account__code", IsRequired = false, EmitDefaultValue = false)]
        public string OrderCustomerAccountCode { get; set; }

        [DataMember(Name = "order__customer_account__code__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string OrderCustomerAccountCodeContains { get; set; }

        [DataMember(Name = "company", IsRequired = false, EmitDefaultValue = false)]
        public string Company { get; set; }

        [DataMember(Name = "customer_id", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerId { get; set; }

        [DataMember(Name = "customer_email", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerEmail { get; set; }

        [DataMember(Name = "customer_email__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerEmailContains { get; set; }

        [DataMember(Name = "customer_company_name__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerCompanyNameContains { get; set; }

        [DataMember(Name = "customer__reference__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerReferenceContains { get; set; }

        [DataMember(Name = "customer_name__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string CustomerNameContains { get; set; }

        /// <summary>
        /// This member lacks EmitDefaultValue = false, so a null code is still written to the
        /// payload.
        /// </summary>
        [DataMember(Name = "customer__account__code")]
        public string CustomerAccountCode { get; set; }

        [DataMember(Name = "note__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string NoteContains { get; set; }

        [DataMember(Name = "license_users__true_email__icontains", IsRequired = false, EmitDefaultValue = false)]
        public string LicenseUserEmailContains { get; set; }

        /// <summary>
        /// As a nullable bool, false is still sent; only null omits the filter.
        /// </summary>
        [DataMember(Name = "license_key__isnull", IsRequired = false, EmitDefaultValue = false)]
        public bool? LicenseKeyIsNull { get; set; }

        /// <summary>
        /// Null omits the filter, while true and false are both sent.
        /// </summary>
        [DataMember(Name = "is_any_floating", IsRequired = false, EmitDefaultValue = false)]
        public bool? IsAnyFloating { get; set; }

        [DataMember(Name = "enabled", IsRequired = false, EmitDefaultValue = false)]
        public bool? Enabled { get; set; }
    }
}
