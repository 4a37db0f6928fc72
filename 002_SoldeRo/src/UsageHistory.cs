using System;
using System.Runtime.InteropServices;
using SoldeRo.Dto;

namespace SoldeRo
{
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

        public ulong Id { get; }
        public System.DateTime Time { get; }
        public ulong License { get; }

        public Device Device { get; }

        public LicenseUser LicenseUser { get;}

        public string Source { get; }

        public string SdkVersion { get; }

        public string Level { get; }

        public string Text { get; }

        public string Data { get; }

        public ulong LicenseProductFeature { get; }
    }
}
