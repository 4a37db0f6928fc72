namespace SoldeRo
{
   /// <summary>
   /// Sort key for license lists. Names with "__" sort by a field of the related customer.
   /// Instances come only from the static members.
   /// Ordering keys for license lists; names with a double underscore reach into a related
   /// customer record.
   /// </summary>
   public class OrderLicensesBy
   {
      private OrderLicensesBy(string value)
      {
         Value = value;
      }

      public string Value { get; }

	
	   /// <summary>
	   /// Each access builds a new instance prefixed with "-". For example,
	   /// CreatedAt.Descending.Value is "-created_at". Calling it twice gives "--created_at".
	   /// Value is not changed in place; still, reading Descending twice gives a double
	   /// "-" prefix.
	   /// </summary>
	   public OrderLicensesBy Descending { get => new OrderLicensesBy($"-{this.Value}"); }

      /// <summary>
      /// Every static property returns a new instance on each access, so two keys with the same
      /// Value are distinct objects and compare by reference as unequal.
      /// Each read returns a new instance, so calling Descending on one never affects a later
      /// read of the same key.
      /// </summary>
      public static OrderLicensesBy Id => new OrderLicensesBy("id");

      public static OrderLicensesBy Status => new OrderLicensesBy("status");

      /// <summary>
      /// Sorts by the email of the license's customer, through the "__" related-field path.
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

      /// <summary>
      /// The wire name is plural "max_consumptions", while CreateProductFeatureDto sends
      /// "max_consumption".
      /// </summary>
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

      /// <summary>
      /// This property is named Order, not to be confused with the sort direction itself.
      /// </summary>
      public static OrderLicensesBy Order => new OrderLicensesBy("order");

      public static OrderLicensesBy OrderItem => new OrderLicensesBy("order_item");

      public static OrderLicensesBy LicenseKey => new OrderLicensesBy("license_key");

      public static OrderLicensesBy DisabledUser => new OrderLicensesBy("disabled_user");
   }
}
