/*
 * Gives every service a shared initialize-then-use lifecycle and online probe. It also maps
 * ConsumptionPeriod values to and from lowercase strings. Initialize must run before any call that
 * reaches _managementService, and CheckInitialization enforces this by throwing
 * InvalidOperationException. IsOnline turns that failure, or any failed probe, into false.
 */
using SoldeRo.Http;
using System;
using System.Runtime.InteropServices;

namespace SoldeRo
{
    public abstract partial class BaseService : IService
    {
        internal ManagementServiceInternal _managementService;
        internal LogFileRepository _logRepository;

        public void Initialize(SoldeRo.ManagementConfiguration configuration)
        {
            if (configuration == null)
            {
                throw new ArgumentNullException("Configuration could not be null.");
            }

            // Each call to Initialize replaces both the management service and the log repository,
            // so calling it again starts over with the new configuration.
            _managementService = new ManagementServiceInternal(configuration);
            _logRepository = new LogFileRepository(ref configuration);
        }

        public bool IsInitialized()
        {
            // Only the management service is checked, because it is the object every service call
            // goes through.
            return _managementService != null;
        }

        /// <summary>
        /// Reports false on any failure, including not being initialized, unless throwExceptions
        /// asks for the original exception to be rethrown.
        /// With the default argument a failed probe returns false instead of throwing; pass true to get
        /// the wrapped SoldeRoException.
        /// </summary>
        public bool IsOnline(bool throwExceptions = false)
        {
            try
            {
                // Runs inside the try, so an uninitialized service also yields false rather than
                // an exception when throwExceptions is false.
                CheckInitialization();
                _managementService.CheckIsOnline();
                return true;
            }
            catch
            {
                if (throwExceptions)
                {
                    // A bare throw keeps the original exception and its stack trace.
                    throw;
                }

                return false;
            }
        }

        internal void CheckInitialization()
        {
            if (_managementService == null)
            {
                throw new InvalidOperationException("License manager is not initialized properly.");
            }
        }

        /// <summary>
        /// Lets callers inject the web client, for example a substitute in place of the HTTP one.
        /// </summary>
        internal void Initialize(SoldeRo.ManagementConfiguration configuration, IWebApiClient webApiClient)
        {
            // The public overload runs first because it validates the configuration and creates
            // the log repository. If the order were reversed, its default service would overwrite
            // the injected one.
            Initialize(configuration);
            _managementService = new ManagementServiceInternal(configuration, webApiClient);
        }
    }
    
    public static class ConsumptionPeriodExtensions
    {
        /// <summary>
        /// Written as cp.ToString(), the call binds to the instance Enum.ToString, which takes
        /// precedence over extensions. This mapping is reached only as
        /// ConsumptionPeriodExtensions.ToString(cp). None and any unlisted value give null.
        /// </summary>
        public static string ToString(this SoldeRo.ConsumptionPeriod cp)
        {
            switch (cp)
            {
                case SoldeRo.ConsumptionPeriod.Daily: return "daily";
                case SoldeRo.ConsumptionPeriod.Weekly: return "weekly";
                case SoldeRo.ConsumptionPeriod.Monthly: return "monthly";
                case SoldeRo.ConsumptionPeriod.Annually: return "annually";
                default: return null;
            }
        }

        /// <summary>
        /// Matching ignores case under the current culture, so "Monthly" gives Monthly. A null or
        /// unknown string, such as "yearly", gives None instead of throwing.
        /// </summary>
        public static SoldeRo.ConsumptionPeriod FromString(string value)
        {
            if (string.Equals(value, "daily", StringComparison.CurrentCultureIgnoreCase))
                return SoldeRo.ConsumptionPeriod.Daily;

            if (string.Equals(value, "weekly", StringComparison.CurrentCultureIgnoreCase))
                return SoldeRo.ConsumptionPeriod.Weekly;

            if (string.Equals(value, "monthly", StringComparison.CurrentCultureIgnoreCase))
                return SoldeRo.ConsumptionPeriod.Monthly;

            if (string.Equals(value, "annually", StringComparison.CurrentCultureIgnoreCase))
                return SoldeRo.ConsumptionPeriod.Annually;

            return SoldeRo.ConsumptionPeriod.None;
        }
    }
}
