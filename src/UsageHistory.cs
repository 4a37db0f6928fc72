using System;
using System.Runtime.InteropServices;
using SoldeRo.Dto;

namespace SoldeRo
{
    /// <summary>
    /// Read-only usage record exposed to COM; every property has only a getter, so values can only
    /// be set from inside the class.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [ComVisible(true)]
    [Guid("99D6881B-5EA6-4B40-82E5-9E0B9EBFBD6B")]
    [Serializable]
    public class UsageHistory : IUsageHistory
    {
        public UsageHistory()
        {
        }

        /// <summary>
        /// Device and LicenseUser stay null when absent in the DTO. A missing product feature id
        /// becomes 0.
        /// </summary>
        internal UsageHistory(UsageHistoryDto dto)
        {
            Id = dto.Id;
            if (dto.Device != null)
            {
                Device = new Device(dto.Device);
            }

            Time = dto.Time;
            License = dto.License;

            if (dto.LicenseUser != null)
            {
                LicenseUser = new LicenseUser(dto.LicenseUser);
            }

            Source = dto.Source;
            SdkVersion = dto.SdkVersion;
            Level = dto.Level;
            Text = dto.Text;
            Data = dto.Data;
            LicenseProductFeature = dto.LicenseProductFeature ?? 0;
        }

        /// <summary>
        /// The internal id of the entity.
        /// </summary>
        public UInt64 Id { get; }

        /// <summary>
        /// Timestamp when usage was logged; a UTC time from the service is parsed into local time.
        /// </summary>
        public System.DateTime Time { get; }

        /// <summary>
        /// The license the usage is attached to.
        /// </summary>
        public UInt64 License { get; }

        /// <summary>
        /// The device the usage is attached to.
        /// </summary>
        public Device Device { get; }

        /// <summary>
        /// The license user the usage is attributed to.
        /// </summary>
        public LicenseUser LicenseUser { get; }

        /// <summary>
        /// Name of the library/plugin that generated the message.
        /// </summary>
        public string Source { get; }

        /// <summary>
        /// Version of the SDK which has generated the message.
        /// </summary>
        public string SdkVersion { get; }

        /// <summary>
        /// Severity of the message.
        /// </summary>
        public string Level { get; }

        /// <summary>
        /// Short description of the usage event.
        /// </summary>
        public string Text { get; }

        /// <summary>
        /// Details of the usage event.
        /// </summary>
        public string Data { get; }

        /// <summary>
        /// The product feature which usage is being tracked.
        /// </summary>
        public UInt64 LicenseProductFeature { get; }
    }
}
